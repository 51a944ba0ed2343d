/*
 * Seeds two task orders with three flow cards, their station-in and station-out bills, then drives
 * each workshop report through its own handlers. The grid is compared against the sums those bills
 * give. Query calls the search handler and then timer1_Tick, after which the grid holds the
 * result. Shown flattens the named columns so a whole result compares as one string. Screens that
 * take ranges from a condition dialog have it answered by a handler before timer2_Tick opens it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using Xunit;

namespace WorkM.Tests
{
    /// <summary>The workshop reports over the flow cards and the station bills, and their condition dialogs.</summary>
    public class WorkshopReportTests : IClassFixture<FreshDb>, IDisposable
    {
        // Two task orders: MO-1 (P1, two cards of 60 and 40, processes 下料 then 焊接) and MO-2 (P2, one card
        // of 50). 进站 bills bring each process its quantity; 出站 bills report what passed and what was
        // scrapped (CZ4 reports 53 of 50); CZ5 is voided and counts nowhere.
        public WorkshopReportTests()
        {
            Db.Clear();
            Db.Exec("insert into Gy_Material (HItemID,HNumber,HName,HModel) values (1,'P1','产品一','A型'),(2,'P2','产品二','B型')");
            Db.Exec("insert into Gy_Process (HItemID,HNumber,HName) values (1,'GX1','下料'),(2,'GX2','焊接')");
            Db.Exec("insert into Gy_WorkCenter (HItemID,HNumber,HName) values (1,'C1','一号中心'),(2,'C2','二号中心')");
            Db.Exec("insert into Gy_Department (HItemID,HNumber,HName) values (1,'D1','一车间'),(2,'D2','二车间')");
            Db.Exec("insert into Gy_Employee (HItemID,HNumber,HName) values (1,'E1','张三'),(2,'E2','李四')");
            Db.Exec("insert into Sc_ProcessExchangeBillMain (HInterID,HBillNo,HICMOBillNo,HMaterID,HPlanQty,HQty,HWorkShopID,HOrderProcNO) values " +
                "(10,'LZK-10','MO-1',1,100,60,1,'GZ-1'),(11,'LZK-11','MO-1',1,100,40,1,'GZ-1'),(12,'LZK-12','MO-2',2,50,50,2,'GZ-2')");
            // 下料 is process 10 of every card and 焊接 process 20 of MO-1's cards. 下料 sits in
            // department 1 and center 1, 焊接 in department 2 and center 2, and the workshop and
            // center filters match these.
            Db.Exec("insert into Sc_ProcessExchangeBillSub (HInterID,HEntryID,HProcNo,HProcID,HQty,HDeptID,HCenterID,HOutPrice) values " +
                "(10,1,10,1,60,1,1,0.5),(10,2,20,2,60,2,2,1),(11,1,10,1,40,1,1,0.5),(11,2,20,2,40,2,2,1),(12,1,10,1,50,1,1,0.2)");
            // JZ4 falls in the month before the other station-in bills, so card 12's 50 is opening
            // balance in the month's WIP report.
            Db.Exec("insert into Sc_StationInBillMain (HBillNo,HBillType,HDate,HStationInTime,HProcExchInterID,HProcExchEntryID,HProcID,HMaterID,HPlanQty) values " +
                "('JZ1','3790','2026-12-01','2026-12-01 09:00',10,1,1,1,60),('JZ2','3790','2026-12-02','2026-12-02 09:00',11,1,1,1,40)," +
                "('JZ3','3790','2026-12-03','2026-12-03 09:00',10,2,2,1,55),('JZ4','3790','2026-11-20','2026-11-20 09:00',12,1,1,2,50)");
            // HQty feeds the passed columns and HWasterQty the scrap columns; only CZ5 has
            // HDeleteMan set.
            Db.Exec("insert into Sc_StationOutBillMain (HBillNo,HBillType,HDate,HStationOutTime,HProcExchInterID,HProcExchBillNo,HProcExchEntryID,HProcID,HMaterID,HEmpID,HQty,HWasterQty,HPieceQty,HPriceRate,HDeleteMan) values " +
                "('CZ1','3791','2026-12-02','2026-12-02 10:00',10,'LZK-10',1,1,1,1,55,5,55,1,''),('CZ2','3791','2026-12-03','2026-12-03 10:00',11,'LZK-11',1,1,1,2,30,0,30,2,'')," +
                "('CZ3','3791','2026-12-04','2026-12-04 10:00',10,'LZK-10',2,2,1,1,50,2,50,1,''),('CZ4','3791','2026-12-01','2026-12-01 10:00',12,'LZK-12',1,1,2,2,52,1,52,1,'')," +
                "('CZ5','3791','2026-12-02','2026-12-02 10:00',10,'LZK-10',1,1,1,1,99,0,99,1,'admin')");
        }

        /// <summary>Closes the screens and dialogs the test opened, so their timers stop.</summary>
        public void Dispose()
        {
            // The list is copied first because disposing a form removes it from OpenForms while it
            // is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Assembly == typeof(Program).Assembly).ToList()) f.Dispose();
        }

        private static DataGridView Grid(Form oForm)
        {
            return Ui.Get<DataGridView>(oForm, "grdMain");
        }

        /// <summary>The grid's rows, the named columns of each joined by ',', the rows by ';'.</summary>
        private static string Shown(Form oForm, params string[] sCols)
        {
            DataGridView grd = Grid(oForm);
            return string.Join(";", grd.Rows.Cast<DataGridViewRow>().Select(r =>
                string.Join(",", sCols.Select(c => Text(r.Cells[DBUtility.Xt_BaseBillFun.Fun_GetCol(c, grd)].Value)))));
        }

        private static string Text(object oValue)
        {
            // DateTime cells are written to the minute; everything else goes through
            // Convert.ToString.
            return oValue is DateTime ? ((DateTime)oValue).ToString("yyyy-MM-dd HH:mm") : Convert.ToString(oValue);
        }

        /// <summary>
        /// Both handlers are called in this order, and the grid holds the result only after the
        /// tick.
        /// </summary>
        private static void Query(Form oForm, string sButton = "cx_Click")
        {
            Ui.Call(oForm, sButton);
            Ui.Call(oForm, "timer1_Tick");
        }

        private static void SetText(Form oForm, string sBox, string sText)
        {
            Ui.Get<Control>(oForm, sBox).Text = sText;
        }

        private static void SetTime(Form oForm, string sDate, string sTime, DateTime dValue)
        {
            Ui.Get<DateTimePicker>(oForm, sDate).Value = dValue.Date;
            // The date picker takes the date and the time picker the time of day on a fixed base
            // day, whose date carries no meaning.
            Ui.Get<DateTimePicker>(oForm, sTime).Value = new DateTime(2000, 1, 1) + dValue.TimeOfDay;
        }

        [Fact]
        public void TaskOrderTrackingShowsEachProcessOverTheOrdersCards()
        {
            Sc_ICMOProcFlowExecReport oForm = Session.Open<Sc_ICMOProcFlowExecReport>();
            SetText(oForm, "txtHICMOInterID", "MO-1");
            Query(oForm, "cmdcx_Click");
            // 下料 has 60 + 40 on two cards, all 100 in, 55 + 30 = 85 passed and 5 scrapped, so
            // in-process and unfinished are both 10. 焊接 has 55 in, 50 passed and 2 scrapped:
            // in-process is 55 − 50 − 2 = 3, but unfinished counts from the flow, 100 − 50 − 2 =
            // 48. CZ5's 99 counts nowhere.
            Assert.Equal("MO-1,10,下料,2,100.00,100.00,85.00,5.00,10.00,10.00;MO-1,20,焊接,2,100.00,55.00,50.00,2.00,3.00,48.00",
                Shown(oForm, "任务单号", "工序号", "工序", "流转卡数", "流转数量", "进站数量", "合格数量", "报废数量", "在制数量", "未完成数量"));
            // the workshop and model filters match part of a name
            SetText(oForm, "txtHICMOInterID", "");
            SetText(oForm, "txtHDeptName", "二");
            SetText(oForm, "txtHModel", "B");
            Query(oForm, "cmdcx_Click");
            // Only card 12 has a workshop containing 二 and a model containing B.
            Assert.Equal("MO-2,二车间,B型", Shown(oForm, "任务单号", "生产车间", "规格型号"));
            // an order without cards leaves no totals of the query before
            SetText(oForm, "txtHICMOInterID", "MO-9");
            Query(oForm, "cmdcx_Click");
            // grdSum must be emptied, not left with MO-1's totals.
            Assert.Equal(0, Ui.Get<DataGridView>(oForm, "grdSum").RowCount);
        }

        [Fact]
        public void ProductWipSummaryTakesAnOrderNumberOrAll()
        {
            Sc_ProdWIPTotalReport oForm = Session.Open<Sc_ProdWIPTotalReport>();
            Query(oForm);
            // MO-2 has 52 passed plus 1 scrapped against 50 in, so its in-process goes negative:
            // 50 − 52 − 1 = −3.
            Assert.Equal("MO-1,10.00;MO-1,3.00;MO-2,-3.00", Shown(oForm, "任务单号", "在制数量"));
            SetText(oForm, "txtHICMOInterID", "MO-2");
            Query(oForm, "cmdcx_Click");
            Assert.Equal("MO-2,10,50.00,52.00", Shown(oForm, "任务单号", "工序号", "进站数量", "合格数量"));
        }

        [Fact]
        public void ProcessProgressTakesTheOrderAndProductRangesFromItsDialog()
        {
            Sc_ProcProgressReport oForm = Session.Open<Sc_ProcProgressReport>();
            Ui.OnModal(f =>
            {
                SetText(f, "txtHBICMOBillNo", "MO-1");
                SetText(f, "txtHEICMOBillNo", "MO-1");
                SetText(f, "txtHEMaterID", "P1");
                Ui.Call(f, "cmdOK_Click");
            });
            Ui.Call(oForm, "timer2_Tick");
            // The dialog answered OK sets IsOk to 1 and enables timer1, which runs the query.
            Assert.True(oForm.oDlg.IsOk == 1 && Ui.Get<Timer>(oForm, "timer1").Enabled);
            Ui.Call(oForm, "timer1_Tick");
            // Progress is passed over flow, 85 of 100 and 50 of 100; unfinished matches the
            // tracking report's 10 and 48.
            Assert.Equal("MO-1,10,100.00,85.00,10.00,85.00;MO-1,20,100.00,50.00,48.00,50.00", Shown(oForm, "任务单号", "工序号", "流转数量", "合格数量", "未完工数量", "完工进度(%)"));
            // a cancelled dialog runs no query
            Ui.OnModal(f => Ui.Call(f, "cmdCancel_Click"));
            Ui.Call(oForm, "cx_Click");
            Assert.False(Ui.Get<Timer>(oForm, "timer1").Enabled);
        }

        [Fact]
        public void FlowCardExecutionListsAnOperatorsUnfinishedProcesses()
        {
            Sc_OrderProcWorkstationReportBill oForm = Session.Open<Sc_OrderProcWorkstationReportBill>();
            SetText(oForm, "txtHEmpName", "张三");
            Query(oForm);
            // The operator's reports are CZ1 on process 10 and CZ3 on 20 of card 10. Process 20
            // has 60 on the card, 50 passed and 2 scrapped, leaving 8, and its last out time is
            // CZ3's.
            Assert.Equal("LZK-10,20,55.00,8.00,张三,2026-12-04 10:00", Shown(oForm, "流转卡号", "工序号", "进站数量", "未完成数量", "操作员", "最后出站时间"));
            // finished processes too
            Ui.Get<CheckBox>(oForm, "chkHShowUnFinish").Checked = false;
            Query(oForm);
            // Process 10 is finished, 60 − 55 − 5 = 0, so it shows only with the box cleared.
            Assert.Equal("LZK-10,10,0.00;LZK-10,20,8.00", Shown(oForm, "流转卡号", "工序号", "未完成数量"));
        }

        [Fact]
        public void OverReportStatisticsListsProcessesReportedBeyondTheirCardInThePeriod()
        {
            Sc_OutReportDataSumBill oForm = Session.Open<Sc_OutReportDataSumBill>();
            Ui.Get<DateTimePicker>(oForm, "dtpHBDate").Value = new DateTime(2026, 12, 1);
            Ui.Get<DateTimePicker>(oForm, "dtpHEDate").Value = new DateTime(2026, 12, 31);
            Query(oForm);
            // Card 12's 下料 reported 52 + 1 = 53 against 50 on the card: 3 over, and 3 / 50 gives
            // 6%.
            Assert.Equal("LZK-12,下料,50.00,53.00,3.00,6.00", Shown(oForm, "流转卡号", "工序", "流转数量", "汇报数量", "超额数量", "超额比例(%)"));
            // its only report is dated before the period; the center picked (Tag) is another
            Ui.Get<DateTimePicker>(oForm, "dtpHBDate").Value = new DateTime(2026, 12, 2);
            Query(oForm);
            Assert.Equal(0, Grid(oForm).Rows.Count);
            Ui.Get<DateTimePicker>(oForm, "dtpHBDate").Value = new DateTime(2026, 12, 1);
            SetText(oForm, "txtHWorkCenter", "二号中心");
            // The Tag carries the center's ID; center 2 has no 下料 line of card 12.
            Ui.Get<TextBox>(oForm, "txtHWorkCenter").Tag = "2";
            Query(oForm);
            Assert.Equal(0, Grid(oForm).Rows.Count);
        }

        [Fact]
        public void WorkshopWagesPriceTheReportsOfTheTimeWindowAndPrint()
        {
            Sc_PaymentPieceEntryReport oForm = Session.Open<Sc_PaymentPieceEntryReport>();
            SetTime(oForm, "dtpHBDate", "dtpHBTime", new DateTime(2026, 12, 2, 8, 0, 0));
            SetTime(oForm, "dtpHEDate", "dtpHETime", new DateTime(2026, 12, 4, 8, 0, 0));
            Query(oForm);
            // Only CZ1 and CZ2 fall between 08:00 of the start and end days; CZ3 is two hours past
            // the end and CZ4 before the start. The wage is pieces × rate × price: 55 × 1 × 0.5 =
            // 27.50 and 30 × 2 × 0.5 = 30.00.
            Assert.Equal("一号中心,张三,55.00,1.0000,0.5000,27.50;一号中心,李四,30.00,2.0000,0.5000,30.00", Shown(oForm, "工作中心", "操作员", "计件数量", "计价系数", "加工单价", "计件工资"));

            // printed with the chosen template: the center and date of the first row, then the rows
            string sPrint = Path.Combine(ClsPub.AppPath, "Print");
            if (Directory.Exists(sPrint)) Directory.Delete(sPrint, true);
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "dy_Click");
            string sPage = File.ReadAllText(Directory.GetFiles(sPrint).Single());
            Assert.Contains("班组=一号中心", sPage);
            Assert.Contains("李四", sPage);

            // one operator's reports
            Ui.Get<TextBox>(oForm, "txtHEmpID").Tag = "2";
            Query(oForm);
            // Employee Tag 2 keeps only CZ2.
            Assert.Equal("LZK-11,30.00", Shown(oForm, "流转卡号", "计件工资"));
        }

        [Fact]
        public void StationOutputSumsByCenterProductAndProcessAndOpensTheProductsBom()
        {
            Sc_StationOutSumReport oForm = Session.Open<Sc_StationOutSumReport>();
            SetTime(oForm, "dtpHBDate", "dtpHBTime", new DateTime(2026, 12, 1));
            SetTime(oForm, "dtpHEDate", "dtpHETime", new DateTime(2026, 12, 31));
            SetText(oForm, "txtHCenterID", "一号中心");
            oForm.txtHCenterID.Tag = "1";
            Query(oForm);
            // P1 下料 from CZ1 and CZ2 has 85 passed and 5 scrapped, and 85 / 90 gives 94.44%. P2
            // from CZ4 gives 52 / 53 = 98.11%. CZ3 is left out because it is on center 2.
            Assert.Equal("P1,下料,2,85.00,5.00,94.44;P2,下料,1,52.00,1.00,98.11", Shown(oForm, "产品代码", "工序", "汇报次数", "合格数量", "报废数量", "合格率(%)"));

            DataGridView grd = Grid(oForm);
            grd.CurrentCell = grd.Rows[1].Cells[0];
            Sc_BomMullevelOpen oBom = null;
            Ui.OnModal(f => { oBom = (Sc_BomMullevelOpen)f; f.DialogResult = DialogResult.Cancel; });
            Ui.Call(oForm, "yc_Click");
            // Row 1 is P2, and the BOM screen gets its item ID 2 as a long Tag.
            Assert.Equal(2L, oBom.txtHICMOInterID.Tag);
            oBom.Dispose();
        }

        [Fact]
        public void RollUpWritesEachCardProcessesReportsUpToYesterday()
        {
            // CZ1 moves to today and every other report to yesterday.
            Db.Exec("update Sc_StationOutBillMain set HDate = if(HBillNo = 'CZ1', curdate(), curdate() - interval 1 day)");
            Sc_StationOutSumReport oForm = Session.Open<Sc_StationOutSumReport>();
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "view_Click");
            Assert.Equal("滚算完毕！", Ui.Told.Last());
            // HReportQty becomes the passed quantity dated up to yesterday. 10/1 gets 0 because
            // CZ1 is today and CZ5 is voided. 10/2 gets CZ3's 50, 11/1 CZ2's 30 and 12/1 CZ4's 52
            // without scrap, and 11/2 has no report.
            Assert.Equal("10,1,0.0000000000;10,2,50.0000000000;11,1,30.0000000000;11,2,0.0000000000;12,1,52.0000000000",
                string.Join(";", Db.Table("select HInterID,HEntryID,HReportQty from Sc_ProcessExchangeBillSub order by HInterID,HEntryID").Rows.Cast<System.Data.DataRow>().Select(r => string.Join(",", r.ItemArray))));
        }

        /// <summary>车间工序汇报汇总表Emp: 一车间, from 2026-12-01 to the given day of December.</summary>
        private static void QueryProcessReport(Form oForm, int iEndDay)
        {
            Ui.Get<DateTimePicker>(oForm, "dtpHBDate").Value = new DateTime(2026, 12, 1);
            Ui.Get<DateTimePicker>(oForm, "dtpHEDate").Value = new DateTime(2026, 12, iEndDay);
            // The department range D1 to D1 selects 一车间 alone.
            SetText(oForm, "txtHBDeptID", "D1");
            SetText(oForm, "txtHEDeptID", "D1");
            Query(oForm);
        }

        [Fact]
        public void ProcessReportSummaryHasAColumnPerProductFilledPerEmployee()
        {
            Sc_ProcExchListReport oForm = Session.Open<Sc_ProcExchListReport>();
            QueryProcessReport(oForm, 31);
            // Only 下料 reports fall in 一车间. Employee 1 has CZ1's 55 of 产品一. Employee 2 has CZ2's 30
            // of 产品一 and CZ4's 52 of 产品二, 82 in all. CZ3 is in department 2.
            Assert.Equal("一车间,张三,下料,55.00,55.00,0.00;一车间,李四,下料,82.00,30.00,52.00", Shown(oForm, "车间", "职员", "工序", "合计数量", "产品一", "产品二"));
        }

        [Fact]
        public void ProcessReportSummaryQueriedAgainStartsFromTheNewResultsColumns()
        {
            Sc_ProcExchListReport oForm = Session.Open<Sc_ProcExchListReport>();
            QueryProcessReport(oForm, 1);
            QueryProcessReport(oForm, 31);
            // The first query, ending on the first day, finds only CZ4 and one product; the second
            // must rebuild every column from its own result.
            Assert.Equal(9, Grid(oForm).ColumnCount);
            Assert.Equal("张三,55.00,55.00,0.00;李四,82.00,30.00,52.00", Shown(oForm, "职员", "合计数量", "产品一", "产品二"));
        }

        [Fact]
        public void MonthReportTakesItsRangesFromTheWorkDayDialog()
        {
            WarM.Sc_MonthSource oForm = Session.Open<WarM.Sc_MonthSource>();
            Ui.OnModal(f =>
            {
                Ui.Get<DateTimePicker>(f, "dtpHBDate").Value = new DateTime(2026, 12, 1);
                Ui.Get<DateTimePicker>(f, "dtpHEDate").Value = new DateTime(2026, 12, 31);
                SetText(f, "txtHBProcID", "GX1");
                SetText(f, "txtHEProcID", "GX1");
                SetText(f, "txtHBMaterID", "P2");
                Ui.Call(f, "cmdOK_Click");
            });
            // timer2_Tick opens the condition dialog the handler answers, then timer1_Tick runs
            // the month query.
            Ui.Call(oForm, "timer2_Tick");
            Ui.Call(oForm, "timer1_Tick");
            // Station-in is 0 because JZ4 falls before the range; 52 passed and 1 scrapped give 52
            // / 53 = 98.11%.
            Assert.Equal("一车间,下料,P2,0.00,52.00,1.00,98.11", Shown(oForm, "部门", "工序", "产品代码", "进站数量", "合格数量", "报废数量", "合格率(%)"));
        }

        [Fact]
        public void WorkshopWipBalanceCarriesWhatEarlierPeriodsLeftInProcess()
        {
            Sc_WorkShopWIPSendRecReport oForm = Session.Open<Sc_WorkShopWIPSendRecReport>();
            SetText(oForm, "txtHyear", "2026");
            SetText(oForm, "txtHMoth", "12");
            Query(oForm, "cmdfind_Click");
            // Closing is opening + receipts − sent − scrap. P2 opens with JZ4's 50 and closes at
            // 50 + 0 − 52 − 1 = −3. P1 下料 closes at 0 + 100 − 85 − 5 = 10.
            Assert.Equal("一车间,P1,下料,0.00,100.00,85.00,5.00,10.00;一车间,P2,下料,50.00,0.00,52.00,1.00,-3.00;二车间,P1,焊接,0.00,55.00,50.00,2.00,3.00",
                Shown(oForm, "车间", "产品代码", "工序", "期初在制", "本期收入", "本期发出", "本期报废", "期末在制"));
            // November: only MO-2's card had come in; the workshop picked is the process's department
            SetText(oForm, "txtHMoth", "11");
            oForm.txtHworkshop.Tag = "1";
            Query(oForm);
            // In the earlier month only JZ4 exists: 50 received, none sent, closing 50.
            Assert.Equal("一车间,P2,0.00,50.00,50.00", Shown(oForm, "车间", "产品代码", "期初在制", "本期收入", "期末在制"));
            // the workshop picker cancelled drops the workshop picked before
            SetText(oForm, "txtHMoth", "12");
            oForm.txtHworkshop.Tag = "2";
            Ui.Call(oForm, "cmdHWorkShopID_Click");
            Query(oForm);
            // With no workshop filter left, the full month's three rows return.
            Assert.Equal(3, Grid(oForm).RowCount);
        }
    }
}
