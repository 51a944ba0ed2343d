/*
 * Lists bills from a database view, lets the user pick one row and act on it, and keeps a totals
 * row under the list. When the form loads, timer2 (enabled in the designer) opens the filter
 * dialog. An OK there enables timer1, whose tick rebuilds the grid layout and calls Display.
 * Display runs the dialog's SQL, binds the result to grdMain, sets frozen columns and row
 * colouring, and updates grdSum through oSumGrid. Each row action reads the hmainid cell of the
 * chosen row, loads that bill with ClsSc_ICMOBill_K3.ShowBill, then views, deletes, checks,
 * unchecks or pushes it down. Errors come back through the shared ClsPub.sExeReturnInfo text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using BLL;
using DAL;
using DBUtility;
using grproLib;

namespace WorkM
{
    using Model;
    using DBUtility;
    using Pub_Class;
    using System.Data.OleDb;
    using BLL;
    using DAL;
	using System.Data.SqlClient;
    public partial class Sc_ICMOBillList_K3 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed to the print-template picker as sBillName, so it selects which templates are
        /// offered.
        /// </summary>
        public const string ModName = "85";
        public const string ModRightName = "Sc_ICMOBill_K3";
        public const string ModRightNameEdit = "Sc_ICMOBill_K3_Edit";
        /// <summary>
        /// Guards both Sub_CheckBill and Sub_AbandonCheck; checking and unchecking share one right.
        /// </summary>
        public const string ModRightNameCheck = "Sc_ICMOBill_K3_Check";
        public const string ModRightNameClose = "Sc_ICMOBill_K3_Close";
        /// <summary>
        /// Checked by Sub_DeleteBill before anything else, so a user without this right gets no
        /// prompt at all.
        /// </summary>
        public const string ModRightNameDelete = "Sc_ICMOBill_K3_Delete";

        /// <summary>
        /// The same view name goes to the filter dialog and to RunProcReturn, so the filter is
        /// built against the view that is queried.
        /// </summary>
        public string ViewName = "h_v_Sc_ICMOBillList_K3";
        public string ModCaption = "生产任务单列表";

        ClsSc_ICMOBill_K3 oBill = new ClsSc_ICMOBill_K3();
        /// <summary>
        /// Replaced by a new dialog on every query. Display and GraphLine read its SqlStr,
        /// txtFrozenCol and cmbHComplete, so they always use the most recent query's settings.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        public Sc_ICMOBill_K3 oFrm;
        /// <summary>
        /// Built fresh by Sub_SetReport for each preview; ReportFetchRecordByDataTable fills
        /// whichever instance is current.
        /// </summary>
        private GridppReport Report;
        /// <summary>
        /// Load binds it to grdMain and grdSum, which Total needs before it can sum anything.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
        /// <summary>
        /// One dialog instance is reused; its sWhere is overwritten before each showing.
        /// </summary>
        Sc_ICMOBillList_K3Dlg oRoutingDlg = new Sc_ICMOBillList_K3Dlg();

        public Sc_ICMOBillList_K3()
        {
            InitializeComponent();
        }

        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }

        /// <summary>
        /// Returns without touching the grid when no query text exists yet. Otherwise it binds the
        /// results first and then applies totals, layout, row colouring and the sum row, in that
        /// order.
        /// </summary>
        private void Display()
        {

            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            System.Data.DataSet ds;
            string sSql = "";
            string sSqlOrderBy = "";

            if (frmCondition.SqlStr.Trim().Length == 0)
            {
                return;
            }

            // sSqlOrderBy is empty, so only the fixed ordering is appended: descending bill
            // number, then hsubid, which keeps all lines of one bill number together.
            sSql = frmCondition.SqlStr + sSqlOrderBy + " order by 单据号 desc,hsubid ";
            // A null DataSet marks failure, and the reason is left in ClsPub.sExeReturnInfo, which
            // the message below appends.
            ds = oCN.RunProcReturn(sSql, ViewName, ref ClsPub.sExeReturnInfo);

            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Frozen columns are cleared before the new data is bound; DisplayGrid reapplies
            // freezing from iFrozenCol afterwards.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);
            this.grdMain.DataSource = ds.Tables[0].DefaultView;

            //合计
            string sTotalCols = "";

            sTotalCols = Gy_BaseFun.GetTotalCols(ds);

            // The total columns come as one comma-joined string. For example, "a,b" splits into
            // {"a","b"}, and each name becomes a summed column in grdSum.
            string[] sTotalCol = sTotalCols.Split(System.Convert.ToChar(","));
            oSumGrid.BuildTotalCols(sTotalCol);

            int iFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string shcomplete = frmCondition.cmbHComplete.Text;

            // Lays out grdMain using the settings saved under this form's Name, the completion
            // filter text and the frozen-column count.
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, shcomplete, iFrozenCol);

            //换行染色
            GraphLine();

            Total();

        }

        

        /// <summary>
        /// timer1 works as a one-shot deferred refresh. It disables itself first so one enable
        /// yields exactly one initGrid and Display. Refresh, a confirmed refresh after viewing, and
        /// push-downs all request a reload this way.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();
            Display();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reruns the last query, because frmCondition and its SqlStr are kept.
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// A missing current row or an id of 0 ends the method silently. The bill is loaded first
        /// and opened read-only as BillOld in a modal form. The list refreshes only if that form
        /// reports BillChange and the user confirms.
        /// </summary>
        private void Sub_ShowBill()
        {
            //显示当前定单
            Int64 sICMOBillID = 0;
            if (grdMain.CurrentRow == null)
            {
                return;
            }

            // Fun_GetCol turns a column name into its index, so this reads the hmainid cell of the
            // current row.
            sICMOBillID = ClsPub.isLong(grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);

            //刷新停止,对单号查看在外面
            if (sICMOBillID == 0)
            {
                return;
            }

            ClsSc_ICMOBill_K3 oBill = new ClsSc_ICMOBill_K3();

            if (oBill.ShowBill(sICMOBillID, ref ClsPub.sExeReturnInfo))
            {
                oFrm = new Sc_ICMOBill_K3();

                oFrm.BillStatus = ClsPub.Enum_BillStatus.Browse;
                oFrm.BillOld = oBill;
                oFrm.ShowDialog();
                if (oFrm.BillChange == true)
                {
                    if (System.Windows.Forms.MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        timer1.Enabled = true;
                    }
                }

            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }

            oBill = null;

        }

        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        /// <summary>
        /// Creating frmCondition here means the field is set before any query runs. The timer2 tick
        /// shown below then asks for the first filter.
        /// </summary>
        private void Sc_ICMOBillList_K3_Load(object sender, EventArgs e)
        {
            //列表查询窗体初始化
            frmCondition = new frmBillQueryCondition_New();
            //显示标题
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            //设置网格及列
            this.initGrid();
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// Unlike the startup path, this calls Display directly without initGrid, so the existing
        /// column layout stays.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();
            //设置过滤条件
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            //判断是否退出查询界面
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        /// <summary>
        /// Tag is reset to "" so that closing the dialog without confirming leaves a value that is
        /// not "OK". It also keeps Tag.ToString() in the callers from meeting a null.
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void xz_Click(object sender, EventArgs e)
        {
            oFrm = new Sc_ICMOBill_K3();
            oFrm.ShowDialog();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// Steps run in this order: permission check, row check, loading the bill, confirmation,
        /// refusal when HChecker is set, then deletion by the loaded HInterID. After that Display
        /// reloads the list with the same condition.
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Deletion is gated by ModRightNameDelete.
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }

            //显示当前定单
            Int64 sICMOBillID = 0;
            if (grdMain.CurrentRow == null)
            {
                return;
            }
           
            sICMOBillID = ClsPub.isLong(grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);

            //刷新停止,对单号查看在外面
            if (sICMOBillID == 0)
            {
                return;
            }

            ClsSc_ICMOBill_K3 oBill = new ClsSc_ICMOBill_K3();

            if (oBill.ShowBill(sICMOBillID, ref ClsPub.sExeReturnInfo))
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {

                    if (oBill.omodel.HChecker != "")
                    {
                        MessageBox.Show("单据已经审核,不能删除！", "提示");
                        return;
                    }

                    if (!oBill.DeleteBill(oBill.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                        return;
                    }

                    Display();

                }

            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }

        }

        /// <summary>
        /// Runs once after startup. On OK it hands off to timer1 so initGrid and Display run from a
        /// separate tick.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;

            frmCondition = new frmBillQueryCondition_New();
            //设置过滤条件
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            //判断是否退出查询界面
            if (frmCondition.Tag.ToString() == "OK")
            {   
                timer1.Enabled = true;
            }

        }

        /// <summary>
        /// Stores the current column layout under this form's Name; mrlk restores the default for
        /// the same key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// Xt_BaseBillFun.GraphLine colours rows using the main and sub id columns and returns a
        /// bill count in ld. The labels then show that count beside the grid's row count. For
        /// example, ld = 3 with 6 rows reads as 3 bills and 6 records.
        /// </summary>
        private void GraphLine()
        {
            long ld = 0;

            int icolMainID = Fun_GetCol("hmainid");
            int icolSubID = Fun_GetCol("hsubid");

            string shcomplete = frmCondition.cmbHComplete.Text;

            Xt_BaseBillFun.GraphLine(grdMain, icolMainID, icolSubID, shcomplete, ref ld);

            lbldj.Text = "查询出 " + ld.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// The bill is loaded first so an already checked one (HChecker not blank after Trim) is
        /// refused before CheckBill runs. The list is not reloaded afterwards. The sh button starts
        /// hidden in the designer layout.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            //审核单据
            Int64 sICMOBillID = 0;
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            
            sICMOBillID = ClsPub.isLong(grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);

            //刷新停止,对单号查看在外面
            if (sICMOBillID == 0)
            {
                return;
            }

            ClsSc_ICMOBill_K3 oBill = new ClsSc_ICMOBill_K3();

            if (oBill.ShowBill(sICMOBillID, ref ClsPub.sExeReturnInfo))
            {

                if (oBill.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }

            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (oBill.CheckBill(sICMOBillID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }

        }

        /// <summary>
        /// Mirrors Sub_CheckBill: a blank HChecker means the bill is unchecked, and it is refused.
        /// The qsh button starts hidden in the designer layout.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }

            //反审核单据
            Int64 sICMOBillID = 0;
            if (grdMain.CurrentRow == null)
            {
                return;
            }
           
            sICMOBillID = ClsPub.isLong(grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);

            //刷新停止,对单号查看在外面
            if (sICMOBillID == 0)
            {
                return;
            }

            ClsSc_ICMOBill_K3 oBill = new ClsSc_ICMOBill_K3();

            if (oBill.ShowBill(sICMOBillID, ref ClsPub.sExeReturnInfo))
            {

                if (oBill.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }

            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (oBill.AbandonCheck(sICMOBillID, ref ClsPub.sExeReturnInfo))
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
         /// Runs on every grdMain Paint, so its drawing is repeated on each repaint.
         /// </summary>
         private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        /// <summary>
        /// The template picker is keyed by ModName and ModCaption; a preview opens only when it
        /// returns OK.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            //选择打印模板
            Gy_OpenTmp frmTmp = new Gy_OpenTmp();
            frmTmp.sBillName = ModName;
            frmTmp.sBillModel = ModCaption;

            frmTmp.ShowDialog();

            if (frmTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frmTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new GridppReport();
            // The template path is AppPath + "/PrintTmp/" + name + ".grf"; for example, sOpenTmp
            // "A" loads AppPath/PrintTmp/A.grf.
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // The report pulls its rows through this handler during preview, so the grid must
            // still hold data then.
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// Copies grdMain's rows into the report by way of the hidden grdPrint grid, passing the
        /// HMaterID column index.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            //填充表格数据

            BLL.Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint, Fun_GetCol("HMaterID"));
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        /// <summary>
        /// An empty grid or a grid with no columns clears the totals row.
        /// </summary>
        private void Total()
        {
            // Also runs after any column width change and after any cell mouse-up, so grdSum is
            // recalculated to match grdMain each time.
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

        private void dc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        /// <summary>
        /// Uses every selected row, not only the current one. If one row fails, its reason is shown
        /// and the loop moves on to the next row. An id of 0 returns at once, which skips the
        /// closing message and the refresh. With no selected rows the loop does nothing.
        /// </summary>
        private void 工序计划单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //显示当前定单
            Int64 sICMOBillID = 0;
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            ClsSc_ICMOBill_K3 oBill = new ClsSc_ICMOBill_K3();
            for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
            {
                sICMOBillID = ClsPub.isLong(grdMain.Rows[this.grdMain.SelectedRows[i].Index].Cells[this.Fun_GetCol("hmainid")].Value);

                //刷新停止,对单号查看在外面
                if (sICMOBillID == 0)
                {
                    return;
                }



                if (!oBill.ProcessPlanBill_Add(sICMOBillID, ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("下推失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }

                MessageBox.Show("下推工序计划单成功！", "提示");
                timer1.Enabled = true;
        }

        private void shc_Click(object sender, EventArgs e)
        {
            // Passing true asks UpBillShow for the upstream lookup of the current row inside the
            // MDI parent; xc passes false.
            ClsPub_BLL.UpBillShow(grdMain, true, this.MdiParent);
        }

        private void xc_Click(object sender, EventArgs e)
        {
            ClsPub_BLL.UpBillShow(grdMain, false, this.MdiParent);
        }

        /// <summary>
        /// The routing dialog is filtered by the material of the current cell's row. For example,
        /// Matid 1024 gives sWhere " and  hmaterid=1024". Only IsOk == 1 continues, and then this
        /// single bill is pushed down with the routing id held in txtHRoutingID.Tag.
        /// </summary>
        private void 指定工艺工序计划单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //显示当前订单
            Int64 sICMOBillID = 0;
            Int64 Matid = 0;
            Int64 RoutingID = 0;  
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            Matid = ClsPub.isLong(grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[this.Fun_GetCol("hmaterid")].Value);

            oRoutingDlg.sWhere = " and  hmaterid=" + Matid;//根据物料过滤工艺路线
            oRoutingDlg.ShowDialog();
            if (oRoutingDlg.IsOk == 1)
            {
                ClsSc_ICMOBill_K3 oBill = new ClsSc_ICMOBill_K3();

                sICMOBillID = ClsPub.isLong(grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[this.Fun_GetCol("hmainid")].Value);

                RoutingID = ClsPub.isLong(oRoutingDlg.txtHRoutingID.Tag);
  
                //刷新停止,对单号查看在外面
                if (sICMOBillID == 0)
                {
                    return;
                }

                if (!oBill.ProcessPlanBill_Add(sICMOBillID, RoutingID, ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("下推失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                // ClsPub.sExeReturnInfo is appended to the success message, so any text left by
                // ProcessPlanBill_Add is shown as well.
                MessageBox.Show("下推工序计划单成功！" + ClsPub.sExeReturnInfo, "提示");
                timer1.Enabled = true;
            }
        }
    }
}
