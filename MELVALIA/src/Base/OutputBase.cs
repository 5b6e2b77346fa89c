using System;
using System.Configuration;

namespace MELVALIA.Base
{
    /// <summary>
    /// 物件データベースへ出力するクラスの基底クラス
    /// </summary>
    public class OutputBase
    {
        /// <summary>
        /// The connection string of one project's (物件) database: the ODBC connection string
        /// "Bukken" of the host program's configuration, with {0} replaced by the project name,
        /// e.g. Driver={SQLite3};Database=C:\RC\{0}.db.
        /// </summary>
        protected String createConnectionString(String bukkenName)
        {
            return ConfigurationManager.ConnectionStrings["Bukken"].ConnectionString.Replace("{0}", bukkenName);
        }
    }
}
