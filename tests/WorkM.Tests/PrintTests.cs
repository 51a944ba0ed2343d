/*
 * Checks the report-filling helpers of BLL.Utility and one screen's print by reading back the text
 * file each print leaves. PrintRows loads a template and lets a fill routine supply the records
 * when the report asks for them. It then prints without a dialog and returns the detail lines. The
 * fill rules differ only in which grid rows they pass on, and each expected line is the row's cell
 * values joined by tabs in column order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkM.Tests
{
    public class PrintTests
    {
        /// <summary>A grid as the bill screens have one: key column, quantity, selection column.</summary>
        private static DataGridView MakeGrid(Form oForm)
        {
            DataGridView grd = new DataGridView();
            grd.AllowUserToAddRows = false;
            grd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grd.Columns.Add("HMaterID", "物料代码");
            grd.Columns.Add("HQty", "数量");
            grd.Columns.Add(new DataGridViewCheckBoxColumn { Name = "HSel", HeaderText = "选择" });
            oForm.Controls.Add(grd);
            grd.Rows.Add("A01", "1", false);
            // This row has an empty key but is checked, so it separates the rules that filter by
            // key from those that filter by the check column.
            grd.Rows.Add("", "2", true);
            grd.Rows.Add("C03", "3", true);
            return grd;
        }

        /// <summary>Prints with one fill and returns the detail lines the stand-in wrote.</summary>
        private static List<string> PrintRows(Action<gregn6Lib.GridppReport> oFill)
        {
            gregn6Lib.GridppReport oReport = new gregn6Lib.GridppReport();
            oReport.LoadFromFile("PrintTests.grf");
            // The fill runs only when the report fetches records, so it has to be attached before
            // Print.
            oReport.FetchRecord += () => oFill(oReport);
            // Deleting the previous output first keeps a failed print from passing on stale lines.
            File.Delete(oReport.PrintFile());
            oReport.Print(false);
            List<string> oLines = File.ReadAllLines(oReport.PrintFile()).ToList();
            // Skips the [明细] heading and the column-name line after it, then reads up to the blank
            // line that ends the detail block.
            return oLines.Skip(oLines.FindIndex(s => s.StartsWith("[明细]")) + 2).TakeWhile(s => s != "").ToList();
        }

        [Fact]
        public void FillRulesPickTheRightRows()
        {
            using (Form oForm = new Form())
            {
                DataGridView grd = MakeGrid(oForm);
                DataGridView grdPrint = new DataGridView();
                oForm.Controls.Add(grdPrint);
                oForm.Show();
                DataTable dt = new DataTable();

                // all rows with a value in the key column, through a table and through the hidden print grid
                Assert.Equal(new[] { "A01\t1\tFalse", "C03\t3\tTrue" }, PrintRows(r => BLL.Utility.FillRecordToReport(r, grd, dt, 0)));
                // Filling through a DataTable also leaves the two kept rows in that table.
                Assert.Equal(2, dt.Rows.Count);
                Assert.Equal(new[] { "A01\t1\tFalse", "C03\t3\tTrue" }, PrintRows(r => BLL.Utility.FillRecordToReport(r, grd, grdPrint, 0)));
                // the first row only
                Assert.Equal(new[] { "A01\t1\tFalse" }, PrintRows(r => BLL.Utility.FillRecordToReport_FstRow(r, grd, new DataTable(), 0)));
                // the rows whose selection column is checked, key or not
                Assert.Equal(new[] { "\t2\tTrue", "C03\t3\tTrue" }, PrintRows(r => BLL.Utility.FillRecordToReport_Sel(r, grd, new DataTable(), 2)));
                // the rows the user selected
                grd.ClearSelection();
                // Only row 1, the one with the empty key, is selected, so the selection rule pays
                // no heed to the key column.
                grd.Rows[1].Selected = true;
                Assert.Equal(new[] { "\t2\tTrue" }, PrintRows(r => BLL.Utility.FillRecordToReportBySel(r, grd, new DataTable())));
            }
        }

        [Fact]
        public void ScreenPrintsItsHeaderAndRows()
        {
            Sc_ICMOWorkCompleteSet oForm = Session.Open<Sc_ICMOWorkCompleteSet>();
            // The screen is closed in finally, so a failed assertion does not leave it open.
            try
            {
                Ui.Get<TextBox>(oForm, "txtHICMOInterID").Text = "WO001";
                Ui.Get<TextBox>(oForm, "txtcpNumber").Text = "P01";
                DataTable dt = new DataTable();
                dt.Columns.Add("物料代码");
                dt.Columns.Add("配套数量");
                dt.Rows.Add("A01", "5");
                dt.Rows.Add("", "6");
                dt.Rows.Add("C03", "7");
                Ui.Get<DataGridView>(oForm, "grdMain").DataSource = dt;
                // The file is deleted first so the text read below comes from this print.
                string sFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print", "Blank.txt");
                File.Delete(sFile);
                // the chooser offers the shipped blank template; the screen prints through it
                Ui.OnModal(f => { ((BLL.Gy_OpenTmp)f).lstTmp.SelectedItem = "Blank"; f.DialogResult = DialogResult.OK; });
                Ui.Call(oForm, "dy_Click");
                string sPage = File.ReadAllText(sFile);
                // Header fields come from the order and product boxes. The detail block counts 2
                // rows because the row with an empty material code is left out.
                Assert.StartsWith("[模板] Blank\n[表头]\n订单跟踪号=WO001\n成品代码=P01\n", sPage);
                Assert.EndsWith("[明细] 2\n物料代码\t配套数量\nA01\t5\nC03\t7\n\n", sPage);
            }
            finally
            {
                oForm.Close();
            }
        }
    }
}
