/*
 * A WinForms report form that lists production output per station from a stored procedure,
 * filtered by work center, a begin and end date-time, an order tracking number and a material
 * code. Pressing Query or Enter only enables timer1, and its tick runs Display, which builds the
 * argument list from the header controls, binds the first result table to grdMain and has oSumGrid
 * build the totals row in grdSum. On Load, the caption and default time window are set and grdMain
 * and grdSum are handed to oSumGrid, which must happen before any total is computed. Column
 * layouts are saved, restored and hidden under the form's Name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using BLL;
namespace WorkM
{
    public partial class Sc_StationOutSumReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// 功能：工序生产合格数统计
        /// </summary>
        public int HSupFlag;
        /// <summary>
        /// Written by grdMain_Scroll with the new vertical scroll offset, as is _ScrollValue.
        /// </summary>
        public int iTopRow = 0;
        public string HOrderProcNo;
        public string ModName = "";
        public string ModCaption = "车间生产汇报统计表";
        /// <summary>
        /// Totals helper shared by Total, TotalAll and the grid events; its ogrdMain and oGridsum
        /// are assigned in the Load handler.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        private int _ScrollValue = 0;
        /// <summary>
        /// Rebuilt by Sub_SetReport on each print, so every print loads a fresh template.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.ToolStripButton view;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.DateTimePicker dtpHEDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpHBDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.ToolStripButton dc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem eXCELToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cSVToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkYestoday;
        private System.Windows.Forms.Button cmdHCenterID;
        public System.Windows.Forms.TextBox txtHCenterID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpHETime;
        private System.Windows.Forms.DateTimePicker dtpHBTime;
        public System.Windows.Forms.TextBox txtHOrderProcNo;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtHMaterNumber;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Sc_StationOutSumReport()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_StationOutSumReport));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.eXCELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.view = new System.Windows.Forms.ToolStripButton();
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
            this.txtHOrderProcNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpHETime = new System.Windows.Forms.DateTimePicker();
            this.dtpHBTime = new System.Windows.Forms.DateTimePicker();
            this.chkYestoday = new System.Windows.Forms.CheckBox();
            this.cmdHCenterID = new System.Windows.Forms.Button();
            this.txtHCenterID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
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
            this.cx,
            this.toolStripSeparator2,
            this.dc,
            this.toolStripSeparator5,
            this.toolStripSeparator4,
            this.dy,
            this.yl,
            this.toolStripButton1,
            this.view,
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
            this.Tool.Size = new System.Drawing.Size(1432, 59);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 59);
            // 
            // dc
            // 
            this.dc.AutoSize = false;
            this.dc.Image = ((System.Drawing.Image)(resources.GetObject("dc.Image")));
            this.dc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dc.Name = "dc";
            this.dc.Size = new System.Drawing.Size(35, 42);
            this.dc.Text = "导出";
            this.dc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dc.Visible = false;
            this.dc.Click += new System.EventHandler(this.dc_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 59);
            this.toolStripSeparator5.Visible = false;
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
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(35, 42);
            this.yl.Text = "展开";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Visible = false;
            this.yl.Click += new System.EventHandler(this.yc_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(35, 42);
            this.toolStripButton1.Text = "滚算";
            this.toolStripButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Visible = false;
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
            this.view.Text = "滚算";
            this.view.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.view.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.view.Visible = false;
            this.view.Click += new System.EventHandler(this.view_Click);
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
            this.pPic.Controls.Add(this.txtHOrderProcNo);
            this.pPic.Controls.Add(this.label8);
            this.pPic.Controls.Add(this.dtpHETime);
            this.pPic.Controls.Add(this.dtpHBTime);
            this.pPic.Controls.Add(this.chkYestoday);
            this.pPic.Controls.Add(this.cmdHCenterID);
            this.pPic.Controls.Add(this.txtHCenterID);
            this.pPic.Controls.Add(this.label2);
            this.pPic.Controls.Add(this.dtpHEDate);
            this.pPic.Controls.Add(this.label3);
            this.pPic.Controls.Add(this.dtpHBDate);
            this.pPic.Controls.Add(this.label4);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 59);
            this.pPic.Margin = new System.Windows.Forms.Padding(4);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1432, 69);
            this.pPic.TabIndex = 17;
            // 
            // txtHMaterNumber
            // 
            this.txtHMaterNumber.Location = new System.Drawing.Point(1144, 7);
            this.txtHMaterNumber.Margin = new System.Windows.Forms.Padding(4);
            this.txtHMaterNumber.Name = "txtHMaterNumber";
            this.txtHMaterNumber.Size = new System.Drawing.Size(222, 25);
            this.txtHMaterNumber.TabIndex = 96;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(1074, 10);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 15);
            this.label9.TabIndex = 95;
            this.label9.Text = "物料代码";
            // 
            // txtHOrderProcNo
            // 
            this.txtHOrderProcNo.Location = new System.Drawing.Point(426, 38);
            this.txtHOrderProcNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHOrderProcNo.Name = "txtHOrderProcNo";
            this.txtHOrderProcNo.Size = new System.Drawing.Size(160, 25);
            this.txtHOrderProcNo.TabIndex = 94;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(336, 38);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 15);
            this.label8.TabIndex = 93;
            this.label8.Text = "订单跟踪号";
            // 
            // dtpHETime
            // 
            this.dtpHETime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpHETime.Location = new System.Drawing.Point(910, 37);
            this.dtpHETime.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHETime.Name = "dtpHETime";
            this.dtpHETime.Size = new System.Drawing.Size(147, 25);
            this.dtpHETime.TabIndex = 92;
            // 
            // dtpHBTime
            // 
            this.dtpHBTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpHBTime.Location = new System.Drawing.Point(910, 5);
            this.dtpHBTime.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHBTime.Name = "dtpHBTime";
            this.dtpHBTime.Size = new System.Drawing.Size(147, 25);
            this.dtpHBTime.TabIndex = 91;
            // 
            // chkYestoday
            // 
            this.chkYestoday.AutoSize = true;
            this.chkYestoday.Location = new System.Drawing.Point(613, 40);
            this.chkYestoday.Name = "chkYestoday";
            this.chkYestoday.Size = new System.Drawing.Size(59, 19);
            this.chkYestoday.TabIndex = 90;
            this.chkYestoday.Text = "昨日";
            this.chkYestoday.UseVisualStyleBackColor = true;
            this.chkYestoday.CheckedChanged += new System.EventHandler(this.chkYestoday_CheckedChanged);
            // 
            // cmdHCenterID
            // 
            this.cmdHCenterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCenterID.Image")));
            this.cmdHCenterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHCenterID.Location = new System.Drawing.Point(568, 4);
            this.cmdHCenterID.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHCenterID.Name = "cmdHCenterID";
            this.cmdHCenterID.Size = new System.Drawing.Size(29, 28);
            this.cmdHCenterID.TabIndex = 89;
            this.cmdHCenterID.UseVisualStyleBackColor = true;
            this.cmdHCenterID.Click += new System.EventHandler(this.cmdHCenterID_Click);
            // 
            // txtHCenterID
            // 
            this.txtHCenterID.Location = new System.Drawing.Point(426, 5);
            this.txtHCenterID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHCenterID.Name = "txtHCenterID";
            this.txtHCenterID.Size = new System.Drawing.Size(143, 25);
            this.txtHCenterID.TabIndex = 88;
            this.txtHCenterID.WordWrap = false;
            this.txtHCenterID.TextChanged += new System.EventHandler(this.txtHCenterID_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(350, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 87;
            this.label2.Text = "工作中心";
            // 
            // dtpHEDate
            // 
            this.dtpHEDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEDate.Location = new System.Drawing.Point(755, 37);
            this.dtpHEDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHEDate.Name = "dtpHEDate";
            this.dtpHEDate.Size = new System.Drawing.Size(147, 25);
            this.dtpHEDate.TabIndex = 61;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(679, 41);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 60;
            this.label3.Text = "结束日期";
            // 
            // dtpHBDate
            // 
            this.dtpHBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBDate.Location = new System.Drawing.Point(755, 4);
            this.dtpHBDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHBDate.Name = "dtpHBDate";
            this.dtpHBDate.Size = new System.Drawing.Size(147, 25);
            this.dtpHBDate.TabIndex = 59;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(679, 8);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 58;
            this.label4.Text = "开始日期";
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
            this.grdMain.Size = new System.Drawing.Size(1432, 414);
            this.grdMain.TabIndex = 54;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DoubleClick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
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
            this.grdSum.Size = new System.Drawing.Size(1432, 24);
            this.grdSum.TabIndex = 55;
            // 
            // Sc_StationOutSumReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1432, 566);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Sc_StationOutSumReport";
            this.Text = "ReportTemplet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Sc_StationOutSumReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Sc_StationOutSumReport_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Sc_StationOutSumReport_KeyUp);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #region 通用信息查询模块



        /// <summary>
        /// Runs on Load through SetFormCaption and again before every query, so grid settings keyed
        /// by the form Name are reapplied each time.
        /// </summary>
        private void initGrid()
        {
            Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
            grdMain.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// Turns a column name into grdMain's column index; yc_Click uses it to read HMaterID from
        /// the current row.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        #endregion
        #region 事件
        private void tc_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Reached through F7; unlike Total, it leaves grdSum as it is when grdMain has no rows or
        /// columns.
        /// </summary>
        private void TotalAll()
        {
            if (this.grdMain.Rows.Count > 0 && this.grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
        }
        /// <summary>
        /// Defers the query to timer1_Tick, so the click handler returns at once.
        /// </summary>
        private void cx_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = true;

        }

        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            this.initGrid();
            initHeadCaption();
        }

        #endregion


        /// <summary>
        /// Does the same steps in the same order as Sc_StationOutSumReport_Load.
        /// </summary>
        private void Frm_EasyReport_Load(object sender, System.EventArgs e)
        {
            SetFormCaption();
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
        }
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Disabled first so that one enable gives exactly one query.
            timer1.Enabled = false;
            if (Fun_AllowQuery() == true)
            {
                this.initGrid();
                // The wait window is shown and DoEvents is pumped so that it paints before Display
                // blocks the UI thread with the database call.
                Xt_Wait aWait = new Xt_Wait();
                aWait.Show();
                Application.DoEvents();
                Display();
                Application.DoEvents();
                aWait.Close();
                aWait.Dispose();
            }
        }
        private void Sc_StationOutSumReport_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Enter (key value 13) in any child control starts a
            // query.
            if (e.KeyValue == 13)
                timer1.Enabled = true;
        }


        private void mrlk_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void bclk_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void dy_Click(object sender, System.EventArgs e)
        {
            // Sub_SetReport must run first because it creates Report and loads its template;
            // calling Print on a null Report would throw.
            Sub_SetReport();
            Report.Print(true);
        }

        private void view_Click(object sender, System.EventArgs e)
        {
            SQLHelper.ClsCN oConn = new SQLHelper.ClsCN();
            // Runs the procedure with no arguments; the completion message appears once the call
            // returns.
            oConn.RunProc("exec h_p_Sc_CountYestoday_ALL ");
            MessageBox.Show("滚算完毕！");
        }

        /// <summary>
        /// Default window: if today is day D, the range is D-1 08:00 to D 08:00. Display reads only
        /// the time of day from the time pickers, so their date part has no effect.
        /// </summary>
        private void initHeadCaption()
        {
            dtpHBDate.Value = System.DateTime.Today.AddDays(-1);
            dtpHEDate.Value = System.DateTime.Today;
            dtpHBTime.Value = System.Convert.ToDateTime("2000-01-01 08:00:00");
            dtpHETime.Value = System.Convert.ToDateTime("2000-01-01 08:00:00");
        }

        private bool Fun_AllowQuery()
        {
            return true;
        }
        /// <summary>
        /// Builds the procedure arguments, runs the query, binds the result, then lays out the grid
        /// and totals. With center Tag 5, order "A'1" and material "M01", the argument list
        /// becomes: 5,'&lt;begin date&gt; 08:00','&lt;end date&gt; 08:00','A''1','M01'.
        /// </summary>
        private void Display()
        {

            string sSql;
            System.Data.DataSet aDataSet;
            long i, J = 7;
            long iRowCount = 0;
            long iRowCount1 = 0;
            long iRowCount2 = 0;
            long iRowCount3 = 0;
            SQLHelper.ClsCN oConn = new SQLHelper.ClsCN();
            //执行查询
            string sParam;
            sParam = "";
            // The work-center ID is read from the Tag of txtHCenterID, not from its visible text;
            // isLong turns the Tag into a number.
            sParam = sParam + "," + Pub_Class.ClsPub.isLong(txtHCenterID.Tag).ToString();
            // The date and time text follow the current culture's short formats, so the server
            // must be able to parse that layout.
            sParam = sParam + ",'" + dtpHBDate.Value.ToShortDateString() + " " + dtpHBTime.Value.ToShortTimeString() + "'";
            sParam = sParam + ",'" + dtpHEDate.Value.ToShortDateString() + " " + dtpHETime.Value.ToShortTimeString() + "'";
            // Single quotes are doubled so that text such as O'Brien stays inside its SQL string
            // literal.
            sParam = sParam + ",'" + txtHOrderProcNo.Text.Replace("'", "''") + "'";
            sParam = sParam + ",'" + txtHMaterNumber.Text.Replace("'", "''") + "'";
            if (sParam.Trim().Length > 0)
            {
                // Each piece was added with a leading comma, so the string always starts with one;
                // Substring(1) drops it before the exec.
                sParam = sParam.Substring(1, sParam.Length - 1);
            }
            aDataSet = oConn.RunProcReturn("exec h_p_Sc_StationOutSumReport_New " + sParam + "", "h_p_Sc_StationOutSumReport_New");
            //执行完成
            if (aDataSet == null)
            {
                // A null result gets a message that includes ClsPub.sExeReturnInfo, and grdMain
                // keeps its earlier data.
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                grdMain.DataSource = aDataSet.Tables[0].DefaultView;
                string sTotalCols;
                string[] scols;
                sTotalCols = "";
                // The total-column list arrives as one comma-separated string; splitting it gives
                // the names passed to BuildTotalCols.
                sTotalCols = Gy_BaseFun.GetTotalCols(aDataSet);
                scols = sTotalCols.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(scols);
                Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "否", 0);
                Xt_BaseBillFun.GetGrid(grdMain, this.Name);
                // Runs after the grid is laid out, so the totals row is built against the final
                // columns.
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
            // The template path is AppPath/PrintTmp/<form Name>.grf, so changing the form's Name
            // also changes the template file and the saved grid layouts.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        private void yc_Click(object sender, System.EventArgs e)
        {
            // Returns silently when no row is selected, since CurrentRow.Index would throw
            // otherwise.
            if (grdMain.CurrentRow == null) { return; }
            Sc_BomMullevelOpen aForm = new Sc_BomMullevelOpen();
            // Passes the HMaterID of the selected row to the opened form through the Tag of its
            // txtHICMOInterID.
            aForm.txtHICMOInterID.Tag = Pub_Class.ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[Fun_GetCol("HMaterID")].Value);
            aForm.ShowDialog();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Turns itself off and starts timer1, so one timer2 tick leads to one query.
            timer2.Enabled = false;
            timer1.Enabled = true;
        }
        private void Total()
        {
            if (this.grdMain.Rows.Count > 0 && this.grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
            else
            {
                // Clears an earlier totals row so that it does not stay under an empty result.
                this.grdSum.Rows.Clear();
            }
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Calls the _NoData variant rather than TotalAll, so grdSum is refreshed without
            // recomputing totals.
            oSumGrid.SetGridsum_NoData();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            oSumGrid.SetGridsum_NoData();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {

        }

        private void cmdHBDeptID_Click(object sender, EventArgs e)
        {
        }

        private void cmdHEDeptID_Click(object sender, EventArgs e)
        {
        }

        private void yc_Click_1(object sender, EventArgs e)
        {
            // After the column-hide dialog closes, HideGridView applies the choices saved under
            // the form Name and AppPath to grdMain.
            Gy_GridView_Hide aform = new Gy_GridView_Hide();
            aform.KeyItem = this.Name;
            aform.oGrd = this.grdMain;
            aform.ShowDialog();
            Pub_Class.ClsPub.HideGridView(this.grdMain, this.Name, Pub_Class.ClsPub.AppPath);

        }

        private void Sc_StationOutSumReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                TotalAll();
            }
        }

        private void cmdHWorkCenter_Click(object sender, EventArgs e)
        {
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Only vertical scrolling is recorded; horizontal scrolling refreshes grdSum
                // below.
                iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;

            }
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                this.oSumGrid.SetGridsum_NoData();
            }
        }

        private void dc_Click(object sender, EventArgs e)
        {
            // The CSV menu item makes the same call, with the form title as both title arguments.
            Gy_BaseFun.DataGridViewToExcel2(grdMain,this.Text,this.Text);
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Excel menu uses DataToExcel, a separate export from the one behind the CSV item
            // and the dc button.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
        }

        private void chkYestoday_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, this resets the same window that initHeadCaption sets and locks all
            // four pickers; unchecking unlocks them but keeps the values they hold.
            if (chkYestoday.Checked == true)
            {
                dtpHBDate.Value = System.DateTime.Today.AddDays(-1);
                dtpHEDate.Value = System.DateTime.Today;
                dtpHBTime.Value = System.Convert.ToDateTime("2000-01-01 08:00:00");
                dtpHETime.Value = System.Convert.ToDateTime("2000-01-01 08:00:00");
                dtpHBDate.Enabled = false;
                dtpHEDate.Enabled = false;
                dtpHBTime.Enabled = false;
                dtpHETime.Enabled = false;
            }
            else
            {
                dtpHBDate.Enabled = true;
                dtpHEDate.Enabled = true;
                dtpHBTime.Enabled = true;
                dtpHETime.Enabled = true;
            }
        }

        private void Sc_StationOutSumReport_Load(object sender, EventArgs e)
        {

            // SetFormCaption runs first and sets up the grid and the default dates; the two grids
            // are then handed to oSumGrid before any query can call Total.
            SetFormCaption();
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
        }

        private void cmdHCenterID_Click(object sender, EventArgs e)
        {
            // Fills txtHCenterID through the shared work-center selection helper.
            BLL.ClsBaseSelect.SetTextByWorkCenter(txtHCenterID);
        }

        private void txtHCenterID_TextChanged(object sender, EventArgs e)
        {
            // Runs Sub_ClearText on every text change, including changes made by the selection
            // helper.
            ClsPub_BLL.Sub_ClearText(txtHCenterID);
        }
    }
}
