/*
 * Runs the bill base class through ClsSc_AssemblyBill and the helpers in Xt_BaseBillFun and
 * Gy_BaseFun: an add, show and modify round trip, the order of check, close, void and delete,
 * navigation by bill number with duplicate checks, grid layouts and dialog values saved per
 * screen, and the query dialog's where clause run against a view. The constructor clears the data
 * and sets the current user before each test, so IDs, counts and the maker and checker fields
 * start from a known state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DAL;
using DBUtility;
using Model;
using Pub_Class;
using Xunit;

namespace WorkM.Tests
{
    /// <summary>The bill base class through a bill of the first commit (生产组装单), the grid layout and the query dialog.</summary>
    public class DBUtilityTests : IClassFixture<FreshDb>
    {
        /// <summary>
        /// Receives the message of each ref call and serves as the assert text, so a failing call
        /// shows why it failed.
        /// </summary>
        private string sInfo = "";

        public DBUtilityTests()
        {
            Db.Clear();
            ClsPub.CurUserName = "张三";
        }

        /// <summary>
        /// Entries get HEntryID 1..n, HMaterID 20+i and barcode BC+i, and only the second entry is
        /// closed. NewBill("A1", 2.5, 3) gives (1, 20, 2.5, BC0, open) and (2, 21, 3, BC1, closed).
        /// </summary>
        private static ClsSc_AssemblyBill NewBill(string sBillNo, params double[] dQtys)
        {
            ClsSc_AssemblyBill oBill = new ClsSc_AssemblyBill();
            oBill.omodel.HBillNo = sBillNo;
            oBill.omodel.HDate = new DateTime(2026, 12, 14);
            oBill.omodel.HICMOBillNo = "MO-7";
            oBill.omodel.HMaterID = 11;
            for (int i = 0; i < dQtys.Length; i++)
            {
                oBill.DetailColl.Add(new ClsSc_AssemblyBillSub { HEntryID = i + 1, HMaterID = 20 + i, HQty = dQtys[i], HBarCode = "BC" + i, HCloseType = i == 1 });
            }
            return oBill;
        }

        /// <summary>
        /// Returns the HInterID that a successful AddBill leaves on omodel.
        /// </summary>
        private long Add(string sBillNo, params double[] dQtys)
        {
            ClsSc_AssemblyBill oBill = NewBill(sBillNo, dQtys);
            Assert.True(oBill.AddBill(ref sInfo), sInfo);
            return oBill.omodel.HInterID;
        }

        [Fact]
        public void AddShowsTheSameBillBackAndModifyReplacesTheEntries()
        {
            long lngID = Add("A1", 2.5, 3);
            Assert.True(lngID > 0);
            ClsSc_AssemblyBill oShown = new ClsSc_AssemblyBill();
            Assert.True(oShown.ShowBill(lngID, ref sInfo), sInfo);
            Assert.Equal("A1", oShown.omodel.HBillNo);
            Assert.Equal("MO-7", oShown.omodel.HICMOBillNo);
            Assert.Equal(new DateTime(2026, 12, 14), oShown.omodel.HDate);
            // AddBill fills in the maker, HBillType 3720 and the make date, and each entry carries
            // the main HInterID.
            Assert.Equal("张三", oShown.omodel.HMaker);
            Assert.Equal("3720", oShown.omodel.HBillType);
            Assert.NotEqual("", oShown.omodel.HMakeDate);
            Assert.Equal(new[] { 2.5, 3.0 }, oShown.DetailColl.ConvertAll(o => o.HQty));
            Assert.Equal(new[] { false, true }, oShown.DetailColl.ConvertAll(o => o.HCloseType));
            Assert.Equal("BC1", oShown.DetailColl[1].HBarCode);
            Assert.Equal(lngID, oShown.DetailColl[1].HInterID);

            // Showing again into the same object yields one entry, so the reload replaces the old
            // two. HMaker keeps the user who added the bill, while HUpDater takes the user who
            // modified it.
            ClsPub.CurUserName = "李四";
            ClsSc_AssemblyBill oNew = NewBill("A1", 7);
            Assert.True(oNew.ModifyBill(lngID, ref sInfo), sInfo);
            Assert.True(oShown.ShowBill(lngID, ref sInfo), sInfo);
            Assert.Single(oShown.DetailColl);
            Assert.Equal(7.0, oShown.DetailColl[0].HQty);
            Assert.Equal("张三", oShown.omodel.HMaker);
            Assert.Equal("李四", oShown.omodel.HUpDater);
        }

        [Fact]
        public void StateRulesFollowCheckCloseAndVoid()
        {
            long lngID = Add("C1", 1);
            ClsSc_AssemblyBill oBill = new ClsSc_AssemblyBill();
            // Closing needs a checked bill.
            Assert.False(oBill.CloseBill(lngID, ref sInfo));
            Assert.Equal("单据未审核", sInfo);
            Assert.True(oBill.CheckBill(lngID, ref sInfo), sInfo);
            Assert.Equal("张三", oBill.omodel.HChecker);
            Assert.NotEqual("", oBill.omodel.HCheckDate);
            Assert.Equal("张三", Db.Scalar("select HChecker from Sc_AssemblyBillMain"));

            // Once the bill is checked, delete, modify, void and edit are all refused. The count
            // of entries with HQty 1 shows that the refused modify changed nothing.
            Assert.False(oBill.DeleteBill(lngID, ref sInfo));
            Assert.Equal("单据已审核", sInfo);
            Assert.False(NewBill("C1", 5).ModifyBill(lngID, ref sInfo));
            Assert.False(oBill.Cancelltion(lngID, ref sInfo));
            Assert.False(Xt_BaseBillFun.Fun_AllowEditBill(oBill, ref sInfo));
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from Sc_AssemblyBillSub where HQty=1")));

            // Undoing runs in reverse order. A closed bill cannot be unchecked until the close is
            // cancelled, and a voided bill cannot be checked until the void is undone; only after
            // that does delete remove the entries too.
            Assert.True(oBill.CloseBill(lngID, ref sInfo), sInfo);
            Assert.False(oBill.AbandonCheck(lngID, ref sInfo));
            Assert.Equal("单据已关闭", sInfo);
            Assert.True(oBill.CancelClose(lngID, ref sInfo), sInfo);
            Assert.True(oBill.AbandonCheck(lngID, ref sInfo), sInfo);
            Assert.Equal("", oBill.omodel.HChecker);
            Assert.True(oBill.Cancelltion(lngID, ref sInfo), sInfo);
            Assert.False(oBill.CheckBill(lngID, ref sInfo));
            Assert.Equal("单据已作废", sInfo);
            Assert.True(oBill.AbandonCancelltion(lngID, ref sInfo), sInfo);
            Assert.True(oBill.DeleteBill(lngID, ref sInfo), sInfo);
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from Sc_AssemblyBillSub")));
            Assert.False(Xt_BaseBillFun.Fun_AllowAbandonCheckBill("王五", ref sInfo));
        }

        [Fact]
        public void NavigationFollowsTheBillNumberAndDuplicatesAreReported()
        {
            // B2 is added first, and B0 and B25 come in with HBillType 9999. First giving B1, and
            // the step back from B3 giving B2, show that navigation follows bill-number order and
            // skips the other type.
            long lngB2 = Add("B2", 1);
            Add("B1", 1);
            Add("B3", 1);
            Db.Exec("insert into Sc_AssemblyBillMain (HBillNo, HBillType) values ('B0', '9999'), ('B25', '9999')");
            ClsSc_AssemblyBill oBill = new ClsSc_AssemblyBill();
            Assert.True(oBill.GetFirstBill(ref sInfo));
            Assert.Equal("B1", oBill.omodel.HBillNo);
            Assert.True(oBill.GetNextBill(ref sInfo, "B1"));
            Assert.Equal("B2", oBill.omodel.HBillNo);
            Assert.True(oBill.GetLastBill(ref sInfo));
            Assert.True(oBill.GetPrevousBill(ref sInfo, "B3"));
            Assert.Equal("B2", oBill.omodel.HBillNo);
            // Moving past the last bill fails and leaves B2 loaded.
            Assert.False(oBill.GetNextBill(ref sInfo, "B3"));
            Assert.Equal("B2", oBill.omodel.HBillNo);

            // True means a clash. B2 clashes when adding; editing bill B2 under its own number
            // does not clash, but renaming it to B1 does.
            Assert.True(oBill.IsExistBillNo(ref sInfo, "B2", ClsPub.Enum_BillStatus.Add, 0));
            Assert.False(oBill.IsExistBillNo(ref sInfo, "B2", ClsPub.Enum_BillStatus.Edit, lngB2));
            Assert.True(oBill.IsExistBillNo(ref sInfo, "B1", ClsPub.Enum_BillStatus.Edit, lngB2));
            Assert.False(oBill.IsExistBillNo(ref sInfo, "B9", ClsPub.Enum_BillStatus.Add, 0));
        }

        [Fact]
        public void GridLayoutAndConditionsAreKeptPerUserAndScreen()
        {
            // Column 2 moves to display position 0, column 1 gets width 40 and column 0 is hidden
            // before the layout is saved for frmA.
            DataGridView grd = new DataGridView { ColumnCount = 3 };
            grd.Columns[2].DisplayIndex = 0;
            grd.Columns[1].Width = 40;
            grd.Columns[0].Visible = false;
            Xt_BaseBillFun.SaveGrid(grd, "frmA");

            DataGridView grdNew = new DataGridView { ColumnCount = 3 };
            Xt_BaseBillFun.GetGrid(grdNew, "frmB");
            // Nothing is saved for frmB, so the new grid keeps the DataGridView default width of
            // 100.
            Assert.Equal(100, grdNew.Columns[1].Width);
            Xt_BaseBillFun.GetGrid(grdNew, "frmA");
            for (int i = 0; i < 3; i++) Assert.Equal(grd.Columns[i].DisplayIndex, grdNew.Columns[i].DisplayIndex);
            Assert.NotEqual(2, grdNew.Columns[2].DisplayIndex);
            Assert.Equal(40, grdNew.Columns[1].Width);
            Assert.False(grdNew.Columns[0].Visible);
            // DefaultGridView removes the stored layout and leaves Xt_GridLayout empty.
            Xt_BaseBillFun.DefaultGridView(grdNew, "frmA");
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from Xt_GridLayout")));

            GroupBox gb = new GroupBox();
            gb.Controls.Add(new TextBox { Name = "txtHBDeptID", Text = "D'1" });
            gb.Controls.Add(new DateTimePicker { Name = "dtpHBDate", Value = new DateTime(2026, 1, 2) });
            gb.Controls.Add(new CheckBox { Name = "chkAll", Checked = true });
            // A text containing a quote, a date and a check state are saved under dlgA, wiped by
            // Sub_ClearBill and brought back by GetControlInfo.
            Gy_BaseFun.SaveControlInfo(gb, "dlgA");
            Xt_BaseBillFun.Sub_ClearBill(gb);
            Gy_BaseFun.GetControlInfo(gb, "dlgA");
            Assert.Equal("D'1", gb.Controls[0].Text);
            Assert.Equal(new DateTime(2026, 1, 2), ((DateTimePicker)gb.Controls[1]).Value);
            Assert.True(((CheckBox)gb.Controls[2]).Checked);
        }

        [Fact]
        public void QueryDialogBuildsTheWhereClauseOverTheView()
        {
            Add("Q1", 1);
            Add("Q'2", 1);
            // The view renames HInterID, HBillNo and HMaterID to hmainid, 单据号 and 物料, the names
            // that the condition rows use.
            Db.Exec("create or replace view h_v_DBUtilityTest as select HInterID as hmainid, HBillNo as 单据号, HMaterID as 物料 from Sc_AssemblyBillMain");
            frmBillQueryCondition_New oDlg = new frmBillQueryCondition_New { ViewName = "h_v_DBUtilityTest" };
            oDlg.Show();
            DataGridView grd = (DataGridView)oDlg.Controls[0];
            grd.Rows.Add("单据号", "=", "Q'2");
            grd.Rows.Add("物料", ">=", "11");
            grd.Rows.Add("no_such_col", "=", "x");
            // cmdOK_Click is private, so it is run by reflection. Success leaves Tag as OK.
            typeof(frmBillQueryCondition_New).GetMethod("cmdOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oDlg, new object[] { null, EventArgs.Empty });
            Assert.Equal("OK", oDlg.Tag);
            // SqlStr must accept a further and term and an order by. Getting back the one row Q'2
            // shows that the quoted value matched and that the unknown-column row did not break
            // the query.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn(oDlg.SqlStr + " and 1=1 order by 单据号", "v", ref sInfo);
            Assert.True(ds != null, sInfo);
            Assert.Single(ds.Tables[0].Rows);
            Assert.Equal("Q'2", ds.Tables[0].Rows[0]["单据号"]);
        }
    }
}
