/*
 * Runs the T-SQL forms the screens use through ClsCN and ClsCNK3 and checks each result against
 * what SQL Server would return. The forms covered are top N, isnull, getdate, with(nolock),
 * update-from-join, exec with quoted arguments, database.owner names and date literals. Every fact
 * starts from the four rows the constructor writes into TSql_Test. One runs a select through
 * RunProcReturn and insists on a single row. The last facts cover procedures with several result
 * sets, failing calls, and RunProc between BeginTran and RollBack or Commit.
 */
using System;
using System.Data;
using SQLHelper;
using Xunit;

namespace WorkM.Tests
{
    /// <summary>The SQL Server stand-in: the screens' own T-SQL forms, run through ClsCN against MariaDB.</summary>
    public class TSqlTests : IClassFixture<FreshDb>
    {
        /// <summary>
        /// One instance serves every call of a fact, so BeginTran, the updates and RollBack or
        /// Commit all go through the same object.
        /// </summary>
        private readonly ClsCN oCn = new ClsCN();

        /// <summary>
        /// xUnit builds a new instance per fact, so the table is rebuilt each time. Rows 1 to 3 are
        /// in HICMOInterID 7 and row 4 is in 8. Rows 1 and 3 are dated at midnight of one day, row
        /// 2 at 20:05 that day and row 4 on the next. Only row 3 is 'Split', and only row 1 has a
        /// quantity (5) and a key.
        /// </summary>
        public TSqlTests()
        {
            Db.Exec("drop table if exists TSql_Test;" +
                "create table TSql_Test (HNo int, HBillNo varchar(20), HDate datetime, HICMOInterID int, HBillSubType varchar(10), HWorkingQty decimal(18,4), HKey varchar(30), HValue varchar(50));" +
                "insert into TSql_Test values (1,'P-9','2026-12-14',7,'','5','WMS_CampanyName','ACME')," +
                "(2,'P-10','2026-12-14 20:05',7,'',null,'',''),(3,'P-11','2026-12-14',7,'Split',null,'',''),(4,'P-12','2026-12-15',8,'',null,'','')");
        }

        /// <summary>
        /// A null DataSet fails with the text RunProcReturn left in sInfo, and zero or several rows
        /// fail Assert.Single, so callers get exactly the first cell of one row.
        /// </summary>
        private object One(string sSql)
        {
            string sInfo = "";
            DataSet ds = oCn.RunProcReturn(sSql, "TSql_Test", ref sInfo);
            Assert.True(ds != null, sInfo);
            Assert.Single(ds.Tables["TSql_Test"].Rows);
            return ds.Tables["TSql_Test"].Rows[0][0];
        }

        [Fact]
        public void SelectForms()
        {
            // select top N ... order by, with the date as ToShortDateString writes it
            Assert.Equal("P-9", One("select top 1 HBillNo  from TSql_Test where HDate='12/14/2026' and HBillSubType<>'Split' order by  HbillNo desc "));
            // Top 2 by HNo descending gives rows 4 and 3; this overload takes no sInfo.
            Assert.Equal(2, oCn.RunProcReturn("Select top 2 * from TSql_Test Where 1=1  order by HNo desc ", "TSql_Test").Tables[0].Rows.Count);
            // As text, P-9 sorts above P-10 and P-11, so the LEN key is what puts the two longer
            // numbers first; descending text order then picks P-11, row 3.
            Assert.Equal(3, Convert.ToInt32(One("select top 1 HNo  from TSql_Test where hicmointerid=7  order by LEN(HBillno) desc, HbillNo desc")));
            // The 12-hour literal must match 20:05 exactly, which only row 2 has; the date-only
            // literal above matched midnight rows and skipped it.
            Assert.Equal(2, Convert.ToInt32(One("select HNo from TSql_Test where HDate='12/14/2026 8:05 PM'")));
            // Null quantities fail the <> 0 test, leaving row 1; its decimal(18,4) value equals 5m
            // because decimal equality ignores scale.
            Assert.Equal(5m, One("select isnull(HWorkingQty,0) from TSql_Test where HWorkingQty<>0 and hicmointerid=7"));
            Assert.Equal("ACME", One("select HValue from TSql_Test with(nolock) where HKey='WMS_CampanyName'"));
            // getdate() is the server's time; quoted text is sent as it is
            Assert.True(oCn.RunProc("insert into TSql_Test (HNo,HDate,HValue) values (5,getdate(),'top 1 isnull( getdate()')"));
            // The insert uses getdate() but the check uses now() and interval, so server syntax
            // passes too; the quoted text comes back unchanged though it contains top, isnull and
            // getdate.
            Assert.Equal("top 1 isnull( getdate()", One("select HValue from TSql_Test where HNo=5 and HDate>now()-interval 1 minute"));
            // ClsCNK3 reads the K3 database
            Db.Exec("drop table if exists TSql_K3; create table TSql_K3 (FBillNo varchar(20)); insert into TSql_K3 values ('WORK1')", true);
            Assert.Equal("WORK1", new ClsCNK3().RunProcReturn("select top 1 FBillNo from TSql_K3", "TSql_K3").Tables[0].Rows[0][0]);
            // and ClsCN names its tables by database and owner
            Assert.Equal("WORK1", One("select FBillNo from K3.dbo.TSql_K3"));
        }

