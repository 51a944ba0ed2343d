using System;
using System.Data;
using SqlServer;

namespace SQLHelper
{
    /// <summary>
    /// Statements whose values are passed as parameters @p0, @p1, ... (inside the running
    /// transaction when one is open).
    /// </summary>
    public partial class ClsCN
    {
        public DataSet RunProcReturn(string sSql, string sTableName, params object[] args)
        {
            if (oTranConn != null) return oTranConn.Query(sSql, sTableName, args);
            using (SqlServerConnection oConn = new SqlServerConnection(GetConnectionString(ConnectionKey)))
            {
                return oConn.Query(sSql, sTableName, args);
            }
        }

        public int RunProc(string sSql, params object[] args)
        {
            if (oTranConn != null) return oTranConn.Execute(sSql, args);
            using (SqlServerConnection oConn = new SqlServerConnection(GetConnectionString(ConnectionKey)))
            {
                return oConn.Execute(sSql, args);
            }
        }
    }
}
