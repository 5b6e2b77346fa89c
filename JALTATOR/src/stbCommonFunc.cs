/*
 * Reads one named attribute of an XML element as a string, giving an empty string when the element
 * lacks that attribute.
 */
using System;
using System.Xml.Linq;

namespace JALTATOR
{
    public static class stbCommonFunc
    {
        #region XMLデータ取得処理
        /// <summary>
        /// XMLデータから属性（Attribute）を取得する
        /// </summary>
        public static String GetXMLAttribute( XElement xmlTable, String fieldName )
        {
            String attribute = "";

            XAttribute XA = xmlTable.Attribute( fieldName );
            // A missing attribute keeps the empty default, so an absent attribute and an empty one
            // return the same value.
            if ( XA != null )
            {
                attribute = XA.Value.ToString();
            }

            return attribute;
        }
        #endregion
    }
}
