/*
 * The property ini file of the software that wrote the IFC file, in the ini folder: REVITPROPERTY.ini
 * (Revit), ARCHICADPROPERTY.ini (ArchiCAD), GLOOBEPROPERTY.ini (GLOOBE) or COMMONPROPERTY.ini (any
 * other), Shift_JIS, read in managed code. It has a section per kind of member (独立基礎, 布基礎, 柱,
 * 梁, 床, 壁, 階段, パラペット, 杭, 部屋情報, 部位情報, 部材仕様, 間仕切, 建具・開口) and a key per attribute
 * of the member (the names of its propertyIndex enum), whose value lists the names of the IFC
 * properties that carry it, separated by ■. In [間仕切] the key 間仕切 lists the words that mark a
 * partition wall.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ZENSARA
{
    public class PropertyIni
    {
        private static readonly string[] FILE_NAME = { "COMMONPROPERTY.ini", "REVITPROPERTY.ini", "ARCHICADPROPERTY.ini", "GLOOBEPROPERTY.ini" };

        private readonly Dictionary<string, Dictionary<string, string[]>> _sections = new Dictionary<string, Dictionary<string, string[]>>();

        public PropertyIni(int applicationType, string iniFolderPath)
        {
            string path = iniFolderPath + FILE_NAME[1 <= applicationType && applicationType <= 3 ? applicationType : 0];
            if (!File.Exists(path)) return;
            Dictionary<string, string[]> section = null;
            foreach (string text in File.ReadAllLines(path, Encoding.GetEncoding(932)))
            {
                string line = text.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2);
                    if (!_sections.TryGetValue(name, out section))
                    {
                        section = new Dictionary<string, string[]>();
                        _sections[name] = section;
                    }
                }
                else if (section != null && line.IndexOf('=') > 0 && !line.StartsWith(";"))
                {
                    int eq = line.IndexOf('=');
                    section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Split('■').Select(v => v.Trim()).Where(v => v != "").ToArray();
                }
            }
        }

        /// <summary>The IFC property names the section lists for a key (none when it lists none).</summary>
        private string[] names(string section, string key)
        {
            Dictionary<string, string[]> keys;
            string[] values;
            return _sections.TryGetValue(section, out keys) && keys.TryGetValue(key, out values) ? values : new string[0];
        }

        /// <summary>
        /// 属性値を取得: one value per attribute of the propertyIndex enum, from the first of the
        /// member's property values whose name the section lists for it; "" when none does. Each is
        /// named by its attribute and, when found, carries the IFC id of the property it came from.
        /// </summary>
        public PropertyString[] GetPropertyAry(string section, Type propertyIndex, List<int> propertyIdAry, ArrayList ifcDataAry, int[] ifcDataAryIndex)
        {
            string[] keys = Enum.GetNames(propertyIndex);
            var values = propertyIdAry.Select(id => ifcDataAry[ifcDataAryIndex[id]]).OfType<IfcPropertySingleValue>().ToList();
            var property = new PropertyString[keys.Length - 1];
            for (int i = 0; i < property.Length; i++)
            {
                string[] candidates = names(section, keys[i]);
                IfcPropertySingleValue value = values.FirstOrDefault(v => candidates.Contains(v.Name));
                property[i] = new PropertyString();
                property[i].Name = keys[i];
                property[i].Value = value == null ? "" : value.Value;
                if (value != null)
                {
                    property[i].ID = "#" + value.GlobalId;
                    property[i].IfcTypeName = "IfcPropertySingleValue";
                }
            }
            return property;
        }

        /// <summary>
        /// 部材仕様を取得: for each attribute of propertyIndexBuzai, all of the member's property values
        /// whose names [部材仕様] lists for it, in the member's order.
        /// </summary>
        public PropertyBuzai[] GetPropertyBuzaiAry(List<int> propertyIdAry, ArrayList ifcDataAry, int[] ifcDataAryIndex)
        {
            string[] keys = Enum.GetNames(typeof(propertyIndexBuzai));
            var values = propertyIdAry.Select(id => ifcDataAry[ifcDataAryIndex[id]]).OfType<IfcPropertySingleValue>().ToList();
            var buzai = new PropertyBuzai[keys.Length - 1];
            for (int i = 0; i < buzai.Length; i++)
            {
                string[] candidates = names("部材仕様", keys[i]);
                buzai[i] = new PropertyBuzai();
                buzai[i].Property = values.Where(v => candidates.Contains(v.Name)).Select(v => new PropertyString { Value = v.Value }).ToArray();
            }
            return buzai;
        }

        public Beam GetPropertyAryBeam(Beam beam, List<int> propertyIdAry, ArrayList ifcDataAry, int[] ifcDataAryIndex)
        {
            beam.Property = GetPropertyAry("梁", typeof(propertyIndexBeam), propertyIdAry, ifcDataAry, ifcDataAryIndex);
            return beam;
        }

        /// <summary>間仕切判定: the text holds one of the words of [間仕切] 間仕切.</summary>
        public bool IsPertition(string text)
        {
            return text != null && names("間仕切", "間仕切").Any(word => text.IndexOf(word) > -1);
        }

        /// <summary>The property names [間仕切] 構造区分 lists.</summary>
        public bool IsPertitionStructure(string propertyName)
        {
            return names("間仕切", "構造区分").Contains(propertyName);
        }
    }
}
