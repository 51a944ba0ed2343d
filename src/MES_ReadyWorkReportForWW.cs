/*
 * Windows Forms report window that lists outsourced work waiting to be received and lets the user
 * push selected rows into an outsourcing bill. The query button or the Enter key enables timer1.
 * Its tick re-initialises grdMain and shows a wait dialog while Display runs a stored procedure
 * built from the filter boxes. Display binds the result to grdMain and has oSumGrid fill the
 * totals row in grdSum. The Load handler must run before any query, because it gives oSumGrid its
 * references to both grids.
 */
namespace WorkM
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using BLL;
    using DBUtility;
    using Pub_Class;
    using SQLHelper;

    /// <summary>
    /// 待接收委外单报表
    /// </summary>
    public partial class MES_ReadyWorkReportForWW : Form
    {
        /// <summary>
        /// Display overwrites this with 1 before every query, so it is always passed to the
        /// procedure as '1'.
        /// </summary>
        public int HSupFlag;
        public string ModCaption = "待接收委外报表";
        public string ModName = "";
        private Button cmdHBDeptID;
        private Button cmdHEDeptID;
        private Button cmdHWorkCenter;
        /// <summary>
        /// Holds the latest vertical scroll value reported by grdMain_Scroll.
        /// </summary>
        public int iTopRow = 0;
        private IContainer components = null;
        private CheckBox chkHSupFlag;
        private ToolStripButton cx;
        private DataGridView dataGridView1;
        private DateTimePicker dtpHBDate;
        private DateTimePicker dtpHEDate;
        private DateTimePicker dtpHFDate;
        private ToolStripButton dy;
        private ToolStripMenuItem eXCELToolStripMenuItem;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label lblCaption;
        private DataGridView grdMain;
        private DataGridView grdSum;
        private ToolStripButton mrlk;
        /// <summary>
        /// Builds and fills grdSum from grdMain, and only works after Frm_EasyReport_Load has
        /// assigned both grids to it.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        private Panel pPic;
        private int _ScrollValue = 0;
        private gregn6Lib.GridppReport Report;
        private ToolStripMenuItem cSVToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tc;
        public TextBox txtHBDeptID;
        public TextBox txtHEDeptID;
        public TextBox txtHExProcNo;
        public TextBox txtHOrderProcNo;
        public TextBox txtHWorkCenter;
        public TextBox txtHMaterNumber;
        public Timer timer1;
        private Timer timer2;
        private ToolStrip Tool;
        private ToolStripButton bclk;
        private ToolStripButton view;
        private ToolStripButton xt;
        private ToolStripButton yl;
        private ToolStripDropDownButton toolStripDropDownButton1;

        public MES_ReadyWorkReportForWW()
        {
            this.InitializeComponent();
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// If the end department is still blank after the start is picked, it is filled with the
        /// same value, so the range covers that one department.
        /// </summary>
        private void cmdHBDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByDept(this.txtHBDeptID, true);
            if (this.txtHEDeptID.Text.Trim() == "")
            {
                this.txtHEDeptID.Text = this.txtHBDeptID.Text;
            }
        }

        private void cmdHEDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByDept(this.txtHEDeptID, true);
        }

        private void cmdHWorkCenter_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByWorkCenter(this.txtHWorkCenter);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataGridViewToExcel2(this.grdMain, Text, Text);
        }

        /// <summary>
        /// This only arms timer1, so the query runs on its next tick rather than inside the click
        /// handler.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Sub_SetReport builds a new report object from the template on every print, so any change
        /// to the template file is picked up.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            this.Sub_SetReport();
            this.Report.Print(true);
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            this.SetFormCaption();
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
        }

        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

        /// <summary>
        /// grdSum is redrawn whenever the main grid's layout or selection changes, so it stays
        /// aligned under the main grid's columns.
        /// </summary>
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.oSumGrid.SetGridsum_NoData();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.oSumGrid.SetGridsum_NoData();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(this.grdMain);
        }

        /// <summary>
        /// Only horizontal scrolling shifts the columns under the totals row, so only that
        /// direction triggers a totals redraw.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                this.iTopRow = e.NewValue;
                this._ScrollValue = e.NewValue;
            }
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                this.oSumGrid.SetGridsum_NoData();
            }
        }

        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridRpt(this.grdMain, this.Name);
        }

        /// <summary>
        /// With KeyPreview set, F7 reaches the form from any focused control and recomputes the
        /// totals row.
        /// </summary>
        private void MES_ReadyWorkReportForWW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                this.TotalAll();
            }
        }

        /// <summary>
        /// Key value 13 is Enter, so pressing it in any filter box starts a query the same way as
        /// the query button.
        /// </summary>
        private void MES_ReadyWorkReportForWW_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                this.timer1.Enabled = true;
            }
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        private void ReportBeforePostRecord()
        {
        }

        /// <summary>
        /// 设置报表: 载入本报表的模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport()
        {
            // The template path is AppPath plus /PrintTmp/ plus the form name, e.g.
            // PrintTmp/MES_ReadyWorkReportForWW.grf.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        /// <summary>
        /// The caption is set first, then the grid layout is loaded by form name, then the date
        /// pickers are set to today.
        /// </summary>
        private void SetFormCaption()
        {
            this.Text = this.ModCaption;
            this.lblCaption.Text = this.Text;
            this.initGrid();
            this.initHeadCaption();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first so that each request runs the query only once.
            this.timer1.Enabled = false;
            if (this.Fun_AllowQuery())
            {
                this.initGrid();
                Xt_Wait wait = new Xt_Wait();
                wait.Show();
                // DoEvents lets the wait dialog paint before Display blocks the UI thread. The
                // second call lets the bound grid draw before the dialog closes.
                Application.DoEvents();
                this.Display();
                Application.DoEvents();
                wait.Close();
                wait.Dispose();
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Hands off to timer1, so the query starts on a later tick instead of in this handler.
            this.timer2.Enabled = false;
            this.timer1.Enabled = true;
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Unlike TotalAll, this clears grdSum when the main grid has no rows or columns, so old
        /// totals do not remain after an empty result.
        /// </summary>
        private void Total()
        {
            if ((this.grdMain.Rows.Count > 0) && (this.grdMain.ColumnCount > 0))
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.TotalAll();
            }
            else
            {
                this.grdSum.Rows.Clear();
            }
        }

        private void TotalAll()
        {
            if ((this.grdMain.Rows.Count > 0) && (this.grdMain.ColumnCount > 0))
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.TotalAll();
            }
        }

        private void view_Click(object sender, EventArgs e)
        {
            this.Sub_SetReport();
            this.Report.PrintPreview(true);
        }

        /// <summary>
        /// Requires a current row. Every selected row's HInterID is sent, in SelectedRows order,
        /// not just the current row.
        /// </summary>
        private void xt_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow != null)
            {
                int iCol = Fun_GetCol("HInterID");
                string sID = "";
                for (int i = 0; i < grdMain.SelectedRows.Count; i++)
                {
                    // With selected IDs 12 and 15, this builds ",12,15". The check below then
                    // strips the leading comma, giving "12,15".
                    sID = sID + "," + ClsPub.isStrNull(grdMain.Rows[grdMain.SelectedRows[i].Index].Cells[iCol].Value);
                }
                if (sID.Trim().Length > 0)
                {
                    sID = sID.Substring(1, sID.Length - 1);
                }
                WW_EntrustWorkOrderBill frmWW_EntrustWorkOrderBill = new WW_EntrustWorkOrderBill();
                frmWW_EntrustWorkOrderBill.sProcExchInterIDList = sID;
                // The bill opens in the status taken from Gy_BillRuleFun's 部存 value, cast to
                // ClsPub.Enum_BillStatus.
                frmWW_EntrustWorkOrderBill.BillStatus =(Pub_Class.ClsPub.Enum_BillStatus)(DBUtility.Gy_BillRuleFun.Enum_BillStatus.部存);
                frmWW_EntrustWorkOrderBill.ShowDialog();
            }
        }

        /// <summary>
        /// Exports the grid to Excel under the form caption. It is wired to the hidden yl button.
        /// </summary>
        private void yc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        private void yc_Click_1(object sender, EventArgs e)
        {
            // The column-hide dialog is keyed by the form name. HideGridView then re-applies the
            // saved hidden columns after the dialog closes.
            Gy_GridView_Hide hide = new Gy_GridView_Hide();
            hide.KeyItem = base.Name;
            hide.oGrd = this.grdMain;
            hide.ShowDialog();
            ClsPub.HideGridView(this.grdMain, base.Name, ClsPub.AppPath);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MES_ReadyWorkReportForWW));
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
            this.xt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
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
            this.chkHSupFlag = new System.Windows.Forms.CheckBox();
            this.cmdHWorkCenter = new System.Windows.Forms.Button();
            this.txtHExProcNo = new System.Windows.Forms.TextBox();
            this.txtHWorkCenter = new System.Windows.Forms.TextBox();
            this.txtHOrderProcNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpHFDate = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cmdHEDeptID = new System.Windows.Forms.Button();
            this.cmdHBDeptID = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHEDeptID = new System.Windows.Forms.TextBox();
            this.txtHBDeptID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpHEDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpHBDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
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
            this.xt,
            this.toolStripSeparator5,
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
            this.Tool.Size = new System.Drawing.Size(1872, 59);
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
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(52, 56);
            this.toolStripDropDownButton1.Text = "引出";
            this.toolStripDropDownButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // eXCELToolStripMenuItem
            // 
            this.eXCELToolStripMenuItem.Name = "eXCELToolStripMenuItem";
            this.eXCELToolStripMenuItem.Size = new System.Drawing.Size(122, 24);
            this.eXCELToolStripMenuItem.Text = "EXCEL";
            this.eXCELToolStripMenuItem.Click += new System.EventHandler(this.eXCELToolStripMenuItem_Click);
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            this.cSVToolStripMenuItem.Size = new System.Drawing.Size(122, 24);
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
            this.toolStripSeparator4.Visible = false;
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
            this.dy.Visible = false;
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
            this.view.Visible = false;
            this.view.Click += new System.EventHandler(this.view_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 59);
            // 
            // xt
            // 
            this.xt.AutoSize = false;
            this.xt.Image = ((System.Drawing.Image)(resources.GetObject("xt.Image")));
            this.xt.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xt.ImageTransparentColor = System.Drawing.Color.White;
            this.xt.Name = "xt";
            this.xt.Size = new System.Drawing.Size(35, 42);
            this.xt.Text = "下推";
            this.xt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xt.Click += new System.EventHandler(this.xt_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 59);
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
            this.pPic.Controls.Add(this.chkHSupFlag);
            this.pPic.Controls.Add(this.cmdHWorkCenter);
            this.pPic.Controls.Add(this.txtHExProcNo);
            this.pPic.Controls.Add(this.txtHWorkCenter);
            this.pPic.Controls.Add(this.txtHOrderProcNo);
            this.pPic.Controls.Add(this.label8);
            this.pPic.Controls.Add(this.label7);
            this.pPic.Controls.Add(this.label2);
            this.pPic.Controls.Add(this.dtpHFDate);
            this.pPic.Controls.Add(this.label5);
            this.pPic.Controls.Add(this.dataGridView1);
            this.pPic.Controls.Add(this.cmdHEDeptID);
            this.pPic.Controls.Add(this.cmdHBDeptID);
            this.pPic.Controls.Add(this.label6);
            this.pPic.Controls.Add(this.txtHEDeptID);
            this.pPic.Controls.Add(this.txtHBDeptID);
            this.pPic.Controls.Add(this.label1);
            this.pPic.Controls.Add(this.dtpHEDate);
            this.pPic.Controls.Add(this.label3);
            this.pPic.Controls.Add(this.dtpHBDate);
            this.pPic.Controls.Add(this.label4);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 59);
            this.pPic.Margin = new System.Windows.Forms.Padding(4);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1872, 69);
            this.pPic.TabIndex = 17;
            // 
            // txtHMaterNumber
            // 
            this.txtHMaterNumber.Location = new System.Drawing.Point(756, 37);
            this.txtHMaterNumber.Margin = new System.Windows.Forms.Padding(4);
            this.txtHMaterNumber.Name = "txtHMaterNumber";
            this.txtHMaterNumber.Size = new System.Drawing.Size(222, 25);
            this.txtHMaterNumber.TabIndex = 92;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(686, 40);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 15);
            this.label9.TabIndex = 91;
            this.label9.Text = "物料代码";
            // 
            // chkHSupFlag
            // 
            this.chkHSupFlag.AutoSize = true;
            this.chkHSupFlag.Location = new System.Drawing.Point(553, 39);
            this.chkHSupFlag.Name = "chkHSupFlag";
            this.chkHSupFlag.Size = new System.Drawing.Size(89, 19);
            this.chkHSupFlag.TabIndex = 88;
            this.chkHSupFlag.Text = "外协标记";
            this.chkHSupFlag.UseVisualStyleBackColor = true;
            this.chkHSupFlag.Visible = false;
            // 
            // cmdHWorkCenter
            // 
            this.cmdHWorkCenter.Image = ((System.Drawing.Image)(resources.GetObject("cmdHWorkCenter.Image")));
            this.cmdHWorkCenter.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHWorkCenter.Location = new System.Drawing.Point(467, 33);
            this.cmdHWorkCenter.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHWorkCenter.Name = "cmdHWorkCenter";
            this.cmdHWorkCenter.Size = new System.Drawing.Size(29, 28);
            this.cmdHWorkCenter.TabIndex = 87;
            this.cmdHWorkCenter.UseVisualStyleBackColor = true;
            this.cmdHWorkCenter.Visible = false;
            this.cmdHWorkCenter.Click += new System.EventHandler(this.cmdHWorkCenter_Click);
            // 
            // txtHExProcNo
            // 
            this.txtHExProcNo.Location = new System.Drawing.Point(540, 4);
            this.txtHExProcNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHExProcNo.Name = "txtHExProcNo";
            this.txtHExProcNo.Size = new System.Drawing.Size(160, 25);
            this.txtHExProcNo.TabIndex = 86;
            // 
            // txtHWorkCenter
            // 
            this.txtHWorkCenter.Location = new System.Drawing.Point(298, 34);
            this.txtHWorkCenter.Margin = new System.Windows.Forms.Padding(4);
            this.txtHWorkCenter.Name = "txtHWorkCenter";
            this.txtHWorkCenter.Size = new System.Drawing.Size(161, 25);
            this.txtHWorkCenter.TabIndex = 85;
            this.txtHWorkCenter.Visible = false;
            // 
            // txtHOrderProcNo
            // 
            this.txtHOrderProcNo.Location = new System.Drawing.Point(299, 6);
            this.txtHOrderProcNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHOrderProcNo.Name = "txtHOrderProcNo";
            this.txtHOrderProcNo.Size = new System.Drawing.Size(160, 25);
            this.txtHOrderProcNo.TabIndex = 84;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(210, 10);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 15);
            this.label8.TabIndex = 83;
            this.label8.Text = "订单跟踪号";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(468, 9);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 15);
            this.label7.TabIndex = 82;
            this.label7.Text = "流转卡号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(213, 37);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 81;
            this.label2.Text = "工作中心";
            this.label2.Visible = false;
            // 
            // dtpHFDate
            // 
            this.dtpHFDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHFDate.Location = new System.Drawing.Point(756, 4);
            this.dtpHFDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHFDate.Name = "dtpHFDate";
            this.dtpHFDate.Size = new System.Drawing.Size(147, 25);
            this.dtpHFDate.TabIndex = 80;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(709, 9);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 15);
            this.label5.TabIndex = 79;
            this.label5.Text = "时间";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(1554, 6);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(36, 19);
            this.dataGridView1.TabIndex = 68;
            this.dataGridView1.Visible = false;
            // 
            // cmdHEDeptID
            // 
            this.cmdHEDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEDeptID.Image")));
            this.cmdHEDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEDeptID.Location = new System.Drawing.Point(1563, 32);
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
            this.cmdHBDeptID.Location = new System.Drawing.Point(1386, 21);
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
            this.label6.Location = new System.Drawing.Point(1373, 39);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 15);
            this.label6.TabIndex = 65;
            this.label6.Text = "至";
            this.label6.Visible = false;
            // 
            // txtHEDeptID
            // 
            this.txtHEDeptID.Location = new System.Drawing.Point(1409, 34);
            this.txtHEDeptID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHEDeptID.Name = "txtHEDeptID";
            this.txtHEDeptID.Size = new System.Drawing.Size(160, 25);
            this.txtHEDeptID.TabIndex = 64;
            this.txtHEDeptID.Visible = false;
            // 
            // txtHBDeptID
            // 
            this.txtHBDeptID.Location = new System.Drawing.Point(1409, 5);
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
            this.label1.Location = new System.Drawing.Point(1342, 10);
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
            this.dtpHEDate.Location = new System.Drawing.Point(1410, 30);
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
            this.label3.Location = new System.Drawing.Point(1334, 34);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 60;
            this.label3.Text = "结束日期";
            this.label3.Visible = false;
            // 
            // dtpHBDate
            // 
            this.dtpHBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBDate.Location = new System.Drawing.Point(1296, 9);
            this.dtpHBDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHBDate.Name = "dtpHBDate";
            this.dtpHBDate.Size = new System.Drawing.Size(147, 25);
            this.dtpHBDate.TabIndex = 59;
            this.dtpHBDate.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(769, 10);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 58;
            this.label4.Text = "开始日期";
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
            // timer2
            // 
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
            this.grdMain.Size = new System.Drawing.Size(1872, 414);
            this.grdMain.TabIndex = 54;
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(0, 542);
            this.grdSum.Margin = new System.Windows.Forms.Padding(4);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1872, 24);
            this.grdSum.TabIndex = 55;
            // 
            // MES_ReadyWorkReportForWW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1872, 566);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MES_ReadyWorkReportForWW";
            this.Text = "ReportTemplet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Frm_EasyReport_Load);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region 辅助功能函数<供子类程序调用>

        #region  数据处理处理 <子类继承用> <初始化/打开/保存>
        private void Display()
        {
            SQLHelper.ClsCN cls = new SQLHelper.ClsCN();
            DataSet dst;

            string TmpTable = "";

            //处理调用存储过程所需要的参数
            HSupFlag = 1; ;
            TmpTable = "";
            // Each filter value is wrapped in single quotes with embedded quotes doubled, e.g.
            // material A'1 becomes 'A''1'. The work centre is the only value not trimmed.
            TmpTable = TmpTable + "," + "'" + txtHWorkCenter.Text.Replace("'", "''") + "'"; //工作中心
            TmpTable = TmpTable + "," + "'" + HSupFlag.ToString() + "'"; //是否委外
            // The argument order must match the procedure's parameters: work centre, outsourcing
            // flag, flow card number, order tracking number, material code.
            TmpTable = TmpTable + "," + "'" + txtHExProcNo.Text.Trim().Replace("'", "''") + "'"; //流转卡号
            TmpTable = TmpTable + "," + "'" + txtHOrderProcNo.Text.Trim().Replace("'", "''") + "'"; //订单跟踪号
            TmpTable = TmpTable + "," + "'" + txtHMaterNumber.Text.Trim().Replace("'", "''") + "'"; //物料代码
            //调用存储过程,处理存储过程返回的数据表
            if (TmpTable.Trim().Length > 0)
            {
                // The string always starts with a comma here, so the first character is dropped.
                // For example, ",'','1'" becomes "'','1'".
                TmpTable = TmpTable.Substring(1, TmpTable.Length - 1);
            }
            dst =cls.RunProcReturn("exec h_p_KJSSTX_Add " + TmpTable, "Gy_Czygl");
            if (dst == null)
            {
                // On a null result, this shows the message with ClsPub.sExeReturnInfo and returns.
                // Nothing new is bound, and totals are not recalculated.
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }

            // Only the first table of the returned set is shown, through its default view.
            grdMain.DataSource = dst.Tables[0].DefaultView;

            //配置列表格式
            //合计列
            string sTotal = "";
            // The total columns come back comma-separated. For example, "Qty,Amount" splits into
            // two names for oSumGrid.
            sTotal = Gy_BaseFun.GetTotalCols(dst); //获取需要合计的列,以逗号隔离
            string[] ss = sTotal.Split((Convert.ToChar(",")));
            this.oSumGrid.BuildTotalCols(ss);
            // The layout and saved column settings are applied before Total, so the totals row
            // follows the final column order and widths.
            Xt_BaseBillFun.DisplayGrid(this.grdMain, this.Name, "是", 0);
            Xt_BaseBillFun.GetGrid(grdMain, this.Name);
            Total();
        }
        #endregion  数据处理 <子类继承用> <初始化/打开/保存>

        #region 与客户端交互操作<重要性影响较小>
        /// <summary>
        /// This always returns true, so every timer1 tick runs the query.
        /// </summary>
        private bool Fun_AllowQuery()
        {
            bool bAllow = true;         
            return bAllow;
        }

        #endregion
        #endregion

        private void initHeadCaption()
        {
            // Both date pickers are hidden and start at today's date. Display does not read them.
            this.dtpHBDate.Value = System.DateTime.Today;
            this.dtpHEDate.Value = System.DateTime.Today;
        }
    }
}
