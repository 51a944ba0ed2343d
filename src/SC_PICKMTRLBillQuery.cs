/*
 * Loads bill rows from the database view named in ViewName into a read-only grid, keeps a summary
 * row under it, and lets the user audit or reverse-audit the bill of the current row. On load it
 * creates the condition dialog, links the summary helper to grdMain and grdSum, applies the saved
 * grid layout and runs the quick query. The quick query stores a where-fragment in sDlgWhere, and
 * Display reads it to choose between its own SELECT and the dialog's SQL. After binding, Display
 * calls GraphLine for the bill and record counters and Total for the sums. Refreshes go through
 * timer1, which switches itself off on each tick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Pub_Class;
using Pub_Control;
using DAL;

namespace WorkM
{
    public class SC_PICKMTRLBillQuery : System.Windows.Forms.Form
    {
         #region 权限代码
        /// <summary>
        /// Created in Load; Display and GraphLine read its SqlStr, txtFrozenCol and cmbHComplete,
        /// so they depend on Load having run first.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Of these codes, only ModRightNameCheck is read in this class, by both the audit and
        /// reverse-audit paths.
        /// </summary>
        public const string ModName = "9999";		//模块编码
        public const string ModRightName = "SC_PICKMTRLBill";					//模块权限编码
        public const string ModRightNameEdit = "SC_PICKMTRLBill_Edit";				//编辑权限编码
        public const string ModRightNameCheck = "SC_PICKMTRLBill_Check";				//审核权限编码
        public const string ModRightNameClose = "SC_PICKMTRLBill_Close";				//关闭权限编码
        public const string ModRightNameDelete = "SC_PICKMTRLBill_Delete";			//作废权限编码

        public const string ModRightNameMoney = "SC_PICKMTRLBill_Money";				//查看金额权限编码
        public const string ModRightNameQty = "SC_PICKMTRLBill_Qty";					//查看数量权限编码
        #endregion

        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cx;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton sx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbljl;
        private System.Windows.Forms.Label lbldj;
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.ToolStripButton dc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton set;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        public System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Used as the FROM target of Display's own SELECT and as the table name for the returned
        /// DataSet.
        /// </summary>
        public string ViewName = "h_v_SC_PICKMTRLBillQuery";
        public string ModCaption = "生产领料单查询";
        /// <summary>
        /// Empty means Display falls back to the dialog's SQL; Sub_FastQuery overwrites it on every
        /// quick query.
        /// </summary>
        public string sDlgWhere = "";

        /// <summary>
        /// Load points it at grdMain and grdSum; Display tells it which columns to total through
        /// BuildTotalCols.
        /// </summary>
        Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();

        public SC_PICKMTRLBillQuery()
        {
            InitializeComponent();
        }
        #region 控件设置
        /// <summary>
        /// Applies the layout saved under this form's Name; runs on load and on every timer1 tick
        /// before Display.
        /// </summary>
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }
        #endregion

        #region 表格部分
        void Display()
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            string strSql = "";
            string SqlWhere = "";
            // Fills SqlWhere by ref; the fragment is appended in both branches below.
            DBUtility.Xt_BaseBillFun.Sub_SQLWhere(ref SqlWhere);
            if (sDlgWhere == "")
            {
                // If the dialog has no SQL either, return without touching the grid.
                if (frmCondition.SqlStr.Trim().Length == 0) return;
                // Sorting by bill number, then hsubid, keeps the lines of one bill next to each
                // other.
                strSql = frmCondition.SqlStr + SqlWhere + " order by 单据号 desc,hsubid ";
            }
            else
            {
                // "1=1" lets every fragment begin with " and ", e.g. bill box "A1" gives "Select *
                // from <view> Where 1=1 <SqlWhere> and 单据号 like '%A1%' order by ...".
                strSql = "Select * from " + ViewName + " Where 1=1 " + SqlWhere + sDlgWhere + " order by 单据号 desc,hsubid ";
            }
            DataSet ds = cn.RunProcReturn(strSql, ViewName, ref Pub_Class.ClsPub.sExeReturnInfo);
            // A null DataSet means the query failed; the grid keeps its previous rows and
            // sExeReturnInfo is appended to the message.
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }
           
          
            // Frozen columns are cleared before rebinding, and DisplayGrid sets them again from
            // iFrozenCol.
            DBUtility.Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = ds.Tables[0].DefaultView;
            string sCol = "";
            // GetTotalCols returns a comma-separated list of column names, split here for the
            // summary helper.
            sCol = DBUtility.Gy_BaseFun.GetTotalCols(ds);
            string[] sCol1 = sCol.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(sCol1);
            int iFrozenCol = Pub_Class.ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string sComplete = frmCondition.cmbHComplete.Text;
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sComplete, iFrozenCol);
            // GraphLine and Total run after DisplayGrid so they see the final column layout.
            GraphLine();
            Total();
        }
        /// <summary>
        /// Switches itself off first, so each enable from sx_Click or timer2 gives exactly one
        /// reload.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();
            Display();
        }

        private void tc_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// Looks up a grdMain column index by its name.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        /// <summary>
        /// frmCondition must exist before Sub_FastQuery, because Display dereferences it.
        /// </summary>
        private void SC_PICKMTRLBillQuery_Load(object sender, System.EventArgs e)
        {
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();
            Sub_FastQuery();
        }

        private void grdMain_DblClick(object sender, System.EventArgs e)
        {
         
        }

        #endregion

        private void cx_Click(object sender, EventArgs e)
        {  
            Sub_FastQuery();
        }
        //查询条件
        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            // Writes into the dialog passed in, not this.frmCondition; the parameters hide the
            // field and property of the same names.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName =Name;
        }


        private void xz_Click(object sender, EventArgs e)
        {

        }
    
        /// <summary>
        /// Both branches enable timer1. timer2 is enabled by the designer, so it queues one timer1
        /// reload soon after the form opens.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            if (sDlgWhere == "")
            {
                timer1.Enabled = true;
            }
            else
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Saves grdMain's column layout under this form's Name; mrlk_Click restores the default
        /// layout under the same key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        /// <summary>
        /// The helper sets li by ref and the label reports it as the bill count; RowCount is the
        /// line count. For example, 3 bills with 10 lines give "查询出 3 张单据" and "共有 10 条记录".
        /// </summary>
        private void GraphLine()
        {
            int iCol = Fun_GetCol("hmainid");
            int iCol2 = Fun_GetCol("hsubid");
            string sComplete = frmCondition.cmbHComplete.Text;
            //----查询出张单据
            long li = 0;
            DBUtility.Xt_BaseBillFun.GraphLine(grdMain, iCol, iCol2, sComplete, ref li);
            lbldj.Text = "查询出 " + li.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }
    
        private void sh_Click(object sender, EventArgs e)
        {
         
            Sub_CheckBill();
        }

     
        

        /// <summary>
        /// The steps are: permission check, the current row's hmainid, loading the bill, status
        /// checks, then CheckBill. ShowBill and CheckBill report failures through sExeReturnInfo by
        /// ref, which the messages show.
        /// </summary>
        private void Sub_CheckBill()
        {
            //审核判断
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName)) return;

            long hMainId = 0;
            if (this.grdMain.CurrentRow == null) return;
            // isLong converts the cell value; 0 means no usable bill id, and the method returns
            // without a message.
            hMainId = ClsPub.isLong(this.grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (hMainId == 0) return;

            DAL.ClsSc_ICMOReportBill UnitBill = new DAL.ClsSc_ICMOReportBill();
            if (UnitBill.ShowBill(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                // Already audited, closed and voided are checked in that order, and the first
                // non-empty field stops the audit.
                if (UnitBill.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示"); return;
                }

                if (UnitBill.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示"); return;
                }
                if (UnitBill.omodel.HDeleteMan.Trim() != "")
                {
                    MessageBox.Show("单据已作废!不能再次审核", "提示"); return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            if (UnitBill.CheckBill(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Mirrors Sub_CheckBill with the first test reversed: the bill must already have a
        /// checker. Closed or voided bills are still refused, and the same check permission is
        /// required.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            //审核判断

            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName)) return;



            long hMainId = 0;

            if (this.grdMain.CurrentRow == null) return;

            hMainId = ClsPub.isLong(this.grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainId == 0) return;



            DAL.ClsSc_ICMOReportBill UnitBill = new DAL.ClsSc_ICMOReportBill();

            if (UnitBill.ShowBill(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                if (UnitBill.omodel.HChecker.Trim() == "")
                {

                    MessageBox.Show("单据未审核!不需要反审核!", "提示"); return;

                }

                if (UnitBill.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示"); return;
                }

                if (UnitBill.omodel.HDeleteMan.Trim() != "")
                {
                    MessageBox.Show("单据已作废!不能再次审核", "提示"); return;
                }
            }

            else
            {
                MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }

            // Runs only when the bill loaded and passed every status test.
            if (UnitBill.AbandonCheck(hMainId, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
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

        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
      
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }
       
        /// <summary>
        /// With no rows or no columns, the sum grid is cleared so old totals don't stay on screen.
        /// </summary>
        void Total()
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
        /// <summary>
        /// Recomputes the totals after a column resize so the summary row stays aligned with
        /// grdMain.
        /// </summary>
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
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        /// <summary>
        /// Reloads with Sub_FastQuery even when the audit was refused or failed, so the grid shows
        /// current status.
        /// </summary>
        private void sh_Click_1(object sender, EventArgs e)
        {
            Sub_CheckBill();
            Sub_FastQuery();
        }

        private void fsh_Click_1(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
            Sub_FastQuery();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            Sub_FastQuery();
        }

        /// <summary>
        /// The bill-number box wins. The two ICMO boxes (hidden in the designer) filter only when
        /// both are filled. Single quotes are doubled, e.g. "A'1" becomes " and 单据号 like '%A''1%'".
        /// </summary>
        public void Sub_FastQuery()
        {
            string sWhere = "";
            if (txtHBillNo.Text.Trim() != "")
            {
                sWhere = sWhere + " and 单据号 like '%" + txtHBillNo.Text.Replace("'", "''") + "%'";

            }
            else
            {
                if (txtHICMOInterID.Text.Trim() != "" && txtHICMOEntryID.Text.Trim() != "")
                {
                    sWhere = sWhere + " and HICMOInterID like '%" + txtHICMOInterID.Text.Replace("'", "''") + "%'";
                    sWhere = sWhere + " and HICMOEntryID like '%" + txtHICMOEntryID.Text.Replace("'", "''") + "%'";
                }
            }
            // An empty box stores "", which clears the previous quick filter and sends Display to
            // the dialog SQL.
            sDlgWhere = sWhere;
            Display();

        }
        #region 设计器代码
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.DataGridView grdMain;
		public System.Windows.Forms.TextBox txtHICMOEntryID;
		public System.Windows.Forms.TextBox txtHICMOInterID;

        /// <summary>
        /// Pressing Enter in the bill-number box runs the same quick query as the button.
        /// </summary>
        private void txtHBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Sub_FastQuery();
            }
        }


        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the timers and the other components registered in the components container
            // before the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SC_PICKMTRLBillQuery));
            this.pPic = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbljl = new System.Windows.Forms.Label();
            this.lbldj = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.set = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.sx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtHICMOEntryID = new System.Windows.Forms.TextBox();
            this.txtHICMOInterID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.pPic.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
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
            this.pPic.Size = new System.Drawing.Size(1535, 46);
            this.pPic.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1250, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(285, 46);
            this.panel1.TabIndex = 7;
            // 
            // lbljl
            // 
            this.lbljl.AutoSize = true;
            this.lbljl.Location = new System.Drawing.Point(32, 30);
            this.lbljl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbljl.Name = "lbljl";
            this.lbljl.Size = new System.Drawing.Size(15, 15);
            this.lbljl.TabIndex = 1;
            this.lbljl.Text = " ";
            // 
            // lbldj
            // 
            this.lbldj.AutoSize = true;
            this.lbldj.Location = new System.Drawing.Point(32, 8);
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
            this.lblCaption.Location = new System.Drawing.Point(16, 11);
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
            this.dc,
            this.toolStripSeparator10,
            this.set,
            this.toolStripSeparator2,
            this.cx,
            this.sx,
            this.toolStripSeparator5,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator9,
            this.toolStripSeparator11,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator8});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1535, 62);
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
            this.dc.Visible = false;
            this.dc.Click += new System.EventHandler(this.dc_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 62);
            this.toolStripSeparator10.Visible = false;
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
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 62);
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
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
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
            this.grdSum.Location = new System.Drawing.Point(0, 914);
            this.grdSum.Margin = new System.Windows.Forms.Padding(4);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1535, 24);
            this.grdSum.TabIndex = 47;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Lavender;
            this.groupBox1.Controls.Add(this.txtHICMOEntryID);
            this.groupBox1.Controls.Add(this.txtHICMOInterID);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.txtHBillNo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 108);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(1535, 51);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            // 
            // txtHICMOEntryID
            // 
            this.txtHICMOEntryID.Location = new System.Drawing.Point(758, 12);
            this.txtHICMOEntryID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHICMOEntryID.Name = "txtHICMOEntryID";
            this.txtHICMOEntryID.Size = new System.Drawing.Size(138, 25);
            this.txtHICMOEntryID.TabIndex = 53;
            this.txtHICMOEntryID.Visible = false;
            // 
            // txtHICMOInterID
            // 
            this.txtHICMOInterID.Location = new System.Drawing.Point(595, 12);
            this.txtHICMOInterID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHICMOInterID.Name = "txtHICMOInterID";
            this.txtHICMOInterID.Size = new System.Drawing.Size(138, 25);
            this.txtHICMOInterID.TabIndex = 52;
            this.txtHICMOInterID.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "单据号：";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(1107, 12);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(97, 30);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "快速查询";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.Location = new System.Drawing.Point(88, 17);
            this.txtHBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(215, 25);
            this.txtHBillNo.TabIndex = 1;
            this.txtHBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHBillNo_KeyDown);
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 159);
            this.grdMain.Margin = new System.Windows.Forms.Padding(4);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1535, 755);
            this.grdMain.TabIndex = 51;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // SC_PICKMTRLBillQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1535, 938);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grdPrint);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SC_PICKMTRLBillQuery";
            this.Text = "生产领料单列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SC_PICKMTRLBillQuery_Load);
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
