/*
 * Seeds the database through Db with one order tracking number's two task orders, their flow cards
 * and processes, station receipt and completion bills, a reject bill, a barcode, and warehouse
 * receipts and issues. Each test then opens an MES report or stock-bill query through Session,
 * runs its handlers through Ui by name, and compares the grid with expected text. Rows flattens
 * the visible grid into comma-separated cells and semicolon-separated rows, so every check is a
 * plain string compare.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using Xunit;

namespace WorkM.Tests
{
    /// <summary>
    /// The MES reports and the stock-bill queries, over two task orders of order tracking number GZ-1:
    /// MO-1 (100 of P1, flow card LZK-1: 剪床下料, 折弯, 焊接) and MO-2 (50, LZK-2: 剪床下料, 折弯), their
    /// station bills, a nonconforming-product bill and the warehouse's receipts and issues.
    /// </summary>
    public class MesRepTests : IClassFixture<FreshDb>
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this clearing and reseeding runs before
        /// every test and undoes any change a test makes, such as the rate test closing MO-1.
        /// </summary>
        public MesRepTests()
        {
            Db.Clear();
            Db.Exec("insert into Gy_Material (HItemID, HNumber, HName, HModel) values (1, 'P1', '支架', 'A型'), (2, 'M2', '钢板', '2mm')");
            Db.Exec("insert into Gy_Process (HItemID, HNumber, HName) values (11, '01', '剪床下料'), (12, '02', '折弯'), (13, '03', '焊接')");
            Db.Exec("insert into Gy_WorkCenter (HItemID, HNumber, HName) values (21, 'W1', '钣金车间')");
            Db.Exec("insert into Gy_Customer (HItemID, HNumber, HName) values (31, 'C1', '华东客户')");
            Db.Exec("insert into Gy_Supplier (HItemID, HNumber, HName) values (41, 'S1', '外协厂')");
            // Plans of 100 and 50 under the same tracking number and customer; their sum, 150, is
            // the planned quantity the rate report divides by.
            Db.Exec("insert into Sc_ICMOBillMain (HInterID, HBillNo, HDate, HOrderProcNo, HMaterID, HPlanQty, HCusID) values (1, 'MO-1', '2024-05-03', 'GZ-1', 1, 100, 31), (2, 'MO-2', '2024-05-10', 'GZ-1', 1, 50, 31)");
            Db.Exec("insert into Sc_ProcessExchangeBillMain (HInterID, HBillNo, HOrderProcNO, HICMOInterID, HICMOBillNo, HMaterID, HQty) values (1, 'LZK-1', 'GZ-1', 1, 'MO-1', 1, 100), (2, 'LZK-2', 'GZ-1', 2, 'MO-2', 1, 50)");
            // Card entries in process order 10, 20, 30: LZK-1 runs three processes, LZK-2 only the
            // first two, which is why LZK-2's third-process cells stay empty.
            Db.Exec("insert into Sc_ProcessExchangeBillSub (HInterID, HEntryID, HProcNo, HProcID, HCenterID) values (1, 1, 10, 11, 21), (1, 2, 20, 12, 21), (1, 3, 30, 13, 21), (2, 1, 10, 11, 21), (2, 2, 20, 12, 21)");
            // JZ-2 receives 90 at 折弯 after 10 were scrapped at 剪床下料. WF-1 is the only bill
            // reaching 焊接; it carries supplier 41 and has its 60 in HQty rather than HPlanQty, and
            // the reports count it as 60 received at 外协厂. JZ-1 and JZ-2 carry barcode BC1.
            Db.Exec("insert into Sc_StationInBillMain (HBillNo, HBillType, HDate, HProcExchInterID, HProcExchEntryID, HProcExchBillNo, HICMOInterID, HICMOBillNo, HMaterID, HProcID, HPlanQty, HQty, HSupID, HBarCode) values " +
                "('JZ-1', '3790', '2024-05-04', 1, 1, 'LZK-1', 1, 'MO-1', 1, 11, 100, 0, 0, 'BC1'), ('JZ-2', '3790', '2024-05-06', 1, 2, 'LZK-1', 1, 'MO-1', 1, 12, 90, 0, 0, 'BC1'), " +
                "('WF-1', '3792', '2024-06-03', 1, 3, 'LZK-1', 1, 'MO-1', 1, 13, 0, 60, 41, ''), ('JZ-3', '3790', '2024-05-11', 2, 1, 'LZK-2', 2, 'MO-2', 1, 11, 50, 0, 0, ''), " +
                "('JZ-4', '3790', '2024-05-13', 2, 2, 'LZK-2', 2, 'MO-2', 1, 12, 50, 0, 0, '')");
            // CZ-1 finishes 90 and scraps 10 at LZK-1's 剪床下料, and CZ-2 finishes 60 of 折弯 a month
            // later, leaving 30. CZ-4 finishes 48 and scraps 2 of LZK-2's 50, so LZK-2 leaves
            // nothing in process.
            Db.Exec("insert into Sc_StationOutBillMain (HBillNo, HBillType, HDate, HProcExchInterID, HProcExchEntryID, HProcExchBillNo, HICMOInterID, HICMOBillNo, HMaterID, HProcID, HQty, HWasterQty, HBarCode) values " +
                "('CZ-1', '3791', '2024-05-05', 1, 1, 'LZK-1', 1, 'MO-1', 1, 11, 90, 10, 'BC1'), ('CZ-2', '3791', '2024-06-02', 1, 2, 'LZK-1', 1, 'MO-1', 1, 12, 60, 0, 'BC1'), " +
                "('CZ-3', '3791', '2024-05-12', 2, 1, 'LZK-2', 2, 'MO-2', 1, 11, 50, 0, ''), ('CZ-4', '3791', '2024-05-14', 2, 2, 'LZK-2', 2, 'MO-2', 1, 12, 48, 2, '')");
            // Tied to LZK-1 and 剪床下料; it feeds 不合格数量1 and is the bill the double-click checks
            // open.
            Db.Exec("insert into QC_NoPassProdCheckBillMain (HBillNo, HDate, HProcExchBillNo, HProcExchInterID, HProcID, HBadQty) values ('BL-1', '2024-05-05', 'LZK-1', 1, 11, 10)");
            // BC1 is made from LZK-1, so the barcode trace begins with this bill.
            Db.Exec("insert into Gy_BarCodeBill (HBarCode, HMaterID, HQty, HMakeDate, HSourceBillNo) values ('BC1', 1, 100, '2024-05-03', 'LZK-1')");
            // Type '2' bills are receipts and type '24' an issue, which is how the receipt and
            // issue queries below split them.
            Db.Exec("insert into Sc_ICMOReportBillMain (HInterID, HBillNo, HDate, HBillType) values (1, 'RK-1', '2024-06-05', '2'), (2, 'LL-1', '2024-05-04', '24'), (3, 'RK-2', '2024-06-06', '2'), (4, 'RK-3', '2024-06-07', '2'), (5, 'RK-4', '2024-06-08', '2')");
            // RK-1 receives 60 of P1 for MO-1, and LL-1 issues 200 of M2. The other three are the
            // anomalies. RK-2 receives M2 against MO-2, whose product is P1. RK-3 names MO-9,
            // which has no order. RK-4 brings MO-2's receipts to 70 + 60 = 130, above its plan of
            // 50.
            Db.Exec("insert into Sc_ICMOReportBillSub (HInterID, HEntryID, HICMOInterID, HICMOBillNo, HMaterID, HQty, HBarCode) values (1, 1, 1, 'MO-1', 1, 60, 'BC1'), (2, 1, 1, 'MO-1', 2, 200, ''), (3, 1, 2, 'MO-2', 2, 70, ''), (4, 1, 9, 'MO-9', 1, 5, ''), (5, 1, 2, 'MO-2', 1, 60, '')");
        }

        /// <summary>
        /// Every screen tested here shows its results in the grid named grdMain.
        /// </summary>
        private static DataGridView Grid(Form oForm)
        {
            return Ui.Get<DataGridView>(oForm, "grdMain");
        }

        /// <summary>The visible rows of the grid, the named columns of each.</summary>
        private static string Rows(Form oForm, params string[] sCols)
        {
            // Hidden rows are left out, so filters that hide rows show in the result. Decimals
            // print with at most two places, so 100.00 prints as 100, and dates print as
            // month-day. Null or DBNull cells print as empty text, and an empty grid yields an
            // empty string.
            return string.Join(";", Grid(oForm).Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r =>
                string.Join(",", sCols.Select(c => r.Cells[c].Value).Select(v => v is decimal ? ((decimal)v).ToString("0.##") : v is DateTime ? ((DateTime)v).ToString("MM-dd") : Convert.ToString(v)))));
        }

        /// <summary>
        /// timer1_Tick is the handler these tests run to make a form query.
        /// </summary>
        private static void Query(Form oForm)
        {
            Ui.Call(oForm, "timer1_Tick");
        }

        /// <summary>
        /// Sets the begin and end date pickers from year-month-day strings parsed with
        /// DateTime.Parse.
        /// </summary>
        private static void SetDates(Form oForm, string sBegin, string sEnd)
        {
            Ui.Get<DateTimePicker>(oForm, "dtpHBDate").Value = DateTime.Parse(sBegin);
            Ui.Get<DateTimePicker>(oForm, "dtpHEDate").Value = DateTime.Parse(sEnd);
        }

        [Fact]
        public void OrderClosingReportShowsEachOrdersQuantitiesAndFiltersByState()
        {
            MES_ICMOBillStatusReport oForm = Session.Open<MES_ICMOBillStatusReport>();
            SetDates(oForm, "2024-05-01", "2024-06-30");
            Query(oForm);
            string[] sCols = { "生产订单号", "计划数量", "流转卡数量", "完工数量", "入库数量", "未入库数量", "结案状态" };
            // MO-1 has completed 0 because its last process, 焊接, has no completion; its 60
            // received (RK-1) leaves 100 − 60 = 40. MO-2 completed 48 at its last process, 折弯.
            // RK-2 and RK-4 both count as its receipts, 70 + 60 = 130, so 50 − 130 = −80.
            Assert.Equal("MO-1,100,100,0,60,40,未结案;MO-2,50,50,48,130,-80,WMS结案", Rows(oForm, sCols));
            // The state filter keeps only MO-2; "全部" lifts it again before the card-number filter
            // is tried.
            Ui.Get<ComboBox>(oForm, "cmbHICMOBillStatus").Text = "WMS结案";
            Query(oForm);
            Assert.Equal("MO-2", Rows(oForm, "生产订单号"));
            Ui.Get<ComboBox>(oForm, "cmbHICMOBillStatus").Text = "全部";
            oForm.txtHProcessExchangeBillNo.Text = "LZK-1";
            Query(oForm);
            Assert.Equal("MO-1", Rows(oForm, "生产订单号"));
            // A start two days after MO-1's order date drops MO-1. MO-2 is still kept out by the
            // LZK-1 filter, so no row remains.
            SetDates(oForm, "2024-05-05", "2024-06-30");
            Query(oForm);
            Assert.Equal("", Rows(oForm, "生产订单号"));
        }

        // What is in process at a process: received less completed and scrapped, up to the day asked.
        [Fact]
        public void WorkInProcessReportShowsWhatIsLeftAtEachProcessOnTheDay()
        {
            MES_WIPProcReport oForm = Session.Open<MES_WIPProcReport>();
            string[] sCols = { "流转卡号", "工序", "接收数量", "完工数量", "在制数量", "供应商", "在制天数" };
            Ui.Get<DateTimePicker>(oForm, "dtpHFDate").Value = new DateTime(2024, 5, 31);
            Query(oForm);
            // On the earlier day, 剪床下料 received 100, finished 90 and scrapped 10, so nothing is
            // left there and it gets no row. 折弯 holds 90 with no completion yet, LZK-2 is fully
            // done, and WF-1 comes later. The 25 days run from JZ-2's receipt date to the report
            // day.
            Assert.Equal("LZK-1,折弯,90,0,90,,25", Rows(oForm, sCols));
            Ui.Get<DateTimePicker>(oForm, "dtpHFDate").Value = new DateTime(2024, 6, 30);
            Query(oForm);
            // The later day adds CZ-2's 60, leaving 90 − 60 = 30 at 折弯, and WF-1's 60 at 焊接 with
            // its supplier. The day counts grow with the report day: 55 from JZ-2 and 27 from
            // WF-1.
            Assert.Equal("LZK-1,折弯,90,60,30,,55;LZK-1,焊接,60,0,60,外协厂,27", Rows(oForm, sCols));
            // Part of the supplier name is enough to match, and only 焊接 has a supplier.
            Ui.Get<TextBox>(oForm, "txtHSupName").Text = "外协";
            Query(oForm);
            Assert.Equal("焊接", Rows(oForm, "工序"));
        }

        // A month's balance starts from what earlier months left in process.
        [Fact]
        public void WorkInProcessBalanceCarriesEachMonthIntoTheNext()
        {
            MES_WIPGoodsReport oForm = Session.Open<MES_WIPGoodsReport>();
            string[] sCols = { "流转卡号", "工序", "期初数量", "本期投入数量", "本期完工数量", "本期报废数量", "期末数量" };
            // The test fills the year list itself so the data's year can be selected; period 5 is
            // the month holding most bills.
            oForm.cmbYear.Items.Add(2024);
            oForm.cmbYear.SelectedItem = 2024;
            oForm.cmbPeriod.Text = "5";
            Query(oForm);
            // In the first month nothing is carried in. Opening plus input, less completed and
            // scrapped, gives the closing figure: LZK-2 折弯 is 50 − 48 − 2 = 0, and LZK-1 折弯 keeps
            // 90.
            Assert.Equal("LZK-1,剪床下料,0,100,90,10,0;LZK-1,折弯,0,90,0,0,90;LZK-2,剪床下料,0,50,50,0,0;LZK-2,折弯,0,50,48,2,0", Rows(oForm, sCols));
            oForm.cmbPeriod.Text = "6";
            Query(oForm);
            // Next month, rows with no opening and no movement drop out. LZK-1 折弯 opens with the
            // 90 carried over and closes at 90 − 60 = 30, and 焊接 takes in WF-1's 60.
            Assert.Equal("LZK-1,折弯,90,0,60,0,30;LZK-1,焊接,0,60,0,0,60", Rows(oForm, sCols));
        }

        [Fact]
        public void HorizontalReportShowsEachOrdersWorkInProcessByProcessAndPrintsIt()
        {
            MES_ProdWIPTotalHorizontalReport oForm = Session.Open<MES_ProdWIPTotalHorizontalReport>();
            Query(oForm);
            // Only MO-1 still has work in process: 30 at 折弯 and 60 at 焊接, 90 in all. MO-2 has none
            // and gets no row.
            Assert.Equal("MO-1,30,60,90", Rows(oForm, "任务单号", "折弯", "焊接", "合计"));
            // Process columns come after the first five and exist only for processes holding work,
            // so 剪床下料 gets none; 合计 comes last.
            Assert.Equal(new[] { "折弯", "焊接", "合计" }, Grid(oForm).Columns.Cast<DataGridViewColumn>().Skip(5).Select(c => c.Name));
            // The print output lands in this file; deleting it first makes sure the text read back
            // was written by this print.
            string sFile = Path.Combine(ClsPub.AppPath, "Print", "Blank.txt");
            File.Delete(sFile);
            // The selected row is the one printed, and OK is set as the answer to the print
            // dialog.
            Grid(oForm).Rows[0].Selected = true;
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "dy_Click");
            Assert.Contains("MO-1", File.ReadAllText(sFile));
        }

        [Fact]
        public void StockBillAnomaliesAreTheBillsThatDisagreeWithTheirOrder()
        {
            MES_StockBillDiffReport oForm = Session.Open<MES_StockBillDiffReport>();
            Query(oForm);
            // RK-1 agrees with MO-1 and LL-1 is an issue, so neither is listed. RK-2's material
            // differs from MO-2's product, RK-3's MO-9 does not exist, and RK-4 pushes MO-2 over
            // its plan.
            Assert.Equal("RK-2,产品与生产订单不符;RK-3,无对应生产订单;RK-4,入库数量超过订单计划数量", Rows(oForm, "单据号", "异常原因"));
            Ui.Get<TextBox>(oForm, "txtHBillNo").Text = "RK-4";
            Query(oForm);
            // Narrowed to RK-4, the row shows MO-2's plan of 50 against 130 received over all its
            // receipts.
            Assert.Equal("RK-4,MO-2,50,130", Rows(oForm, "单据号", "任务单号", "订单计划数量", "订单入库数量"));
        }

        // Each card a row, eight columns a process; a card is done once its last process finished
        // its quantity; the reject columns show on request; the row opens the card's reject bills and
        // its order's receipts and issues.
        [Fact]
        public void FlowTrackingReportFollowsEachCardThroughItsProcessesAndOpensItsBills()
        {
            Mes_OrderProcFlowAllReport oForm = Session.Open<Mes_OrderProcFlowAllReport>();
            Ui.Get<TextBox>(oForm, "txtHOrderProcNo").Text = "GZ-1";
            Query(oForm);
            // LZK-1 is unfinished because 焊接 finished 0 of its 60. Its 剪床下料 in-process figure is
            // 100 − 90 − 10 = 0, and its reject figure is BL-1's 10. LZK-2 is finished: 折弯
            // completed 48 and scrapped 2 of 50. It has no third process and no reject bill, so
            // those cells are empty.
            Assert.Equal("LZK-1,100,未完工,剪床下料,100,90,10,0,10,折弯,90,60,30,焊接,60,0;LZK-2,50,完工,剪床下料,50,50,0,0,,折弯,50,48,0,,,",
                Rows(oForm, "流转卡号", "计划数量", "完工状态", "接收工序1", "接收数量1", "完工数量1", "报废数量1", "在制数量1", "不合格数量1", "接收工序2", "接收数量2", "完工数量2", "在制数量2", "接收工序3", "接收数量3", "完工数量3"));
            DataGridView grd = Grid(oForm);
            // The first eight columns describe the card, and each process group starts after them.
            Assert.Equal(8, grd.Columns["接收工序1"].Index);
            Assert.False(grd.Columns["不合格数量1"].Visible);
            // The completed cell is tinted by card state: Violet for the unfinished card,
            // MediumAquamarine for the finished one.
            Assert.Equal(System.Drawing.Color.Violet, grd.Rows[0].Cells["完工数量1"].Style.BackColor);
            Assert.Equal(System.Drawing.Color.MediumAquamarine, grd.Rows[1].Cells["完工数量1"].Style.BackColor);
            // checkBox1 shows the reject columns, and chkHShowUnFinish drops finished cards, which
            // leaves LZK-1.
            Ui.Get<CheckBox>(oForm, "checkBox1").Checked = true;
            Ui.Get<CheckBox>(oForm, "chkHShowUnFinish").Checked = true;
            Query(oForm);
            Assert.Equal("LZK-1", Rows(oForm, "流转卡号"));
            Assert.True(Grid(oForm).Columns["不合格数量1"].Visible);

            string sOpened = "";
            // Runs on the modal form the double-click opens: it queries that form, records its
            // bill numbers and cancels so the call returns.
            Ui.OnModal(f => { Ui.Call(f, "timer2_Tick"); sOpened = Rows(f, "单据号"); f.DialogResult = DialogResult.Cancel; });
            Ui.Call(oForm, "grdMain_DoubleClick");
            Assert.Equal("BL-1", sOpened);
            Ui.OnModal(f => { sOpened = Rows(f, "单据号", "数量"); f.DialogResult = DialogResult.Cancel; });
            // ruku_Click lists the receipts of the selected card's order, MO-1, which is only RK-1
            // with 60.
            Ui.Call(oForm, "ruku_Click");
            Assert.Equal("RK-1,60", sOpened);
            Ui.OnModal(f => { sOpened = Rows(f, "单据号", "数量"); f.DialogResult = DialogResult.Cancel; });
            // lingliao_Click lists MO-1's issues: LL-1 with its 200.
            Ui.Call(oForm, "lingliao_Click");
            Assert.Equal("LL-1,200", sOpened);
        }

        [Fact]
        public void FlowTrackingReportOfAnUnknownOrderShowsAnEmptyGrid()
        {
            Mes_OrderProcFlowAllReport oForm = Session.Open<Mes_OrderProcFlowAllReport>();
            Ui.Get<TextBox>(oForm, "txtHOrderProcNo").Text = "DD404";
            Query(oForm);
            // No card matches, but the fixed card columns are still laid out, so the process group
            // begins at the same index.
            Assert.Equal(0, Grid(oForm).RowCount);
            Assert.Equal(8, Grid(oForm).Columns["接收工序1"].Index);
        }

        // The rate of a process: what it completed of the planned quantity, over the order tracking
        // number's task orders (closed ones left out on request), and card by card in its detail.
        [Fact]
        public void RateReportsShowWhatEachProcessCompletedOfThePlan()
        {
            Mes_OrderProcFlowAllReport_RateMain oForm = Session.Open<Mes_OrderProcFlowAllReport_RateMain>();
            SetDates(oForm, "2024-05-01", "2024-06-30");
            Query(oForm);
            string[] sCols = { "订单跟踪号", "客户", "计划数量", "剪床下料", "折弯", "焊接" };
            // Completed over planned across both cards: 剪床下料 (90 + 50) / 150 = 93.33%, 折弯 (60 +
            // 48) / 150 = 72.00%, 焊接 0 / 150 = 0.00%.
            Assert.Equal("GZ-1,华东客户,150,93.33%,72.00%,0.00%", Rows(oForm, sCols));
            // the detail of the row, its cards; its filter keeps those at or below a rate
            string sOpened = "", sFiltered = "";
            // The detail form opened from the row is queried, then filtered to cards whose 折弯 rate
            // is at most 80, while its current cell sits on the second row.
            Ui.OnModal(f =>
            {
                Query(f);
                sOpened = Rows(f, "流转卡号", "剪床下料", "折弯", "焊接");
                Ui.Get<ComboBox>(f, "cmbHProc").Text = "折弯";
                Ui.Get<TextBox>(f, "txtHRate").Text = "80";
                DataGridView grd = Grid(f);
                grd.CurrentCell = grd.Rows[1].Cells["折弯"];
                Ui.Call(f, "button1_Click");
                sFiltered = Rows(f, "流转卡号") + "/" + grd.CurrentRow.Index;
                f.DialogResult = DialogResult.Cancel;
            });
            Ui.Call(oForm, "taizhang_Click");
            // Per card, LZK-1 is 90/100 and 60/100. LZK-2 is 50/50 and 48/50 = 96%, with 焊接 empty
            // because LZK-2 lacks that process. Only LZK-1's 60% passes the limit of 80, and the
            // current row moves to that row, index 0.
            Assert.Equal("LZK-1,90.00%,60.00%,0.00%;LZK-2,100.00%,96.00%,", sOpened);
            Assert.Equal("LZK-1/0", sFiltered);

            // Setting HCloseMan closes MO-1. With checkBox2 on, closed orders are left out, so the
            // row shows MO-2 alone: plan 50, 50/50 and 48/50.
            Db.Exec("update Sc_ICMOBillMain set HCloseMan = 'admin' where HBillNo = 'MO-1'");
            Ui.Get<CheckBox>(oForm, "checkBox2").Checked = true;
            Query(oForm);
            Assert.Equal("GZ-1,50,100.00%,96.00%", Rows(oForm, "订单跟踪号", "计划数量", "剪床下料", "折弯"));
        }

        // The ledger's closing figure is the period's movements, its opening the month before the start.
        [Fact]
        public void StockLedgerListsAMaterialsReceiptsAndIssues()
        {
            SC_KCTZBillQuery oForm = Session.Open<SC_KCTZBillQuery>();
            oForm.txtMaterNumber.Text = "M2";
            SetDates(oForm, "2024-06-01", "2024-06-30");
            Ui.Call(oForm, "btnOK_Click");
            // Only RK-2 moves M2 in the chosen month, so its 70 is both the row's quantity and the
            // closing figure.
            Assert.Equal("生产入库,RK-2,70,0,70", Rows(oForm, "单据类型", "单据号", "收入数量", "发出数量", "数量"));
            // The opening −200 is LL-1's issue of 200 in the month before the start.
            Assert.Equal("-200/70", Ui.Get<TextBox>(oForm, "txtStartNum").Text + "/" + Ui.Get<TextBox>(oForm, "txtEndNum").Text);
        }

        [Fact]
        public void ReceiptAndIssueQueriesListTheirOwnBillsByNumber()
        {
            SC_INSTOCKBillQuery oIn = Session.Open<SC_INSTOCKBillQuery>();
            // Every bill number here contains a hyphen, so this text lists all receipts, highest
            // number first; LL-1 is an issue and stays out.
            oIn.txtHBillNo.Text = "-";
            Ui.Call(oIn, "btnOK_Click");
            Assert.Equal("RK-4;RK-3;RK-2;RK-1", Rows(oIn, "单据号"));
            Assert.Equal("查询出 4 张单据", Ui.Get<Label>(oIn, "lbldj").Text);
            SC_PICKMTRLBillQuery oOut = Session.Open<SC_PICKMTRLBillQuery>();
            oOut.txtHBillNo.Text = "-";
            Ui.Call(oOut, "btnOK_Click");
            // The issue query lists only LL-1, with its material's name looked up.
            Assert.Equal("LL-1,钢板,200", Rows(oOut, "单据号", "物料名称", "数量"));
        }

        [Fact]
        public void BarcodeTraceListsEveryBillOfTheCodeInTimeOrder()
        {
            WMS_BarCodeBackInfoReport oForm = Session.Open<WMS_BarCodeBackInfoReport>();
            Ui.Get<TextBox>(oForm, "txtHBarCode").Text = "BC1";
            Query(oForm);
            // BC1's bills in date order: the barcode made from LZK-1, the station receipts and
            // completions of 剪床下料 and 折弯, then RK-1. BL-1 carries no barcode and is not listed.
            Assert.Equal("条码生成,LZK-1,;进站,JZ-1,剪床下料;出站,CZ-1,剪床下料;进站,JZ-2,折弯;出站,CZ-2,折弯;生产入库,RK-1,", Rows(oForm, "业务类型", "单据号", "工序"));
            // Row 1 is JZ-1 at LZK-1's 剪床下料. Double-clicking it opens the reject bills, and BL-1
            // is the one on that card and process.
            Grid(oForm).CurrentCell = Grid(oForm).Rows[1].Cells[0];
            string sOpened = "";
            Ui.OnModal(f => { Ui.Call(f, "timer2_Tick"); sOpened = Rows(f, "单据号"); f.DialogResult = DialogResult.Cancel; });
            Ui.Call(oForm, "grdMain_DoubleClick");
            Assert.Equal("BL-1", sOpened);
        }
    }
}
