/*
 * Shows a list of bill rows read from a database view and lets the user search, open, delete,
 * audit, void, print and export them. On startup timer2 fires once and shows the query condition
 * dialog. If the user confirms, timer1 fires once, resets the grid layout and calls Display.
 * Display builds the SQL from frmCondition and sDlgWhere, binds the result to grdMain, then
 * GraphLine and Total refresh the count labels and the sum grid. Each record action reads the
 * hmainid column of the current or selected rows, loads the bill through
 * DAL.ClsSc_StationEntrustOutBill.ShowBill, checks rights and bill state, calls the DAL operation
 * and usually calls Display again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using WarM;
using gregn6Lib;
using grdes6Lib;

namespace WorkM
{
    public partial class MES_StationEntrustOutBillList : Form
    {
        /// <summary>
        /// Display, GraphLine and timer2 all read this dialog's SqlStr, txtFrozenCol and
        /// cmbHComplete. Load, cx_Click and timer2_Tick each replace it with a fresh instance, so
        /// it is never null once the form has loaded.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;

        /// <summary>
        /// Passed as sBillName to the Gy_OpenTmp template picker in yl_Click and dy_Click, so the
        /// picker can offer this module's print templates.
        /// </summary>
        public const string ModName = "3793";
        /// <summary>
        /// Used three ways: as the FROM target when the condition dialog gives no SQL, as the table
        /// name for the returned DataSet, and as the view handed to the condition dialog.
        /// </summary>
        public string ViewName = "h_v_MES_StationEntrustOutBillList";
        public string ModCaption = "委外接收列表";
        public const string ModRightName = "MES_StationEntrustOutBill";
        public const string ModRightNameEdit = "MES_StationEntrustOutBill_Edit";
        /// <summary>
        /// Security_Log checks this right before both audit and unaudit.
        /// </summary>
        public const string ModRightNameCheck = "MES_StationEntrustOutBill_Check";
        public const string ModRightNameClose = "MES_StationEntrustOutBill_Close";
        /// <summary>
        /// Security_Log checks this right before delete, and also before void (Sub_Cancelltion) and
        /// restore (Sub_AbandonCancelltion).
        /// </summary>
        public const string ModRightNameDelete = "MES_StationEntrustOutBill_Delete";
        public const string ModRightNameMoney = "MES_StationEntrustOutBill_Money";

        public MES_StationEntrustOutBill oFrm;
        private DAL.ClsSc_StationEntrustOutBill oBill = new DAL.ClsSc_StationEntrustOutBill();
        /// <summary>
        /// Display feeds it the total-column list; Total asks it to rebuild and fill grdSum. Load
        /// must wire its grids before either of those runs.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();

        /// <summary>
        /// Sub_SetReport and Sub_SetReportYc replace this object before each print, preview or
        /// export. Its event handlers read grdMain when the report runs.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        private Panel pPic;
        private Label lblCaption;
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton cx;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Serves as a deferred one-shot reload. Enabling it causes one tick, and the tick handler
        /// turns it off again before reloading.
        /// </summary>
        public Timer timer1;
        private ToolStripButton sx;
        private ToolStripButton dj;
        private ToolStripButton xz;
        private ToolStripButton sc;
        private ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// The designer enables it, so it ticks once after the form opens. That tick opens the
        /// condition dialog.
        /// </summary>
        private Timer timer2;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton sh;
        private ToolStripButton qsh;
        private DataGridView grdMain;
        private Panel panel1;
        private Label lbljl;
        private Label lbldj;
        private DataGridView grdPrint;
        private DataGridView grdSum;
        /// <summary>
        /// Extra " and ..." clauses appended to every query Display builds. Sub_FastQuery sets it
        /// only for a single Display call.
        /// </summary>
        public string sDlgWhere = "";
        private ToolStripButton dc;
        private DataGridView grdSub1;
        private ToolStripButton dy;
        private Label label1;
        private TextBox txtHBillNo;
        private Label label2;
        private TextBox txtHLotNo;
        private Label label3;
        private TextBox txtHMaterID;
        private TextBox txtHInnerBillNo;
        private Label label4;
        private ToolStripButton yc;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton zf;
        private ToolStripButton zc;
        private TextBox txtHOrderProcNO;
        private Label label5;
        private Button btnOK;
        private System.ComponentModel.IContainer components = null;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem eXCELToolStripMenuItem;
        private ToolStripMenuItem cSVToolStripMenuItem;

        public MES_StationEntrustOutBillList()
        {
            InitializeComponent();
        }

        private void initGrid()
        {
            // Applies the column layout saved under this form's Name to grdMain. The same name is
            // used by SaveGrid and DefaultGridView.
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }

        /// <summary>
        /// Builds the query, binds it to grdMain, then reapplies layout, counts and totals. Any
        /// exception is reported in a message box, and the grid keeps whatever it showed before.
        /// </summary>
        private void Display()
        {
            try
            {
                SQLHelper.ClsCN ClsCN = new SQLHelper.ClsCN();
                DataSet ds; ;
                string sSql = "";
                string sSqlMarch = "";
                // With no dialog SQL the query falls back to the first 5000 rows of ViewName.
                // "Where 1=1" lets sDlgWhere start with " and" in both branches. An example with
                // empty filters: "Select top 5000 * from <view> Where 1=1  order by 日期 desc,单据号
                // desc".
                if (frmCondition.SqlStr.Trim().Length == 0)
                {
                    sSql = "Select top 5000 * from " + ViewName + " Where 1=1 " + sSqlMarch + sDlgWhere + " order by 日期 desc,单据号 desc ";
                }
                else
                {
                    // The dialog's SqlStr is used as the head of the query, and the quick-search
                    // clauses and the ordering are appended straight after it.
                    sSql = frmCondition.SqlStr + sSqlMarch + sDlgWhere + " order by 日期 desc,单据号 desc ";
                }

                ds = ClsCN.RunProcReturn(sSql, ViewName, ref Pub_Class.ClsPub.sExeReturnInfo);
                // A null DataSet means the query failed. The message includes the reason left in
                // sExeReturnInfo, and the grid is not rebound.
                if (ds == null)
                {
                    MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                    return;
                }

                // Frozen columns are cleared before rebinding. DisplayGrid then freezes again
                // using the count typed in the condition dialog.
                DBUtility.Xt_BaseBillFun.CancelFrozenCol(grdMain);
                grdMain.DataSource = ds.Tables[0].DefaultView;

                string sTotalCols = "";
                // GetTotalCols returns a comma-separated list of column names, for example "a,b",
                // which is split into {"a","b"} as the columns to sum.
                sTotalCols = DBUtility.Gy_BaseFun.GetTotalCols(ds);
                string[] sTotalCol = sTotalCols.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(sTotalCol);
                // isInt turns the text into a column count. DisplayGrid uses it together with the
                // completion filter text from cmbHComplete.
                int iFrozenCol = Pub_Class.ClsPub.isInt(frmCondition.txtFrozenCol.Text);
                string sJinDu = frmCondition.cmbHComplete.Text;
                DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sJinDu, iFrozenCol);
                // GraphLine runs before Total, so the count labels and the summed grid both
                // reflect the newly bound rows.
                GraphLine();
                Total();
            }
            catch (Exception err)
            {
                MessageBox.Show("显示失败！" + err.Message);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each enable produce exactly one reload, even if the reload
            // takes longer than the timer interval.
            timer1.Enabled = false;
            initGrid();
            Display();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            // Refresh reuses the current frmCondition. The reload runs on the next timer tick,
            // after this click handler returns.
            timer1.Enabled = true;
        }
       
        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// Opens the current row's bill in the editor. A row whose hmainid is 0 or missing does
        /// nothing, and a bill ShowBill cannot load gives a "not found" message.
        /// </summary>
        private void Sub_ShowBill()
        {
            Int64 iHMainID = 0;
            string sHLsh = "";
            if (grdMain.CurrentRow == null) return;
            iHMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            sHLsh = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("流转卡号")].Value);
            if (iHMainID == 0)
                return;

            DAL.ClsSc_StationEntrustOutBill oBillOld = new DAL.ClsSc_StationEntrustOutBill();
            if (oBillOld.ShowBill(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                // Rows whose 流转卡号 holds either of these two values are loaded but not opened in
                // the editor.
                if (sHLsh == "无流转卡委外" || sHLsh == "2017期初导入")
                {
                }
                else
                {
                    oFrm = new MES_StationEntrustOutBill();
                    // The editor opens modally in Edit mode on the already loaded bill object.
                    // After it closes, BillChange decides whether to offer a refresh.
                    oFrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
                    oFrm.BillOld = oBillOld;
                    oFrm.ShowDialog();

                    if (oFrm.BillChange == true)
                    {
                        if (MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            timer1.Enabled = true;
                        }
                    }
                }
            }
            else
                MessageBox.Show("单据未找到", "提示");

            oBillOld = null;
        }

        /// <summary>
        /// Maps a column name to its index in grdMain through the shared helper. Every cell read in
        /// this form goes through it, so renamed view columns break these lookups.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        private int Fun_GetCol2(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdSub1);
        }

        private void MES_StationEntrustOutBillList_Load(object sender, EventArgs e)
        {
            // Creating the dialog here means Display and GraphLine can read its fields even before
            // the user has confirmed a query.
            frmCondition = new DBUtility.frmBillQueryCondition_New();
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

        private void cx_Click(object sender, EventArgs e)
        {
            // A new dialog each time means an earlier query's state is not carried over.
            // SetCondition resets Tag, so closing without OK skips Display.
            frmCondition = new DBUtility.frmBillQueryCondition_New();

            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            // Tag starts empty. Only a dialog that sets it to "OK" triggers a reload in cx_Click
            // and timer2_Tick.
            frmCondition.Tag = ""; //默认取消
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void xz_Click(object sender, EventArgs e)
        {
            // Opens a blank editor. The list is not reloaded afterwards.
            oFrm = new MES_StationEntrustOutBill();
            oFrm.ShowDialog();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// Deletes the current row's bill after several checks in order: the delete right, a
        /// non-zero hmainid, that the bill loads, user confirmation, that the user is its maker or
        /// is "admin"/"Admin", the DelCtrl procedure, and that it is not yet audited.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName) == false)
                return;
            Int64 iHMainID = 0;
            if (grdMain.CurrentRow == null) return;
            iHMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iHMainID == 0) return;

            DAL.ClsSc_StationEntrustOutBill oBillOld = new DAL.ClsSc_StationEntrustOutBill();
            if (oBillOld.ShowBill(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (oBillOld.omodel.HMaker != Pub_Class.ClsPub.CurUserName
                        && Pub_Class.ClsPub.CurUserName != "admin" && Pub_Class.ClsPub.CurUserName != "Admin")
                    {
                        MessageBox.Show("只能删除本人的单据！", "提示");
                        return;
                    }

                    SQLHelper.ClsCN ClsCN = new SQLHelper.ClsCN();
                    DataSet ds; 
                    // Single quotes in the bill number are doubled before it is embedded in the
                    // exec text, so "A'1" is sent as 'A''1'.
                    ds = ClsCN.RunProcReturn("exec h_p_MES_StationOutBill_DelCtrl  '" + Pub_Class.ClsPub.isStrNull(oBillOld.omodel.HBillNo).Replace("'", "''") + "'", "h_p_MES_StationOutBill_DelCtrl");
                    if (ds == null)
                    {
                        MessageBox.Show("判断关联失败!");
                        return;
                    }
                    else
                    {
                        // An empty result, or any first-column value other than 2, lets the delete
                        // go ahead. A value of 2 blocks it and shows the second column as the
                        // reason.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            if (Pub_Class.ClsPub.isInt(ds.Tables[0].Rows[0][0]) == 2)
                            {
                                MessageBox.Show(Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0][1]));
                                return;
                            }
                        }
                    }
                    // A non-empty HChecker means the bill is audited, and an audited bill cannot
                    // be deleted here.
                    if (oBillOld.omodel.HChecker != "")
                    {
                        MessageBox.Show("单据已经审核,不能删除！", "提示");
                        return;
                    }

                    string sLog = "删除委外接收单：" + oBillOld.omodel.HBillNo;
                    // DeleteBill receives the bill's inter ID plus its HProcExchInterID and
                    // HProcExchEntryID. On failure its reason is shown and the grid is left as it
                    // was.
                    if (!oBillOld.DeleteBill(oBillOld.omodel.HInterID, oBillOld.omodel.HProcExchInterID,oBillOld.omodel.HProcExchEntryID, ref Pub_Class.ClsPub.sExeReturnInfo))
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
                MessageBox.Show("单据未找到", "提示");
        }

        /// <summary>
        /// Runs once at startup. It shows the condition dialog, and OK schedules timer1, which
        /// initialises the grid and displays it. Cancel leaves the grid empty until the user
        /// queries or refreshes.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;

            frmCondition = new DBUtility.frmBillQueryCondition_New();

            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                timer1.Enabled = true;
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves the current column layout of grdMain under this form's Name. initGrid reads
            // that layout back.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default column layout for grdMain under the same form name.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain,this.Name);
        }

        /// <summary>
        /// Xt_BaseBillFun.GraphLine returns the bill count through iHMainIDOld by ref, using the
        /// hmainid and hsubid columns. The record label just shows the grid's row count.
        /// </summary>
        private void GraphLine()
        {
            int iHMainIDCol = Fun_GetCol("hmainid");
            int hSubIDCol = Fun_GetCol("hsubid");
            string sJinDu = frmCondition.cmbHComplete.Text;

            Int64 iHMainIDOld = 0;
            DBUtility.Xt_BaseBillFun.GraphLine(grdMain, iHMainIDCol, hSubIDCol, sJinDu, ref iHMainIDOld);
            lbldj.Text = "查询出 " + iHMainIDOld.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// Audits every selected row in turn. It skips rows with a zero id, bills that fail to load
        /// and bills already audited. A failed CheckBill only moves on to the next row, and the
        /// completion message and reload happen either way.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName) == false)
                return;
            Int64 iHMainID = 0;
            if (grdMain.CurrentRow == null) return;
            for (int f = 0; f < grdMain.SelectedRows.Count; f++)
            {
                iHMainID = Pub_Class.ClsPub.isLong(grdMain.SelectedRows[f].Cells[Fun_GetCol("hmainid")].Value);
                if (iHMainID == 0) continue;
                DAL.ClsSc_StationEntrustOutBill oBillOld = new DAL.ClsSc_StationEntrustOutBill();
                if (oBillOld.ShowBill(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    if (oBillOld.omodel.HChecker.Trim() != "")
                        continue;  //已经审核直接下一个
                }
                else
                    continue;

                if (!oBillOld.CheckBill(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
                    continue;
            }
            MessageBox.Show("审核完毕!", "提示");
            Display();
        }

        /// <summary>
        /// Mirror of Sub_CheckBill, under the same right. Here only bills that have a checker are
        /// passed to AbandonCheck.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName) == false)
                return;
            Int64 iHMainID = 0;
            if (grdMain.CurrentRow == null) return;
            for (int f = 0; f < grdMain.SelectedRows.Count; f++)
            {
                iHMainID = Pub_Class.ClsPub.isLong(grdMain.SelectedRows[f].Cells[Fun_GetCol("hmainid")].Value);
                if (iHMainID == 0) continue;
                DAL.ClsSc_StationEntrustOutBill oBillOld = new DAL.ClsSc_StationEntrustOutBill();
                if (oBillOld.ShowBill(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    if (oBillOld.omodel.HChecker.Trim() == "")
                        continue;  //未经审核直接下一个
                }
                else
                    continue;

                if (!oBillOld.AbandonCheck(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
                    continue;
            }
            MessageBox.Show("反审核完毕!", "提示");
            Display();
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void GraphicsGrid()
        {
            // Runs on every paint of grdMain through grdMain_Paint, so it should stay cheap.
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        /// <summary>
        /// Joins the hmainid values of the selected rows into a comma list, for example ids 12 and
        /// 15 give "12,15," and then "12,15". The first row with a zero id ends the method before
        /// the template dialog appears.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Int64 iHMainID = 0;
            string sHBillID = "";
            if (grdMain.CurrentRow == null) return;
            for (int f = 0; f < grdMain.SelectedRows.Count; f++)
            {
                iHMainID = Pub_Class.ClsPub.isLong(grdMain.SelectedRows[f].Cells[Fun_GetCol("hmainid")].Value);
                if (iHMainID == 0) return;
                sHBillID = sHBillID + iHMainID.ToString() + ",";
            }
            if (sHBillID.Length > 1)
            {
                sHBillID = sHBillID.Remove(sHBillID.Length - 1, 1);
            }
            // The report is built from the template chosen in this dialog, and only when the
            // dialog returns OK.
            Gy_OpenTmp frmopen = new Gy_OpenTmp();
            frmopen.sBillName = MES_StationEntrustOutBillList.ModName;
            frmopen.sBillModel = ModCaption;
            frmopen.ShowDialog();
            if (frmopen.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frmopen.sOpenTmp);
                // Preview only. The rows are not marked as printed, unlike dy_Click.
                Report.PrintPreview(false);
            }
        }

        /// <summary>
        /// 填充主单数据
        /// </summary>
        private void ReportBeforePostRecord()
        {
            // Header fields come from the current grid row.
            Report.FieldByName("供应商").AsString = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("供应商")].Value);
            Report.FieldByName("日期").AsString = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("日期")].Value);
            Report.FieldByName("单据号").AsString = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            Report.FieldByName("订单跟踪号").AsString = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("订单跟踪号")].Value);
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object per call means handlers from an earlier template are not
            // attached twice. The template is read from AppPath/PrintTmp/<name>.grf.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReportYc(string sOpenTmp)
        {
            // Same loading as Sub_SetReport, but wired to the export handlers. The export header
            // handler leaves the template's header fields untouched.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecordYc);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTableYc);
        }

        /// <summary>
        /// 填充子表数据
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            // The helper receives an empty table and 0 as its last argument, whereas the export
            // path passes the hmainid column index.
            DataTable dt = new DataTable();

            BLL.Utility.FillRecordToReport(Report, grdMain, dt, 0);
        }

        private void ReportBeforePostRecordYc()
        {
        }

        /// <summary>
        /// 填充子表数据
        /// </summary>
        private void ReportFetchRecordByDataTableYc()
        {
            DataTable dt = new DataTable();

            // Export rows are grouped by the hmainid column position in grdMain.
            BLL.Utility.FillRecordToReport(Report, grdMain, dt, Fun_GetCol("hmainid"));
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Delegates all custom drawing of grdMain to the shared helper on each paint.
            GraphicsGrid();
        }

        //计算数据
        private void Total()
        {
            // Totals are computed only when the grid has both rows and columns. Otherwise the sum
            // grid's rows are cleared so stale totals do not stay on screen.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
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
            // Totals are rebuilt whenever a column width changes, and also on horizontal scrolling
            // in grdMain_Scroll.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void dc_Click(object sender, EventArgs e)
        {
            ylyc();
        }

        private void ylyc()
        {
            // Uses a fixed template name and skips the template picker, then opens a preview.
            Sub_SetReportYc("委外工序接收单引出");
            Report.PrintPreview(false);
        }

        /// <summary>
        /// Collects the selected ids the same way yl_Click does. It prints with the chosen
        /// template, then sets 是否打印 to "是" and colours each selected row violet in the grid. A zero
        /// id stops the marking loop at that row.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            Int64 iHMainID = 0;
            string sHBillID = "";
            if (grdMain.CurrentRow == null) return;
            for (int f = 0; f < grdMain.SelectedRows.Count; f++)
            {
                iHMainID = Pub_Class.ClsPub.isLong(grdMain.SelectedRows[f].Cells[Fun_GetCol("hmainid")].Value);
                if (iHMainID == 0) return;
                sHBillID = sHBillID + iHMainID.ToString() + ",";
            }
            if (sHBillID.Length > 1)
            {
                sHBillID = sHBillID.Remove(sHBillID.Length - 1, 1);
            }
            Gy_OpenTmp frmopen = new Gy_OpenTmp();
            frmopen.sBillName = MES_StationEntrustOutBillList.ModName;
            frmopen.sBillModel = ModCaption;
            frmopen.ShowDialog();
            if (frmopen.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frmopen.sOpenTmp);
                Report.Print(false);

                for (int f = 0; f < grdMain.SelectedRows.Count; f++)
                {
                    iHMainID = Pub_Class.ClsPub.isLong(grdMain.SelectedRows[f].Cells[Fun_GetCol("hmainid")].Value);
                    if (iHMainID == 0) return;
                    grdMain.SelectedRows[f].Cells[Fun_GetCol("是否打印")].Value = "是";
                    grdMain.SelectedRows[f].DefaultCellStyle.BackColor = System.Drawing.Color.Violet;
                }

            }
        }

        private void txtHBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Sub_FastQuery();
            }
        }

        /// <summary>
        /// Builds one LIKE clause for each non-empty search box, with quotes doubled, and joins
        /// them with AND. For example, product text A'B gives " and 产品名称 like '%A''B%'". The result
        /// narrows the current dialog query for this one Display only.
        /// </summary>
        private void Sub_FastQuery()
        {
            string sMarch = "";
            if (txtHMaterID.Text.Trim() != "")
            {
                sMarch = sMarch + " and 产品名称 like '%" + txtHMaterID.Text.Replace("'", "''") + "%'";
            }
            if (txtHBillNo.Text.Trim() != "")
            {
                sMarch = sMarch + " and 单据号 like '%" + txtHBillNo.Text.Replace("'", "''") + "%'";
            }
            if (txtHLotNo.Text.Trim() != "")
            {
                sMarch = sMarch + " and 流转卡号 like '%" + txtHLotNo.Text.Replace("'", "''") + "%'";
            }
            if (txtHOrderProcNO.Text.Trim() != "")
            {
                sMarch = sMarch + " and 订单跟踪号 like '%" + txtHOrderProcNO.Text.Replace("'", "''") + "%'";
            }
            sDlgWhere = sMarch;
            Display();
            // Clearing afterwards means a later refresh or audit reload uses only the dialog
            // condition again.
            sDlgWhere = "";
        }

        /// <summary>
        /// Writes grdMain as tab-separated text in GB2312 to the chosen .xls path. Columns whose
        /// header starts with h or H are left out. For example, headers 单据号, hmainid, 日期 give the
        /// line "单据号\t日期". It finally reports the elapsed milliseconds.
        /// </summary>
        private void DataGridViewToExcel2()
        {

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Execl文件(*.xls)|*.xls";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.CreatePrompt = true;
            saveFileDialog.Title = "数据视图导出EXCEL文件";
            saveFileDialog.ShowDialog();

            // If no file was chosen, the method returns before opening any stream.
            if (saveFileDialog.FileName == "")
                return;

            Stream myStream;
            myStream = saveFileDialog.OpenFile();
            StreamWriter sw = new StreamWriter(myStream,
                System.Text.Encoding.GetEncoding("gb2312"));
            string str = "";
            DateTime StartTime = DateTime.Now;
            try
            {
                //写标题   
                bool fristcol = true;
                // fristcol makes the tab go before every included column except the first one
                // written. This keeps the output free of a leading tab even when column 0 is an
                // h-column.
                for (int i = 0; i < grdMain.ColumnCount; i++)
                {
                    // Substring(0, 1) requires a non-empty header text. An empty header throws
                    // here, and the catch shows the error message.
                    if (i > 0 && grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" &&
                        grdMain.Columns[i].HeaderText.Substring(0, 1) != "H" && fristcol == false)
                    {
                        str += "\t";
                    }
                    if (grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H")
                    {
                        fristcol = false;
                        str += grdMain.Columns[i].HeaderText;
                    }
                }

                sw.WriteLine(str);

                //写内容 
                for (int j = 0; j < grdMain.Rows.Count; j++)
                {
                    string tempStr = "";
                    fristcol = true;
                    for (int k = 0; k < grdMain.Columns.Count; k++)
                    {
                        if (k > 0 && grdMain.Columns[k].HeaderText.Substring(0, 1) != "h" &&
                            grdMain.Columns[k].HeaderText.Substring(0, 1) != "H" && fristcol == false)
                        {
                            tempStr += "\t";
                        }
                        if (grdMain.Columns[k].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[k].HeaderText.Substring(0, 1) != "H")
                        {
                            fristcol = false;
                            // A null cell is written as an empty field, so the columns in that
                            // line stay aligned.
                            if (grdMain.Rows[j].Cells[k].Value == null)
                            {
                                tempStr += string.Empty;
                            }
                            else
                            {
                                tempStr += grdMain.Rows[j].Cells[k].Value.ToString();
                            }
                        }
                    }

                    sw.WriteLine(tempStr);
                }
                sw.Close();
                myStream.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                sw.Close();
                myStream.Close();
            }

            MessageBox.Show("将此工作表导出为excel共耗时：" + DateTime.Now.Subtract(StartTime).TotalMilliseconds.ToString() + "毫秒");
        }

      
        private void txtHLotNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in this box runs the same quick search as the button.
            if (e.KeyCode == Keys.Return)
            {
                Sub_FastQuery();
            }
        }

        private void txtHMaterID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Sub_FastQuery();
            }
        }

        private void txtHInnerBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter here also runs the quick search, although this box's text is not one of the
            // clauses Sub_FastQuery builds.
            if (e.KeyCode == Keys.Return)
            {
                Sub_FastQuery();
            }
        }

        private void yc_Click(object sender, EventArgs e)
        {
            DataGridViewToExcel2();
        }
        
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        /// <summary>
        /// Voids the current row's bill under the delete right. A bill whose HDeleteMan is already
        /// set is refused. The grid is not reloaded afterwards.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName) == false)
                return;
            Int64 iHMainID = 0;
            if (grdMain.CurrentRow == null) return;
            iHMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iHMainID == 0) return;

            DAL.ClsSc_StationEntrustOutBill oBillOld = new DAL.ClsSc_StationEntrustOutBill();
            if (oBillOld.ShowBill(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                // A non-empty HDeleteMan marks the bill as already voided.
                if (oBillOld.omodel.HDeleteMan.Trim() != "")
                {
                    MessageBox.Show("单据已作废!不能再次作废", "提示"); ;
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示"); ;
                return;
            }

            if (oBillOld.Cancelltion(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("作废成功!" , "提示");
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reverses a void under the delete right. It only proceeds when HDeleteMan is set, and it
        /// does not reload the grid either.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName) == false)
                return;
            Int64 iHMainID = 0;
            if (grdMain.CurrentRow == null) return;
            iHMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iHMainID == 0) return;

            DAL.ClsSc_StationEntrustOutBill oBillOld = new DAL.ClsSc_StationEntrustOutBill();
            if (oBillOld.ShowBill(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (oBillOld.omodel.HDeleteMan.Trim() == "")
                {
                    MessageBox.Show("单据未作废!不能反作废", "提示"); ;
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示"); ;
                return;
            }

            if (oBillOld.AbandonCancelltion(iHMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反作废成功!", "提示");
            }
            else
            {
                MessageBox.Show("反作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Only horizontal scrolling recomputes totals. Vertical scrolling leaves the sum grid
            // as it is.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                Total();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Sub_FastQuery();
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports grdMain through the shared helper, using the window caption as the title.
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This "CSV" menu item calls the shared helper's DataGridViewToExcel2, passing the
            // caption both as file name and as title. The local method of the same name is not
            // used here.
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }


        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns both timers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. timer2 starts enabled, and the preview-export, direct export, new,
        /// audit, unaudit, void and restore buttons start hidden, as do grdPrint, grdSub1,
        /// txtHInnerBillNo and label4.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MES_StationEntrustOutBillList));
            this.pPic = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtHOrderProcNO = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHLotNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHMaterID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbljl = new System.Windows.Forms.Label();
            this.lbldj = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.txtHInnerBillNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.yc = new System.Windows.Forms.ToolStripButton();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.sx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.dj = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.zf = new System.Windows.Forms.ToolStripButton();
            this.zc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.grdSub1 = new System.Windows.Forms.DataGridView();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.eXCELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPic.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSub1)).BeginInit();
            this.SuspendLayout();
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.btnOK);
            this.pPic.Controls.Add(this.txtHOrderProcNO);
            this.pPic.Controls.Add(this.label5);
            this.pPic.Controls.Add(this.txtHLotNo);
            this.pPic.Controls.Add(this.label3);
            this.pPic.Controls.Add(this.txtHMaterID);
            this.pPic.Controls.Add(this.label2);
            this.pPic.Controls.Add(this.label1);
            this.pPic.Controls.Add(this.txtHBillNo);
            this.pPic.Controls.Add(this.panel1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 62);
            this.pPic.Margin = new System.Windows.Forms.Padding(4);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1637, 66);
            this.pPic.TabIndex = 15;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(1118, 20);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(97, 30);
            this.btnOK.TabIndex = 30;
            this.btnOK.Text = "快速查询";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtHOrderProcNO
            // 
            this.txtHOrderProcNO.Location = new System.Drawing.Point(353, 21);
            this.txtHOrderProcNO.Margin = new System.Windows.Forms.Padding(4);
            this.txtHOrderProcNO.Name = "txtHOrderProcNO";
            this.txtHOrderProcNO.Size = new System.Drawing.Size(125, 25);
            this.txtHOrderProcNO.TabIndex = 29;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(247, 26);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 15);
            this.label5.TabIndex = 28;
            this.label5.Text = "订单跟踪号：";
            // 
            // txtHLotNo
            // 
            this.txtHLotNo.Location = new System.Drawing.Point(985, 23);
            this.txtHLotNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHLotNo.Name = "txtHLotNo";
            this.txtHLotNo.Size = new System.Drawing.Size(125, 25);
            this.txtHLotNo.TabIndex = 19;
            this.txtHLotNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHLotNo_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(488, 24);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 15);
            this.label3.TabIndex = 21;
            this.label3.Text = "产品：";
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.Location = new System.Drawing.Point(550, 21);
            this.txtHMaterID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new System.Drawing.Size(125, 25);
            this.txtHMaterID.TabIndex = 20;
            this.txtHMaterID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHMaterID_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(689, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 18;
            this.label2.Text = "单据号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(910, 26);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.TabIndex = 12;
            this.label1.Text = "流转卡号：";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.Location = new System.Drawing.Point(770, 21);
            this.txtHBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(125, 25);
            this.txtHBillNo.TabIndex = 13;
            this.txtHBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHBillNo_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1352, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(285, 66);
            this.panel1.TabIndex = 7;
            // 
            // lbljl
            // 
            this.lbljl.AutoSize = true;
            this.lbljl.Location = new System.Drawing.Point(32, 38);
            this.lbljl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbljl.Name = "lbljl";
            this.lbljl.Size = new System.Drawing.Size(15, 15);
            this.lbljl.TabIndex = 1;
            this.lbljl.Text = " ";
            // 
            // lbldj
            // 
            this.lbldj.AutoSize = true;
            this.lbldj.Location = new System.Drawing.Point(32, 15);
            this.lbldj.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldj.Name = "lbldj";
            this.lbldj.Size = new System.Drawing.Size(0, 15);
            this.lbldj.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(16, 19);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(180, 27);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "委外接收列表";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHInnerBillNo
            // 
            this.txtHInnerBillNo.Location = new System.Drawing.Point(901, 285);
            this.txtHInnerBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.Size = new System.Drawing.Size(125, 25);
            this.txtHInnerBillNo.TabIndex = 27;
            this.txtHInnerBillNo.Visible = false;
            this.txtHInnerBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHInnerBillNo_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(830, 163);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 15);
            this.label4.TabIndex = 26;
            this.label4.Text = "送货单号：";
            this.label4.Visible = false;
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.dc,
            this.yc,
            this.dy,
            this.yl,
            this.toolStripSeparator2,
            this.cx,
            this.sx,
            this.toolStripSeparator1,
            this.sc,
            this.xz,
            this.dj,
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
            this.toolStripSeparator6,
            this.zf,
            this.zc,
            this.toolStripSeparator4,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator9,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator8});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1637, 62);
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
            this.dc.Size = new System.Drawing.Size(56, 47);
            this.dc.Text = "预览引出";
            this.dc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dc.Visible = false;
            this.dc.Click += new System.EventHandler(this.dc_Click);
            // 
            // yc
            // 
            this.yc.AutoSize = false;
            this.yc.Image = ((System.Drawing.Image)(resources.GetObject("yc.Image")));
            this.yc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yc.ImageTransparentColor = System.Drawing.Color.White;
            this.yc.Name = "yc";
            this.yc.Size = new System.Drawing.Size(56, 47);
            this.yc.Text = "直接引出";
            this.yc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yc.Visible = false;
            this.yc.Click += new System.EventHandler(this.yc_Click);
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
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 62);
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
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 62);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(36, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Click += new System.EventHandler(this.sc_Click);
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
            this.xz.Visible = false;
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
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 62);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = ((System.Drawing.Image)(resources.GetObject("sh.Image")));
            this.sh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new System.Drawing.Size(36, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sh.Visible = false;
            this.sh.Click += new System.EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = ((System.Drawing.Image)(resources.GetObject("qsh.Image")));
            this.qsh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new System.Drawing.Size(36, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qsh.Visible = false;
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 62);
            this.toolStripSeparator6.Visible = false;
            // 
            // zf
            // 
            this.zf.AutoSize = false;
            this.zf.Image = ((System.Drawing.Image)(resources.GetObject("zf.Image")));
            this.zf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zf.Name = "zf";
            this.zf.Size = new System.Drawing.Size(35, 47);
            this.zf.Text = "作废";
            this.zf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.zf.Visible = false;
            this.zf.Click += new System.EventHandler(this.zf_Click);
            // 
            // zc
            // 
            this.zc.AutoSize = false;
            this.zc.Image = ((System.Drawing.Image)(resources.GetObject("zc.Image")));
            this.zc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zc.Name = "zc";
            this.zc.Size = new System.Drawing.Size(35, 47);
            this.zc.Text = "正常";
            this.zc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.zc.Visible = false;
            this.zc.Click += new System.EventHandler(this.zc_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 62);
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
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 62);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 62);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(73, 59);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 62);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(73, 59);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 62);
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
            this.grdMain.Location = new System.Drawing.Point(0, 128);
            this.grdMain.Margin = new System.Windows.Forms.Padding(4);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1637, 507);
            this.grdMain.TabIndex = 19;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DblClick);
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(1029, 182);
            this.grdPrint.Margin = new System.Windows.Forms.Padding(4);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(33, 30);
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
            this.grdSum.Location = new System.Drawing.Point(0, 635);
            this.grdSum.Margin = new System.Windows.Forms.Padding(4);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1637, 24);
            this.grdSum.TabIndex = 47;
            // 
            // grdSub1
            // 
            this.grdSub1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSub1.Location = new System.Drawing.Point(725, 471);
            this.grdSub1.Margin = new System.Windows.Forms.Padding(4);
            this.grdSub1.Name = "grdSub1";
            this.grdSub1.RowTemplate.Height = 23;
            this.grdSub1.Size = new System.Drawing.Size(61, 50);
            this.grdSub1.TabIndex = 48;
            this.grdSub1.Visible = false;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eXCELToolStripMenuItem,
            this.cSVToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(53, 59);
            this.toolStripDropDownButton1.Text = "引出";
            this.toolStripDropDownButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // eXCELToolStripMenuItem
            // 
            this.eXCELToolStripMenuItem.Name = "eXCELToolStripMenuItem";
            this.eXCELToolStripMenuItem.Size = new System.Drawing.Size(181, 26);
            this.eXCELToolStripMenuItem.Text = "EXCEL";
            this.eXCELToolStripMenuItem.Click += new System.EventHandler(this.eXCELToolStripMenuItem_Click);
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            this.cSVToolStripMenuItem.Size = new System.Drawing.Size(181, 26);
            this.cSVToolStripMenuItem.Text = "CSV";
            this.cSVToolStripMenuItem.Click += new System.EventHandler(this.cSVToolStripMenuItem_Click);
            // 
            // MES_StationEntrustOutBillList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1637, 659);
            this.Controls.Add(this.grdSub1);
            this.Controls.Add(this.txtHInnerBillNo);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MES_StationEntrustOutBillList";
            this.Text = "委外接收列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MES_StationEntrustOutBillList_Load);
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSub1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