        [Fact]
        public void UpdateFromJoinSetsTheJoinedRows()
        {
            string sInfo = "";
            // @p0 takes the 7 passed after sInfo. Each row p pairs with the next row c, and c must
            // be in order 7, so row 1 gets P-10 and row 2 gets P-11. Row 3's partner, row 4, is in
            // order 8, so rows 3 and 4 keep ''.
            Assert.True(oCn.RunProc("update p set p.HValue=c.HBillNo from TSql_Test p join TSql_Test c on c.HNo=p.HNo+1 where c.HICMOInterID=@p0", ref sInfo, 7), sInfo);
            Assert.Equal("P-10,P-11,,", Db.Scalar("select group_concat(HValue order by HNo) from TSql_Test"));
        }

        [Fact]
        public void ExecCallsTheProcedureAndFillsEveryResultSet()
        {
            Db.Exec("create or replace procedure h_p_Test_Echo(a varchar(20), b int) begin select a as HA; select b + 1 as HB; end");
            DataSet ds = oCn.RunProcReturn("exec h_p_Test_Echo  'O''Neil',2", "h_p_Test_Echo");
            Assert.Equal("O'Neil", ds.Tables["h_p_Test_Echo"].Rows[0]["HA"]);
            // The second result set takes the table name with 1 appended; b = 2 gives 3.
            Assert.Equal(3L, Convert.ToInt64(ds.Tables["h_p_Test_Echo1"].Rows[0]["HB"]));
            Db.Exec("create or replace procedure h_p_Test_Count() insert into TSql_Test (HNo) values (99)");
            Assert.True(oCn.RunProc("exec h_p_Test_Count "));
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from TSql_Test where HNo=99")));
            string sInfo = "";
            // An unknown procedure gives null and a message naming it in sInfo, compared in lower
            // case so the name's case doesn't matter.
            Assert.Null(oCn.RunProcReturn("exec h_p_Test_Missing 1", "x", ref sInfo));
            Assert.Contains("h_p_test_missing", sInfo.ToLower());
            // RunProc reports the same failure by returning false.
            Assert.False(oCn.RunProc("exec h_p_Test_Missing 1", ref sInfo));
        }

        [Fact]
        public void TransactionCommitsOrRollsBack()
        {
            oCn.BeginTran();
            oCn.RunProc("update TSql_Test set HValue='X' where HNo=1");
            oCn.RollBack();
            Assert.Equal("ACME", Db.Scalar("select HValue from TSql_Test where HNo=1"));
            oCn.BeginTran();
            oCn.RunProc("update TSql_Test set HValue='X' where HNo=1");
            string sInfo = "";
            // Inside a transaction a failing statement throws instead of returning false, and
            // RollBack must still undo the update before it.
            Assert.Throws<MySqlConnector.MySqlException>(() => oCn.RunProc("update TSql_Missing set HValue='X'", ref sInfo));
            oCn.RollBack();
            Assert.Equal("ACME", Db.Scalar("select HValue from TSql_Test where HNo=1"));
            oCn.BeginTran();
            oCn.RunProc("update TSql_Test set HValue='X' where HNo=1");
            oCn.Commit();
            Assert.Equal("X", Db.Scalar("select HValue from TSql_Test where HNo=1"));
        }
    }
}
