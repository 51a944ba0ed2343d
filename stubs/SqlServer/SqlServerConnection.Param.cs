// Part of the SQL Server stand-in: statements with values passed as parameters @p0, @p1, ...
using System.Data;
using MySqlConnector;

namespace SqlServer
{
    public partial class SqlServerConnection
    {
        private MySqlCommand NewCommand(string sTSql, object[] args)
        {
            MySqlCommand oCmd = NewCommand(sTSql);
            for (int i = 0; i < args.Length; i++)
            {
                oCmd.Parameters.AddWithValue("@p" + i, args[i]);
            }
            return oCmd;
        }

        public DataSet Query(string sTSql, string sTableName, object[] args)
        {
            DataSet ds = new DataSet();
            using (MySqlDataAdapter da = new MySqlDataAdapter(NewCommand(sTSql, args)))
            {
                da.Fill(ds, sTableName);
            }
            return ds;
        }

        public int Execute(string sTSql, object[] args)
        {
            using (MySqlCommand oCmd = NewCommand(sTSql, args))
            {
                return oCmd.ExecuteNonQuery();
            }
        }
    }
}
