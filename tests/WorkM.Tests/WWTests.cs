// The outsourcing family: 委外加工单 (its bill, list and query screens) and the ready-work reports
// (待接收工序报表, 待接收委外报表), driven through their own handlers as the start opens them; then the
// write-backs that the source lists rest on.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkM.Tests
{
    /// <summary>
    /// xUnit builds a new WWTests for every [Fact] while sharing one FreshDb across the class, so
    /// this constructor is what gives each test the same starting rows.
    /// </summary>
    public class WWTests : IClassFixture<FreshDb>
    {
        /// <summary>Empty tables, then base data, rights and a flow card LOT1: 钻孔 (10), 电镀 outsourced (20), 组装 (30).</summary>
        public WWTests()
        {
            // Session.Start comes first because Db.Start inside it readies the test databases that
            // Db.Clear then empties.
            Session.Start();
            Db.Clear();
            // Told is static and outlives each test, so it is cleared here so that Told.Last()
            // only ever sees this test's messages.
            Ui.Told.Clear();
            // Only entry 2 of LOT1 (process 20, 电镀) has HSupFlag 1, and it is the line the bill
            // loads. The rights are four rows for the current user, such as
            // (CurUserName,'WW_EntrustWorkOrderBill_Edit'), ending in Edit, Check, Close and
            // Delete.
            Db.Exec("insert into Gy_Department (HItemID,HNumber,HName) values (1,'D1','生产部'); insert into Gy_Supplier (HItemID,HNumber,HName) values (4,'S4','外协4');" +
                "insert into Gy_Material (HItemID,HNumber,HName,HModel) values (5,'M5','板5','x'),(6,'B6','钢板','1200*2400');" +
                "insert into Gy_Process (HItemID,HNumber,HName) values (1,'P1','钻孔'),(2,'P2','电镀'),(3,'P3','组装'); insert into Gy_WorkCenter (HItemID,HNumber,HName) values (7,'C7','中心7');" +
                "insert into Sc_ICMOBillMain (HBillNo,HOrderProcNo) values ('MO1','ORD-9');" +
                "insert into Sc_ProcessExchangeBillMain (HInterID,HBillNo,HBillType,HMaterID,HMainMaterID,HQty,HICMOBillNo) values (10,'LOT1','3772',5,6,100,'MO1');" +
                "insert into Sc_ProcessExchangeBillSub (HInterID,HEntryID,HProcNo,HProcID,HCenterID,HQty,HSupFlag) values (10,1,10,1,7,100,0),(10,2,20,2,7,100,1),(10,3,30,3,7,100,0);" +
                "insert into Gy_UserRight (HUserName,HRightName) values " + string.Join(",", new[] { "Edit", "Check", "Close", "Delete" }.Select(s => "('" + Pub_Class.ClsPub.CurUserName + "','WW_EntrustWorkOrderBill_" + s + "')")));
        }

        /// <summary>
        /// Reads through Control, so the same helper serves text boxes and labels such as lbljl.
        /// </summary>
        private static string Text(Form f, string sName) { return Ui.Get<Control>(f, sName).Text; }
        private static DataGridView Grid(Form f, string sName = "grdMain") { return Ui.Get<DataGridView>(f, sName); }
        /// <summary>
        /// Reads row 0 of grdMain by column index, the form used with the bill's own column
        /// constants.
        /// </summary>
        private static string Cell(Form f, int iCol) { return Pub_Class.ClsPub.isStrNull(Grid(f).Rows[0].Cells[iCol].Value); }
        /// <summary>
        /// Finds the column by its caption through Fun_GetCol, for the list, query and report grids
        /// that are read by name rather than by index.
        /// </summary>
        private static string Col(DataGridView g, int iRow, string sCol) { return Pub_Class.ClsPub.isStrNull(g.Rows[iRow].Cells[DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, g)].Value); }

        /// <summary>
        /// Runs one print action and returns the text of the single file it leaves under
        /// AppPath\Print. Single throws if the action wrote no file or more than one, and GetFiles
        /// throws if the folder was never made.
        /// </summary>
        private static string Printed(Action oPrint)
        {
            string sPrint = Path.Combine(Pub_Class.ClsPub.AppPath, "Print");
            // Deleting the folder first keeps an earlier test's print out of the single-file
            // count.
            if (Directory.Exists(sPrint)) Directory.Delete(sPrint, true);
            oPrint();
            return File.ReadAllText(Directory.GetFiles(sPrint).Single());
        }

        /// <summary>A new bill for 外协4 and 生产部 with the ready line of LOT1 loaded (加载), saved.</summary>
        private static WW_EntrustWorkOrderBill NewBill()
        {
            // Open also starts Ui.Watch, so message boxes shown by the handlers below are
            // answered.
            WW_EntrustWorkOrderBill f = Session.Open<WW_EntrustWorkOrderBill>();
            // timer1_Tick is invoked straight away, as every test here does right after opening a
            // screen and before entering anything.
            Ui.Call(f, "timer1_Tick");
            // The save reads the IDs from Tag, not Text: setting only these Tags is enough to get
            // past the supplier and department checks.
            Ui.Get<TextBox>(f, "txtHSupID").Tag = "4";
            Ui.Get<TextBox>(f, "txtHDeptID").Tag = "1";
            // Queued answers are used in the order modals appear; a modal with none queued is
            // closed with Cancel and its text still lands in Told.
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "jz_Click");
            // A price of 2 on the loaded quantity of 100 gives the amount 200 that the list and
            // query tests expect.
            Grid(f).Rows[0].Cells[WW_EntrustWorkOrderBill.HPriceCol].Value = "2";
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "bc_Click");
            return f;
        }

        [Fact]
        public void BillIsLoadedSavedShownPrintedCopiedBrowsedAndEdited()
        {
            WW_EntrustWorkOrderBill f = NewBill();
            // The bill number exists only after the save, which fills txtHBillNo.
            string sFirst = Text(f, "txtHBillNo");
            Assert.Equal("单据存盘完毕!单据号:" + sFirst, Ui.Told.Last());
            // shown again from the tables, names looked up from the IDs
            Assert.Equal("外协4/生产部/M5/板5/1200*2400/100/电镀/组装/钻孔-电镀-组装/LOT1/9988", Text(f, "txtHSupID") + "/" + Text(f, "txtHDeptID") + "/" + string.Join("/",
                new[] { WW_EntrustWorkOrderBill.HMaterNumberCol, WW_EntrustWorkOrderBill.HMaterNameCol, WW_EntrustWorkOrderBill.HMaterLenModelCol, WW_EntrustWorkOrderBill.HQtyCol,
                    WW_EntrustWorkOrderBill.HEntrustTypeCol, WW_EntrustWorkOrderBill.HNextProcNameCol, WW_EntrustWorkOrderBill.HWorkProcFlowCol,
                    WW_EntrustWorkOrderBill.HSourceBillNoCol, WW_EntrustWorkOrderBill.HSourceBillTypeCol }.Select(c => Pub_Class.ClsPub.isDoule(Cell(f, c)) != 0 ? Pub_Class.ClsPub.isDoule(Cell(f, c)).ToString() : Cell(f, c))));
            Assert.Equal("", Cell(f, WW_EntrustWorkOrderBill.HInDateCol));

            // Two OKs are queued, and the last box yl_Click shows is the one whose text starts
            // with 打印预览.
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            Ui.Call(f, "yl_Click");
            Assert.StartsWith("打印预览", Ui.Told.Last());
            Assert.Contains("单据号=" + sFirst, Printed(() => { Ui.Answer(DialogResult.OK); Ui.Call(f, "dy_Click"); }));
            string sSheets = Printed(() => { Ui.Answer(DialogResult.OK); Ui.Call(f, "bcai_Click"); });
            Assert.Contains("供应商=外协4", sSheets);
            // ORD-9 reaches the sheet from Sc_ICMOBillMain through the flow card's HICMOBillNo
            // MO1, between the model and an empty field.
            Assert.Contains("M5\t板5\tORD-9\t1200*2400\t\t100", sSheets);

            // the loaded line is no more ready once ordered
            Ui.Call(f, "xz_Click");
            // No answer is queued here, so any box the second load shows is cancelled. The check
            // below reads the write-back on entry 2 that made the line unready.
            Ui.Call(f, "jz_Click");
            Assert.Equal("100/" + sFirst, Db.Scalar("select concat(round(HRelationQty_WWOrder),'/',HWWOrderBillNo) from Sc_ProcessExchangeBillSub where HEntryID=2"));
            // sz_Click returns to the saved bill and fz_Click copies it. Saving the copy makes a
            // second bill with a new number and another price-2 line.
            Ui.Call(f, "sz_Click");
            Ui.Call(f, "fz_Click");
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "bc_Click");
            string sSecond = Text(f, "txtHBillNo");
            Assert.NotEqual(sFirst, sSecond);
            // By the assertions, sz_Click shows the first bill, xyz_Click the second, and
            // syz_Click the first again.
            Ui.Call(f, "sz_Click");
            Assert.Equal(sFirst, Text(f, "txtHBillNo"));
            Ui.Call(f, "xyz_Click");
            Assert.Equal(sSecond, Text(f, "txtHBillNo"));
            Ui.Call(f, "syz_Click");
            Assert.Equal(sFirst, Text(f, "txtHBillNo"));
            // The edit after mz_Click lands on the later bill: ordered by HInterID, the remarks
            // join to "/改", the first being empty.
            Ui.Call(f, "mz_Click");
            Ui.Call(f, "xg_Click");
            Ui.Get<TextBox>(f, "txtHRemark").Text = "改";
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "bc_Click");
            Assert.Equal("/改", string.Join("/", Db.Table("select HRemark from WW_EntrustWorkOrderBillMain order by HInterID").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
            // Two lines at price 2: the original and the copy's, which kept the price.
            Assert.Equal(2L, Convert.ToInt64(Db.Scalar("select count(*) from WW_EntrustWorkOrderBillSub where HPrice=2")));
            f.Close();
        }

        [Fact]
        public void CheckedBillIsLockedAndCloseVoidAndDeleteAct()
        {
            WW_EntrustWorkOrderBill f = NewBill();
            // Joins checker, closer, deleter and status with slashes, so empty fields leave bare
            // slashes: "///0" is an unchecked, open bill, and a table with no rows gives "".
            Func<string> State = () => string.Join("/", Db.Table("select HChecker,HCloseMan,HDeleteMan,HBillStatus from WW_EntrustWorkOrderBillMain").Rows.Cast<System.Data.DataRow>().SelectMany(r => r.ItemArray));
            string sUser = Pub_Class.ClsPub.CurUserName;
            // Checking fills HChecker and sets status 1.
            Ui.Call(f, "审核ToolStripMenuItem_Click");
            Assert.Equal(sUser + "///1", State());
            // Both refusals are cancelled by default; only their text is checked.
            Ui.Call(f, "xg_Click");
            Assert.Equal("此单据已经被审核，不允许修改", Ui.Told.Last());
            Ui.Call(f, "sc_Click");
            Assert.Equal("此单据已经被审核，不允许删除", Ui.Told.Last());
            // Closing adds HCloseMan and status 2 while the checker stays.
            Ui.Call(f, "关闭ToolStripMenuItem_Click");
            Assert.Equal(sUser + "/" + sUser + "//2", State());
            // Unclosing and then unchecking clears both names and returns status 0.
            Ui.Call(f, "反关闭ToolStripMenuItem_Click");
            Ui.Call(f, "反审核ToolStripMenuItem_Click");
            Assert.Equal("///0", State());
            // Voiding fills HDeleteMan and sets status 3.
            Ui.Call(f, "作废ToolStripMenuItem_Click");
            Assert.Equal("//" + sUser + "/3", State());
            // a voided bill's order no longer counts against the flow card
            Db.Exec("call h_p_SC_ProcExchBillDateBack()");
            Assert.Equal(0m, Db.Scalar("select HRelationQty_WWOrder from Sc_ProcessExchangeBillSub where HEntryID=2"));
            // The bill is unvoided before the delete attempts.
            Ui.Call(f, "撤销作废ToolStripMenuItem_Click");
            // without the delete right the bill stays
            Db.Exec("delete from Gy_UserRight where HRightName='WW_EntrustWorkOrderBill_Delete'");
            // The right is read from Gy_UserRight at click time, so removing the row takes effect
            // without reopening the screen.
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "sc_Click");
            Assert.Equal("您没有[WW_EntrustWorkOrderBill_Delete]的权限！", Ui.Told.Last());
            Db.Exec("insert into Gy_UserRight (HUserName,HRightName) values ('" + sUser + "','WW_EntrustWorkOrderBill_Delete')");
            // One OK is queued; any further box is cancelled but still recorded, so Told.Last() is
            // the final message.
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "sc_Click");
            Assert.Equal("删除成功", Ui.Told.Last());
            Assert.Equal("", State());
            f.Close();
        }

        [Fact]
        public void SaveRefusesAMissingSupplierDepartmentOrLine()
        {
            // Nothing is loaded. Each save stops at the first missing item, in the order supplier,
            // department, lines.
            WW_EntrustWorkOrderBill f = Session.Open<WW_EntrustWorkOrderBill>();
            Ui.Call(f, "timer1_Tick");
            Ui.Call(f, "bc_Click");
            Assert.Equal("外协供应商没有选择！", Ui.Told.Last());
            Ui.Get<TextBox>(f, "txtHSupID").Tag = "4";
            Ui.Call(f, "bc_Click");
            Assert.Equal("申请部门没有选择！", Ui.Told.Last());
            Ui.Get<TextBox>(f, "txtHDeptID").Tag = "1";
            Ui.Call(f, "bc_Click");
            Assert.Equal("表体明细行不存在！请录入！", Ui.Told.Last());
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from WW_EntrustWorkOrderBillMain")));
            f.Close();
        }

        [Fact]
        public void ListQueriesOpensChecksPrintsAndDeletesTheSelectedBill()
        {
            NewBill().Close();
            WW_EntrustWorkOrderBillList f = Session.Open<WW_EntrustWorkOrderBillList>();
            // The next modal, shown while the list starts, is accepted by running its own
            // cmdOK_Click.
            Ui.OnModal(d => Ui.Call(d, "cmdOK_Click"));
            Ui.Call(f, "timer2_Tick");
            Ui.Call(f, "timer1_Tick");
            DataGridView g = Grid(f);
            // The amount 200 is the quantity 100 times the price 2 set in NewBill.
            Assert.Equal("外协4/生产部/LOT1/M5/200", Col(g, 0, "外协供应商") + "/" + Col(g, 0, "申请部门") + "/" + Col(g, 0, "流转卡号") + "/" + Col(g, 0, "产品代码") + "/" + Pub_Class.ClsPub.isDoule(Col(g, 0, "金额")));
            Ui.Call(f, "sh_Click");
            Assert.Equal("审核成功!", Ui.Told.Last());
            Assert.Contains("\t外协4\t", Printed(() => { Ui.Answer(DialogResult.OK); Ui.Call(f, "dy_Click"); }));
            // the bill opens checked; unchecked there, the list is refreshed
            Ui.OnModal(b => { Ui.Call(b, "timer1_Tick"); Assert.Equal(Pub_Class.ClsPub.CurUserName, Text(b, "txtHChecker")); Ui.Call(b, "反审核ToolStripMenuItem_Click"); b.DialogResult = DialogResult.Cancel; });
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "dj_Click");
            Assert.Equal("单据列表已经发生变化,是否刷新", Ui.Told.Last());
            // The refresh is done by invoking timer1_Tick, after which the 审核人 column is blank.
            Ui.Call(f, "timer1_Tick");
            Assert.Equal("", Col(Grid(f), 0, "审核人"));
            // voiding and unvoiding act on the work order
            Ui.Call(f, "作废ToolStripMenuItem_Click");
            Assert.Equal(Pub_Class.ClsPub.CurUserName, Db.Scalar("select HDeleteMan from WW_EntrustWorkOrderBillMain"));
            Ui.Call(f, "撤销作废ToolStripMenuItem_Click");
            Assert.Equal("", Db.Scalar("select HDeleteMan from WW_EntrustWorkOrderBillMain"));
            // The OK answers the delete box, and the grid ends up empty.
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "sc_Click");
            Assert.Equal(0, Grid(f).Rows.Count);
            f.Close();
        }

        [Fact]
        public void BillDeletedWhereTheListOpenedItTellsTheList()
        {
            NewBill().Close();
            WW_EntrustWorkOrderBillList f = Session.Open<WW_EntrustWorkOrderBillList>();
            Ui.OnModal(d => Ui.Call(d, "cmdOK_Click"));
            Ui.Call(f, "timer2_Tick");
            Ui.Call(f, "timer1_Tick");
            // the bill deletes itself once shown: its confirmation and its message are answered
            Ui.OnModal(b => b.BeginInvoke((Action)(() => { Ui.Call(b, "timer1_Tick"); Ui.Answer(DialogResult.OK, DialogResult.OK); Ui.Call(b, "sc_Click"); b.DialogResult = DialogResult.Cancel; })));
            Ui.Call(f, "dj_Click");
            // The list asks to refresh even when the bill it opened was deleted rather than
            // changed.
            Assert.Equal("单据列表已经发生变化,是否刷新", Ui.Told.Last());
            f.Close();
        }

        [Fact]
        public void QueryFindsTheBillByItsCardShowsItsLinesAndCountsPrints()
        {
            NewBill().Close();
            WW_EntrustWorkOrderBillQuery f = Session.Open<WW_EntrustWorkOrderBillQuery>();
            Ui.Call(f, "timer1_Tick");
            // A card number with no bill gives an empty grid.
            Ui.Get<TextBox>(f, "txtHLotNo").Text = "LOT2";
            Ui.Call(f, "btnOK_Click");
            Assert.Equal(0, Grid(f).Rows.Count);
            Ui.Get<TextBox>(f, "txtHLotNo").Text = "LOT1";
            Ui.Call(f, "btnOK_Click");
            Assert.Equal("未审核/200", Col(Grid(f), 0, "审核状态") + "/" + Pub_Class.ClsPub.isDoule(Col(Grid(f), 0, "单据金额")));
            // The label shows the total with two decimals.
            Assert.Equal("总金额：200.00", Text(f, "lbljl"));
            Grid(f).Rows[0].Selected = true;
            // Passing two arguments makes Ui.Call pick a two-parameter method and invoke it with
            // null for both, instead of the (null, EventArgs.Empty) it uses when no arguments are
            // given.
            Ui.Call(f, "grdMain_CellMouseUp", null, null);
            Assert.Equal("电镀", Col(Grid(f, "grdSub"), 0, "委外加工类型"));
            Assert.Contains("外协供应商=外协4", Printed(() => { Ui.Answer(DialogResult.OK); Ui.Call(f, "dy_Click"); }));
            // One print sets HPrintQty to 1.
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("select HPrintQty from WW_EntrustWorkOrderBillMain")));
            Ui.Call(f, "作废ToolStripMenuItem_Click");
            Assert.Equal(Pub_Class.ClsPub.CurUserName, Db.Scalar("select HDeleteMan from WW_EntrustWorkOrderBillMain"));
            Ui.Call(f, "撤销作废ToolStripMenuItem_Click");
            Assert.Equal("反作废成功!", Ui.Told.Last());
            f.Close();
        }

        [Fact]
        public void ReadyWorkReportsListWhatWaitsAtEachProcessAndPushAnOrder()
        {
            // 钻孔 took in 100 and put out 60; 电镀 has sent 20 of them out
            Db.Exec("insert into Sc_StationInBillMain (HBillType,HProcExchInterID,HProcExchEntryID,HQty) values ('3790',10,1,100),('3792',10,2,20);" +
                "insert into Sc_StationOutBillMain (HBillType,HProcExchInterID,HProcExchEntryID,HQty) values ('3791',10,1,60)");
            MES_ReadyWorkReport r = Session.Open<MES_ReadyWorkReport>();
            Ui.Call(r, "timer1_Tick");
            // With chkHSupFlag cleared, no row is listed at this point.
            Assert.Equal(0, Grid(r).Rows.Count);
            Ui.Get<CheckBox>(r, "chkHSupFlag").Checked = true;
            Ui.Call(r, "timer1_Tick");
            // 60 is what 钻孔 put out, 20 what 电镀 took in, and 40 is their difference still waiting.
            Assert.Equal("LOT1/电镀/60/20/40", Col(Grid(r), 0, "流转卡号") + "/" + Col(Grid(r), 0, "工序") + "/" + string.Join("/", new[] { "转入数量", "已接收数量", "待接收数量" }.Select(c => Pub_Class.ClsPub.isDoule(Col(Grid(r), 0, c)))));
            // Once 20 have left 电镀, those 20 wait at 组装, the next process.
            Db.Exec("insert into Sc_StationOutBillMain (HBillType,HProcExchInterID,HProcExchEntryID,HQty) values ('3793',10,2,20)");
            Ui.Get<CheckBox>(r, "chkHSupFlag").Checked = false;
            Ui.Call(r, "timer1_Tick");
            Assert.Equal("组装/20", Col(Grid(r), 0, "工序") + "/" + Pub_Class.ClsPub.isDoule(Col(Grid(r), 0, "待接收数量")));
            r.Close();

            // 下推: the chosen card's outsourced process becomes a new 委外加工单's line
            MES_ReadyWorkReportForWW w = Session.Open<MES_ReadyWorkReportForWW>();
            Ui.Call(w, "timer1_Tick");
            Grid(w).Rows[0].Selected = true;
            WW_EntrustWorkOrderBill b = null;
            // the bill is left open: its own start takes the chosen cards' outsourced lines
            Ui.OnModal(x => b = (WW_EntrustWorkOrderBill)x);
            // The second modal, shown while the bill is open, gets OK. The Cancel posted to the
            // bill then ends its modal loop so that xt_Click can return.
            Ui.OnModal(p => { p.DialogResult = DialogResult.OK; b.BeginInvoke(new Action(() => b.DialogResult = DialogResult.Cancel)); });
            Ui.Call(w, "xt_Click");
            // The closed form's grid is still readable: its one line carries LOT1, M5 and 100.
            Assert.Equal("LOT1/M5/100", Pub_Class.ClsPub.isStrNull(Grid(b).Rows[0].Cells[WW_EntrustWorkOrderBill.HSourceBillNoCol].Value) + "/" +
                Grid(b).Rows[0].Cells[WW_EntrustWorkOrderBill.HMaterNumberCol].Value + "/" + Pub_Class.ClsPub.isDoule(Grid(b).Rows[0].Cells[WW_EntrustWorkOrderBill.HQtyCol].Value));
            w.Close();
        }
    }
}
