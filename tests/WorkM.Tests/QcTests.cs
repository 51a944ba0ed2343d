/*
 * Tests the quality inspection bills, the nonconforming-product review bill, and that bill's list
 * and query screens. The constructor clears the database, grants admin five rights for each of six
 * screens, and seeds two check items and one material; each test inserts any further rows it
 * needs. The small helpers wrap the shared Ui and Db helpers. Printed clears the print folder
 * before it prints, so a test can then read back the single file in it. Each test calls the
 * screens' handlers by name in the order a user would press them, then asserts on the message
 * shown last and on rows queried directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using Xunit;

namespace WorkM.Tests
{
    /// <summary>The quality inspection bills and the nonconforming-product review bill, list and query.</summary>
    public class QcTests : IClassFixture<FreshDb>
    {
        public QcTests()
        {
            Db.Clear();
            // Each of these six screens gets five rights, e.g. QC_FirstPieceCheckBill_Edit through
            // QC_FirstPieceCheckBill_Drop, so admin passes every rights check until a test removes
            // one.
            string[] sScreens = { "QC_FirstPieceCheckBill", "QC_LastPieceCheckBill", "QC_POStockInCheckBill", "QC_ProcessCheckBill", "QC_ProdReportCheckBill", "QC_NoPassProdCheckBill" };
            Db.Exec("insert into Gy_UserRight (HUserName, HRightName) values " + string.Join(",", sScreens.SelectMany(p =>
                new[] { "_Edit", "_Check", "_Close", "_Delete", "_Drop" }.Select(r => "('admin','" + p + r + "')"))));
            // Check items 7 and 8 and material 5 are the IDs the tests put into line and header
            // cells later.
            Db.Exec("insert into Gy_QCCheckItem (HItemID, HNumber, HName) values (7, 'I7', '外径'), (8, 'I8', '长度')");
            Db.Exec("insert into Gy_Material (HItemID, HNumber, HName, HModel) values (5, 'M5', '螺栓', 'M8')");
        }

        private static T Open<T>() where T : Form
        {
            T oForm = Session.Open<T>();
            // Runs the form's tick handler directly, so the set-up it does is finished before the
            // test acts.
            Ui.Call(oForm, "timer1_Tick");
            return oForm;
        }

        private static DataGridView Grid(Form oForm)
        {
            return Ui.Get<DataGridView>(oForm, "grdMain");
        }

        private static string Text(Form oForm, string sBox)
        {
            return Ui.Get<Control>(oForm, sBox).Text;
        }

        private static string Rows(string sSql)
        {
            // Joins fields with "," and rows with ";", so a NULL or empty field shows as nothing,
            // e.g. "1,admin,,".
            return string.Join(";", Db.Table(sSql).Rows.Cast<System.Data.DataRow>().Select(r => string.Join(",", r.ItemArray)));
        }

        /// <summary>Previews, then prints, through the first template; returns what preview showed.</summary>
        private static string Printed(Form oForm)
        {
            string sPrint = Path.Combine(ClsPub.AppPath, "Print");
            // Removes the print folder so that a later Directory.GetFiles(...).Single() sees just
            // the file from this print.
            if (Directory.Exists(sPrint)) Directory.Delete(sPrint, true);
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            Ui.Call(oForm, "yl_Click");
            // The preview message is taken before dy_Click runs, because printing can add messages
            // of its own.
            string sPreview = Ui.Told.Last();
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "dy_Click");
            return sPreview;
        }

        [Fact]
        public void FirstPieceBillTakesItsItemsFromACheckProjectAndSavesTheRowsWithAnItem()
        {
            Db.Exec("insert into Gy_QCCheckProject (HItemID, HNumber, HName) values (3, 'P3', '首检方案')");
            // Project 3 carries two items with standard, maximum and unit; picking the project
            // must fill one grid row per item in this order.
            Db.Exec("insert into Gy_QCCheckProjectSub (HInterID, HQCCheckItemID, HQCStd, HQCStdMax, HQCUnit) values (3, 7, '10±0.1', '10.1', 'mm'), (3, 8, '20', '20', 'mm')");
            QC_FirstPieceCheckBill oForm = Open<QC_FirstPieceCheckBill>();
            Ui.Call(oForm, "xz_Click");
            Ui.Answer(DialogResult.OK);
            // The OK answer goes to the project picker, which then loads the project's items into
            // the lines.
            Ui.Call(oForm, "cmdHQCCheckProjectID_Click");
            // a red/blue switch cancelled at the unsaved-bill prompt keeps the entry
            Ui.Call(oForm, "redblue_Click");
            Assert.Equal("单据尚未保存,确定要更换红蓝字?", Ui.Told.Last());
            DataGridView grd = Grid(oForm);
            Assert.Equal("首检方案", Text(oForm, "txtHQCCheckProjectID"));
            Assert.Equal(new object[] { "外径", "长度", null }, Enumerable.Range(0, 3).Select(i => grd.Rows[i].Cells[QC_FirstPieceCheckBill.HQCCheckItemNameCol].Value));
            // Blanking row 0's item ID means that row is not saved, although its name still shows
            // until the save.
            grd.Rows[0].Cells[QC_FirstPieceCheckBill.HQCCheckItemIDCol].Value = "";
            grd.Rows[1].Cells[QC_FirstPieceCheckBill.HResultCol].Value = "合格";
            Ui.Call(oForm, "bc_Click");
            // Only row 1 is stored, under entry ID 2 (row index plus one), with standard, maximum
            // and unit taken from the project and the result typed in.
            Assert.Equal("2,20,20,mm,合格", Rows("select HEntryID, HQCStd, HMax, HUnit, HResult from QC_FirstPieceCheckBillSub"));
            // After the reload row 0 is empty and the saved line sits back in row 1, matching its
            // entry ID 2.
            Assert.Equal(new object[] { null, "长度" }, Enumerable.Range(0, 2).Select(i => grd.Rows[i].Cells[QC_FirstPieceCheckBill.HQCCheckItemNameCol].Value));
            // preview and print show it (the printing stand-in writes the page to a file)
            Assert.StartsWith("打印预览", Printed(oForm));
            Assert.Contains("单据号=" + Text(oForm, "txtHBillNo"), File.ReadAllText(Directory.GetFiles(Path.Combine(ClsPub.AppPath, "Print")).Single()));
        }

        [Fact]
        public void FirstPieceBillOpenedFromAStationInBillTakesItsProductOrderAndFlowCard()
        {
            Db.Exec("insert into Sc_ProcessExchangeBillMain (HInterID, HBillNo, HQty) values (40, 'LZK-40', 120)");
            Db.Exec("insert into Sc_StationInBillMain (HInterID, HBillNo, HMaterID, HICMOInterID, HICMOBillNo, HICMOQty, HProcExchInterID, HProcExchBillNo, HProcExchEntryID) values (9, 'JZ-9', 5, 30, 'MO-30', 500, 40, 'LZK-40', 2)");
            Session.Start();
            QC_FirstPieceCheckBill oForm = new QC_FirstPieceCheckBill();
            // The source ID, type code and Copy status are set before Show and before the tick, so
            // the tick finds them and takes the station-in bill over.
            oForm.HSourceInterID_Main = 9;
            oForm.HSourceBillType_Main = "3790";
            oForm.BillStatus = ClsPub.Enum_BillStatus.Copy;
            oForm.Show();
            Ui.Call(oForm, "timer1_Tick");
            // The flow-card quantity 120 comes from the process exchange bill, not from the
            // station-in bill, which holds the work order quantity 500 instead.
            Assert.Equal("M5/螺栓/LZK-40/120", Text(oForm, "txtHMaterID") + "/" + Text(oForm, "txtHMaterName") + "/" + Text(oForm, "txtHProcExchBillNo") + "/" + Text(oForm, "txtHProcExchQty"));
            // Gives the bill one line with item 7 so the save has a line to store.
            Grid(oForm).Rows[0].Cells[QC_FirstPieceCheckBill.HQCCheckItemIDCol].Value = "7";
            Ui.Call(oForm, "bc_Click");
            // All source IDs and numbers from the station-in bill and the flow card are stored in
            // the header.
            Assert.Equal("5,30,MO-30,500,40,2,LZK-40,120", Rows("select HMaterID, HICMOInterID, HICMOBillNo, HICMOQty, HProcExchInterID, HProcExchEntryID, HProcExchBillNo, HProcExchQty from QC_FirstPieceCheckBillMain"));
        }

        // The four inspection bills whose lines need a check class: a line without one is not
        // saved, the saved line keeps the grid row as its entry ID and comes back to that row,
        // and an edit of the bill saves it again under its own number.
        [Theory]
        [InlineData(typeof(QC_LastPieceCheckBill))]
        [InlineData(typeof(QC_POStockInCheckBill))]
        [InlineData(typeof(QC_ProcessCheckBill))]
        [InlineData(typeof(QC_ProdReportCheckBill))]
        public void InspectionBillSavesTheLinesWithACheckClassAndShowsThemAgain(Type tScreen)
        {
            // The table names are built from the screen's type name plus Main or Sub.
            string sTable = tScreen.Name;
            Db.Exec("insert into Gy_QCCheckClass (HItemID, HNumber, HName) values (2, 'C2', '尺寸')");
            Db.Exec("insert into Gy_Employee (HItemID, HNumber, HName) values (4, 'E4', '李四')");
            Session.Start();
            Form oForm = Program.OpenScreen(tScreen);
            Ui.Call(oForm, "timer1_Tick");
            DataGridView grd = Grid(oForm);
            // the four screens number their columns alike: class 2, item 5, data 9, result 10, inspector 11
            grd.Rows[0].Cells[5].Value = "7";
            grd.Rows[1].Cells[2].Value = "2";
            grd.Rows[1].Cells[5].Value = "8";
            grd.Rows[1].Cells[9].Value = "19.8";
            grd.Rows[1].Cells[11].Value = "4";
            Ui.Get<TextBox>(oForm, "txtHMaterID").Tag = "5";
            // an inspector picked, then cleared by hand, is not saved
            TextBox txtEmp = Ui.Get<TextBox>(oForm, "txtHFirstCheckEmp");
            // The Tag is set while the text shows the name, then the text is cleared; the save
            // must treat the box as empty.
            txtEmp.Text = "李四";
            txtEmp.Tag = "4";
            txtEmp.Text = "";
            Ui.Call(oForm, "bc_Click");
            // 0 is stored for the inspector, showing the ID held in Tag was dropped along with the
            // text.
            Assert.Equal("0", Rows("select HFirstCheckEmp from " + sTable + "Main"));
            // The line is joined to its header so the header's material 5 is checked in the same
            // row; entry ID 2 is row index 1 plus one.
            Assert.Equal("2,2,8,4,19.8,5", Rows("select HEntryID, HQCCheckClassID, HQCCheckItemID, HProcCheckEmp, HQCRelValue, HMaterID from " + sTable + "Sub s join " + sTable + "Main m on m.HInterID = s.HInterID"));
            // After the reload row 1 shows the class, item and inspector names again, and the
            // header still shows the material.
            Assert.Equal("尺寸/长度/李四/5", grd.Rows[1].Cells[3].Value + "/" + grd.Rows[1].Cells[6].Value + "/" + grd.Rows[1].Cells[12].Value + "/" + Text(oForm, "txtHMaterID"));
            Assert.Null(grd.Rows[0].Cells[6].Value);

            Ui.Call(oForm, "xg_Click");
            grd.Rows[1].Cells[10].Value = "合格";
            Ui.Call(oForm, "bc_Click");
            Assert.Contains("单据存盘完毕", Ui.Told.Last());
            // After the edit there is still one header and one line, entry 2, now with a result,
            // so the second save replaced the bill instead of adding one.
            Assert.Equal("1:2,合格", Db.Scalar("select count(*) from " + sTable + "Main") + ":" + Rows("select HEntryID, HResult from " + sTable + "Sub"));
        }

        // Browsing, checking, closing, voiding, copying and deleting a bill, and what each state
        // refuses (through the inspection bill for stocked products).
        [Fact]
        public void InspectionBillStepsFollowItsState()
        {
            Db.Exec("insert into Gy_QCCheckClass (HItemID, HNumber, HName) values (2, 'C2', '尺寸')");
            QC_LastPieceCheckBill oForm = Open<QC_LastPieceCheckBill>();
            DataGridView grd = Grid(oForm);
            TextBox txtHBillNo = Ui.Get<TextBox>(oForm, "txtHBillNo");
            // Two bills are saved under typed numbers A1 and A2, each with a class on row 0 so it
            // has a line to save.
            foreach (string sBillNo in new[] { "A1", "A2" })
            {
                Ui.Call(oForm, "xz_Click");
                txtHBillNo.Text = sBillNo;
                grd.Rows[0].Cells[QC_LastPieceCheckBill.HQCCheckClassIDCol].Value = "2";
                Ui.Call(oForm, "bc_Click");
            }
            // A new bill with no lines is refused, and the form is then browsed over the two saved
            // bills.
            Ui.Call(oForm, "xz_Click");
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("表体明细行不存在！请录入！", Ui.Told.Last());
            Ui.Call(oForm, "sz_Click");
            Assert.Equal("A1", txtHBillNo.Text);
            Ui.Call(oForm, "xyz_Click");
            Assert.Equal("A2", txtHBillNo.Text);
            Ui.Call(oForm, "syz_Click");
            Assert.Equal("A1", txtHBillNo.Text);
            Ui.Call(oForm, "mz_Click");
            Assert.Equal("A2", txtHBillNo.Text);

            // Reads status, checker, closer and voider for A2, the bill left on screen by
            // mz_Click.
            Func<string> State = () => Rows("select HBillStatus, HChecker, HCloseMan, HDeleteMan from QC_LastPieceCheckBillMain where HBillNo='A2'");
            // Closing is refused before the bill has been checked; once checked, closing records
            // admin and sets status 2.
            Ui.Call(oForm, "gb_Click");
            Assert.Equal("单据未审核，不允许关闭", Ui.Told.Last());
            Ui.Call(oForm, "sh_Click");
            Assert.Equal("1,admin,,", State());
            Ui.Call(oForm, "xg_Click");
            Assert.Equal("此单据已经被审核，不允许修改", Ui.Told.Last());
            Ui.Call(oForm, "sc_Click");
            Assert.Equal("此单据已经被审核，不允许删除", Ui.Told.Last());
            Ui.Call(oForm, "gb_Click");
            Assert.Equal("2,admin,admin,", State());
            // hf_Click then qsh_Click clears all three names and brings the status back to 0.
            Ui.Call(oForm, "hf_Click");
            Ui.Call(oForm, "qsh_Click");
            Assert.Equal("0,,,", State());
            Ui.Call(oForm, "zf_Click");
            Assert.Equal("3,,,admin", State());
            Ui.Call(oForm, "sh_Click");
            Assert.Equal("单据已作废，不允许审核", Ui.Told.Last());
            // zc_Click clears the voider and the status returns to 0.
            Ui.Call(oForm, "zc_Click");
            Assert.Equal("0,,,", State());

            // The copy is saved under the number the screen generates rather than A2, so three
            // numbers are stored and the form shows the new one.
            Ui.Call(oForm, "fz_Click");
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("7501000005,A1,A2", Rows("select group_concat(HBillNo order by HBillNo) from QC_LastPieceCheckBillMain"));
            Assert.Equal("7501000005", txtHBillNo.Text);
            // Deleting the copy, with the OK answer to the prompt, leaves A1 and A2, and the form
            // moves to A1.
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "sc_Click");
            Assert.Equal("A1,A2", Rows("select group_concat(HBillNo order by HBillNo) from QC_LastPieceCheckBillMain"));
            Assert.Equal("A1", txtHBillNo.Text);
        }
        // Opened from a station-out bill, as MES_StationOutBill opens it: its header and flow-card
        // IDs are kept; the lines must add up to the bad quantity, and come back as whole numbers
        // that an edit saves again.
        [Fact]
        public void ReviewBillSavesWhenItsLinesAddUpToTheBadQuantity()
        {
            Db.Exec("insert into Gy_BadReason (HItemID, HNumber, HName) values (6, 'B6', '划伤')");
            Session.Start();
            QC_NoPassProdCheckBill oForm = new QC_NoPassProdCheckBill();
            // Add status, flow-card ID, lot number and a bad quantity of 10 are set before Show,
            // as the station-out bill would pass them, so the tick builds the bill from them.
            oForm.BillStatus = ClsPub.Enum_BillStatus.Add;
            oForm.HProcExchInterID = 40;
            oForm.txtHLotNo.Text = "LZK-40";
            oForm.txtHBadQty.Text = "10";
            oForm.Show();
            Ui.Call(oForm, "timer1_Tick");
            DataGridView grd = Grid(oForm);
            // Rows 0 and 2 get 4 and 5, a total of 9, which does not match 10, so the save is
            // refused; raising row 2 to 6 makes 4 + 6 = 10.
            foreach (int i in new[] { 0, 2 })
            {
                grd.Rows[i].Cells[QC_NoPassProdCheckBill.HBadReasonIDCol].Value = "6";
                grd.Rows[i].Cells[QC_NoPassProdCheckBill.HBadReasonNameCol].Value = "划伤";
                grd.Rows[i].Cells[QC_NoPassProdCheckBill.HBadQtyCol].Value = i == 0 ? "4" : "5";
            }
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("明细报废PCS数不等于总报废PCS，不允许保存！", Ui.Told.Last());
            grd.Rows[2].Cells[QC_NoPassProdCheckBill.HBadQtyCol].Value = "6";
            // a reason looked up (F7) for the blank line and cancelled leaves that line out
            Ui.Call(oForm, "Sub_GridKey", (int)Keys.F7, 1, (int)QC_NoPassProdCheckBill.HBadReasonNameCol, new DataGridViewTextBoxEditingControl());
            Ui.Call(oForm, "bc_Click");
            Assert.Contains("单据存盘完毕", Ui.Told.Last());
            // After the save the quantity comes back as the whole-number text "6".
            Assert.Equal("6", grd.Rows[2].Cells[QC_NoPassProdCheckBill.HBadQtyCol].Value);
            // Saving again after an edit must also pass, with the same lines.
            Ui.Call(oForm, "xg_Click");
            Ui.Call(oForm, "bc_Click");
            Assert.Contains("单据存盘完毕", Ui.Told.Last());
            // Entry IDs 1 and 3 follow grid rows 0 and 2, and the blank row 1 is not stored; the
            // cast makes the quantities read as whole numbers.
            Assert.Equal("LZK-40,40,10:1,4;3,6", Rows("select HProcExchBillNo, HProcExchInterID, HBadQty from QC_NoPassProdCheckBillMain") + ":" +
                Rows("select HEntryID, cast(HBadQty as signed) from QC_NoPassProdCheckBillSub"));
        }

        private static void AddReviewBills()
        {
            Db.Exec("insert into Gy_BadReason (HItemID, HNumber, HName) values (6, 'B6', '划伤')");
            // NP1 is unchecked with two lines of 1 and 2, adding up to its bad quantity of 3; NP2
            // is already checked and has one line of 4.
            Db.Exec("insert into QC_NoPassProdCheckBillMain (HInterID, HBillNo, HDate, HProcExchBillNo, HBadQty, HMaterID, HChecker) values (1, 'NP1', '2026-12-01', 'LZK-1', 3, 5, ''), (2, 'NP2', '2026-12-02', 'LZK-2', 4, 5, 'admin')");
            Db.Exec("insert into QC_NoPassProdCheckBillSub (HInterID, HEntryID, HBadReasonID, HBadQty) values (1, 1, 6, 1), (1, 2, 6, 2), (2, 1, 6, 4)");
        }

        [Fact]
        public void ReviewListFiltersByFlowCardOpensTheSelectedBillAndActsOnIt()
        {
            AddReviewBills();
            QC_NoPassProdCheckBillList oList = Session.Open<QC_NoPassProdCheckBillList>();
            // The flow-card number goes into the list's filter box, and timer2_Tick runs the query
            // with it.
            oList.txtHBillNo.Text = "LZK-1";
            Ui.Call(oList, "timer2_Tick");
            DataGridView grd = Grid(oList);
            // The list shows NP1's two lines with their reason names, under one bill.
            Assert.Equal("划伤,1;划伤,2", string.Join(";", grd.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["不良原因"].Value + "," + Convert.ToInt32(r.Cells["不良数量"].Value))));
            Assert.Equal("查询出 1 张单据", Ui.Get<Label>(oList, "lbldj").Text);
            Assert.StartsWith("打印预览", Printed(oList));
            Assert.Contains("划伤", File.ReadAllText(Directory.GetFiles(Path.Combine(ClsPub.AppPath, "Print")).Single()));

            // the bill opens from the selected row; a check there refreshes the list
            Ui.OnModal(f =>
            {
                Ui.Call(f, "timer1_Tick");
                Assert.Equal("NP1", Text(f, "txtHBillNo"));
                Ui.Call(f, "sh_Click");
                f.DialogResult = DialogResult.Cancel;
            });
            Ui.Call(oList, "dj_Click");
            // The list's timer1 is found enabled after the bill closes; running its tick reloads
            // the list, which now shows admin as checker.
            Assert.True(Ui.Get<Timer>(oList, "timer1").Enabled);
            Ui.Call(oList, "timer1_Tick");
            Assert.Equal("admin", grd.Rows[0].Cells["审核人"].Value);

            Ui.Call(oList, "qsh_Click");
            Assert.Equal("反审核成功!", Ui.Told.Last());
            // voiding and unvoiding act on the review bill
            Ui.Call(oList, "作废ToolStripMenuItem_Click");
            Assert.Equal("admin", Rows("select HDeleteMan from QC_NoPassProdCheckBillMain where HBillNo='NP1'"));
            Ui.Call(oList, "撤销作废ToolStripMenuItem_Click");
            Assert.Equal("", Rows("select HDeleteMan from QC_NoPassProdCheckBillMain where HBillNo='NP1'"));
            // deleting needs the delete right
            Db.Exec("delete from Gy_UserRight where HRightName = 'QC_NoPassProdCheckBill_Delete'");
            Ui.Call(oList, "sc_Click");
            Assert.Equal("您没有[QC_NoPassProdCheckBill_Delete]的权限！", Ui.Told.Last());
            Db.Exec("insert into Gy_UserRight (HUserName, HRightName) values ('admin', 'QC_NoPassProdCheckBill_Delete')");
            Ui.Answer(DialogResult.OK);
            Ui.Call(oList, "sc_Click");
            Assert.Equal(0, grd.RowCount);
            Assert.Equal("NP2", Rows("select HBillNo from QC_NoPassProdCheckBillMain"));
        }

        [Fact]
        public void ReviewQueryListsTheBillsByStateAndShowsTheLinesOfTheChosenOne()
        {
            AddReviewBills();
            QC_NoPassProdCheckBillQuery oQuery = Open<QC_NoPassProdCheckBillQuery>();
            DataGridView grd = Grid(oQuery);
            // Both bills are listed with their check state, NP2 first.
            Assert.Equal("NP2,审核;NP1,未审核", string.Join(";", grd.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["单据号"].Value + "," + r.Cells["审核状态"].Value)));
            // The checked bill's row is shown with a SkyBlue background.
            Assert.Equal(System.Drawing.Color.SkyBlue, grd.Rows[0].DefaultCellStyle.BackColor);
            // Selecting the second row, NP1, and calling the mouse-up handler loads its two lines
            // into grdSub.
            grd.CurrentCell = grd.Rows[1].Cells[1];
            Ui.Call(oQuery, "grdMain_CellMouseUp", null, null);
            Assert.Equal(2, Ui.Get<DataGridView>(oQuery, "grdSub").RowCount);

            // Checks the selected NP1, so with the filter set to unchecked bills no rows are left.
            Ui.Call(oQuery, "sh_Click_1");
            Assert.Equal("审核成功!", Ui.Told.Last());
            Ui.Get<ComboBox>(oQuery, "cmbHStatus").Text = "未审核";
            Ui.Call(oQuery, "btnOK_Click");
            Assert.Equal(0, grd.RowCount);
        }

        [Fact]
        public void ReviewQueryDeletesAnUncheckedBillOnlyWithTheDeleteRight()
        {
            AddReviewBills();
            Db.Exec("delete from Gy_UserRight where HRightName = 'QC_NoPassProdCheckBill_Delete'");
            QC_NoPassProdCheckBillQuery oQuery = Open<QC_NoPassProdCheckBillQuery>();
            DataGridView grd = Grid(oQuery);
            // Row 1 is NP1, the unchecked bill, and the first delete is refused for the missing
            // right.
            grd.CurrentCell = grd.Rows[1].Cells[1];
            Ui.Call(oQuery, "sc_Click");
            Assert.Equal("您没有[QC_NoPassProdCheckBill_Delete]的权限！", Ui.Told.Last());
            Db.Exec("insert into Gy_UserRight (HUserName, HRightName) values ('admin', 'QC_NoPassProdCheckBill_Delete')");
            // Voiding records admin on NP1, unvoiding is confirmed, and with the right back and OK
            // answered the delete leaves only NP2.
            Ui.Call(oQuery, "作废ToolStripMenuItem_Click");
            Assert.Equal("admin", Rows("select HDeleteMan from QC_NoPassProdCheckBillMain where HBillNo='NP1'"));
            Ui.Call(oQuery, "撤销作废ToolStripMenuItem_Click");
            Assert.Equal("反作废成功!", Ui.Told.Last());
            Ui.Answer(DialogResult.OK);
            Ui.Call(oQuery, "sc_Click");
            Assert.Equal("NP2", Rows("select HBillNo from QC_NoPassProdCheckBillMain"));
        }
    }
}
