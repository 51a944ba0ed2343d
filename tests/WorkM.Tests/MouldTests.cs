// The mould and equipment-repair family: 模具设计申请单/计划单, 模具加工计划单, 模具外加工计划单, 模具加工汇报单,
// 模具外加工汇报单, 模具维修工单, 设备请修单, 设备维修派工单, 设备维修验收单, 设备事故登记表, 模具维修单, driven
// through their own handlers as the start opens them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkM.Tests
{
    /// <summary>
    /// Runs against the FreshDb fixture, but xunit builds a new instance for each test, so the
    /// constructor below reseeds the database before every case and no test relies on another's
    /// bills.
    /// </summary>
    public class MouldTests : IClassFixture<FreshDb>
    {
        // each screen: its header table, the header boxes a save needs (ID 1 in their Tag), and the
        // cells of one entry line (column constant = value); "" for a screen that keeps no lines
        private static readonly Dictionary<string, string[]> Bills = new Dictionary<string, string[]>
        {
            { "Sc_MouldDesignRequestBill", new[] { "Sc_MouldDesignRequestBill", "txtHDeptID,txtHEmpID", "" } },
            { "Sc_MouldDesignPlanBill", new[] { "Sc_MouldDesignPlanBill", "txtHDeptID,txtHEmpID", "HProjectStepIDCol=1,HMoneyCol=30" } },
            { "Sc_MouldPlanBill", new[] { "Sc_MouldPlanBill", "txtHDeptID,txtHGroupID", "HMaterIDCol=1,HProcIDCol=1,HQtyCol=5" } },
            { "Sc_MouldEntrustOutPlanBill", new[] { "Sc_MouldEntrustOutPlanBill", "txtHSupID,txtHMangerID,txtHDeptID", "HMaterIDCol=1,HProcIDCol=1,HQtyCol=5" } },
            { "PayM.Sc_MouldReportBill", new[] { "Sc_MouldReportBill", "txtHDeptID", "HMaterIDCol=1,HProcIDCol=1,HQtyCol=5,HTimesCol=2" } },
            { "PayM.Sc_MouldEntrustOutBill", new[] { "Sc_MouldEntrustOutBill", "txtHSupID,txtHDeptID", "HMaterIDCol=1,HProcIDCol=1,HQtyCol=5" } },
            { "Sb_MouldRepairWorkBill", new[] { "Sb_MouldRepairWorkBill", "txtHDeptID,txtHMouldID", "HRepairIDCol=1,HMangerIDCol=1" } },
            { "Sb_EquipRepairRequestBill", new[] { "Sb_EquipRepairRequestBill", "txtHDeptID", "HRepairIDCol=1,HMangerIDCol=1" } },
            { "PayM.Sb_EquipRepairSendWorkBill", new[] { "Sb_EquipRepairSendWorkBill", "txtHDeptID,txtHEmpID", "HRepairIDCol=1,HManagerIDCol=1" } },
            { "PayM.Sb_EquipRepairCheckBill", new[] { "Sb_EquipRepairCheckBill", "txtHDeptID,txtHEmpID", "HRepairCheckIDCol=1,HManagerIDCol=1" } },
            { "PayM.Sb_EquipConkBookBill", new[] { "Sb_EquipConkBookBill", "txtHDeptID,txtHEmpID", "HConkReasonIDCol=1,HManagerIDCol=1" } },
            { "WarM.Sb_EquipRepairWorkBill", new[] { "Sb_EquipRepairWorkBill", "txtHRepairID,txtHDeptID,txtHEmpID", "HEmpIDCol=1,HRepairIDCol=1" } },
        };

        /// <summary>
        /// Feeds the two theories through MemberData: each dictionary key becomes one case, twelve
        /// in all, and Open resolves a key with a dot as a full type name and any other key under
        /// WorkM.
        /// </summary>
        public static IEnumerable<object[]> Screens() { return Bills.Keys.Select(k => new object[] { k }); }

        public MouldTests()
        {
            // The seed rows all use HItemID 1, because Enter puts Tag "1" in the header boxes and
            // "1" in the line ID cells, and the saved bill must find these rows when it looks its
            // names up again.
            Db.Clear();
            // Rights are built from the table name in b[0], not the dictionary key: for example
            // "PayM.Sc_MouldReportBill" grants Sc_MouldReportBill_Edit, _Check, _Close and _Delete
            // to admin, which the check, close and delete steps in the theories need.
            Db.Exec("insert into Gy_Department (HItemID,HNumber,HName) values (1,'D1','模具车间');"
                + "insert into Gy_Employee (HItemID,HNumber,HName) values (1,'E1','张三');"
                + "insert into Gy_Group (HItemID,HNumber,HName) values (1,'G1','一班');"
                + "insert into Gy_Supplier (HItemID,HNumber,HName) values (1,'S1','精工');"
                + "insert into Gy_Mould (HItemID,HNumber,HName,HModel) values (1,'MJ1','冲压模','A-1');"
                + "insert into Gy_Process (HItemID,HNumber,HName) values (1,'P1','线切割');"
                + "insert into Gy_Unit (HItemID,HNumber,HName) values (1,'PCS','套');"
                + "insert into Gy_Project (HItemID,HNumber,HName) values (1,'J1','结构设计');"
                + "insert into Gy_Repair (HItemID,HNumber,HName) values (1,'R1','更换导柱');"
                + "insert into Gy_ConkReason (HItemID,HNumber,HName) values (1,'C1','断电');"
                + "insert into Gy_EquipMent (HItemID,HNumber,HName) values (1,'Q1','冲床');"
                + "insert into Gy_UserRight (HUserName,HRightName) values "
                + string.Join(",", Bills.Values.SelectMany(b => new[] { "_Edit", "_Check", "_Close", "_Delete" }.Select(s => "('admin','" + b[0] + s + "')"))));
            Db.Exec("insert into Department (HItemID,HNumber,HName) values (1,'KD1','K3车间'); insert into Employee (HItemID,HNumber,HName) values (1,'KE1','李四');"
                + "insert into Supplier (HItemID,HNumber,HName) values (1,'KS1','K3精工')", k3: true);
        }

        private static Form Open(string sScreen)
        {
            // The session is started before each screen opens; a test that opens several screens
            // in a row goes through this again for every one.
            Session.Start();
            // A key with no dot gets the WorkM namespace in front, e.g. "Sc_MouldPlanBill" becomes
            // "WorkM.Sc_MouldPlanBill", while "PayM.Sc_MouldReportBill" is looked up as written.
            Form oForm = Program.OpenScreen(typeof(Program).Assembly.GetType(sScreen.Contains(".") ? sScreen : "WorkM." + sScreen));
            // Calls the form's timer1_Tick handler directly instead of waiting for the timer, so
            // whatever the tick sets up is in place before the test touches the form.
            Ui.Call(oForm, "timer1_Tick");
            return oForm;
        }

        private static short Col(Form oForm, string sConst)
        {
            // Reads a public static column-index field by name, e.g. "HQtyCol", via reflection; a
            // name the form lacks makes GetField return null, and the GetValue call then throws.
            return Convert.ToInt16(oForm.GetType().GetField(sConst).GetValue(null));
        }

        private static DataGridView Grid(Form oForm) { return Ui.Get<DataGridView>(oForm, "grdMain"); }

        private static string Text(Form oForm, string sBox) { return Ui.Get<Control>(oForm, sBox).Text; }

        /// <summary>Fills the header boxes and the first line as the pickers would, and saves.</summary>
        private static void Enter(Form oForm, string sScreen, string sRemark, bool bSave = true)
        {
            // Each header box gets non-empty text and Tag "1"; the text matters too, because the
            // tests at 226–235 show that a cleared box drops the ID held in its Tag.
            foreach (string sBox in Bills[sScreen][1].Split(','))
            {
                TextBox txt = Ui.Get<TextBox>(oForm, sBox);
                txt.Text = "x";
                txt.Tag = "1";
            }
            Ui.Get<TextBox>(oForm, "txtHRemark").Text = sRemark;
            // The Where drops the single empty piece that "".Split(',') returns for a screen with
            // no lines; otherwise Col would be asked for a field named "" and throw. "HQtyCol=5"
            // puts the string "5" in the HQtyCol cell of row 0.
            foreach (string sCell in Bills[sScreen][2].Split(',').Where(s => s != ""))
                Grid(oForm).Rows[0].Cells[Col(oForm, sCell.Split('=')[0])].Value = sCell.Split('=')[1];
            // With bSave false the form stays filled but unsaved, so a test can change cells or
            // boxes and then trigger the save itself.
            if (!bSave) return;
            // The OK answer is queued before bc_Click, so any dialog the save raises is answered
            // OK.
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
        }

        /// <summary>
        /// Flattens a query into one string, with fields joined by "/" and rows by ";": rows (a,1)
        /// and (b,2) give "a/1;b/2". A NULL field comes back as DBNull, which prints empty, so four
        /// fields with two NULLs read like "admin///1".
        /// </summary>
        private static string Rows(string sSql) { return string.Join(";", Db.Table(sSql).Rows.Cast<System.Data.DataRow>().Select(r => string.Join("/", r.ItemArray))); }

        [Theory]
        [MemberData(nameof(Screens))]
        public void BillIsSavedShownBrowsedEditedAndCopied(string sScreen)
        {
            // Splitting on both ',' and '=' gives the first line cell's constant, e.g.
            // "HMaterIDCol" from "HMaterIDCol=1,HProcIDCol=1,HQtyCol=5"; the design request screen
            // has "" here, so the line steps below are skipped for it.
            string sTable = Bills[sScreen][0], sFirstCell = Bills[sScreen][2].Split(',', '=')[0];
            Form oForm = Open(sScreen);
            Assert.Contains(oForm.GetType(), Program.Screens());
            if (sFirstCell != "")
            {
                // F7 in the line's code column opens its picker, which answers with its first row
                DataGridViewTextBoxEditingControl oEdit = new DataGridViewTextBoxEditingControl();
                // Puts a fresh editing control into the form's EditingControl member so
                // Sub_GridKey has one to work with, as it would while a cell is being edited.
                Ui.Set(oForm, "EditingControl", oEdit);
                Ui.Answer(DialogResult.OK);
                // 118 is the value of Keys.F7. The column is the Number column named after the ID
                // constant, e.g. HMaterIDCol gives HMaterNumberCol, and the picker's OK answer
                // must then write ID 1 into the ID column.
                Ui.Call(oForm, "Sub_GridKey", 118, 0, (int)Col(oForm, sFirstCell.Replace("IDCol", "NumberCol")), oEdit);
                Assert.Equal("1", Grid(oForm).Rows[0].Cells[Col(oForm, sFirstCell)].Value.ToString());
            }
            Enter(oForm, sScreen, "一");
            Assert.StartsWith("单据存盘完毕", Ui.Told.Last());
            // the saved bill comes back with its names looked up again
            Assert.Equal(sTable.Contains("EquipRepairWork") ? "K3车间" : "模具车间", Text(oForm, "txtHDeptID"));
            // The name column is also found by renaming the constant (HMaterIDCol gives
            // HMaterNameCol); a non-empty value shows the reload looked the line's ID up again.
            if (sFirstCell != "")
                Assert.NotEqual("", Pub_Class.ClsPub.isStrNull(Grid(oForm).Rows[0].Cells[Col(oForm, sFirstCell.Replace("IDCol", "NameCol"))].Value));
            string sFirst = Text(oForm, "txtHBillNo");
            // preview and print show it (the printing stand-in writes the page to a file)
            string sPrint = Path.Combine(Pub_Class.ClsPub.AppPath, "Print");
            if (Directory.Exists(sPrint)) Directory.Delete(sPrint, true);
            // Two OKs are queued for preview, one fewer than the print path below queues in total,
            // so the two handlers differ in how many dialogs they answer.
            Ui.Answer(DialogResult.OK, DialogResult.OK);
            Ui.Call(oForm, "yl_Click");
            Assert.StartsWith("打印预览", Ui.Told.Last());
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "dy_Click");
            Assert.Contains("单据号=" + sFirst, File.ReadAllText(Directory.GetFiles(sPrint).Single()));
            Ui.Call(oForm, "xz_Click");
            Enter(oForm, sScreen, "二");
            string sSecond = Text(oForm, "txtHBillNo");
            // Two bills with one line each give 2 line rows; the request bill keeps no lines and
            // gives 0.
            Assert.Equal(sFirstCell == "" ? "0" : "2", Db.Scalar("select count(*) from " + sTable + "Sub").ToString());

            // With two bills saved, sz_Click lands on the first, xyz_Click on the second,
            // syz_Click back on the first and mz_Click on the second; the remark checks show the
            // header is reloaded along with the number.
            Ui.Call(oForm, "sz_Click");
            Assert.Equal(sFirst + "一", Text(oForm, "txtHBillNo") + Text(oForm, "txtHRemark"));
            Ui.Call(oForm, "xyz_Click");
            Assert.Equal(sSecond + "二", Text(oForm, "txtHBillNo") + Text(oForm, "txtHRemark"));
            Ui.Call(oForm, "syz_Click");
            Assert.Equal(sFirst, Text(oForm, "txtHBillNo"));
            Ui.Call(oForm, "mz_Click");
            Assert.Equal(sSecond, Text(oForm, "txtHBillNo"));

            // Edits the second bill, which mz_Click left on screen, and saves its remark as "改".
            Ui.Call(oForm, "xg_Click");
            Ui.Get<TextBox>(oForm, "txtHRemark").Text = "改";
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
            // fz_Click copies the bill now shown, and saving the copy gives a third bill that
            // carries the edited remark.
            Ui.Call(oForm, "fz_Click");
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
            // Ordered by HInterID: the first bill is untouched, the second has the edited remark,
            // and the copy repeats it.
            Assert.Equal("一;改;改", Rows("select HRemark from " + sTable + "Main order by HInterID"));
            // Three line rows, one per bill, show that saving the edit did not add a second copy
            // of that bill's line.
            Assert.Equal(sFirstCell == "" ? "0" : "3", Db.Scalar("select count(*) from " + sTable + "Sub").ToString());
            oForm.Close();
        }

        [Theory]
        [MemberData(nameof(Screens))]
        public void CheckedBillIsLockedAndCloseVoidAndDeleteAct(string sScreen)
        {
            string sTable = Bills[sScreen][0] + "Main";
            Form oForm = Open(sScreen);
            Enter(oForm, sScreen, "");
            // Reads checker, closer, voider and status for the bill's single main row; the empty
            // fields appear empty, so "admin///1" means checked by admin with status 1.
            Func<string> State = () => Rows("select HChecker,HCloseMan,HDeleteMan,HBillStatus from " + sTable);
            Ui.Call(oForm, "sh_Click");
            Assert.Equal("admin///1", State());
            Ui.Call(oForm, "xg_Click");
            Assert.Equal("此单据已经被审核，不允许修改", Ui.Told.Last());
            Ui.Call(oForm, "sc_Click");
            Assert.Equal("此单据已经被审核，不允许删除", Ui.Told.Last());
            // Closing keeps the checker, records admin as closer, and moves the status from 1 to
            // 2.
            Ui.Call(oForm, "gb_Click");
            Assert.Equal("admin/admin//2", State());
            // hf_Click followed by qsh_Click clears both names and brings the status back to 0.
            Ui.Call(oForm, "hf_Click");
            Ui.Call(oForm, "qsh_Click");
            Assert.Equal("///0", State());
            // Voiding records admin in HDeleteMan and sets status 3, after which a check is
            // refused.
            Ui.Call(oForm, "zf_Click");
            Assert.Equal("//admin/3", State());
            Ui.Call(oForm, "sh_Click");
            Assert.EndsWith("不允许审核", Ui.Told.Last());
            // zc_Click undoes the void, so the delete that follows is not refused for the voided
            // state; an empty State() then means no main row is left.
            Ui.Call(oForm, "zc_Click");
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "sc_Click");
            Assert.Equal("删除成功", Ui.Told.Last());
            Assert.Equal("", State());
            oForm.Close();
        }
        [Fact]
        public void PlanKeepsAFractionalAmountAndAsksRightsToEditAndDelete()
        {
            Form oForm = Open("Sc_MouldPlanBill");
            // The plan is filled but not saved, so a fractional amount can be put in HMoneyCol
            // before the save.
            Enter(oForm, "Sc_MouldPlanBill", "", false);
            Grid(oForm).Rows[0].Cells[Sc_MouldPlanBill.HMoneyCol].Value = "12.5";
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
            // The scalar is compared as an object, so this passes when the column reads back as a
            // decimal of value 12.5 and fails if the fraction was cut off.
            Assert.Equal(12.5m, Db.Scalar("select HMoney from Sc_MouldPlanBillSub"));
            // The rights are removed after the save, so the refusals below come from the rights
            // check; the count at the end confirms the refused delete kept the bill.
            Db.Exec("delete from Gy_UserRight where HRightName in ('Sc_MouldPlanBill_Edit','Sc_MouldPlanBill_Delete')");
            Ui.Call(oForm, "xg_Click");
            Assert.Equal("您没有[Sc_MouldPlanBill_Edit]的权限！", Ui.Told.Last());
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "sc_Click");
            Assert.Equal("您没有[Sc_MouldPlanBill_Delete]的权限！", Ui.Told.Last());
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from Sc_MouldPlanBillMain")));
        }

        [Fact]
        public void SaveRefusesAMissingHeaderProcessQuantityTimeOrLine()
        {
            Form oForm = Open("Sc_MouldPlanBill");
            // Saves one complete plan first, then starts a new one so each missing field can be
            // tried in turn; the order of the messages shows that the group is checked before the
            // process, and the process before the quantity.
            Enter(oForm, "Sc_MouldPlanBill", "");
            Ui.Call(oForm, "xz_Click");
            Ui.Get<TextBox>(oForm, "txtHDeptID").Tag = "1";
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("生产班组没有选择！", Ui.Told.Last());
            Ui.Get<TextBox>(oForm, "txtHGroupID").Tag = "1";
            // A material is given without a process, so the next refusal names the process.
            Grid(oForm).Rows[1].Cells[Sc_MouldPlanBill.HMaterIDCol].Value = "1";
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("工序没有选择！", Ui.Told.Last());
            Grid(oForm).Rows[1].Cells[Sc_MouldPlanBill.HProcIDCol].Value = "1";
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("计划数必须大于0！", Ui.Told.Last());

            oForm = Open("PayM.Sc_MouldReportBill");
            Enter(oForm, "PayM.Sc_MouldReportBill", "", false);
            Grid(oForm).Rows[0].Cells[PayM.Sc_MouldReportBill.HTimesCol].Value = "0";
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("第1行，实做时间必须大于0！", Ui.Told.Last());
            oForm = Open("WarM.Sb_EquipRepairWorkBill");
            Enter(oForm, "WarM.Sb_EquipRepairWorkBill", "", false);
            // Clearing the employee cell, the line's first cell for this screen, leaves the bill
            // without a line the save accepts.
            Grid(oForm).Rows[0].Cells[WarM.Sb_EquipRepairWorkBill.HEmpIDCol].Value = null;
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("表体明细行不存在！请录入！", Ui.Told.Last());
            // a cleared box drops the ID its picker gave
            oForm = Open("PayM.Sb_EquipConkBookBill");
            Enter(oForm, "PayM.Sb_EquipConkBookBill", "", false);
            Ui.Get<TextBox>(oForm, "txtHDeptID").Text = "";
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("生产车间没有选择！", Ui.Told.Last());
            oForm = Open("Sc_MouldDesignRequestBill");
            Enter(oForm, "Sc_MouldDesignRequestBill", "", false);
            Ui.Get<TextBox>(oForm, "txtHEmpID").Text = "";
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("申 请 人没有选择！", Ui.Told.Last());
            // a cancelled pick drops the ID picked before
            oForm = Open("Sb_MouldRepairWorkBill");
            Enter(oForm, "Sb_MouldRepairWorkBill", "", false);
            // The Cancel answer goes to the mould picker, which then also drops the mould ID that
            // Enter had put in the box's Tag.
            Ui.Answer(DialogResult.Cancel);
            Ui.Call(oForm, "cmdHMouldID_Click");
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("成品模具没有选择！", Ui.Told.Last());
            Assert.Equal("1/0/0", Rows("select (select count(*) from Sc_MouldPlanBillMain),(select count(*) from Sc_MouldReportBillMain),(select count(*) from Sb_EquipRepairWorkBillMain)"));
        }

        [Fact]
        public void EntrustOutPlanLineCostsEachPriceByItself()
        {
            Form oForm = Open("Sc_MouldEntrustOutPlanBill");
            DataGridViewRow oRow = Grid(oForm).Rows[0];
            // Price 12 and entrust price 3 with quantity 4: ending the quantity edit must give 12
            // × 4 = 48 and 3 × 4 = 12, each price multiplied by the quantity on its own.
            oRow.Cells[Sc_MouldEntrustOutPlanBill.HPriceCol].Value = "12";
            oRow.Cells[Sc_MouldEntrustOutPlanBill.HEntrustPriceCol].Value = "3";
            oRow.Cells[Sc_MouldEntrustOutPlanBill.HQtyCol].Value = "4";
            // Calls the end-edit handler directly with the quantity column and row 0, as the grid
            // would when the user leaves that cell.
            Ui.Call(oForm, "grdMain_CellEndEdit", null, new DataGridViewCellEventArgs(Sc_MouldEntrustOutPlanBill.HQtyCol, 0));
            Assert.Equal("48/12", oRow.Cells[Sc_MouldEntrustOutPlanBill.HMoneyCol].Value + "/" + oRow.Cells[Sc_MouldEntrustOutPlanBill.HEntrustMoneyCol].Value);
        }

        /// <summary>Picks every row the source selector of oForm lists for the source type sType.</summary>
        private static void TakeSource(Form oForm, string sType)
        {
            // The source type is chosen by setting the combo's text; the selector opened next
            // lists bills of that type, and the OK answer takes all of its rows.
            Ui.Get<ComboBox>(oForm, "cmbSourceBillType").Text = sType;
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "cmdSourceBillNo_Click");
        }

        [Fact]
        public void EachBillTakesOverItsSourceBill()
        {
            Form oForm = Open("Sc_MouldDesignRequestBill");
            // The project name is typed before the save so the design plan can be checked for
            // taking it over from the request.
            Ui.Get<TextBox>(oForm, "txtHProjectName").Text = "项目A";
            Enter(oForm, "Sc_MouldDesignRequestBill", "");
            oForm = Open("Sc_MouldDesignPlanBill");
            TakeSource(oForm, "模具设计申请单");
            Assert.Equal("模具车间/张三/项目A", Text(oForm, "txtHDeptID") + "/" + Text(oForm, "txtHEmpID") + "/" + Text(oForm, "txtHProjectName"));
            // The design plan's line needs a project step before it can be saved; its header IDs
            // 1/1 show the names came over together with their IDs.
            Grid(oForm).Rows[0].Cells[Sc_MouldDesignPlanBill.HProjectStepIDCol].Value = "1";
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("1/1/项目A", Rows("select HDeptID,HEmpID,HProjectName from Sc_MouldDesignPlanBillMain"));

            foreach (string sScreen in new[] { "Sc_MouldPlanBill", "Sc_MouldEntrustOutPlanBill" })
            {
                oForm = Open(sScreen);
                // The department box is cleared before taking the source, so the name asserted
                // below can only have come from the design plan.
                Ui.Get<TextBox>(oForm, "txtHDeptID").Text = "";
                TakeSource(oForm, "模具设计计划单");
                Assert.Equal("模具车间", Text(oForm, "txtHDeptID"));
                Enter(oForm, sScreen, "");
            }
            // each plan's line keeps the design plan line it came from
            string sPlan = Rows("select concat_ws('/',HInterID,1,HBillNo,'3810') from Sc_MouldDesignPlanBillMain");
            Assert.Equal(sPlan, Rows("select HSourceInterID,HSourceEntryID,HSourceBillNo,HSourceBillType from Sc_MouldPlanBillSub"));
            Assert.Equal(sPlan, Rows("select HSourceInterID,HSourceEntryID,HSourceBillNo,HSourceBillType from Sc_MouldEntrustOutPlanBillSub"));
            // a plan deleted while its picker is open is taken as nothing
            oForm = Open("Sc_MouldEntrustOutPlanBill");
            Ui.Get<ComboBox>(oForm, "cmbSourceBillType").Text = "模具设计计划单";
            // The modal hook deletes the design plan's lines while the selector is open and then
            // answers OK, so nothing is left to take over and the source number cell stays null.
            Ui.OnModal(f => { Db.Exec("delete from Sc_MouldDesignPlanBillSub"); f.DialogResult = DialogResult.OK; });
            Ui.Call(oForm, "cmdSourceBillNo_Click");
            Assert.Null(Grid(oForm).Rows[0].Cells[Sc_MouldEntrustOutPlanBill.HSourceBillNoCol].Value);
            // Fills prices, amounts, employee and unit on the saved plan lines, so the next
            // takeovers have values to carry: quantity 5 at price 3 gives 15, and at entrust price
            // 4 gives 20.
            Db.Exec("update Sc_MouldPlanBillSub set HPrice=3, HMoney=15, HEmpID=1, HUnitID=1; update Sc_MouldEntrustOutPlanBillSub set HEntrustPrice=4, HEntrustMoney=20, HUnitID=1");
            oForm = Open("PayM.Sc_MouldReportBill");
            TakeSource(oForm, "模具加工计划单");
            DataGridViewRow oRow = Grid(oForm).Rows[0];
            Assert.Equal("一班/冲压模/套/线切割/张三/5/3/15", Text(oForm, "txtHGroupID") + "/" + string.Join("/", new[] { "HMaterNameCol", "HUnitNameCol", "HProcNameCol", "HEmpNameCol", "HQtyCol", "HPriceCol", "HMoneyCol" }.Select(c => oRow.Cells[Col(oForm, c)].Value)));
            oRow.Cells[PayM.Sc_MouldReportBill.HTimesCol].Value = "2";
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
            oForm = Open("PayM.Sc_MouldEntrustOutBill");
            TakeSource(oForm, "模具外加工计划单");
            oRow = Grid(oForm).Rows[0];
            Assert.Equal("模具车间/冲压模/A-1/线切割/5/4/20", Text(oForm, "txtHDeptID") + "/" + string.Join("/", new[] { "HMaterNameCol", "HMaterModelCol", "HProcNameCol", "HQtyCol", "HEntrustPriceCol", "HEntrustMoneyCol" }.Select(c => oRow.Cells[Col(oForm, c)].Value)));
            // The supplier ID is put in by hand because the entrust-out screen lists txtHSupID
            // among the boxes a save needs.
            Ui.Get<TextBox>(oForm, "txtHSupID").Tag = "1";
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
            // the lines saved from the plans keep the plans' mould, unit and process
            Assert.Equal("1/1/1/5;1/1/1/5", Rows("select HMaterID,HUnitID,HProcID,round(HQty) from Sc_MouldReportBillSub union all select HMaterID,HUnitID,HProcID,round(HQty) from Sc_MouldEntrustOutBillSub"));
            // a plan line's fractional prices and amount come over whole
            Db.Exec("update Sc_MouldEntrustOutPlanBillSub set HEntrustPrice=4.5, HEntrustMoney=22.5, HPrice=1.5");
            oForm = Open("PayM.Sc_MouldEntrustOutBill");
            TakeSource(oForm, "模具外加工计划单");
            oRow = Grid(oForm).Rows[0];
            Assert.Equal("4.5/22.5/1.5", string.Join("/", new[] { "HEntrustPriceCol", "HEntrustMoneyCol", "HPriceCol" }.Select(c => oRow.Cells[Col(oForm, c)].Value)));
            // and a fractional process price, times the quantity, is saved whole
            Db.Exec("update Sc_MouldPlanBillSub set HPrice=2.5");
            oForm = Open("PayM.Sc_MouldReportBill");
            TakeSource(oForm, "模具加工计划单");
            Grid(oForm).Rows[0].Cells[PayM.Sc_MouldReportBill.HTimesCol].Value = "2";
            // Ending the quantity edit makes the screen recompute the amount from the new price
            // before the save.
            Ui.Call(oForm, "grdMain_CellEndEdit", null, new DataGridViewCellEventArgs(PayM.Sc_MouldReportBill.HQtyCol, 0));
            Ui.Answer(DialogResult.OK);
            Ui.Call(oForm, "bc_Click");
            Assert.Equal("2.5/12.5", Rows("select round(HPrice,1),round(HMoney,1) from Sc_MouldReportBillSub where HPrice<>3"));
        }
    }
}
