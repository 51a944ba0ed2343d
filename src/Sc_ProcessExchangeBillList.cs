/*
 * Lists process exchange bills (the caption text is 工序流转卡) by querying the database view ViewName
 * and binding the result to grdMain. The WHERE clause is built from the quick-filter fields, or
 * from the query-condition dialog, plus a fragment from DBUtility.Xt_BaseBillFun.Sub_SQLWhere.
 * Display then redraws bill separators, count labels and the totals row in grdSum. Toolbar and
 * menu actions read hmainid from the current row and load that bill through the DAL classes, then
 * either open an edit, split or rework dialog or run a check, close or void call. frmCondition
 * must exist before any Display call, which is why Load creates it. Reloads are deferred through
 * timer1 and timer2. sDlgWhere holds the quick-filter clause only while Display runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using System.IO.Ports;
using DAL;
using Model;
using System.Collections.Generic;
using gregn6Lib;


namespace WorkM
{
    public partial class Sc_ProcessExchangeBillList : Form
    {
        /// <summary>
        /// Query-condition dialog. Display reads its SqlStr, txtFrozenCol and cmbHComplete, so it
        /// must be non-null before any query. Load creates it, and each click on the query button
        /// replaces it.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;        
        /// <summary>
        /// Used both as the FROM target of the default query and as the table name passed to
        /// RunProcReturn.
        /// </summary>
        public const string ViewName = "h_v_Sc_ProcessExchangeBillList";
        /// <summary>
        /// Passed as sBillName to the print-template dialog for the set, print and preview buttons.
        /// </summary>
        public const string ModName = "3772";
        /// <summary>
        /// Right keys checked through ClsPub.Security_Log. In the shown code, delete and void use
        /// the Delete key, check and uncheck use the Check key, and close and reopen use the Close
        /// key.
        /// </summary>
        public const string ModRightName = "Sc_ProcessExchangeBill";
        public const string ModRightNameEdit = "Sc_ProcessExchangeBill_Edit";
        public const string ModRightNameCheck = "Sc_ProcessExchangeBill_Check";
        public const string ModRightNameClose = "Sc_ProcessExchangeBill_Close";
        public const string ModRightNameDelete = "Sc_ProcessExchangeBill_Delete";
        public const string ModRightNameMoney = "Sc_ProcessExchangeBill_Money";
        public const string ModRightNameQty = "Sc_ProcessExchangeBill_Qty";

        public Sc_ProcessExchangeBill oFrm;
        public string ModCaption = "工序流转卡";
        DAL.ClsSc_ProcessExchangeBill oBill = new DAL.ClsSc_ProcessExchangeBill();


        private GridppReport Report;  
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
        /// Setting Enabled to true schedules one reload on the next tick. Refresh uses it, and so
        /// does any child dialog that reports BillChange.
        /// </summary>
        public Timer timer1;
        /// <summary>
        /// Extra WHERE fragment that Display appends after the Sub_SQLWhere fragment. Sub_FastQuery
        /// sets it just before calling Display and clears it right after.
        /// </summary>
        public string sDlgWhere = "";
        private ToolStripButton sx;
        private ToolStripButton dj;
        private ToolStripButton xz;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator8;
        private DataGridView grdMain;
        /// <summary>
        /// Computes column totals of grdMain into grdSum. Load wires both grids into it.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        /// <summary>
        /// Index of the first visible row, taken from vertical scroll events. GraphicsGrid paints
        /// row lines from this row through the next 50.
        /// </summary>
        public int iTopRow = 0;
        private Panel panel1;
        private Label lbljl;
        private Label lbldj;
        /// <summary>
        /// Hidden grid handed to the report fill routine when a print template fetches records.
        /// </summary>
        private DataGridView grdPrint;
        private DataGridView grdSum;
        private ToolStripButton dc;
        private ToolStripButton shc;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton set;
        private ToolStripButton dy;
        private ToolStripButton xc;
        /// <summary>
        /// Enabled in the designer, so it ticks once after the form opens and runs the first query.
        /// </summary>
        public Timer timer2;
        /// <summary>
        /// First displayed row saved on vertical scroll and restored by Display after the grid is
        /// rebound.
        /// </summary>
        private int _ScrollValue = 0;
        private ToolStripSeparator toolStripSeparator5;
        private GroupBox groupBox1;
        private ComboBox cmbHStatus;
        private Label label5;
        private DateTimePicker dtpHBDate;
        private Label label2;
        private TextBox txtHMaterID;
        private DateTimePicker dtpHEDate;
        private Label label4;
        private Label label1;
        private Button btnOK;
        private TextBox txtHBillNo;
        private Label label3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton cf;
        private ToolStripButton fg;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton yc;
        private ToolStripSeparator toolStripSeparator13;
        private TextBox txtHDeptName;
        private Label label6;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem eXCELToolStripMenuItem;
        private ToolStripMenuItem cSVToolStripMenuItem;

        public Sc_ProcessExchangeBillList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies the saved column layout for this form name to grdMain. Every timer1 reload calls
        /// it before querying.
        /// </summary>
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(this.grdMain, this.Name);
        }

        //显示单据列表
        private void Display()
        {
            // Rebuilds the list from the database, keeping the selected row index and scroll
            // position when the new result still has enough rows.
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            DataSet DS;
            String SQLStr = "";
            String sSQlWhere = "";

            // Sub_SQLWhere fills sSQlWhere by reference. It is appended before sDlgWhere, so both
            // fragments must start with " and ".
            DBUtility.Xt_BaseBillFun.Sub_SQLWhere(ref sSQlWhere);

            // With no condition-dialog SQL, the default query uses "Where 1=1" so every appended
            // fragment can begin with " and ". Otherwise the dialog's SqlStr is the base, and the
            // fragments are appended to it directly.
            if (frmCondition.SqlStr.Trim().Length == 0)
            {
                // Rows are sorted by bill number descending, then by hsubid within each bill
                // number.
                SQLStr = "Select * from "
                        + ViewName + " Where 1=1 " + sSQlWhere + sDlgWhere + " order by 单据号 desc,hsubid  "; 
            }
            else
            {
                SQLStr = frmCondition.SqlStr + sSQlWhere + sDlgWhere + " order by 单据号 desc,hsubid ";
            }

            // A null DataSet means the query failed. The reason is left in ClsPub.sExeReturnInfo
            // and is added to the message, and the grid keeps its old data.
            DS = oCN.RunProcReturn(SQLStr, ViewName, ref ClsPub.sExeReturnInfo);

            if (DS == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }


            // Frozen columns are released before rebinding. DisplayGrid freezes them again below,
            // using the count typed in the condition dialog.
            DBUtility.Xt_BaseBillFun.CancelFrozenCol(this.grdMain);

            // The current row index is captured before DataSource is replaced, because rebinding
            // resets the current row.
            int scrollIndex = 0;
            if (this.grdMain.CurrentRow != null)
            {
                scrollIndex = this.grdMain.CurrentRow.Index;
            }

            this.grdMain.DataSource = DS.Tables[0].DefaultView;
            // The saved scroll row is restored only if it still exists. For example, a saved value
            // of 120 with only 80 new rows leaves the scroll at the top, because an out-of-range
            // FirstDisplayedScrollingRowIndex would throw.
            if (this.grdMain.Rows.Count > _ScrollValue)
            {
                grdMain.FirstDisplayedScrollingRowIndex = _ScrollValue;
            }

            // The same row index is selected again if it still fits. After a reload this may be a
            // different bill.
            if (this.grdMain.Rows.Count > 0 && this.grdMain.Rows.Count > scrollIndex)
            {
                this.grdMain.Rows[scrollIndex].Selected = true;
            }

            String s_TotalCols;
            // GetTotalCols returns a comma-separated list of columns to total. The split list
            // tells oSumGrid which columns to sum.
            s_TotalCols = DBUtility.Gy_BaseFun.GetTotalCols(DS);
            string[] list = s_TotalCols.Split(Convert.ToChar(","));
            this.oSumGrid.BuildTotalCols(list);


            // The frozen-column count is read through ClsPub.isInt from the dialog text. The
            // dialog's completion choice is passed to both DisplayGrid and GraphLine.
            int iNeedFrozenCols = ClsPub.isInt(this.frmCondition.txtFrozenCol.Text);
            string sComplete = this.frmCondition.cmbHComplete.Text;
            DBUtility.Xt_BaseBillFun.DisplayGrid(this.grdMain, this.Name, sComplete, iNeedFrozenCols);
            // Separator lines and count labels come after the layout is applied. Totals come last,
            // so grdSum matches the final columns.
            GraphLine();

            Total();
        }

        //timer1处理
        private void timer1_Tick(System.Object sender, System.EventArgs e)
        {
            // The timer is switched off before the reload so one refresh request reloads once.
            // Refresh, and any dialog that reports BillChange, re-runs the quick filter with the
            // current field values, unless sDlgWhere was set from outside this form.
            timer1.Enabled = false;
            initGrid();
            if (this.sDlgWhere == "")
            {
                Sub_FastQuery();
            }
            else
            {
                Display();
            }
        }

        //退出按钮
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //刷新按钮
        private void sx_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = true;
        }

        //单据按钮
        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        //显示单据
        private void Sub_ShowBill()
        {
            // Opens the current row's bill read-only in Browse mode. If the dialog reports a
            // change, the list reloads through timer1.
            Int64 hmainid = 0;
            // A missing current row or a zero hmainid returns without any message.
            if (grdMain.CurrentRow == null) return;
            hmainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hmainid == 0) return;
            DAL.ClsSc_ProcessExchangeBill oBill = new DAL.ClsSc_ProcessExchangeBill();
            if (oBill.ShowBill(hmainid, ref ClsPub.sExeReturnInfo))
            {
                oFrm = new Sc_ProcessExchangeBill();
                oFrm.BillStatus = ClsPub.Enum_BillStatus.Browse;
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

        //得到一个栏位的值
        private int Fun_GetCol(String sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        private void Sc_ProcessExchangeBillList_Load(object sender, EventArgs e)
        {
            // Created here because timer2's first tick leads to Display, which reads frmCondition.
            frmCondition = new DBUtility.frmBillQueryCondition_New();

            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;

            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;

            this.initGrid();
            // Both date pickers default to today. Their filters apply only while the picker's
            // check box is ticked, and status 全部 adds no status filter.
            this.dtpHBDate.Value = DateTime.Today;
            this.dtpHEDate.Value = DateTime.Today;
            this.cmbHStatus.Text = "全部";
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// A fresh condition dialog is built each time. SetCondition clears Tag, so only a dialog
        /// that sets Tag to "OK" triggers a query. The quick-filter fields are then combined with
        /// the dialog's SqlStr.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Sub_FastQuery();
            }

        }

        /// <summary>
        /// Prepares the condition dialog: Tag is reset to "" and the view and form name are passed
        /// in, so the dialog knows which columns to offer.
        /// </summary>
        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

 

        private void xz_Click(object sender, EventArgs e)
        {
            oFrm = new Sc_ProcessExchangeBill();
            oFrm.ShowDialog();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        //删除单据
        private void Sub_DeleteBill()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;
            Int64 hmainid = 0;
            if (grdMain.CurrentRow == null) return;
            hmainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hmainid == 0) return;
            DAL.ClsSc_ProcessExchangeBill oBill = new DAL.ClsSc_ProcessExchangeBill();
            if (oBill.ShowBill(hmainid, ref ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HBillStatus > 1)
                {
                    MessageBox.Show("单据当前处于不能删除状态,不能删除！", "提示");
                }
                else if (oBill.omodel.HChecker != "")
                {
                    MessageBox.Show("单据已经审核,不能删除！", "提示");
                }
                else
                {
                    if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        if (!oBill.DeleteBill(oBill.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                        {
                            MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                        }
                        else
                        {
                            // The reload runs Display directly. At this point sDlgWhere is
                            // normally empty, so the quick-filter fields are not applied to this
                            // reload.
                            Display();
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }

        //精确过滤
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Disabled first so the timer runs once. With no pending sDlgWhere it runs the quick
            // filter; otherwise timer1 does the reload.
            timer2.Enabled = false;
            if (this.sDlgWhere == "")
            {
                Sub_FastQuery();
            }
            else
            {
                this.timer1.Enabled = true;
            }
        }

        //保存列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //恢复默认
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        //画线
        private void GraphLine()
        {
            // Passes the hmainid and hsubid column indexes to the helper. The helper draws bill
            // boundaries and returns the bill count in SumBill. The second label shows the raw row
            // count, so one bill with three lines adds 1 to the first label and 3 to the second.
            int col1 = Fun_GetCol("hmainid");
            int col2 = Fun_GetCol("hsubid");
            string sComplete = this.frmCondition.cmbHComplete.Text;
            Int64 SumBill = 0;
            DBUtility.Xt_BaseBillFun.GraphLine(grdMain, col1, col2, sComplete, ref SumBill);
            this.lbldj.Text = "查询出 " + SumBill.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";
        }

        //审核
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        //单据审核
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;

            Int64 hmainid = 0;
            if (grdMain.CurrentRow == null) return;
            hmainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hmainid == 0) return;
            DAL.ClsSc_ProcessExchangeBill oBill = new DAL.ClsSc_ProcessExchangeBill();
            if (oBill.ShowBill(hmainid, ref ClsPub.sExeReturnInfo))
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
            if (oBill.CheckBill(hmainid, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        //单据反审核
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;

            Int64 hmainid = 0;
            if (grdMain.CurrentRow == null) return;
            hmainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hmainid == 0) return;
            DAL.ClsSc_ProcessExchangeBill oBill = new DAL.ClsSc_ProcessExchangeBill();
            if (oBill.ShowBill(hmainid, ref ClsPub.sExeReturnInfo))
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
            if (oBill.AbandonCheck(hmainid, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        //反审核
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        /// <summary>
        /// Runs on every grdMain Paint. It draws the grid, then the row lines from iTopRow to
        /// iTopRow + 50 using the hmainid column.
        /// </summary>
        private void GraphicsGrid()
        {

            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
            DBUtility.Xt_BaseBillFun.GraphicsRowGrid(grdMain, iTopRow, iTopRow + 50, Fun_GetCol("hmainid"));

        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        private void Total()
        {
            // Totals are skipped when the grid has no rows or no columns, and the totals row is
            // cleared.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                // SetGridsum prepares grdSum against the current grdMain columns before Total
                // fills in the sums.
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
            else
            {
                grdSum.Rows.Clear();
            }
        }

        /// <summary>
        /// Column resizing and mouse-up both recompute the totals, so grdSum follows the main
        /// grid's layout.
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
        /// Exports grdMain, using the window text as both the title and the file name argument.
        /// </summary>
        private void dc_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.Data2Excel(this.Text, this.grdMain, this.Text);
        }

        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oOpen = new BLL.Gy_OpenTmp();
            oOpen.sBillName = ModName;
            oOpen.sBillModel = ModCaption;
            oOpen.ShowDialog();
        }

        /// <summary>
        /// Printing happens only when the template dialog returns OK. The chosen template name is
        /// loaded by Sub_SetReport before Print(true) is called.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oOpen = new BLL.Gy_OpenTmp();
            oOpen.sBillName = ModName;
            oOpen.sBillModel = ModCaption;
            oOpen.ShowDialog();
            if (oOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpen.sOpenTmp);
                Report.Print(true);
            }            
            
        }

        /// <summary>
        /// Works the same as printing, except that it shows a preview of the chosen template.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oOpen = new BLL.Gy_OpenTmp();
            oOpen.sBillName = ModName;
            oOpen.sBillModel = ModCaption;
            oOpen.ShowDialog();
            if (oOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpen.sOpenTmp);
                Report.PrintPreview(true);
            }            
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created on every print or preview. For a template named "A",
            // the file loaded is AppPath + "/PrintTmp/A.grf". The FetchRecord handler is attached
            // to this new instance only.
            Report = new GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// When the report asks for records, it is filled from grdMain through the hidden grdPrint
        /// grid.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            BLL.Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, 0);
        }


        //关闭单据
        private void Sub_CloseBill()
        {
            // Closing passes hmainid straight to CloseBill, without loading the bill first. Any
            // status rules are left to the DAL call, whose reason appears in the failure message.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;

            Int64 hmainid = 0;
            if (grdMain.CurrentRow == null) return;
            hmainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hmainid == 0) return;
            DAL.ClsSc_ProcessExchangeBill oBill = new DAL.ClsSc_ProcessExchangeBill();
            if (oBill.CloseBill(hmainid, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("关闭成功!", "提示");
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        //单据反关闭
        private void Sub_Cancel()
        {
            // Reopening uses the same Close right and, like closing, calls the DAL without loading
            // the bill first.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;

            Int64 hmainid = 0;
            if (grdMain.CurrentRow == null) return;
            hmainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hmainid == 0) return;
            DAL.ClsSc_ProcessExchangeBill oBill = new DAL.ClsSc_ProcessExchangeBill();
            if (oBill.CancelClose(hmainid, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反关闭成功!", "提示");
            }
            else
            {
                MessageBox.Show("反关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        //作废
        private void Sub_Cancelltion()
        {
            // Voiding is gated by the Delete right and calls Cancelltion directly with the row's
            // hmainid.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;

            Int64 hmainid = 0;
            if (grdMain.CurrentRow == null) return;
            hmainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hmainid == 0) return;
            DAL.ClsSc_ProcessExchangeBill oBill = new DAL.ClsSc_ProcessExchangeBill();
            if (oBill.Cancelltion(hmainid, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("作废成功!", "提示");
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        //反作废
        private void Sub_AbandonCancelltion()
        {
            // Undoing a void uses the Delete right as well and shows the DAL's reason on failure.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;

            Int64 hmainid = 0;
            if (grdMain.CurrentRow == null) return;
            hmainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hmainid == 0) return;
            DAL.ClsSc_ProcessExchangeBill oBill = new DAL.ClsSc_ProcessExchangeBill();
            if (oBill.AbandonCancelltion(hmainid, ref ClsPub.sExeReturnInfo))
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
            // After the hide-columns dialog closes, HideGridView applies the hidden-column
            // settings stored for this form name under AppPath.
            BLL.Gy_GridView_Hide ogrdBase = new BLL.Gy_GridView_Hide();
            ogrdBase.KeyItem = this.Name;
            ogrdBase.oGrd = this.grdMain;
            ogrdBase.ShowDialog();
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }

        /// <summary>
        /// Each of these menu handlers forwards to the matching state routine. None of those
        /// routines reloads the grid.
        /// </summary>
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
            // Only vertical scrolling is tracked. The new value feeds both the paint range and the
            // scroll restore after a reload.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;
            }
        }

        #region 快速查询

        private void btnOK_Click(object sender, EventArgs e)
        {
            Sub_FastQuery();
        }

        /// <summary>
        /// Doubles single quotes so typed text stays inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string Fun_SqlText(string sValue)
        {
            return sValue.Replace("'", "''");
        }

        private void Sub_FastQuery()
        {
           // Builds the quick-filter fragment, with every clause starting with " and ". For
           // example, status 已审核 with bill number A1 gives " and 审核人<>''  and 任务单号 like '%A1%'".
           String SQLWHERE = "";
            // Status 全部 or an empty choice adds nothing. Each other status tests whether the
            // checker or closer column is empty.
            if (this.cmbHStatus.Text != "全部" && this.cmbHStatus.Text != "")
            {
                if (this.cmbHStatus.Text == "未审核")
                {
                    SQLWHERE += " and 审核人='' ";
                }
                if (this.cmbHStatus.Text == "已审核")
                {
                    SQLWHERE += " and 审核人<>'' ";
                }
                if (this.cmbHStatus.Text == "未关闭")
                {
                    SQLWHERE += " and 关闭人='' ";
                }
                if (this.cmbHStatus.Text == "已关闭")
                {
                    SQLWHERE += " and 关闭人<>'' ";
                }
            }
            if (this.dtpHBDate.Checked)
            {
                // Dates are written with ToShortDateString, so the literal follows the current
                // culture's short date format.
                SQLWHERE = SQLWHERE + " and 日期>='" + dtpHBDate.Value.ToShortDateString() + "'";
            }
            if (this.dtpHEDate.Checked)
            {
                SQLWHERE = SQLWHERE + " and 日期<='" + dtpHEDate.Value.ToShortDateString() + "'";
            }
            if (this.txtHBillNo.Text.Trim() != "")
            {
                SQLWHERE = SQLWHERE + " and 任务单号 like '%" + Fun_SqlText(txtHBillNo.Text) + "%'";
            }
            if (this.txtHMaterID.Text.Trim() != "")
            {
                // The material text matches the product code, the product name or the spec, any
                // one being enough.
                SQLWHERE = SQLWHERE + " and  (产品代码 like '%" + Fun_SqlText(txtHMaterID.Text.Trim()) + "%' or 产品 like '%" + Fun_SqlText(txtHMaterID.Text.Trim()) + "%' or 规格型号 like '%" + Fun_SqlText(txtHMaterID.Text.Trim()) + "%') ";
            }
            if (this.txtHDeptName.Text.Trim() != "")
            {
                SQLWHERE = SQLWHERE + " and  (生产车间 like '%" + Fun_SqlText(txtHDeptName.Text.Trim()) + "%') ";
            }

            // The fragment lives in sDlgWhere only for this one Display call. It is cleared
            // afterward so later reloads rebuild it from the fields.
            sDlgWhere = SQLWHERE;            
            Display();
            sDlgWhere = "";
        }
        
        #endregion

        /// <summary>
        /// Loads the current bill and opens the split form in Add mode with the loaded bill as
        /// BillOld. A reported change triggers a timer1 reload.
        /// </summary>
        private void cf_Click(object sender, EventArgs e)
        {
            Int64 hmainid = 0;
            if (grdMain.CurrentRow == null) return;
            hmainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hmainid == 0) return;
            DAL.ClsSc_ProcessExchangeBill oBill = new DAL.ClsSc_ProcessExchangeBill();
            if (oBill.ShowBill(hmainid, ref ClsPub.sExeReturnInfo))
            {
                Sc_ProcessExchangeBill_CF oFrm = new Sc_ProcessExchangeBill_CF();
                oFrm.BillStatus = ClsPub.Enum_BillStatus.Add;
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

        private void txtHBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the bill-number box runs the quick filter.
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

        //返工
        private void fg_Click(object sender, EventArgs e)
        {
            // The rework form loads the row's hmainid through ClsSc_ProcessExchangeBackBill and
            // gets the same id as HSourceInterID. It opens in Add mode and reloads the list on
            // change.
            Int64 hmainid = 0;
            if (grdMain.CurrentRow == null) return;
            hmainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hmainid == 0) return;
            DAL.ClsSc_ProcessExchangeBackBill oBill = new DAL.ClsSc_ProcessExchangeBackBill();
            if (oBill.ShowBill(hmainid, ref ClsPub.sExeReturnInfo))
            {
                Sc_ProcessExchangeBackBill oFrm = new Sc_ProcessExchangeBackBill();
                oFrm.BillStatus = ClsPub.Enum_BillStatus.Add;
                oFrm.BillOld = oBill;
                oFrm.HSourceInterID = hmainid;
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
        /// This handler is the one the designer wires to the hide-columns button. Its body matches
        /// yc_Click.
        /// </summary>
        private void yc_Click_1(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide ogrdBase = new BLL.Gy_GridView_Hide();
            ogrdBase.KeyItem = this.Name;
            ogrdBase.oGrd = this.grdMain;
            ogrdBase.ShowDialog();
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }


        /// <summary>
        /// The CSV menu item exports through DataGridViewToExcel2, and the EXCEL item below uses
        /// DataToExcel.
        /// </summary>
        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components owned by the designer container, such as the two timers, are released
            // here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ProcessExchangeBillList));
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
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.fg = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.cf = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.yc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtHDeptName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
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
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.eXCELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.pPic.Location = new System.Drawing.Point(0, 62);
            this.pPic.Margin = new System.Windows.Forms.Padding(4);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1296, 50);
            this.pPic.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1011, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(285, 50);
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
            this.lblCaption.Location = new System.Drawing.Point(16, 12);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(124, 27);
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
            this.toolStripDropDownButton1,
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
            this.toolStripSeparator4,
            this.fg,
            this.toolStripSeparator12,
            this.cf,
            this.toolStripSeparator5,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator9,
            this.yc,
            this.toolStripSeparator13,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator8});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1296, 62);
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
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 62);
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
            this.xc.Click += new System.EventHandler(this.xc_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 62);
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
            this.dj.Visible = false;
            this.dj.Click += new System.EventHandler(this.dj_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 62);
            // 
            // fg
            // 
            this.fg.AutoSize = false;
            this.fg.Image = ((System.Drawing.Image)(resources.GetObject("fg.Image")));
            this.fg.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fg.Name = "fg";
            this.fg.Size = new System.Drawing.Size(35, 47);
            this.fg.Text = "返工";
            this.fg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fg.Visible = false;
            this.fg.Click += new System.EventHandler(this.fg_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 62);
            this.toolStripSeparator12.Visible = false;
            // 
            // cf
            // 
            this.cf.AutoSize = false;
            this.cf.Image = ((System.Drawing.Image)(resources.GetObject("cf.Image")));
            this.cf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cf.Name = "cf";
            this.cf.Size = new System.Drawing.Size(35, 47);
            this.cf.Text = "拆分";
            this.cf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cf.Click += new System.EventHandler(this.cf_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 62);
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
            // yc
            // 
            this.yc.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.yc.Image = ((System.Drawing.Image)(resources.GetObject("yc.Image")));
            this.yc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yc.ImageTransparentColor = System.Drawing.Color.White;
            this.yc.Name = "yc";
            this.yc.Size = new System.Drawing.Size(58, 59);
            this.yc.Text = "隐藏列";
            this.yc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yc.Click += new System.EventHandler(this.yc_Click_1);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 62);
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
            this.grdMain.Location = new System.Drawing.Point(0, 196);
            this.grdMain.Margin = new System.Windows.Forms.Padding(4);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1296, 444);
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
            this.grdSum.Location = new System.Drawing.Point(0, 640);
            this.grdSum.Margin = new System.Windows.Forms.Padding(4);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1296, 24);
            this.grdSum.TabIndex = 47;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Lavender;
            this.groupBox1.Controls.Add(this.txtHDeptName);
            this.groupBox1.Controls.Add(this.label6);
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
            this.groupBox1.Location = new System.Drawing.Point(0, 112);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(1296, 84);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            // 
            // txtHDeptName
            // 
            this.txtHDeptName.Location = new System.Drawing.Point(868, 12);
            this.txtHDeptName.Margin = new System.Windows.Forms.Padding(4);
            this.txtHDeptName.Name = "txtHDeptName";
            this.txtHDeptName.Size = new System.Drawing.Size(153, 25);
            this.txtHDeptName.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(780, 16);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "车    间：";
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
            this.cmbHStatus.Location = new System.Drawing.Point(68, 32);
            this.cmbHStatus.Margin = new System.Windows.Forms.Padding(4);
            this.cmbHStatus.Name = "cmbHStatus";
            this.cmbHStatus.Size = new System.Drawing.Size(107, 23);
            this.cmbHStatus.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 36);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 15);
            this.label5.TabIndex = 9;
            this.label5.Text = "状态：";
            // 
            // dtpHBDate
            // 
            this.dtpHBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBDate.Location = new System.Drawing.Point(280, 15);
            this.dtpHBDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHBDate.Name = "dtpHBDate";
            this.dtpHBDate.ShowCheckBox = true;
            this.dtpHBDate.Size = new System.Drawing.Size(161, 25);
            this.dtpHBDate.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(188, 21);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "开始日期：";
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.Location = new System.Drawing.Point(552, 51);
            this.txtHMaterID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new System.Drawing.Size(215, 25);
            this.txtHMaterID.TabIndex = 5;
            this.txtHMaterID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHMaterID_KeyDown);
            // 
            // dtpHEDate
            // 
            this.dtpHEDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEDate.Location = new System.Drawing.Point(280, 49);
            this.dtpHEDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHEDate.Name = "dtpHEDate";
            this.dtpHEDate.ShowCheckBox = true;
            this.dtpHEDate.Size = new System.Drawing.Size(161, 25);
            this.dtpHEDate.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(465, 54);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "物    料：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(464, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "任务单号：";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(871, 48);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(153, 30);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "快速过滤";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.Location = new System.Drawing.Point(552, 14);
            this.txtHBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(215, 25);
            this.txtHBillNo.TabIndex = 4;
            this.txtHBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHBillNo_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(195, 55);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "结束日期：";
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
            // Sc_ProcessExchangeBillList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1296, 664);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grdPrint);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Sc_ProcessExchangeBillList";
            this.Text = "工序流转卡列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Sc_ProcessExchangeBillList_Load);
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

        #endregion
    }
}
