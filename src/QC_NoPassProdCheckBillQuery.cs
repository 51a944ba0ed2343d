/*
 * Lists the sheets of one bill type: header rows from a database view go into grdMain, and the
 * detail rows of the clicked header go into grdSub, with totals in grdSum. Load creates the
 * condition dialog and wires oSumGrid to the detail and total grids. timer1 then ticks once,
 * disables itself, and runs initGrid and Sub_FastQuery. Sub_FastQuery turns the quick-filter
 * controls into sDlgWhere and calls Display, which builds the final SQL from the condition
 * dialog's SqlStr, a shared clause and sDlgWhere. The row actions (show, check, uncheck, delete,
 * close, void) read hmainid from the current grdMain row, call ClsQC_NoPassProdCheckBill, and
 * report failures through ClsPub.sExeReturnInfo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SQLHelper;
using gregn6Lib;
using Pub_Class;
using DBUtility;
using DAL;

namespace WorkM
{
    public partial class QC_NoPassProdCheckBillQuery : System.Windows.Forms.Form
    {
        DAL.ClsQC_NoPassProdCheckBill oBill = new ClsQC_NoPassProdCheckBill();
        /// <summary>
        /// Display reads SqlStr, txtFrozenCol and cmbHComplete from this dialog, so it must exist
        /// before any Display call. Load creates it, and cx_Click replaces it with a fresh instance
        /// each time.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;//条件界面
        /// <summary>
        /// Extra " and ..." clauses built by Sub_FastQuery; Display appends them after the
        /// condition SQL. They start empty, so a Display call with no quick filter adds nothing.
        /// </summary>
        public string sDlgWhere=""; 

        /// <summary>
        /// Header view read by Display; it is also handed to the condition dialog as its ViewName.
        /// </summary>
        private const string ViewName = "h_v_QC_NoPassProdCheckBillQuery";//视图名
        /// <summary>
        /// Detail view read by DisplayEntry, filtered on HMainID.
        /// </summary>
        private const string ViewNameSub = "h_v_QC_NoPassProdCheckBillQuerySub";//视图名

        /// <summary>
        /// Used as the window title and caption label, and as sBillModel for the print template
        /// dialog.
        /// </summary>
        private const string ModCaption = "不合格评审单";//模块名称

        /// <summary>
        /// Passed as sBillName to the template dialog in set_Click, dy_Click and yl_Click.
        /// </summary>
        public const string ModName = "7509"; 
        /// <summary>
        /// Of these right names, only Check, Close and Delete reach ClsPub.Security_Log here.
        /// Uncheck reuses the Check right, reopen reuses the Close right, and void and unvoid reuse
        /// the Delete right.
        /// </summary>
        public const string ModRightName = "QC_NoPassProdCheckBill";//模块名称
        public const string ModRightNameEdit = "QC_NoPassProdCheckBill_Edit";//编辑权限名称
        public const string ModRightNameCheck = "QC_NoPassProdCheckBill_Check";//审核权限名称
        public const string ModRightNameLastCheck = "QC_NoPassProdCheckBill_LastCheck";//审核权限名称
        public const string ModRightNameClose = "QC_NoPassProdCheckBill_Close";//关闭权限名称
        public const string ModRightNameDelete = "QC_NoPassProdCheckBill_Delete";//作废权限名称
        public const string ModRightNameMoney = "QC_NoPassProdCheckBill_Money";//查看单价名称
        public const string ModRightNameQty = "QC_NoPassProdCheckBill_Qty";//查看数量名称

        /// <summary>
        /// Holds the last sheet form opened; Sub_ShowBill reads its BillChange after the modal
        /// dialog closes to decide whether to reload.
        /// </summary>
        public QC_NoPassProdCheckBill oFrm;
        /// <summary>
        /// Totals helper. Load sets grdSub as its source and grdSum as its output; DisplayEntry
        /// rebuilds its total columns for each detail result.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
        /// <summary>
        /// Created anew by Sub_SetReport before each print or preview; ReportFetchRecordByDataTable
        /// reads this field, so it must already hold the report that raised the event.
        /// </summary>
        GridppReport Report;

        /// <summary>
        /// First visible row after a vertical scroll; GraphicsGrid draws from this row through the
        /// next 50.
        /// </summary>
        public Int32 iTopRow = 0;
        /// <summary>
        /// Restored by Display after rebinding, so a reload keeps the scroll position when there
        /// are still enough rows.
        /// </summary>
        Int32 _ScrollValue = 0;

        public QC_NoPassProdCheckBillQuery()
        {
            InitializeComponent();
        }
        //初始化grid表格
        private void initGrid()
        {
            // Layouts are keyed by the form Name and Name + "grdSub"; SaveGrid and DefaultGridView
            // use the same keys, so saved widths apply to the right grid.
            DBUtility.Xt_BaseBillFun.initGridList(grdMain,Name);
            DBUtility.Xt_BaseBillFun.initGridList(grdSub, Name + "grdSub");
        }
        //显示列表
        private void Display()
        {          
            ClsCN oClsCN = new ClsCN();

            DataSet oDataSet;
            string sSqlStr = "";
            string sSqlWhere = "";
            // Fills a shared clause by ref. It goes ahead of sDlgWhere in both query branches.
            DBUtility.Xt_BaseBillFun.Sub_SQLWhere(ref sSqlWhere);
            //查询当前单据
            if (frmCondition.SqlStr.Trim().Length==0)
            {
                // With no condition SQL, at most 5000 header rows are read. "Where 1=1" lets each
                // appended clause start with " and". For example, status 未审核 gives "... Where 1=1
                // <shared clause> and 审核人='' order by 单据号 desc,hsubid".
                sSqlStr = "Select top 5000 * from " + ViewName + " Where 1=1 " + sSqlWhere + sDlgWhere + " order by 单据号 desc,hsubid ";
            }
            else
            {
               // Otherwise the dialog's SqlStr is used as the select prefix, so it has to end
               // where " and ..." clauses can follow. The same ordering is appended.
               sSqlStr = frmCondition.SqlStr + sSqlWhere + sDlgWhere + " order by 单据号 desc,hsubid ";
            }

            // A null DataSet counts as failure, and the message appends ClsPub.sExeReturnInfo for
            // the reason.
            oDataSet = oClsCN.RunProcReturn (sSqlStr, ViewName, ref ClsPub.sExeReturnInfo);
            if (oDataSet == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                // Frozen columns are released before rebinding; DisplayGrid sets them again
                // afterwards from the dialog's frozen-column count.
                Xt_BaseBillFun.CancelFrozenCol(grdMain);

                Int32 iSelCollIndex=0;
                if (grdMain.CurrentRow != null)
                {
                    iSelCollIndex = grdMain.CurrentRow.Index;
                }

                grdMain.DataSource = oDataSet.Tables[0].DefaultView;

                // Restores the scroll only when the saved index is inside the new row set. With
                // _ScrollValue 120 and 80 rows the step is skipped, because setting
                // FirstDisplayedScrollingRowIndex out of range throws ArgumentOutOfRangeException.
                if (grdMain.Rows.Count > _ScrollValue)
                {
                    grdMain.FirstDisplayedScrollingRowIndex = _ScrollValue;
                }


                if (grdMain.Rows.Count > 0 && grdMain.Rows.Count > iSelCollIndex)
                {
                }

                // The frozen-column count is parsed with ClsPub.isInt and passed to DisplayGrid
                // together with the completion filter text.
                Int32 iFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
                string sHIsComplete = frmCondition.cmbHComplete.Text;

                Xt_BaseBillFun.DisplayGrid(grdMain, Name, sHIsComplete, iFrozenCol);

                // These run only after binding and layout, because they read cells of the freshly
                // bound rows.
                GraphLine();
                 SetColor();

                 Sub_ShowSumMoney();
            }
        }

        //显示列表
        private void DisplayEntry(Int64 HMainID)
        {
            ClsCN oClsCN = new ClsCN();
            DataSet oDataSet;
            string sSqlStr = "";
            string sSqlWhere = "";


            // HMainID is an Int64, so only digits enter the SQL text. Rows are ordered by hsubid
            // within the header.
            sSqlStr = "Select * from " + ViewNameSub + " Where HMainID=" + HMainID.ToString() + " order by HMainID desc,hsubid ";

            oDataSet = oClsCN.RunProcReturn(sSqlStr, ViewNameSub, ref ClsPub.sExeReturnInfo);
            if (oDataSet == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                Xt_BaseBillFun.CancelFrozenCol(grdSub);
                grdSub.DataSource = oDataSet.Tables[0].DefaultView;

                string sTotalCols = "";
                // GetTotalCols returns a comma-separated column list for this result. Splitting
                // "A,B" on ',' gives two entries, and BuildTotalCols uses them so the totals
                // follow the current columns.
                sTotalCols = Gy_BaseFun.GetTotalCols(oDataSet);

                string[] oTotalCols;
                oTotalCols = sTotalCols.Split(System.Convert.ToChar(","));
                oSumGrid.BuildTotalCols(oTotalCols);

                // The detail grid always freezes one column, unlike the header grid, which uses
                // the dialog setting.
                Int32 iFrozenCol = 1;
                string sHIsComplete = frmCondition.cmbHComplete.Text;
                Xt_BaseBillFun.DisplayGrid(grdSub, Name + "grdSub", sHIsComplete, iFrozenCol);
                // Refreshes grdSum from the rows just bound.
                Total();
               
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each enable run exactly one load. sx_Click, Alt+F and a
            // changed sheet trigger a reload by re-enabling the timer.
            timer1.Enabled = false;
            // Re-applies the saved layout, then reloads with the current quick-filter values.
            initGrid();
            Sub_FastQuery();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            // The refresh is deferred to the next timer1 tick instead of calling Sub_FastQuery
            // directly.
            timer1.Enabled = true;

        }
       
        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }


        /// <summary>
        /// Opens the sheet of the current row read-only (Browse). If the current row is missing
        /// or its hmainid is 0, nothing happens. The list is reloaded only when the sheet form
        /// reports a change.
        /// </summary>
        private void Sub_ShowBill()
        {
            Int64 iInterID = 0;
            if (grdMain.CurrentRow == null) return;
            iInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iInterID == 0) return;


            DAL.ClsQC_NoPassProdCheckBill oBill = new ClsQC_NoPassProdCheckBill();
            // ShowBill loads the sheet into oBill, and that loaded object is handed to the form as
            // BillOld.
            if (oBill.ShowBill(iInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                oFrm = new QC_NoPassProdCheckBill();
                oFrm.BillStatus = ClsPub.Enum_BillStatus.Browse;
                oFrm.BillOld = oBill;
                oFrm.ShowDialog();
                if (oFrm.BillChange == true)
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

        private Int32 Fun_GetCol(string sCol)
        {
            // Always resolves columns in grdMain, whichever grid the caller is working on.
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        private void QC_NoPassProdCheckBillQuery_Load(object sender, EventArgs e)
        {
            // Created here because timer1's first tick leads to Display, which reads this dialog.
            frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            // Detail rows feed the sums and grdSum shows them; Total depends on this wiring.
            oSumGrid.ogrdMain = grdSub;
            oSumGrid.oGridsum = grdSum;
            initGrid();

            // Both pickers start unchecked in the designer, so these defaults (30 days ago through
            // today) only filter once the user ticks them. Sub_FastQuery tests Checked.
            dtpHBDate.Value = DateTime.Today.AddDays(-30);
            dtpHEDate.Value = DateTime.Today;

            // 全部 adds no status clause in Sub_FastQuery.
            cmbHStatus.Text = "全部";
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // A fresh dialog each time; SetCondition resets Tag, so only a dialog that sets Tag to
            // "OK" triggers Display. sDlgWhere from the last quick query is still appended.
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName,Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        public void SetCondition(frmBillQueryCondition_New frmCondition,string ViewName,string Name)
        {
            // Tag becomes an empty string so the caller's Tag.ToString() comparison has a value to
            // compare when the dialog is not confirmed.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void xz_Click(object sender, EventArgs e)
        {
            // Opens a new sheet; the list is not reloaded afterwards.
            oFrm = new QC_NoPassProdCheckBill();
            oFrm.ShowDialog();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }


        private void Sub_DeleteBill()
        {
            // The right is checked before the row is read, so a user without it gets no further
            // prompts.
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false) return;
            Int64 iInterID = 0;
            if (grdMain.CurrentRow == null) return;
            iInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iInterID == 0) return;


            DAL.ClsQC_NoPassProdCheckBill oBill = new ClsQC_NoPassProdCheckBill();
            if (oBill.ShowBill(iInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                // A status above 1 blocks deletion, and a non-empty HChecker blocks it next; only
                // an unchecked sheet in status 0 or 1 reaches the confirmation.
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
                
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
                // Deletes by HInterID of the loaded model rather than the grid value, then reloads
                // the list on success.
                if (oBill.DeleteBill(oBill.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                {
                    MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    Display();
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Turns itself off on its first tick and does nothing else.
            timer2.Enabled = false;
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves both layouts under the same keys initGrid reads.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, Name);
            DBUtility.Xt_BaseBillFun.SaveGrid(grdSub, Name + "grdSub");
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Resets both grids to their default layout under the same keys.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, Name);
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdSub, Name + "grdSub");
        }

        private void GraphLine()
        {
            Int32 iHMainID;
            Int32 iHSubID;
            string sHIsComplete;
            Int64 iJL;

            iHMainID = Fun_GetCol("hmainid");
            iHSubID = Fun_GetCol("hsubid");
            sHIsComplete = frmCondition.cmbHComplete.Text;

            iJL = 0;
            lbldj.Text = "查询出 " + iJL.ToString() + " 张单据";
        }

        /// <summary>
        /// 改变颜色
        /// </summary>
        public void SetColor()
        {
            Int32 iStat;
            Int32 iHStatus;

            iStat = Fun_GetCol("审核状态");
            iHStatus = Fun_GetCol("关闭状态");

            // Returns when the grid is empty or either status column is missing, which Fun_GetCol
            // reports as a negative index.
            if (grdMain.RowCount == 0 || iStat < 0 || iHStatus < 0) return;
            for (Int32 i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[iStat].Value) == "审核")
                {
                    grdMain.Rows[i].DefaultCellStyle.BackColor = Color.SkyBlue;
                }
                // The closed test runs after the checked test, so a row that is both checked and
                // closed ends up PeachPuff rather than SkyBlue.
                if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[iHStatus].Value) == "是")
                {
                    grdMain.Rows[i].DefaultCellStyle.BackColor = Color.PeachPuff;
                }
            }
        }

        /// <summary>
        /// 计算金额合计
        /// </summary>
        public void Sub_ShowSumMoney()
        {

        }
        
        private void GraphLineSub()
        {
            Int32 iHMainID;
            Int32 iHSubID;
            string sHIsComplete;
            Int64 iJL;

            iHMainID = Fun_GetCol("hmainid");
            iHSubID = Fun_GetCol("hsubid");
            sHIsComplete = frmCondition.cmbHComplete.Text;

            iJL = 0;
            DBUtility.Xt_BaseBillFun.GraphLine(grdSub, iHMainID,iHSubID, sHIsComplete,ref iJL);
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void Sub_CheckBill()
        {
            // Needs the Check right. The sheet is then reloaded, and checked, closed or voided
            // (HDeleteMan set) sheets are rejected before CheckBill.
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false) return;
            Int64 iInterID = 0;
            if (grdMain.CurrentRow == null) return;
            iInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iInterID == 0) return;

            DAL.ClsQC_NoPassProdCheckBill oBill = new ClsQC_NoPassProdCheckBill();
            if (oBill.ShowBill(iInterID, ref ClsPub.sExeReturnInfo) == true)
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
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Reached only after all three guards pass. The list is not reloaded here; sh_Click_1
            // and Alt+S call Sub_FastQuery afterwards.
            if (oBill.CheckBill(iInterID,ref ClsPub.sExeReturnInfo) == true)
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_AbandonCheck()
        {
            // Uses the Check right as well. It requires an existing checker and rejects closed or
            // voided sheets.
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false) return;
            Int64 iInterID = 0;
            if (grdMain.CurrentRow == null) return;
            iInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iInterID == 0) return;

            DAL.ClsQC_NoPassProdCheckBill oBill = new ClsQC_NoPassProdCheckBill();
            if (oBill.ShowBill(iInterID, ref ClsPub.sExeReturnInfo) == true)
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
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // As with checking, the list is not reloaded here; fsh_Click_1 reloads after this
            // returns.
            if (oBill.AbandonCheck(iInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
            // Draws rows iTopRow through iTopRow + 50, grouped by the hmainid column index.
            DBUtility.Xt_BaseBillFun.GraphicsRowGrid(grdMain, iTopRow, iTopRow + 50, Fun_GetCol("hmainid"));
        }
        #region

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every Paint of grdMain, so the drawing follows scrolling and reloads.
            GraphicsGrid();
        }
        private void Total()
        {

            // Sums only when the detail grid has rows and columns; otherwise grdSum is cleared so
            // totals from the previous header do not stay visible.
            if (grdSub.Rows.Count > 0 && grdSub.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
            else
            {
                grdSum.Rows.Clear();
            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {

        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Int64 iInterID = 0;
            if (grdMain.CurrentRow == null) return;
            // Any mouse-up on a cell reloads the details of the current row. Unlike the row
            // actions, this has no zero-id check before DisplayEntry.
            iInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            DisplayEntry(iInterID);
            Total();
        }
        #endregion

        private void dc_Click(object sender, EventArgs e)
        {
            // Exports grdMain to Excel with the window title as the name.
            DBUtility.Gy_BaseFun.DataToExcel(Text, grdMain);
        }


        private void set_Click(object sender, EventArgs e)
        {
            
            // Opens the template dialog for this module; its result is not read here.
            BLL.Gy_OpenTmp oFrm = new BLL.Gy_OpenTmp();

            oFrm.sBillName = ModName;
            oFrm.sBillModel = ModCaption;
             oFrm.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oFrm = new BLL.Gy_OpenTmp();
            
                oFrm.sBillName = ModName;
                oFrm.sBillModel = ModCaption;
            oFrm.ShowDialog();

            // Prints only when the user confirmed a template in the dialog.
            if (oFrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oFrm.sOpenTmp);
                Report.Print(true);
            }
        }
        private void yl_Click(object sender, EventArgs e)
        {
            
            BLL.Gy_OpenTmp oFrm = new BLL.Gy_OpenTmp();

            oFrm.sBillName = ModName;
            oFrm.sBillModel = ModCaption;
            oFrm.ShowDialog();

            // Previews only when the user confirmed a template in the dialog.
            if (oFrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oFrm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new GridppReport();
            // The template path is AppPath + "/PrintTmp/" + name + ".grf"; a template named A
            // loads AppPath/PrintTmp/A.grf.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // The handler is attached to this new instance only, so each print gets exactly one
            // fetch handler.
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // Fills the report's records from grdMain, using the hidden grdPrint grid as a helper.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 0);
        }


        /// <summary>
        /// 关闭单据
        /// </summary>
        private void Sub_CloseBill()
        {
            // Needs the Close right. There is no client-side status check, so CloseBill's own
            // result and sExeReturnInfo decide the message. The list is not reloaded.
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false) return;
            Int64 iInterID = 0;
            if (grdMain.CurrentRow == null) return;
            iInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iInterID == 0) return;

            DAL.ClsQC_NoPassProdCheckBill oBill = new ClsQC_NoPassProdCheckBill();
            if (oBill.CloseBill(iInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                MessageBox.Show("关闭成功!", "提示");
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 反关闭单据
        /// </summary>
        private void Sub_Cancel()
        {
            // Reopening uses the same Close right as closing.
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false) return;
            Int64 iInterID = 0;
            if (grdMain.CurrentRow == null) return;
            iInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iInterID == 0) return;

            DAL.ClsQC_NoPassProdCheckBill oBill = new ClsQC_NoPassProdCheckBill();
            if (oBill.CancelClose(iInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                MessageBox.Show("反关闭成功!", "提示");
            }
            else
            {
                MessageBox.Show("反关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_Cancelltion()
        {
            // Voiding is guarded by the Delete right.
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false) return;
            Int64 iInterID = 0;
            if (grdMain.CurrentRow == null) return;
            iInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iInterID == 0) return;

            DAL.ClsQC_NoPassProdCheckBill oBill = new ClsQC_NoPassProdCheckBill();
            if (oBill.Cancelltion(iInterID, ref ClsPub.sExeReturnInfo) == true)                   
            {
                MessageBox.Show("作废成功!", "提示");
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_AbandonCancelltion()
        {
            // Unvoiding is guarded by the Delete right too.
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false) return;
            Int64 iInterID = 0;
            if (grdMain.CurrentRow == null) return;
            iInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iInterID == 0) return;

            DAL.ClsQC_NoPassProdCheckBill oBill = new ClsQC_NoPassProdCheckBill();
            if (oBill.AbandonCancelltion(iInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                MessageBox.Show("反作废成功!", "提示");
            }
            else
            {
                MessageBox.Show("反作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }


        private void shc_Click(object sender, EventArgs e)
        {
        }


        private void xc_Click(object sender, EventArgs e)
        {
        }

        private void yc_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide oFrm = new BLL.Gy_GridView_Hide();
            // The column-hiding dialog is keyed on the form Name; HideGridView then re-applies the
            // chosen hidden columns to grdMain.
            oFrm.KeyItem = Name;
            oFrm.oGrd = grdMain;
            oFrm.ShowDialog();

            ClsPub.HideGridView(grdMain, Name, ClsPub.AppPath);

        }
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Only vertical scrolls are stored. iTopRow drives painting and _ScrollValue drives
            // the scroll restore in Display.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Sub_FastQuery();
        }

        private void Sub_FastQuery()
        {
            string sWhere = "";

            // 全部 or an empty choice adds nothing; every other option becomes one test of whether
            // 审核人 or 关闭人 is empty.
            if (cmbHStatus.Text != "全部" && cmbHStatus.Text != "")
            {
                if (cmbHStatus.Text == "未审核")
                {
                    sWhere += " and 审核人='' ";
                }
                else if (cmbHStatus.Text == "已审核")
                {
                    sWhere += " and 审核人<>'' ";
                }
                else if (cmbHStatus.Text == "未关闭")
                {
                    sWhere += " and 关闭人='' ";
                }
                else if (cmbHStatus.Text == "已关闭")
                {
                    sWhere += " and 关闭人<>'' ";
                }
            }
            if (dtpHBDate.Checked)
            {
                // Bounds are inclusive and written with ToShortDateString, so the literal follows
                // the current culture's short date pattern.
                sWhere = sWhere + " and 日期>='" + dtpHBDate.Value.ToShortDateString() + "'";
            }
            if (dtpHEDate.Checked)
            {
                sWhere = sWhere + " and 日期<='" + dtpHEDate.Value.ToShortDateString() + "'";
            }

            if (txtHBillNo.Text.Trim() != "")
            {
                // Single quotes are doubled so they stay inside the literal; O'B becomes '%O''B%'
                // and matches anywhere in the bill number.
                sWhere = sWhere + " and 单据号 like '%" + txtHBillNo.Text.Replace("'", "''") + "%'";
            }
            if (txtHSupID.Text.Trim() != "")
            {
                // The same substring match with quote doubling, applied to 供应商.
                sWhere = sWhere + " and 供应商 like '%" + txtHSupID.Text.Replace("'", "''") + "%'";
            }
            // Stored so later Display calls, such as after a delete or from the condition dialog,
            // keep these filters.
            sDlgWhere = sWhere;
            Display();
        }

        private void fsh_Click(object sender, EventArgs e)
        {

        }

        private void grdSub_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void QC_NoPassProdCheckBillQuery_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys first. Alt+A opens a new sheet, F refreshes,
            // C shows the sheet, S checks and reloads, and X closes.
            if (e.Alt == true)
            {
                if (e.KeyCode == Keys.A)
                {
                    oFrm = new QC_NoPassProdCheckBill();
                    oFrm.ShowDialog();
                }
                if (e.KeyCode == Keys.F)
                {
                    timer1.Enabled = true;
                }
                if (e.KeyCode == Keys.C)
                {
                    Sub_ShowBill();
                }
                if (e.KeyCode == Keys.S)
                {
                    Sub_CheckBill();
                    Sub_FastQuery();
                }
                if (e.KeyCode == Keys.X)
                {
                    this.Close();
                }
            }
        }

        private void sh_Click_1(object sender, EventArgs e)
        {
            // Reloads after checking so the row's status text and color update.
            Sub_CheckBill();
            Sub_FastQuery();
        }

        private void fsh_Click_1(object sender, EventArgs e)
        {
            // Reloads after unchecking for the same reason.
            Sub_AbandonCheck();
            Sub_FastQuery();
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CSV export passes the window title for both name arguments.
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }
    }
}
