using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// A list or report screen's grid (ogrdMain) with the one-row grid under it (oGridsum) that
    /// shows the totals of the columns given to BuildTotalCols, and follows the main grid's
    /// columns, widths and horizontal scrolling.
    /// </summary>
    public class ClsGridListSum
    {
        public DataGridView ogrdMain;
        public DataGridView oGridsum;
        /// <summary>Set while a screen fills the grid; the sum grid then waits until it is cleared.</summary>
        public bool Changelock;
        protected string[] sTotalCols = new string[0];

        /// <summary>The columns to total, each by index, name or caption; blank entries are skipped.</summary>
        public void BuildTotalCols(string[] sCols)
        {
            sTotalCols = sCols ?? new string[0];
        }

        /// <summary>Gives the sum grid the main grid's columns and one row, and lines them up.</summary>
        public virtual void SetGridsum()
        {
            if (ogrdMain == null || oGridsum == null || Changelock) return;
            oGridsum.AllowUserToAddRows = false;
            if (oGridsum.ColumnCount != ogrdMain.ColumnCount) oGridsum.ColumnCount = ogrdMain.ColumnCount;
            if (oGridsum.Rows.Count == 0 && oGridsum.ColumnCount > 0) oGridsum.Rows.Add();
            SetGridsum_NoData();
        }

        /// <summary>Lines the sum grid's columns up under the main grid's again, keeping the totals.</summary>
        public void SetGridsum_NoData()
        {
            if (ogrdMain == null || oGridsum == null || oGridsum.ColumnCount != ogrdMain.ColumnCount) return;
            oGridsum.RowHeadersVisible = ogrdMain.RowHeadersVisible;
            oGridsum.RowHeadersWidth = ogrdMain.RowHeadersWidth;
            for (int i = 0; i < ogrdMain.ColumnCount; i++)
            {
                DataGridViewColumn oCol = ogrdMain.Columns[i];
                oGridsum.Columns[i].MinimumWidth = oCol.MinimumWidth;
                oGridsum.Columns[i].Width = oCol.Width;
                oGridsum.Columns[i].Visible = oCol.Visible;
                oGridsum.Columns[i].Frozen = oCol.Frozen;
            }
            DisplayCurRow();
        }

        /// <summary>Scrolls the sum grid sideways with the main grid, so the totals show under the columns on view.</summary>
        public void DisplayCurRow()
        {
            if (ogrdMain == null || oGridsum == null) return;
            try
            {
                oGridsum.HorizontalScrollingOffset = ogrdMain.HorizontalScrollingOffset;
            }
            catch (ArgumentOutOfRangeException)
            {
                // The sum grid is wider than the main grid's data area (it has no scroll bar) and
                // can't scroll as far: it stays where it is.
            }
        }

        /// <summary>Totals every row.</summary>
        public void TotalAll()
        {
            Sum(false);
        }

        /// <summary>Totals the selected rows when more than one is selected, else every row.</summary>
        public void Total()
        {
            Sum(true);
        }

        private void Sum(bool bSelected)
        {
            if (ogrdMain == null || oGridsum == null || Changelock || oGridsum.Rows.Count == 0) return;
            List<int> oRows = new List<int>();
            if (bSelected)
            {
                foreach (DataGridViewCell oCell in ogrdMain.SelectedCells)
                {
                    if (!oRows.Contains(oCell.RowIndex)) oRows.Add(oCell.RowIndex);
                }
            }
            if (oRows.Count < 2)
            {
                oRows.Clear();
                for (int r = 0; r < ogrdMain.Rows.Count; r++) oRows.Add(r);
            }
            DataGridViewRow oSumRow = oGridsum.Rows[0];
            oSumRow.HeaderCell.Value = "合计";
            foreach (DataGridViewCell oCell in oSumRow.Cells) oCell.Value = null;
            foreach (string sCol in sTotalCols)
            {
                int iCol = ColIndex(sCol);
                if (iCol < 0 || iCol >= oGridsum.ColumnCount || iCol >= ogrdMain.ColumnCount) continue;
                decimal dSum = 0;
                foreach (int r in oRows)
                {
                    if (!ogrdMain.Rows[r].IsNewRow) dSum += (decimal)ClsPub.isDoule(ogrdMain.Rows[r].Cells[iCol].Value);
                }
                oSumRow.Cells[iCol].Value = dSum;
            }
        }

        /// <summary>A column of the main grid by index, name or caption; -1 when there is none.</summary>
        protected int ColIndex(string sCol)
        {
            int i;
            sCol = ClsPub.isStrNull(sCol).Trim();
            if (int.TryParse(sCol, out i)) return i;
            foreach (DataGridViewColumn oCol in ogrdMain.Columns)
            {
                if (sCol != "" && (string.Equals(oCol.Name, sCol, StringComparison.OrdinalIgnoreCase) || oCol.HeaderText == sCol)) return oCol.Index;
            }
            return -1;
        }
    }

    /// <summary>
    /// A bill screen's entry grid (ogrdMain) with the sum grid under it (oGridsum): besides the
    /// totals, which it keeps itself as the entries are filled and edited, the row numbers in
    /// column NoCol, the columns open to editing, and the cell last left (OldCell), which the
    /// screens check.
    /// </summary>
    public class ClsGridViewSum : ClsGridListSum
    {
        /// <summary>The row-number (序号) column.</summary>
        public int NoCol;
        public Cell OldCell = new Cell();
        /// <summary>Set by the screens when a cell is typed in, cleared when they have checked it.</summary>
        public bool EditStatus;
        private string[] sAllowEditCols = new string[0];

        /// <summary>The columns open to editing, each by index, name or caption.</summary>
        public void BuildAllowEditCols(string[] sCols)
        {
            sAllowEditCols = sCols ?? new string[0];
        }

        public bool FindAllowEditCol(int iCol)
        {
            foreach (string sCol in sAllowEditCols)
            {
                if (ClsPub.isStrNull(sCol).Trim() != "" && ColIndex(sCol) == iCol) return true;
            }
            return false;
        }

        /// <summary>Notes the main grid's current cell in OldCell (the cell being left, when called as a cell is left).</summary>
        public void LeaveCell()
        {
            if (ogrdMain == null || ogrdMain.CurrentCell == null) return;
            OldCell.Row = ogrdMain.CurrentCell.RowIndex;
            OldCell.Col = ogrdMain.CurrentCell.ColumnIndex;
        }

        private DataGridView oHookedGrid;

        /// <summary>Lines the sum grid up and totals every row; from the first call on, it totals again as rows are added or removed and sum cells change.</summary>
        public override void SetGridsum()
        {
            LeaveCell();
            base.SetGridsum();
            if (ogrdMain != null && ogrdMain != oHookedGrid)
            {
                oHookedGrid = ogrdMain;
                ogrdMain.CellValueChanged += (s, e) => { if (Array.Exists(sTotalCols, c => ColIndex(c) == e.ColumnIndex)) TotalAll(); };
                ogrdMain.RowsAdded += (s, e) => TotalAll();
                ogrdMain.RowsRemoved += (s, e) => TotalAll();
            }
            TotalAll();
        }

        /// <summary>A blue (ordinary) bill's entries: black text.</summary>
        public void SetGridMain()
        {
            SetForeColor(Color.Black);
        }

        /// <summary>A red (reversing) bill's entries: red text.</summary>
        public void SetGridRedMain()
        {
            SetForeColor(Color.Red);
        }

        private void SetForeColor(Color oColor)
        {
            if (ogrdMain != null) ogrdMain.DefaultCellStyle.ForeColor = oColor;
            if (oGridsum != null) oGridsum.DefaultCellStyle.ForeColor = oColor;
        }

        /// <summary>Adds a row at the end and numbers the rows again.</summary>
        public void Sub_AddRow()
        {
            if (ogrdMain == null) return;
            ogrdMain.Rows.Add();
            RefreshNoCol();
        }

        /// <summary>Deletes the current row and numbers the rows again.</summary>
        public void Sub_DelRow()
        {
            if (ogrdMain == null || ogrdMain.CurrentRow == null || ogrdMain.CurrentRow.IsNewRow) return;
            ogrdMain.Rows.Remove(ogrdMain.CurrentRow);
            RefreshNoCol();
        }

        /// <summary>Writes 1, 2, 3, ... into the NoCol column.</summary>
        public void RefreshNoCol()
        {
            if (ogrdMain == null || NoCol < 0 || NoCol >= ogrdMain.ColumnCount) return;
            for (int r = 0; r < ogrdMain.Rows.Count; r++)
            {
                if (!ogrdMain.Rows[r].IsNewRow) ogrdMain.Rows[r].Cells[NoCol].Value = r + 1;
            }
        }
    }

    /// <summary>Runs SQL on the project database for the screens that name it so.</summary>
    public class ClsSqlHelper : SQLHelper.ClsCN
    {
    }
}
