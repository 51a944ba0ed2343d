/*
 * Drives the task-order, repair-order, order-list, issue-list and issue-list-change forms, plus
 * the Excel import and bill numbering, by calling their event handlers directly. Each test then
 * checks both the text on screen and the rows read back from the k3 and local databases. xUnit
 * builds a new instance for every test, so the constructor's clearing and seeding run before each
 * one, and bill numbers in every test start at WORK000001. Several tests build on SaveTaskOrder's
 * saved bill. Some also queue dialog answers before the call that raises the prompt, so the order
 * of those calls matters.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DAL;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Pub_Class;
using Xunit;

namespace WorkM.Tests
{
    /// <summary>The K3 bills: task and repair orders, their list, issue lists and their changes, the Excel import.</summary>
    public class K3Tests : IClassFixture<FreshDb>
    {
        /// <summary>
        /// Receives the message from ProcessPlanBill_Add through ref. Because each test gets a
        /// fresh instance, it starts empty in every test.
        /// </summary>
        private string sInfo = "";

        /// <summary>
        /// Seeds the master data that every assert depends on. The ids 1 and 2, material 5 with
        /// unit 2, and processes 7 and 8 are all referred to by the tests below.
        /// </summary>
        public K3Tests()
        {
            Db.Clear();
            Session.Start();
            foreach (string sTable in new[] { "Department", "Unit", "Customer", "Employee", "Warehouse" })
                Db.Exec("insert into " + sTable + " (HItemID,HNumber,HName) values (1,'01','一" + sTable + "'),(2,'02','二" + sTable + "')", k3: true);
            // Material 5 carries unit 2 and material 6 carries unit 1. Picking product 5 on a task
            // order therefore stores HUnitID 2 without the unit being picked.
            Db.Exec("insert into Material (HItemID,HNumber,HName,HModel,HUnitID) values (5,'M5','轴','Φ5',2),(6,'M6','套','Φ6',1)", k3: true);
            // Material 5 and unit 2 also exist in the local Gy tables. The repair order shows unit
            // '个' from here, while the task order shows '二Unit' from the k3 Unit table.
            Db.Exec("insert into Gy_Material (HItemID,HNumber,HName,HModel,HUnitID) values (5,'M5','轴','Φ5',2)");
            Db.Exec("insert into Gy_Unit (HItemID,HNumber,HName) values (2,'02','个')");
            Db.Exec("insert into Gy_Department (HItemID,HNumber,HName) values (1,'01','一车间')");
            Db.Exec("insert into Gy_Process (HItemID,HNumber,HName) values (7,'P7','车'),(8,'P8','磨')");
        }

        /// <summary>
        /// Fires timer1_Tick once right after opening, so each form reaches its loaded state
        /// without a running timer.
        /// </summary>
        private static T Open<T>() where T : Form
        {
            T oForm = Session.Open<T>();
            Ui.Call(oForm, "timer1_Tick");
            return oForm;
        }

        private static TextBox Txt(Form f, string sName) { return Ui.Get<TextBox>(f, sName); }

        /// <summary>
        /// The text is only a placeholder and the id travels in Tag as a string. After Pick with 1,
        /// the reopened bill shows '一Department', which proves the stored id came from Tag and not
        /// from the 'x'.
        /// </summary>
        private static void Pick(Form f, string sText, object oTag)
        {
            Txt(f, sText).Text = "x";
            Txt(f, sText).Tag = oTag.ToString();
        }

        // a task order as the start makes it: product 5 in 100, workshop 1
        private static Sc_ICMOBill_K3 SaveTaskOrder()
        {
            // The steps run in order: the product is picked, then the workshop, then the quantity,
            // and bc_Click saves. The expected result is WORK000001 with product 5, unit 2,
            // workshop 1 and quantity 100.
            Sc_ICMOBill_K3 oForm = Open<Sc_ICMOBill_K3>();
            Ui.OnModal(f => f.DialogResult = DialogResult.OK);   // the product picker: its first row (M5)
            Ui.Call(oForm, "cmdHMaterID_Click");
            Pick(oForm, "txtHDeptID", 1);
            Txt(oForm, "txtHPlanQty").Text = "100";
            Ui.Call(oForm, "bc_Click");
            return oForm;
        }

        [Fact]
        public void TaskOrderIsSavedToK3AndShownAgain()
        {
            Sc_ICMOBill_K3 oForm = SaveTaskOrder();
            Assert.Equal("单据存盘完毕!单据号:WORK000001", Ui.Told.Last());
            DataTable t = Db.Table("select HBillNo,HMaterID,HUnitID,HDeptID,HPlanQty,HMaker from Sc_ICMOBill_K3Main", k3: true);
            // ItemArray is compared as boxed values, so ids must come back as long and quantities
            // as decimal. An int or double in the same place would fail the check even if the
            // number matched.
            Assert.Equal(new object[] { "WORK000001", 5L, 2L, 1L, 100m, ClsPub.CurUserName }, t.Rows[0].ItemArray);
            // Checks that no saved row has a year or period that disagrees with its own HDate.
            Assert.Equal(0L, Db.Scalar("select count(*) from Sc_ICMOBill_K3Main where HYear<>year(HDate) or HPeriod<>month(HDate)", k3: true));
            Assert.Equal("轴", Txt(oForm, "txtHMaterName").Text);
            Assert.Equal("二Unit", Txt(oForm, "txtHUnitID").Text);
            Assert.Equal("一Department", Txt(oForm, "txtHDeptID").Text);
            // After a save, the number box and the gbUp group are not both left editable.
            Assert.False(Txt(oForm, "txtHBillNo").Enabled && Ui.Get<GroupBox>(oForm, "gbUp").Enabled);
            string sPreview = "";
            // Two prompts are queued here. The first answer picks the blank template; the modal
            // handler then captures the preview's first control text and cancels it.
            Ui.Answer(DialogResult.OK);   // the blank template
            Ui.OnModal(f => { sPreview = f.Controls[0].Text; f.DialogResult = DialogResult.Cancel; });
            Ui.Call(oForm, "yl_Click");
            Assert.Contains("WORK000001", sPreview);
        }

        [Fact]
        public void TaskOrdersBrowseCopyAndRefuseAnEdit()
        {
            Sc_ICMOBill_K3 oForm = SaveTaskOrder();
            // xz_Click takes WORK000002, but the save that follows is refused because no workshop
            // has been set.
            Ui.Call(oForm, "xz_Click");
            Assert.Equal("WORK000002", Txt(oForm, "txtHBillNo").Text);
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("生产车间没有选择！", Ui.Told.Last());
            Ui.Call(oForm, "fq_Click");   // abandoning asks; the default answer keeps the bill
            Ui.Call(oForm, "sz_Click");
            Assert.Equal("WORK000001", Txt(oForm, "txtHBillNo").Text);
            Ui.Call(oForm, "fz_Click");
            // The copy gets WORK000003 rather than 0002, because the number taken by xz_Click is
            // not handed out again after the bill was abandoned.
            Assert.Equal("WORK000003", Txt(oForm, "txtHBillNo").Text);
            Ui.Call(oForm, "bc_Click");
            // Going back from WORK000003 lands on WORK000001, because WORK000002 was never saved.
            Ui.Call(oForm, "syz_Click");
            Assert.Equal("WORK000001", Txt(oForm, "txtHBillNo").Text);
            Ui.Call(oForm, "mz_Click");
            Assert.Equal("WORK000003", Txt(oForm, "txtHBillNo").Text);
            Assert.Equal("轴", Txt(oForm, "txtHMaterName").Text);

            // Saving an edited bill is refused with a message that sends changes to be made
            // elsewhere. The assert only needs that message to be present among those shown, not
            // to be the last one.
            Ui.Call(oForm, "xg_Click");
            Ui.Call(oForm, "bc_Click");
            Assert.Contains("暂时不支持修改功能!请到金蝶中修改单据", Ui.Told);
            // The OK answer confirms the abandon prompt this time. The check, delete and close
            // that follow all act on WORK000001, as the later queries show.
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "fq_Click");
            Ui.Call(oForm, "sh_Click");
            Assert.Equal(ClsPub.CurUserName, Db.Scalar("select HChecker from Sc_ICMOBill_K3Main where HBillNo='WORK000001'", k3: true));
            Ui.Call(oForm, "sc_Click");
            Assert.Equal("此单据已经被审核，不允许审核", Ui.Told.Last());
            Ui.Call(oForm, "gb_Click");
            Assert.Equal(ClsPub.CurUserName, Db.Scalar("select HCloseMan from Sc_ICMOBill_K3Main where HBillNo='WORK000001'", k3: true));
            // hf_Click clears HCloseMan on WORK000001. mz_Click then moves to WORK000003, and
            // zf_Click voids that bill, which sets its HDeleteMan.
            Ui.Call(oForm, "hf_Click");
            Ui.Call(oForm, "mz_Click");
            Ui.Call(oForm, "zf_Click");
            Assert.Equal("", Db.Scalar("select HCloseMan from Sc_ICMOBill_K3Main where HBillNo='WORK000001'", k3: true));
            Assert.Equal(ClsPub.CurUserName, Db.Scalar("select HDeleteMan from Sc_ICMOBill_K3Main where HBillNo='WORK000003'", k3: true));
            // zc_Click undoes the void, leaving HDeleteMan empty again.
            Ui.Call(oForm, "zc_Click");
            Assert.Equal("", Db.Scalar("select HDeleteMan from Sc_ICMOBill_K3Main where HBillNo='WORK000003'", k3: true));
        }

        [Fact]
        public void RepairOrderTakesAComplaintLineWithItsBomAndCostObject()
        {
            Db.Exec("insert into Crm_CusAppealDisposeBillMain (HInterID,HBillNo,HCusID) values (3,'TS-3',0)");
            Db.Exec("insert into Crm_CusAppealDisposeBillSub (HEntryID,HInterID,HMaterID,HUnitID,HQty,HBatchNo) values (4,3,5,2,12,'B9')");
            Db.Exec("insert into Gy_ICBomBill_K3Main (HInterID,HBillNo,HMaterID) values (21,'BOM21',5)", k3: true);
            Db.Exec("insert into CostObj (HItemID,HNumber,HMaterID) values (31,'C31',5)", k3: true);
            Sc_RepairICMOBill_K3 oForm = Open<Sc_RepairICMOBill_K3>();
            Ui.Get<ComboBox>(oForm, "cmbSourceBillType").Text = "客户投诉处理单";
            Ui.OnModal(f => f.DialogResult = DialogResult.OK);
            Ui.Call(oForm, "cmdSourceBillNo_Click");
            Assert.Equal("BOM21", Txt(oForm, "txtHBomID").Text);
            Ui.Call(oForm, "bc_Click");
            // The source line supplies the product and quantity but not the workshop, so the first
            // save is refused.
            Assert.Equal("生产车间没有选择！", Ui.Told.Last());
            Pick(oForm, "txtHDeptID", 1);
            Ui.Call(oForm, "bc_Click");
            DataTable t = Db.Table("select HBillNo,HType,HMaterID,HPlanQty,HBomID,HCostObjID,HSeOrderBillNo,HSeOrderInterID,HBatchNo from Sc_ICMOBill_K3Main", k3: true);
            // The quantity 12, batch B9, BOM 21 and cost object 31 all come from the picked line.
            // HSeOrderBillNo and HSeOrderInterID hold the complaint bill's number and id.
            Assert.Equal(new object[] { "WORK000001", "1055", 5L, 12m, 21L, 31L, "TS-3", 3L, "B9" }, t.Rows[0].ItemArray);
            Assert.Equal("个", Txt(oForm, "txtHUnitID").Text);
            Assert.Equal("BOM21", Txt(oForm, "txtHBomID").Text);
        }

        [Fact]
        public void ListQueriesOpensChecksAndPushesTheProcessPlan()
        {
            SaveTaskOrder().Close();
            // Grants the check, edit and delete rights, so the list's actions reach their own
            // checks instead of stopping on rights.
            foreach (string sRight in new[] { "Check", "Edit", "Delete" })
                Db.Exec("insert into Gy_UserRight values ('" + ClsPub.CurUserName + "','Sc_ICMOBill_K3_" + sRight + "')");
            Db.Exec("insert into Gy_RoutingBillMain (HInterID,HBillNo,HName,HMaterID) values (9,'R9','轴工艺',5)");
            // The entries are stored out of step order on purpose: entry 1 is step 20 and entry 2
            // is step 10. The plan lines are later expected in HProcNo order.
            Db.Exec("insert into Gy_RoutingBillSub (HInterID,HEntryID,HProcNo,HProcID,HCenterID) values (9,1,20,8,0),(9,2,10,7,0)");
            Sc_ICMOBillList_K3 oList = Session.Open<Sc_ICMOBillList_K3>();
            Ui.OnModal(f => Ui.Call(f, "cmdOK_Click"));   // the condition dialog the list opens first
            // timer2_Tick comes first and opens the condition dialog, which the handler above
            // confirms. timer1_Tick then fills the grid.
            Ui.Call(oList, "timer2_Tick");
            Ui.Call(oList, "timer1_Tick");
            DataGridView grd = Ui.Get<DataGridView>(oList, "grdMain");
            Assert.Equal(1, grd.RowCount);
            Assert.Equal("WORK000001", grd.Rows[0].Cells["单据号"].Value);
            Assert.Equal("轴", grd.Rows[0].Cells["产品名称"].Value);

            // the row opens in its bill screen; checked there, the list is refreshed on request
            Ui.OnModal(f => { Ui.Call(f, "timer1_Tick"); Ui.Call(f, "sh_Click"); f.DialogResult = DialogResult.Cancel; });
            // This OK answers the refresh question, so the next timer1_Tick shows the checked
            // state.
            Ui.Answer(DialogResult.OK);
            Ui.Call(oList, "dj_Click");
            Assert.Equal("单据列表已经发生变化,是否刷新", Ui.Told.Last());
            Ui.Call(oList, "timer1_Tick");
            Assert.Equal("审核", grd.Rows[0].Cells["状态"].Value);
            // The delete confirmation is answered OK, and the delete is still refused because the
            // bill is checked.
            Ui.Answer(DialogResult.OK);
            Ui.Call(oList, "sc_Click");
            Assert.Equal("单据已经审核,不能删除！", Ui.Told.Last());
            Ui.Call(oList, "qsh_Click");
            Assert.Equal("反审核成功!", Ui.Told.Last());

            // 指定工艺工序计划单: the routing dialog, its routing picker (routings of the row's product)
            Ui.OnModal(f => f.BeginInvoke((Action)(() => { Ui.Call(f, "cmdHBDeptID_Click"); Ui.Call(f, "cmdOK_Click"); })));
            Ui.Answer(DialogResult.OK);
            Ui.Call(oList, "指定工艺工序计划单ToolStripMenuItem_Click");
            Assert.Equal("下推工序计划单成功！", Ui.Told.Last());
            Assert.Equal("WORK000001", Db.Scalar("select HICMOBillNo from Sc_ProcessPlanMain"));
            DataTable t = Db.Table("select HProcNo,HProcID,HICMOBillNo,HPlanQty,HDeptID from Sc_ProcessPlanSub order by HEntryID");
            // Step 10 with process 7 comes first even though it was entry 2 in the routing.
            // Quantity 100 and workshop 1 are copied from the task order.
            Assert.Equal(new object[] { 10L, 7L, "WORK000001", 100m, 1L }, t.Rows[0].ItemArray);
            Assert.Equal(20L, t.Rows[1]["HProcNo"]);
            Ui.Call(oList, "timer1_Tick");
            // After pushing, the list row shows the number of the process plan it produced.
            Assert.Equal(Db.Scalar("select HBillNo from Sc_ProcessPlanMain"), grd.Rows[0].Cells["工序计划单"].Value);
        }

        [Fact]
        public void IssueListIsSavedWithItsEntriesAndShownAgain()
        {
            Sc_PPBom_K3 oForm = Open<Sc_PPBom_K3>();
            // The number is kept before saving so it can be compared after navigating back.
            string sBillNo = Txt(oForm, "txtHBillNo").Text;
            Pick(oForm, "txtHDeptID", 1);
            Pick(oForm, "txtHUnitID", 2);
            // the unit picker cancelled leaves no unit
            Ui.Answer(DialogResult.Cancel);
            Ui.Call(oForm, "cmdHUnitID_Click");
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("班组没有选择！", Ui.Told.Last());
            Pick(oForm, "txtHUnitID", 2);
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("明细行不存在！", Ui.Told.Last());
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            // Fills the first grid line with material 6, unit 1 and quantity 40. That line is what
            // the second failure reported as missing.
            grd.Rows[0].Cells[Sc_PPBom_K3.HMaterIDCol].Value = "6";
            grd.Rows[0].Cells[Sc_PPBom_K3.HUnitIDCol].Value = "1";
            grd.Rows[0].Cells[Sc_PPBom_K3.HAuxQtyMustCol].Value = "40";
            Ui.Call(oForm, "bc_Click");
            // The workshop picked in the header, id 1, is stored as FWorkShop.
            Assert.Equal(1L, Db.Scalar("select FWorkShop from Sc_PPBom_K3Main", k3: true));
            Ui.Call(oForm, "sz_Click");
            Assert.Equal(sBillNo, Txt(oForm, "txtHBillNo").Text);
            Assert.Equal("一Department", Txt(oForm, "txtHDeptID").Text);
            Assert.Equal("M6", grd.Rows[0].Cells[Sc_PPBom_K3.HMaterNumberCol].Value);
            Assert.Equal("40", grd.Rows[0].Cells[Sc_PPBom_K3.HAuxQtyMustCol].Value);
        }

        [Fact]
        public void IssueListChangeTakesALineAndChangesItWhenChecked()
        {
            // Sets up task order WORK9 and issue list PB2, which is for 10 of product 5. PB2 has
            // one line for material 6 with a required and picked quantity of 20 each.
            Db.Exec("insert into Sc_ICMOBill_K3Main (HInterID,HBillNo,HMaterID) values (1,'WORK9',5)", k3: true);
            Db.Exec("insert into Sc_PPBom_K3Main (HInterID,HBillNo,FICMOInterID,FItemID,FUnitID,FAuxQty,FWorkShop) values (2,'PB2',1,5,2,10,1)", k3: true);
            Db.Exec("insert into Sc_PPBom_K3Sub (HInterID,HEntryID,FItemID,FUnitID,FQtyScrap,FAuxQtyPick,FAuxQtyMust) values (2,1,6,1,2,20,20)", k3: true);
            Sc_PPBomChange_K3 oForm = Open<Sc_PPBomChange_K3>();
            // The number comes from the counter that BillNumbersBomsCostObjectsAndPushRules
            // asserts gives 1002502000001 for its first number.
            Assert.Equal("1002502000001", Txt(oForm, "txtHBillNo").Text);
            Ui.OnModal(f => f.DialogResult = DialogResult.OK);
            // The queued OK takes the first row offered by the picker that this grid key opens.
            // The order and material columns then show WORK9 and M6.
            Ui.Call(oForm, "Sub_GridKey", 118, 0, 11, null);
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            Assert.Equal("WORK9", grd.Rows[0].Cells[3].Value);
            Assert.Equal("M6", grd.Rows[0].Cells[16].Value);
            grd.Rows[0].Cells[20].Value = "3";
            // The recalculation gives the required quantity from usage times the order quantity: 3
            // × 10 = 30.
            Ui.Call(oForm, "RowCount", 0, 0);   // as ending an edit does: usage 3 x 10
            // 31 against the required 30 is refused, and the message counts grid rows from 0. A
            // value of 0 passes.
            grd.Rows[0].Cells[30].Value = "31";
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("第0行物料应发数量小于已领数量", Ui.Told.Last());
            grd.Rows[0].Cells[30].Value = "0";
            Ui.Call(oForm, "bc_Click");
            Ui.Call(oForm, "sz_Click");
            // Applying the change before the bill is checked fails. After sh_Click it succeeds,
            // and the line's FAuxQtyMust goes from 20 to 30.
            Ui.Call(oForm, "gb_Click");
            Assert.Equal("变更失败!原因:单据未审核", Ui.Told.Last());
            Ui.Call(oForm, "sh_Click");
            Ui.Call(oForm, "gb_Click");
            Assert.Equal(ClsPub.CurUserName, Ui.Get<Label>(oForm, "txtHCloseMan").Text);
            Assert.Equal(30m, Db.Scalar("select FAuxQtyMust from Sc_PPBom_K3Sub", k3: true));
        }

        [Theory]
        [InlineData(".xls")]
        [InlineData(".xlsx")]
        public void ExcelImportWritesATaskOrderAndKeepsAnUnknownProductAsNone(string sExt)
        {
            // The current period row is put in before the import form opens.
            Db.Exec("insert into Xt_CurPeriod values (" + DateTime.Today.Year + "," + DateTime.Today.Month + ")");
            Sc_ICMOBill_K3_DR oForm = Session.Open<Sc_ICMOBill_K3_DR>();
            // Importing before any file is loaded only reports that there is nothing to import.
            Ui.Call(oForm, "yl_Click");   // no sheet loaded yet
            Assert.Equal("没有可导入的数据！", Ui.Told.Last());
            // Two runs through the same temp path: the second file overwrites the first and
            // differs only in the product code.
            foreach (string sMater in new[] { "M5", "NOPE" })
            {
                string sFile = Path.Combine(Path.GetTempPath(), "k3import" + sExt);
                IWorkbook oBook = sExt == ".xls" ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
                ISheet oSheet = oBook.CreateSheet("Sheet1");
                string[] sCols = { "计划开工日期", "计划完工日期", "最迟开工日期", "最迟完工日期", "计划员代码", "生产车间代码", "工作中心代码", "客户代码", "产品代码", "计量单位代码", "生产BOM单ID", "计划数量", "备注" };
                string[] sValues = { "2026-12-01", "2026-12-09", "2026-12-02", "2026-12-10", "02", "01", "", "01", sMater, "02", "0", "250", "" };
                // Row 0 holds the headers and row 1 the values. The ?? creates each row once, on i
                // = 0, and reuses it for later cells.
                for (int i = 0; i < sCols.Length; i++)
                {
                    (oSheet.GetRow(0) ?? oSheet.CreateRow(0)).CreateCell(i).SetCellValue(sCols[i]);
                    (oSheet.GetRow(1) ?? oSheet.CreateRow(1)).CreateCell(i).SetCellValue(sValues[i]);
                }
                using (FileStream fs = File.Create(sFile)) oBook.Write(fs);
                // The modal handler puts the file name into the form's OpenExcelFile dialog before
                // returning OK, so button1_Click_1 loads that sheet.
                Ui.OnModal(f => { Ui.Get<OpenFileDialog>(oForm, "OpenExcelFile").FileName = sFile; f.DialogResult = DialogResult.OK; });
                Ui.Call(oForm, "button1_Click_1");
                Ui.Call(oForm, "yl_Click");
                Assert.Equal("保存完毕！", Ui.Told.Last());
            }
            DataTable t = Db.Table("select HMaterID,HUnitID,HDeptID,HEmpID,HCusID,HPlanQty,HPlanBeginDate,HRemark from Sc_ICMOBill_K3Main order by HInterID", k3: true);
            // Each code is turned into its id: planner 02 becomes employee 2, workshop 01 becomes
            // 1, customer 01 becomes 1, unit 02 becomes 2, and M5 becomes 5. The remark is the
            // fixed import text, not the sheet's blank one.
            Assert.Equal(new object[] { 5L, 2L, 1L, 2L, 1L, 250m, new DateTime(2026, 12, 1), "EXCEL导入" }, t.Rows[0].ItemArray);
            // The unknown product code NOPE is still saved, with HMaterID 0.
            Assert.Equal(0L, t.Rows[1]["HMaterID"]);
        }

        [Fact]
        public void BillNumbersBomsCostObjectsAndPushRules()
        {
            // Judging by these asserts, a first argument of 0 reads the next number without using
            // it up. 1 takes it, so the following call with 1 returns WORK000002.
            Assert.Equal("WORK000001", Db.Table("call HX_GetICBillNo(0,'85')", k3: true).Rows[0][0]);
            Assert.Equal("WORK000001", Db.Table("call HX_GetICBillNo(1,'85')", k3: true).Rows[0][0]);
            Assert.Equal("WORK000002", Db.Table("call HX_GetICBillNo(1,'85')", k3: true).Rows[0][0]);
            // Each code has its own counter, starting at 000001.
            Assert.Equal("1002502000001", Db.Table("call HX_GetICBillNo(1,'1002502')", k3: true).Rows[0][0]);

            // B1 is checked and not deleted, B2 is not checked, and B3 is checked but deleted.
            // Only B1 is chosen.
            Db.Exec("insert into Gy_ICBomBill_K3Main (HInterID,HBillNo,HMaterID,HChecker,HDeleteMan) values (1,'B1',5,'a',''),(2,'B2',5,'',''),(3,'B3',5,'a','b')", k3: true);
            ClsGy_ICBomBill_K3 oBom = new ClsGy_ICBomBill_K3();
            long lngBomID = 0;
            string sBomNumber = "";
            Assert.True(oBom.Get_BOMIDByMaterID(5, ref lngBomID, ref sBomNumber));
            Assert.Equal("B1", sBomNumber);
            Assert.False(oBom.Get_BOMIDByMaterID(6, ref lngBomID, ref sBomNumber));
            // With no cost object rows in this test, product 5 gives 0.
            Assert.Equal(0L, new ClsSc_ICMOBill_K3().GetCostObjByHMaterID(5));

            Db.Exec("insert into Sc_ICMOBill_K3Main (HInterID,HBillNo,HMaterID,HPlanQty) values (1,'W1',5,8),(2,'W2',6,8)", k3: true);
            // Routings 4 and 5 both belong to product 5 and differ only in their process: 7 for
            // routing 4, 8 for routing 5.
            Db.Exec("insert into Gy_RoutingBillMain (HInterID,HMaterID) values (4,5),(5,5)");
            Db.Exec("insert into Gy_RoutingBillSub (HInterID,HEntryID,HProcNo,HProcID) values (4,1,10,7),(5,1,10,8)");
            ClsSc_ICMOBill_K3 oBill = new ClsSc_ICMOBill_K3();
            // W2's product 6 has no routing, so nothing is pushed and sInfo says why.
            Assert.False(oBill.ProcessPlanBill_Add(2, ref sInfo));
            Assert.Equal("任务单W2的产品没有工艺路线", sInfo);
            Assert.True(oBill.ProcessPlanBill_Add(1, ref sInfo), sInfo);   // the product's latest routing
            // Process 8 proves routing 5, the higher id, was used.
            Assert.Equal(8L, Db.Scalar("select HProcID from Sc_ProcessPlanSub"));
            // Naming routing 4 explicitly is still refused, because W1 already has a process plan.
            Assert.False(oBill.ProcessPlanBill_Add(1, 4, ref sInfo));
            Assert.Equal("任务单W1已下推工序计划单", sInfo);
        }
    }
}
