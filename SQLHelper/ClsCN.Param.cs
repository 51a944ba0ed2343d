using System;
using System.Data;
using SqlServer;

namespace SQLHelper
{
    /// <summary>Statements written in the layers: values go as parameters @p0, @p1, ...</summary>
    public partial class ClsCN
    {
        public DataSet RunProcReturn(string sSql, string sTableName, params object[] args)
        {
            try
            {
                if (oTranConn != null) return oTranConn.Query(sSql, sTableName, args);
                using (SqlServerConnection oConn = new SqlServerConnection(GetConnectionString(ConnectionKey)))
                {
                    return oConn.Query(sSql, sTableName, args);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool RunProc(string sSql, params object[] args)
        {
            try
            {
                if (oTranConn != null) { oTranConn.Execute(sSql, args); return true; }
                using (SqlServerConnection oConn = new SqlServerConnection(GetConnectionString(ConnectionKey)))
                {
                    oConn.Execute(sSql, args);
                }
                return true;
            }
            catch (Exception)
            {
                if (oTranConn != null) throw;
                return false;
            }
        }
    }
}
