/*
 * Overloads that take SQL text plus values, using the same routing as ClsCN.cs. Inside a
 * transaction begun by BeginTran the call runs on that connection; otherwise each call opens a
 * connection of its own and closes it when done.
 */
using System;
using System.Data;
using SqlServer;

namespace SQLHelper
{
    /// <summary>RunProcReturn and RunProc for the SQL the layers write: the values go in as @p0, @p1, ...</summary>
    public partial class ClsCN
    {
        public DataSet RunProcReturn(string sSql, string sTableName, ref string sReturnInfo, params object[] oArgs)
        {
            try
            {
                // Returning from inside the try still leaves the shared transaction connection
                // open for the calls that follow.
                if (oTranConn != null) return oTranConn.Query(sSql, sTableName, oArgs);
                using (SqlServerConnection oConn = new SqlServerConnection(GetConnectionString(ConnectionKey)))
                {
                    return oConn.Query(sSql, sTableName, oArgs);
                }
            }
            catch (Exception e)
            {
                // A failed query returns null with the error text in sReturnInfo, so callers test
                // the DataSet before they use it.
                sReturnInfo = e.Message;
                return null;
            }
        }

        public bool RunProc(string sSql, ref string sReturnInfo, params object[] oArgs)
        {
            try
            {
                if (oTranConn != null) { oTranConn.Execute(sSql, oArgs); return true; }
                using (SqlServerConnection oConn = new SqlServerConnection(GetConnectionString(ConnectionKey)))
                {
                    oConn.Execute(sSql, oArgs);
                }
                return true;
            }
            catch (Exception e)
            {
                sReturnInfo = e.Message;
                // Inside a transaction the error is rethrown so the caller can RollBack; outside
                // one the caller only gets false.
                if (oTranConn != null) throw;
                return false;
            }
        }
    }
}
