// Stand-in for Microsoft SQL Server, which the project's SQL was written for and which can't be had here.
// It opens a MySqlConnector connection to a MariaDB server and rewrites the T-SQL the project sends
// into MariaDB's dialect (TSql.ToMariaDb) before running it.
using System;
using System.Data;
using MySqlConnector;

namespace SqlServer
{
    public partial class SqlServerConnection : IDisposable
    {
        private readonly MySqlConnection oConn;
        private MySqlTransaction oTran;

        public SqlServerConnection(string sConnectionString)
        {
            oConn = new MySqlConnection(sConnectionString);
            oConn.Open();
        }

        private MySqlCommand NewCommand(string sTSql)
        {
            MySqlCommand oCmd = oConn.CreateCommand();
            oCmd.Transaction = oTran;
            oCmd.CommandText = TSql.ToMariaDb(sTSql);
            return oCmd;
        }

        // Runs the statement; its result sets come back as tables sTableName, sTableName1, ...
        public DataSet Query(string sTSql, string sTableName)
        {
            DataSet ds = new DataSet();
            using (MySqlDataAdapter da = new MySqlDataAdapter(NewCommand(sTSql)))
            {
                da.Fill(ds, sTableName);
            }
            return ds;
        }

        public int Execute(string sTSql)
        {
            using (MySqlCommand oCmd = NewCommand(sTSql))
            {
                return oCmd.ExecuteNonQuery();
            }
        }

        public void BeginTransaction() { oTran = oConn.BeginTransaction(); }
        public void Commit() { oTran.Commit(); oTran = null; }
        public void Rollback() { if (oTran != null) oTran.Rollback(); oTran = null; }

        public void Dispose() { oConn.Dispose(); }
    }
}
