using System;
using System.Data;
using System.Data.Odbc;
using System.Linq;

namespace MELVALIA.DataBase
{
    /// <summary>
    /// 物件データベースへの接続（ODBC）
    /// </summary>
    public class DataBaseAccess : IDisposable
    {
        private readonly OdbcConnection _connection;

        public DataBaseAccess(String connectionString)
        {
            _connection = new OdbcConnection(connectionString);
            _connection.Open();
        }

        /// <summary>
        /// テーブルの全列・全行を取得する
        /// </summary>
        public DataTable getDataTableAll(String tableName)
        {
            var dataTable = new DataTable(tableName);
            using (var adapter = new OdbcDataAdapter("SELECT * FROM [" + tableName + "]", _connection))
            {
                adapter.Fill(dataTable);
            }
            // unixODBC, converting the names of a driver without wide-character calls, reports a
            // name's byte length: the name comes back followed by its NUL and leftover characters.
            foreach (DataColumn column in dataTable.Columns)
            {
                column.ColumnName = column.ColumnName.Split('\0')[0];
            }
            return dataTable;
        }

        /// <summary>
        /// テーブルを洗い替える: the table's rows are replaced by the rows added to the DataTable,
        /// in one transaction.
        /// </summary>
        public void insertDataTable(String tableName, DataTable dataTable)
        {
            using (OdbcTransaction transaction = _connection.BeginTransaction())
            {
                using (var delete = new OdbcCommand("DELETE FROM [" + tableName + "]", _connection, transaction))
                {
                    delete.ExecuteNonQuery();
                }
                DataColumn[] columns = dataTable.Columns.Cast<DataColumn>().ToArray();
                string sql = "INSERT INTO [" + tableName + "] (" + string.Join(", ", columns.Select(c => "[" + c.ColumnName + "]"))
                    + ") VALUES (" + string.Join(", ", columns.Select(c => "?")) + ")";
                foreach (DataRow row in dataTable.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added))
                {
                    using (var insert = new OdbcCommand(sql, _connection, transaction))
                    {
                        foreach (DataColumn column in columns)
                        {
                            insert.Parameters.AddWithValue(column.ColumnName, row[column]);
                        }
                        insert.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }
}
