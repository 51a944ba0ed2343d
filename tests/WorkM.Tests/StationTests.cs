// Station bills (进站/出站/委外发出/委外接收), packing (生产包装单, 生产分包单), material loading (上料单) and
// the flow card's relation quantities, through their screens; then the rules the station bills rest on.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DAL;
using DBUtility;
using Xunit;

namespace WorkM.Tests
{
    /// <summary>
    /// Runs the station, packing and loading screens on top of the data set by BaseData, then calls
    /// the stored procedures and views the station bills rely on.
    /// </summary>
    public class StationTests : IClassFixture<FreshDb>
    {
        /// <summary>
        /// Runs before every test, because xUnit makes a new instance for each test method.
        /// </summary>
        public StationTests()
        {
            BaseData();
        }

        /// <summary>Empty tables, then base data and a flow card LOT1: process 10 (钻孔) in house, 20 (电镀) outsourced.</summary>
        internal static void BaseData()
        {
            // Messages are cleared together with the tables, so any Told.Last() check sees only
            // what this test produced.
            Db.Clear();
            Ui.Told.Clear();
            // The ids the tests rely on are material 5, unit 1, employee 3, supplier 4, center 7
            // and card 10. The card quantity of 100 against process 10's 200 gives a rate of 2,
            // and HSupFlag 0 or 1 marks a process as in house or outsourced.
            Db.Exec("insert into Gy_Material (HItemID,HNumber,HName,HModel,HUnitID) values (5,'M5','板5','x',1); insert into Gy_Unit values (1,'pcs','个');" +
                "insert into Gy_Process (HItemID,HNumber,HName) values (1,'P1','钻孔'),(2,'P2','电镀'); insert into Gy_WorkCenter (HItemID,HNumber,HName) values (7,'C7','中心7');" +
                "insert into Gy_Employee (HItemID,HNumber,HName) values (3,'E3','张三'); insert into Gy_Supplier (HItemID,HNumber,HName) values (4,'S4','外协4');" +
                "insert into Sc_ProcessExchangeBillMain (HInterID,HBillNo,HBillType,HMaterID,HQty,HICMOBillNo,HICMOInterID,HOrderProcNO) values (10,'LOT1','3772',5,100,'MO1',9,'ORD-1');" +
                "insert into Sc_ProcessExchangeBillSub (HInterID,HEntryID,HProcNo,HProcID,HCenterID,HQty,HSupFlag) values (10,1,10,1,7,200,0),(10,2,20,2,7,100,1)");
        }

        internal static string Text(Form f, string sName) { return Ui.Get<Control>(f, sName).Text; }
        internal static void Type(Form f, string sName, string sText) { Ui.Get<Control>(f, sName).Text = sText; }
        /// <summary>
        /// Finds the column by its header text through Fun_GetCol, so tests address columns by
        /// their shown names, not by index.
        /// </summary>
        internal static object Cell(DataGridView g, int iRow, string sCol) { return g.Rows[iRow].Cells[Xt_BaseBillFun.Fun_GetCol(sCol, g)].Value; }

        /// <summary>
        /// Registers an OK click for the query dialog that timer2 opens, then lets timer1 fill the
        /// grid; the handler has to be in place before timer2 runs.
        /// </summary>
        internal static DataGridView Query(Form oList)
        {
            Ui.OnModal(d => Ui.Call(d, "cmdOK_Click"));
            Ui.Call(oList, "timer2_Tick");
            Ui.Call(oList, "timer1_Tick");
            return Ui.Get<DataGridView>(oList, "grdMain");
        }

        private static void Right(params string[] sRights)
        {
            // Grants each right to the current user, one insert per name; the names are placed
            // straight into the SQL text.
            foreach (string s in sRights) Db.Exec("insert into Gy_UserRight (HUserName,HRightName) values ('" + Pub_Class.ClsPub.CurUserName + "','" + s + "')");
        }

