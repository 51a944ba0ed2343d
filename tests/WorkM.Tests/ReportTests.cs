// The process-report family: 工序汇报单, 产量汇报单 (list and bill), 开工单 (bill, list and its quick
// bill), 完工单, 停工单 and 工位指导书, driven through their own handlers as the start opens them.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkM.Tests
{
    public class ReportTests : IClassFixture<FreshDb>
    {
        public ReportTests()
        {
            // xUnit builds a new instance for every test, so this constructor runs before each one
            // and every test starts from the same seed. The fixture instance itself is shared
            // across the class.
            Db.Clear();
            // Seeds one row each of group, department, employee, unit and source, plus two
            // processes, so the IDs 1 and 2 used below resolve to names. The rights list crosses
            // two bill names with four suffixes, giving eight rows such as
            // ('admin','Sc_MESBeginWorkBill_Edit').
            Db.Exec("insert into Gy_Group (HItemID,HNumber,HName) values (1,'G1','一班'); insert into Gy_Department (HItemID,HNumber,HName) values (1,'D1','装配车间');"
                + "insert into Gy_Employee (HItemID,HNumber,HName) values (1,'E1','张三');"
                + "insert into Gy_Process (HItemID,HNumber,HName) values (1,'P1','车削'),(2,'P2','磨削');"
                + "insert into Gy_Material (HItemID,HNumber,HName,HModel) values (1,'M1','轴承','6204'); insert into Gy_Unit (HItemID,HNumber,HName) values (1,'PCS','个');"
                + "insert into Gy_Source (HItemID,HNumber,HName) values (1,'S1','车床');"
                + "insert into Gy_UserRight (HUserName,HRightName) values "
                + string.Join(",", new[] { "Sc_MESBeginWorkBill", "Sc_ProcExchReport" }.SelectMany(b => new[] { "_Edit", "_Check", "_Close", "_Delete" }.Select(s => "('admin','" + b + s + "')"))));
            // These rows go through Db.Exec with k3: true. Their names differ from the Gy_ rows
            // for the same IDs, such as employee 李四 against 张三 and process 装配 against 车削, so the
            // asserts below show which set a screen reads.
            Db.Exec("insert into Department (HItemID,HNumber,HName) values (1,'D1','装配车间'); insert into Employee (HItemID,HNumber,HName) values (1,'KE1','李四');"
                + "insert into Material (HItemID,HNumber,HName,HModel,HUnitID,HQtyDecimal,HPriceDecimal) values (1,'KM1','轴承','6204',1,2,3);"
                + "insert into Unit (HItemID,HNumber,HName) values (1,'PCS','个'); insert into Process (HItemID,HNumber,HName) values (1,'KP1','装配')", k3: true);
        }

        /// <summary>
        /// Runs timer1_Tick directly rather than waiting for the timer. This way, whatever the form
        /// leaves to that tick is done before the test reads any box.
        /// </summary>
        private static T Open<T>() where T : Form
        {
            T oForm = Session.Open<T>();
            Ui.Call(oForm, "timer1_Tick");
            return oForm;
        }

        private static string Text(Form oForm, string sBox) { return Ui.Get<Control>(oForm, sBox).Text; }

        /// <summary>
        /// The text is what the user sees, and the optional tag carries the ID. The tests below
        /// show the saved ID comes from Tag, because a box holding text "x" with tag "1" is stored
        /// as 1.
        /// </summary>
        private static void Box(Form oForm, string sBox, string sText, string sTag = null)
        {
            Control o = Ui.Get<Control>(oForm, sBox);
            o.Text = sText;
            if (sTag != null) o.Tag = sTag;
        }

        /// <summary>
        /// Rows are joined with ";" and columns with "/". A null column prints as nothing, so
        /// checker admin, closer admin, no deleter and status 2 read "admin/admin//2".
        /// </summary>
        private static string Rows(string sSql) { return string.Join(";", Db.Table(sSql).Rows.Cast<System.Data.DataRow>().Select(r => string.Join("/", r.ItemArray))); }

        /// <summary>
        /// Queues OK before bc_Click so a dialog the save raises is answered. Refused saves below
        /// call bc_Click alone, because they stop at a message.
        /// </summary>
        private static void Save(Form oForm)
        {
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
        }

        [Fact]
        public void ProcessReportIsSavedShownBrowsedEditedCopiedAndLocked()
        {
            Sc_ProcessReport oForm = Open<Sc_ProcessReport>();
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            Box(oForm, "txtHDeptID", "装配车间", "1");
            Box(oForm, "txtHMaterID", "轴承", "1");
            Box(oForm, "txtHUnitID", "个", "1");
            // With the header filled but no grid line complete, the save is refused before
            // anything is stored.
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("明细行不存在！", Ui.Told.Last());
            // F7 in the line's process column opens the process picker, which answers with its first row
            Ui.Set(oForm, "EditingControl", new DataGridViewTextBoxEditingControl());
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "Sub_GridKey", 118, 0, (int)Sc_ProcessReport.HProcNumberCol, Ui.Get<DataGridViewTextBoxEditingControl>(oForm, "EditingControl"));
            Assert.Equal("1/P1/车削", string.Join("/", new[] { Sc_ProcessReport.HProcIDCol, Sc_ProcessReport.HProcNumberCol, Sc_ProcessReport.HProcNameCol }.Select(c => grd.Rows[0].Cells[c].Value)));
            grd.Rows[0].Cells[Sc_ProcessReport.HMaterIDCol].Value = "1";
            grd.Rows[0].Cells[Sc_ProcessReport.HEmpIDCol].Value = "1";
            grd.Rows[0].Cells[Sc_ProcessReport.HQtyCol].Value = "12.5";
            Box(oForm, "txtHRemark", "一");
            // The line now has process 1, material 1, employee 1 and quantity 12.5.
            Save(oForm);
            Assert.StartsWith("单据存盘完毕", Ui.Told.Last());
            // DateTime.Month has no leading zero, so the stored year and period must concatenate
            // to the same unpadded text.
            Assert.Equal(DateTime.Today.Year + "/" + DateTime.Today.Month, Db.Scalar("select concat(HYear,'/',HPeriod) from Sc_ProcessReportMain"));
            string sFirst = Text(oForm, "txtHBillNo");
            // shown again from the tables, names looked up
            Assert.Equal("装配车间/轴承/个", Text(oForm, "txtHDeptID") + "/" + Text(oForm, "txtHMaterID") + "/" + Text(oForm, "txtHUnitID"));
            // The quantity comes back as entered, and the decimals column reads 2.
            Assert.Equal("轴承/车削/张三/12.5/2", string.Join("/", new[] { Sc_ProcessReport.HMaterNameCol, Sc_ProcessReport.HProcNameCol, Sc_ProcessReport.HEmpNameCol, Sc_ProcessReport.HQtyCol, Sc_ProcessReport.HQtyDecimalCol }.Select(c => grd.Rows[0].Cells[c].Value)));
            Ui.Call(oForm, "xz_Click");
            Box(oForm, "txtHDeptID", "装配车间", "1");
            Box(oForm, "txtHMaterID", "轴承", "1");
            Box(oForm, "txtHUnitID", "个", "1");
            // After xz_Click, row 0 is still there to edit. This second bill differs from the
            // first only in process 2 and its remark, which the table check at the end of the
            // block tells apart.
            grd.Rows[0].Cells[Sc_ProcessReport.HProcIDCol].Value = "2";
            Box(oForm, "txtHRemark", "二");
            Save(oForm);
            string sSecond = Text(oForm, "txtHBillNo");
            // sz, xyz, syz and mz walk first, next, previous and last. With two bills stored, that
            // is first, second, first, second.
            Ui.Call(oForm, "sz_Click");
            Assert.Equal(sFirst + "一", Text(oForm, "txtHBillNo") + Text(oForm, "txtHRemark"));
            Ui.Call(oForm, "xyz_Click");
            Assert.Equal(sSecond, Text(oForm, "txtHBillNo"));
            Ui.Call(oForm, "syz_Click");
            Assert.Equal(sFirst, Text(oForm, "txtHBillNo"));
            Ui.Call(oForm, "mz_Click");
            Assert.Equal(sSecond + "二", Text(oForm, "txtHBillNo") + Text(oForm, "txtHRemark"));
            Ui.Call(oForm, "xg_Click");
            Box(oForm, "txtHRemark", "改");
            Save(oForm);
            Ui.Call(oForm, "fz_Click");
            // fz_Click copies the shown, edited bill, and the save stores the copy as a third
            // bill.
            Save(oForm);
            // The first bill keeps 一 with process 1. The second was changed to 改, and the copy
            // repeats 改 with process 2.
            Assert.Equal("一/1;改/2;改/2", Rows("select m.HRemark, s.HProcID from Sc_ProcessReportMain m join Sc_ProcessReportSub s on s.HInterID=m.HInterID order by m.HInterID"));

            // checked: no edit, no delete; closed, voided as the menu says
            Ui.Call(oForm, "sh_Click");
            Assert.StartsWith("审核成功", Ui.Told.Last());
            Ui.Call(oForm, "xg_Click");
            Assert.Equal("此单据已经被审核，不允许修改", Ui.Told.Last());
            Ui.Call(oForm, "sc_Click");
            Assert.Equal("此单据已经被审核，不允许审核", Ui.Told.Last());
            Ui.Call(oForm, "关闭ToolStripMenuItem_Click");
            // Both reads take the highest HInterID, which is the copy the form shows after its
            // save.
            Assert.Equal("admin/admin//2", Rows("select HChecker,HCloseMan,HDeleteMan,HBillStatus from Sc_ProcessReportMain order by HInterID desc limit 1"));
            Ui.Call(oForm, "反关闭ToolStripMenuItem_Click");
            Ui.Call(oForm, "反审核ToolStripMenuItem_Click");
            Ui.Call(oForm, "作废ToolStripMenuItem_Click");
            // Reverse close and reverse check cleared the closer and the checker, and voiding set
            // the deleter and status 3.
            Assert.Equal("//admin/3", Rows("select HChecker,HCloseMan,HDeleteMan,HBillStatus from Sc_ProcessReportMain order by HInterID desc limit 1"));
            Ui.Call(oForm, "撤销作废ToolStripMenuItem_Click");
            // Two answers are queued for the dialogs the delete raises, and the removal drops the
            // count from three to two.
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            Ui.Call(oForm, "sc_Click");
            Assert.Equal("删除成功", Ui.Told.Last());
            Assert.Equal("2", Db.Scalar("select count(*) from Sc_ProcessReportMain").ToString());

            // preview and print show the bill
            string sPrint = Path.Combine(Pub_Class.ClsPub.AppPath, "Print");
            // Any Print folder left by an earlier run is removed first.
            if (Directory.Exists(sPrint)) Directory.Delete(sPrint, true);
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            Ui.Call(oForm, "yl_Click");
            Assert.StartsWith("打印预览", Ui.Told.Last());
            oForm.Close();
        }

        [Fact]
        public void ProcessReportTotalsItsLinesAsTheyAreEntered()
        {
            Sc_ProcessReport oForm = Open<Sc_ProcessReport>();
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            // The form opens with at least two grid rows, so row 1 can be filled without adding a
            // row.
            grd.Rows[0].Cells[Sc_ProcessReport.HQtyCol].Value = "40";
            grd.Rows[1].Cells[Sc_ProcessReport.HQtyCol].Value = "33";
            // DataGridView raises its value-changed event on a plain Value set, and the form keeps
            // its sum row up to date from it: 40 + 33 gives 73 as a decimal.
            Assert.Equal(73m, Ui.Get<DataGridView>(oForm, "grdSum").Rows[0].Cells[Sc_ProcessReport.HQtyCol].Value);
            oForm.Close();
        }

        /// <summary>A process plan of task order 7 (processes 磨削 20, 车削 10) and a dispatch bill of its 磨削 step.</summary>
        private static void Plan()
        {
            // Task order 7's plan has process 2 at HProcNo 20 and process 1 at HProcNo 10. The
            // second plan line already has 30 of its 100 linked. The dispatch bill sends 40 of
            // process 2.
            Db.Exec("insert into Sc_ProcessPlanMain (HInterID,HBillNo,HBillType,HMaterID,HUnitID,HPlanQty) values (1,'GXJH1','3715',1,1,100);"
                + "insert into Sc_ProcessPlanSub (HInterID,HEntryID,HICMOInterID,HICMOBillNo,HProcID,HProcNo,HDeptID,HGroupID,HWorkerID,HQty,HRelationQty) values"
                + " (1,1,7,'ICMO7',2,20,1,1,1,100,0),(1,2,7,'ICMO7',1,10,1,1,1,100,30);"
                + "insert into Sc_ProcessSendWorkMain (HInterID,HBillNo,HBillType,HMaterID,HUnitID,HDeptID) values (1,'PG1','3712',1,1,1);"
                + "insert into Sc_ProcessSendWorkSub (HInterID,HEntryID,HICMOInterID,HICMOBillNo,HProcID,HGroupID,HWorkerID,HQty) values (1,1,7,'ICMO7',2,1,1,40)");
        }

        [Fact]
        public void ProcessReportTakesItsLinesFromAProcessPlanOrADispatchBill()
        {
            Plan();
            Sc_ProcessReport oForm = Open<Sc_ProcessReport>();
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            // Formats one grid row as process/employee/quantity/source bill/task order for the
            // dispatch check below.
            Func<int, string> Line = i => string.Join("/", new[] { Sc_ProcessReport.HProcNameCol, Sc_ProcessReport.HEmpNameCol, Sc_ProcessReport.HQtyCol, Sc_ProcessReport.HSourceBillNoCol, Sc_ProcessReport.HICMOBillNoCol }.Select(c => grd.Rows[i].Cells[c].Value));
            foreach (string sType in new[] { "工序计划单", "工序派工单" })
            {
                // Setting the combo's text picks the kind of source bill the picker button lists.
                Ui.Get<ComboBox>(oForm, "cmbHSourceBillType").Text = sType;
                // The picker closes with OK after selecting all of its rows, so every offered line
                // is taken.
                Ui.OnModal(f => { Ui.Get<DataGridView>(f, "grdMain").SelectAll(); f.DialogResult = DialogResult.OK; });
                Ui.Call(oForm, "cmdSourceBillNo_Click");
                // The header is filled from the picked source: department 1, group 1, material 1
                // and unit 1 of the seeded plan and dispatch bill.
                Assert.Equal("装配车间/一班/轴承/个", Text(oForm, "txtHDeptID") + "/" + Text(oForm, "txtHGroupID") + "/" + Text(oForm, "txtHMaterID") + "/" + Text(oForm, "txtHUnitID"));
                Save(oForm);
                // A new bill is started before the next type, so each source lands in its own
                // bill.
                Ui.Call(oForm, "xz_Click");
            }
            // a plan line offers what is left of it after the quantity already linked; a dispatch line its own
            Assert.Equal("3715/1/1/2/100;3715/1/2/1/70;3712/1/1/2/40", Rows("select s.HSourceBillType, s.HProcPlanInterID, s.HProcPlanEntryID, s.HProcID, round(s.HQty) from Sc_ProcessReportSub s order by s.HInterID, s.HEntryID"));
            // The last bill is the dispatch one. Its line shows process 2 as 磨削 and worker 1 as
            // 张三.
            Ui.Call(oForm, "mz_Click");
            Assert.Equal("磨削/张三/40/PG1/ICMO7", Line(0));
            oForm.Close();
        }

        [Theory]
        [InlineData("Sc_MESBeginWorkBill")]
        [InlineData("Sc_MESEndWorkBill")]
        [InlineData("Sc_MESStopWorkBill")]
        public void MesBillIsSavedShownBrowsedEditedCopiedCheckedClosedAndVoided(string sScreen)
        {
            Session.Start();
            // The screen type is found by name so one body covers three screens, whose tables are
            // the screen name plus "Main".
            Form oForm = Program.OpenScreen(typeof(Program).Assembly.GetType("WorkM." + sScreen));
            Ui.Call(oForm, "timer1_Tick");
            // Always reads the bill with the highest HInterID as remark, department, employee,
            // checker, closer, deleter and status.
            Func<string> State = () => Rows("select HRemark,HDeptID,HEmpID,HChecker,HCloseMan,HDeleteMan,HBillStatus from " + sScreen + "Main order by HInterID desc limit 1");
            // The box text is "x" but the tag is "1", and the saved row holds 1 for both IDs.
            Box(oForm, "txtHDeptID", "x", "1");
            Box(oForm, "txtHEmpID", "x", "1");
            Box(oForm, "txtHRemark", "一");
            Save(oForm);
            Assert.StartsWith("单据存盘完毕", Ui.Told.Last());
            Assert.Equal("一/1/1////0", State());
            string sFirst = Text(oForm, "txtHBillNo");
            // a new bill starts with no department: the cleared box dropped the shown bill's ID
            Ui.Call(oForm, "xz_Click");
            Box(oForm, "txtHRemark", "二");
            Save(oForm);
            // Department and employee read 0 rather than the first bill's 1.
            Assert.Equal("二/0/0////0", State());
            string sSecond = Text(oForm, "txtHBillNo");
            Ui.Call(oForm, "sz_Click");
            // The employee box shows 张三, looked up from ID 1 even though "x" was typed.
            Assert.Equal(sFirst + "一张三", Text(oForm, "txtHBillNo") + Text(oForm, "txtHRemark") + Text(oForm, "txtHEmpID"));
            Ui.Call(oForm, "xyz_Click");
            Ui.Call(oForm, "syz_Click");
            Ui.Call(oForm, "mz_Click");
            // After first, next, previous and last, the last of the two bills is shown.
            Assert.Equal(sSecond, Text(oForm, "txtHBillNo"));
            Ui.Call(oForm, "xg_Click");
            Box(oForm, "txtHRemark", "改");
            Save(oForm);
            Ui.Call(oForm, "fz_Click");
            Save(oForm);
            // The edited second bill and its copy both hold 改.
            Assert.Equal("一;改;改", Rows("select HRemark from " + sScreen + "Main order by HInterID"));

            Ui.Call(oForm, "sh_Click");
            // sh_Click acted on the copy, the newest bill, setting its checker and status 1.
            Assert.Equal("改/0/0/admin///1", State());
            Ui.Call(oForm, "xg_Click");
            Assert.Equal("此单据已经被审核，不允许修改", Ui.Told.Last());
            Ui.Call(oForm, "gb_Click");
            Assert.Equal("改/0/0/admin/admin//2", State());
            Ui.Call(oForm, "hf_Click");
            Ui.Call(oForm, "qsh_Click");
            Ui.Call(oForm, "zf_Click");
            // hf and qsh cleared the closer and the checker. zf then set the deleter and status 3.
            Assert.Equal("改/0/0///admin/3", State());
            Ui.Call(oForm, "zc_Click");
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            Ui.Call(oForm, "sc_Click");
            Assert.Equal("删除成功", Ui.Told.Last());
            // Three bills were stored and one was deleted.
            Assert.Equal("2", Db.Scalar("select count(*) from " + sScreen + "Main").ToString());
            oForm.Close();
        }

        [Fact]
        public void MesBillsTakeTheirTaskOrderProcessPlanAndFlowCardLines()
        {
            Plan();
            // A flow card with a single entry numbered 3, and a task order with HInterID 5, give
            // each picker a row to return.
            Db.Exec("insert into Sc_ProcessExchangeBillMain (HInterID,HBillNo,HMaterID) values (1,'LZK1',1); insert into Sc_ProcessExchangeBillSub (HInterID,HEntryID,HProcID,HProcNo) values (1,3,1,10);"
                + "insert into Sc_ICMOBillMain (HInterID,HBillNo,HMaterID) values (5,'RW5',1)");
            foreach (string sScreen in new[] { "Sc_MESBeginWorkBill", "Sc_MESEndWorkBill", "Sc_MESStopWorkBill" })
            {
                Session.Start();
                Form oForm = Program.OpenScreen(typeof(Program).Assembly.GetType("WorkM." + sScreen));
                Ui.Call(oForm, "timer1_Tick");
                // Three answers are queued, one for each picker called next.
                Ui.Answer(DialogResult.OK, DialogResult.OK, DialogResult.OK);
                Ui.Call(oForm, "cmdHICMOBillNo_Click");
                Ui.Call(oForm, "cmdHProcPlanBillNo_Click");
                Ui.Call(oForm, "cmdHProcExchBillNo_Click");
                Save(oForm);
                // The stored values show what was taken: task order 5 RW5, entry 1 of plan GXJH1,
                // and entry 3 of card LZK1.
                Assert.Equal("5/RW5/1/1/GXJH1/1/3/LZK1", Rows("select HICMOInterID,HICMOBillNo,HProcPlanInterID,HProcPlanEntryID,HProcPlanBillNo,HProcExchInterID,HProcExchEntryID,HProcExchBillNo from " + sScreen + "Main"));
                oForm.Close();
            }
        }

        /// <summary>
        /// Queues the bill form a list opens: act on it once it has loaded, then close it. The acts
        /// run from the form's own message loop, where the message boxes they raise are answered.
        /// </summary>
        private static void OnBill(Action<Form> act)
        {
            // BeginInvoke posts the act to the modal form's own message loop, so it runs after
            // ShowDialog has started. An exception thrown there would not reach the test, so it is
            // kept in oBillFailed instead.
            Ui.OnModal(f => f.BeginInvoke(new Action(() =>
            {
                try
                {
                    Ui.Call(f, "timer1_Tick");
                    act(f);
                }
                catch (Exception e)
                {
                    oBillFailed = e;
                }
                // Setting DialogResult on a modal form closes it. This runs even after a failure,
                // so the list's handler returns and CallOpening can rethrow.
                f.DialogResult = DialogResult.OK;
            })));
        }

        /// <summary>
        /// Shared between the act queued by OnBill and the CallOpening that follows it.
        /// </summary>
        private static Exception oBillFailed;

        /// <summary>Calls a list's handler that opens a bill form queued by OnBill; what failed in the form fails here.</summary>
        private static void CallOpening(Form oList, string sHandler)
        {
            Ui.Call(oList, sHandler);
            // The field is cleared before rethrowing so a later call does not report a stale
            // failure. ExceptionDispatchInfo keeps the original stack trace.
            Exception e = oBillFailed;
            oBillFailed = null;
            if (e != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e).Throw();
        }

        /// <summary>
        /// Convert.ToString turns a null or DBNull cell into an empty string rather than throwing.
        /// </summary>
        private static string Cell(DataGridView grd, int iRow, string sCol) { return Convert.ToString(grd.Rows[iRow].Cells[sCol].Value); }

        [Fact]
        public void BeginWorkListShowsItsBillsAndOpensThemInTheQuickBill()
        {
            Sc_MESBeginWorkBillList oList = Session.Open<Sc_MESBeginWorkBillList>();
            DataGridView grd = Ui.Get<DataGridView>(oList, "grdMain");
            // 新增 opens the quick bill; a start without process or product is refused
            Plan();
            // The task order's HInterID 7 matches the plan's HICMOInterID.
            Db.Exec("insert into Sc_ICMOBill_K3Main (HInterID,HBillNo,HMaterID,HUnitID,HDeptID,HBatchNo,HPlanBeginDate,HPlanEndDate) values (7,'ICMO7',1,1,1,'B1',now(),now())", k3: true);
            // 新增 opens the quick bill: a start without process or product is refused; a scanned task order
            // brings its product, batch, workshop and its plan's first process, a scanned badge the operator
            OnBill(f =>
            {
                Ui.Call(f, "bc_Click");
                Assert.Equal("工序没有选择！", Ui.Told.Last());
                // The scan uses the task order's HInterID 7, and the stored row shows bill number
                // ICMO7.
                Box(f, "txtHICMOBillNo", "7");
                Ui.Call(f, "txtHICMOBillNo_KeyDown", null, new KeyEventArgs(Keys.Return));
                // KE1 is the employee number in the k3: true table, stored as HEmpID 1.
                Box(f, "txtHWorkEmpNo", "KE1");
                Ui.Call(f, "txtHWorkEmpNo_KeyDown", null, new KeyEventArgs(Keys.Return));
                Box(f, "txtHRemark", "一");
                Ui.Call(f, "bc_Click");
            });
            CallOpening(oList, "xz_Click");
            // The process is the plan's first by HProcNo: entries 20 (process 2) and 10 (process
            // 1) give process 1.
            Assert.Equal("7/ICMO7/1/1/1/B1/1", Rows("select HICMOInterID,HICMOBillNo,HMaterID,HDeptID,HProcID,HBatchNo,HEmpID from Sc_MESBeginWorkBillMain"));
            // The list's names come from the k3: true tables: KM1, 装配 and 李四, not M1, 车削 and 张三.
            Ui.Call(oList, "btnOK_Click");
            Assert.Equal(1, grd.RowCount);
            Assert.Equal("KM1/轴承/装配/李四/一", string.Join("/", new[] { "产品代码", "产品名称", "工序", "操作员", "备注" }.Select(c => Cell(grd, 0, c))));
            // the chosen row opens in the quick bill; a change there refreshes the list
            OnBill(f =>
            {
                Assert.Equal("轴承/装配/李四", Text(f, "txtHName") + "/" + Text(f, "txtHProcID") + "/" + Text(f, "txtHWorkEmpID"));
                // modifying needs the edit right; a checked bill offers no modifying
                Db.Exec("delete from Gy_UserRight where HRightName='Sc_MESBeginWorkBill_Edit'");
                Ui.Call(f, "xg_Click");
                Assert.Equal("您没有[Sc_MESBeginWorkBill_Edit]的权限！", Ui.Told.Last());
                Db.Exec("insert into Gy_UserRight (HUserName,HRightName) values ('admin','Sc_MESBeginWorkBill_Edit')");
                Ui.Call(f, "xg_Click");
                Box(f, "txtHRemark", "改");
                Ui.Call(f, "bc_Click");
                Ui.Call(f, "审核ToolStripMenuItem_Click");
                // After the check, modifying is disabled, and the delete that follows is refused.
                Assert.False(Ui.Get<ToolStripItem>(f, "xg").Enabled);
                Ui.Call(f, "sc_Click");
            });
            CallOpening(oList, "dj_Click");
            // Ui.Told still holds the bill form's refusal after CallOpening returns.
            Assert.Equal("此单据已经被审核，不允许删除", Ui.Told.Last());
            // The list's refresh waits for its timer, and the test ticks it by hand.
            Assert.True(Ui.Get<Timer>(oList, "timer1").Enabled);
            Ui.Call(oList, "timer1_Tick");
            // The list now shows the remark changed in the quick bill and the checker set there.
            Assert.Equal("改/admin", Cell(grd, 0, "备注") + "/" + Cell(grd, 0, "审核人"));
            // deleting from the list needs the delete right
            Db.Exec("delete from Gy_UserRight where HRightName='Sc_MESBeginWorkBill_Delete'");
            Ui.Call(oList, "sc_Click");
            Assert.Equal("您没有[Sc_MESBeginWorkBill_Delete]的权限！", Ui.Told.Last());
            // No bill has this number, so the filtered list is empty.
            Filter(oList, "txtHBillNo", "无此任务单");
            Assert.Equal(0, grd.RowCount);
            // the condition dialog queries the view
            Ui.OnModal(f => Ui.Call(f, "cmdOK_Click"));
            Ui.Call(oList, "cx_Click");
            Assert.Equal(1, grd.RowCount);
            oList.Close();
        }

        /// <summary>The quick bill's scan takes the chosen process of the card scanned in, not of another card.</summary>
        [Fact]
        public void QuickBillScanTakesTheChosenProcessOfTheScannedCard()
        {
            // Card LZK5 has process 1 in department 1 and process 2 in department 2. The other
            // card has process 2 in department 1, so only the right card yields 热处理车间.
            Db.Exec("insert into Gy_Department (HItemID,HNumber,HName) values (2,'D2','热处理车间');"
                + "insert into Sc_ProcessExchangeBillMain (HInterID,HBillNo,HMaterID,HBatchNo,HPlanBeginDate,HPlanEndDate) values (5,'LZK5',1,'B5',now(),now()),(19623,'LZK9',1,'B9',now(),now());"
                + "insert into Sc_ProcessExchangeBillSub (HInterID,HEntryID,HProcID,HProcNo,HDeptID) values (5,1,1,10,1),(5,2,2,20,2),(19623,1,2,20,1)");
            Sc_MESBeginWorkBill_Fast oForm = Open<Sc_MESBeginWorkBill_Fast>();
            Box(oForm, "txtHProcExchBillNo", "LZK5");
            Ui.Call(oForm, "txtHProcExchBillNo_KeyDown", null, new KeyEventArgs(Keys.Return));
            Box(oForm, "txtHProcID", "磨削", "2");
            Ui.Call(oForm, "cmdSM_Click");
            // The card number is shown in the task-order box, and the batch and department come
            // from LZK5's process-2 entry.
            Assert.Equal("LZK5/B5/热处理车间", Text(oForm, "txtHICMOBillNo") + "/" + Text(oForm, "txtHBatchNo") + "/" + Text(oForm, "txtHDeptID"));
            oForm.Close();
        }

        [Fact]
        public void OutputReportIsEnteredFromAFlowCardShownChangedPrintedAndExported()
        {
            Db.Exec("insert into Sc_ProcessExchangeBillMain (HInterID,HBillNo,HICMOInterID,HICMOBillNo,HMaterID) values (1,'LZK1',7,'ICMO7',1);"
                + "insert into Sc_ProcessExchangeBillSub (HInterID,HEntryID,HProcID,HProcNo) values (1,1,1,10),(1,2,2,20)");
            Sc_ProcExchReportList oList = Session.Open<Sc_ProcExchReportList>();
            DataGridView grd = Ui.Get<DataGridView>(oList, "grdMain");
            OnBill(f =>
            {
                Ui.Call(f, "bc_Click");
                // Saving before a flow card is picked is refused.
                Assert.Equal("流转卡没有选择！", Ui.Told.Last());
                Ui.Answer(DialogResult.OK);
                Ui.Call(f, "cmdHProcExchBillNo_Click");
                // The picker's OK takes entry 1 of LZK1, showing process 1 as 车削 along with the
                // card's task order.
                Assert.Equal("LZK1/ICMO7/轴承/车削", Text(f, "txtHProcExchBillNo") + "/" + Text(f, "txtHICMOBillNo") + "/" + Text(f, "txtHMaterID") + "/" + Text(f, "txtHProcID"));
                Ui.Call(f, "bc_Click");
                Assert.Equal("汇报数量必须大于0！", Ui.Told.Last());
                Box(f, "txtHQty", "5");
                Ui.Call(f, "bc_Click");
                // BillChange is set by the successful save.
                Assert.True(Ui.Get<bool>(f, "BillChange"));
            });
            CallOpening(oList, "xz_Click");
            Assert.Equal("1/1/7/1/1/5", Rows("select HProcExchInterID,HProcExchEntryID,HICMOInterID,HMaterID,HProcID,round(HQty) from Sc_ProcExchReportMain"));
            Ui.Call(oList, "btnOK_Click");
            // The quantity can arrive with ten zero decimals, so "5.0000000000" is cut to "5". The
            // product code here is the Gy_ number M1.
            Assert.Equal("LZK1/ICMO7/M1/轴承/车削/5", string.Join("/", new[] { "流转卡号", "任务单号", "产品代码", "产品", "工序", "汇报数量" }.Select(c => Cell(grd, 0, c).Replace(".0000000000", ""))));
            OnBill(f =>
            {
                Assert.Equal("5", Text(f, "txtHQty"));
                Ui.Call(f, "xg_Click");
                Box(f, "txtHQty", "6");
                Ui.Call(f, "bc_Click");
            });
            CallOpening(oList, "dj_Click");
            // The change made in the bill form shows only after the list's timer tick.
            Ui.Call(oList, "timer1_Tick");
            Assert.Equal(6m, Convert.ToDecimal(grd.Rows[0].Cells["汇报数量"].Value));
            // deleting from the list needs the delete right
            Db.Exec("delete from Gy_UserRight where HRightName='Sc_ProcExchReport_Delete'");
            Ui.Call(oList, "sc_Click");
            Assert.Equal("您没有[Sc_ProcExchReport_Delete]的权限！", Ui.Told.Last());
            // The list's sum row totals the quantity column, and the single bill gives 6.
            Assert.Equal(6m, Ui.Get<DataGridView>(oList, "grdSum").Rows[0].Cells[grd.Columns["汇报数量"].Index].Value);

            // print writes the list's rows; export writes them to the file chosen
            string sPrint = Path.Combine(Pub_Class.ClsPub.AppPath, "Print");
            // Removed first so exactly one printed file is found below.
            if (Directory.Exists(sPrint)) Directory.Delete(sPrint, true);
            Ui.Answer(DialogResult.OK);
            Ui.Call(oList, "dy_Click");
            // Single() fails if printing wrote no file or more than one.
            Assert.Contains("LZK1", File.ReadAllText(Directory.GetFiles(sPrint).Single()));
            // the save dialog opens in the folder it last used: the file's full path is typed in
            string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            Ui.OnModal(f => f.BeginInvoke(new Action(() =>
            {
                // The dialog's combo still shows the default name 产量汇报单. Typing a full path there
                // makes the file land in a known place whatever folder the dialog opened in.
                All(f).OfType<ComboBox>().First(c => c.Text == "产量汇报单").Text = sFile;
                ((Button)All(f).First(c => c is Button && c.Text == "Save")).PerformClick();
            })));
            Ui.Call(oList, "dc_Click");
            // A nonempty file shows the export wrote the list.
            Assert.True(new FileInfo(sFile).Length > 0);
            File.Delete(sFile);
            oList.Close();
        }

        [Fact]
        public void StationGuideShowsTheOrderAndPagesThroughThePicturesOfAFolder()
        {
            Sc_MESNowWorkBill_Fast oForm = Session.Open<Sc_MESNowWorkBill_Fast>();
            // Both properties are set before the tick, which fills the boxes from them.
            oForm.HICMOBillNo = "ICMO7";
            oForm.HMaterID = 1;
            Ui.Call(oForm, "timer1_Tick");
            // The material's number and name come from the k3: true Material table, so KM1 is
            // shown rather than M1.
            Assert.Equal("ICMO7/KM1/轴承", Text(oForm, "txtHICMOBillNo") + "/" + Text(oForm, "txtHMaterID") + "/" + Text(oForm, "txtHName"));
            string sDir = Path.Combine(Pub_Class.ClsPub.AppPath, "PT");
            Directory.CreateDirectory(sDir);
            foreach (string sFile in new[] { "1.png", "2.png" })
                using (Bitmap b = new Bitmap(2, 2)) b.Save(Path.Combine(sDir, sFile), System.Drawing.Imaging.ImageFormat.Png);
            // the folder chosen in the dialog
            Ui.OnModal(f => { Ui.Get<FolderBrowserDialog>(f, "owner").SelectedPath = sDir; f.DialogResult = DialogResult.OK; });
            Ui.Call(oForm, "Select_Click");
            PictureBox pic = Ui.Get<PictureBox>(oForm, "pictureBox1");
            Assert.NotNull(pic.Image);
            // With two pictures the index stops at 1, the last one, after two steps forward.
            Ui.Call(oForm, "cmdNext_Click");
            Ui.Call(oForm, "cmdNext_Click");
            Assert.Equal(1, Ui.Get<int>(oForm, "nowCount"));
            // Stepping back twice stops at 0, the first picture.
            Ui.Call(oForm, "cmbBack_Click");
            Ui.Call(oForm, "cmbBack_Click");
            Assert.Equal(0, Ui.Get<int>(oForm, "nowCount"));
            // a file that is no picture, among the pictures, pages blank
            string sMixed = Directory.CreateDirectory(Path.Combine(sDir, "mixed")).FullName;
            File.Copy(Path.Combine(sDir, "1.png"), Path.Combine(sMixed, "1.png"), true);
            // Thumbs.db is not a picture, but it is counted as a page.
            File.WriteAllText(Path.Combine(sMixed, "Thumbs.db"), "x");
            Ui.OnModal(f => { Ui.Get<FolderBrowserDialog>(f, "owner").SelectedPath = sMixed; f.DialogResult = DialogResult.OK; });
            Ui.Call(oForm, "Select_Click");
            // One step forward moves from the picture to the non-picture file, so nowCount becomes
            // 1.
            Ui.Call(oForm, "cmdNext_Click");
            Assert.Equal(1, Ui.Get<int>(oForm, "nowCount"));
            oForm.Close();
        }

        /// <summary>
        /// Walks depth-first, each control before its children, so dialog controls at any depth can
        /// be found.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        /// <summary>
        /// Sets a filter box, then refreshes the list with btnOK_Click so the grid reflects it.
        /// </summary>
        private static void Filter(Form oList, string sBox, string sText)
        {
            Box(oList, sBox, sText);
            Ui.Call(oList, "btnOK_Click");
        }
    }
}
