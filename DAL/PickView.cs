/*
 * A modal picker for a DataTable. The constructor keeps the full table, and Sub_Filter rebuilds a
 * filtered copy holding the rows in which any column contains the filter text, ignoring case. Each
 * rebind runs grdMain_DataBindingComplete, which hides ID columns and captions code, name and
 * specification. After OK, ChosenRows returns the selected rows of that filtered copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DAL
{
    /// <summary>
    /// The picker the view classes and the source-bill selectors open: it lists the rows of a view,
    /// the filter box keeps the rows holding its text, and OK returns the chosen rows.
    /// </summary>
    public class Gy_PickView : Form
    {
        private TextBox txtFilter = new TextBox();
        private DataGridView grdMain = new DataGridView();
        private Button cmdOK = new Button();
        private Button cmdCancel = new Button();
        /// <summary>
        /// The full, unfiltered rows; every filter pass starts again from this table.
        /// </summary>
        private DataTable oTable;

        public Gy_PickView(DataTable oRows, string sFilter, bool bMulti)
        {
            oTable = oRows;
            Text = "选择";
            Size = new Size(720, 480);
            StartPosition = FormStartPosition.CenterParent;
            Label lblFilter = new Label();
            lblFilter.Text = "过滤";
            lblFilter.SetBounds(8, 12, 40, 20);
            txtFilter.SetBounds(52, 8, 300, 24);
            cmdOK.Text = "确定";
            cmdOK.SetBounds(520, 6, 80, 26);
            cmdOK.DialogResult = DialogResult.OK;
            cmdCancel.Text = "取消";
            cmdCancel.SetBounds(610, 6, 80, 26);
            cmdCancel.DialogResult = DialogResult.Cancel;
            grdMain.SetBounds(8, 40, 688, 392);
            grdMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdMain.ReadOnly = true;
            grdMain.AllowUserToAddRows = false;
            grdMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdMain.MultiSelect = bMulti;
            grdMain.DataBindingComplete += grdMain_DataBindingComplete;
            // A double-click on the header row (RowIndex −1) is ignored.
            grdMain.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DialogResult = DialogResult.OK; };
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            Controls.AddRange(new Control[] { lblFilter, txtFilter, cmdOK, cmdCancel, grdMain });
            txtFilter.TextChanged += (s, e) => Sub_Filter();
            // Assigning Text raises TextChanged only when the text changes, so the explicit
            // Sub_Filter call that follows ensures the grid is bound even when sFilter is empty.
            txtFilter.Text = sFilter.Trim();
            Sub_Filter();
        }

        /// <summary>Shows the rows in which some column holds the filter text.</summary>
        private void Sub_Filter()
        {
            // An empty filter keeps every row, because Contains("") is always true.
            string sFilter = txtFilter.Text.Trim().ToLower();
            // Clone copies the schema only; ImportRow then adds copies of the matching rows.
            DataTable oShown = oTable.Clone();
            foreach (DataRow oRow in oTable.Rows)
            {
                foreach (object oValue in oRow.ItemArray)
                {
                    // Every value is compared as lower-case text, with a database null as an empty
                    // string; for example, filter "ab" matches a code "XAB-1".
                    if (Convert.ToString(oValue).ToLower().Contains(sFilter))
                    {
                        oShown.ImportRow(oRow);
                        break;
                    }
                }
            }
            // Rebinding raises DataBindingComplete again, so the captions and hidden columns are
            // reapplied after each filter.
            grdMain.DataSource = oShown;
        }

        // IDs stay hidden; the codes and names get their captions.
        private void grdMain_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn oCol in grdMain.Columns)
            {
                string sName = oCol.Name.ToLower();
                // Any column whose name ends in "id" is hidden, for example HItemID or HUnitID.
                oCol.Visible = !sName.EndsWith("id");
                if (sName == "hnumber") oCol.HeaderText = "代码";
                if (sName == "hname") oCol.HeaderText = "名称";
                if (sName == "hmodel") oCol.HeaderText = "规格型号";
            }
        }

        /// <summary>The selected rows in the grid's order, else the current row.</summary>
        public List<DataRow> ChosenRows()
        {
            List<DataRow> oRows = new List<DataRow>();
            foreach (DataGridViewRow oRow in grdMain.Rows)
            {
                // The current row is used only when nothing is selected; the rows returned belong
                // to the filtered copy, not to the table passed in.
                if (oRow.Selected || (grdMain.SelectedRows.Count == 0 && oRow == grdMain.CurrentRow))
                    oRows.Add(((DataRowView)oRow.DataBoundItem).Row);
            }
            return oRows;
        }
    }
}