        [Fact]
        public void StationInBillIsSavedShownCopiedBrowsedEditedAndDeleted()
        {
            Sc_StationInBill f = Session.Open<Sc_StationInBill>();
            Ui.Call(f, "timer1_Tick");
            // The process is set only by its Tag; the saved bill reads ids from the Tag, not from
            // the text shown.
            Ui.Get<TextBox>(f, "txtHProcID").Tag = "2";
            Type(f, "txtHProcExchBillNo", "LOT1");
            Type(f, "txtHRemark", "r1");
            // an operator picked, then cleared by hand, is not saved
            Type(f, "txtHEmpID", "张三");
            Ui.Get<TextBox>(f, "txtHEmpID").Tag = "3";
            Type(f, "txtHEmpID", "");
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "bc_Click");
            Assert.Equal("单据存盘完毕!单据号:3790000001", Ui.Told.Last());
            // The operator's Tag was 3, but emptying the text leads to 0 being saved.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select HEmpID from Sc_StationInBillMain")));
            Assert.Equal("LOT1|r1|3790", string.Join("|", Db.Table("select HProcExchBillNo,HRemark,HBillType from Sc_StationInBillMain").Rows[0].ItemArray));

            // The copy keeps the header values, so saving it again creates a second bill,
            // 3790000002.
            Ui.Call(f, "fz_Click");
            Assert.Equal("r1", Text(f, "txtHRemark"));
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "bc_Click");
            // Navigation goes first (sz), next (xyz), previous (syz), last (mz); with two bills,
            // last is 3790000002 again.
            Ui.Call(f, "sz_Click");
            Assert.Equal("3790000001", Text(f, "txtHBillNo"));
            Ui.Call(f, "xyz_Click");
            Assert.Equal("3790000002", Text(f, "txtHBillNo"));
            Ui.Call(f, "syz_Click");
            Ui.Call(f, "mz_Click");
            Assert.Equal("3790000002", Text(f, "txtHBillNo"));

