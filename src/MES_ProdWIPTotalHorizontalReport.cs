/*
 * Runs one stored procedure and shows its result in a read-only grid (grdMain), with a one-row
 * totals strip (grdSum) under it. The query is always started by enabling timer1, never called
 * directly. timer2 does this once about a second after the form opens; the query button and the
 * Enter key do it on demand. Each timer1 tick shows a wait window and calls Display. Display binds
 * the first result table, registers the columns to total with the shared oSumGrid, and refreshes
 * the totals. Print and preview load a chosen template into a new gregn6Lib report, which reads
 * its records from grdMain.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WorkM
{
    public partial class MES_ProdWIPTotalHorizontalReport : Form
    {
        public string ModName = "";
        /// <summary>
        /// Used as the window title, the caption label and the template model in the print and
        /// preview dialogs.
        /// </summary>
        public string ModCaption = "工序在制品报表";

        /// <summary>
        /// Null until print or preview is first confirmed; Sub_SetReport replaces it each time.
        /// </summary>
        gregn6Lib.GridppReport Report;
        public Timer timer1;
        ToolStrip Tool;
        ToolStripButton yl;
        ToolStripSeparator toolStripSeparator4;
        ToolStripButton dy;
        ToolStripButton view;
        ToolStripSeparator toolStripSeparator2;
        ToolStripButton cx;
        ToolStripSeparator toolStripSeparator1;
        ToolStripButton tc;
        ToolStripSeparator toolStripSeparator3;
        ToolStripSeparator toolStripSeparator8;
        ToolStripButton mrlk;
        ToolStripSeparator toolStripSeparator7;
        ToolStripButton bclk;
        ToolStripSeparator toolStripSeparator9;
        Panel pPic;
        Label lblCaption;
        DateTimePicker dtpHEDate;
        Label label3;
        DateTimePicker dtpHFDate;
        Label label4;
        Timer timer2;
        DataGridView grdMain;
        DataGridView grdSum;
        Button cmdHEDeptID;
        Button cmdHBDeptID;
        Label label6;
        public TextBox txtHEDeptID;
        public TextBox txtHBDeptID;
        Label label1;
        DataGridView dataGridView1;
        Label label8;
        Label label7;
        Label label5;
        Label label2;
        public TextBox txtHExProcNo;
        public TextBox txtHWorkCenter;
        public TextBox txtHSupName;
        public TextBox txtHOrderProcNo;
        Button cmdHWorkCenter;
        Button cmdHSupName;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem eXCELToolStripMenuItem;
        private ToolStripMenuItem cSVToolStripMenuItem;
        private Label lbljl;
        private Label lbldj;
        public TextBox txtHMaterNumber;
        private Label label9;
        /// <summary>
        /// Linked to grdMain and grdSum in the Load handler; Display tells it which columns to
        /// total.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        /// <summary>
        /// Set from vertical scroll events only.
        /// </summary>
        public int iTopRow = 0;

        private int _ScrollValue = 0;
        private System.ComponentModel.IContainer components = null;

        public MES_ProdWIPTotalHorizontalReport()
        {
            InitializeComponent();
        }

        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }

        //根据列名取得列名的序号
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        //退出表单
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same totals refresh as Total, but an empty grid leaves grdSum as it was; F7 calls this.
        /// </summary>
        private void TotalAll()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.TotalAll();
            }
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // The query runs on the next timer1 tick (interval 500 ms), after this handler has
            // returned.
            this.timer1.Enabled = true;
        }

        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            initGrid();
            initHeadCaption();
        }

        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            // These links must be in place before the first Display, which timer2 triggers after
            // load.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so one request gives one query; left on, it would re-query every 500
            // ms.
            timer1.Enabled = false;
            if (Fun_AllowQuery()) 
            {
                initGrid();
                DBUtility.Xt_Wait Wait = new DBUtility.Xt_Wait();
                Wait.Show();
                // Lets the wait window paint before Display blocks the UI thread.
                System.Windows.Forms.Application.DoEvents();

                Display();
                System.Windows.Forms.Application.DoEvents();
                Wait.Close();
                Wait.Dispose();
            }

        }

        private void MES_ProdWIPTotalHorizontalReport_KeyUp(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter; KeyPreview is on, so this fires from any focused child
            // control.
            if (e.KeyValue == 13)
                timer1.Enabled = true;
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oForm = new BLL.Gy_OpenTmp();
            oForm.sBillName = this.ModName;
            oForm.sBillModel = this.ModCaption;
            oForm.ShowDialog();
            if (oForm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK) 
            {
                // Prints once per selected row, loading the same template each pass with a 1 s
                // pause between jobs. With three rows selected, three jobs are sent; with none
                // selected, nothing prints.
                for (int i = 0; i <= grdMain.SelectedRows.Count - 1; i++) 
                {
                    Sub_SetReport(oForm.sOpenTmp);
                    Report.Print(false);
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }

        private void view_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oForm = new BLL.Gy_OpenTmp();
            oForm.sBillName = this.ModName;
            oForm.sBillModel = this.ModCaption;
            oForm.ShowDialog();
            if (oForm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK) 
            {
                Sub_SetReport(oForm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void initHeadCaption()
        {
            //界面初始化时需要完成的工作
            this.dtpHFDate.Value = DateTime.Today;
            this.dtpHEDate.Value = DateTime.Today;
        }

        private bool Fun_AllowQuery()
        {
            // Always true, so every timer1 tick runs the query.
            return true;
        }

        private void Display()
        {
            //查询并初始化数据
            SQLHelper.ClsCN Cn = new SQLHelper.ClsCN();
            DataSet dtTmp;
            // sTmp starts empty and nothing adds to it, so the branch below is skipped and the
            // procedure runs with no arguments. Given ",a,b", the branch would yield "a,b".
            string sTmp = "";

            if (sTmp.Trim().Length > 0)
            {
                sTmp = sTmp.Substring(1, sTmp.Length - 1); //去掉前面的逗号
            }

            dtTmp = Cn.RunProcReturn("exec h_p_MES_ProdWIPTotalHorizontalReport " + sTmp, "Gy_Czygl");
            // On a null result the grid keeps its previous contents and totals.
            if (dtTmp == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }

            grdMain.DataSource = dtTmp.Tables[0].DefaultView;

            string scolsum = "";
            // The column list comes back comma-separated, so "A,B" becomes {"A","B"}; an empty
            // string gives one empty entry.
            scolsum = DBUtility.Gy_BaseFun.GetTotalCols(dtTmp);
            string[] sArrTtlCol = scolsum.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(sArrTtlCol);

            // Totals are computed only when the grid has at least one row and one column. An empty
            // result clears the totals row.
            Total();

            // lbljl is hidden in the designer, so this count is not shown unless the label is made
            // visible.
            this.lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";
        }      

        //打印委托单前数据操作
        private void ReportBeforePostRecord()
        {
            try
            {

            }
            catch (Exception e)
            {
                MessageBox.Show("打印失败." + e.Message);
            }
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            // The template path is AppPath/PrintTmp/<chosen name>.grf.
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // Handlers are attached to a fresh report object on each call, so they do not pile up
            // across prints.
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        //直接绑定数据集
        private void ReportFetchRecordByDataTable()
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            // Passes grdMain as the record source, together with a new, empty DataTable.
            BLL.Utility.FillRecordToReport(Report, grdMain, dt, 0);
        }
        //Excel引出
        private void yc_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        //计时器控开控制
        private void timer2_Tick(object sender, EventArgs e)
        {
            // timer2 starts enabled with a 1000 ms interval, so this runs once and loads the
            // report without a button press.
            this.timer2.Enabled = false;
            this.timer1.Enabled = true;
        }

        //合计
        private void Total()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.TotalAll();
            }
            else
            {
                // Clearing grdSum stops the totals of an earlier result from showing after an
                // empty one.
                grdSum.Rows.Clear();
            }
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The same call also runs when a column is resized and on horizontal scroll.
            oSumGrid.SetGridsum_NoData();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            oSumGrid.SetGridsum_NoData();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        //选择查询时的卡片时返回名称或代码
        private void cmdHBDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(this.txtHBDeptID, true);
            // Copies the start department into the end field when that field is blank, which makes
            // the range a single department.
            if (txtHEDeptID.Text.Trim() == "")
            {
                txtHEDeptID.Text = txtHBDeptID.Text;
            }
        }

        private void cmdHEDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(this.txtHEDeptID, true);
        }


        private void yc_Click_1(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide frm = new BLL.Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
            //将隐藏的列保存
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        private void MES_ProdWIPTotalHorizontalReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                TotalAll();
            }
        }

        private void cmdHWorkCenter_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByWorkCenter(this.txtHWorkCenter);
        }

        private void cmdHSupName_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextBySupplier(this.txtHSupName);
        }

        //在表格被滚动情况下：1.记录滚动位置，2.更新汇总栏
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Vertical scrolling only records the position; horizontal scrolling refreshes grdSum
            // instead.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                this.iTopRow = e.NewValue;
                this._ScrollValue = e.NewValue;
            }

            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                oSumGrid.SetGridsum_NoData();
            }
        }

        //EXCle引出
        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the same export as the hidden yl button.
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the form title as both of the first two text arguments.
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the two timers, so they are disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking follows reverse add order: Tool and pPic dock to the top, grdSum to the bottom
        /// with a height of 24 and no scroll bars, and grdMain, added first, fills the space left
        /// over. All filter inputs are created hidden, so only the toolbar, the caption and the
        /// grids are visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MES_ProdWIPTotalHorizontalReport));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.eXCELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.view = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.pPic = new System.Windows.Forms.Panel();
            this.txtHMaterNumber = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lbljl = new System.Windows.Forms.Label();
            this.lbldj = new System.Windows.Forms.Label();
            this.cmdHWorkCenter = new System.Windows.Forms.Button();
            this.cmdHSupName = new System.Windows.Forms.Button();
            this.txtHExProcNo = new System.Windows.Forms.TextBox();
            this.txtHWorkCenter = new System.Windows.Forms.TextBox();
            this.txtHSupName = new System.Windows.Forms.TextBox();
            this.txtHOrderProcNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dtpHFDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.cmdHEDeptID = new System.Windows.Forms.Button();
            this.cmdHBDeptID = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHEDeptID = new System.Windows.Forms.TextBox();
            this.txtHBDeptID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpHEDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackColor = System.Drawing.SystemColors.Control;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.yl,
            this.toolStripSeparator4,
            this.dy,
            this.view,
            this.toolStripSeparator2,
            this.cx,
            this.toolStripSeparator1,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator8,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator9});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1400, 59);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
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
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(53, 56);
            this.toolStripDropDownButton1.Text = "引出";
            this.toolStripDropDownButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // eXCELToolStripMenuItem
            // 
            this.eXCELToolStripMenuItem.Name = "eXCELToolStripMenuItem";
            this.eXCELToolStripMenuItem.Size = new System.Drawing.Size(128, 26);
            this.eXCELToolStripMenuItem.Text = "EXCEL";
            this.eXCELToolStripMenuItem.Click += new System.EventHandler(this.eXCELToolStripMenuItem_Click);
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            this.cSVToolStripMenuItem.Size = new System.Drawing.Size(128, 26);
            this.cSVToolStripMenuItem.Text = "CSV";
            this.cSVToolStripMenuItem.Click += new System.EventHandler(this.cSVToolStripMenuItem_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(35, 42);
            this.yl.Text = "引出";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Visible = false;
            this.yl.Click += new System.EventHandler(this.yc_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 59);
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(35, 42);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Click += new System.EventHandler(this.dy_Click);
            // 
            // view
            // 
            this.view.AutoSize = false;
            this.view.Image = ((System.Drawing.Image)(resources.GetObject("view.Image")));
            this.view.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.view.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.view.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.view.Name = "view";
            this.view.Size = new System.Drawing.Size(35, 42);
            this.view.Text = "预览";
            this.view.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.view.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.view.Click += new System.EventHandler(this.view_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 59);
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((System.Drawing.Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = System.Drawing.Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(35, 42);
            this.cx.Text = "查询";
            this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cx.Click += new System.EventHandler(this.cx_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 59);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 42);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 59);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(73, 56);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 59);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(73, 56);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 59);
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.txtHMaterNumber);
            this.pPic.Controls.Add(this.label9);
            this.pPic.Controls.Add(this.lbljl);
            this.pPic.Controls.Add(this.lbldj);
            this.pPic.Controls.Add(this.cmdHWorkCenter);
            this.pPic.Controls.Add(this.cmdHSupName);
            this.pPic.Controls.Add(this.txtHExProcNo);
            this.pPic.Controls.Add(this.txtHWorkCenter);
            this.pPic.Controls.Add(this.txtHSupName);
            this.pPic.Controls.Add(this.txtHOrderProcNo);
            this.pPic.Controls.Add(this.label8);
            this.pPic.Controls.Add(this.label7);
            this.pPic.Controls.Add(this.label5);
            this.pPic.Controls.Add(this.label2);
            this.pPic.Controls.Add(this.dataGridView1);
            this.pPic.Controls.Add(this.dtpHFDate);
            this.pPic.Controls.Add(this.label4);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 59);
            this.pPic.Margin = new System.Windows.Forms.Padding(4);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1400, 69);
            this.pPic.TabIndex = 17;
            // 
            // txtHMaterNumber
            // 
            this.txtHMaterNumber.Location = new System.Drawing.Point(980, 36);
            this.txtHMaterNumber.Margin = new System.Windows.Forms.Padding(4);
            this.txtHMaterNumber.Name = "txtHMaterNumber";
            this.txtHMaterNumber.Size = new System.Drawing.Size(222, 25);
            this.txtHMaterNumber.TabIndex = 82;
            this.txtHMaterNumber.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(910, 39);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 15);
            this.label9.TabIndex = 81;
            this.label9.Text = "物料代码";
            this.label9.Visible = false;
            // 
            // lbljl
            // 
            this.lbljl.AutoSize = true;
            this.lbljl.Location = new System.Drawing.Point(1063, 39);
            this.lbljl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbljl.Name = "lbljl";
            this.lbljl.Size = new System.Drawing.Size(15, 15);
            this.lbljl.TabIndex = 80;
            this.lbljl.Text = " ";
            this.lbljl.Visible = false;
            // 
            // lbldj
            // 
            this.lbldj.AutoSize = true;
            this.lbldj.Location = new System.Drawing.Point(1063, 16);
            this.lbldj.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldj.Name = "lbldj";
            this.lbldj.Size = new System.Drawing.Size(0, 15);
            this.lbldj.TabIndex = 79;
            this.lbldj.Visible = false;
            // 
            // cmdHWorkCenter
            // 
            this.cmdHWorkCenter.Image = ((System.Drawing.Image)(resources.GetObject("cmdHWorkCenter.Image")));
            this.cmdHWorkCenter.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHWorkCenter.Location = new System.Drawing.Point(529, 35);
            this.cmdHWorkCenter.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHWorkCenter.Name = "cmdHWorkCenter";
            this.cmdHWorkCenter.Size = new System.Drawing.Size(29, 28);
            this.cmdHWorkCenter.TabIndex = 78;
            this.cmdHWorkCenter.UseVisualStyleBackColor = true;
            this.cmdHWorkCenter.Visible = false;
            this.cmdHWorkCenter.Click += new System.EventHandler(this.cmdHWorkCenter_Click);
            // 
            // cmdHSupName
            // 
            this.cmdHSupName.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSupName.Image")));
            this.cmdHSupName.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSupName.Location = new System.Drawing.Point(870, 35);
            this.cmdHSupName.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHSupName.Name = "cmdHSupName";
            this.cmdHSupName.Size = new System.Drawing.Size(29, 28);
            this.cmdHSupName.TabIndex = 77;
            this.cmdHSupName.UseVisualStyleBackColor = true;
            this.cmdHSupName.Visible = false;
            this.cmdHSupName.Click += new System.EventHandler(this.cmdHSupName_Click);
            // 
            // txtHExProcNo
            // 
            this.txtHExProcNo.Location = new System.Drawing.Point(535, 6);
            this.txtHExProcNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHExProcNo.Name = "txtHExProcNo";
            this.txtHExProcNo.Size = new System.Drawing.Size(160, 25);
            this.txtHExProcNo.TabIndex = 76;
            this.txtHExProcNo.Visible = false;
            // 
            // txtHWorkCenter
            // 
            this.txtHWorkCenter.Location = new System.Drawing.Point(294, 36);
            this.txtHWorkCenter.Margin = new System.Windows.Forms.Padding(4);
            this.txtHWorkCenter.Name = "txtHWorkCenter";
            this.txtHWorkCenter.Size = new System.Drawing.Size(232, 25);
            this.txtHWorkCenter.TabIndex = 75;
            this.txtHWorkCenter.Visible = false;
            // 
            // txtHSupName
            // 
            this.txtHSupName.Location = new System.Drawing.Point(656, 36);
            this.txtHSupName.Margin = new System.Windows.Forms.Padding(4);
            this.txtHSupName.Name = "txtHSupName";
            this.txtHSupName.Size = new System.Drawing.Size(211, 25);
            this.txtHSupName.TabIndex = 74;
            this.txtHSupName.Visible = false;
            // 
            // txtHOrderProcNo
            // 
            this.txtHOrderProcNo.Location = new System.Drawing.Point(294, 8);
            this.txtHOrderProcNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHOrderProcNo.Name = "txtHOrderProcNo";
            this.txtHOrderProcNo.Size = new System.Drawing.Size(160, 25);
            this.txtHOrderProcNo.TabIndex = 73;
            this.txtHOrderProcNo.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(205, 12);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 15);
            this.label8.TabIndex = 72;
            this.label8.Text = "订单跟踪号";
            this.label8.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(463, 11);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 15);
            this.label7.TabIndex = 71;
            this.label7.Text = "流转卡号";
            this.label7.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(596, 39);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 15);
            this.label5.TabIndex = 70;
            this.label5.Text = "供应商";
            this.label5.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(212, 39);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 69;
            this.label2.Text = "工作中心";
            this.label2.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(906, 8);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(36, 19);
            this.dataGridView1.TabIndex = 68;
            this.dataGridView1.Visible = false;
            // 
            // dtpHFDate
            // 
            this.dtpHFDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHFDate.Location = new System.Drawing.Point(751, 6);
            this.dtpHFDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHFDate.Name = "dtpHFDate";
            this.dtpHFDate.Size = new System.Drawing.Size(147, 25);
            this.dtpHFDate.TabIndex = 59;
            this.dtpHFDate.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(704, 11);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 15);
            this.label4.TabIndex = 58;
            this.label4.Text = "时间";
            this.label4.Visible = false;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(16, 20);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(179, 24);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "ReportTemplet";
            // 
            // cmdHEDeptID
            // 
            this.cmdHEDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEDeptID.Image")));
            this.cmdHEDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEDeptID.Location = new System.Drawing.Point(967, 189);
            this.cmdHEDeptID.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHEDeptID.Name = "cmdHEDeptID";
            this.cmdHEDeptID.Size = new System.Drawing.Size(29, 28);
            this.cmdHEDeptID.TabIndex = 67;
            this.cmdHEDeptID.UseVisualStyleBackColor = true;
            this.cmdHEDeptID.Visible = false;
            this.cmdHEDeptID.Click += new System.EventHandler(this.cmdHEDeptID_Click);
            // 
            // cmdHBDeptID
            // 
            this.cmdHBDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBDeptID.Image")));
            this.cmdHBDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBDeptID.Location = new System.Drawing.Point(1026, 230);
            this.cmdHBDeptID.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHBDeptID.Name = "cmdHBDeptID";
            this.cmdHBDeptID.Size = new System.Drawing.Size(29, 28);
            this.cmdHBDeptID.TabIndex = 66;
            this.cmdHBDeptID.UseVisualStyleBackColor = true;
            this.cmdHBDeptID.Visible = false;
            this.cmdHBDeptID.Click += new System.EventHandler(this.cmdHBDeptID_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(877, 202);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 15);
            this.label6.TabIndex = 65;
            this.label6.Text = "至";
            this.label6.Visible = false;
            // 
            // txtHEDeptID
            // 
            this.txtHEDeptID.Location = new System.Drawing.Point(857, 199);
            this.txtHEDeptID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHEDeptID.Name = "txtHEDeptID";
            this.txtHEDeptID.Size = new System.Drawing.Size(160, 25);
            this.txtHEDeptID.TabIndex = 64;
            this.txtHEDeptID.Visible = false;
            // 
            // txtHBDeptID
            // 
            this.txtHBDeptID.Location = new System.Drawing.Point(820, 199);
            this.txtHBDeptID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHBDeptID.Name = "txtHBDeptID";
            this.txtHBDeptID.Size = new System.Drawing.Size(160, 25);
            this.txtHBDeptID.TabIndex = 63;
            this.txtHBDeptID.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(854, 180);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 15);
            this.label1.TabIndex = 62;
            this.label1.Text = "部   门";
            this.label1.Visible = false;
            // 
            // dtpHEDate
            // 
            this.dtpHEDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEDate.Location = new System.Drawing.Point(782, 221);
            this.dtpHEDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHEDate.Name = "dtpHEDate";
            this.dtpHEDate.Size = new System.Drawing.Size(147, 25);
            this.dtpHEDate.TabIndex = 61;
            this.dtpHEDate.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(800, 266);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 60;
            this.label3.Text = "结束日期";
            this.label3.Visible = false;
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.White;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 128);
            this.grdMain.Margin = new System.Windows.Forms.Padding(4);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1400, 520);
            this.grdMain.TabIndex = 54;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(0, 648);
            this.grdSum.Margin = new System.Windows.Forms.Padding(4);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1400, 24);
            this.grdSum.TabIndex = 55;
            // 
            // MES_ProdWIPTotalHorizontalReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1400, 672);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.txtHEDeptID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmdHEDeptID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHBDeptID);
            this.Controls.Add(this.cmdHBDeptID);
            this.Controls.Add(this.dtpHEDate);
            this.Controls.Add(this.label3);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MES_ProdWIPTotalHorizontalReport";
            this.Text = "ReportTemplet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Frm_EasyReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MES_ProdWIPTotalHorizontalReport_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MES_ProdWIPTotalHorizontalReport_KeyUp);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
