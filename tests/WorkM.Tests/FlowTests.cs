// Process flow cards, rework and split cards, cut-material cards and process moves, through their screens.
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkM.Tests
{
    /// <summary>
    /// xUnit makes a new instance of this class for each test, so the constructor runs before every
    /// test; FreshDb sets up the databases once for the class, and the constructor clears them
    /// again so each test starts from the same base rows and sees no bills left by another test.
    /// </summary>
    public class FlowTests : IClassFixture<FreshDb>
    {
        public FlowTests()
        {
            Session.Start();
            // Clears both databases, the K3 one too, so K3 rows that one test inserts, such as a
            // task order, are gone before the next test.
            Db.Clear();
            // Base data in MariaDB's own SQL, which Db.Exec does not rewrite: material 2 (圆钢) and
            // material 1 (齿轮), which NewCard puts in the material and product boxes, the unit, the
            // processes 车 and 铣 used by the card rows, a work center, a department, and four
            // Sc_ProcessExchangeBill rights for admin. The list test removes and restores the
            // delete right.
            Db.Exec("insert into Gy_Material (HItemID,HNumber,HName,HModel,HUnitID) values (1,'P1','齿轮','M10',1),(2,'M2','圆钢','D20',1);"
                + "insert into Gy_Unit (HItemID,HNumber,HName) values (1,'PCS','个');"
                + "insert into Gy_Process (HItemID,HNumber,HName) values (1,'GX1','车'),(2,'GX2','铣');"
                + "insert into Gy_WorkCenter (HItemID,HNumber,HName) values (1,'WC1','一线');"
                + "insert into Gy_Department (HItemID,HNumber,HName) values (1,'D1','机加');"
                + "insert into Xt_SystemParameter (HKey,HValue) values ('WMS_CampanyName','');"
                + "insert into Gy_UserRight (HUserName,HRightName) values ('admin','Sc_ProcessExchangeBill_Check'),('admin','Sc_ProcessExchangeBill_Close'),"
                + "('admin','Sc_ProcessExchangeBill_Delete'),('admin','Sc_ProcessExchangeBill_Money');");
        }

        /// <summary>Runs act on the next modal screen from its own message loop (so its message boxes get answered), then closes it.</summary>
        private static void InModal(Action<Form> act)
        {
            // BeginInvoke puts act in the modal form's own message queue, so it runs once
            // ShowDialog's loop is pumping. Setting DialogResult afterwards ends that ShowDialog,
            // so the click handler that opened the screen returns and the test can go on.
            Ui.OnModal(f => f.BeginInvoke((MethodInvoker)delegate { act(f); f.DialogResult = DialogResult.OK; }));
        }

        /// <summary>
        /// Convert.ToInt64 turns whatever numeric type the scalar comes back as into a long, so the
        /// asserts compare against 1L and similar; it is also used to read an HInterID and
        /// HPrintQty.
        /// </summary>
        private static long Count(string sSql) { return Convert.ToInt64(Db.Scalar(sSql)); }

        /// <summary>A card with two processes (车 100, 铣 90) for product 1 of material 2, saved in the flow card screen.</summary>
        private static Sc_ProcessExchangeBill NewCard(string sBillNo)
        {
            Sc_ProcessExchangeBill oForm = Session.Open<Sc_ProcessExchangeBill>();
            // Calls the screen's timer1_Tick handler directly so its setup work is done before the
            // boxes and grid rows are filled in.
            Ui.Call(oForm, "timer1_Tick");
            Ui.Get<TextBox>(oForm, "txtHBillNo").Text = sBillNo;
            // Ids go into Tag and the Text stays blank; after the save the flow test expects
            // txtHMaterID2 to show 齿轮, the name of id 1.
            Ui.Get<TextBox>(oForm, "txtHMaterID").Tag = "2";
            Ui.Get<TextBox>(oForm, "txtHMaterID2").Tag = "1";
            Ui.Get<TextBox>(oForm, "txtHUnitID").Tag = "1";
            Ui.Get<TextBox>(oForm, "txtHQty").Text = "100";
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            // Each row holds a process number, a process id, a process code and a quantity: 车 is
            // number 10 with 100, and 铣 is number 20 with 90.
            object[][] oRows = { new object[] { "10", "1", "GX1", "100" }, new object[] { "20", "2", "GX2", "90" } };
            for (int i = 0; i < oRows.Length; i++)
            {
                grd.Rows[i].Cells[2].Value = oRows[i][0];
                grd.Rows[i].Cells[3].Value = oRows[i][1];
                grd.Rows[i].Cells[4].Value = oRows[i][2];
                grd.Rows[i].Cells[22].Value = oRows[i][3];
                grd.Rows[i].Cells[7].Value = "1";
            }
            // Queues one OK answer for a message box the save may show; the delete in the
            // checked-card test queues two.
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
            return oForm;
        }

        [Fact]
        public void FlowCardIsSavedShownAndBrowsed()
        {
            Sc_ProcessExchangeBill oForm = NewCard("LZK-1");
            Assert.Equal(1L, Count("select count(*) from Sc_ProcessExchangeBillMain where HBillNo='LZK-1' and HQty=100 and HMaterID2=1"));
            Assert.Equal(2L, Count("select count(*) from Sc_ProcessExchangeBillSub s join Sc_ProcessExchangeBillMain m on m.HInterID=s.HInterID where m.HBillNo='LZK-1'"));
            Assert.Equal("齿轮", Ui.Get<TextBox>(oForm, "txtHMaterID2").Text);
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            // Only ids and codes were typed in, so the process name 铣 in column 5 of the second
            // row comes from Gy_Process id 2.
            Assert.Equal("铣", grd.Rows[1].Cells[5].Value);
            oForm.Close();

            // A second card makes first and last differ, so each browse button's direction shows:
            // sz goes to the first card, xyz to the next, syz to the previous, and mz to the last.
            NewCard("LZK-2").Close();
            oForm = Session.Open<Sc_ProcessExchangeBill>();
            Ui.Call(oForm, "sz_Click");
            Assert.Equal("LZK-1", Ui.Get<TextBox>(oForm, "txtHBillNo").Text);
            Ui.Call(oForm, "xyz_Click");
            Assert.Equal("LZK-2", Ui.Get<TextBox>(oForm, "txtHBillNo").Text);
            Ui.Call(oForm, "syz_Click");
            Assert.Equal("LZK-1", Ui.Get<TextBox>(oForm, "txtHBillNo").Text);
            Ui.Call(oForm, "mz_Click");
            Assert.Equal("LZK-2", Ui.Get<TextBox>(oForm, "txtHBillNo").Text);
            oForm.Close();
        }

        [Fact]
        public void CardWithoutProcessOrQuantityIsRefused()
        {
            Sc_ProcessExchangeBill oForm = Session.Open<Sc_ProcessExchangeBill>();
            Ui.Call(oForm, "timer1_Tick");
            Ui.Get<TextBox>(oForm, "txtHMaterID2").Tag = "1";
            Ui.Get<TextBox>(oForm, "txtHUnitID").Tag = "1";
            Ui.Get<TextBox>(oForm, "txtHQty").Text = "100";
            // No grid rows are filled in, so quantity 100 alone is refused for the missing detail
            // rows.
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("表体明细行不存在！请录入！", Ui.Told.Last());
            // With quantity 0 and still no rows, the last message is the zero-quantity one.
            // Neither save writes a main row.
            Ui.Get<TextBox>(oForm, "txtHQty").Text = "0";
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("流转卡数量不能为0！", Ui.Told.Last());
            Assert.Equal(0L, Count("select count(*) from Sc_ProcessExchangeBillMain"));
            oForm.Close();
        }

        [Fact]
        public void CheckedCardCanNotBeEditedOrDeletedUntilUnchecked()
        {
            Sc_ProcessExchangeBill oForm = NewCard("LZK-3");
            // sh_Click records the checker as admin. While the card is checked, xg_Click (edit)
            // and sc_Click (delete) are refused with their own messages.
            Ui.Call(oForm, "sh_Click");
            Assert.Equal("admin", Db.Scalar("select HChecker from Sc_ProcessExchangeBillMain where HBillNo='LZK-3'"));
            Ui.Call(oForm, "xg_Click");
            Assert.Equal("此单据已经被审核，不允许修改", Ui.Told.Last());
            Ui.Call(oForm, "sc_Click");
            Assert.Equal("此单据已经被审核，不允许删除", Ui.Told.Last());
            Ui.Call(oForm, "qsh_Click");
            // After qsh_Click the checker is an empty string, not NULL, since the scalar equals
            // "".
            Assert.Equal("", Db.Scalar("select HChecker from Sc_ProcessExchangeBillMain where HBillNo='LZK-3'"));
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            Ui.Call(oForm, "sc_Click");
            Assert.Equal(0L, Count("select count(*) from Sc_ProcessExchangeBillMain"));
            oForm.Close();
        }

        [Fact]
        public void PrintCountsThePrintsOfTheCard()
        {
            Sc_ProcessExchangeBill oForm = NewCard("LZK-4");
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "dy_Click");
            // One dy_Click raises HPrintQty from its starting value to 1.
            Assert.Equal(1L, Count("select HPrintQty from Sc_ProcessExchangeBillMain where HBillNo='LZK-4'"));
            oForm.Close();
        }

        /// <summary>The list queries its view; 返工 makes a rework card of the chosen card, 拆分 splits it.</summary>
        [Fact]
        public void ListQueriesAndMakesReworkAndSplitCardsOfTheChosenCard()
        {
            NewCard("LZK-5").Close();
            long lngID = Count("select HInterID from Sc_ProcessExchangeBillMain where HBillNo='LZK-5'");
            Sc_ProcessExchangeBillList oList = Session.Open<Sc_ProcessExchangeBillList>();
            // The list loads in timer2_Tick. It shows one row per process row of the card, so two
            // rows for the card saved above, with the next process 铣 beside 车.
            Ui.Call(oList, "timer2_Tick");
            DataGridView grd = Ui.Get<DataGridView>(oList, "grdMain");
            Assert.Equal(2, grd.Rows.Count);
            Assert.Equal("车", grd.Rows[0].Cells["工序"].Value);
            Assert.Equal("铣", grd.Rows[0].Cells["下道工序"].Value);
            // The current cell picks the card that dj_Click, fg_Click and cf_Click act on.
            grd.CurrentCell = grd.Rows[0].Cells["单据号"];
            InModal(f =>
            {
                Ui.Call(f, "timer1_Tick");
                Ui.Call(f, "xg_Click");
                Ui.Get<TextBox>(f, "txtHRemark").Text = "改";
                Ui.Call(f, "bc_Click");
            });
            // dj_Click opens the card modally; inside, xg_Click makes it editable, and the changed
            // remark is saved before the modal closes.
            Ui.Call(oList, "dj_Click");
            Assert.Equal("改", Db.Scalar("select HRemark from Sc_ProcessExchangeBillMain where HBillNo='LZK-5'"));
            Assert.True(Ui.Get<Timer>(oList, "timer1").Enabled);
            // deleting from the list needs the delete right
            Db.Exec("delete from Gy_UserRight where HRightName='Sc_ProcessExchangeBill_Delete'");
            Ui.Call(oList, "sc_Click");
            Assert.Equal("您没有[Sc_ProcessExchangeBill_Delete]的权限！", Ui.Told.Last());
            Db.Exec("insert into Gy_UserRight (HUserName,HRightName) values ('admin','Sc_ProcessExchangeBill_Delete')");

            InModal(f =>
            {
                Ui.Call(f, "timer1_Tick");
                Ui.Call(f, "bc_Click");
                // The first save in this block is refused because no row has the rework mark.
                // Marking the 铣 row (process 2) lets the second save through.
                Ui.Get<DataGridView>(f, "grdMain").Rows[1].Cells[Sc_ProcessExchangeBackBill.HBackProcCol].Value = true;
                Ui.Call(f, "bc_Click");
            });
            Ui.Call(oList, "fg_Click");
            // Contains is used because the later successful save can add messages after the
            // refusal.
            Assert.Contains("返工流转卡必须有一个工序是返工标记！请录入！", Ui.Told);
            // The rework card has type 3769, takes product 1 as HMaterID, and points back to the
            // source card through HMainSourceInterID.
            Assert.Equal(1L, Count("select count(*) from Sc_ProcessExchangeBillMain where HBillType='3769' and HMaterID=1 and HMainSourceInterID=" + lngID));
            Assert.Equal(1L, Count("select count(*) from Sc_ProcessExchangeBillSub s join Sc_ProcessExchangeBillMain m on m.HInterID=s.HInterID where m.HBillType='3769' and s.HBackProc=1 and s.HProcID=2"));

            InModal(f =>
            {
                Ui.Call(f, "timer1_Tick");
                // The source card holds 100, so 120 is refused as more than the rows can split,
                // and 30 is saved.
                Ui.Get<TextBox>(f, "txtHQty").Text = "120";
                Ui.Call(f, "bc_Click");
                Ui.Get<TextBox>(f, "txtHQty").Text = "30";
                Ui.Call(f, "bc_Click");
            });
            Ui.Call(oList, "cf_Click");
            Assert.Contains("表头拆分数量大于表体可拆分数量！不允许保存！", Ui.Told);
            Assert.Equal("1/1", Db.Scalar("select concat(HMainMaterID,'/',HKeyMaterID) from Sc_ProcessExchangeBillMain where HBillSubType='Split'"));
            // The split card keeps the source's product 1 and material 2. It has a single row,
            // entry 1, with HSplitQty 30 and HPrevSourceInterID set to the source card's id.
            Assert.Equal(1L, Count("select count(*) from Sc_ProcessExchangeBillSub s join Sc_ProcessExchangeBillMain m on m.HInterID=s.HInterID where m.HBillSubType='Split' and m.HMaterID2=1 and m.HMaterID=2 and m.HQty=30 and s.HEntryID=1 and s.HSplitQty=30 and s.HPrevSourceInterID=" + lngID));
            oList.Close();
        }

        /// <summary>The batch rework screen cuts the chosen K3 task order's quantity into cards of the given size.</summary>
        [Fact]
        public void BatchScreenMakesCardsOfTheTaskOrder()
        {
            // A K3 task order (k3: true) for 100 pieces, and two process plan rows for it in WorkM
            // joined by HICMOInterID 7.
            Db.Exec("insert into Sc_ICMOBill_K3Main (HInterID,HBillNo,HBillType,HMaterID,HUnitID,HDeptID,HPlanQty,HPlanBeginDate,HPlanEndDate) values (7,'WORK88_15','85',1,1,1,100,'2024-05-01','2024-05-09')", true);
            Db.Exec("insert into Sc_ProcessPlanSub (HInterID,HEntryID,HICMOInterID,HProcNo,HProcID,HCenterID) values (1,1,7,10,1,1),(1,2,7,20,2,1)");
            Sc_ProcessExchangeBillback oForm = Session.Open<Sc_ProcessExchangeBillback>();
            Ui.Call(oForm, "timer1_Tick");
            // saved before a task order is chosen: refused, no card
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("单据未找到", Ui.Told.Last());
            Ui.OnModal(f => f.DialogResult = DialogResult.OK);   // the task-order picker: its first row
            Ui.Get<Button>(oForm, "cmdSourceBillNo").PerformClick();
            // For task order WORK88_15 the screen proposes 88-15-001 as the first card number.
            Assert.Equal("88-15-001", Ui.Get<TextBox>(oForm, "txtHBillNo").Text);
            Ui.Get<TextBox>(oForm, "txtHCount").Text = "3";
            Ui.Get<TextBox>(oForm, "txtHQty").Text = "40";
            // With 3 cards of 40 from the order's 100, the cards hold 40, 40 and the remaining 20,
            // numbered 88-15-001 to 88-15-003. Two process rows each give six sub rows.
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("40,40,20", string.Join(",", Db.Table("select HQty from Sc_ProcessExchangeBillMain order by HBillNo").Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDouble(r[0]))));
            Assert.Equal("88-15-003", Db.Scalar("select max(HBillNo) from Sc_ProcessExchangeBillMain"));
            Assert.Equal(6L, Count("select count(*) from Sc_ProcessExchangeBillSub"));

            // a process added by hand below the task order's two
            oForm = Session.Open<Sc_ProcessExchangeBillback>();
            Ui.Call(oForm, "timer1_Tick");
            Ui.OnModal(f => f.DialogResult = DialogResult.OK);
            Ui.Get<Button>(oForm, "cmdSourceBillNo").PerformClick();
            // The new third row gets process number 30 and process id 1; one card is made, and it
            // is numbered 88-15-004 after the three already saved.
            Ui.Get<DataGridView>(oForm, "grdMain").Rows[2].Cells[2].Value = "30";
            Ui.Get<DataGridView>(oForm, "grdMain").Rows[2].Cells[3].Value = "1";
            Ui.Get<TextBox>(oForm, "txtHCount").Text = "1";
            Ui.Call(oForm, "bc_Click");
            // The two rows taken from the plan keep their source entry ids 1 and 2; the row added
            // by hand has 0.
            Assert.Equal("1/2/0", Db.Scalar("select group_concat(s.HSourceEntryID order by s.HEntryID separator '/') from Sc_ProcessExchangeBillSub s join Sc_ProcessExchangeBillMain m on m.HInterID=s.HInterID where m.HBillNo='88-15-004'"));
        }

        [Fact]
        public void CutMaterialCardIsSavedAndShown()
        {
            Db.Exec("insert into Gy_Source (HItemID,HNumber,HName) values (1,'J1','一号机');insert into Gy_Employee (HItemID,HNumber,HName) values (1,'E1','张三')");
            Sc_CutMaterProcExchBill oForm = Session.Open<Sc_CutMaterProcExchBill>();
            Ui.Call(oForm, "timer1_Tick");
            Ui.Get<TextBox>(oForm, "txtHDeptID").Tag = "1";
            Ui.Get<TextBox>(oForm, "txtHMaterID").Tag = "1";
            Ui.Get<TextBox>(oForm, "txtHMaterProdID").Tag = "1";
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            // The grid row gives a quantity of 3, cutting machine 1 and cutting employee 1. After
            // the save the screen shows their names and the department name from Gy_Source,
            // Gy_Employee and Gy_Department.
            grd.Rows[0].Cells[Sc_CutMaterProcExchBill.HQtyCol].Value = "3";
            grd.Rows[0].Cells[Sc_CutMaterProcExchBill.HSourceID_CutCol].Value = "1";
            grd.Rows[0].Cells[Sc_CutMaterProcExchBill.HEmpID_CutCol].Value = "1";
            Ui.Call(oForm, "bc_Click");
            Assert.Equal(1L, Count("select count(*) from Sc_CutMaterProcExchBillSub where HQty=3 and HSourceID_Cut=1 and HEmpID_Cut=1"));
            Assert.Equal("一号机", grd.Rows[0].Cells[Sc_CutMaterProcExchBill.HSourceName_CutCol].Value);
            Assert.Equal("张三", grd.Rows[0].Cells[Sc_CutMaterProcExchBill.HEmpName_CutCol].Value);
            Assert.Equal("机加", Ui.Get<TextBox>(oForm, "txtHDeptID").Text);
            oForm.Close();
        }

        /// <summary>A WIP move takes the plan's next process as its receiving side.</summary>
        [Fact]
        public void NextProcessPlanIsTheReceivingSide()
        {
            // The plan's entries are out of order by process number: entry 1 is number 10, entry 3
            // is number 20 at center 4, and entry 2 is number 30 with process 2 at center 5.
            Db.Exec("insert into Sc_ProcessPlanMain (HInterID,HBillNo) values (3,'JH-3');"
                + "insert into Sc_ProcessPlanSub (HInterID,HEntryID,HProcNo,HProcID,HCenterID,HSourceID) values (3,1,10,1,1,0),(3,2,30,2,5,6),(3,3,20,1,4,0)");
            DAL.ClsSc_ProcProdMoveBill oBill = new DAL.ClsSc_ProcProdMoveBill();
            string sReturn = "";
            // From entry 1 (number 10), the next process is entry 3 (number 20), not entry 2, so
            // the next step follows process numbers rather than entry ids.
            Assert.True(oBill.GetNextProcessPlan(3, 1, ref sReturn));
            Assert.Equal(3L, oBill.DetailColl[0].HInProcPlanEntryID);
            Assert.Equal(4L, oBill.DetailColl[0].HInCenterID);
            Assert.Equal("JH-3", oBill.DetailColl[0].HInProcPlanBillNo);
            // From entry 3 the next is entry 2 with process 2. From entry 2, the highest number,
            // there is no next process and the call returns false.
            Assert.True(oBill.GetNextProcessPlan(3, 3, ref sReturn));
            Assert.Equal(2L, oBill.omodel.HInProcID);
            Assert.False(oBill.GetNextProcessPlan(3, 2, ref sReturn));
        }

        [Fact]
        public void ClosedOrVoidedCardIsStampedAndReopened()
        {
            Sc_ProcessExchangeBill oForm = NewCard("LZK-6");
            // After voiding, the screen shows admin as the voider. The card is then unvoided and
            // checked before it is closed.
            Ui.Call(oForm, "作废ToolStripMenuItem_Click");
            Assert.Equal("admin", Ui.Get<Label>(oForm, "txtHDeleteMan").Text);
            Ui.Call(oForm, "撤销作废ToolStripMenuItem_Click");
            Ui.Call(oForm, "sh_Click");
            Ui.Call(oForm, "关闭ToolStripMenuItem_Click");
            Assert.Equal("admin", Db.Scalar("select HCloseMan from Sc_ProcessExchangeBillMain where HBillNo='LZK-6'"));
            Ui.Call(oForm, "反关闭ToolStripMenuItem_Click");
            // MariaDB's concat gives NULL if any part is NULL, so "" means both HCloseMan and
            // HDeleteMan are empty strings after reopening and unvoiding.
            Assert.Equal("", Db.Scalar("select concat(HCloseMan,HDeleteMan) from Sc_ProcessExchangeBillMain where HBillNo='LZK-6'"));
            oForm.Close();
        }

        /// <summary>A card opened on a task order's rows takes its processes and the day's next number.</summary>
        [Fact]
        public void CardStartedFromTaskOrderRowsIsNumberedByDay()
        {
            // The columns the screen reads from a task-order row set. Each row is one process of
            // order MO-5: 车 with 良率 100, and 铣 with 良率 90.
            System.Data.DataTable oTable = new System.Data.DataTable();
            foreach (string sCol in ("hmainid,生产订单号,hentryID,订单跟踪号,物料名称,hmaterid,物料代码,规格型号,批号,计量单位名称,hunitid,计量单位代码,计划生产数量,流转卡数量,"
                + "计划开工日期,计划完工日期,生产车间名称,hdeptid,产品CODE,销售订单号,客户简称,客户要求材料成分,预计出货日期,产品名称,客户名称,生产备注,重要提示,hprocid,"
                + "工序号,工序代码,工序,加工说明,HWorkCenterID,工作中心代码,工作中心,生产车间代码,加工单价,HSupID,供应商代码,供应商,委外标记,下道流转工序,HEntryID,HBillType,"
                + "良率,累计良率,工艺参数,图纸编号,本工序确认记录,超额比例,最高上限").Split(','))
                oTable.Columns.Add(sCol);
            oTable.Rows.Add(5, "MO-5", 1, "", "齿轮", 1, "P1", "M10", "", "个", 1, "PCS", 50, 50, "2024-05-01", "2024-05-09", "机加", 1, "", "", "", "", "", "", "", "", "", 1, 10, "GX1", "车", "", 1, "WC1", "一线", "D1", 0, 0, "", "", 0, "", 1, "3710", 100, 100, "", "", "", 0, 50);
            oTable.Rows.Add(5, "MO-5", 1, "", "齿轮", 1, "P1", "M10", "", "个", 1, "PCS", 50, 50, "2024-05-01", "2024-05-09", "机加", 1, "", "", "", "", "", "", "", "", "", 2, 20, "GX2", "铣", "", 1, "WC1", "一线", "D1", 0, 0, "", "", 0, "", 1, "3710", 90, 90, "", "", "", 0, 50);
            System.Data.DataSet oXT = new System.Data.DataSet();
            oXT.Tables.Add(oTable);
            Sc_ProcessExchangeBill oForm = Session.Open<Sc_ProcessExchangeBill>();
            // oXT is set before timer1_Tick, so the screen fills itself from these rows and not
            // from a blank card.
            oForm.oXT = oXT;
            Ui.Call(oForm, "timer1_Tick");
            // No card exists after the clear, so the number is today's date followed by -001.
            Assert.Equal(DateTime.Today.ToString("yyyyMMdd") + "-001", Ui.Get<TextBox>(oForm, "txtHBillNo").Text);
            // For the 铣 row the expected 45 equals the card quantity 50 × 良率 90 / 100.
            Assert.Equal("45", Ui.Get<DataGridView>(oForm, "grdMain").Rows[1].Cells[22].Value);
            Ui.Call(oForm, "bc_Click");
            Assert.Equal(1L, Count("select count(*) from Sc_ProcessExchangeBillMain where HICMOInterID=5 and HQty=50"));
            oForm.Close();
        }

        [Fact]
        public void ProcessMoveIsSavedAndShown()
        {
            // Material and unit go into the K3 database, since the move screen shows names that
            // are not in WorkM's base data.
            Db.Exec("insert into Material (HItemID,HNumber,HName,HUnitID) values (1,'P1','齿轮',1);insert into Unit (HItemID,HNumber,HName) values (1,'PCS','个')", true);
            Sc_ProcessMoveBill oForm = Session.Open<Sc_ProcessMoveBill>();
            Ui.Call(oForm, "timer1_Tick");
            foreach (string sBox in new[] { "txtHMaterID", "txtHUnitID", "txtHOutCenterID", "txtHInCenterID" })
                Ui.Get<TextBox>(oForm, sBox).Tag = "1";
            Ui.Get<TextBox>(oForm, "txtHQty").Text = "12";
            Ui.Call(oForm, "bc_Click");
            Assert.Equal(1L, Count("select count(*) from Sc_ProcessMoveBillMain where HQty=12 and HMaterID=1 and HInCenterID=1"));
            // HYear and HPeriod come from today's date, as year/month without padding.
            Assert.Equal(DateTime.Today.Year + "/" + DateTime.Today.Month, Db.Scalar("select concat(HYear,'/',HPeriod) from Sc_ProcessMoveBillMain"));
            Assert.Equal("齿轮", Ui.Get<TextBox>(oForm, "txtHMaterID").Text);
            Assert.Equal("一线", Ui.Get<TextBox>(oForm, "txtHInCenterID").Text);
            oForm.Close();
        }

        [Fact]
        public void WipMoveIsSavedAndShown()
        {
            // The WIP move reads the material name from K3 as well; the work center name 一线 comes
            // from WorkM.
            Db.Exec("insert into Material (HItemID,HNumber,HName,HUnitID) values (1,'P1','齿轮',1)", true);
            Sc_ProcProdMoveBill oForm = Session.Open<Sc_ProcProdMoveBill>();
            Ui.Call(oForm, "timer1_Tick");
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            grd.Rows[0].Cells[Sc_ProcProdMoveBill.HMaterIDCol].Value = "1";
            grd.Rows[0].Cells[Sc_ProcProdMoveBill.HOutCenterIDCol].Value = "1";
            grd.Rows[0].Cells[Sc_ProcProdMoveBill.HQtyCol].Value = "8";
            Ui.Call(oForm, "bc_Click");
            Assert.Equal(1L, Count("select count(*) from Sc_ProcProdMoveBillSub where HMaterID=1 and HQty=8 and HOutCenterID=1"));
            Assert.Equal(DateTime.Today.Year + "/" + DateTime.Today.Month, Db.Scalar("select concat(HYear,'/',HPeriod) from Sc_ProcProdMoveBillMain"));
            Assert.Equal("齿轮", grd.Rows[0].Cells[Sc_ProcProdMoveBill.HMaterNameCol].Value);
            Assert.Equal("一线", grd.Rows[0].Cells[Sc_ProcProdMoveBill.HOutCenterNameCol].Value);
            oForm.Close();
        }

        /// <summary>Plan lines picked by F7 on the last grid row get rows added below it.</summary>
        [Fact]
        public void PlanLinesPickedOnTheLastRowGetNewRows()
        {
            // The plan has two lines, JH-3-1 and JH-3-2, for material 1.
            Db.Exec("insert into Sc_ProcessPlanMain (HInterID,HBillNo,HMaterID) values (3,'JH-3',1);"
                + "insert into Sc_ProcessPlanSub (HInterID,HEntryID,HBillNo,HProcNo,HProcID,HCenterID,HQty) values (3,1,'JH-3-1',10,1,1,5),(3,2,'JH-3-2',20,2,1,5)");
            Sc_ProcProdMoveBill oForm = Session.Open<Sc_ProcProdMoveBill>();
            Ui.Call(oForm, "timer1_Tick");
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            int iLast = grd.RowCount - 1;
            // The picker that F7 opens has all its rows selected and is accepted.
            Ui.OnModal(f => { Ui.Get<DataGridView>(f, "grdMain").SelectAll(); f.DialogResult = DialogResult.OK; });
            // 118 is the key code of F7; the arguments give the key, the last grid row and the
            // plan bill number column.
            Ui.Call(oForm, "Sub_GridKey", 118, iLast, (int)Sc_ProcProdMoveBill.HOutProcPlanBillNoCol, null);
            // The first picked line fills the last row, and the second goes into a row added below
            // it.
            Assert.Equal("JH-3-1/JH-3-2", grd.Rows[iLast].Cells[Sc_ProcProdMoveBill.HOutProcPlanBillNoCol].Value + "/" + grd.Rows[iLast + 1].Cells[Sc_ProcProdMoveBill.HOutProcPlanBillNoCol].Value);
            oForm.Close();
        }
    }
}
