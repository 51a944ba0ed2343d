// Station scanning (出站扫描, 委外发出 by card) and the in/out scanning lists. These screens open QC bills
// (QC_FirstPieceCheckBill, QC_NoPassProdCheckBill) and read the flow cards' view
// (h_v_Sc_ProcessExchangeBillList): this file is built once those are in the build.
using System;
using System.Linq;
using System.Windows.Forms;
using DBUtility;
using Xunit;
using static WorkM.Tests.StationTests;

namespace WorkM.Tests
{
    /// <summary>
    /// Drives the scanning screens through their named controls and handlers, starting from card
    /// LOT1 as set up by BaseData.
    /// </summary>
    public class StationScanTests : IClassFixture<FreshDb>
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so BaseData runs again before each one and
        /// no test sees another test's bills.
        /// </summary>
        public StationScanTests()
        {
            StationTests.BaseData();
        }

        /// <summary>
        /// Sets the text, then calls the control's KeyDown handler with Return, which is how a
        /// scanner ends a code; the handler does the lookup.
        /// </summary>
        private static void Enter(Form f, string sName, string sText)
        {
            Type(f, sName, sText);
            Ui.Call(f, sName + "_KeyDown", null, new KeyEventArgs(Keys.Return));
        }

        /// <summary>
        /// Opens the station-out screen with card LOT1 and process number sProcNo scanned, in that
        /// order; the card has to be scanned before the process number.
        /// </summary>
        private static MES_StationOutBill ScanOut(string sProcNo)
        {
            MES_StationOutBill f = Session.Open<MES_StationOutBill>();
            Enter(f, "txtHProcExchBillNo", "LOT1");
            Enter(f, "txtHProcNo", sProcNo);
            return f;
        }

        [Fact]
        public void StationOutIsScannedSavedAndShownAgain()
        {
            MES_StationOutBill f = ScanOut("10");
            // The expected values come from BaseData: material 5 is 板5, process 10 is 钻孔 at 中心7,
            // and the rate 2.0000 is that process's quantity 200 divided by the card's 100.
            Assert.Equal("板5|MO1|ORD-1|钻孔|中心7|2.0000", string.Join("|", new[] { "txtHMaterName", "txtHICMOBillNo", "txtHOrderProcNO", "txtHProcID", "txtHCenterID", "txtHPriceRate" }.Select(s => Text(f, s))));
            Assert.Equal(2, Ui.Get<DataGridView>(f, "grdMain").RowCount);
            Enter(f, "txtHEmpID", "E3");
            // Together with the quantity of 90, this gives the saved HChongQty: 90 × 0.5 = 45.
            Type(f, "txtHUnitChongQty", "0.5");
            Type(f, "txtHQty", "90");
            Type(f, "txtHWasterQty", "10");
            // Employee 3 is E3 (张三); the line's operator id is set directly in the sub grid.
            Ui.Get<DataGridView>(f, "grdSub").Rows[0].Cells[MES_StationOutBill.HEmpIDCol].Value = 3;
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "cmdOK_Click");
            // The bill number begins with the bill type 3791 followed by the first serial, 000001.
            Assert.Equal("单据存盘完毕!单据号:3791000001", Ui.Told.Last());
            // The saved bill points to card 10, entry 1 (process 10), center 7, 90 good and 10
            // scrapped, the rounded HChongQty of 45, and employee 3 on both the main row and the
            // operator line.
            Assert.Equal("10|1|10|7|90|10|45|3|3", string.Join("|", Db.Table("select m.HProcExchInterID,m.HProcExchEntryID,m.HProcNo,m.HCenterID,round(m.HQty),round(m.HWasterQty),round(m.HChongQty),m.HEmpID,s.HEmpID from Sc_StationOutBillMain m join Sc_StationOutBillSub s on s.HInterID=m.HInterID").Rows[0].ItemArray));
            Assert.Equal("E3|张三|90", Text(f, "txtHEmpID") + "|" + Ui.Get<DataGridView>(f, "grdSub").Rows[0].Cells[4].Value + "|" + Text(f, "txtHQty"));
            // After a save the header box is disabled, so the saved values cannot be typed over.
            Assert.False(Ui.Get<GroupBox>(f, "gbUp").Enabled);

