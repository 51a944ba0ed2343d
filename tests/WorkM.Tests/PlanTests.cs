/*
 * Drives the production-plan screens against a fresh database. Each test seeds shared reference
 * data with Base, often adds a checked plan with Plan, and opens a screen with Open. It then calls
 * the screen's button handlers by name through Ui.Call, queuing dialog replies beforehand with
 * Ui.Answer or Ui.OnModal. Results are checked in the tables the screens write and in Ui.Told,
 * whose last message reports the latest step. All tests in the class share one FreshDb fixture, so
 * each begins with Base rather than relying on rows an earlier test left.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkM.Tests
{
    /// <summary>工序计划单、计划变更单、返工工序、工序派工单、计划单价单: their screens as the start opens them.</summary>
    public class PlanTests : IClassFixture<FreshDb>
    {
        // 产品一 (1, unit 个) on routing 5 (下料 10, 焊接 20); K3 task order 7 of 100; resources 机台一/二.
        private static void Base()
        {
            // Empties the tables first, so every test starts from the same rows whatever an
            // earlier test in the shared fixture wrote; the only right granted here is the
            // rework-plan edit right.
            Db.Clear();
            Db.Exec("insert into Gy_Material (HItemID,HNumber,HName,HModel,HUnitID) values (1,'P01','产品一','M1',1);"
                + "insert into Gy_Unit (HItemID,HNumber,HName) values (1,'PCS','个');"
                + "insert into Gy_Process (HItemID,HNumber,HName,HWorkCenterID) values (1,'GX01','下料',1),(2,'GX02','焊接',1);"
                + "insert into Gy_WorkCenter (HItemID,HNumber,HName) values (1,'WC1','中心一');"
                + "insert into Gy_Source (HItemID,HNumber,HName) values (1,'S1','机台一'),(2,'S2','机台二');"
                + "insert into Gy_Department (HItemID,HNumber,HName) values (1,'D1','一车间');"
                + "insert into Gy_RoutingBillMain (HInterID,HBillNo,HMaterID) values (5,'GY5',1);"
                + "insert into Gy_RoutingBillSub (HInterID,HEntryID,HProcNo,HProcID,HCenterID) values (5,1,10,1,1),(5,2,20,2,1);"
                + "insert into Gy_UserRight (HUserName,HRightName) values ('admin','Sc_ProcessBackPlan_Edit')");
            // The same product, unit and department go into the database selected by k3: true,
            // under its own table names. Task order 7 is added there too, and its HRoutingInterID
            // of 5 lets a screen expand it into routing steps 10 and 20.
            Db.Exec("insert into Material (HItemID,HNumber,HName,HModel,HUnitID) values (1,'P01','产品一','M1',1);"
                + "insert into Unit (HItemID,HNumber,HName) values (1,'PCS','个');"
                + "insert into Department (HItemID,HNumber,HName) values (1,'D1','一车间');"
                + "insert into Sc_ICMOBill_K3Main (HInterID,HBillNo,HMaterID,HUnitID,HDeptID,HPlanQty,HPlanBeginDate,HPlanEndDate,HRoutingInterID)"
                + " values (7,'WORK7',1,1,1,100,'2024-01-02','2024-01-05',5)", k3: true);
            // Clearing the collected messages makes Told.Last() refer only to this test's steps.
            Ui.Told.Clear();
        }

        /// <summary>
        /// Without a running message loop the timer never ticks, so the tests fire timer1_Tick by
        /// hand to let the screen's start-up work run before any step.
        /// </summary>
        private static T Open<T>() where T : Form
        {
            T f = Session.Open<T>();
            Ui.Call(f, "timer1_Tick");
            return f;
        }

        // the next picker takes all its rows
        private static void PickAll()
        {
            // The handler must be registered before the call that opens the picker. It selects
            // every row of the picker's grdMain and closes it with OK.
            Ui.OnModal(f => { Ui.Get<DataGridView>(f, "grdMain").SelectAll(); f.DialogResult = DialogResult.OK; });
        }

        private static DataGridView Grid(Form f) { return Ui.Get<DataGridView>(f, "grdMain"); }
        private static string Text(Form f, string sName) { return Ui.Get<Control>(f, sName).Text; }
        /// <summary>
        /// The argument is appended after "from", so it may carry a where clause, as in
        /// Count("Sc_ProcessPlanSub where HProcID=1").
        /// </summary>
        private static long Count(string sSql) { return Convert.ToInt64(Db.Scalar("select count(*) from " + sSql)); }

        // a checked plan of task order 7: 下料 100 (80 related) and 焊接 100
        private static void Plan()
        {
            // Plan 3 is already checked by admin. Its lines use entry IDs 0 and 1 and numbers
            // GXJH1 and GXJH2, and only the first has a related quantity (80 of 100); the change,
            // rework and dispatch tests rely on that difference.
            Db.Exec("insert into Sc_ProcessPlanMain (HInterID,HBillNo,HDate,HBillType,HMaterID,HUnitID,HPlanQty,HICMOBillNo,HChecker,HPlanBeginDate,HPlanEndDate) values (3,'3715000009','2024-01-02','3715',1,1,100,'WORK7','admin','2024-01-02','2024-01-05');"
                + "insert into Sc_ProcessPlanSub (HInterID,HEntryID,HBillNo,HProcNo,HProcID,HCenterID,HDeptID,HQty,HRelationQty,HICMOInterID,HICMOBillNo,HPlanBeginDate,HPlanEndDate)"
                + " values (3,0,'GXJH1',10,1,1,1,100,80,7,'WORK7','2024-01-02','2024-01-03'),(3,1,'GXJH2',20,2,1,1,100,0,7,'WORK7','2024-01-03','2024-01-05')");
        }

        [Fact]
        public void ProcessPlanTakesTheTaskOrderStepsSavesShowsAndBrowses()
        {
            Base();
            Sc_ProcessPlan f = Open<Sc_ProcessPlan>();
            // PickAll comes before cmdHICMO_Click so the task order picker hands over order 7,
            // from which the screen fills its lines.
            PickAll();
            Ui.Call(f, "cmdHICMO_Click");
            Ui.Call(f, "bc_Click");
            Assert.StartsWith("单据存盘完毕", Ui.Told.Last());
            // The save stamps year and period from today's date, so the expected value is built
            // from DateTime.Today rather than from the plan dates.
            Assert.Equal(DateTime.Today.Year + "/" + DateTime.Today.Month, Db.Scalar("select concat(HYear,'/',HPeriod) from Sc_ProcessPlanMain"));
            DataTable t = Db.Table("select HProcID,HQty,HSourceInterID,HSourceBillType,HICMOBillNo from Sc_ProcessPlanSub order by HEntryID");
            // There is one line per routing step in step order: process 1 (step 10), then process
            // 2 (step 20). Each takes the order's plan quantity of 100.
            Assert.Equal(new[] { 1L, 2L }, t.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r[0])));
            Assert.Equal(100m, t.Rows[1][1]);
            // Each line records the task order as its source: interior ID 7, source bill type 85
            // and bill number WORK7.
            Assert.Equal("7/85/WORK7", t.Rows[0][2] + "/" + t.Rows[0][3] + "/" + t.Rows[0][4]);
            // After saving, the screen reloads the bill and shows names in place of IDs, in the
            // header and in HProcNameCol.
            Assert.Equal("产品一", Text(f, "txtHMaterID"));
            Assert.Equal("焊接", Grid(f).Rows[1].Cells[Sc_ProcessPlan.HProcNameCol].Value);
            string sFirst = Text(f, "txtHBillNo");

            // A second bill is typed by hand so browsing has two bills to move between. Text and
            // Tag are both set, as a picker would set them.
            Ui.Call(f, "xz_Click");
            Ui.Get<TextBox>(f, "txtHMaterID").Text = "产品一";
            Ui.Get<TextBox>(f, "txtHMaterID").Tag = "1";
            Ui.Get<TextBox>(f, "txtHUnitID").Text = "个";
            Ui.Get<TextBox>(f, "txtHUnitID").Tag = "1";
            Ui.Get<TextBox>(f, "txtHICMOBillNo").Text = "WORK7";
            Grid(f).Rows[0].Cells[Sc_ProcessPlan.HProcIDCol].Value = "2";
            Ui.Call(f, "bc_Click");
            string sLast = Text(f, "txtHBillNo");
            // With two bills, first (sz) and previous (syz) land on the earlier one, and next
            // (xyz) and last (mz) on the later one.
            Ui.Call(f, "sz_Click");
            Assert.Equal(sFirst, Text(f, "txtHBillNo"));
            Ui.Call(f, "xyz_Click");
            Assert.Equal(sLast, Text(f, "txtHBillNo"));
            Ui.Call(f, "syz_Click");
            Assert.Equal(sFirst, Text(f, "txtHBillNo"));
            Ui.Call(f, "mz_Click");
            Assert.Equal(sLast, Text(f, "txtHBillNo"));
            f.Close();
        }

        [Fact]
        public void ProcessPlanRulesChecksClosesVoidsCopiesAndDeletes()
        {
            Base();
            Sc_ProcessPlan f = Open<Sc_ProcessPlan>();
            // The save checks run in order, a missing product before missing lines, so each
            // refusal is reached by filling one more field.
            Ui.Call(f, "bc_Click");
            Assert.Equal("产品不存在！", Ui.Told.Last());
            Ui.Get<TextBox>(f, "txtHMaterID").Text = "产品一";
            Ui.Get<TextBox>(f, "txtHMaterID").Tag = "1";
            Ui.Get<TextBox>(f, "txtHUnitID").Text = "个";
            Ui.Get<TextBox>(f, "txtHUnitID").Tag = "1";
            Ui.Get<TextBox>(f, "txtHICMOBillNo").Text = "WORK7";
            Ui.Call(f, "bc_Click");
            Assert.Equal("明细行不存在！", Ui.Told.Last());
            // A line counts once its process ID is set.
            Grid(f).Rows[0].Cells[Sc_ProcessPlan.HProcIDCol].Value = "1";
            Ui.Call(f, "bc_Click");

            // Once the bill is checked, edit (xg) and delete (sc) only report a refusal.
            Ui.Call(f, "sh_Click");
            Assert.Equal("admin", Db.Scalar("select HChecker from Sc_ProcessPlanMain"));
            Ui.Call(f, "xg_Click");
            Ui.Call(f, "sc_Click");
            Assert.Equal(new[] { "此单据已经被审核，不允许修改", "此单据已经被审核，不允许删除" }, Ui.Told.Skip(Ui.Told.Count - 2));
            // Closing records the closer. Reopening (hf) and unchecking (qsh) then allow a void
            // (zf), which leaves checker and closer empty and records the voider; zc restores the
            // bill.
            Ui.Call(f, "gb_Click");
            Assert.Equal("admin", Db.Scalar("select HCloseMan from Sc_ProcessPlanMain"));
            Ui.Call(f, "hf_Click");
            Ui.Call(f, "qsh_Click");
            Ui.Call(f, "zf_Click");
            Assert.Equal("|admin", Db.Scalar("select concat(HChecker,HCloseMan,'|',HDeleteMan) from Sc_ProcessPlanMain"));
            Ui.Call(f, "zc_Click");

            // Copying and saving makes a second bill with the same line, so process 1 appears on
            // two lines.
            Ui.Call(f, "fz_Click");
            Ui.Call(f, "bc_Click");
            Assert.Equal(2L, Count("Sc_ProcessPlanSub where HProcID=1"));
            // The queued OK confirms the delete, which removes the shown copy and leaves one bill.
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "sc_Click");
            Assert.Equal("删除成功", Ui.Told.Last());
            Assert.Equal(1L, Count("Sc_ProcessPlanMain"));
            f.Close();
        }

        [Fact]
        public void PlanChangeTakesPlanLinesAndItsCheckChangesThePlan()
        {
            Base();
            Plan();
            Sc_ProcessPlanChange f = Open<Sc_ProcessPlanChange>();
            PickAll();
            // F7 on the bill number column of row 0 opens the plan line picker; PickAll makes it
            // take both lines of plan 3.
            Ui.Call(f, "Sub_GridKey", (int)Keys.F7, 0, (int)Sc_ProcessPlanChange.HBillNoCol, null);
            // The first line offers 20, which is its plan quantity of 100 less its related 80.
            Assert.Equal(20.0, Grid(f).Rows[0].Cells[Sc_ProcessPlanChange.HQtyCol].Value);
            // 70 is below the 80 already related, so this save is refused, while 90 passes.
            Grid(f).Rows[0].Cells[Sc_ProcessPlanChange.HQtyCol].Value = 70;
            Ui.Call(f, "bc_Click");
            Assert.Equal("第1行物料数量小于关联数量，不能保存!", Ui.Told.Last());
            Grid(f).Rows[0].Cells[Sc_ProcessPlanChange.HQtyCol].Value = 90;
            Grid(f).Rows[1].Cells[Sc_ProcessPlanChange.HPlanEndDateCol].Value = "2024-01-09";
            Ui.Call(f, "bc_Click");
            // The saved lines keep the plan line numbers they came from, here GXJH2 on row 1.
            Assert.Equal("GXJH2", Grid(f).Rows[1].Cells[Sc_ProcessPlanChange.HBillNoCol].Value);
            Assert.Equal(DateTime.Today.Year + "/" + DateTime.Today.Month, Db.Scalar("select concat(HYear,'/',HPeriod) from Sc_ProcessPlanChangeMain"));
            Ui.Call(f, "sh_Click");
            Assert.Equal("90:2024-01-05|100:2024-01-09", string.Join("|", Db.Table("select HQty,HPlanEndDate from Sc_ProcessPlanSub order by HEntryID").Rows.Cast<DataRow>()
                .Select(r => Convert.ToDecimal(r[0]).ToString("0") + ":" + ((DateTime)r[1]).ToString("yyyy-MM-dd"))));

            // The change is unchecked first, because a checked bill refuses deletion. A working
            // quantity of 5, set straight in the table, then blocks the delete; once it is back at
            // 0, the delete removes every change line.
            Ui.Call(f, "qsh_Click");
            Db.Exec("update Sc_ProcessPlanChangeSub set HWorkingQty=5");
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "sc_Click");
            Assert.StartsWith("删除失败,原因:已有关联数量", Ui.Told.Last());
            Db.Exec("update Sc_ProcessPlanChangeSub set HWorkingQty=0");
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "sc_Click");
            Assert.Equal(0L, Count("Sc_ProcessPlanChangeSub"));
            f.Close();
        }

        [Fact]
        public void PlanChangeSecTakesAWholePlanSavesShowsAndDeletes()
        {
            Base();
            Plan();
            Sc_ProcessPlanChangeSec f = Open<Sc_ProcessPlanChangeSec>();
            // The OK answers the plan picker opened by cmdHICMO_Click, which copies the whole
            // plan, its bill number included.
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "cmdHICMO_Click");
            Assert.Equal("3715000009", Text(f, "txtHBillNo"));
            // Row 2 is a new line after the two taken ones. On save it gets its own number,
            // GXJH30002, while the taken lines keep GXJH1 and GXJH2.
            Grid(f).Rows[2].Cells[Sc_ProcessPlanChangeSec.HProcIDCol].Value = "1";
            Grid(f).Rows[2].Cells[Sc_ProcessPlanChangeSec.HQtyCol].Value = "30";
            Ui.Call(f, "bc_Click");
            Assert.StartsWith("单据存盘完毕", Ui.Told.Last());
            Assert.Equal("GXJH1,GXJH2,GXJH30002", Db.Scalar("select group_concat(HBillNo order by HEntryID) from Sc_ProcessPlanChangeSecSub"));
            // The header stores task order 7 by its interior ID.
            Assert.Equal(7L, Convert.ToInt64(Db.Scalar("select HICMOInterID from Sc_ProcessPlanChangeSecMain")));
            Assert.Equal(DateTime.Today.Year + "/" + DateTime.Today.Month, Db.Scalar("select concat(HYear,'/',HPeriod) from Sc_ProcessPlanChangeSecMain"));
            Assert.Equal("下料", Grid(f).Rows[2].Cells[Sc_ProcessPlanChangeSec.HProcNameCol].Value);
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "sc_Click");
            Assert.Equal("删除成功", Ui.Told.Last());
            Assert.Equal(0L, Count("Sc_ProcessPlanChangeSecSub"));
            f.Close();
        }

        [Fact]
        public void ReworkPlanTakesCheckedPlanLinesWithRelatedQuantity()
        {
            Base();
            Plan();
            Sc_ProcessBackPlan f = Open<Sc_ProcessBackPlan>();
            // The chosen source type decides which bills cmdSourceBillNo_Click lists.
            Ui.Get<ComboBox>(f, "cmbSourceBillType").Text = "工序计划单";
            int iOffered = 0;
            // This handler counts what the picker offers before taking it. Of plan 3's two lines,
            // only the first, the one with a related quantity, is offered.
            Ui.OnModal(m => { iOffered = Ui.Get<DataGridView>(m, "grdMain").RowCount; m.DialogResult = DialogResult.OK; });
            Ui.Call(f, "cmdSourceBillNo_Click");
            Assert.Equal(1, iOffered);
            // a product cleared by hand is not saved
            TextBox txtMater = Ui.Get<TextBox>(f, "txtHMaterID");
            // The text is emptied while Tag still holds 1, so the refusal shows the screen checks
            // the visible text as well as the ID.
            txtMater.Text = "";
            Ui.Call(f, "bc_Click");
            Assert.Equal("产品没有选择！", Ui.Told.Last());
            txtMater.Text = "产品一";
            txtMater.Tag = "1";
            Ui.Call(f, "bc_Click");
            Assert.StartsWith("单据存盘完毕", Ui.Told.Last());
            // The saved line points back to plan 3, entry 0, and copies its number GXJH1 and
            // process 1.
            Assert.Equal("3/0/GXJH1/1", Db.Scalar("select concat(HSourceInterID,'/',HSourceEntryID,'/',HBillNo,'/',HProcID) from Sc_ProcessBackPlanSub"));
            Assert.Equal("产品一", Text(f, "txtHMaterID"));
            // The department is shown by its number, D1.
            Assert.Equal("D1", Grid(f).Rows[0].Cells[Sc_ProcessBackPlan.HDeptNumberCol].Value);
            f.Close();
        }

        [Fact]
        public void DispatchSpreadsAPlanLineOverTheFreeResources()
        {
            Base();
            Plan();
            // The plan quantity is raised to 200. Resources 1 and 2 get capacity rows for process
            // 1, with 10 and 20 in the fourth value and 8 in the fifth.
            Db.Exec("update Sc_ProcessPlanSub set HQty=200; insert into Gy_SourceWorkQty values (1,1,1,10,8),(2,1,1,20,8)");
            Sc_ProcessSendWork f = Open<Sc_ProcessSendWork>();
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "cmdHProcPlanBillNo_Click");
            Ui.Get<TextBox>(f, "txtHPlanQty").Text = "200";
            // jh_Click computes the spread over the resources before anything is saved.
            Ui.Call(f, "jh_Click");
            Assert.Equal("13.33", Text(f, "txtHSumTimes"));
            Ui.Call(f, "bc_Click");
            Assert.StartsWith("单据存盘完毕", Ui.Told.Last());
            Assert.Equal(DateTime.Today.Year + "/" + DateTime.Today.Month, Db.Scalar("select concat(HYear,'/',HPeriod) from Sc_ProcessSendWorkMain"));
            // Resource 1 takes 80 over 8 hours, from 08 to 16, and resource 2 takes the remaining
            // 120 over 6 hours, from 08 to 14. 80 / 8 = 10 and 120 / 6 = 20 match the values
            // seeded for each, and 80 + 120 gives the 200 planned.
            Assert.Equal("1:80:8:08-16|2:120:6:08-14", string.Join("|", Db.Table("select HSourceID,HQty,HPlanTimes,HPlanBeginDate,HPlanEndDate from Sc_ProcessSendWorkSub order by HEntryID").Rows.Cast<DataRow>()
                .Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0") + ":" + Convert.ToDecimal(r[2]).ToString("0") + ":" + ((DateTime)r[3]).ToString("HH") + "-" + ((DateTime)r[4]).ToString("HH"))));
            Assert.Equal("机台二", Grid(f).Rows[1].Cells[Sc_ProcessSendWork.HSourceNameCol].Value);
            // The free-capacity procedure then reports only resource 2, with 2 hours and 40 left:
            // 8 − 6 = 2 hours at 20 each. Resource 1 has nothing left, so it is absent.
            DataTable t = Db.Table("call h_p_GetSourceTimeQty(0,1,1,'" + DateTime.Today.ToString("yyyy-MM-dd") + "')");
            Assert.Equal("2:2:40", string.Join("|", t.Rows.Cast<DataRow>().Select(r => r["HSourceID"] + ":" + Convert.ToDecimal(r["HPlanTimes"]).ToString("0") + ":" + Convert.ToDecimal(r["HQty"]).ToString("0"))));
            // The OK answers the template choice. The print writes its page under Print in the
            // application folder, and one of those files must name resource 2.
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "dy_Click");
            Assert.Contains(Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + "/Print"), p => File.ReadAllText(p).Contains("机台二"));
            f.Close();
        }

        [Fact]
        public void DispatchPassesOverAResourceThatMakesNothing()
        {
            Base();
            Plan();
            // Resource 1 has 0 in the fourth value, so the spread passes over it and resource 2
            // takes all 100.
            Db.Exec("insert into Gy_SourceWorkQty values (1,1,1,0,8),(2,1,1,20,8)");
            Sc_ProcessSendWork f = Open<Sc_ProcessSendWork>();
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "cmdHProcPlanBillNo_Click");
            Ui.Get<TextBox>(f, "txtHPlanQty").Text = "100";
            Ui.Call(f, "jh_Click");
            Ui.Call(f, "bc_Click");
            Assert.Equal("2:100", string.Join("|", Db.Table("select HSourceID,HQty from Sc_ProcessSendWorkSub order by HEntryID").Rows.Cast<DataRow>()
                .Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0"))));
            f.Close();
        }

        [Fact]
        public void PlanPriceBillIsSavedShownCopiedAndSentOnlyToAReceiver()
        {
            Base();
            Sc_PlanPriceBill f = Open<Sc_PlanPriceBill>();
            // The product is set as a picker would set it: number in Text, ID in Tag.
            Ui.Get<TextBox>(f, "txtHProductID").Text = "P01";
            Ui.Get<TextBox>(f, "txtHProductID").Tag = "1";
            Ui.Get<TextBox>(f, "txtHPrice").Text = "12.5";
            // Sending needs a receiver; without one it only reports.
            Ui.Call(f, "fs_Click");
            Assert.Equal("请选择接收人！", Ui.Told.Last());
            Ui.Call(f, "bc_Click");
            // Saving stores the price, and the reload fills the product name from its ID.
            Assert.Equal("产品一", Text(f, "txtHProductName"));
            Assert.Equal(12.5m, Db.Scalar("select HPrice from Sc_PlanPriceBillMain"));
            // The copy keeps the product, so after saving there are two bills for product 1.
            Ui.Call(f, "fz_Click");
            Ui.Call(f, "bc_Click");
            Assert.Equal(2L, Count("Sc_PlanPriceBillMain where HProductID=1"));
            f.Close();
        }

        [Fact]
        public void ProcessPlanPreviewShowsTheBill()
        {
            Base();
            Plan();
            Sc_ProcessPlan f = Open<Sc_ProcessPlan>();
            // sz shows the first bill, plan 3. The queued OK answers the template choice, and the
            // modal handler reads the preview window's first control before cancelling it.
            Ui.Call(f, "sz_Click");
            string sPage = "";
            Ui.Answer(DialogResult.OK);
            Ui.OnModal(m => { sPage = m.Controls[0].Text; m.DialogResult = DialogResult.Cancel; });
            Ui.Call(f, "yl_Click");
            Assert.Contains("单据号=3715000009", sPage);
            f.Close();
        }
    }
}
