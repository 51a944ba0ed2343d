/*
 * Writes the visible columns of a DataGridView either to an .xls workbook through NPOI or to a
 * UTF-8 CSV file. It also picks the fractional-number columns of a query result for totals, and
 * stores and restores a container's condition controls for each user and screen. Both exports ask
 * for a file first and stop quietly if the dialog is cancelled. They then take their columns from
 * Fun_VisibleCols, so the file follows the on-screen column order. Control values are turned into
 * strings by Fun_GetValue, saved as one batch through Xt_BaseBillFun.Fun_SaveUserRows, and read
 * back by GetControlInfo with the reverse mapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pub_Class;

namespace DBUtility
{
    /// <summary>Exports, column lookups and the saving of a screen's condition controls.</summary>
    public class Gy_BaseFun
    {
        #region 引出
        //引出Excel
        public static void DataToExcel(string sTitle, DataGridView grd)
        {
            // The title doubles as the suggested file name in the save dialog.
            Data2Excel(sTitle, grd, sTitle);
        }

        //引出Excel：首行标题，次行列名，其后为显示的各列
        public static void Data2Excel(string sTitle, DataGridView grd, string sFormName)
        {
            // Fun_AskFile gives "" when the dialog is cancelled, which ends the export before
            // anything is written.
            string sFile = Fun_AskFile(sFormName, "Excel文件|*.xls");
            if (sFile == "") return;
            HSSFWorkbook oBook = new HSSFWorkbook();
            ISheet oSheet = oBook.CreateSheet("Sheet1");
            // Row 0 holds only the title in its first cell and row 1 the headers, so grid row i
            // lands on sheet row i + 2.
            oSheet.CreateRow(0).CreateCell(0).SetCellValue(sTitle);
            List<DataGridViewColumn> oCols = Fun_VisibleCols(grd);
            IRow oHead = oSheet.CreateRow(1);
            for (int j = 0; j < oCols.Count; j++) oHead.CreateCell(j).SetCellValue(oCols[j].HeaderText);
            for (int i = 0; i < grd.RowCount; i++)
            {
                IRow oRow = oSheet.CreateRow(i + 2);
                for (int j = 0; j < oCols.Count; j++)
                {
                    object v = grd.Rows[i].Cells[oCols[j].Index].Value;
                    // Numeric cell values are written as numbers so the spreadsheet can calculate
                    // with them. Everything else, including null and dates, is written as the text
                    // from ClsPub.isStrNull.
                    if (v is decimal || v is double || v is float || v is int || v is long) oRow.CreateCell(j).SetCellValue(Convert.ToDouble(v));
                    else oRow.CreateCell(j).SetCellValue(ClsPub.isStrNull(v));
                }
            }
            // File.Create overwrites a file that already exists at the chosen path.
            using (FileStream fs = File.Create(sFile))
            {
                oBook.Write(fs);
            }
            MessageBox.Show("引出完毕!", "提示");
        }

        //引出CSV
        public static void DataGridViewToExcel2(DataGridView grd, string sTitle, string sFileName)
        {
            string sFile = Fun_AskFile(sFileName, "CSV文件|*.csv");
            if (sFile == "") return;
            List<DataGridViewColumn> oCols = Fun_VisibleCols(grd);
            StringBuilder sb = new StringBuilder();
            List<string> sLine = new List<string>();
            // Headers go through the same quoting as the data, so a header containing a comma
            // stays one field.
            foreach (DataGridViewColumn oCol in oCols) sLine.Add(Fun_Csv(oCol.HeaderText));
            sb.AppendLine(string.Join(",", sLine));
            foreach (DataGridViewRow oRow in grd.Rows)
            {
                sLine.Clear();
                foreach (DataGridViewColumn oCol in oCols) sLine.Add(Fun_Csv(ClsPub.isStrNull(oRow.Cells[oCol.Index].Value)));
                sb.AppendLine(string.Join(",", sLine));
            }
            // UTF8Encoding(true) writes a byte-order mark at the start of the file, which marks
            // the text as UTF-8 for programs that open it.
            File.WriteAllText(sFile, sb.ToString(), new UTF8Encoding(true));
            MessageBox.Show("引出完毕!", "提示");
        }

        private static string Fun_Csv(string s)
        {
            // A field is quoted only if it holds a comma, a quote, CR or LF, and inner quotes are
            // doubled. For example, a"b,c becomes "a""b,c", while abc is returned unchanged.
            return s.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
        }

        private static string Fun_AskFile(string sFileName, string sFilter)
        {
            using (SaveFileDialog oDlg = new SaveFileDialog())
            {
                oDlg.Filter = sFilter;
                oDlg.FileName = sFileName;
                // Returns "" rather than null on cancel, and callers test for that.
                return oDlg.ShowDialog() == DialogResult.OK ? oDlg.FileName : "";
            }
        }

        //显示的列，按显示顺序
        private static List<DataGridViewColumn> Fun_VisibleCols(DataGridView grd)
        {
            List<DataGridViewColumn> oCols = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                if (oCol.Visible) oCols.Add(oCol);
            }
            // Sorting by DisplayIndex keeps the user's dragged column order, while each column's
            // Index is still used to read its cells.
            oCols.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            return oCols;
        }
        #endregion

        //要合计的列：结果中的小数列（数量、金额等），逗号分隔
        public static string GetTotalCols(DataSet ds)
        {
            List<string> sCols = new List<string>();
            foreach (DataColumn oCol in ds.Tables[0].Columns)
            {
                // Only the first table is examined, and integer columns are never included. With
                // columns HQty (decimal), HName (string) and HMoney (double), the result is
                // "HQty,HMoney"; with no such columns it is "".
                if (oCol.DataType == typeof(decimal) || oCol.DataType == typeof(double) || oCol.DataType == typeof(float)) sCols.Add(oCol.ColumnName);
            }
            return string.Join(",", sCols);
        }

        public static int Fun_GetCol(string sCol, DataGridView grd)
        {
            // Matches by header text and returns -1 when no column matches.
            return Xt_BaseBillFun.Fun_GetCol(sCol, grd);
        }

        #region 条件控件
        //保存条件框中各控件的值（当前用户、此界面）
        public static void SaveControlInfo(Control oContainer, string sFormName)
        {
            List<object[]> oRows = new List<object[]>();
            // Only direct children are visited, so controls inside nested panels are neither saved
            // nor restored.
            foreach (Control oControl in oContainer.Controls)
            {
                string sValue = Fun_GetValue(oControl);
                // A null from Fun_GetValue marks a control type that is not stored, such as labels
                // or buttons.
                if (sValue != null) oRows.Add(new object[] { oControl.Name, sValue });
            }
            // All earlier rows for this user and screen are replaced in one transaction. On
            // failure the message is shown and the old rows remain.
            Xt_BaseBillFun.Fun_SaveUserRows("Xt_ControlInfo", "HControlName,HValue", sFormName, oRows, "保存条件失败!原因:");
        }

        //取回保存的值
        public static void GetControlInfo(Control oContainer, string sFormName)
        {
            // Rows are read for the current user and this screen only.
            foreach (DataRow oRow in ClsXt_BaseBill.Fun_Query(new SQLHelper.ClsCN(), "select HControlName,HValue from Xt_ControlInfo where HUser=@p0 and HFormName=@p1", ClsPub.CurUserName, sFormName).Rows)
            {
                // Searching without descendants matches how the save walked the container. A saved
                // name with no matching control is skipped.
                Control[] oFound = oContainer.Controls.Find(Convert.ToString(oRow["HControlName"]), false);
                if (oFound.Length == 0) continue;
                Control oControl = oFound[0];
                string sValue = Convert.ToString(oRow["HValue"]);
                // "1" means checked, the same encoding Fun_GetValue writes. DateTimePicker values
                // are read back with DateTime.Parse, which throws on text that is not a date.
                if (oControl is CheckBox) ((CheckBox)oControl).Checked = sValue == "1";
                else if (oControl is RadioButton) ((RadioButton)oControl).Checked = sValue == "1";
                else if (oControl is DateTimePicker) ((DateTimePicker)oControl).Value = DateTime.Parse(sValue);
                else oControl.Text = sValue;
            }
        }

        private static string Fun_GetValue(Control oControl)
        {
            if (oControl is CheckBox) return ((CheckBox)oControl).Checked ? "1" : "0";
            if (oControl is RadioButton) return ((RadioButton)oControl).Checked ? "1" : "0";
            // The fixed 24-hour format keeps the time as well as the date, and is parsed back by
            // GetControlInfo.
            if (oControl is DateTimePicker) return ((DateTimePicker)oControl).Value.ToString("yyyy-MM-dd HH:mm:ss");
            // ComboBoxes store their Text, so on restore they are matched by text, not by index.
            if (oControl is TextBox || oControl is ComboBox) return oControl.Text;
            return null;
        }
        #endregion
    }
}
