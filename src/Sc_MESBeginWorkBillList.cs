/*
 * Lists 开工单 bills in grdMain and runs per-bill actions on the selected row. Display is the one
 * loader: Sub_FastQuery passes it a clause through sDlgWhere, while cx_Click leaves sDlgWhere
 * empty so the query dialog's SqlStr is used. Each status-changing action reads hmainid from the
 * current row, checks a module right with ClsPub.Security_Log, and calls a ClsSc_MESBeginWorkBill
 * method that reports failures in ClsPub.sExeReturnInfo. timer2 starts the first load once the
 * form is running, and timer1 carries later deferred reloads. After each load the scroll position,
 * the row shading, the bill count and the totals grid are brought back in line with grdMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using Model;
using DAL;
using SQLHelper;
using BLL;

using gregn6Lib;
namespace WorkM
{
    public partial class Sc_MESBeginWorkBillList : System.Windows.Forms.Form
    {
        #region  定义模块变量

        /// <summary>
        /// Set as the form title and caption label at load, and passed to the template chooser as
        /// sBillModel.
        /// </summary>
        public string ModCaption = "开工单";
        /// <summary>
        /// Used three ways: as the source in the fast-filter SQL, as the table name for the
        /// returned DataSet, and as the view handed to the query dialog.
        /// </summary>
        private const string ViewName = "h_v_Sc_MESBeginWorkBillList";

        /// <summary>
        /// Passed as sBillName to Gy_OpenTmp when choosing a print template.
        /// </summary>
        public const string ModName = "3787";
        /// <summary>
        /// Each right name is the key that ClsPub.Security_Log checks for the current user before
        /// an action runs.
        /// </summary>
        public const string ModRightName = "Sc_MESBeginWorkBill";			//模块权限
        public const string ModRightNameEdit = "Sc_MESBeginWorkBill_Edit";			//模块权限
        /// <summary>
        /// Checking and unchecking both use this right.
        /// </summary>
        public const string ModRightNameCheck = "Sc_MESBeginWorkBill_Check";			//模块权限
        /// <summary>
        /// Closing and reopening both use this right.
        /// </summary>
        public const string ModRightNameClose = "Sc_MESBeginWorkBill_Close";			//模块权限
        /// <summary>
        /// Deleting, voiding and unvoiding all use this right.
        /// </summary>
        public const string ModRightNameDelete = "Sc_MESBeginWorkBill_Delete";			//模块权限
        public const string ModRightNameMoney = "Sc_MESBeginWorkBill_Money";			//模块权限
        public const string ModRightNameQty = "Sc_MESBeginWorkBill_Qty";			//模块权限
        #endregion
        //********************************************************
        //单据部分


        private ClsSc_MESBeginWorkBill oBill = new ClsSc_MESBeginWorkBill();


        //**************************************************************************************
        //单据部分
        //**************************************************************************************
        public string sDlgWhere = "";

        /// <summary>
        /// Display reads SqlStr, txtFrozenCol and cmbHComplete from whichever instance is stored
        /// here, so replacing it in cx_Click also changes which settings later reloads use.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Holds the most recent bill form, so Sub_ShowBill can read BillChange after the modal
        /// dialog returns.
        /// </summary>
        public Sc_MESBeginWorkBill_Fast oFrm;
        /// <summary>
        /// Linked to grdMain and grdSum at load. It is given the total columns by BuildTotalCols on
        /// each load and then fills grdSum in Total.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        //*************************************************************
        public Sc_MESBeginWorkBillList()
        {
            // Builds the designer controls. timer2 is enabled in here, but its first tick is
            // handled only once the message loop runs.
            InitializeComponent();
        }
        //**************************************************************************************
        //单据部分
        //**************************************************************************************

        private void initGrid()
        {
            // Applies the stored column layout saved under this form's Name. It runs at load and
            // again before each timer1 reload.
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }

        /// <summary>
        /// Loads the list either from the fast-filter clause in sDlgWhere or, when that is empty,
        /// from the SQL built by the query dialog. With neither, it returns and leaves the grid as
        /// it was.
        /// </summary>
        private void Display()									//显示记录
        {
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN(); ;
            DataSet ds_Main;										//返回的数据集
            string sql = "";								//执行SQL字符串
            string sWhere = "";

            // The shared clause in sWhere is appended to both query forms, so it applies whichever
            // path builds the SQL.
            DBUtility.Xt_BaseBillFun.Sub_SQLWhere(ref sWhere);

            if (sDlgWhere == "")
            {
                // An empty SqlStr means the query dialog has not produced a query yet, so there is
                // nothing to run.
                if (frmCondition.SqlStr.Trim().Length == 0) return;
                // Sorting by bill number and then hsubid keeps every line of one bill together.
                // GraphLine and the row painting group rows by hmainid and depend on that order.
                sql = frmCondition.SqlStr  + sWhere + " order by 单据号 desc,hsubid ";
            }
            else
            {
                // "Where 1=1" lets every filter piece start with " and ". A blank sWhere or
                // sDlgWhere then still leaves valid SQL.
                sql = "Select * from " + ViewName + " Where 1=1 " + sWhere + sDlgWhere + " order by 单据号 desc,hsubid ";
            }
            // The result is returned as a DataSet whose table is named after ViewName. Any error
            // text is written back through the ref argument.
            ds_Main = oCN.RunProcReturn(sql, ViewName, ref  ClsPub.sExeReturnInfo);
            // A null result leaves the old rows on screen and shows the error text returned by the
            // call.
            if (ds_Main == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Frozen columns are cleared before the rebind. DisplayGrid applies the new frozen
            // count afterwards.
            DBUtility.Xt_BaseBillFun.CancelFrozenCol(grdMain);

            // The selected row index is read before DataSource is replaced, because rebinding
            // resets CurrentRow.
            int iRow = 0;

            if (grdMain.CurrentRow != null)
            {
                iRow = grdMain.CurrentRow.Index;
            }
            // Binding to the DefaultView means the grid shows the table's current sort and filter
            // state.
            grdMain.DataSource = ds_Main.Tables[0].DefaultView;

            // The saved scroll position is restored only when it still fits. With 30 rows and a
            // saved value of 45, the grid stays at the top.
            if (grdMain.Rows.Count > _ScrollValue)
            {
                grdMain.FirstDisplayedScrollingRowIndex = _ScrollValue;
            }
            // If the new result is shorter than the old selection index, no row is selected.
            if (grdMain.Rows.Count > 0 && grdMain.Rows.Count > iRow)
            {
                grdMain.Rows[iRow].Selected = true;
            }
            string sTotalCols = "";

            // The column list comes back as one comma-separated string, for example "A,B", which
            // the Split below turns into the two names A and B.
            sTotalCols = DBUtility.Gy_BaseFun.GetTotalCols(ds_Main);

            string[] TotalCols = sTotalCols.Split(System.Convert.ToChar(","));
            // The total columns are built from this result before DisplayGrid and Total run, so
            // the sum grid matches the columns just loaded.
            oSumGrid.BuildTotalCols(TotalCols);
            // Frozen column count and completion filter are read from the condition form even on
            // the fast-filter path.
            int iFrozen = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string sCheckDoStatus = frmCondition.cmbHComplete.Text;
            // Hidden columns, widths and the frozen count are applied after binding, because
            // binding rebuilds the columns.
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sCheckDoStatus, iFrozen);
            // GraphLine also fills the bill and record count labels, so it must run after the grid
            // is bound.
            GraphLine();

            Total();
        }

        /// <summary>
        /// timer1 is disabled in the designer and is switched on only to ask for one deferred
        /// reload. It turns itself off first so each request reloads once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            timer1.Enabled = false;
            // Reapplying the stored layout first keeps user column settings after the new bind.
            initGrid();
            // A refresh reruns the fast filter from the on-screen controls, not the last query
            // dialog.
            Sub_FastQuery();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            // The reload happens on the next timer tick, about 100 ms later by the WinForms Timer
            // default, since the designer sets no Interval.
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// Opens the bill behind the current row. The list is reloaded only when the bill form
        /// reports a change.
        /// </summary>
        private void Sub_ShowBill()
        {
            long sInterId = 0;


            if (grdMain.CurrentRow == null) return;
            // Fun_GetCol finds the hmainid column by name, so this works wherever the user has
            // moved that column.
            sInterId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[(Fun_GetCol("hmainid"))].Value);
            // A zero id means the hmainid cell was empty or could not be read, so no bill is
            // looked up.
            if (sInterId == 0) return;

            ClsSc_MESBeginWorkBill oBill = new ClsSc_MESBeginWorkBill();
            // ShowBill loads the bill header into oBill.omodel and returns false when the id is
            // not found.
            if (oBill.ShowBill(sInterId, ref ClsPub.sExeReturnInfo))
            {
                oFrm = new Sc_MESBeginWorkBill_Fast();
                // Browse status opens the bill read-only at first. Any edit is signalled back
                // through BillChange.
                oFrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                oFrm.BillOld = oBill;

                oFrm.ShowDialog();
                if (oFrm.BillChange)
                {
                    // The reload goes through timer1 so it runs after the modal form has fully
                    // closed.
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
        /// Resolves a column name to its index in grdMain. The bill actions use it to locate
        /// hmainid, and GraphLine and row painting use it to locate hmainid and hsubid.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        //**************************************************************************************
        //单据部分
        //**************************************************************************************


        private void Sc_MESBeginWorkBillList_Load(object sender, EventArgs e)
        {
            // The condition form is created at load because Display and GraphLine read its
            // frozen-column and completion controls even before the query dialog is first opened.
            frmCondition = new DBUtility.frmBillQueryCondition_New ();
            this.Text = ModCaption;
            // The caption label starts with its designer text and is replaced here with
            // ModCaption.
            lblCaption.Text = ModCaption;

            oSumGrid.ogrdMain = grdMain;
            // The sum grid must know both grids before the first Total call, which happens inside
            // Display.
            oSumGrid.oGridsum = grdSum;

            initGrid();

            // Both date bounds start at today. The first automatic query therefore shows only
            // today's orders, unless the user unticks a date box.
            dtpHBDate.Value = DateTime.Today;
            dtpHEDate.Value = DateTime.Today;

            // "全部" adds no status clause in Sub_FastQuery.
            cmbHStatus.Text = "全部";
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // A fresh dialog is built for each query. Its Tag is cleared in SetCondition, so
            // closing it any way other than OK runs no query.
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            this.frmCondition.ShowDialog();
            // SetCondition sets Tag to "" before the dialog opens, so Tag is non-null here and
            // only "OK" starts a load.
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        /// <summary>
        /// Resets the dialog's Tag and hands it the view and module name. The parameters shadow the
        /// ViewName constant and the form's Name property inside this method.
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        /// <summary>
        /// Opens a new bill form modally with the form's own default state. The list is not touched
        /// afterwards.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            oFrm = new Sc_MESBeginWorkBill_Fast();
            oFrm.ShowDialog();
        }

        private void sc_Click(object sender, EventArgs e)
        {

            Sub_DeleteBill();
        }

        /// <summary>
        /// A bill is deleted only with the delete right, when it is found, its HBillStatus is 1 or
        /// lower, and it has no checker. The user must also confirm.
        /// </summary>
        private void Sub_DeleteBill()
        {
            // A false result from Security_Log ends the action before any row is read.
            if (ClsPub.Security_Log(ModRightNameDelete, Pub_Class.ClsPub.Security_Type.Normal, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }

            long sInterId = 0;

            if (grdMain.CurrentRow == null) return;

            sInterId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[(Fun_GetCol("hmainid"))].Value);
            if (sInterId == 0) return;

            ClsSc_MESBeginWorkBill oBill = new ClsSc_MESBeginWorkBill();
            // The bill is reloaded from the database so the status checks below use current
            // values, not the grid cell text.
            if (oBill.ShowBill(sInterId, ref ClsPub.sExeReturnInfo))
            {
                // A status above 1 blocks deletion even if the bill is not checked.
                if (oBill.omodel.HBillStatus > 1)
                {
                    MessageBox.Show("单据当前处于不能删除状态,不能删除！", "提示");
                    return;
                }
                // A non-empty checker name is what marks a bill as checked here.
                if (oBill.omodel.HChecker != "")
                {
                    MessageBox.Show("单据已经审核,不能删除！", "提示");
                    return;
                }
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {

                    // The id passed is the one from the loaded model, which equals sInterId when
                    // ShowBill succeeded.
                    if (!oBill.DeleteBill(oBill.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    // The reload runs only after a successful delete. A failed delete shows the
                    // error text and leaves the grid as it was.
                    Display();
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
                return;
            }
            oBill = null;

        }
        /// <summary>
        /// timer2 is enabled in the designer, so this fires once shortly after the form opens. On
        /// load sDlgWhere is empty, which runs the fast filter with the default controls.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            // sDlgWhere is public, so a caller can set a clause before the first tick and have
            // Display run it directly.
            if (sDlgWhere == "")
            {
                Sub_FastQuery();
            }
            else
            {
                Display();
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current column widths and layout under this form's Name. initGrid reads
            // that layout back on each load.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Resets grdMain to the default column layout stored for this form's Name.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// Shades alternate bills and counts them. The bill count comes back in sCont, while lbljl
        /// shows the raw row count. One bill with three lines gives 1 bill and 3 records.
        /// </summary>
        private void GraphLine()												//隔行显示灰色........
        {

            int iColMainID = Fun_GetCol("hmainid");							//获取ID位置
            int iColSubID = Fun_GetCol("hsubid");							//获取SubID位置
            string ls_CheckDo = "";
            Int64 sCont = 0;
            // The completion text is passed on with the column indexes, so shading can follow the
            // same completion setting as DisplayGrid.
            ls_CheckDo = frmCondition.cmbHComplete.Text;
            DBUtility.Xt_BaseBillFun.GraphLine(grdMain, iColMainID, iColSubID, ls_CheckDo, ref sCont);
            lbldj.Text = "查询出 " + sCont.ToString() + " 张单据";
            // RowCount counts grid rows, so a bill with several lines adds several records.
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";

        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// Needs the check right. A bill can be checked only when it has no checker, no closer and
        /// no voider, each tested after trimming.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (ClsPub.Security_Log(ModRightNameCheck, Pub_Class.ClsPub.Security_Type.Normal, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }


            long sInterId = 0;

            if (grdMain.CurrentRow == null) return;

            sInterId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[(Fun_GetCol("hmainid"))].Value);
            if (sInterId == 0) return;

            ClsSc_MESBeginWorkBill oBill = new ClsSc_MESBeginWorkBill();
            // The checks run in the order checker, closer, voider, so only the first blocking
            // reason is shown.
            if (oBill.ShowBill(sInterId, ref ClsPub.sExeReturnInfo))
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
                if( oBill.omodel.HDeleteMan.Trim() !="")
                {
                    MessageBox.Show("单据已作废!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" +ClsPub.sExeReturnInfo  , "提示");
                return;
            }

            // CheckBill is given the id from the grid row, and the bill loaded above is used only
            // for the status tests.
            if (oBill.CheckBill(sInterId, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }


        }

        /// <summary>
        /// Uses the same check right as checking. A bill can be unchecked only when it has a
        /// checker and is neither closed nor voided.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (ClsPub.Security_Log(ModRightNameCheck, Pub_Class.ClsPub.Security_Type.Normal, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }


            long sInterId = 0;

            if (grdMain.CurrentRow == null) return;

            sInterId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[(Fun_GetCol("hmainid"))].Value);
            if (sInterId == 0) return;

            ClsSc_MESBeginWorkBill oBill = new ClsSc_MESBeginWorkBill();
            if (oBill.ShowBill(sInterId, ref ClsPub.sExeReturnInfo))
            {
                // A blank checker name here means the bill is still unchecked, so there is nothing
                // to reverse.
                if ( oBill.omodel.HChecker.Trim() == "" )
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

            // On success or failure the message comes from this call. The grid itself is not
            // reloaded here.
            if (oBill.AbandonCheck (sInterId, ref ClsPub.sExeReturnInfo))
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


        /// <summary>
        /// Public top row index used as the start of the painted band. It is updated only by
        /// vertical scrolling.
        /// </summary>
        public int iTopRow = 0;


        private void GraphicsGrid()
        {
            // Runs on every Paint of grdMain, so the drawing work is repeated each time the grid
            // redraws.
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
            // Row painting covers only about 50 rows starting at the top visible row. If iTopRow
            // is 120, rows 120 to 170 are drawn.
            DBUtility.Xt_BaseBillFun.GraphicsRowGrid(grdMain, iTopRow, iTopRow + 50, Fun_GetCol("hmainid"));


        }
        /// <summary>
        /// Each repaint redraws the grid graphics and the banded rows near iTopRow.
        /// </summary>
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();

        }
        /// <summary>
        /// Skipped for an empty grid or one with no columns, which clears the sum grid.
        /// </summary>
        private void Total()									//合计函数..
        {

            // Both a row and a column are needed before the sum grid can be shaped to grdMain's
            // columns.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                // SetGridsum lays out the sum grid to match grdMain, and Total then fills in the
                // column totals.
                oSumGrid.SetGridsum();
                oSumGrid.Total();

            }
            else
            {
                grdSum.Rows.Clear();
            }
        }

        /// <summary>
        /// Totals are recomputed when a column is resized, so the sum grid stays aligned under
        /// grdMain.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Totals are recomputed after each mouse release on a cell.
            Total();
        }
        /// <summary>
        /// Vertical scroll offset saved by grdMain_Scroll and restored by Display after the next
        /// bind.
        /// </summary>
        private int _ScrollValue = 0;

        private void dc_Click(object sender, EventArgs e)
        {
            // Sends the form title and the grid's visible data to Gy_BaseFun.DataToExcel.
            DBUtility.Gy_BaseFun.DataToExcel(this.Text , grdMain );
        }

        private void set_Click(object sender, EventArgs e)
        {

            // Opens the template chooser for this module only. The chosen template is not used
            // here.
            Gy_OpenTmp oForm = new Gy_OpenTmp();
            oForm.sBillName = ModName;
            oForm.sBillModel = ModCaption;
            oForm.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oForm = new Gy_OpenTmp();
            oForm.sBillName = ModName;
            oForm.sBillModel = ModCaption;
            oForm.ShowDialog();
            // Printing happens only when the chooser returns OK. Any other close prints nothing.
            if (oForm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oForm.sOpenTmp);
                // The true argument is passed straight to the report's Print call.
                Report.Print(true);

            }
        }

        private void yl_Click(object sender, EventArgs e)
        {

            Gy_OpenTmp oForm = new Gy_OpenTmp();
            oForm.sBillName = ModName;
            oForm.sBillModel = ModCaption;
            oForm.ShowDialog();
            if (oForm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oForm.sOpenTmp);
                // Same flow as printing, but ends in PrintPreview.
                Report.PrintPreview(true);

            }
        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built for each print. Its FetchRecord handler is attached
            // once per object, so handlers do not pile up across prints.
            Report = new gregn6Lib.GridppReport();
            // The template path is AppPath plus "/PrintTmp/" plus the chosen name plus ".grf". A
            // template named A resolves to AppPath/PrintTmp/A.grf.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // The report's detail records are filled from grdMain, with the hidden grdPrint passed
            // along as a second grid.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 0);
        }
        /// <summary>
        /// Set only by Sub_SetReport, so Print or PrintPreview runs only after a template has been
        /// loaded.
        /// </summary>
        private gregn6Lib.GridppReport Report;

        /// <summary>
        /// Closing and reopening both use the close right. Voiding and unvoiding use the delete
        /// right.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (ClsPub.Security_Log(ModRightNameClose, Pub_Class.ClsPub.Security_Type.Normal, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }


            long sInterId = 0;

            if (grdMain.CurrentRow == null) return;

            sInterId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[(Fun_GetCol("hmainid"))].Value);
            if (sInterId == 0) return;
            
            ClsSc_MESBeginWorkBill oBill = new ClsSc_MESBeginWorkBill();
            // No bill is preloaded here. Any status rule for closing is left to CloseBill, and its
            // reason is shown on failure.
            if (oBill.CloseBill(sInterId, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("关闭成功!", "提示");
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_Cancel()
        {
            if (ClsPub.Security_Log(ModRightNameClose, Pub_Class.ClsPub.Security_Type.Normal, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }


            long sInterId = 0;

            if (grdMain.CurrentRow == null) return;

            sInterId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[(Fun_GetCol("hmainid"))].Value);
            if (sInterId == 0) return;

            ClsSc_MESBeginWorkBill oBill = new ClsSc_MESBeginWorkBill();
            // Reopening likewise relies on CancelClose to accept or refuse the bill and report
            // why.
            if (oBill.CancelClose(sInterId, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反关闭成功!", "提示");
            }
            else
            {
                MessageBox.Show("反关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }


        private void Sub_Cancelltion()			//作废.................
        {
            if (ClsPub.Security_Log(ModRightNameDelete, Pub_Class.ClsPub.Security_Type.Normal, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }


            long sInterId = 0;

            if (grdMain.CurrentRow == null) return;

            sInterId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[(Fun_GetCol("hmainid"))].Value);
            if (sInterId == 0) return;

            ClsSc_MESBeginWorkBill oBill = new ClsSc_MESBeginWorkBill();
            // Voiding relies on Cancelltion for its status rules and reports its reason on
            // failure.
            if (oBill.Cancelltion(sInterId, ref ClsPub.sExeReturnInfo))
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
            if (ClsPub.Security_Log(ModRightNameDelete, Pub_Class.ClsPub.Security_Type.Normal, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }


            long sInterId = 0;

            if (grdMain.CurrentRow == null) return;

            sInterId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[(Fun_GetCol("hmainid"))].Value);
            if (sInterId == 0) return;

            ClsSc_MESBeginWorkBill oBill = new ClsSc_MESBeginWorkBill();
            // Unvoiding relies on AbandonCancelltion, with the same error reporting.
            if (oBill.AbandonCancelltion(sInterId, ref ClsPub.sExeReturnInfo))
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
            // Opens the column-hide dialog for grdMain under this form's Name, then applies the
            // result to the grid.
            BLL.Gy_GridView_Hide oForm;
            oForm = new Gy_GridView_Hide();
            oForm.KeyItem = this.Name;
            oForm.oGrd = grdMain;
            oForm.ShowDialog();
            // The hide settings are stored under the form's Name and the application path, so they
            // are reapplied here after the dialog closes.
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }



        /// <summary>
        /// Each menu handler below calls one status routine. Right checks and row lookup happen
        /// inside those routines.
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();

        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        /// <summary>
        /// Only vertical scrolling is tracked. iTopRow drives row painting, and _ScrollValue is
        /// restored after the next reload.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Horizontal scrolling is ignored, so column scrolling changes neither the painted
            // band nor the restored position.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;
            }

        }

        /// <summary>
        /// The button, and Enter in either text box, all run the same quick filter.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Sub_FastQuery();
        }
        /// <summary>
        /// Builds the quick-filter clause from the on-screen controls. It passes the clause to
        /// Display through sDlgWhere and then clears it, so later Display calls, such as after a
        /// delete or the query dialog, use the dialog's SQL instead.
        /// </summary>
        private void Sub_FastQuery()
        {
            string sWhere;

            sWhere = "";
            // Only one status can be chosen. An empty checker or closer name means not checked or
            // not closed.
            if (cmbHStatus.Text != "全部" && cmbHStatus.Text != "")
            {
                // The status tests are separate ifs, but since the combo holds one text at most
                // one of them adds a clause.
                if (cmbHStatus.Text == "未审核")
                {
                    sWhere = sWhere + " and 审核人='' ";
                }
                if (cmbHStatus.Text == "已审核")
                {
                    sWhere = sWhere + " and 审核人<>'' ";
                }

                if (cmbHStatus.Text == "未关闭")
                {
                    sWhere = sWhere + " and 关闭人='' ";
                }
                if (cmbHStatus.Text == "已关闭")
                {
                    sWhere = sWhere + " and 关闭人<>'' ";
                }


            }
            // Both date bounds are inclusive and apply only while their box is ticked. The dates
            // are written with ToShortDateString, so the text follows the current culture's short
            // date format.
            if (dtpHBDate.Checked)
            {
                // The date is written as a quoted string literal, so the database converts it
                // using the short-date text.
                sWhere = sWhere + " and 日期>='" + dtpHBDate.Value.ToShortDateString() + "'";
            }
            if (dtpHEDate.Checked)
            {
                sWhere = sWhere + " and 日期<='" + dtpHEDate.Value.ToShortDateString() + "'";
            }
            // The bill number test trims only for the emptiness check. The text placed in the
            // pattern keeps any spaces as typed.
            if (txtHBillNo.Text.Trim() != "")
            {

                // Single quotes are doubled so the text stays inside the SQL literal. For example,
                // A'B becomes A''B.
                sWhere = sWhere + " and 任务单号 like '%" + txtHBillNo.Text.Replace("'", "''") + "%'";
            }

            if(txtHMaterID.Text.Trim() !="")
            {
                // The same text is matched against code, name and specification. The three ORs are
                // wrapped in parentheses so they combine with the other filters as one AND term.
                sWhere = sWhere + " and  (产品代码 like '%" + txtHMaterID.Text.Trim().Replace("'", "''") + "%' or 产品名称 like '%" + txtHMaterID.Text.Trim().Replace("'", "''") + "%' or 规格型号 like '%" + txtHMaterID.Text.Trim().Replace("'", "''") + "%') ";

            }

            // The clause lives in sDlgWhere only for this one Display call.
            sDlgWhere = sWhere;
            Display();
            // Clearing here makes the next timer2 tick or direct Display call fall back to the
            // dialog's SQL unless a clause is set again.
            sDlgWhere = "";
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

        private void txtHBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a query. Other keys edit the text as normal.
            if (e.KeyCode == Keys.Enter)
            {
                Sub_FastQuery();
            }
        }

        private void txtHMaterID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Sub_FastQuery();
            }
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// The timers are created with this container, so they are disposed with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposing the container stops and releases timer1 and timer2 along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the quick-filter group, grdMain, hidden grdPrint and bottom-docked
        /// grdSum, and wires their events. grdMain is read-only and has no user add or delete rows.
        /// cmbHStatus is a drop-down list of five fixed texts. Both date pickers show a check box.
        /// timer2 starts enabled and timer1 starts disabled. The set, dy, yl, shc, xc and
        /// toolStripButton1 buttons start hidden, so their handlers run only if that is changed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_MESBeginWorkBillList));
            this.pPic = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbljl = new System.Windows.Forms.Label();
            this.lbldj = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.set = new System.Windows.Forms.ToolStripButton();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.sx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.shc = new System.Windows.Forms.ToolStripButton();
            this.xc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.dj = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbHStatus = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpHBDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHMaterID = new System.Windows.Forms.TextBox();
            this.dtpHEDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pPic.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.panel1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 50);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(794, 53);
            this.pPic.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(580, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(214, 53);
            this.panel1.TabIndex = 7;
            // 
            // lbljl
            // 
            this.lbljl.AutoSize = true;
            this.lbljl.Location = new System.Drawing.Point(24, 30);
            this.lbljl.Name = "lbljl";
            this.lbljl.Size = new System.Drawing.Size(11, 12);
            this.lbljl.TabIndex = 1;
            this.lbljl.Text = " ";
            // 
            // lbldj
            // 
            this.lbldj.AutoSize = true;
            this.lbldj.Location = new System.Drawing.Point(24, 12);
            this.lbldj.Name = "lbldj";
            this.lbldj.Size = new System.Drawing.Size(0, 12);
            this.lbldj.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 15);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(98, 21);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "单据列表";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dc,
            this.toolStripSeparator10,
            this.set,
            this.dy,
            this.yl,
            this.toolStripSeparator2,
            this.cx,
            this.sx,
            this.toolStripSeparator1,
            this.shc,
            this.xc,
            this.toolStripSeparator6,
            this.xz,
            this.dj,
            this.toolStripSeparator5,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator9,
            this.toolStripSeparator11,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator8,
            this.toolStripButton1});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(794, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
            // 
            // dc
            // 
            this.dc.AutoSize = false;
            this.dc.Image = ((System.Drawing.Image)(resources.GetObject("dc.Image")));
            this.dc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dc.ImageTransparentColor = System.Drawing.Color.White;
            this.dc.Name = "dc";
            this.dc.Size = new System.Drawing.Size(36, 47);
            this.dc.Text = "引出";
            this.dc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dc.Click += new System.EventHandler(this.dc_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
            // 
            // set
            // 
            this.set.AutoSize = false;
            this.set.Image = ((System.Drawing.Image)(resources.GetObject("set.Image")));
            this.set.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.set.ImageTransparentColor = System.Drawing.Color.White;
            this.set.Name = "set";
            this.set.Size = new System.Drawing.Size(36, 47);
            this.set.Text = "设置";
            this.set.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.set.Visible = false;
            this.set.Click += new System.EventHandler(this.set_Click);
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(36, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Visible = false;
            this.dy.Click += new System.EventHandler(this.dy_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(36, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Visible = false;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator2.Visible = false;
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((System.Drawing.Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = System.Drawing.Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(36, 47);
            this.cx.Text = "查询";
            this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cx.Click += new System.EventHandler(this.cx_Click);
            // 
            // sx
            // 
            this.sx.AutoSize = false;
            this.sx.Image = ((System.Drawing.Image)(resources.GetObject("sx.Image")));
            this.sx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sx.Name = "sx";
            this.sx.Size = new System.Drawing.Size(36, 47);
            this.sx.Text = "刷新";
            this.sx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sx.Click += new System.EventHandler(this.sx_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // shc
            // 
            this.shc.AutoSize = false;
            this.shc.Image = ((System.Drawing.Image)(resources.GetObject("shc.Image")));
            this.shc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.shc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shc.ImageTransparentColor = System.Drawing.Color.White;
            this.shc.Name = "shc";
            this.shc.Size = new System.Drawing.Size(36, 47);
            this.shc.Text = "上查";
            this.shc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.shc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.shc.Visible = false;
            this.shc.Click += new System.EventHandler(this.shc_Click);
            // 
            // xc
            // 
            this.xc.AutoSize = false;
            this.xc.Image = ((System.Drawing.Image)(resources.GetObject("xc.Image")));
            this.xc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xc.ImageTransparentColor = System.Drawing.Color.White;
            this.xc.Name = "xc";
            this.xc.Size = new System.Drawing.Size(36, 47);
            this.xc.Text = "下查";
            this.xc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xc.ToolTipText = "下查";
            this.xc.Visible = false;
            this.xc.Click += new System.EventHandler(this.xc_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator6.Visible = false;
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ((System.Drawing.Image)(resources.GetObject("xz.Image")));
            this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xz.Name = "xz";
            this.xz.Size = new System.Drawing.Size(36, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // dj
            // 
            this.dj.AutoSize = false;
            this.dj.Image = ((System.Drawing.Image)(resources.GetObject("dj.Image")));
            this.dj.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dj.ImageTransparentColor = System.Drawing.Color.White;
            this.dj.Name = "dj";
            this.dj.Size = new System.Drawing.Size(36, 47);
            this.dj.Text = "单据";
            this.dj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dj.Click += new System.EventHandler(this.dj_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(36, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(60, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(60, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 47);
            this.toolStripButton1.Text = "扫码";
            this.toolStripButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 182);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(794, 370);
            this.grdMain.TabIndex = 19;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DblClick);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(772, 146);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(25, 24);
            this.grdPrint.TabIndex = 8;
            this.grdPrint.Visible = false;
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(0, 552);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(794, 19);
            this.grdSum.TabIndex = 47;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Lavender;
            this.groupBox1.Controls.Add(this.cmbHStatus);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dtpHBDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtHMaterID);
            this.groupBox1.Controls.Add(this.dtpHEDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.txtHBillNo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 103);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(794, 79);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            // 
            // cmbHStatus
            // 
            this.cmbHStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHStatus.FormattingEnabled = true;
            this.cmbHStatus.Items.AddRange(new object[] {
            "全部",
            "未审核",
            "已审核",
            "未关闭",
            "已关闭"});
            this.cmbHStatus.Location = new System.Drawing.Point(48, 15);
            this.cmbHStatus.Name = "cmbHStatus";
            this.cmbHStatus.Size = new System.Drawing.Size(81, 20);
            this.cmbHStatus.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "状态：";
            // 
            // dtpHBDate
            // 
            this.dtpHBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBDate.Location = new System.Drawing.Point(217, 15);
            this.dtpHBDate.Name = "dtpHBDate";
            this.dtpHBDate.ShowCheckBox = true;
            this.dtpHBDate.Size = new System.Drawing.Size(122, 21);
            this.dtpHBDate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(146, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "开始日期：";
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.Location = new System.Drawing.Point(356, 46);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new System.Drawing.Size(200, 21);
            this.txtHMaterID.TabIndex = 8;
            this.txtHMaterID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHMaterID_KeyDown);
            // 
            // dtpHEDate
            // 
            this.dtpHEDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEDate.Location = new System.Drawing.Point(434, 14);
            this.dtpHEDate.Name = "dtpHEDate";
            this.dtpHEDate.ShowCheckBox = true;
            this.dtpHEDate.Size = new System.Drawing.Size(122, 21);
            this.dtpHEDate.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(290, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "物    料：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "任务单号：";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(580, 34);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(73, 24);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "快速过滤";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.Location = new System.Drawing.Point(82, 46);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(162, 21);
            this.txtHBillNo.TabIndex = 1;
            this.txtHBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHBillNo_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(362, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "结束日期：";
            // 
            // Sc_MESBeginWorkBillList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 571);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grdPrint);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Sc_MESBeginWorkBillList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "开工单列表";
            this.Load += new System.EventHandler(this.Sc_MESBeginWorkBillList_Load);
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Public, so code outside this form can also ask for a deferred reload by enabling it.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton sx;
        private System.Windows.Forms.ToolStripButton dj;
        private System.Windows.Forms.ToolStripButton xz;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// Main read-only list. Its Paint, Scroll, CellMouseUp, ColumnWidthChanged and DoubleClick
        /// events drive shading, scroll tracking, totals and opening bills.
        /// </summary>
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Shows the raw row count after each load.
        /// </summary>
        private System.Windows.Forms.Label lbljl;
        /// <summary>
        /// Shows the bill count returned by GraphLine.
        /// </summary>
        private System.Windows.Forms.Label lbldj;
        /// <summary>
        /// Hidden grid passed to the report filler during printing.
        /// </summary>
        private System.Windows.Forms.DataGridView grdPrint;
        /// <summary>
        /// Docked under grdMain with no scroll bars. It is filled only through oSumGrid.
        /// </summary>
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.ToolStripButton dc;
        private System.Windows.Forms.ToolStripButton shc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton set;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.ToolStripButton xc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        /// <summary>
        /// Enabled from the designer to run the first query once. Its tick handler turns it off.
        /// </summary>
        public System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Drop-down list of fixed status texts. Load selects "全部", and Sub_FastQuery also treats
        /// an empty text as no filter.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbHStatus;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Start date of the quick filter, inclusive, applied only while its check box is ticked.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpHBDate;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Free text matched against product code, name and specification in the quick filter.
        /// </summary>
        private System.Windows.Forms.TextBox txtHMaterID;
        /// <summary>
        /// End date of the quick filter, inclusive, applied only while its check box is ticked.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpHEDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Text matched anywhere inside 任务单号 in the quick filter.
        /// </summary>
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripButton toolStripButton1;

        #endregion
    }
}