            Ui.Call(f, "button1_Click");
            Ui.Call(f, "button2_Click");
            // Takes the last two messages: the check result from button1, then the uncheck result
            // from button2.
            Assert.Equal("审核成功!|反审核成功!", string.Join("|", Ui.Told.Skip(Ui.Told.Count - 2)));
            f.Close();
        }

        [Fact]
        public void StationOutPrintsItsOperatorLines()
        {
            MES_StationOutBill f = ScanOut("10");
            Ui.Get<DataGridView>(f, "grdSub").Rows[0].Cells[MES_StationOutBill.HEmpIDCol].Value = 3;
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "cmdOK_Click");
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "cmdHPrint_Click");
            Form oPreview = Application.OpenForms.Cast<Form>().Last();
            // The preview's first control holds the printed text; it must include the operator
            // name that was looked up from employee id 3.
            Assert.Contains("张三", oPreview.Controls[0].Text);
            oPreview.Close();
            f.Close();
        }

        [Fact]
        public void StationOutCanBeUncheckedRightAfterItIsChecked()
        {
            MES_StationOutBill f = ScanOut("10");
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "cmdOK_Click");
            Ui.Call(f, "button1_Click");
            // Checking enables button2 (uncheck) right away, without reopening the bill.
            Assert.True(Ui.Get<Button>(f, "button2").Enabled);
            f.Close();
        }

        [Fact]
        public void StationOutOperatorChangedToAnUnknownNumberKeepsNoEarlierOperator()
        {
            MES_StationOutBill f = ScanOut("10");
            DataGridView g = Ui.Get<DataGridView>(f, "grdSub");
            g.Rows[0].Cells[MES_StationOutBill.HEmpIDCol].Value = 3;
            g.Rows[0].Cells[4].Value = "张三";
            // Makes the operator number the current cell and starts editing it, so the Enter key
            // is handled as the end of an edit in that cell.
            g.CurrentCell = g.Rows[0].Cells[MES_StationOutBill.HEmpNumberCol];
            g.BeginEdit(true);
            g.EditingControl.Text = "E9";
            Ui.Call(f, "ProcessCmdKey", new Message(), Keys.Enter);
            Assert.Equal("员工工号错误，请重新输入！", Ui.Told.Last());
            // Both the id and the name that were set before are cleared, rather than kept beside
            // the unknown number E9.
            Assert.Equal("|", g.Rows[0].Cells[MES_StationOutBill.HEmpIDCol].Value + "|" + g.Rows[0].Cells[4].Value);
            f.Close();
        }

        [Fact]
        public void StationOutIsRefusedWithoutACardProcessInHouse()
        {
            MES_StationOutBill f = Session.Open<MES_StationOutBill>();
            // A process number scanned before any card is refused.
            Enter(f, "txtHProcNo", "10");
            Assert.Equal("流转卡没有扫描，或者没有按回车键，请扫描流转卡或者在流转卡文本框中按回车键！", Ui.Told.Last());
            Enter(f, "txtHProcExchBillNo", "LOT1");
            // Process 20 exists on LOT1 but is the outsourced one (HSupFlag 1), so this in-house
            // scan rejects it.
            Enter(f, "txtHProcNo", "20");
            Assert.Equal("流水号错误，请重新输入！", Ui.Told.Last());
            // A save attempted after the rejected process scan stops because no process is set.
            Ui.Call(f, "cmdOK_Click");
            Assert.Equal("工序号没有扫描！", Ui.Told.Last());
            // None of the three refusals wrote a station-out row.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from Sc_StationOutBillMain")));
            f.Close();
        }

        [Fact]
        public void StationOutListOpensEditsAndPacksItsBillsAndHoldsAPackedOne()
        {
            // Edit and delete rights for admin are needed for the list's edit and delete actions
            // used below.
            Db.Exec("insert into Gy_UserRight (HUserName,HRightName) values ('admin','MES_StationOutBill_Edit'),('admin','MES_StationOutBill_Delete')");
            MES_StationOutBill f = ScanOut("10");
            Type(f, "txtHQty", "95");
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "cmdOK_Click");
            f.Close();
            MES_StationOutBillList l = Session.Open<MES_StationOutBillList>();
            DataGridView g = Query(l);
            Assert.Equal("LOT1|中心7|95", Cell(g, 0, "流转卡号") + "|" + Cell(g, 0, "工作中心") + "|" + Convert.ToInt32(Cell(g, 0, "数量")));
            // The edits are posted with BeginInvoke, so they run on the opened bill's own message
            // loop after it is showing; the bill switches to edit mode, saves 88 and closes
            // itself.
            Ui.OnModal(b => b.BeginInvoke((Action)(() =>
            {
                Ui.Call(b, "cmdXG_Click");
                Type(b, "txtHQty", "88");
                Ui.Call(b, "cmdOK_Click");
                b.Close();
            })));
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            Ui.Call(l, "dj_Click");
            Assert.Equal("单据列表已经发生变化,是否刷新", Ui.Told.Last());
            // A tick reloads the grid, so the row now shows the edited 88 in place of 95.
            Ui.Call(l, "timer1_Tick");
            Assert.Equal(88, Convert.ToInt32(Cell(g, 0, "数量")));

            g.Rows[0].Selected = true;
            // The packing bill is loaded by its timer with the selected out bill as its source,
            // then saved.
            Ui.OnModal(b => b.BeginInvoke((Action)(() =>
            {
                Ui.Call(b, "timer1_Tick");
                Ui.Call(b, "bc_Click");
                b.Close();
            })));
            Ui.Answer(DialogResult.OK);
            Ui.Call(l, "bzd_Click");
            // The pack line takes its quantity from the source out bill, type 3791, so it carries
            // 88.
            Assert.Equal(88, Convert.ToInt32(Db.Scalar("select HQty from Sc_PackUnionBillSub where HSourceBillType='3791'")));
            Ui.Answer(DialogResult.OK);
            Ui.Call(l, "sc_Click");
            // An out bill that is referenced by a pack line is refused for deletion.
            Assert.Equal("出站单已装箱，不能删除！", Ui.Told.Last());
            l.Close();
        }

        [Fact]
        public void StationInListOpensItsBillForEditingAndHoldsOneWhoseCardLeftTheStation()
        {
            Db.Exec("insert into Gy_UserRight (HUserName,HRightName) values ('admin','MES_StationInBill_Delete'),('admin','MES_StationInBill_Check')");
            // Two station-in bills for LOT1, entries 1 and 2; below, OUT1 marks entry 1 as having
            // left the station.
            Db.Exec("insert into Sc_StationInBillMain (HBillNo,HBillType,HDate,HProcExchInterID,HProcExchEntryID,HProcExchBillNo,HMaker) values ('IN1','3790','2026-12-14',10,1,'LOT1','admin'),('IN2','3790','2026-12-14',10,2,'LOT1','admin')");
            Db.Exec("insert into Sc_StationOutBillMain (HBillNo,HBillType,HProcExchInterID,HProcExchEntryID) values ('OUT1','3791',10,1)");
            MES_StationInBillList l = Session.Open<MES_StationInBillList>();
            DataGridView g = Query(l);
            // IN2 is listed on row 0, ahead of IN1; center and order number are taken from the
            // card's entry 2.
            Assert.Equal("IN2|中心7|ORD-1", Cell(g, 0, "单据号") + "|" + Cell(g, 0, "工作中心") + "|" + Cell(g, 0, "订单跟踪号"));
            Ui.OnModal(b => b.BeginInvoke((Action)(() =>
            {
                Ui.Call(b, "timer1_Tick");
                // The bill opened from the list has its header enabled, which means it is in edit
                // mode.
                Assert.True(Ui.Get<GroupBox>(b, "gbUp").Enabled);
                Type(b, "txtHRemark", "改");
                Ui.Call(b, "bc_Click");
                b.Close();
            })));
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            Ui.Call(l, "dj_Click");
            Assert.Equal("改", Db.Scalar("select HRemark from Sc_StationInBillMain where HBillNo='IN2'"));

            // Row 1 is IN1; its card process (entry 1) already has OUT1, so the delete is refused
            // and the message names the bill.
            g.CurrentCell = g.Rows[1].Cells[Xt_BaseBillFun.Fun_GetCol("单据号", g)];
            Ui.Answer(DialogResult.OK);
            Ui.Call(l, "sc_Click");
            Assert.Equal("流转卡已出站(IN1)，不能删除！", Ui.Told.Last());
            g.CurrentCell = g.Rows[0].Cells[Xt_BaseBillFun.Fun_GetCol("单据号", g)];
            // IN2 is checked first, so the later delete is refused because of the check, not
            // because of an out bill.
            Ui.Call(l, "sh_Click");
            Ui.Answer(DialogResult.OK);
            Ui.Call(l, "sc_Click");
            Assert.Equal("单据已经审核,不能删除！", Ui.Told.Last());
            l.Close();
        }

        [Fact]
        public void StationInBillTakesAFlowCardProcessAsItsSource()
        {
            Sc_StationInBill f = Session.Open<Sc_StationInBill>();
            Ui.Call(f, "timer1_Tick");
            // The row is picked by its hsubid value of 2, so the choice is correct whichever order
            // the picker lists the two card processes in.
            Ui.OnModal(d => { DataGridView g = Ui.Get<DataGridView>(d, "grdMain"); g.Rows[Convert.ToInt32(Cell(g, 0, "hsubid")) == 2 ? 0 : 1].Selected = true; d.DialogResult = DialogResult.OK; });
            Ui.Call(f, "cmdHProcExchBillNo_Click");
            // The screen fills in the card number, HInterID 10 and entry 2 taken from the picked
            // row.
            Assert.Equal("LOT1|10|2", Text(f, "txtHProcExchBillNo") + "|" + Text(f, "txtHProcExchInterID") + "|" + Text(f, "txtHProcExchEntryID"));
            f.Close();
        }

        [Fact]
        public void EntrustBillTakesOnlyAnOutsourcedCardProcess()
        {
            MES_StationEntrustInBill f = Session.Open<MES_StationEntrustInBill>();
            Enter(f, "txtHProcExchBillNo", "LOT1");
            Enter(f, "txtHProcNo", "10");
            // Process 10 is in house, so the outsourcing screen refuses it.
            Assert.Equal("流转卡没有此委外工序，请重新输入！", Ui.Told.Last());
            Enter(f, "txtHProcNo", "20");
            Ui.Call(f, "bc_Click");
            // With a valid outsourced process, the save still stops until a supplier is given.
            Assert.Equal("供应商没有选择！", Ui.Told.Last());
            Enter(f, "txtHSupID", "S4");
            Type(f, "txtHQty", "100");
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "bc_Click");
            // Saved with type 3792, entry 2, supplier 4 (S4) and quantity 100; the process name 电镀
            // comes from process 20.
            Assert.Equal("3792|2|4|100|电镀", string.Join("|", Db.Table("select HBillType,HProcExchEntryID,HSupID,round(HQty) from Sc_StationInBillMain").Rows[0].ItemArray) + "|" + Text(f, "txtHProcID"));
            // The scanned process number stays on the screen after the save.
            Assert.Equal("20", Text(f, "txtHProcNo"));
            f.Close();
        }
    }
}
