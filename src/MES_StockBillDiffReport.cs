/*
 * A Windows Forms report that runs the stored procedure h_p_MES_StockBillDiffReport with three
 * text-box filters and shows the rows in grdMain, with a totals row in grdSum. The search button,
 * the toolbar query button and the Enter key all just enable timer1. Its tick shows a wait form
 * and calls Display, which binds the result, restores the saved grid layout and fills the totals.
 * Scroll, column-width and mouse events re-align grdSum with grdMain, and the print and preview
 * buttons load a report template on each click.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Pub_Class;
using SQLHelper;
using Pub_Control;
using DBUtility;

namespace WorkM
{
    public partial class MES_StockBillDiffReport : Form
    {
        private gregn6Lib.GridppReport Report;
        public System.Windows.Forms.Timer timer1;
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton dy;
        private ToolStripButton view;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton cx;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator9;
        private Panel pPic;
        private Label lblCaption;
        private System.Windows.Forms.Timer timer2;
        private DataGridView grdMain;
        private DataGridView grdSum;
        public string ModName = "";
        public string ModCaption = "出入库单异常报表";
        /// <summary>
        /// Links grdMain to the totals grid grdSum. The grids are attached in the Load handler, and
        /// Display passes in the columns to sum.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
        /// <summary>
        /// Set to the new vertical scroll offset in grdMain_Scroll.
        /// </summary>
        public int iTopRow = 0;
        private int _ScrollValue = 0;
        public TextBox txtProBillNo;
        private Label label1;
        public TextBox txtHMaterNumber;
        private Label label2;
        private Button cmdfind;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem eXCELToolStripMenuItem;
        private ToolStripMenuItem cSVToolStripMenuItem;
        public TextBox txtHBillNo;
        private Label label3;
        private System.ComponentModel.IContainer components = null;


        public MES_StockBillDiffReport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化DATAGRID格式
        /// </summary>
        private void initGrid()
        {
            Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // Only enables the timer, so the query runs on the next tick. The Interval is never
            // set, so the WinForms default of 100 ms applies.
            timer1.Enabled = true;
        }

        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text; initGrid(); initHeadCaption();
        }
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();

            //初始化汇总
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first so each trigger runs the query only once instead of
            // on every interval.
            timer1.Enabled = false;
            //判断是否允许查询
            if (Fun_AllowQuery() == true)
            {
                //初始化DATAGRID格式
                initGrid();
                Xt_Wait p = new Xt_Wait();
                // DoEvents lets the wait form paint before Display blocks the UI thread with the
                // database call.
                p.Show(); System.Windows.Forms.Application.DoEvents();
                Display();
                System.Windows.Forms.Application.DoEvents();
                p.Close(); p.Dispose();
            }
        }
        private void Sc_ICMOProcFlowExecReport_KeyUp(object sender, KeyEventArgs e)
        {
            //Enter表示回车
            if (e.KeyValue == 13) { timer1.Enabled = true; }
        }
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        private void dy_Click(object sender, EventArgs e)
        {
            // Builds a new report object on every click, so each print reloads the template from
            // disk.
            Sub_SetReport();
            Report.Print(true);
        }

        private void view_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            Report.PrintPreview(true);
        }

        private void initHeadCaption()
        {
        }


        private Boolean Fun_AllowQuery()
        {
            return true;
        }


        private void Display()
        {
            ClsCN oCn = new ClsCN();
            DataSet ds;

            // The three boxes become positional arguments in a fixed order: production order
            // number, material code, bill number. Each is trimmed and its apostrophes are doubled.
            // For example, "MO1", "" and "A'B" give 'MO1','','A''B'.
            StringBuilder sPar = new StringBuilder("'");
            sPar.Append(this.txtProBillNo.Text.Trim().Replace("'", "''") + "','");
            sPar.Append(this.txtHMaterNumber.Text.Trim().Replace("'", "''") + "','");
            sPar.Append(this.txtHBillNo.Text.Trim().Replace("'", "''") + "'");
            ds = oCn.RunProcReturn("exec h_p_MES_StockBillDiffReport " + sPar.ToString(), "Gy_Czygl");
            
            // A null DataSet shows a message with ClsPub.sExeReturnInfo appended and leaves the
            // grid as it was.
            if (ds == null) { MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo); }
            else
            {
                // Only the first result table is shown.
                grdMain.DataSource = ds.Tables[0].DefaultView;
                string sSumCol = "";
                // GetTotalCols returns one comma-separated string, which is split on commas before
                // BuildTotalCols receives the column names.
                sSumCol = Gy_BaseFun.GetTotalCols(ds);
                string[] oSum = sSumCol.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(oSum);
                // DisplayGrid and GetGrid are keyed by this.Name, the same key that the save-width
                // and default-width buttons use.
                Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
                Xt_BaseBillFun.GetGrid(grdMain, this.Name);
                // Total runs last, after the data, the total columns and the layout are all in
                // place.
                Total();

            }

        }

        private void ReportBeforePostRecord()
        {

        }

        /// <summary>
        /// 设置报表: 载入本报表的模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport()
        {
            Report = new gregn6Lib.GridppReport();
            // The template path is the app folder, then PrintTmp, then the form name with a .grf
            // extension.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        private void yc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            // Hands control to timer1, so this tick follows the same query path as the search
            // button.
            timer1.Enabled = true;
        }

        private void Total()
        {
            // When there are no rows or no columns, the sum grid's rows are cleared instead of
            // computed.
            if (this.grdMain.Rows.Count > 0 && this.grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
            else
            {
                this.grdSum.Rows.Clear();
            }
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Re-aligns the sum grid to the main grid without recomputing the totals.
            oSumGrid.SetGridsum_NoData();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            oSumGrid.SetGridsum_NoData();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        /// <summary>
        /// 快捷按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MES_StockBillDiffReport_KeyDown(object sender, KeyEventArgs e)
        {
            //快捷合计
            if (e.KeyCode == Keys.F7)
            {
                // F7 recomputes the totals on demand.
                TotalAll();
            }
        }

        /// <summary>
        /// Works like Total, except that when the grid is empty it leaves grdSum unchanged instead
        /// of clearing it.
        /// </summary>
        private void TotalAll()
        {
            if (this.grdMain.Rows.Count > 0 && this.grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
        }
        private void cmdfind_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                this.iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;
            }
            // On a horizontal scroll, the sum grid is re-aligned to the columns now in view.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                oSumGrid.SetGridsum_NoData();
            }
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.Data2Excel(this.Text, grdMain, this.Name);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar's yl, dy and view buttons and separator4 start hidden. The visible export is
        /// the drop-down with EXCEL and CSV entries. grdMain fills the space between the filter
        /// panel and the bottom-docked grdSum.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MES_StockBillDiffReport));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Tool = new ToolStrip();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.eXCELToolStripMenuItem = new ToolStripMenuItem();
            this.cSVToolStripMenuItem = new ToolStripMenuItem();
            this.yl = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.dy = new ToolStripButton();
            this.view = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.cx = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tc = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.mrlk = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.bclk = new ToolStripButton();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.pPic = new Panel();
            this.txtHBillNo = new TextBox();
            this.label3 = new Label();
            this.cmdfind = new Button();
            this.txtProBillNo = new TextBox();
            this.label1 = new Label();
            this.txtHMaterNumber = new TextBox();
            this.label2 = new Label();
            this.lblCaption = new Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new DataGridView();
            this.grdSum = new DataGridView();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackColor = SystemColors.Control;
            this.Tool.BackgroundImage = ((Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new Size(22, 22);
            this.Tool.Items.AddRange(new ToolStripItem[] {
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
            this.Tool.Location = new Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new Padding(0);
            this.Tool.Size = new Size(1257, 59);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
            this.eXCELToolStripMenuItem,
            this.cSVToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new Size(52, 56);
            this.toolStripDropDownButton1.Text = "引出";
            this.toolStripDropDownButton1.TextAlign = ContentAlignment.BottomCenter;
            this.toolStripDropDownButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // eXCELToolStripMenuItem
            // 
            this.eXCELToolStripMenuItem.Name = "eXCELToolStripMenuItem";
            this.eXCELToolStripMenuItem.Size = new Size(122, 24);
            this.eXCELToolStripMenuItem.Text = "EXCEL";
            this.eXCELToolStripMenuItem.Click += new EventHandler(this.eXCELToolStripMenuItem_Click);
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            this.cSVToolStripMenuItem.Size = new Size(122, 24);
            this.cSVToolStripMenuItem.Text = "CSV";
            this.cSVToolStripMenuItem.Click += new EventHandler(this.cSVToolStripMenuItem_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = ContentAlignment.BottomCenter;
            this.yl.ImageScaling = ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new Size(35, 42);
            this.yl.Text = "引出";
            this.yl.TextAlign = ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = TextImageRelation.ImageAboveText;
            this.yl.Visible = false;
            this.yl.Click += new EventHandler(this.yc_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 59);
            this.toolStripSeparator4.Visible = false;
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = ContentAlignment.BottomCenter;
            this.dy.ImageScaling = ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = Color.Magenta;
            this.dy.Name = "dy";
            this.dy.Size = new Size(35, 42);
            this.dy.Text = "打印";
            this.dy.TextAlign = ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = TextImageRelation.ImageAboveText;
            this.dy.Visible = false;
            this.dy.Click += new EventHandler(this.dy_Click);
            // 
            // view
            // 
            this.view.AutoSize = false;
            this.view.Image = ((Image)(resources.GetObject("view.Image")));
            this.view.ImageAlign = ContentAlignment.BottomCenter;
            this.view.ImageScaling = ToolStripItemImageScaling.None;
            this.view.ImageTransparentColor = Color.Magenta;
            this.view.Name = "view";
            this.view.Size = new Size(35, 42);
            this.view.Text = "预览";
            this.view.TextAlign = ContentAlignment.BottomCenter;
            this.view.TextImageRelation = TextImageRelation.ImageAboveText;
            this.view.Visible = false;
            this.view.Click += new EventHandler(this.view_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 59);
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = ContentAlignment.BottomCenter;
            this.cx.ImageScaling = ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new Size(35, 42);
            this.cx.Text = "查询";
            this.cx.TextAlign = ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = TextImageRelation.ImageAboveText;
            this.cx.Click += new EventHandler(this.cx_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 59);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = ContentAlignment.BottomCenter;
            this.tc.ImageScaling = ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new Size(35, 42);
            this.tc.Text = "退出";
            this.tc.TextAlign = ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tc.Click += new EventHandler(this.tc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 59);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 59);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = ToolStripItemAlignment.Right;
            this.mrlk.Image = ((Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new Size(73, 56);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.mrlk.Click += new EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 59);
            // 
            // bclk
            // 
            this.bclk.Alignment = ToolStripItemAlignment.Right;
            this.bclk.Image = ((Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new Size(73, 56);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bclk.Click += new EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 59);
            // 
            // pPic
            // 
            this.pPic.BackColor = Color.White;
            this.pPic.BackgroundImage = ((Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = ImageLayout.None;
            this.pPic.Controls.Add(this.txtHBillNo);
            this.pPic.Controls.Add(this.label3);
            this.pPic.Controls.Add(this.cmdfind);
            this.pPic.Controls.Add(this.txtProBillNo);
            this.pPic.Controls.Add(this.label1);
            this.pPic.Controls.Add(this.txtHMaterNumber);
            this.pPic.Controls.Add(this.label2);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = DockStyle.Top;
            this.pPic.Location = new Point(0, 59);
            this.pPic.Margin = new Padding(4);
            this.pPic.Name = "pPic";
            this.pPic.Size = new Size(1257, 69);
            this.pPic.TabIndex = 17;
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.Location = new Point(925, 20);
            this.txtHBillNo.Margin = new Padding(4);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new Size(172, 25);
            this.txtHBillNo.TabIndex = 298;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(850, 29);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(52, 15);
            this.label3.TabIndex = 297;
            this.label3.Text = "单据号";
            // 
            // cmdfind
            // 
            this.cmdfind.Location = new Point(1123, 20);
            this.cmdfind.Margin = new Padding(4);
            this.cmdfind.Name = "cmdfind";
            this.cmdfind.Size = new Size(100, 29);
            this.cmdfind.TabIndex = 296;
            this.cmdfind.Text = "查询";
            this.cmdfind.UseVisualStyleBackColor = true;
            this.cmdfind.Click += new EventHandler(this.cmdfind_Click);
            // 
            // txtProBillNo
            // 
            this.txtProBillNo.Location = new Point(364, 19);
            this.txtProBillNo.Margin = new Padding(4);
            this.txtProBillNo.Name = "txtProBillNo";
            this.txtProBillNo.Size = new Size(200, 25);
            this.txtProBillNo.TabIndex = 295;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(274, 29);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 15);
            this.label1.TabIndex = 294;
            this.label1.Text = "生产订单号";
            // 
            // txtHMaterNumber
            // 
            this.txtHMaterNumber.Location = new Point(658, 19);
            this.txtHMaterNumber.Margin = new Padding(4);
            this.txtHMaterNumber.Name = "txtHMaterNumber";
            this.txtHMaterNumber.Size = new Size(172, 25);
            this.txtHMaterNumber.TabIndex = 293;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(583, 29);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 15);
            this.label2.TabIndex = 292;
            this.label2.Text = "物料代码";
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = Color.Transparent;
            this.lblCaption.Cursor = Cursors.No;
            this.lblCaption.Font = new Font("宋体", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new Point(16, 20);
            this.lblCaption.Margin = new Padding(4, 0, 4, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(179, 24);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "ReportTemplet";
            // 
            // timer2
            // 
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = Color.White;
            this.grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = DockStyle.Fill;
            this.grdMain.Location = new Point(0, 128);
            this.grdMain.Margin = new Padding(4);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new Size(1257, 414);
            this.grdMain.TabIndex = 54;
            this.grdMain.CellMouseUp += new DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.Scroll += new ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.Paint += new PaintEventHandler(this.grdMain_Paint);
            this.grdMain.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = SystemColors.Control;
            this.grdSum.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = DockStyle.Bottom;
            this.grdSum.Location = new Point(0, 542);
            this.grdSum.Margin = new Padding(4);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = ScrollBars.None;
            this.grdSum.Size = new Size(1257, 24);
            this.grdSum.TabIndex = 55;
            // 
            // MES_StockBillDiffReport
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1257, 566);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.KeyPreview = true;
            this.Margin = new Padding(4);
            this.Name = "MES_StockBillDiffReport";
            this.Text = "ReportTemplet";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.Frm_EasyReport_Load);
            this.KeyDown += new KeyEventHandler(this.MES_StockBillDiffReport_KeyDown);
            this.KeyUp += new KeyEventHandler(this.Sc_ICMOProcFlowExecReport_KeyUp);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
