/*
 * A list window for production report bills: it queries a database view, shows the rows in
 * grdMain, and runs actions on the bill under the cursor (open, delete, check, uncheck, close,
 * reopen, void, unvoid). Display picks one of two queries. When sDlgWhere is empty it uses the SQL
 * built by the condition dialog. Otherwise it selects directly from the view with sDlgWhere
 * appended, and Sub_FastQuery sets that field only for the length of one Display call. After
 * loading, the grid is restored to its old scroll position and selection, bills are outlined and
 * counted, and a totals grid is filled. The Load handler must run before any Display, because
 * Display reads frmCondition. Printing loads a template picked in a dialog and feeds it rows from
 * grdMain.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using SQLHelper;

namespace WorkM
{
    public partial class Sc_ProcExchReportList : System.Windows.Forms.Form
    {

        /// <summary>
        /// The view is used three ways: in the direct select, as the view handed to the condition
        /// dialog, and as the table name given to RunProcReturn.
        /// </summary>
        private const string ViewName = "h_v_Sc_ProcExchReportList";   //视图名

        /// <summary>
        /// Used for the window title, the caption label and the template model name in the print
        /// dialogs.
        /// </summary>
        public string ModCaption ="产量汇报单";           //窗体标题
        /// <summary>
        /// Passed as sBillName to the template dialog, so templates are looked up per module.
        /// </summary>
        public const string ModName = "3773";                          //模块名称
        public const string ModRightName = "Sc_ProcExchReport";
        public const string ModRightNameEdit = "Sc_ProcExchReport_Edit";
        /// <summary>
        /// Checked before both checking and unchecking a bill.
        /// </summary>
        public const string ModRightNameCheck = "Sc_ProcExchReport_Check";
        /// <summary>
        /// Checked before both closing and reopening a bill.
        /// </summary>
        public const string ModRightNameClose = "Sc_ProcExchReport_Close";
        /// <summary>
        /// Checked before deleting, voiding and unvoiding a bill.
        /// </summary>
        public const string ModRightNameDelete = "Sc_ProcExchReport_Delete";
        public const string ModRightNameMoney = "Sc_ProcExchReport_Money";
        public const string ModRightNameQty = "Sc_ProcExchReport_Qty";

        /// <summary>
        /// Created in Load and replaced on each query click. Display and GraphLine read its SqlStr,
        /// frozen-column text and completion combo, so it must exist before either runs.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;

        /// <summary>
        /// Kept after the dialog closes so that its BillChange flag can be read.
        /// </summary>
        public Sc_ProcExchReport_Fast oFrm;
        private DAL.ClsSc_ProcExchReport oBill = new DAL.ClsSc_ProcExchReport();

        /// <summary>
        /// When not empty, Display ignores the condition dialog and appends this text after "Where
        /// 1=1", so it must start with " and".
        /// </summary>
        public string sDlgWhere = "";     //其它窗体有条件调用时使用，主要用于生成单据时，优先级最高
        /// <summary>
        /// Linked to grdMain and grdSum in Load. Each Display rebuilds its sum columns, and then
        /// Total fills grdSum.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();

        /// <summary>
        /// First visible row, updated on vertical scroll. Painting marks rows from here to 50
        /// below.
        /// </summary>
        public int iTopRow = 0;         //草稿变红

        private gregn6Lib.GridppReport Report;
        private Panel pPic;
        private Label lblCaption;
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton cx; //查询
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tc;//退出
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Used as a one-shot deferred refresh: its tick handler disables it before doing any work.
        /// </summary>
        public Timer timer1;
        private ToolStripButton sx;
        private ToolStripButton dj;
        private ToolStripButton xz;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator8;
        private DataGridView grdMain;
        private Panel panel1;
        private Label lbljl;
        private Label lbldj;
        private DataGridView grdPrint;
        private DataGridView grdSum;
        private ToolStripButton dc;
        private ToolStripButton shc;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton set;
        private ToolStripButton dy;
        private ToolStripButton xc;
        private ToolStripSeparator toolStripSeparator11;
        public Timer timer2;
       
        /// <summary>
        /// Vertical scroll position, saved on scroll and restored after each reload.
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
        private ToolStripButton toolStripButton1;

        public Sc_ProcExchReportList()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Applies the column layout saved under this form's Name to grdMain.
        /// </summary>
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(this.grdMain, this.Name);
        }

    
        /// <summary>
        /// Loads rows into grdMain, then restores scroll and selection, applies freezing, outlines
        /// bills and recalculates totals, in that order.
        /// </summary>
        private void Display()
        {
            
            ClsCN DataBase = new ClsCN();
            DataSet oDataSet;
            String sSql = "";
            String strSqlWhere = "";

            
            // Whatever this puts into strSqlWhere is appended to both query forms below.
            Xt_BaseBillFun.Sub_SQLWhere(ref strSqlWhere);

            if (sDlgWhere == "")
            {
                // If the dialog holds no query text, nothing is loaded and the grid keeps its
                // current rows.
                if (frmCondition.SqlStr.Trim().Length == 0)
                    return;

                // Sorting by bill number descending and then hsubid keeps each bill's detail rows
                // next to each other, with higher bill numbers first.
                sSql = frmCondition.SqlStr + strSqlWhere + " order by 单据号 desc,hsubid ";
            }
            else
            {
                sSql = "Select * from " + ViewName + " Where 1=1 " + strSqlWhere + sDlgWhere + " order by 单据号 desc,hsubid ";

            }

            // On a null result the user is told to restore the filter, and the grid is left
            // unchanged.
            oDataSet = DataBase.RunProcReturn(sSql, ViewName, ref ClsPub.sExeReturnInfo);
            if (oDataSet == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                
                return;
            }

            // Frozen columns are cleared before rebinding. DisplayGrid applies the frozen-column
            // count again further down.
            Xt_BaseBillFun.CancelFrozenCol(this.grdMain);

            // The current row index is captured before the DataSource is replaced, so the same
            // position can be selected again afterwards.
            int currentindex = 0;
            if (grdMain.CurrentRow != null)
            {
                currentindex = grdMain.CurrentRow.Index;
            }
            grdMain.DataSource = oDataSet.Tables[0].DefaultView;

            //移动滚动条到原来的位置----------------------
            if (grdMain.Rows.Count > _ScrollValue)
            {
                this.grdMain.FirstDisplayedScrollingRowIndex = _ScrollValue;
            }
            // The same range guard applies to reselecting the old row index.
            if (grdMain.Rows.Count > 0 && grdMain.Rows.Count > currentindex)
            {
                grdMain.Rows[currentindex].Selected = true;      //选中原来是当前的行
            }
            //移动滚动条到原来的位置----------------------

            //--------------------------------------------
            //需要求和的收集
            //--------------------------------------------
            string Cols = "";
            // GetTotalCols returns column names as one comma-separated string. These are split and
            // handed to the sum grid as the columns to total.
            Cols = Gy_BaseFun.GetTotalCols(oDataSet);

            string[] sTotalCols = Cols.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(sTotalCols);
            //--------------------------------------------
            //需要求和的收集
            //--------------------------------------------
            //--------------------------------------------
            int frozencolnum=0;
            string scomplete="";
            // The frozen-column count is read from the dialog's text box. isInt converts the text.
            frozencolnum = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            scomplete = frmCondition.cmbHComplete.Text;
            // The order matters: DisplayGrid sets the layout, GraphLine counts bills, and Total
            // runs last so it uses the sum columns built above.
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, scomplete, frozencolnum);
            GraphLine();

            Total();
        }

        /// <summary>
        /// Disabling the timer first makes each enabling produce a single reload. Without a caller
        /// filter it runs the quick query from the top panel; otherwise it runs Display with
        /// sDlgWhere.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();
            //根据开始日期和结束日期来快速显示
            if (sDlgWhere == "")
            {
                Sub_FastQuery();
            }
            else
            {
                Display();
            }
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close(); 
        }
  
        private void sx_Click(object sender, EventArgs e)
        {
            // The refresh is deferred to timer1, which reinitialises the grid layout before
            // reloading.
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
           Sub_ShowBill();
        }
        /// <summary>
        /// Reads hmainid from the current row, loads that bill, and opens it modally in browse
        /// mode. The list reloads only if the detail form reports a change.
        /// </summary>
        private void Sub_ShowBill()
        {
           
            long hMainId = 0;

            if (grdMain.CurrentRow == null) return;

            // isLong converts the cell value. A result of 0 means the row has no usable id, and
            // the method returns.
            hMainId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainId == 0)
                return;
            
            DAL.ClsSc_ProcExchReport oBill = new DAL.ClsSc_ProcExchReport();
            if (oBill.ShowBill(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                oFrm = new Sc_ProcExchReport_Fast();
                oFrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                oFrm.BillOld = oBill;
                oFrm.ShowDialog();
                
                if (oFrm.BillChange) //单据发生了变化     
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
        /// Returns grdMain's column index for a column name. Every action uses it to find hmainid.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol,grdMain);        
        }

        /// <summary>
        /// Creates the condition dialog before any Display can run, and links the sum grid to both
        /// grids. Both date pickers start at today, and status "全部" means no status filter.
        /// </summary>
        private void Sc_ProcExchReportList_Load(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();
            this.Text =ModCaption;
            lblCaption.Text=ModCaption;
            //------------
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            initGrid();

            dtpHBDate.Value = System.DateTime.Today;
            dtpHEDate.Value = System.DateTime.Today;
            cmbHStatus.Text="全部";
            
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
       
        private void cx_Click(object sender, EventArgs e)
        {
           
            // A fresh dialog is made on each click, and SetCondition clears its Tag. Display runs
            // only if the dialog sets Tag to "OK".
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition,ViewName,this.Name);
            frmCondition .ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName ,string Name)
        {
            // The Tag is reset so that an earlier "OK" cannot count for the new dialog.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;

        }

        private void xz_Click(object sender, EventArgs e)
        {
           
            // Opens an empty bill form. The list is not reloaded when it closes.
            oFrm = new Sc_ProcExchReport_Fast();
            oFrm.ShowDialog();
        }
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        /// <summary>
        /// After the delete-right check, it loads the bill for the current row. It refuses if
        /// HBillStatus is above 1 or a checker is recorded, and otherwise deletes after the user
        /// confirms.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, Pub_Class.ClsPub.enum_AccStatus.TOneNormal, true, ClsPub.CurUserName))
            {
                return;
            }
            long hMainId = 0;

            if (grdMain.CurrentRow == null) return;

            hMainId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainId == 0)
                return;

            DAL.ClsSc_ProcExchReport oBill = new DAL.ClsSc_ProcExchReport();

            if (oBill.ShowBill(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo))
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
                    // The delete uses HInterID from the loaded model, not the grid value. On
                    // success, Display reloads through whichever query path sDlgWhere currently
                    // selects.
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
        /// Without a caller filter it runs the quick query directly. With one, it hands off to
        /// timer1, which reloads again.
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
                timer1.Enabled = true;  //会再次数据显示的
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {

            // Saves grdMain's current column layout under this form's Name.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores grdMain to its default layout for this form.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
            
        }

        private void GraphLine()
        {
            // The hmainid and hsubid columns let GraphLine tell bill rows from detail rows and
            // count distinct bills into DocCount.
            int colhmainid=Fun_GetCol("hmainid");
            int colhsunid = Fun_GetCol("hsubid");
            string scomplete = frmCondition.cmbHComplete.Text;
            long DocCount = 0;

            Xt_BaseBillFun.GraphLine(this.grdMain, colhmainid,colhsunid, scomplete, ref DocCount);
            lbldj.Text = "查询出 "+ DocCount.ToString() +" 张单据";
            // The record count is the number of grid rows, so it can be higher than the bill count
            // shown above it.
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";

        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// Requires the check right. It refuses bills that are already checked, closed or voided;
        /// the fields are trimmed, so whitespace counts as empty. The grid is not reloaded
        /// afterwards.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, Pub_Class.ClsPub.enum_AccStatus.TOneNormal, true, ClsPub.CurUserName))
            {
                return;
            }
            long hMainId = 0;

            if (grdMain.CurrentRow == null) return;

            hMainId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainId == 0)
                return;

            //审核
            DAL.ClsSc_ProcExchReport oBill = new DAL.ClsSc_ProcExchReport();
            if (oBill.ShowBill(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HChecker.Trim()!="")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
                if (oBill.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }
                if (oBill.omodel.HDeleteMan .Trim() !="")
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

            if (oBill.CheckBill(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Uses the same right as checking. The bill must already be checked and must be neither
        /// closed nor voided.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, Pub_Class.ClsPub.enum_AccStatus.TOneNormal, true, ClsPub.CurUserName))
            {
                return;
            }

            long hMainId = 0;

            if (grdMain.CurrentRow == null) return;

            hMainId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainId == 0)
                return;

            //审核
            DAL.ClsSc_ProcExchReport oBill = new DAL.ClsSc_ProcExchReport();
            if (oBill.ShowBill(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HChecker.Trim()=="")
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

            if (oBill.AbandonCheck(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo))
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
        /// Each repaint handles at most the 50 rows from iTopRow onward.
        /// </summary>
        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
            Xt_BaseBillFun.GraphicsRowGrid(grdMain,iTopRow, iTopRow+50, Fun_GetCol("hmainid"));    //草稿变红
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        private void Total()
        {
            // The totals grid is only filled when grdMain has both rows and columns; otherwise its
            // rows are cleared.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)      //必须加上....执行过滤显示时有内部错误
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
            // Totals are recalculated after a width change so the sum grid stays lined up with the
            // main grid.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void dc_Click(object sender, EventArgs e)
        {
            // Exports grdMain to Excel, using the window title as the name.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void set_Click(object sender, EventArgs e)
        {
            // Only opens the template dialog to manage templates; nothing is printed.
            BLL.Gy_OpenTmp otmp = new BLL.Gy_OpenTmp();
            otmp.sBillName = Sc_ProcExchReportList.ModName;
            otmp.sBillModel =ModCaption;
            otmp.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {

            //-----------------------
            BLL.Gy_OpenTmp otmp = new BLL.Gy_OpenTmp();
            otmp.sBillName = Sc_ProcExchReportList.ModName;
            otmp.sBillModel =ModCaption;
            otmp.ShowDialog();
            // Printing happens only when the dialog returns OK. Report is rebuilt from the chosen
            // template each time.
            if (otmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(otmp.sOpenTmp);
                Report.Print(true);
            }
        }

        private void yl_Click(object sender, EventArgs e)
        {
            
            //-----------------------
            BLL.Gy_OpenTmp otmp = new BLL.Gy_OpenTmp();
            otmp.sBillName =ModName;
            otmp.sBillModel =ModCaption;
            otmp.ShowDialog();
            // Same path as printing, but ends in a preview instead.
            if (otmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(otmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created on every call. For example, template "A" loads
            // AppPath + "/PrintTmp/A.grf".
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // The FetchRecord handler supplies the data rows when the report asks for them.
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // Copies rows from grdMain into the report, with grdPrint passed along as a helper
            // grid.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint,0);    
        }

        /// <summary>
        /// Needs the close right. No bill-state checks are made here; the result and any reason
        /// come from CloseBill.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, Pub_Class.ClsPub.enum_AccStatus.TOneNormal, true, ClsPub.CurUserName))
            {
                return;
            }

            long hMainId = 0;

            if (grdMain.CurrentRow == null) return;

            hMainId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainId == 0)
                return;

            DAL.ClsSc_ProcExchReport oBill = new DAL.ClsSc_ProcExchReport();

            //关闭

            if (oBill.CloseBill(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("关闭成功!", "提示");
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reopens a closed bill. It uses the same close right, and the outcome comes from
        /// CancelClose.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, Pub_Class.ClsPub.enum_AccStatus.TOneNormal, true, ClsPub.CurUserName))
            {
                return;
            }

            long hMainId = 0;

            if (grdMain.CurrentRow == null) return;

            hMainId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainId == 0)
                return;

            DAL.ClsSc_ProcExchReport oBill = new DAL.ClsSc_ProcExchReport();

            //反关闭

            if (oBill.CancelClose(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反关闭成功!", "提示");
            }
            else
            {
                MessageBox.Show("反关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Voids the current bill under the delete right. Any reason for refusal comes from
        /// Cancelltion.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, Pub_Class.ClsPub.enum_AccStatus.TOneNormal, true, ClsPub.CurUserName))
            {
                return;
            }

            long hMainId = 0;

            if (grdMain.CurrentRow == null) return;

            hMainId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainId == 0)
                return;

            DAL.ClsSc_ProcExchReport oBill = new DAL.ClsSc_ProcExchReport();

            //作废

            if (oBill.Cancelltion(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("作废成功!", "提示");
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Reverses a void under the delete right. The outcome comes from AbandonCancelltion.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, Pub_Class.ClsPub.enum_AccStatus.TOneNormal, true, ClsPub.CurUserName))
            {
                return;
            }

            long hMainId = 0;

            if (grdMain.CurrentRow == null) return;

            hMainId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainId == 0)
                return;

            DAL.ClsSc_ProcExchReport oBill = new DAL.ClsSc_ProcExchReport();

            //反作废

            if (oBill.AbandonCancelltion(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反作废成功!", "提示");
            }
            else
            {
                MessageBox.Show("反作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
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
            // The dialog edits which columns are hidden for this form. HideGridView then applies
            // the saved choice to grdMain.
            BLL.Gy_GridView_Hide ohide = new BLL.Gy_GridView_Hide();
            ohide.KeyItem = this.Name;
            ohide.oGrd = grdMain;
            ohide.ShowDialog();
            //列隐藏
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        /// <summary>
        /// Each context-menu item calls the matching bill action, which acts on grdMain's current
        /// row.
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
            // Only vertical scrolling updates the paint start row and the saved scroll position.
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
        /// <summary>
        /// 根据开始日期和结束日期来快速显示
        /// </summary>
        private void Sub_FastQuery()
        {
            /////////////////////////////////////////////////////////////////////////////
            //1.设置查询条件
            string where="";

            // Only four status texts add a filter. "全部", an empty value or any other text adds
            // nothing.
            if (cmbHStatus.Text != "全部" && cmbHStatus.Text != "")
            {
                if (cmbHStatus.Text ==  "未审核")
                {
                    where += " and 审核人='' ";
                }
                if (cmbHStatus.Text == "已审核")
                {
                    where += " and 审核人<>'' ";
                }
                if (cmbHStatus.Text == "未关闭")
                {
                    where += " and 关闭人='' ";
                }
                if (cmbHStatus.Text == "已关闭")
                {
                    where += " and 关闭人<>'' ";
                }
            }

            // Unchecked date pickers add no bound. The date text comes from ToShortDateString, so
            // its format follows the current culture.
            if (dtpHBDate.Checked)
            {
                where += " and 日期>='" + dtpHBDate.Value.ToShortDateString() + "'";
            }

            if (dtpHEDate.Checked)
            {
                where += " and 日期<='" +  dtpHEDate.Value.ToShortDateString() + "'";
            }

            if (txtHBillNo.Text.Trim()!="")
            {
                where += " and 任务单号 like '%" + this.txtHBillNo.Text.Replace("'", "''") + "%'";
            }

            if (txtHMaterID.Text.Trim() != "")
            {
                // The material text matches against product code, name or spec, combined with OR
                // inside parentheses.
                string sMater = this.txtHMaterID.Text.Trim().Replace("'", "''");
                where += " and  (产品代码 like '%" + sMater
                        + "%' or 产品 like '%"+ sMater
                        + "%' or 规格型号 like '%"+ sMater
                        + "%') ";
            }

            //////////////////////////////////////////////////////////////////////////
            //2.初始化条件
            this.sDlgWhere = where;
            Display();
            // The field is cleared so later refreshes go through their normal paths instead of
            // reusing this filter.
            this.sDlgWhere = "";

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            
        }

      

        private void txtHBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the bill-number box runs the same quick query as the OK button.
            if(e.KeyCode==Keys.Enter)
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
    }

}
