using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// Puts a grid's rows into a report's detail records: the rows are copied into the given table (or the
    /// hidden print grid), one column per grid column named by its header text, and each copied row becomes
    /// one record with the same field names.
    /// </summary>
    public class Utility
    {
        /// <summary>All rows that have a value in the key column, through the hidden print grid.</summary>
        public static void FillRecordToReport(gregn6Lib.GridppReport Report, DataGridView grd, DataGridView grdPrint, int iKeyCol)
        {
            DataTable dt = new DataTable();
            FillRecordToReport(Report, grd, dt, iKeyCol);
            grdPrint.DataSource = dt;
        }

        /// <summary>All rows that have a value in the key column.</summary>
        public static void FillRecordToReport(gregn6Lib.GridppReport Report, DataGridView grd, DataTable dt, int iKeyCol)
        {
            List<DataGridViewRow> oRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow oRow in grd.Rows)
            {
                if (HasKey(oRow, iKeyCol))
                    oRows.Add(oRow);
            }
            FillRows(Report, grd, dt, oRows);
        }

        /// <summary>Only the first row, when it has a value in the key column.</summary>
        public static void FillRecordToReport_FstRow(gregn6Lib.GridppReport Report, DataGridView grd, DataTable dt, int iKeyCol)
        {
            List<DataGridViewRow> oRows = new List<DataGridViewRow>();
            if (grd.Rows.Count > 0 && HasKey(grd.Rows[0], iKeyCol))
                oRows.Add(grd.Rows[0]);
            FillRows(Report, grd, dt, oRows);
        }

        /// <summary>The rows whose selection column is checked or marked "*".</summary>
        public static void FillRecordToReport_Sel(gregn6Lib.GridppReport Report, DataGridView grd, DataTable dt, int iSelCol)
        {
            List<DataGridViewRow> oRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow oRow in grd.Rows)
            {
                if (!oRow.IsNewRow && (ClsPub.isBool(oRow.Cells[iSelCol].Value) || ClsPub.isStrNull(oRow.Cells[iSelCol].Value).Trim() == "*"))
                    oRows.Add(oRow);
            }
            FillRows(Report, grd, dt, oRows);
        }

        /// <summary>The rows the user has selected (the whole row or any of its cells), in grid order.</summary>
        public static void FillRecordToReportBySel(gregn6Lib.GridppReport Report, DataGridView grd, DataTable dt)
        {
            List<DataGridViewRow> oRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow oRow in grd.Rows)
            {
                bool bSel = oRow.Selected;
                foreach (DataGridViewCell oCell in oRow.Cells)
                    bSel = bSel || oCell.Selected;
                if (!oRow.IsNewRow && bSel)
                    oRows.Add(oRow);
            }
            FillRows(Report, grd, dt, oRows);
        }

        private static bool HasKey(DataGridViewRow oRow, int iKeyCol)
        {
            //网格没有的键列即无键：每行都取
            return !oRow.IsNewRow && (iKeyCol < 0 || iKeyCol >= oRow.Cells.Count || ClsPub.isStrNull(oRow.Cells[iKeyCol].Value).Trim() != "");
        }

        private static void FillRows(gregn6Lib.GridppReport Report, DataGridView grd, DataTable dt, List<DataGridViewRow> oRows)
        {
            dt.Rows.Clear();
            dt.Columns.Clear();
            List<int> oCols = new List<int>();
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                if (!dt.Columns.Contains(oCol.HeaderText))
                {
                    dt.Columns.Add(oCol.HeaderText, typeof(string));
                    oCols.Add(oCol.Index);
                }
            }
            foreach (DataGridViewRow oRow in oRows)
            {
                DataRow oNew = dt.NewRow();
                for (int i = 0; i < oCols.Count; i++)
                    oNew[i] = ClsPub.isStrNull(oRow.Cells[oCols[i]].Value);
                dt.Rows.Add(oNew);
            }
            foreach (DataRow oRow in dt.Rows)
            {
                gregn6Lib.ReportRecord oRecord = Report.AppendRecord();
                foreach (DataColumn oCol in dt.Columns)
                    oRecord.FieldByName(oCol.ColumnName).AsString = oRow[oCol].ToString();
            }
        }
    }
}
