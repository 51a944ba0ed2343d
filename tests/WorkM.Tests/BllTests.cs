/*
 * Checks the BLL helpers that copy a chosen base-data row into a text box or into grid cells, list
 * the rows that match typed text, fill in dates, list bill sources, hide grid columns per user and
 * screen, and open the bills linked to a grid row. Each call that opens a dialog comes after the
 * action that answers it, and most tests check both a confirmed choice and that a cancel leaves
 * earlier values in place.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Pub_Class;
using Xunit;

namespace WorkM.Tests
{
    public class BllTests : IClassFixture<FreshDb>
    {
        // 选择器中选第 iRow 行并确定
        private static void Choose(int iRow)
        {
            Ui.OnModal(f =>
            {
                DataGridView g = Ui.Get<DataGridView>(f, "grdMain");
                // WinForms will not make a hidden cell current, so row iRow is selected through
                // its first visible column before OK confirms.
                g.CurrentCell = g.Rows[iRow].Cells[g.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
                f.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>
        /// AllowUserToAddRows is off, so Rows.Count is exactly iRows with no new-row line.
        /// Rows.Add(count) throws for zero, which is why the call is guarded.
        /// </summary>
        private static DataGridView NewGrid(int iRows, int iCols)
        {
            DataGridView grd = new DataGridView();
            grd.ColumnCount = iCols;
            grd.AllowUserToAddRows = false;
            if (iRows > 0) grd.Rows.Add(iRows);
            return grd;
        }

        private static object[] Cells(DataGridView grd, int iRow)
        {
            // Skip(1) drops column 0, so an 8-column grid gives seven values, from columns 1 to 7.
            return grd.Rows[iRow].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value).ToArray();
        }

        [Fact]
        public void PickerChoiceLandsInTextBoxAndGridCells_CancelLeavesThem()
        {
            Db.Exec("insert into Gy_Department (HItemID,HNumber,HName) values (1,'D01','一车间'),(2,'D02','二车间')");
            Db.Exec("insert into Gy_Unit (HItemID,HNumber,HName) values (7,'PCS','个'),(8,'KG','千克')");
            Db.Exec("insert into Gy_Material (HItemID,HNumber,HName,HModel,HUnitID) values (5,'M01','螺栓','M8',7)");
            TextBox txt = new TextBox();
            Choose(1);
            // Choosing row 1 gives department D02: its number goes to Text and its HItemID, as the
            // string 2, goes to Tag.
            ClsBaseSelect.SetTextByDept(txt, true);
            Assert.Equal("D02", txt.Text);
            Assert.Equal("2", txt.Tag);
            Ui.Answer(DialogResult.Cancel);
            ClsBaseSelect.SetTextByDept(txt, false);
            Assert.Equal("D02", txt.Text);
            Assert.Equal("2", txt.Tag);
            // Sub_ClearText keeps the Tag while the box still has text, and it resets the Tag to 0
            // only once Text is empty.
            ClsPub_BLL.Sub_ClearText(txt);
            Assert.Equal("2", txt.Tag);
            txt.Text = "";
            ClsPub_BLL.Sub_ClearText(txt);
            Assert.Equal("0", txt.Tag);

            DataGridView grd = NewGrid(1, 8);
            Choose(0);
            // Columns 1 to 7 of row 0 take material 5's ID, number, name and model, then unit 7's
            // ID, number and name from Gy_Unit. The IDs come back as long.
            ClsBaseSelect.SetGridByMater(grd, 0, 1, 2, 3, 4, 5, 6, 7);
            Assert.Equal(new object[] { 5L, "M01", "螺栓", "M8", 7L, "PCS", "个" }, Cells(grd, 0));
            Ui.Answer(DialogResult.Cancel);
            ClsBaseSelect.SetGridByUnit(grd, 0, 5, 6, 7);
            Assert.Equal(new object[] { 5L, "M01", "螺栓", "M8", 7L, "PCS", "个" }, Cells(grd, 0));
        }

        [Fact]
        public void DropDownListsTheRowsMatchingWhatWasTyped()
        {
            // Two names contain 粗, but only 粗车 has HMainProcID 1. That matches the 1 passed below
            // and the single listed row.
            Db.Exec("insert into Gy_Process (HItemID,HNumber,HName,HMainProcID) values (1,'P1','车削',0),(2,'P11','粗车',1),(3,'P12','精车',1),(4,'P21','粗磨',9)");
            TextBox txt = new TextBox();
            txt.Text = "粗";
            int iListed = 0;
            Ui.OnModal(f => { iListed = ((FrmDownSelect)f).grdList.Rows.Count; ((FrmDownSelect)f).Sub_OK(); });
            ClsBaseDownSelect.SetTextByProcess(txt, 1, 10, 10);
            Assert.Equal(1, iListed);
            Assert.Equal("粗车", txt.Text);
            Assert.Equal("2", txt.Tag);

            DataGridView grd = NewGrid(1, 2);
            grd.Rows[0].Cells[1].Value = 3L;
            // No material name here contains 车. Afterwards ClsPub.isLong reads 0 from the ID cell
            // that held 3.
            ClsBaseDownSelect.SetGridByMater(grd, "车", 0, 1, 10, 10);
            Assert.Equal(0, ClsPub.isLong(grd.Rows[0].Cells[1].Value));
        }

        [Fact]
        public void DateGoesIntoTheCellOrIntoEveryFilledRow_SourceTypesOfAModule()
        {
            DateTime dDate = new DateTime(2024, 3, 15);
            Action<Form> oPick = f => { ((FrmMonthCalendar)f).MC1.SetDate(dDate); ((FrmMonthCalendar)f).Sub_OK(); };
            DataGridView grd = NewGrid(3, 3);
            grd.Rows[0].Cells[1].Value = 5;
            grd.Rows[2].Cells[1].Value = 6;
            Ui.OnModal(oPick);
            // Only rows 0 and 2 have a value in column 1, so the picked date goes into column 2 of
            // those rows as a short date string, and row 1 stays null.
            ClsPub_BLL.Sub_SelectDate_ALL(grd, 0, 2, 1);
            Assert.Equal(new object[] { dDate.ToShortDateString(), null, dDate.ToShortDateString() }, grd.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToArray());
            Ui.Answer(DialogResult.Cancel);
            ClsPub_BLL.Sub_SelectDate(grd, 1, 2);
            Assert.Null(grd.Rows[1].Cells[2].Value);

            ComboBox cmb = new ComboBox();
            // For 3714 with true, the box lists 全部 and then three source types, and the first item
            // is selected.
            ClsPub_BLL.GetBillSource("3714", true, cmb);
            Assert.Equal(new object[] { "全部", "工序计划单", "工序派工单", "手工录入" }, cmb.Items.Cast<object>().ToArray());
            Assert.Equal(0, cmb.SelectedIndex);
        }

        [Fact]
        public void ColumnDialogHidesAColumnForThatUserAndScreenOnly()
        {
            ClsPub.CurUserName = "张三";
            DataGridView grd = NewGrid(1, 3);
            grd.Columns[1].HeaderText = "数量";
            grd.Columns[2].HeaderText = "单价";
            Gy_GridView_Hide oFrm = new Gy_GridView_Hide();
            oFrm.oGrd = grd;
            oFrm.KeyItem = "Sc_ProcessReport";
            // Unchecking list item 2 and saving hides column 2 of the live grid at once.
            Ui.OnModal(f => { oFrm.lstCol.SetItemChecked(2, false); oFrm.Sub_Save(); });
            oFrm.ShowDialog();
            Assert.False(grd.Columns[2].Visible);

            // Builds a fresh grid with the same headers and applies the saved hiding for one user
            // and screen. It returns true only when both columns stay visible, so the column is
            // hidden only for the same user on the same screen.
            Func<string, string, bool> bShown = (sUser, sScreen) =>
            {
                ClsPub.CurUserName = sUser;
                DataGridView grd2 = NewGrid(0, 3);
                grd2.Columns[1].HeaderText = "数量";
                grd2.Columns[2].HeaderText = "单价";
                ClsPub.HideGridView(grd2, sScreen, "");
                return grd2.Columns[1].Visible && grd2.Columns[2].Visible;
            };
            Assert.False(bShown("张三", "Sc_ProcessReport"));
            Assert.True(bShown("张三", "Sc_ProcessPlan"));
            Assert.True(bShown("李四", "Sc_ProcessReport"));
        }

        /// <summary>
        /// A bare form with a public ModName, set below to the bill type that the grid lists.
        /// </summary>
        private class FrmList : Form
        {
            public string ModName = "";
        }

        [Fact]
        public void UpAndDownLookUpFollowTheSourceLinks()
        {
            // Report 9 (PR-1) has an entry sourced from plan 4 (PP-1). Looking down from plan 4
            // therefore reaches PR-1, and looking up from report 9 reaches PP-1.
            Db.Exec("insert into Sc_ProcessPlanMain (HInterID,HBillNo,HBillType) values (4,'PP-1','3715')");
            Db.Exec("insert into Sc_ProcessReportMain (HInterID,HBillNo,HBillType) values (9,'PR-1','3714')");
            Db.Exec("insert into Sc_ProcessReportSub (HInterID,HEntryID,HSourceInterID,HSourceBillType) values (9,1,4,'3715')");
            Func<string, long, bool, string> sFound = (sModName, lngID, bUp) =>
            {
                FrmList oList = new FrmList();
                oList.ModName = sModName;
                DataGridView grd = new DataGridView();
                grd.Columns.Add("hmainid", "hmainid");
                grd.AllowUserToAddRows = false;
                grd.Rows.Add(lngID);
                oList.Controls.Add(grd);
                grd.CurrentCell = grd.Rows[0].Cells[0];
                ClsPub_BLL.UpBillShow(grd, bUp, null);
                // The newest open form is taken as the result list. It is closed after reading so
                // that the next lookup does not pick it up again.
                Form oShown = Application.OpenForms.Cast<Form>().Last();
                string sBillNo = ClsPub.isStrNull(((DataGridView)oShown.Controls[0]).Rows[0].Cells["单据号"].Value);
                oShown.Close();
                return sBillNo;
            };
            Assert.Equal("PR-1", sFound("3715", 4, false));
            Assert.Equal("PP-1", sFound("3714", 9, true));
        }
    }
}
