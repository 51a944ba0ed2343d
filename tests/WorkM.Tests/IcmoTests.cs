// The task-order family: 生产任务单 and its list, 任务挂起记录表, 生产组装单, BOM展开, 产品配套表, 发料清单,
// 生产订单执行情况表, driven through their own handlers as the start opens them.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkM.Tests
{
    /// <summary>
    /// The constructor runs before each test. It clears the tables and seeds two BOMs. BOM1 makes
    /// one unit of product 1 from 2 of material 2 and 1 of material 3. BOM2 makes 2 of material 2
    /// from 1 of material 4. Only the edit and check rights are granted, so the list test meets the
    /// delete-right refusal before granting that right.
    /// </summary>
    public class IcmoTests : IClassFixture<FreshDb>
    {
        public IcmoTests()
        {
            Db.Clear();
            Db.Exec("insert into Gy_Department (HItemID,HNumber,HName) values (1,'D1','一车间');"
                + "insert into Gy_WorkCenter (HItemID,HNumber,HName) values (1,'W1','钣金'),(2,'W2','装配');"
                + "insert into Gy_Unit (HItemID,HNumber,HName) values (1,'PCS','个');"
                + "insert into Gy_Material (HItemID,HNumber,HName,HModel,HUnitID) values (1,'P1','机柜','C-1',1),(2,'A1','面板','1.2mm',1),(3,'A2','门','1.5mm',1),(4,'S1','钢板','1.2mm',1);"
                + "insert into Gy_ICBomBillMain (HInterID,HBillNo,HMaterID,HUnitID,HQty) values (1,'BOM1',1,1,1),(2,'BOM2',2,1,2);"
                + "insert into Gy_ICBomBillSub (HInterID,HEntryID,HMaterID,HUnitID,HQty) values (1,1,2,1,2),(1,2,3,1,1),(2,1,4,1,1);"
                + "insert into Gy_UserRight (HUserName,HRightName) values ('admin','Sc_ICMOBill_Edit'),('admin','Sc_ICMOBill_Check')");
        }

        private static Sc_ICMOBill OpenBill()
        {
            // timer1_Tick performs the screen's load work before anything is entered.
            Sc_ICMOBill oForm = Session.Open<Sc_ICMOBill>();
            Ui.Call(oForm, "timer1_Tick");
            return oForm;
        }

        private static void Pick(Form oForm, string sBox, long lngID, string sText)
        {
            // Text is what the screen shows, and Tag holds the ID that the save stores.
            TextBox txt = Ui.Get<TextBox>(oForm, sBox);
            txt.Text = sText;
            txt.Tag = lngID.ToString();
        }

        /// <summary>Enters and saves a task order of 10 P1 for tracking number sOrderProcNo.</summary>
        private static void EnterBill(Sc_ICMOBill oForm, string sOrderProcNo, double dQty)
        {
            // xz starts a new bill, so repeated calls enter separate bills on the same screen.
            Ui.Call(oForm, "xz_Click");
            Pick(oForm, "txtHDeptID", 1, "一车间");
            Pick(oForm, "txtHCenterID", 1, "钣金");
            Pick(oForm, "txtHMaterID", 1, "P1");
            Pick(oForm, "txtHUnitID", 1, "个");
            // The BOM picker keeps only its first row selected, which yields BOM1 for product 1,
            // as the later check of txtHBomID shows.
            Ui.OnModal(f => { DataGridView g = Ui.Get<DataGridView>(f, "grdMain"); g.ClearSelection(); g.Rows[0].Selected = true; f.DialogResult = DialogResult.OK; });
            Ui.Call(oForm, "cmdHBomID_Click");
            Ui.Get<TextBox>(oForm, "txtHPlanQty").Text = dQty.ToString();
            Ui.Get<TextBox>(oForm, "txtHOrderProcNo").Text = sOrderProcNo;
            // An OK reply is queued for the box that the save raises.
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
        }

        /// <summary>Runs a print handler, the template chooser answered with the blank template; the printed page.</summary>
        private static string Print(Form oForm, string sHandler)
        {
            // The blank template's output file is deleted first, so a page left by an earlier
            // print cannot satisfy this one. If the handler writes nothing, ReadAllText throws.
            string sFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print", "Blank.txt");
            System.IO.File.Delete(sFile);
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, sHandler);
            return System.IO.File.ReadAllText(sFile);
        }

        private static string Cell(DataGridView grd, int iRow, string sCol)
        {
            // Convert.ToString turns null and DBNull cell values into "", so empty cells compare
            // as empty strings.
            return Convert.ToString(grd.Rows[iRow].Cells[sCol].Value);
        }

        private static string Col(DataGridView grd, string sCol)
        {
            // The new-row placeholder is skipped, so a grid with two bills gives exactly two
            // values.
            return string.Join("/", grd.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Pub_Class.ClsPub.isStrNull(r.Cells[sCol].Value)));
        }

        [Fact]
        public void TaskOrderIsSavedShownBrowsedEditedAndCopied()
        {
            Sc_ICMOBill oForm = OpenBill();
            EnterBill(oForm, "T1", 10);
            // The save's message starts with 单据存盘完毕. StartsWith leaves room for the rest of that
            // message.
            Assert.StartsWith("单据存盘完毕", Ui.Told.Last());
            EnterBill(oForm, "T2", 20);
            DataTable t = Db.Table("select HBillNo,HMaterID,HDeptID,HCenterID,HBomID,HPlanQty,HOrderProcNo,HMaker from Sc_ICMOBillMain order by HInterID");
            // Everything after the bill number is compared: material, department, centre and BOM
            // are all 1, the quantity is 10, the tracking number T1 and the maker admin. Decimals
            // are written with "0.##" so 10.00 reads as 10.
            Assert.Equal("1/1/1/1/10/T1/admin", string.Join("/", t.Rows[0].ItemArray.Skip(1).Select(o => o is decimal ? ((decimal)o).ToString("0.##") : o)));
            // Every stored bill's HYear and HPeriod must match the year and month of its HDate.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from Sc_ICMOBillMain where HYear<>year(HDate) or HPeriod<>month(HDate)")));
            string sFirst = (string)t.Rows[0]["HBillNo"], sSecond = (string)t.Rows[1]["HBillNo"];
            // After the second save the screen shows the second bill, along with the names looked
            // up for its BOM and product.
            Assert.Equal(sSecond, Ui.Get<TextBox>(oForm, "txtHBillNo").Text);
            Assert.Equal("BOM1", Ui.Get<TextBox>(oForm, "txtHBomID").Text);
            Assert.Equal("机柜", Ui.Get<TextBox>(oForm, "txtHMaterName").Text);

            // sz goes to the first bill, xyz to the next (tracking number T2), syz back to the
            // first and mz to the last.
            Ui.Call(oForm, "sz_Click");
            Assert.Equal(sFirst, Ui.Get<TextBox>(oForm, "txtHBillNo").Text);
            Ui.Call(oForm, "xyz_Click");
            Assert.Equal("T2", Ui.Get<TextBox>(oForm, "txtHOrderProcNo").Text);
            Ui.Call(oForm, "syz_Click");
            Assert.Equal(sFirst, Ui.Get<TextBox>(oForm, "txtHBillNo").Text);
            Ui.Call(oForm, "mz_Click");
            Assert.Equal(sSecond, Ui.Get<TextBox>(oForm, "txtHBillNo").Text);

            // an edit keeps the BOM and routing shown from the saved bill
            Ui.Call(oForm, "xg_Click");
            // The edit changes only the quantity, to 25, and the stored BOM is still 1 afterwards.
            Ui.Get<TextBox>(oForm, "txtHPlanQty").Text = "25";
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("25/1", Db.Table("select HPlanQty,HBomID from Sc_ICMOBillMain where HBillNo='" + sSecond + "'").Rows[0].ItemArray.Select(o => Convert.ToDecimal(o).ToString("0.##")).Aggregate((a, b) => a + "/" + b));

            // A copy is saved as a third bill. In the query, AND binds before OR, so it counts
            // bills with BOM 1 and quantity 25 (the edited one and its copy) plus bill 1, giving
            // 3. The highest tracking number is T2.
            Ui.Call(oForm, "fz_Click");
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("3/25/T2", string.Join("/", Db.Table("select count(*), max(HPlanQty), max(HOrderProcNo) from Sc_ICMOBillMain where HBomID=1 and HPlanQty=25 or HInterID=1").Rows[0].ItemArray.Select(o => o is decimal ? ((decimal)o).ToString("0.##") : o)));
            // BillChange is set after the save and is read from the form's field.
            Assert.True(Ui.Get<bool>(oForm, "BillChange"));

            // The printed page starts with the template name, a header section and the bill
            // number. The preview takes two OK replies and then reports the template it used.
            Assert.StartsWith("[模板] Blank\n[表头]\n单据号=" + Ui.Get<TextBox>(oForm, "txtHBillNo").Text + "\n", Print(oForm, "dy_Click"));
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            Ui.Call(oForm, "yl_Click");
            Assert.Equal("打印预览 - Blank", Ui.Told.Last());
            oForm.Close();
        }

        [Fact]
        public void CheckedTaskOrderIsLockedUntilUncheckedAndCloseVoidAndDeleteAct()
        {
            Sc_ICMOBill oForm = OpenBill();
            EnterBill(oForm, "T1", 10);
            // State joins HChecker, HCloseMan and HDeleteMan from the single bill, so "admin//"
            // means checked, not closed and not voided.
            Func<string> State = () => string.Join("/", Db.Table("select HChecker,HCloseMan,HDeleteMan from Sc_ICMOBillMain").Rows[0].ItemArray);
            Ui.Call(oForm, "sh_Click");
            Assert.Equal("admin//", State());
            Ui.Call(oForm, "xg_Click");
            Assert.Equal("此单据已经被审核，不允许修改", Ui.Told.Last());
            // Delete on a checked bill leaves the bill in place.
            Ui.Call(oForm, "sc_Click");
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from Sc_ICMOBillMain")));
            // Closing a checked bill stamps the closer, and uncheck stays disabled until hf
            // reopens it.
            Ui.Call(oForm, "gb_Click");
            Assert.Equal("admin/admin/", State());
            Assert.False(Ui.Get<ToolStripButton>(oForm, "qsh").Enabled);
            Ui.Call(oForm, "hf_Click");
            Ui.Call(oForm, "qsh_Click");
            Assert.Equal("//", State());
            // Voiding stamps HDeleteMan and disables edit. zc undoes the void, after which two OK
            // replies let delete remove the bill.
            Ui.Call(oForm, "zf_Click");
            Assert.Equal("//admin", State());
            Assert.False(Ui.Get<ToolStripButton>(oForm, "xg").Enabled);
            Ui.Call(oForm, "zc_Click");
            Assert.Equal("//", State());
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            Ui.Call(oForm, "sc_Click");
            Assert.Equal("删除成功", Ui.Told.Last());
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("select count(*) from Sc_ICMOBillMain")));
            Assert.True(Ui.Get<bool>(oForm, "BillChange"));
            oForm.Close();
        }

        [Fact]
        public void TaskOrderSaveRefusesAMissingBomAZeroQuantityAndARepeatedNumber()
        {
            Sc_ICMOBill oForm = OpenBill();
            // The test fixes one cause at a time: a zero quantity first, then a BOM box with no
            // text, then the bill number of the first bill. Each refusal shows its own message,
            // and only the first bill is ever stored.
            EnterBill(oForm, "T1", 10);
            string sBillNo = Ui.Get<TextBox>(oForm, "txtHBillNo").Text;
            EnterBill(oForm, "T1", 0);
            Assert.Equal("计划数量不能为0！", Ui.Told.Last());
            Ui.Get<TextBox>(oForm, "txtHPlanQty").Text = "5";
            Ui.Get<TextBox>(oForm, "txtHBomID").Text = "";
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("生产BOM没有选择！", Ui.Told.Last());
            Pick(oForm, "txtHBomID", 1, "BOM1");
            Ui.Get<TextBox>(oForm, "txtHBillNo").Text = sBillNo;
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("单据号重复！", Ui.Told.Last());
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from Sc_ICMOBillMain")));
            oForm.Close();
        }

        /// <summary>Opens the list as the start does and answers its condition dialog with no condition.</summary>
        private static Sc_ICMOBillList OpenList()
        {
            // The reply to the condition dialog is registered before timer2_Tick opens it.
            // cmdOK_Click accepts it with no condition, and timer1_Tick then fills the grid.
            Sc_ICMOBillList oList = Session.Open<Sc_ICMOBillList>();
            Ui.OnModal(f => Ui.Call(f, "cmdOK_Click"));
            Ui.Call(oList, "timer2_Tick");
            Ui.Call(oList, "timer1_Tick");
            return oList;
        }

        private static void Select(DataGridView grd, string sBillNo)
        {
            // First throws if no row has that bill number, which fails the test there.
            DataGridViewRow oRow = grd.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["单据号"].Value) == sBillNo);
            grd.CurrentCell = oRow.Cells["单据号"];
        }

        [Fact]
        public void ListQueriesOpensTheBillRefreshesAndChecksReleasesAndDeletes()
        {
            Sc_ICMOBill oForm = OpenBill();
            EnterBill(oForm, "T1", 10);
            EnterBill(oForm, "T2", 20);
            oForm.Close();
            Sc_ICMOBillList oList = OpenList();
            DataGridView grd = Ui.Get<DataGridView>(oList, "grdMain");
            string[] sBillNos = Col(grd, "单据号").Split('/');
            Assert.Equal(2, sBillNos.Length);
            // Both bills are listed with status 计划 and the product name 机柜.
            Assert.Equal("计划/计划", Col(grd, "状态"));
            Assert.Equal("机柜/机柜", Col(grd, "产品名称"));
            // The first list row is the second bill entered, the one planned at 20, as the printed
            // page shows.
            grd.Rows[0].Selected = true;
            Assert.Contains("单据号=" + sBillNos[0] + "\n计划生产数量=20", Print(oList, "dy_Click"));

            // the bill opens from the list; checking it there changes the bill, and the list refreshes
            Select(grd, sBillNos[1]);
            // The bill opened from the list is checked inside its modal and closed. The list then
            // asks whether to refresh, and the queued OK answers it.
            Ui.OnModal(f => { Ui.Call(f, "timer1_Tick"); Ui.Call(f, "sh_Click"); f.Close(); });
            Ui.Answer(DialogResult.OK);
            Ui.Call(oList, "dj_Click");
            Assert.Equal("单据列表已经发生变化,是否刷新", Ui.Told.Last());
            Ui.Call(oList, "timer1_Tick");
            Select(grd, sBillNos[1]);
            // After the refresh, the checked bill's row shows 审核.
            Assert.Equal("审核", Cell(grd, grd.CurrentRow.Index, "状态"));

            // a checked order is released into its issue list once
            Ui.Answer(DialogResult.OK);
            // Releasing the checked bill of 10 copies BOM1 per unit into its issue list: material
            // 2 at 2 per unit gives 20, and material 3 at 1 per unit gives 10. A second release is
            // refused because it has already been released.
            Ui.Call(oList, "xd_Click");
            Assert.Equal("下达成功！", Ui.Told.Last());
            Assert.Equal("2/2/20,3/1/10", string.Join(",", Db.Table("select HMaterID,HUnitQty,HQty from Sc_ICMOPPBom order by HEntryID").Rows.Cast<DataRow>().Select(r => string.Join("/", r.ItemArray.Select(o => Convert.ToDecimal(o).ToString("0.##"))))));
            Ui.Answer(DialogResult.OK);
            Ui.Call(oList, "xd_Click");
            Assert.Equal("下达失败，单据已经下达", Ui.Told.Last());

            // pushed down, its process-plan steps start a process flow card
            Db.Exec("insert into Xt_SystemParameter (HKey,HValue) values ('WMS_CampanyName','');insert into Gy_Process (HItemID,HNumber,HName) values (1,'01','下料'),(2,'02','折弯');"
                + "insert into Sc_ProcessPlanMain (HInterID,HBillNo) values (1,'PP1');insert into Sc_ProcessPlanSub (HInterID,HEntryID,HICMOInterID,HProcNo,HProcID) select 1,HEntryID,i.HInterID,HEntryID*10,3-HEntryID"
                + " from Sc_ICMOBillMain i join (select 1 HEntryID union select 2) e where i.HBillNo='" + sBillNos[1] + "'");
            // The plan steps are tied to the released bill. Step 1 has process number 10 and
            // process 2 (折弯), and step 2 has number 20 and process 1 (下料).
            string sCard = "";
            // The modal card screen records its task order number and the first two process names,
            // then closes without saving.
            Ui.OnModal(f => { Ui.Call(f, "timer1_Tick"); DataGridView g = Ui.Get<DataGridView>(f, "grdMain"); sCard = Ui.Get<TextBox>(f, "txtHICMOBillNo").Text + "/" + g.Rows[0].Cells[5].Value + "/" + g.Rows[1].Cells[5].Value; f.Close(); });
            Ui.Call(oList, "down_Click");
            // The card shows 折弯 before 下料, following the process numbers of the plan steps.
            Assert.Equal(sBillNos[1] + "/折弯/下料", sCard);

            // the unchecked one can't be released; it is deleted; the released one is refused
            Select(grd, sBillNos[0]);
            // The unchecked first bill cannot be released, and without the delete right it cannot
            // be deleted either. Once the right is granted it is deleted, leaving one row.
            Ui.Answer(DialogResult.OK);
            Ui.Call(oList, "xd_Click");
            Assert.Equal("下达失败，单据未审核", Ui.Told.Last());
            Ui.Call(oList, "sc_Click");
            Assert.Equal("您没有[Sc_ICMOBill_Delete]的权限！", Ui.Told.Last());
            Db.Exec("insert into Gy_UserRight (HUserName,HRightName) values ('admin','Sc_ICMOBill_Delete')");
            Ui.Answer(DialogResult.OK);
            Ui.Call(oList, "sc_Click");
            Assert.Equal(1, grd.Rows.Count);
            // The remaining bill, the released one, can be unchecked, but deleting it is still
            // refused because it was released.
            Ui.Call(oList, "qsh_Click");
            Assert.Equal("反审核成功!", Ui.Told.Last());
            Ui.Answer(DialogResult.OK);
            Ui.Call(oList, "sc_Click");
            Assert.Equal("单据已下达，不允许删除", Ui.Told.Last());
            oList.Close();
        }

        [Fact]
        public void ListSyncCopiesTheErpOrderAndRefusesAnUnknownOne()
        {
            // The order is inserted with k3 set. btnTB looks it up by the number typed in
            // txtHBillNo2.
            Db.Exec("insert into Sc_ICMOBill_K3Main (HBillNo,HDate,HMaterID,HUnitID,HPlanQty,HDeptID,HBomNumber) values ('WORK-9','2026-12-01',1,1,8,1,'BOM1')", k3: true);
            Sc_ICMOBillList oList = OpenList();
            Ui.Get<TextBox>(oList, "txtHBillNo2").Text = "WORK-9";
            Ui.Call(oList, "btnTB_Click");
            Assert.Equal("同步单据成功！", Ui.Told.Last());
            Assert.Equal("WORK-9", Col(Ui.Get<DataGridView>(oList, "grdMain"), "单据号"));
            // The synced bill resolves the BOM number BOM1 to BOM 1, takes the planned 8, and
            // keeps the order's number in HMainSourceBillNo.
            Assert.Equal("1/8/WORK-9", string.Join("/", Db.Table("select HBomID,HPlanQty,HMainSourceBillNo from Sc_ICMOBillMain").Rows[0].ItemArray.Select(o => o is decimal ? ((decimal)o).ToString("0.##") : o)));
            Ui.Get<TextBox>(oList, "txtHBillNo2").Text = "WORK-8";
            Ui.Call(oList, "btnTB_Click");
            // A number with no order in that table is refused with a message naming it.
            Assert.Equal("ERP中没有此单据:WORK-8", Ui.Told.Last());
            oList.Close();
        }

        [Fact]
        public void PauseRecordIsSavedShownAndChecked()
        {
            // Resource 4 and worker 6 are seeded so that their names can be shown again after the
            // save. The worker goes into the table inserted with k3 set.
            Db.Exec("insert into Gy_Source (HItemID,HNumber,HName) values (4,'R4','折弯机')");
            Db.Exec("insert into Employee (HItemID,HNumber,HName) values (6,'E6','王五')", k3: true);
            Sc_ICMOPauseBill oForm = Session.Open<Sc_ICMOPauseBill>();
            Ui.Call(oForm, "timer1_Tick");
            Pick(oForm, "txtHSourceID", 4, "折弯机");
            Pick(oForm, "txtHWorkerID", 6, "王五");
            Ui.Get<TextBox>(oForm, "txtHICMOInterID").Text = "7";
            Ui.Get<TextBox>(oForm, "txtHICMOBillNo").Text = "MO-7";
            Ui.Get<TextBox>(oForm, "txtHPauseReason").Text = "缺料";
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
            // The stored row keeps the picked IDs and the typed order ID, order number and reason.
            Assert.Equal("4/6/7/MO-7/缺料", string.Join("/", Db.Table("select HSourceID,HWorkerID,HICMOInterID,HICMOBillNo,HPauseReason from Sc_ICMOPauseBillMain").Rows[0].ItemArray));
            Assert.Equal("王五", Ui.Get<TextBox>(oForm, "txtHWorkerID").Text);
            Assert.Equal("折弯机", Ui.Get<TextBox>(oForm, "txtHSourceID").Text);
            Ui.Call(oForm, "sh_Click");
            Assert.Equal("admin", Db.Scalar("select HChecker from Sc_ICMOPauseBillMain"));
            string sPage = "";
            Ui.Answer(DialogResult.OK);
            // The preview is a modal form. Its first control's text is taken as the page before
            // the form is closed with OK.
            Ui.OnModal(f => { sPage = f.Controls[0].Text; f.DialogResult = DialogResult.OK; });
            Ui.Call(oForm, "yl_Click");
            Assert.Contains("单据号=" + Ui.Get<TextBox>(oForm, "txtHBillNo").Text, sPage);
            oForm.Close();
        }

        private static Sc_AssemblyBill EnterAssembly(string sICMOInterID, params long[] lngMaterIDs)
        {
            // Each given material gets one grid row with quantity 2 and a barcode of C-00 followed
            // by its index. With no materials the grid stays empty.
            Sc_AssemblyBill oForm = Session.Open<Sc_AssemblyBill>();
            Ui.Call(oForm, "timer1_Tick");
            Ui.Get<TextBox>(oForm, "txtHICMOInterID").Text = sICMOInterID;
            Pick(oForm, "txtHMaterID", 1, "P1");
            Pick(oForm, "txtHUnitID", 1, "个");
            Ui.Get<TextBox>(oForm, "txtHBarCode_P").Text = "P-001";
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            for (int i = 0; i < lngMaterIDs.Length; i++)
            {
                grd.Rows[i].Cells[Sc_AssemblyBill.HMaterIDCol].Value = lngMaterIDs[i];
                grd.Rows[i].Cells[Sc_AssemblyBill.HQtyCol].Value = 2;
                grd.Rows[i].Cells[Sc_AssemblyBill.HBarCodeCol].Value = "C-00" + i;
            }
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
            return oForm;
        }

        [Fact]
        public void AssemblyBillIsSavedAndShownAgainWithItsEntriesAndItsRulesRefuse()
        {
            // The assembly screen looks up material numbers and names in the Material and Unit
            // tables inserted with k3 set.
            Db.Exec("insert into Material (HItemID,HNumber,HName,HModel,HUnitID) values (1,'P1','机柜','C-1',1),(2,'A1','面板','1.2mm',1),(3,'A2','门','1.5mm',1);insert into Unit (HItemID,HNumber,HName) values (1,'PCS','个')", k3: true);
            Sc_AssemblyBill oForm = EnterAssembly("5", 2, 3);
            Assert.StartsWith("单据存盘完毕", Ui.Told.Last());
            Assert.Equal("2/2/C-000,3/2/C-001", string.Join(",", Db.Table("select HMaterID,HQty,HBarCode from Sc_AssemblyBillSub order by HEntryID").Rows.Cast<DataRow>().Select(r => string.Join("/", r.ItemArray.Select(o => o is decimal ? ((decimal)o).ToString("0.##") : o)))));
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            // Reloaded after the save, row 0 shows A1, 面板, 2 and C-000.
            Assert.Equal("A1/面板/2/C-000", string.Join("/", new[] { Sc_AssemblyBill.HMaterNumberCol, Sc_AssemblyBill.HMaterNameCol, Sc_AssemblyBill.HQtyCol, Sc_AssemblyBill.HBarCodeCol }.Select(c => Convert.ToString(grd.Rows[0].Cells[c].Value))));
            Assert.Equal("门", grd.Rows[1].Cells[Sc_AssemblyBill.HMaterNameCol].Value);
            Assert.Equal("机柜", Ui.Get<TextBox>(oForm, "txtHMaterName").Text);
            Assert.Equal("5", Ui.Get<TextBox>(oForm, "txtHICMOInterID").Text);
            oForm.Close();

            // A bill with no grid rows is refused.
            EnterAssembly("5").Close();
            Assert.Equal("明细行不存在！", Ui.Told.Last());
            // A current period row in Xt_CurPeriod later than the bill's date makes the save
            // refuse with the closed-period message.
            Db.Exec("insert into Xt_CurPeriod (HYear,HPeriod) values (2099,1)");
            try
            {
                EnterAssembly("5", 2).Close();
                Assert.Equal("您选择的日期的会计期间已结账！请与管理员联系", Ui.Told.Last());
            }
            finally
            {
                // CurYear and CurPeriod are static, so they are reset here. Otherwise later tests
                // would still see the closed period.
                Pub_Class.ClsPub.CurYear = 0;
                Pub_Class.ClsPub.CurPeriod = 0;
            }
            // Of the three attempts, only the first bill is stored.
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from Sc_AssemblyBillMain")));
        }

        [Fact]
        public void AssemblyBillShownAgainKeepsTheDecimalsOfAnEditedLine()
        {
            // Material 2 is given one quantity decimal.
            Db.Exec("insert into Material (HItemID,HNumber,HName,HUnitID,HQtyDecimal) values (2,'A1','面板',1,1)", k3: true);
            Sc_AssemblyBill oForm = EnterAssembly("5", 2);
            // Setting HQty to 1.5 directly in the database means the line comes back from sz with
            // a fraction.
            Db.Exec("update Sc_AssemblyBillSub set HQty=1.5");
            Ui.Call(oForm, "sz_Click");
            Ui.Call(oForm, "xg_Click");
            // Ending an edit on the barcode cell runs the row's handler. The saved quantity must
            // still be 1.5 afterwards.
            Ui.Call(oForm, "grdMain_CellEndEdit", null, new DataGridViewCellEventArgs(Sc_AssemblyBill.HBarCodeCol, 0));
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
            Assert.Equal(1.5m, Db.Scalar("select HQty from Sc_AssemblyBillSub"));
            oForm.Close();
        }

        [Fact]
        public void AssemblyBillCopyTakesTheNextNumberOfItsType()
        {
            Sc_AssemblyBill oForm = EnterAssembly("5", 2);
            Ui.Call(oForm, "fz_Click");
            // The copy shows the number that follows the first bill's number for this bill type.
            Assert.Equal("3720000002", Ui.Get<TextBox>(oForm, "txtHBillNo").Text);
            oForm.Close();
        }

        [Fact]
        public void BomExplosionGivesEveryLevelPerUnitOfTheMaterial()
        {
            Sc_BomMullevelOpen oForm = Session.Open<Sc_BomMullevelOpen>();
            // The Tag is set before the tick that builds the explosion.
            oForm.txtHICMOInterID.Tag = 1L;
            Ui.Call(oForm, "timer1_Tick");
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            // A1 and A2 are level 1. S1 comes from BOM2 under A1 and is shown with a dot before
            // its level.
            Assert.Equal("1/.2/1", Col(grd, "层次"));
            Assert.Equal("A1/S1/A2", Col(grd, "物料代码"));
            // The usages are per unit of material 1. A1 is 2. S1 is 1 / 2 per A1 times 2 A1, which
            // gives 1. A2 is 1.
            Assert.Equal(new[] { 2m, 1m, 1m }, grd.Rows.Cast<DataGridViewRow>().Select(r => decimal.Round((decimal)r.Cells["单位用量"].Value, 4)));
            oForm.Close();
        }

        /// <summary>Tracking number T1: two orders of P1 (10 and 5) with BOM1 (2 A1 and 1 A2 each), the
        /// first released, A1 made at work centre 1 by an order of its own; 3 products assembled.</summary>
        private static void KitData()
        {
            // MO1 and MO3 make the product. MO1 is checked and has a released issue list. MO2
            // makes 30 of A1 at work centre 1.
            Db.Exec("insert into Sc_ICMOBillMain (HInterID,HBillNo,HDate,HMaterID,HUnitID,HPlanQty,HBomID,HOrderProcNo,HCenterID,HDeptID,HChecker,HPlanEndDate) values"
                + " (1,'MO1','2026-12-01',1,1,10,1,'T1',2,1,'admin','2026-12-20'),(2,'MO2','2026-12-02',2,1,30,2,'T1',1,1,'',null),(3,'MO3','2026-12-03',1,1,5,1,'T1',2,1,'','2026-12-24');"
                + "insert into Sc_ICMOPPBom (HICMOInterID,HEntryID,HMaterID,HUnitID,HUnitQty,HQty) values (1,1,2,1,2,20),(1,2,3,1,1,10);"
                + "insert into Sc_AssemblyBillMain (HInterID,HBillNo,HICMOInterID,HDeleteMan) values (1,'AS1',1,''),(2,'AS2',1,''),(3,'AS3',3,''),(4,'AS4',3,'admin');"
                + "insert into Sc_AssemblyBillSub (HInterID,HEntryID,HMaterID,HQty) values (1,1,2,2),(1,2,3,1),(2,1,2,2),(2,2,3,1),(3,1,2,2.5),(4,1,2,2)");
        }

        [Fact]
        public void KitTableCountsTheAssembledSetsAndTheIssueListWhatIsStillToGiveOut()
        {
            KitData();
            Sc_ICMOWorkCompleteSet oForm = Session.Open<Sc_ICMOWorkCompleteSet>();
            Ui.Get<TextBox>(oForm, "txtHICMOInterID").Text = "T1";
            Ui.Call(oForm, "timer1_Tick");
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain"), grdSub = Ui.Get<DataGridView>(oForm, "grdSub");
            Func<DataGridView, string, string> Dec = (g, c) => string.Join("/", g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells[c].Value).ToString("0.##")));
            Assert.Equal("A1/A2", Col(grd, "零件代码"));
            // Demand is the product quantity of 10 + 5 = 15 times the BOM usage: 30 for A1 and 15
            // for A2.
            Assert.Equal("30/15", Dec(grd, "需求数量"));
            // The live assemblies give 2 + 2 + 2.5 = 6.5 of A1 and 1 + 1 = 2 of A2. The sets are
            // 6.5 / 2, rounded down to 3, and 2 / 1 = 2.
            Assert.Equal("6.5/2", Dec(grd, "已组装数量"));
            Assert.Equal("3/2", Dec(grd, "配套套数"));
            Assert.Equal("机柜/15", Ui.Get<TextBox>(oForm, "txtcpName").Text + "/" + Ui.Get<TextBox>(oForm, "txtcpQty").Text.TrimEnd('0').TrimEnd('.'));
            // the issue list from the BOM: parts of one spec are summed into the first and rounded up
            Assert.Equal("24/13", Dec(grdSub, "板材发料数"));

            // from the released issue list, for the parts a work centre makes
            Ui.Get<CheckBox>(oForm, "chkHShowPPBom").Checked = true;
            // With the released issue list and centre 1, only A1 is listed. Its 20 from MO1 less
            // the 6.5 assembled gives 13.5, rounded up to 14.
            Ui.Get<TextBox>(oForm, "txtHCenterID").Tag = "1";
            Ui.Call(oForm, "timer1_Tick");
            Assert.Equal("A1", Col(grd, "零件代码"));
            Assert.Equal("14", Dec(grdSub, "板材发料数"));
            // With chkHSupFlag checked and A1 and A2 typed as material numbers, only A2 remains.
            Ui.Get<CheckBox>(oForm, "chkHSupFlag").Checked = true;
            Ui.Get<TextBox>(oForm, "txtHMaterNumber").Text = "A1,A2";
            Ui.Call(oForm, "timer1_Tick");
            Assert.Equal("A2", Col(grd, "零件代码"));
            oForm.Close();
        }

        [Fact]
        public void IssueListGathersOrderByOrderUntilCleared()
        {
            KitData();
            // MO4 belongs to tracking number T2 and needs 4 of A1. BOM2 makes 2 A1 from 1 S1, so
            // it needs 2 of S1.
            Db.Exec("insert into Sc_ICMOBillMain (HInterID,HBillNo,HMaterID,HUnitID,HPlanQty,HBomID,HOrderProcNo) values (4,'MO4',2,1,4,2,'T2')");
            Sc_ICMOWorkCompleteSetBySendGoods oForm = Session.Open<Sc_ICMOWorkCompleteSetBySendGoods>();
            Ui.Get<TextBox>(oForm, "txtHICMOInterID").Text = "T1,T2";
            Ui.Call(oForm, "timer1_Tick");
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            Assert.Equal("T1/T1/T2", Col(grd, "订单跟踪号"));
            // The T1 rows give A1 as 30 − 6.5 = 23.5 and A2 as 15 − 2 = 13. The T2 row gives S1 as
            // 2.
            Assert.Equal("23.5/13/2", string.Join("/", grd.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells["板材发料数"].Value).ToString("0.##"))));
            grd.ClearSelection();
            grd.Rows[0].Selected = true;
            grd.Rows[2].Selected = true;
            // printing gives the chosen rows' parts
            Assert.EndsWith("[明细] 2\n零件代码\t零件名称\t零件规格\t订单跟踪号\t板材发料数\nA1\t面板\t1.2mm\tT1\t23.5000000000\nS1\t钢板\t1.2mm\tT2\t2.0000000000\n\n", Print(oForm, "dy_Click"));
            // Clearing drops the gathered rows, so the following query on T2 shows only T2's row.
            Ui.Get<TextBox>(oForm, "txtHICMOInterID").Text = "T2";
            Ui.Call(oForm, "cmdelte_Click");
            Ui.Call(oForm, "timer1_Tick");
            Assert.Equal("T2", Col(grd, "订单跟踪号"));
            oForm.Close();
        }

        [Fact]
        public void ExecutionReportComparesAssembledWithPlannedAndSuggestsClosing()
        {
            KitData();
            // With MO1 planned at 2 and assembled twice (AS1 and AS2), it has reached its plan.
            Db.Exec("update Sc_ICMOBillMain set HPlanQty=2 where HInterID=1");
            ProductionOrder_ExecutionReport oForm = Session.Open<ProductionOrder_ExecutionReport>();
            Ui.Get<DateTimePicker>(oForm, "dtpHBDate").Value = new DateTime(2026, 12, 1);
            Ui.Get<DateTimePicker>(oForm, "dtpHEDate").Value = new DateTime(2026, 12, 2);
            Ui.Call(oForm, "timer1_Tick");
            DataGridView grd = Ui.Get<DataGridView>(oForm, "grdMain");
            Assert.Equal("MO1/MO2", Col(grd, "单据号"));
            // MO2 has no assembly bills, so it shows 0 and gets no suggestion.
            Assert.Equal("2/0", Col(grd, "完工数量"));
            Assert.Equal("建议结案/", Col(grd, "结案建议"));
            // a material chosen, then cleared, filters no more
            Ui.Get<TextBox>(oForm, "txtNumber").Tag = "2";
            Ui.Call(oForm, "txtHBSupID_KeyDown", null, new KeyEventArgs(Keys.Return));
            Ui.Call(oForm, "timer1_Tick");
            Assert.Equal("MO1/MO2", Col(grd, "单据号"));
            // The wider date range also brings in MO3. It has only one live assembly against 5
            // planned, so the 建议 filter keeps just MO1.
            Ui.Get<ComboBox>(oForm, "cmbSourceBillType").Text = "建议";
            Ui.Get<DateTimePicker>(oForm, "dtpHEDate").Value = new DateTime(2026, 12, 31);
            Ui.Call(oForm, "timer1_Tick");
            Assert.Equal("MO1", Col(grd, "单据号"));
            oForm.Close();
        }
    }
}
