/*
 * Sets up and maintains the DataGridViews of bill, list and report screens, and stores each user's
 * column layout per screen. It also colours and counts bill rows in lists, and decides whether a
 * bill step is allowed. Bill body grids are prepared with initGridFst (rows and layout) and then
 * initGridLast (editable and total columns on the ClsGridViewSum). List and report grids go
 * through initGridList, and DisplayGrid restores the layout after data is bound. Layout and
 * condition values share Fun_SaveUserRows, which replaces the rows keyed by ClsPub.CurUserName and
 * the screen name in one transaction. The bill-rule methods all pass through Fun_Allow, which
 * either returns true or sets a refusal message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;

namespace DBUtility
{
    /// <summary>
    /// The grid and bill functions the bill, list and report screens share.
    /// </summary>
    public class Xt_BaseBillFun
    {
        #region 网格
        //重设合计行位置
        public static void SetSumGrid(ClsGridViewSum oSumGrid)
        {
            oSumGrid.SetGridsum();
        }

        //保存当前用户在此界面的列顺序、列宽与显示
        public static void SaveGrid(DataGridView grd, string sFormName)
        {
            List<object[]> oRows = new List<object[]>();
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                // Each column is stored with its key, display position, width and visibility, in
                // the order of HColName, HIndex, HWidth and HVisible.
                oRows.Add(new object[] { Fun_ColKey(oCol), oCol.DisplayIndex, oCol.Width, oCol.Visible });
            }
            Fun_SaveUserRows("Xt_GridLayout", "HColName,HIndex,HWidth,HVisible", sFormName, oRows, "保存列宽失败!原因:");
        }

        //以当前用户、界面为键，整批替换表中的行
        internal static void Fun_SaveUserRows(string sTable, string sCols, string sFormName, List<object[]> oRows, string sFailInfo)
        {
            // One connection carries both the delete and the inserts so that they share a
            // transaction.
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            try
            {
                oCn.BeginTran();
                // Deleting first makes the inserts a replacement rather than a duplicate. With an
                // empty oRows, the saved rows for this user and screen are simply cleared.
                ClsXt_BaseBill.Fun_Exec(oCn, "delete from " + sTable + " where HUser=@p0 and HFormName=@p1", ClsPub.CurUserName, sFormName);
                foreach (object[] oValues in oRows)
                {
                    List<object> oArgs = new List<object> { ClsPub.CurUserName, sFormName };
                    oArgs.AddRange(oValues);
                    string[] sPars = new string[oArgs.Count];
                    // Parameter names follow the argument count. For a grid layout row, the six
                    // values map to @p0 to @p5, which line up with HUser, HFormName and the four
                    // columns in sCols.
                    for (int i = 0; i < sPars.Length; i++) sPars[i] = "@p" + i;
                    ClsXt_BaseBill.Fun_Exec(oCn, "insert into " + sTable + " (HUser,HFormName," + sCols + ") values (" + string.Join(",", sPars) + ")", oArgs.ToArray());
                }
                oCn.Commit();
            }
            catch (Exception e)
            {
                // Any failure rolls back, so the previous rows survive. The error is shown, not
                // rethrown, so callers cannot tell that the save failed.
                oCn.RollBack();
                MessageBox.Show(sFailInfo + e.Message, "提示");
            }
        }

        //取回保存的列顺序、列宽与显示
        public static void GetGrid(DataGridView grd, string sFormName)
        {
            // Ordering by HIndex and moving each found column to the end in turn rebuilds the
            // saved order. Saved columns A (0), B (1) and C (2) end as A, B, C, and columns with
            // no saved row are pushed in front of them.
            foreach (DataRow oRow in ClsXt_BaseBill.Fun_Query(new SQLHelper.ClsCN(), "select HColName,HIndex,HWidth,HVisible from Xt_GridLayout where HUser=@p0 and HFormName=@p1 order by HIndex", ClsPub.CurUserName, sFormName).Rows)
            {
                DataGridViewColumn oCol = null;
                foreach (DataGridViewColumn o in grd.Columns)
                {
                    // The key comparison is exact. If two columns share a key, the last one wins.
                    if (Fun_ColKey(o) == Convert.ToString(oRow["HColName"])) oCol = o;
                }
                if (oCol == null) continue;
                Fun_MoveLast(oCol);
                oCol.Width = Convert.ToInt32(oRow["HWidth"]);
                oCol.Visible = Convert.ToBoolean(oRow["HVisible"]);
            }
        }

        //列的名字，无名时用列号
        private static string Fun_ColKey(DataGridViewColumn oCol)
        {
            // A column without a Name is keyed by its Index, so its saved layout depends on the
            // columns being created in the same order.
            return oCol.Name != "" ? oCol.Name : oCol.Index.ToString();
        }

        //删除保存的布局，恢复默认列顺序与列宽
        public static void DefaultGridView(DataGridView grd, string sFormName)
        {
            // This delete runs on its own, outside any transaction.
            ClsXt_BaseBill.Fun_Exec(new SQLHelper.ClsCN(), "delete from Xt_GridLayout where HUser=@p0 and HFormName=@p1", ClsPub.CurUserName, sFormName);
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                // Moving every column to the end in Index order restores the order the columns
                // were created in, and every width becomes 100.
                Fun_MoveLast(oCol);
                oCol.Width = 100;
            }
        }

        //把列移到最后（依次移动即排好顺序）。Mono按(DisplayIndex, Index)重排，同值时列号小的在前，故不到最后时再设为列数
        private static void Fun_MoveLast(DataGridViewColumn oCol)
        {
            int iLast = oCol.DataGridView.ColumnCount - 1;
            // The second assignment runs only when the first did not leave the column in the last
            // position.
            oCol.DisplayIndex = iLast;
            if (oCol.DisplayIndex != iLast) oCol.DisplayIndex = iLast + 1;
        }

        //返回true时不允许编辑（浏览状态或不可编辑列）
        public static bool AllowEdit(bool bGrdStatus, ClsGridViewSum oSumGrid, int iCol)
        {
            // A true result blocks editing. That happens in browse state (bGrdStatus false) or
            // when FindAllowEditCol does not accept the column.
            return !bGrdStatus || !oSumGrid.FindAllowEditCol(iCol);
        }

        public static bool AllowEdit(bool bGrdStatus, ClsGridViewSum oSumGrid, string sCol)
        {
            // A header that is not found gives -1, which is passed on to FindAllowEditCol as it
            // is.
            return AllowEdit(bGrdStatus, oSumGrid, Fun_GetCol(sCol, oSumGrid.ogrdMain));
        }

        //清空表头控件（只清直接子控件）
        public static void Sub_ClearBill(Control oContainer)
        {
            foreach (Control oControl in oContainer.Controls)
            {
                // Only direct children are reset. ComboBoxes go back to their first item, or to no
                // selection when empty, and date pickers go back to today.
                if (oControl is ListBox) ((ListBox)oControl).Items.Clear();
                else if (oControl is CheckBox) ((CheckBox)oControl).Checked = false;
                else if (oControl is ComboBox) ((ComboBox)oControl).SelectedIndex = ((ComboBox)oControl).Items.Count > 0 ? 0 : -1;
                else if (oControl is TextBox) oControl.Text = "";
                else if (oControl is DateTimePicker) ((DateTimePicker)oControl).Value = DateTime.Today;
            }
        }

        //单据表体：设好列数后调用；清空行，取回保存的布局
        public static void initGridFst(DataGridView grd, string sFormName)
        {
            grd.Rows.Clear();
            // The old rows are cleared first, so the body always starts with 20 empty rows.
            grd.RowCount = 20;
            grd.ReadOnly = false;
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;
            grd.SelectionMode = DataGridViewSelectionMode.CellSelect;
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                // Sorting is switched off so that rows stay in the order entered, and freezes are
                // cleared before the saved layout is applied.
                oCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                oCol.Frozen = false;
            }
            GetGrid(grd, sFormName);
        }

        //单据表体：sAllowEditCols 可编辑列，sSumCols 合计列（均为逗号分隔的列号）
        public static void initGridLast(string sAllowEditCols, string sSumCols, ClsGridViewSum oSumGrid)
        {
            // The same comma-separated column numbers feed BuildTotalCols and the right alignment
            // below.
            oSumGrid.BuildAllowEditCols(sAllowEditCols.Split(','));
            oSumGrid.BuildTotalCols(sSumCols.Split(','));
            foreach (string sCol in sSumCols.Split(','))
            {
                int i;
                // Entries that are not numbers or are out of range only skip the alignment. An
                // empty sSumCols splits to [""], which fails TryParse.
                if (int.TryParse(sCol, out i) && i >= 0 && i < oSumGrid.ogrdMain.ColumnCount) oSumGrid.ogrdMain.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            oSumGrid.SetGridsum();
        }

        //报表网格：每次查询前去掉上次查询的列，新查询从新结果的列开始
        public static void initGridRpt(DataGridView grd, string sFormName)
        {
            // The old result is unbound before its columns are removed, so the next binding starts
            // with no columns.
            grd.DataSource = null;
            grd.Columns.Clear();
            initGridList(grd, sFormName);
        }

        //列表网格：只读、整行选择
        public static void initGridList(DataGridView grd, string sFormName)
        {
            grd.ReadOnly = true;
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;
            grd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public static void AddRow(ClsGridViewSum oSumGrid)
        {
            oSumGrid.Sub_AddRow();
        }

        public static void DelRow(ClsGridViewSum oSumGrid)
        {
            oSumGrid.Sub_DelRow();
        }

        //按列标题取列号，找不到返回-1
        public static int Fun_GetCol(string sCol, DataGridView grd)
        {
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                // Matches HeaderText, not Name, ignoring case, and returns the first match.
                if (string.Equals(oCol.HeaderText, sCol, StringComparison.OrdinalIgnoreCase)) return oCol.Index;
            }
            return -1;
        }

        //绑定数据后：取回布局，冻结前iFrozenCol列
        public static void DisplayGrid(DataGridView grd, string sFormName, string sShow, int iFrozenCol = 0)
        {
            GetGrid(grd, sFormName);
            CancelFrozenCol(grd);
            // Freezing a column also freezes those left of it. With iFrozenCol 3, the column at
            // display position 2 is frozen and so are the first three. With 0, no column matches
            // -1 and nothing is frozen.
            iFrozenCol = Math.Min(iFrozenCol, grd.ColumnCount);
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                if (oCol.DisplayIndex == iFrozenCol - 1) oCol.Frozen = true;
            }
        }

        //行的第iCol列为空（或为0）即为空行
        public static bool IsNullRow(int iRow, int iCol, DataGridView grd)
        {
            // Trimmed text equal to "" or "0" counts as empty. "0.00" does not, because it is not
            // the string "0".
            string s = ClsPub.isStrNull(grd.Rows[iRow].Cells[iCol].Value).Trim();
            return s == "" || s == "0";
        }

        //单据之间画绿线（表格重画时调用）
        public static void GraphicsGrid(DataGridView grd)
        {
            // The header lookup ignores case. Without such a column nothing is drawn.
            int iCol = Fun_GetCol("hmainid", grd);
            if (iCol < 0) return;
            using (Graphics g = grd.CreateGraphics())
            using (Pen oPen = new Pen(Color.Green))
            {
                // Starts at the first displayed row and stops one row before the last, because
                // each row is compared with the next. With no rows,
                // FirstDisplayedScrollingRowIndex is -1 and the loop does not run.
                for (int i = grd.FirstDisplayedScrollingRowIndex; i >= 0 && i < grd.RowCount - 1; i++)
                {
                    Rectangle r = grd.GetRowDisplayRectangle(i, true);
                    // A zero-height rectangle means the row is off screen, so drawing stops below
                    // the visible area.
                    if (r.Height == 0) break;
                    // The line goes under a row whose main ID differs from the next row's, across
                    // the full grid width.
                    if (!object.Equals(grd.Rows[i].Cells[iCol].Value, grd.Rows[i + 1].Cells[iCol].Value))
                        g.DrawLine(oPen, 0, r.Bottom - 1, grd.Width, r.Bottom - 1);
                }
            }
        }

        //未审核（草稿）单据的行变红
        public static void GraphicsRowGrid(DataGridView grd, int iTopRow, int iEndRow, int iMainIDCol)
        {
            int iCheckCol = Fun_GetCol("审核人", grd);
            // Nothing is coloured without a 审核人 column or when iMainIDCol is negative.
            if (iCheckCol < 0 || iMainIDCol < 0) return;
            // The range is clipped to existing rows, so an iEndRow past the end is safe to pass.
            for (int i = Math.Max(iTopRow, 0); i <= iEndRow && i < grd.RowCount; i++)
            {
                // An empty 审核人 cell marks a draft, shown in red. Other rows are reset to the
                // grid's default colour, so a reused row loses an old red.
                bool bDraft = ClsPub.isStrNull(grd.Rows[i].Cells[iCheckCol].Value).Trim() == "";
                grd.Rows[i].DefaultCellStyle.ForeColor = bDraft ? Color.Red : grd.DefaultCellStyle.ForeColor;
            }
        }

        //统计单据张数；sComplete为"是"时关闭的单据行标灰、作废的标粉
        public static void GraphLine(DataGridView grd, int iMainIDCol, int iSubIDCol, string sComplete, ref long lCount)
        {
            // The count is reset first, so a negative iMainIDCol returns 0.
            lCount = 0;
            if (iMainIDCol < 0) return;
            int iCloseCol = Fun_GetCol("关闭人", grd);
            int iDeleteCol = Fun_GetCol("作废人", grd);
            // Counts distinct main IDs: rows with IDs 5, 5 and 7 give 2. All rows with an empty ID
            // count together as one.
            HashSet<string> oBills = new HashSet<string>();
            foreach (DataGridViewRow oRow in grd.Rows)
            {
                oBills.Add(ClsPub.isStrNull(oRow.Cells[iMainIDCol].Value));
                if (sComplete != "是") continue;
                // The 作废人 column is checked before 关闭人, so a row that is both voided and closed
                // shows pink. Rows that match neither keep their earlier BackColor.
                if (iDeleteCol >= 0 && ClsPub.isStrNull(oRow.Cells[iDeleteCol].Value).Trim() != "") oRow.DefaultCellStyle.BackColor = Color.Pink;
                else if (iCloseCol >= 0 && ClsPub.isStrNull(oRow.Cells[iCloseCol].Value).Trim() != "") oRow.DefaultCellStyle.BackColor = Color.LightGray;
            }
            lCount = oBills.Count;
        }

        public static void CancelFrozenCol(DataGridView grd)
        {
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                oCol.Frozen = false;
            }
        }

        //列表查询的公共条件（未设置数据权限时为空）
        public static void Sub_SQLWhere(ref string sWhere)
        {
        }
        #endregion

        #region 单据规则
        //第一个参数为单据（按其状态判断），或制单人/审核人姓名（须为当前操作员）
        public static bool Fun_AllowEditBill(object oBill, ref string sReturnInfo) { return Fun_Allow(oBill, "Edit", ref sReturnInfo); }
        public static bool Fun_AllowDeleteBill(object oBill, ref string sReturnInfo) { return Fun_Allow(oBill, "Delete", ref sReturnInfo); }
        public static bool Fun_AllowCheckBill(object oBill, ref string sReturnInfo) { return Fun_Allow(oBill, "Check", ref sReturnInfo); }
        public static bool Fun_AllowAbandonCheckBill(object oBill, ref string sReturnInfo) { return Fun_Allow(oBill, "AbandonCheck", ref sReturnInfo); }
        public static bool Fun_AllowCloseBill(object oBill, ref string sReturnInfo) { return Fun_Allow(oBill, "Close", ref sReturnInfo); }
        public static bool Fun_AllowCancelBill(object oBill, ref string sReturnInfo) { return Fun_Allow(oBill, "CancelClose", ref sReturnInfo); }
        public static bool Fun_AllowCancelltionBill(object oBill, ref string sReturnInfo) { return Fun_Allow(oBill, "Cancelltion", ref sReturnInfo); }
        public static bool Fun_AllowAbandonCancelltionBill(object oBill, ref string sReturnInfo) { return Fun_Allow(oBill, "AbandonCancelltion", ref sReturnInfo); }

        private static bool Fun_Allow(object oBill, string sStep, ref string sReturnInfo)
        {
            string sRefuse;
            // A string argument is compared, trimmed, with the current user name. The refusal
            // names 审核人 for AbandonCheck and 制单人 for every other step. Any argument that is
            // neither a string nor a ClsXt_BaseBill is cast to ClsXt_BaseBillMain, and other types
            // throw InvalidCastException.
            if (oBill is string)
                sRefuse = ((string)oBill).Trim() == ClsPub.CurUserName.Trim() ? "" : "当前操作员不是" + (sStep == "AbandonCheck" ? "审核人" : "制单人");
            else if (oBill is ClsXt_BaseBill)
                sRefuse = ClsXt_BaseBill.Fun_Refuse(((ClsXt_BaseBill)oBill).omodel, sStep);
            else
                sRefuse = ClsXt_BaseBill.Fun_Refuse((ClsXt_BaseBillMain)oBill, sStep);
            // An empty refusal means allowed. sReturnInfo is changed only when the step is
            // refused.
            if (sRefuse == "") return true;
            sReturnInfo = sRefuse;
            return false;
        }

        //单据日期所在会计期间不能早于当前期间
        public static bool Fun_AllowYearPeriod(DateTime dDate, ref int iYear, ref int iPeriod, ref string sReturnInfo)
        {
            // A false result means no accounting period contains the date.
            if (!ClsPub.Sub_GetPeriodByDate(dDate, ref iYear, ref iPeriod))
            {
                sReturnInfo = "您选择的日期不属于合理的会计期间！请与管理员联系";
                return false;
            }
            // Combining year and period as year × 100 + period gives one comparable number: year
            // 10 period 12 gives 1012, which is below year 11 period 1 at 1101. Periods must stay
            // below 100 for this to hold.
            if (iYear * 100 + iPeriod < ClsPub.CurYear * 100 + ClsPub.CurPeriod)
            {
                sReturnInfo = "您选择的日期的会计期间已结账！请与管理员联系";
                return false;
            }
            return true;
        }

        //K3的下一个单据号
        public static string get_MaxBillNo_K3(string sBillType, SQLHelper.ClsCNK3 oCn)
        {
            // Runs the stored procedure HX_GetICBillNo with 1 and the bill type on the K3
            // connection, and returns the first cell trimmed. An empty result throws at Rows[0].
            return ClsXt_BaseBill.Fun_Query(oCn, "exec HX_GetICBillNo 1, @p0", sBillType).Rows[0][0].ToString().Trim();
        }
        #endregion
    }
}
