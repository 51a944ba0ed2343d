/*
 * Lists production-task bills from a database view and lets the user open, add, delete, check,
 * uncheck, release, push down, print, preview, export and re-sync them. Loading goes in two steps:
 * timer2 is enabled in the designer, shows the condition dialog once, and on OK enables timer1,
 * whose tick rebuilds the grid and calls Display. Display joins the dialog's SqlStr with the
 * shared sDlgWhere fragment and binds the result to grdMain. It then rebuilds the totals row in
 * grdSum through oSumGrid and refreshes the bill and record counters. The print handlers and the
 * report callbacks share the Report and CurRows fields, so a report must be built through
 * Sub_SetReport after CurRows is set.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SQLHelper;
using DBUtility;
using BLL;
using DAL;
using Pub_Class;

namespace WorkM
{
    public partial class Sc_ICMOBillList : System.Windows.Forms.Form
    {
        #region ==========变量定义==========
        /// <summary>
        /// View queried by Display; it is also passed to the condition dialog and used as the
        /// result table name in RunProcReturn.
        /// </summary>
        public string ViewName = "h_v_IF_ICMOBillList";
        /// <summary>
        /// Passed to the template dialog as the bill name when printing or previewing. btnTB_Click
        /// passes the same literal to the sync procedure.
        /// </summary>
        public const string ModName = "3710";
        public string ModCaption = "生产任务单列表";
        /// <summary>
        /// Within this form, only the check and delete rights are passed to Security_Log.
        /// Unchecking uses the check right.
        /// </summary>
        public const string ModRightName = "Sc_ICMOBill";
        public const string ModRightNameEdit = "Sc_ICMOBill_Edit";
        public const string ModRightNameCheck = "Sc_ICMOBill_Check";
        public const string ModRightNameClose = "Sc_ICMOBill_Close";
        public const string ModRightNameDelete = "Sc_ICMOBill_Delete";
        /// <summary>
        /// Keeps the last bill form opened from the list, so Sub_ShowBill can read BillChange after
        /// the dialog closes.
        /// </summary>
        public Sc_ICMOBill oFrm;

        DAL.ClsSc_ICMOBill oBill = new ClsSc_ICMOBill();
        /// <summary>
        /// Extra where fragment, starting with " and", that Display appends after the dialog
        /// condition. Sub_FastQuery sets it for a single Display call and then clears it, so later
        /// refreshes use the dialog condition alone.
        /// </summary>
        public string sDlgWhere = "";
        /// <summary>
        /// Replaced each time the condition dialog is opened. Display and GraphLine read SqlStr,
        /// txtFrozenCol and cmbHComplete from it, so it must be assigned before either runs. Load
        /// assigns an empty one for that reason.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Linked to grdMain and grdSum in Load. Display feeds it the total column names before
        /// Total is called.
        /// </summary>
        Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();

        /// <summary>
        /// Grid row index that ReportBeforePostRecord reads. yl_Click and dy_Click set it before
        /// each report is built.
        /// </summary>
        private int CurRows = 0;

        /// <summary>
        /// Rebuilt by Sub_SetReport for every preview or printed row.
        /// </summary>
        private gregn6Lib.GridppReport Report;

        #endregion

        public Sc_ICMOBillList()
        {
            InitializeComponent();


        }

        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }

        /// <summary>
        /// Builds the final query and binds it to the grid. If the dialog's SqlStr is blank, the
        /// method returns and the grid keeps its old rows. For example, with a dialog condition
        /// plus a quick filter of " and 单据号 like '%A%'", the string becomes SqlStr + " and 单据号 like
        /// '%A%'" + " order by 单据号 desc,hsubid ". This sorts bills newest number first and keeps
        /// each bill's entries in sub-id order.
        /// </summary>
        private void Display()
        {

            ClsCN oSql = new SQLHelper.ClsCN();
            DataSet oXT = null;

            //取出查询条件
            string sWhere = "";
            string sGroupBy = "";

            if (frmCondition.SqlStr.Trim().Length == 0)
                return;

            sWhere = frmCondition.SqlStr;

            sWhere = sWhere + sGroupBy + sDlgWhere + " order by 单据号 desc,hsubid ";
            // RunProcReturn returns null on failure, and the reason is left in
            // ClsPub.sExeReturnInfo, which the message shows.
            oXT = oSql.RunProcReturn(sWhere, ViewName, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (oXT == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }

            // Frozen columns are released before rebinding. DisplayGrid then applies the frozen
            // count entered in the dialog.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);

            this.grdMain.DataSource = oXT.Tables[0].DefaultView;

            string str = "";

            // The helper returns a comma-separated list of column names; for example, "a,b" splits
            // into two names that become the columns summed in grdSum.
            str = Gy_BaseFun.GetTotalCols(oXT);
            string[] strList = str.Split(Convert.ToChar(","));

            oSumGrid.BuildTotalCols(strList);

            int iFrozenCol = Pub_Class.ClsPub.isInt(frmCondition.txtFrozenCol.Text);

            string sOver = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sOver, iFrozenCol);

            // Both calls need the new binding. GraphLine looks up column indices, and Total relies
            // on the total columns built just above.
            GraphLine();
            Total();

        }

        /// <summary>
        /// Used as a one-shot deferred refresh. It disables itself first so the reload runs once
        /// per enable.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();                 //初始化列表框
            Display();

        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Refresh only re-arms timer1, so the grid is rebuilt on the next tick with the current
        /// dialog condition.
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }


        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// Opens the bill for the current row in browse mode, using that row's hmainid. A zero id,
        /// or a bill that ShowBill cannot load, opens nothing. If the bill form reports a change,
        /// the user may refresh through timer1.
        /// </summary>
        private void Sub_ShowBill()
        {
            long iHMainID = 0;
            //如果已经没有内容，就退出
            if (grdMain.CurrentRow == null)
                return;
            //取出单据类型和单据接口
            iHMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iHMainID == 0)
                return;

            DAL.ClsSc_ICMOBill oBill1 = new ClsSc_ICMOBill();
            //显示单据
            if (oBill1.ShowBill(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                
                oFrm = new Sc_ICMOBill();
                oFrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                oFrm.BillOld = oBill1;         //传出当前单据
                oFrm.ShowDialog();
                if (oFrm.BillChange)
                {
                    if (MessageBox.Show("单据列表已经发生变化," + "是否刷新", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        timer1.Enabled = true;
                    }
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
            oBill1 = null;
        }

        private void Sub_DownBill_Single()
        {
            ClsCN oSql = new SQLHelper.ClsCN();
            DataSet oXT1;

            long lMainID = 0;
            long lEntryID = 0;
            string sBillNo = "";
            long lMaterid = 0;
            long lUnitID = 0;
            long lBomID = 0;
            DateTime dBeginDate = System.DateTime.Now;
            DateTime dEndDate = System.DateTime.Now;
            long lDeptID = 0;
            long lRoutingid = 0;
            double qty = 0;

            //如果已经没有内容，就退出
            if (grdMain.CurrentRow == null)
                return;

            if (grdMain.SelectedRows.Count > 1)
            {
                MessageBox.Show("只允许选择一张生产订单！");
                return;
            }
            if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("状态")].Value) != "开工"
                && Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("状态")].Value) != "下达")
            {
                MessageBox.Show("只允许下推下达或者开工状态的生产订单！");
                return;
            }

            lMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hmainid")].Value);
            lEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("HEntryID")].Value);
            sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("单据号")].Value);
            lMaterid = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hmaterid")].Value);
            lUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("HUnitID")].Value);
            lBomID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hbomid")].Value);
            dBeginDate = Pub_Class.ClsPub.isDate(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("计划开工日期")].Value);
            dEndDate = Pub_Class.ClsPub.isDate(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("计划完工日期")].Value);
            lDeptID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hdeptid")].Value);
            lRoutingid = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("HRoutingID")].Value);
            qty = Pub_Class.ClsPub.isDoule(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("可下推数量")].Value);

            if (lRoutingid <= 0)
            {
                MessageBox.Show("本单未设置工艺路线，不允许下推！");
                return;
            }


            Sc_ProcessExchangeBill frmPB = new Sc_ProcessExchangeBill();

            oXT1 = oSql.RunProcReturn("select * from h_v_S_Sc_ICMOBillList where hmainid=" + lMainID.ToString() + " and hentryID=" + lEntryID.ToString(), "h_v_S_Sc_ICMOBillList");
            if (oXT1.Tables[0].Rows.Count > 0)
            {
                frmPB.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Copy;       //装入单据状态，根据传入单据类型变量
                frmPB.oXT = oXT1;               //传入特殊参数
                frmPB.ShowDialog();
            }
        }

        /// <summary>
        /// Column index by caption, looked up through the shared helper. Every row and report
        /// access in this form goes through it, so renaming a view column means changing the
        /// captions used here.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        /// <summary>
        /// Creates an empty condition dialog so frmCondition is not null before the first query. It
        /// also links the sum helper to both grids.
        /// </summary>
        private void Sc_ICMOBillList_Load(object sender, EventArgs e)
        {
            frmCondition = new DBUtility.frmBillQueryCondition_New();     //条件过滤框

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();

        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// A fresh dialog is created for each query. On OK, Display runs directly instead of
        /// through timer1, so column layout is not reinitialized.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition = new DBUtility.frmBillQueryCondition_New();     //条件过滤框
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        /// <summary>
        /// Resetting Tag to "" first means a dialog closed without OK is not read as "OK". It also
        /// keeps Tag.ToString() in the callers from seeing null.
        /// </summary>
        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        /// <summary>
        /// Opens a blank bill form. The list is not refreshed afterwards.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            oFrm = new Sc_ICMOBill();
            oFrm.ShowDialog();
        }


        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// Reloads the bill before deleting and refuses when HChecker is non-empty. It then asks
        /// Fun_AllowDeleteBill before calling DeleteBill, and stops with the returned reason when
        /// either call fails.
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Deleting requires the delete right, ModRightNameDelete.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
                return;

            long iHMainID = 0;
            //如果已经没有内容，就退出
            if (grdMain.CurrentRow == null)
                return;
            //取出单据类型和单据接口
            iHMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iHMainID == 0)
                return;

            DAL.ClsSc_ICMOBill oBill1 = new ClsSc_ICMOBill();
            //显示单据
            if (oBill1.ShowBill(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (oBill1.omodel.HChecker != "")
                    {
                        MessageBox.Show("单据已经审核,不能删除！", "提示");
                        return;
                    }
                    if (!oBill1.Fun_AllowDeleteBill(oBill1.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show(ClsPub.sExeReturnInfo + "，不允许删除", "提示");
                        return;
                    }
                    if (!(oBill1.DeleteBill(oBill1.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo)))
                    {
                        MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    
                    // The bill number still comes from the model loaded before deletion.
                    Pub_Class.ClsPub.Add_Log(Pub_Class.ClsPub.CurUserName, "删除生产订单:" + oBill1.omodel.HBillNo + ".", Pub_Class.ClsPub.CurUserName);
                    // Requeries with the last dialog condition. sDlgWhere is empty here, so any
                    // quick filter is not reapplied.
                    Display();
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }

        /// <summary>
        /// Runs once, because it disables itself at once. This shows the condition dialog right
        /// after the form starts and hands the first load to timer1 on OK.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            frmCondition = new DBUtility.frmBillQueryCondition_New();     //条件过滤框
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Column widths are saved and restored under the form's Name, the same key initGrid and
        /// DisplayGrid use.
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
        /// Passes the hmainid and hsubid column indices so the helper can mark bill boundaries; it
        /// reports the bill count through the ref argument. The second label counts grid rows, so a
        /// bill with several entries counts once above and several times below.
        /// </summary>
        private void GraphLine()
        {
            int iColMainID = Fun_GetCol("hmainid");
            int iColSubID = Fun_GetCol("hsubid");
            string sOver = frmCondition.cmbHComplete.Text;
            long iBillCount = 0;
            Xt_BaseBillFun.GraphLine(grdMain, iColMainID, iColSubID, sOver, ref iBillCount);
            lbldj.Text = "查询出 " + iBillCount.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// Requires the check right, then reloads the bill and refuses when the trimmed HChecker is
        /// already set. The grid is not refreshed after checking.
        /// </summary>
        private void Sub_CheckBill()
        {
            #region 审核单据
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
                return;

            long iHMainID = 0;
            //如果已经没有内容，就退出
            if (grdMain.CurrentRow == null)
                return;
            //取出单据类型和单据接口
            iHMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iHMainID == 0)
                return;

            DAL.ClsSc_ICMOBill oBill1 = new ClsSc_ICMOBill();
            //显示单据
            if (oBill1.ShowBill(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (oBill1.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (oBill1.CheckBill(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
            #endregion
        }

        /// <summary>
        /// Mirror of Sub_CheckBill. It is allowed only when HChecker is blank after trimming, and
        /// it uses the same check right.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            #region 反审核单据

            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
                return;

            long iHMainID = 0;
            //如果已经没有内容，就退出
            if (grdMain.CurrentRow == null)
                return;
            //取出单据类型和单据接口
            iHMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iHMainID == 0)
                return;
            DAL.ClsSc_ICMOBill oBill1 = new ClsSc_ICMOBill();
            //显示单据
            if (oBill1.ShowBill(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (oBill1.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (oBill1.AbandonCheck(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
            #endregion
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        /// <summary>
        /// Called from every Paint of grdMain, so the helper's drawing is redone whenever the grid
        /// repaints.
        /// </summary>
        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        /// <summary>
        /// Previews the current row only. CurRows must be set before Sub_SetReport, because the
        /// report callbacks read it. The one-second sleep blocks the UI thread.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp OpenTmp = new Gy_OpenTmp();
            OpenTmp.sBillName = Sc_ICMOBillList.ModName;
            OpenTmp.sBillModel = ModCaption;
            OpenTmp.ShowDialog();
            if (OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                if (grdMain.CurrentRow == null)
                    return;
                CurRows = grdMain.CurrentRow.Index;
                Sub_SetReport(OpenTmp.sOpenTmp);
                Report.PrintPreview(true);
                //等待1000毫秒(1秒)
                System.Threading.Thread.Sleep(1000);

            }
        }

        /// <summary>
        /// 单据打印数据前触发
        /// </summary>
        private void ReportBeforePostRecord()
        {
            // Fills the report header from row CurRows. A missing column or a null cell raises an
            // exception that is caught and shown. A DBNull cell becomes an empty string.
            try
            {
                Report.FieldByName("单据号").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("单据号")].Value.ToString();
                Report.FieldByName("计划生产数量").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("计划生产数量")].Value.ToString();
                Report.FieldByName("计划跟踪号").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("计划跟踪号")].Value.ToString();
                Report.FieldByName("产品代码").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("产品代码")].Value.ToString();
                Report.FieldByName("产品名称").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("产品名称")].Value.ToString();
                Report.FieldByName("规格型号").AsString = grdMain.Rows[CurRows].Cells[Fun_GetCol("规格型号")].Value.ToString();
            }
            catch(Exception ex)
            {
                MessageBox.Show("打印失败!表头：" + ex.Message);
            }
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // Template path is AppPath/PrintTmp/<template>.grf. Both callbacks are attached to
            // this new instance only.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// 单据取数据集打印时触发
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            // Hands the helper an empty table and the hmainid column index, and it writes the
            // detail records into Report.
            try
            {
                DataTable oTable = new DataTable();
                BLL.Utility.FillRecordToReport_FstRow(Report, grdMain, oTable, Fun_GetCol("hmainid"));
            }
            catch(Exception ex)
            {
                MessageBox.Show("打印失败!" + ex.Message);
            }
        }

        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp OpenTmp = new Gy_OpenTmp();
            OpenTmp.sBillName = Sc_ICMOBillList.ModName;
            OpenTmp.sBillModel = ModCaption;
            OpenTmp.ShowDialog();
            if (OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                // Builds a new report and prints each selected row in turn without a dialog.
                // Because of the sleep, n selected rows block the UI for at least n seconds.
                for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++)
                {
                    CurRows = grdMain.SelectedRows[i].Index;
                    Sub_SetReport(OpenTmp.sOpenTmp);
                    Report.Print(false);
                    //等待1000毫秒(1秒)
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }
        private void Total()
        {
            // Totals are computed only when the grid has both rows and columns; else the totals
            // row is cleared.
            if (grdMain.Rows.Count > 0 && (grdMain.ColumnCount) > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();

            }
            else
            {
                grdSum.Rows.Clear();
            }
        }
        /// <summary>
        /// Rebuilding totals on width changes and mouse-up keeps the totals row in step with the
        /// main grid's columns and selection.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        /// <summary>
        /// The dc button is hidden in the designer. This does the same export as the EXCEL menu
        /// item.
        /// </summary>
        private void dc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);

        }

        /// <summary>
        /// Reloads the bill and, after confirmation, calls AddPPBom for its id. The message says
        /// the step cannot be undone, and the list is not refreshed.
        /// </summary>
        private void xd_Click(object sender, EventArgs e)
        {
            long iHMainID = 0;
            //如果已经没有内容，就退出
            if (grdMain.CurrentRow == null)
                return;
            //取出单据类型和单据接口
            iHMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iHMainID == 0)
                return;
            DAL.ClsSc_ICMOBill oBill1 = new ClsSc_ICMOBill();
            //显示单据
            if (oBill1.ShowBill(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (MessageBox.Show("此操作不能撤销，是否下达！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    if (!oBill1.AddPPBom(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show("下达失败，" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    MessageBox.Show("下达成功！", "提示");
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
            oBill1 = null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Sub_FastQuery();
        }

        /// <summary>
        /// Each filled field adds an " and ..." fragment, and single quotes are doubled: a bill
        /// number O'K becomes " and 单据号 like '%O''K%'". Dates use ToShortDateString, so they follow
        /// the current culture's short date format. Only the material text is trimmed before
        /// matching; the other fields are checked for emptiness after trimming but matched as
        /// typed.
        /// </summary>
        private void Sub_FastQuery()
        {
            string sFastWhere = "";

            if (dtpHBDate.Checked == true)
            {
                sFastWhere = sFastWhere + " and 日期>='" + dtpHBDate.Value.ToShortDateString() + "'";
            }
            if (dtpHEDate.Checked == true)
            {
                sFastWhere = sFastWhere + " and 日期<='" + dtpHEDate.Value.ToShortDateString() + "'";
            }
            if (txtHBillNo.Text.Trim() != "")
            {
                sFastWhere = sFastWhere + " and 单据号 like '%" + txtHBillNo.Text.Replace("'", "''") + "%'";
            }
            if (txtHDeptID.Text.Trim() != "")
            {
                sFastWhere = sFastWhere + " and 生产车间名称 like '%" + txtHDeptID.Text.Replace("'", "''") + "%'";
            }
      
            if (txtHMaterID.Text.Trim() != "")
            {
                // One material text matches code, name or spec, and the three tests are grouped in
                // parentheses so the or does not escape the and chain.
                sFastWhere = sFastWhere + " and  (物料代码 like '%" + txtHMaterID.Text.Trim().Replace("'", "''") + "%' or 物料名称 like '%" + txtHMaterID.Text.Trim().Replace("'", "''") + "%' or 规格型号 like '%" + txtHMaterID.Text.Trim().Replace("'", "''") + "%') ";
            }

            if (txtHOrderProcNO.Text.Trim() != "")
            {
                sFastWhere = sFastWhere + " and 订单跟踪号 like '%" + txtHOrderProcNO.Text.Replace("'", "''") + "%'";
            }

            // sDlgWhere applies only to this Display call and is cleared right after.
            sDlgWhere = sFastWhere;
            Display();
            sDlgWhere = "";
        }

        /// <summary>
        /// Opens the flow-card bill in copy mode, loaded from the detail view row matching the
        /// current row's hmainid and HEntryID. Only those two values feed the query. Any exception
        /// is caught and its message shown.
        /// </summary>
        private void down_Click(object sender, EventArgs e)
        {
            try
            {

                #region 下推

                SQLHelper.ClsCN oSql = new SQLHelper.ClsCN();
                DataSet oXT1 = null;

                long lMainID = 0;
                long lEntryID = 0;
                string sBillNo = "";
                long lMaterid = 0;      //成品物料ID
                long lUnitID = 0;       //成品主单位ID
                long lBomID = 0;        //BOM ID
                DateTime dBeginDate = System.DateTime.Now;       //预计投料日期
                DateTime dEndDate = System.DateTime.Now;         //预计完工日期
                long lDeptID = 0;       //车间
                long lRoutingid = 0;    //工艺路线
                double qty = 0;

                //如果已经没有内容，就退出
                if (grdMain.CurrentRow == null)
                    return;

                // Only a single selected row may be pushed down.
                if (grdMain.SelectedRows.Count > 1)
                {
                    MessageBox.Show("只允许选择一张生产订单！");
                    return;
                }

                lMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hmainid")].Value);
                lEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("HEntryID")].Value);
                sBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("单据号")].Value);
                lMaterid = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hmaterid")].Value);
                lUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("HUnitID")].Value);
                lBomID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hbomid")].Value);
                dBeginDate = Pub_Class.ClsPub.isDate(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("计划开工日期")].Value);
                dEndDate = Pub_Class.ClsPub.isDate(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("计划完工日期")].Value);
                lDeptID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hdeptid")].Value);
                lRoutingid = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("HRoutingInterID")].Value);
                qty = Pub_Class.ClsPub.isDoule(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("计划生产数量")].Value);

                #endregion

                Sc_ProcessExchangeBill frmPB = new Sc_ProcessExchangeBill();

                oXT1 = oSql.RunProcReturn("select * from h_v_S_Sc_ICMOBillList where hmainid=" + lMainID.ToString() + " and HEntryID=" + lEntryID.ToString(), "h_v_S_Sc_ICMOBillList");
                // The bill form opens only when the view returns at least one row.
                if (oXT1!=null && oXT1.Tables[0].Rows.Count > 0)
                {
                    frmPB.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Copy;       //装入单据状态，根据传入单据类型变量
                    frmPB.ModCaption = "工序流转卡";
                    frmPB.oXT = oXT1;               //传入特殊参数
                    frmPB.ShowDialog();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("下推失败，原因" + ex.Message);
            }
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The CSV menu item calls the second export helper, with the form title passed as both
            // names.
            Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }

        /// <summary>
        /// Runs the sync procedure for the bill number in txtHBillNo2. The first result row's HBack
        /// value decides the outcome: "2" shows HBackRemark, and any other value reports success
        /// and requeries the list.
        /// </summary>
        private void btnTB_Click(object sender, EventArgs e)
        {
            ClsCN oSql = new SQLHelper.ClsCN();
            DataSet oXT = null;

            oXT = oSql.RunProcReturn("exec h_p_WMS_ERPSourceBillToLocal '" + txtHBillNo2.Text.Trim().Replace("'", "''") + "','3710'", "h_p_WMS_ERPSourceBillToLocal");

            if (oXT == null)
            {
                MessageBox.Show("同步单据失败！");
                return;
            }

            if (Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[0]["HBack"])=="2")
            {
                MessageBox.Show(Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[0]["HBackRemark"]));
            }
            else
            {
                MessageBox.Show("同步单据成功！");
                Display();
            }
        }
    }
}