            Ui.Call(f, "xg_Click");
            Type(f, "txtHRemark", "r2");
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "bc_Click");
            Assert.Equal("r2", Db.Scalar("select HRemark from Sc_StationInBillMain where HBillNo='3790000002'"));
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            // Deleting the current bill leaves one row, and the screen moves back to 3790000001.
            Ui.Call(f, "sc_Click");
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from Sc_StationInBillMain")));
            Assert.Equal("3790000001", Text(f, "txtHBillNo"));
            f.Close();
        }

        [Fact]
        public void StationInBillIsCheckedClosedVoidedAndACheckedOneIsNotEdited()
        {
            Db.Exec("insert into Sc_StationInBillMain (HBillNo,HBillType,HDate) values ('IN1','3790','2026-12-14')");
            Sc_StationInBill f = Session.Open<Sc_StationInBill>();
            Ui.Call(f, "sz_Click");
            Ui.Call(f, "sh_Click");
            Ui.Call(f, "xg_Click");
            // The check in the line above blocks editing.
            Assert.Equal("此单据已经被审核，不允许修改", Ui.Told.Last());
            Ui.Call(f, "gb_Click");
            // Closing sets HBillStatus to 2 and records the current user as the closer.
            Assert.Equal("2" + Pub_Class.ClsPub.CurUserName, Db.Scalar("select concat(HBillStatus,HCloseMan) from Sc_StationInBillMain"));
            Ui.Call(f, "hf_Click");
            Ui.Call(f, "qsh_Click");
            Ui.Call(f, "zf_Click");
            // After reopening and unchecking, voiding leaves status 3, an empty checker and the
            // current user as voider.
            Assert.Equal("3||" + Pub_Class.ClsPub.CurUserName, Db.Scalar("select concat_ws('|',HBillStatus,HChecker,HDeleteMan) from Sc_StationInBillMain"));
            Ui.Call(f, "zc_Click");
            // Restoring a voided bill sets the status back to 0.
            Assert.Equal("0", Db.Scalar("select HBillStatus from Sc_StationInBillMain").ToString());
            f.Close();
        }

        [Fact]
        public void StationOutBillIsSavedAndChecked()
        {
            Sc_StationOutBill f = Session.Open<Sc_StationOutBill>();
            Ui.Call(f, "timer1_Tick");
            Ui.Get<TextBox>(f, "txtHMaterID").Tag = "5";
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "bc_Click");
            Ui.Call(f, "sh_Click");
            // Checking sets HBillStatus to 1; HMaterID 5 is taken from the Tag.
            Assert.Equal("3791|5|1", string.Join("|", Db.Table("select HBillType,HMaterID,HBillStatus from Sc_StationOutBillMain").Rows[0].ItemArray));
            f.Close();
        }

        [Fact]
        public void PackDoubleBillIsSavedShownAndChecked()
        {
            Right("Sc_PackDoubleBill_Check");
            OAM.Sc_PackDoubleBill f = Session.Open<OAM.Sc_PackDoubleBill>();
            Ui.Call(f, "timer1_Tick");
            Type(f, "txtHMaterID", "板5");
            Ui.Get<TextBox>(f, "txtHMaterID").Tag = "5";
            DataGridView g = Ui.Get<DataGridView>(f, "grdMain");
            g.Rows[0].Cells[OAM.Sc_PackDoubleBill.HMaterIDCol].Value = 5;
            g.Rows[0].Cells[OAM.Sc_PackDoubleBill.HQtyCol].Value = 4;
            // Row 0 is a full line: material 5, quantity 4, new pack code BOX2.
            g.Rows[0].Cells[OAM.Sc_PackDoubleBill.HBarCode_PackNewCol].Value = "BOX2";
            // F7 on a line's material, the picker cancelled: the line keeps no material
            g.Rows[1].Cells[OAM.Sc_PackDoubleBill.HMaterIDCol].Value = 5;
            Ui.Call(f, "Sub_GridKey", 118, 1, (int)OAM.Sc_PackDoubleBill.HMaterNumberCol, new DataGridViewTextBoxEditingControl());
            // The material cell holds the string "0" after the cancelled pick, not the 5 it held
            // before.
            Assert.Equal("0", g.Rows[1].Cells[OAM.Sc_PackDoubleBill.HMaterIDCol].Value);
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "bc_Click");
            Assert.Equal("板5", Text(f, "txtHMaterID"));
            // After saving, the line shows the material number M5 that was looked up from id 5.
            Assert.Equal("M5|4|BOX2", string.Join("|", g.Rows[0].Cells[OAM.Sc_PackDoubleBill.HMaterNumberCol].Value, g.Rows[0].Cells[OAM.Sc_PackDoubleBill.HQtyCol].Value, g.Rows[0].Cells[OAM.Sc_PackDoubleBill.HBarCode_PackNewCol].Value));
            Ui.Call(f, "sh_Click");
            Assert.Equal(Pub_Class.ClsPub.CurUserName, Text(f, "txtHChecker"));
            f.Close();
        }

        [Fact]
        public void MaterToSourceBillKeepsItsEntriesAndRefusesAZeroQuantity()
        {
            Right("Sc_MaterToSourceBill_Edit");
            Db.Exec("insert into Gy_Source (HItemID,HNumber,HName) values (6,'S6','线6')");
            Sc_MaterToSourceBill f = Session.Open<Sc_MaterToSourceBill>();
            Ui.Call(f, "timer1_Tick");
            Type(f, "txtHICMOInterID", "9");
            Ui.Get<TextBox>(f, "txtHSourceID").Tag = "6";
            Ui.Call(f, "initGrid");
            DataGridView g = Ui.Get<DataGridView>(f, "grdMain");
            g.Rows[0].Cells[Sc_MaterToSourceBill.HMaterIDCol].Value = 5;
            g.Rows[0].Cells[Sc_MaterToSourceBill.HUnitIDCol].Value = 1;
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "bc_Click");
            // The line number in the message counts from 1, and the empty quantity counts as 0.
            Assert.Equal("第1行，数量不能为0或者小于0", Ui.Told.Last());
            g.Rows[0].Cells[Sc_MaterToSourceBill.HQtyCol].Value = 4;
            Ui.Answer(DialogResult.OK);
            Ui.Call(f, "bc_Click");
            Assert.Equal("线6", Text(f, "txtHSourceID"));
            // The unit name 个 and the number M5 are looked up from ids 1 and 5 after saving.
            Assert.Equal("M5|个|4", string.Join("|", g.Rows[0].Cells[Sc_MaterToSourceBill.HMaterNumberCol].Value, g.Rows[0].Cells[Sc_MaterToSourceBill.HUnitNameCol].Value, g.Rows[0].Cells[Sc_MaterToSourceBill.HQtyCol].Value));
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from Sc_MaterToSourceBillSub where HMaterID=5 and HQty=4")));
            f.Close();
        }

        [Fact]
        public void PackUnionBillPacksOutBillsUnderANewTrayCode()
        {
            // One station-out bill (HInterID 31, quantity 88) for card 10, entry 2, used as the
            // source of both pack bills.
            Db.Exec("insert into Sc_StationOutBillMain (HInterID,HBillNo,HBillType,HMaterID,HQty,HProcExchInterID,HProcExchEntryID) values (31,'O1','3791',5,88,10,2)");
            for (int i = 1; i <= 2; i++)
            {
                Sc_PackUnionBill f = new Sc_PackUnionBill();
                // The source has to be added before Show, because the timer reads it to fill the
                // grid.
                f.oBillSelectColl.Add(new BillSelect { BillMainID = 31, BillSubID = 0, BillType = "3791" });
                f.Show();
                Ui.Call(f, "timer1_Tick");
                Assert.Equal("M5|88.00|O1", string.Join("|", Cell(Ui.Get<DataGridView>(f, "grdMain"), 0, "物料代码"), Cell(Ui.Get<DataGridView>(f, "grdMain"), 0, "数量"), Cell(Ui.Get<DataGridView>(f, "grdMain"), 0, "源单单号")));
                // The tray code is "00B", today's date as yyMMdd, then a four-digit count; the
                // first run gives 0001 and the second 0002.
                string sTray = "00B" + DateTime.Today.ToString("yyMMdd") + i.ToString("0000");
                Assert.Equal(sTray, Text(f, "txtHBarCode_Pack"));
                Ui.Answer(DialogResult.OK);
                Ui.Call(f, "bc_Click");
                Assert.Equal("3783|" + sTray + "|31|3791|88", string.Join("|", Db.Table("select m.HBillType,m.HBarCode_Pack,s.HSourceInterID,s.HSourceBillType,round(s.HQty) from Sc_PackUnionBillMain m join Sc_PackUnionBillSub s on s.HInterID=m.HInterID order by m.HInterID desc").Rows[0].ItemArray));
                f.Close();
            }
            // Each save wrote one barcode row of type 托盘条码, so two rows in all.
            Assert.Equal("托盘条码,托盘条码", Db.Scalar("select group_concat(HBarCodeType) from Gy_BarCodeBill"));
        }

        [Fact]
        public void BarCodeEditKeepsTheCodesOfThePackBill()
        {
            Sc_PackUnionBill f = Session.Open<Sc_PackUnionBill>();
            Ui.Call(f, "timer1_Tick");
            Ui.OnModal(b => b.BeginInvoke((Action)(() =>
            {
                DataGridView g = Ui.Get<DataGridView>(b, "grdMain");
                Type(b, "txtHBarCodeType", "BOX9");
                g.Rows.Add("BC1", "M5", "", "3");
                // MX is not a material in the base data, so the first save is refused on row 2;
                // once that row is removed the second save succeeds.
                g.Rows.Add("BC2", "MX", "", "1");
                Ui.Call(b, "bc_Click");
                g.Rows.RemoveAt(1);
                Ui.Call(b, "bc_Click");
            })));
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            Ui.Call(f, "tm_Click");
            Assert.Contains("第2行，物料代码不存在！", Ui.Told);
            Assert.Equal("BOX9", Text(f, "txtHBarCode_Pack"));
            Assert.Equal("BC1", Cell(Ui.Get<DataGridView>(f, "grdMain"), 0, "产品条码"));
            // The barcode row keeps the pack bill's number as its source and the quantity 3.
            Assert.Equal("BC1|" + Text(f, "txtHBillNo") + "|3", string.Join("|", Db.Table("select HBarCode,HSourceBillNo,round(HQty) from Gy_BarCodeBill").Rows[0].ItemArray));
            f.Close();
        }

        [Fact]
        public void EntrustBillsGoOnADeliveryNoteAndAReceivedOneIsNotPutOnAnother()
        {
            ClsSc_StationEntrustInBill oIn = new ClsSc_StationEntrustInBill();
            oIn.omodel.HBillNo = "E1";
            oIn.omodel.HProcExchInterID = 10;
            oIn.omodel.HProcExchEntryID = 2;
            oIn.omodel.HProcExchBillNo = "LOT1";
            oIn.omodel.HMaterID = 5;
            oIn.omodel.HSupID = 4;
            oIn.omodel.HQty = 100;
            oIn.omodel.HPNL = 25;
            string sInfo = "";
            // The bill is added through the class itself, without a screen; on failure sInfo holds
            // the reason and becomes the assertion message.
            Assert.True(oIn.AddBill(ref sInfo), sInfo);
            MES_StationEntrustInBillList l = Session.Open<MES_StationEntrustInBillList>();
            DataGridView g = Query(l);
            // Nothing has been received yet, so the received good PNL count is 0.
            Assert.Equal("E1|外协4|ORD-1|0", string.Join("|", Cell(g, 0, "单据号"), Cell(g, 0, "供应商"), Cell(g, 0, "订单跟踪号"), Convert.ToInt32(Cell(g, 0, "已接收合格PNL数"))));
            g.Rows[0].Selected = true;
            Ui.Call(l, "fahuo_Click");
            // The delivery note number is today's date as yyyyMMdd followed by -0001 for the first
            // note of the day.
            string sNote = DateTime.Today.ToString("yyyyMMdd") + "-0001";
            Assert.Equal(sNote, Db.Scalar("select HInnerBillNo from Sc_StationInBillMain"));
            // The print procedure returns the note's lines in table 0 and its header in table 1.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("exec h_p_MES_StationEntrustInBillPrint '" + sNote + "'", "p");
            Assert.Equal("E1|100", ds.Tables[0].Rows[0]["单据号"] + "|" + Convert.ToInt32(ds.Tables[0].Rows[0]["发出数量"]));
            Assert.Equal("外协4|" + sNote, ds.Tables[1].Rows[0]["供应商"] + "|" + ds.Tables[1].Rows[0]["发货单号"]);

            // printed with the screen's header fields and its selected rows
            g.Rows[0].Selected = true;
            string sPrint = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print", "Blank.txt");
            // The old print file is deleted first, so reading it afterwards proves that this print
            // wrote it.
            File.Delete(sPrint);
            Ui.Answer(DialogResult.OK);
            Ui.Call(l, "dy_Click");
            string sPage = File.ReadAllText(sPrint);
            Assert.Contains("供应商=外协4", sPage);
            // E1 must appear after the [明细] marker, in the detail part of the page rather than the
            // header.
            Assert.Contains("E1", sPage.Substring(sPage.IndexOf("[明细]")));

            ClsSc_StationEntrustOutBill oOut = new ClsSc_StationEntrustOutBill();
            oOut.omodel.HBillNo = "R1";
            oOut.omodel.HProcExchInterID = 10;
            oOut.omodel.HProcExchEntryID = 2;
            oOut.omodel.HSupID = 4;
            // A receipt of 24 good PNL against the same card process, entry 2, and supplier 4.
            oOut.omodel.HPNL = 24;
            Assert.True(oOut.AddBill(ref sInfo), sInfo);
            Ui.Call(l, "timer1_Tick");
            // After a tick the list shows the received 24 against the sent bill.
            Assert.Equal(24, Convert.ToInt32(Cell(g, 0, "已接收合格PNL数")));
            g.Rows[0].Selected = true;
            Ui.Call(l, "fahuo_Click");
            // A sent bill that already has a receipt cannot be put on another delivery note.
            Assert.Equal("选择的发出单已经被接收不能编制!", Ui.Told.Last());
            l.Close();
        }

        [Fact]
        public void EntrustBillOpensFromItsListAndAChangeRefreshesTheList()
        {
            Db.Exec("insert into Sc_StationOutBillMain (HBillNo,HBillType,HDate,HProcExchInterID,HProcExchEntryID,HProcExchBillNo,HSupID,HQty,HPNL) values ('R1','3793','2026-12-14',10,2,'LOT1',4,96,24)");
            MES_StationEntrustOutBillList l = Session.Open<MES_StationEntrustOutBillList>();
            DataGridView g = Query(l);
            Assert.Equal("R1|外协4|24", string.Join("|", Cell(g, 0, "单据号"), Cell(g, 0, "供应商"), Convert.ToInt32(Cell(g, 0, "合格PNL数"))));
            Ui.OnModal(b => b.BeginInvoke((Action)(() =>
            {
                // The bill opened from the list has its header enabled, so it is in edit mode.
                Assert.True(Ui.Get<GroupBox>(b, "gbUp").Enabled);
                Assert.Equal("R1|外协4", Text(b, "txtHBillNo") + "|" + Text(b, "txtHSupName"));
                Type(b, "txtHQty", "97");
                Ui.Call(b, "bc_Click");
                b.Close();
            })));
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            Ui.Call(l, "dj_Click");
            Assert.Equal("单据列表已经发生变化,是否刷新", Ui.Told.Last());
            // The edit saved 97 in place of 96.
            Assert.Equal(97, Convert.ToInt32(Db.Scalar("select HQty from Sc_StationOutBillMain")));
            l.Close();
        }

        [Fact]
        public void EntrustListsExportEveryRow()
        {
            Db.Exec("insert into Sc_StationInBillMain (HBillNo,HBillType,HProcExchInterID,HProcExchEntryID,HProcExchBillNo,HSupID,HQty) values ('E1','3792',10,2,'LOT1',4,60),('E2','3792',10,2,'LOT1',4,40)");
            Db.Exec("insert into Sc_StationOutBillMain (HBillNo,HBillType,HProcExchInterID,HProcExchEntryID,HProcExchBillNo,HSupID,HQty) values ('R1','3793',10,2,'LOT1',4,50),('R2','3793',10,2,'LOT1',4,30)");
            foreach (Form l in new Form[] { Session.Open<MES_StationEntrustInBillList>(), Session.Open<MES_StationEntrustOutBillList>() })
            {
                Query(l);
                Ui.Call(l, "dc_Click");
                Form oPreview = Application.OpenForms.Cast<Form>().Last();
                // Each list exports both of its rows; the preview text must contain "[明细] 2".
                Assert.Contains("[明细] 2", oPreview.Controls[0].Text);
                oPreview.Close();
                l.Close();
            }
        }

        [Fact]
        public void RelationQuantitiesAreSummedPerCardProcess()
        {
            // Process 10 (entry 1) gets two station-ins; process 20 (entry 2) is sent out twice,
            // 60 + 40.
            Db.Exec("insert into Sc_StationInBillMain (HBillNo,HBillType,HProcExchInterID,HProcExchEntryID,HQty) values ('I1','3790',10,1,0),('I2','3790',10,1,0),('E1','3792',10,2,60),('E2','3792',10,2,40)");
            // Entry 1 is scanned out twice: 150 + 40 = 190 good, 5 + 3 = 8 scrapped, 1 + 2 = 3 bad
            // PNL; entry 2 receives 90.
            Db.Exec("insert into Sc_StationOutBillMain (HBillNo,HBillType,HProcExchInterID,HProcExchEntryID,HQty,HWasterQty,HBadPNL) values ('O1','3791',10,1,150,5,1),('O2','3791',10,1,40,3,2),('R1','3793',10,2,90,0,0)");
            Sc_ProcExchBilltransRelationQty f = new Sc_ProcExchBilltransRelationQty();
            // keyitem selects card 10 and must be set before Show, because the timer loads that
            // card's processes.
            f.keyitem = 10;
            f.Show();
            Ui.Call(f, "timer1_Tick");
            DataGridView g = Ui.Get<DataGridView>(f, "grdMain");
            Assert.Equal(2, g.RowCount);
            // Row 0 is process 10: 2 entries, 190 good, 8 scrapped, 3 bad PNL, nothing sent out or
            // received.
            Assert.Equal("2|190|8|3|0|0", string.Join("|", new[] { "进站次数", "出站合格数量", "报废数量", "不良PNL数", "委外发出数量", "委外接收数量" }.Select(s => Convert.ToInt32(Cell(g, 0, s)))));
            // Row 1 is process 20: no station scans, 100 sent out and 90 received.
            Assert.Equal("0|0|100|90", string.Join("|", new[] { "进站次数", "出站合格数量", "委外发出数量", "委外接收数量" }.Select(s => Convert.ToInt32(Cell(g, 1, s)))));
            f.Close();
        }

        private static string DelCtrl(string sKind, string sBillNo)
        {
            // Runs the delete check for an In or Out station bill and returns the first cell of
            // its first result table.
            DataTable dt = new SQLHelper.ClsCN().RunProcReturn("exec h_p_MES_Station" + sKind + "Bill_DelCtrl '" + sBillNo + "'", "c").Tables[0];
            return dt.Rows[0][0].ToString();
        }

        [Fact]
        public void AStationBillIsHeldOnceTheCardWentOnAndTheListsKeepTheirOwnBillTypes()
        {
            Db.Exec("insert into Sc_StationInBillMain (HBillNo,HBillType,HProcExchInterID,HProcExchEntryID) values ('I1','3790',10,1),('I2','3790',10,2),('E2','3792',10,2)");
            Db.Exec("insert into Sc_StationOutBillMain (HInterID,HBillNo,HBillType,HProcExchInterID,HProcExchEntryID) values (1,'O1','3791',10,1),(2,'O2','3791',10,2)");
            // I1 is held because its card process already has O1; I9 is not a bill and gives 0.
            Assert.Equal("2|0", DelCtrl("In", "I1") + "|" + DelCtrl("In", "I9"));
            // O1 (process 10) is held by the station-in at process 20; O2 (the last process) is free until packed
            Assert.Equal("2|0", DelCtrl("Out", "O1") + "|" + DelCtrl("Out", "O2"));
            Db.Exec("insert into Sc_PackUnionBillSub (HInterID,HSourceInterID,HSourceBillType) values (1,2,'3791')");
            // The pack line that points to HInterID 2 with type 3791 now holds O2.
            Assert.Equal("2", DelCtrl("Out", "O2"));

            // Each list view shows only its own bill types: the station-in list has the 3790 bills
            // I1 and I2 but not E2 (3792), and the entrust-out list is empty because no 3793 bill
            // exists.
            Assert.Equal("I1,I2", Db.Scalar("select group_concat(单据号 order by 单据号) from h_v_MES_StationInBillList"));
            Assert.Equal("E2", Db.Scalar("select group_concat(单据号) from h_v_MES_StationEntrustInBillList"));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from h_v_MES_StationEntrustOutBillList")));
            // 计价系数: the process's quantity over the card's; none for a process the card lacks
            Assert.Equal("2.0000", new SQLHelper.ClsCN().RunProcReturn("exec h_p_Sc_GetRateByOrderProcNo_New 10, 1", "r").Tables[0].Rows[0][0].ToString());
            Assert.Equal(0, new SQLHelper.ClsCN().RunProcReturn("exec h_p_Sc_GetRateByOrderProcNo_New 10, 9", "r").Tables[0].Rows.Count);
        }
    }
}
