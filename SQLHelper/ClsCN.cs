/*
 * Wraps SQL execution for the project database. A connection string is read from appSettings by
 * the key that ConnectionKey returns, so a subclass only has to change the key. Each call opens a
 * short-lived connection, unless BeginTran has stored a transaction connection, which every call
 * then shares until Commit or RollBack clears it. The same instance has to be used from BeginTran
 * to Commit.
 */
using System;
using System.Configuration;
using System.Data;
using SqlServer;

namespace SQLHelper
{
    /// <summary>
    /// The project database (connection string "ConnectionString" in WorkM.exe.config).
    /// </summary>
    public partial class ClsCN
    {
        /// <summary>
        /// Non-null only between BeginTran and Commit or RollBack, and every query and execute on
        /// this instance goes through it.
        /// </summary>
        private SqlServerConnection oTranConn;

        /// <summary>
        /// ClsCNK3 overrides this to point the same methods at its own database.
        /// </summary>
        protected virtual string ConnectionKey { get { return "ConnectionString"; } }

        public static string GetConnectionString(string sKey)
        {
            // AppSettings returns null when the key is missing from the config file.
            return ConfigurationManager.AppSettings[sKey];
        }

        private DataSet Query(string sSql, string sTableName)
        {
            if (oTranConn != null) return oTranConn.Query(sSql, sTableName);
            using (SqlServerConnection oConn = new SqlServerConnection(GetConnectionString(ConnectionKey)))
            {
                return oConn.Query(sSql, sTableName);
            }
        }

        private void Execute(string sSql)
        {
            if (oTranConn != null) { oTranConn.Execute(sSql); return; }
            using (SqlServerConnection oConn = new SqlServerConnection(GetConnectionString(ConnectionKey)))
            {
                oConn.Execute(sSql);
            }
        }

        /// <summary>
        /// Drops the error text; a null result is the only sign of failure.
        /// </summary>
        public DataSet RunProcReturn(string sSql, string sTableName)
        {
            string sInfo = "";
            return RunProcReturn(sSql, sTableName, ref sInfo);
        }

        /// <summary>
        /// Catches every exception, including outside a transaction, so it never throws.
        /// </summary>
        public DataSet RunProcReturn(string sSql, string sTableName, ref string sReturnInfo)
        {
            try
            {
                return Query(sSql, sTableName);
            }
            catch (Exception e)
            {
                sReturnInfo = e.Message;
                return null;
            }
        }

        /// <summary>
        /// Drops the error text and returns only true or false.
        /// </summary>
        public bool RunProc(string sSql)
        {
            string sInfo = "";
            return RunProc(sSql, ref sInfo);
        }

        public bool RunProc(string sSql, ref string sReturnInfo)
        {
            try
            {
                Execute(sSql);
                return true;
            }
            catch (Exception e)
            {
                sReturnInfo = e.Message;
                // Same rule as the parameter version: errors are rethrown inside a transaction and
                // reported as false outside one.
                if (oTranConn != null) throw;
                return false;
            }
        }

        /// <summary>
        /// Each call makes a new connection; the previous value of oTranConn is overwritten.
        /// </summary>
        public void BeginTran()
        {
            oTranConn = new SqlServerConnection(GetConnectionString(ConnectionKey));
            oTranConn.BeginTransaction();
        }

        public void Commit()
        {
            // Uses oTranConn without a null check, so it may only follow BeginTran on the same
            // instance.
            oTranConn.Commit();
            oTranConn.Dispose();
            oTranConn = null;
        }

        public void RollBack()
        {
            // Returns quietly when no transaction is open, so it can be called from any catch
            // block.
            if (oTranConn == null) return;
            oTranConn.Rollback();
            oTranConn.Dispose();
            oTranConn = null;
        }
    }

    /// <summary>
    /// The K3 ERP database (connection string "ConnectionStringK3").
    /// </summary>
    public class ClsCNK3 : ClsCN
    {
        /// <summary>
        /// Only the key changes; transactions and error handling are the same as in ClsCN.
        /// </summary>
        protected override string ConnectionKey { get { return "ConnectionStringK3"; } }
    }
}
