// Stand-in for SQL Server (see SqlServerConnection.cs): the parameterised forms, values bound as @p0, @p1, ...
using System.Data;
using MySqlConnector;

namespace SqlServer
{
    public partial class SqlServerConnection
    {
        private MySqlCommand NewCommand(string sTSql, object[] oArgs)
        {
            // The SQL text is rewritten to MariaDB's dialect by TSql.ToMariaDb before it runs; SQL
            // Server runs T-SQL as sent.
            MySqlCommand oCmd = NewCommand(sTSql);
            for (int i = 0; i < oArgs.Length; i++) oCmd.Parameters.AddWithValue("@p" + i, oArgs[i]);
            return oCmd;
        }

        public DataSet Query(string sTSql, string sTableName, object[] oArgs)
        {
            DataSet ds = new DataSet();
            using (MySqlDataAdapter da = new MySqlDataAdapter(NewCommand(sTSql, oArgs)))
            {
                da.Fill(ds, sTableName);
            }
            return ds;
        }

        public int Execute(string sTSql, object[] oArgs)
        {
            using (MySqlCommand oCmd = NewCommand(sTSql, oArgs))
            {
                return oCmd.ExecuteNonQuery();
            }
        }
    }
}
