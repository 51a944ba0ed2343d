/*
 * Lists bills from a database view in a read-only grid, with a totals grid docked under it.
 * Display builds the SQL in one of two ways. If the quick-search text boxes gave a filter in
 * sDlgWhere, it selects straight from ViewName; otherwise it uses the SQL held by the frmCondition
 * dialog. After binding grdMain it sets the total columns and frozen columns, then draws bill
 * markers and recomputes sums. Load, the quick-search controls and the two timers all lead into
 * Display. The check and uncheck routines reload the selected bill by its hmainid and reject bills
 * that are in the wrong state before acting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Pub_Class;
using SQLHelper;
using DBUtility;
using DAL;

namespace WorkM
{
    public class SC_INSTOCKBillQuery : System.Windows.Forms.Form
    {
        /// <summary>
        /// Condition dialog created in Load; Display reads its SqlStr, frozen-column count and
        /// completion-state text, so it must exist before the first Display.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;
        public const string ModName = "9999";
        public const string ModRightName = "SC_INSTOCKBill";
        public const string ModRightNameEdit = "SC_INSTOCKBill_Edit";
        /// <summary>
        /// Permission key passed to ClsPub.Security_Log by both Sub_CheckBill and Sub_AbandonCheck.
        /// </summary>
        public const string ModRightNameCheck = "SC_INSTOCKBill_Check";
        public const string ModRightNameClose = "SC_INSTOCKBill_Close";
        public const string ModRightNameDelete = "SC_INSTOCKBill_Delete";
        public const string ModRightNameMoney = "SC_INSTOCKBill_Money";
        public const string ModRightNameQty = "SC_INSTOCKBill_Qty";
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
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.DataGridView grdMain;
        /// <summary>
        /// View used for the direct quick-search query; it is also the table name given to
        /// RunProcReturn.
        /// </summary>
        public string ViewName = "h_v_SC_INSTOCKBillQuery";
        public string ModCaption = "生产入库单查询";
        /// <summary>
        /// Extra where-fragment set by Sub_FastQuery, starting with " and ..." so it can follow
        /// "Where 1=1". An empty value makes Display fall back to the condition dialog's SQL.
        /// </summary>
        public string sDlgWhere = "";
        /// <summary>
        /// Keeps grdSum in step with grdMain; the two grids are wired to it in Load, before any
        /// Total call.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();


        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TextBox txtHICMOEntryID;
        public System.Windows.Forms.TextBox txtHICMOInterID;
        public SC_INSTOCKBillQuery()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(grdMain, this.Name);		//Table名
        }
        /// <summary>
        /// Runs the current query, rebinds grdMain and refreshes the labels and the totals row.
        /// </summary>
        private void Display()
        {
            ClsCN oCn = new ClsCN();
            DataSet ds;

            string Sql = "";
            string sSqlWhere = "";
            // Xt_BaseBillFun fills sSqlWhere by ref; it is appended in both branches below.
            Xt_BaseBillFun.Sub_SQLWhere(ref sSqlWhere);
            //取数据
            if (this.sDlgWhere == "")
            {
                // With no quick filter and no dialog SQL there is nothing to run, so the grid
                // keeps its old contents.
                if (frmCondition.SqlStr.Trim().Length == 0) return;
                // Sorting by bill number descending, then hsubid, keeps the rows of one bill
                // number together in hsubid order.
                Sql = frmCondition.SqlStr + sSqlWhere + " order by 单据号 desc,hsubid ";
            }
            else
            {
                Sql = "Select * from " + ViewName + " Where 1=1 " + sSqlWhere + this.sDlgWhere + " order by 单据号 desc,hsubid ";
            }


            ds = oCn.RunProcReturn(Sql, ViewName, ref ClsPub.sExeReturnInfo);
            // On a failed query the old binding and totals stay as they are; ClsPub.sExeReturnInfo
            // holds the reason shown.
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }

            // Frozen columns are cleared before rebinding, so that DisplayGrid can freeze again
            // from the new column set.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);				//取消冻结列

            this.grdMain.DataSource = ds.Tables[0].DefaultView;

            string sTotalCols = "";
            sTotalCols = Gy_BaseFun.GetTotalCols(ds);
            // GetTotalCols returns a comma-separated list of column names; for example "数量,金额"
            // splits into two names for BuildTotalCols.
            string[] asTotalCols = sTotalCols.Split(System.Convert.ToChar(","));
            this.oSumGrid.BuildTotalCols(asTotalCols);

            // ClsPub.isInt turns the dialog's frozen-column text into a number; DisplayGrid
            // receives it along with the state text.
            int iFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string StateStr = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, StateStr, iFrozenCol);//显示数据


            //绘制指示箭头
            GraphLine();
            // Totals run last, after binding and layout, because they read grdMain's final rows
            // and columns.
            Total();
        }
        /// <summary>
        /// One-shot refresh: the timer turns itself off first, so each arming gives exactly one
        /// rebuild of the grid layout and data.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();
            Display();
        }
        private void tc_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void sx_Click(object sender, System.EventArgs e)
        {
            // Refresh is deferred to the next timer1 tick rather than run inline.
            this.timer1.Enabled = true;
        }
        /// <summary>
        /// Looks up a grdMain column index by name through the shared helper; Sub_CheckBill,
        /// Sub_AbandonCheck and GraphLine use it to find hmainid and hsubid.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        /// <summary>
        /// The condition dialog and the sum-grid wiring are set up before Sub_FastQuery, because
        /// Display and Total depend on both.
        /// </summary>
        private void SC_INSTOCKBillQuery_Load(object sender, System.EventArgs e)
        {

            frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;

            //
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            //

            initGrid();
            

            Sub_FastQuery();
        }

        private void grdMain_DblClick(object sender, System.EventArgs e)
        {

        }

        private void cx_Click(object sender, EventArgs e)
        {

            Sub_FastQuery();
        }

        /// <summary>
        /// Writes to the dialog passed in, which shadows the frmCondition field of the same name;
        /// it clears Tag and sets the view and module names.
        /// </summary>
        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;

        }

        private void xz_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Fires once, then hands over to timer1; both branches arm timer1 the same way.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            timer2.Enabled = false;
            if (this.sDlgWhere == "")
            {
                this.timer1.Enabled = true;
            }
            else
            {
                this.timer1.Enabled = true;
            }
        }

        private void bclk_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);//加载默认列宽
        }
        /// <summary>
        /// Xt_BaseBillFun.GraphLine marks bill boundaries using the hmainid and hsubid columns and
        /// returns the bill count by ref. This gives two counts: bills in lbldj and grid rows in
        /// lbljl.
        /// </summary>
        private void GraphLine()
        {
            int iHMainID = Fun_GetCol("hmainid");
            int iHSubID = Fun_GetCol("hsubid");
            string strComplete = frmCondition.cmbHComplete.Text;
            long detailTotal = 0;
            Xt_BaseBillFun.GraphLine(grdMain, iHMainID, iHSubID, strComplete, ref detailTotal);
            //---------------
            lbldj.Text = "查询出 " + Convert.ToString(detailTotal) + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
            //---------------
        }
        private void sh_Click(object sender, System.EventArgs e)
        {
            Sub_CheckBill();

        }

        /// <summary>
        /// Order matters: permission first, then a selected row with a non-zero hmainid, then a
        /// fresh load of the bill, and only then CheckBill.
        /// </summary>
        private void Sub_CheckBill()
        {
            bool bLicense;//返回当前操作员是否能进行此权限操作
            bLicense = ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName);
            if (!bLicense) return;
            //

            long lMainID = 0;
            if (this.grdMain.CurrentRow == null)
                return;
            // ClsPub.isLong turns the hmainid cell into a number; a value of 0 means there is no
            // usable bill id, and the method stops.
            lMainID = ClsPub.isLong((grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value));
            if (lMainID == 0) return;


            ClsSc_ICMOReportBill oB = new ClsSc_ICMOReportBill();
            if (oB.ShowBill(lMainID, ref ClsPub.sExeReturnInfo))
            {
                // Each state check reads the freshly loaded model, not the grid, so a bill changed
                // since the last query is still caught.
                if (oB.omodel.HChecker.Trim() != "") { MessageBox.Show("单据已审核!不能再次审核", "提示"); return; }
                if (oB.omodel.HCloseMan.Trim() != "") { MessageBox.Show("单据已关闭!不能再次审核", "提示"); return; }
                if (oB.omodel.HDeleteMan.Trim() != "") { MessageBox.Show("单据已作废!不能再次审核", "提示"); return; }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (oB.CheckBill(lMainID, ref ClsPub.sExeReturnInfo))
                MessageBox.Show("审核成功!", "提示");
            else
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }


        /// <summary>
        /// Same flow as Sub_CheckBill, uses the same check permission, but requires the bill to be
        /// already checked before calling AbandonCheck.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            bool bLicense;//返回当前操作员是否能进行此权限操作
            bLicense = ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName);
            if (!bLicense) return;
            //

            long lMainID = 0;
            if (this.grdMain.CurrentRow == null)
                return;
            lMainID = ClsPub.isLong((grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value));
            if (lMainID == 0) return;


            ClsSc_ICMOReportBill oB = new ClsSc_ICMOReportBill();
            if (oB.ShowBill(lMainID, ref ClsPub.sExeReturnInfo))
            {
                if (oB.omodel.HChecker.Trim() == "") { MessageBox.Show("单据未审核!不需要反审核!", "提示"); return; }
                if (oB.omodel.HCloseMan.Trim() != "") { MessageBox.Show("单据已关闭!不能再次审核", "提示"); return; }
                if (oB.omodel.HDeleteMan.Trim() != "") { MessageBox.Show("单据已作废!不能再次审核", "提示"); return; }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (oB.AbandonCheck(lMainID, ref ClsPub.sExeReturnInfo))
                MessageBox.Show("反审核成功!", "提示");
            else
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }


        private void qsh_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonCheck();
        }
        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void grdMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            GraphicsGrid();
        }

        /// <summary>
        /// `&amp;` evaluates both sides; when either count is zero the totals row is cleared
        /// instead of recomputed.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 & grdMain.ColumnCount > 0)
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.Total();
            }
            else
            {
                grdSum.Rows.Clear();
            }
        }

        /// <summary>
        /// Recomputing on width changes keeps the totals row aligned with grdMain's columns.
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
            Gy_BaseFun.DataToExcel(this.Text, grdMain);


        }

        /// <summary>
        /// Checks the selected bill, then re-queries so the grid shows its new state.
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
        private void btnOK_Click(object sender, EventArgs e)
        {
            Sub_FastQuery();//快速查询
        }

        /// <summary>
        /// A bill-number filter takes precedence, and the two hidden ICMO boxes apply only if both
        /// are filled. Single quotes are doubled, so input A'1 becomes " and 单据号 like '%A''1%'".
        /// </summary>
        public void Sub_FastQuery()
        {
            string strWhere = "";

            if (txtHBillNo.Text.Trim() != "")
            {
                strWhere = strWhere + " and 单据号 like '%" + txtHBillNo.Text.Replace("'", "''") + "%'";
            }
            else
            {
                if (txtHICMOInterID.Text.Trim() != "" && txtHICMOEntryID.Text.Trim() != "")
                {
                    strWhere = strWhere + " and HICMOInterID like '%" + txtHICMOInterID.Text.Replace("'", "''") + "%'";
                    strWhere = strWhere + " and HICMOEntryID like '%" + txtHICMOEntryID.Text.Replace("'", "''") + "%'";
                }
            }
            //单据号 按原始单据号进行模糊查询
            this.sDlgWhere = strWhere;
            // With all boxes blank, sDlgWhere becomes "" and Display uses the condition dialog's
            // SQL instead.
            Display();
        }

        private void txtHBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the bill-number box runs the same quick search as btnOK.
            if (e.KeyCode == Keys.Return)
            {
                Sub_FastQuery();
            }
        }





        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components holds the designer-created timers; disposing it releases them with
                // the form.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SC_INSTOCKBillQuery));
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
            // SC_INSTOCKBillQuery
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
            this.Name = "SC_INSTOCKBillQuery";
            this.Text = "生产入库单列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.SC_INSTOCKBillQuery_Load);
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
