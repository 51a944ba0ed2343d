/*
 * Queries the view h_v_QC_NoPassProdCheckBillList and lists the rows in grdMain, with column
 * totals kept in grdSum. From the selected row it opens, checks, unchecks, closes, reopens, voids,
 * unvoids or deletes a bill through DAL.ClsQC_NoPassProdCheckBill. It can also print or preview
 * the rows through a Grid++ report and export them to Excel or CSV. Loading goes Load, then
 * timer2's one tick, then Sub_FastQuery or timer1, then Display. Display builds its SQL from
 * frmCondition, the helper's Where fragment and sDlgWhere. frmCondition and the oSumGrid links
 * must be set in Load before the first Display runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SQLHelper;
using DBUtility;
using WarM;
using BLL;
using System.Data.OleDb;


namespace WorkM
{
    public partial class QC_NoPassProdCheckBillList : Form
    {
        /// <summary>
        /// Display and GraphLine read SqlStr, txtFrozenCol and cmbHComplete from this form. It must
        /// be non-null before the first Display, which is why Load creates one. cx_Click replaces
        /// it with a fresh instance, dropping the earlier conditions.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Used as the FROM target of the default query, as the table name passed to RunProcReturn
        /// and as the ViewName handed to the condition form.
        /// </summary>
        private const string ViewName = "h_v_QC_NoPassProdCheckBillList";
        private const string ModCaption = "不良品评审单列表";
        /// <summary>
        /// Passed as sBillName to the print template dialog, together with ModCaption as
        /// sBillModel.
        /// </summary>
        public const string ModName = "7509";
        public const string ModRightName = "QC_NoPassProdCheckBill";
        public const string ModRightNameEdit = "QC_NoPassProdCheckBill_Edit";
        /// <summary>
        /// The check right gates both checking and unchecking, the close right gates both closing
        /// and reopening, and the delete right gates deleting, voiding and unvoiding.
        /// </summary>
        public const string ModRightNameCheck = "QC_NoPassProdCheckBill_Check";
        public const string ModRightNameClose = "QC_NoPassProdCheckBill_Close";
        public const string ModRightNameDelete = "QC_NoPassProdCheckBill_Delete";
        public const string ModRightNameMoney = "QC_NoPassProdCheckBill_Money";
        public const string ModRightNameQty = "QC_NoPassProdCheckBill_Qty";
        private DAL.ClsQC_NoPassProdCheckBill oBill = new DAL.ClsQC_NoPassProdCheckBill();
        /// <summary>
        /// Extra SQL fragment appended after the Where clause in Display, either empty or starting
        /// with " and". Sub_FastQuery sets it, and timer2_Tick reads it to choose the first load
        /// path.
        /// </summary>
        public string sDlgWhere = "";
        /// <summary>
        /// Linked to grdMain and grdSum in Load. Display calls BuildTotalCols on it before Total
        /// sums anything.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        /// <summary>
        /// Holds the last bill form opened from this list; Sub_ShowBill reads its BillChange after
        /// the dialog closes.
        /// </summary>
        public QC_NoPassProdCheckBill oFrm;
        /// <summary>
        /// First row index passed to the row painting in GraphicsGrid. With its initial 0, the
        /// painted range is rows 0 to 50.
        /// </summary>
        public int iTopRow = 0;

        public QC_NoPassProdCheckBillList()
        {
            InitializeComponent();
        }

        #region 私有方法

        /// <summary>
        /// The form's Name is the key shared with DisplayGrid, SaveGrid and DefaultGridView, so
        /// saved layouts and widths match this list.
        /// </summary>
        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(this.grdMain, this.Name);
        }

        /// <summary>
        /// Builds the query, binds the result to grdMain, then redraws the layout, counts and
        /// totals. Control returns early, with the grid unchanged, when the query returns no
        /// dataset.
        /// </summary>
        private void Display()
        {
            SQLHelper.ClsCN DB = new ClsCN();
            DataSet CDs;
            string SQLStr = "";
            string Where = "";


            // The helper fills Where by reference; its contents are appended before sDlgWhere.
            Xt_BaseBillFun.Sub_SQLWhere(ref Where);

            // Taken when the condition form has no SqlStr, as with the instance made in Load.
            // "Where 1=1" lets the appended fragments start with " and". Example: a fast filter on
            // A01 gives "Select top 5000 * from h_v_QC_NoPassProdCheckBillList Where 1=1 " + Where
            // + " and 流转卡号 like '%A01%' order by 单据号 desc,hsubid ".
            if (Pub_Class.ClsPub.isStrNull(frmCondition.SqlStr) == "")
            {
                SQLStr = "Select top 5000 * from " + ViewName + " Where 1=1 " + Where + sDlgWhere + " order by 单据号 desc,hsubid ";

            }
            else
            {
                // The condition form's SQL has the fragments appended directly, so it must end
                // where an " and" clause can follow. No top 5000 limit is added on this path.
                SQLStr = frmCondition.SqlStr + Where + sDlgWhere + " order by 单据号 desc,hsubid ";
            }

            // On a null result, the text left in sExeReturnInfo is appended to the message, and
            // the grid keeps its old data.
            CDs = DB.RunProcReturn(SQLStr, ViewName, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (CDs == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }
            // Frozen columns are released before rebinding; DisplayGrid reapplies the count read
            // from txtFrozenCol.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = CDs.Tables[0].DefaultView;
            string sTotalCols = "";
            // The helper returns the total columns as one comma-separated string, which is split
            // on ',' before building the sum columns.
            sTotalCols = Gy_BaseFun.GetTotalCols(CDs);
            string[] arr_sTotalCols = sTotalCols.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(arr_sTotalCols);
            // isInt converts the frozen-column text to a number. slock, taken from cmbHComplete,
            // is passed to both DisplayGrid and GraphLine.
            int iForzenCol = Pub_Class.ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string slock = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, slock, iForzenCol);
            // The count labels are set before the totals, and both work on the freshly bound grid.
            GraphLine();
            Total();
        }
        #endregion End
        /// <summary>
        /// The timer is disabled first, so each arming gives exactly one Display. sx_Click,
        /// timer2_Tick and Sub_ShowBill arm it, which defers the reload to the next tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Display();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// Opens the bill whose hmainid is in the current row. Nothing happens without a current
        /// row or when the key converts to 0. The bill form is shown in Browse mode on the loaded
        /// record, and the list reloads only when that form reports BillChange.
        /// </summary>
        private void Sub_ShowBill()
        {
            long lKeyID = 0;
            if (grdMain.CurrentRow == null) return;
            lKeyID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (lKeyID == 0) return;

            // This local instance hides the oBill field for the rest of the method.
            DAL.ClsQC_NoPassProdCheckBill oBill = new DAL.ClsQC_NoPassProdCheckBill();

            if (oBill.ShowBill(lKeyID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                oFrm = new QC_NoPassProdCheckBill();

                oFrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                oFrm.BillOld = oBill;
                oFrm.ShowDialog();
                if (oFrm.BillChange)
                {
                    timer1.Enabled = true;

                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
            oBill = null;
        }

        /// <summary>
        /// Returns grdMain's column index for a column name. The bill actions use it as the Cells
        /// indexer to read hmainid.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

        /// <summary>
        /// Creates frmCondition before timer2's first tick can reach Display, and links oSumGrid to
        /// both grids before any Total call. The date pickers start 30 days back to today,
        /// unchecked.
        /// </summary>
        private void QC_NoPassProdCheckBillList_Load(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;

            initGrid();
            this.dtpHBDate.Value = DateTime.Today.AddDays(-30);
            this.dtpHEDate.Value = DateTime.Today;
            this.dtpHBDate.Checked = false;
            this.dtpHEDate.Checked = false;
            this.cmbHStatus.Text = "全部";

        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// Display runs only when the condition form sets Tag to "OK". SetCondition resets Tag to
        /// "" first, so cancelling leaves the list unchanged.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();

            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        /// <summary>
        /// Resets Tag and passes the view and module name, so the condition form builds its query
        /// against the same view as Display.
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        /// <summary>
        /// Opens a new bill form modally without setting BillStatus or BillOld, leaving both at
        /// that form's defaults.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            oFrm = new QC_NoPassProdCheckBill();
            oFrm.ShowDialog();

        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// The steps run in this order: delete right, current row key, bill load, status and
        /// checker guards, confirmation, delete, reload. For example, a bill with HBillStatus 2 or
        /// a non-empty HChecker is refused, while status 0 or 1 with a blank checker reaches the
        /// confirmation. The delete uses HInterID from the loaded model, not the grid key.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            long lKeyID = 0;
            if (grdMain.CurrentRow == null) return;
            lKeyID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (lKeyID == 0) return;

            DAL.ClsQC_NoPassProdCheckBill oBill = new DAL.ClsQC_NoPassProdCheckBill();

            if (oBill.ShowBill(lKeyID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HBillStatus > 1)
                {
                    MessageBox.Show("单据当前处于不能删除状态,不能删除！", "提示");
                    return;
                }
                if (oBill.omodel.HChecker != "")
                {
                    MessageBox.Show("单据已经审核,不能删除！", "提示");
                    return;
                }

                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {

                    if (!oBill.DeleteBill(oBill.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    else
                    {
                        Display();
                    }

                }


            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }

        /// <summary>
        /// timer2 is enabled in the designer, so it ticks once after the form shows and then
        /// disables itself. With no dialog filter the fast query runs at once; otherwise the load
        /// is handed to timer1.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            if (sDlgWhere == "")
            {
                Sub_FastQuery();
            }
            else
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Saves grdMain's current column widths under the form's Name.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// Restores grdMain's default layout under the same Name key.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        /// <summary>
        /// The bill count comes back from the helper through iTotal, using the hmainid and hsubid
        /// columns. The record count is grdMain's RowCount.
        /// </summary>
        private void GraphLine()
        {
            int iMainID = Fun_GetCol("hmainid");
            int iSubID = Fun_GetCol("hsubid");
            string slock = frmCondition.cmbHComplete.Text;
            long iTotal = 0;
            Xt_BaseBillFun.GraphLine(grdMain, iMainID, iSubID, slock, ref iTotal);
            this.lbldj.Text = "查询出 " + iTotal.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// A bill can be checked only when HChecker, HCloseMan and HDeleteMan are all blank after
        /// Trim. Each failed guard shows its own message and stops before CheckBill.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }

            long lKeyID = 0;
            if (grdMain.CurrentRow == null) return;
            lKeyID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (lKeyID == 0) return;


            DAL.ClsQC_NoPassProdCheckBill oBill = new DAL.ClsQC_NoPassProdCheckBill();
            if (oBill.ShowBill(lKeyID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
                if (oBill.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }
                if (oBill.omodel.HDeleteMan.Trim() != "")
                {
                    MessageBox.Show("单据已作废!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            if (oBill.CheckBill(lKeyID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 反审核单据
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Uses the same check right as checking. Only a bill that is checked, not closed and
            // not voided passes the guards below.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }

            long lKeyID = 0;
            if (grdMain.CurrentRow == null) return;
            lKeyID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (lKeyID == 0) return;


            DAL.ClsQC_NoPassProdCheckBill oBill = new DAL.ClsQC_NoPassProdCheckBill();
            if (oBill.ShowBill(lKeyID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
                if (oBill.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }
                if (oBill.omodel.HDeleteMan.Trim() != "")
                {
                    MessageBox.Show("单据已作废!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            if (oBill.AbandonCheck(lKeyID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        /// <summary>
        /// Runs on every Paint of grdMain, drawing the grid-wide marks first and then the rows from
        /// iTopRow to iTopRow + 50, grouped by hmainid.
        /// </summary>
        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
            Xt_BaseBillFun.GraphicsRowGrid(grdMain, iTopRow, iTopRow + 50, Fun_GetCol("hmainid"));
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        /// <summary>
        /// When grdMain has no rows or no columns, the sum grid is emptied instead of summed. It is
        /// rerun after column width changes, cell mouse-up and horizontal scrolls of grdMain.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
            else
            {
                grdSum.Rows.Clear();
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        /// <summary>
        /// Sends the same export call as the EXCEL menu item, titled with the form's text.
        /// </summary>
        private void dc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        /// <summary>
        /// Opens the template dialog for this module; its result is not used here.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp orpt = new BLL.Gy_OpenTmp();
            orpt.sBillName = ModName;
            orpt.sBillModel = ModCaption;
            orpt.ShowDialog();
        }

        /// <summary>
        /// Prints only when the template dialog returns OK, building the report from the chosen
        /// template first.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp orpt = new BLL.Gy_OpenTmp();
            orpt.sBillName = ModName;
            orpt.sBillModel = ModCaption;
            orpt.ShowDialog();
            if (orpt.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(orpt.sOpenTmp);
                Report.Print(true);
            }
        }

        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp orpt = new BLL.Gy_OpenTmp();
            orpt.sBillName = ModName;
            orpt.sBillModel = ModCaption;
            orpt.ShowDialog();
            if (orpt.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(orpt.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built on each call. The template is loaded from
            // AppPath/PrintTmp/<name>.grf, and FetchRecord pulls its rows from the grid.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // Copies grdMain's rows into the report, with grdPrint passed as the helper's working
            // grid.
            BLL.Utility.FillRecordToReport(Report, grdMain, this.grdPrint, 0);
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }
        /// <summary>
        /// 关闭单据
        /// </summary>
        private void Sub_CloseBill()
        {
            // Unlike checking, no local status guards run here; success or failure comes only from
            // CloseBill and sExeReturnInfo.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            long lKeyID = 0;
            if (grdMain.CurrentRow == null) return;
            lKeyID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (lKeyID == 0) return;

            DAL.ClsQC_NoPassProdCheckBill oBill = new DAL.ClsQC_NoPassProdCheckBill();

            if (oBill.CloseBill(lKeyID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("关闭成功!", "提示");

            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }

        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }
        /// <summary>
        /// 反关闭单据
        /// </summary>
        private void Sub_Cancel()
        {
            // Reopening is gated by the same close right, and the result comes only from
            // CancelClose.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            long lKeyID = 0;
            if (grdMain.CurrentRow == null) return;
            lKeyID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (lKeyID == 0) return;

            DAL.ClsQC_NoPassProdCheckBill oBill = new DAL.ClsQC_NoPassProdCheckBill();

            if (oBill.CancelClose(lKeyID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反关闭成功!", "提示");

            }
            else
            {
                MessageBox.Show("反关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }

        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }


        /// <summary>
        /// 作废单据
        /// </summary>
        private void Sub_Cancelltion()
        {
            // Voiding requires the delete right; no state guards run before Cancelltion.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            long lKeyID = 0;
            if (grdMain.CurrentRow == null) return;
            lKeyID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (lKeyID == 0) return;

            DAL.ClsQC_NoPassProdCheckBill oBill = new DAL.ClsQC_NoPassProdCheckBill();

            if (oBill.Cancelltion(lKeyID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("作废成功!", "提示");

            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }

        }
        /// <summary>
        /// 反作废单据
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Unvoiding also requires the delete right and relies on AbandonCancelltion alone.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            long lKeyID = 0;
            if (grdMain.CurrentRow == null) return;
            lKeyID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (lKeyID == 0) return;

            DAL.ClsQC_NoPassProdCheckBill oBill = new DAL.ClsQC_NoPassProdCheckBill();

            if (oBill.AbandonCancelltion(lKeyID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反作废成功!", "提示");

            }
            else
            {
                MessageBox.Show("反作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }

        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void shc_Click(object sender, EventArgs e)
        {

        }

        private void xc_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After the column-hide dialog closes, HideGridView applies the hidden columns stored
        /// under the form's Name.
        /// </summary>
        private void yc_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide omodule = new BLL.Gy_GridView_Hide();
            omodule.KeyItem = this.Name;
            omodule.oGrd = this.grdMain;
            omodule.ShowDialog();
            Pub_Class.ClsPub.HideGridView(this.grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Sub_FastQuery();
        }

        /// <summary>
        /// 按流转卡号快速过滤
        /// </summary>
        private void Sub_FastQuery()
        {
            // Builds the fast filter from txtHBillNo alone. Single quotes are doubled for the SQL
            // literal, so O'K becomes " and 流转卡号 like '%O''K%'".
            string sWhere = "";
            if (txtHBillNo.Text.Trim() != "")
            {
                sWhere = sWhere + " and 流转卡号 like '%" + txtHBillNo.Text.Replace("'", "''") + "%'";
            }

            // Always overwrites sDlgWhere, so an empty box removes the previous fast filter on the
            // next Display.
            sDlgWhere = sWhere;
            Display();
        }

        private void txtHBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the box runs the same filter as the 快速过滤 button.
            if (e.KeyCode == Keys.Return)
            {
                Sub_FastQuery();
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Only horizontal scrolls recompute the totals; vertical scrolling leaves grdSum as it
            // is.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                Total();
            }
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        /// <summary>
        /// The CSV item calls DataGridViewToExcel2, passing the form's text as both of its text
        /// arguments.
        /// </summary>
        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }
    }
}
