/*
 * Shows a maximized monthly report: it runs a stored procedure with the filter values from a
 * dialog, shows the rows in grdMain and puts column totals in grdSum. On load the caption and grid
 * layout are set, and the totals helper is wired to both grids. timer2 is enabled at design time,
 * so it opens the filter dialog once after the form appears. A confirmed dialog, the query button
 * or the Enter key enables timer1, whose tick runs Display behind a wait window. Print and preview
 * load a report template named after the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using grproLib;
using System.Collections.Generic;
using SQLHelper;
using Pub_Class;
using DBUtility;
namespace WarM
{
	public partial class Sc_MonthSource : Form
	{
		private IContainer components;
		public Timer timer1;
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
		public string ModName;
		public string ModCaption;
		/// <summary>
		/// Computes totals from ogrdMain into oGridsum; both are assigned in the Load handler, and
		/// Total relies on that.
		/// </summary>
		private ClsGridListSum oSumGrid;
		private Timer timer2;
		private Label label1;
		/// <summary>
		/// One dialog instance is kept for the form's lifetime, so filter values carry over between
		/// queries.
		/// </summary>
		public WorkM.Sc_WorkDayReportDlg oDlg;
		private List<ClsListItem> oList;
		private DataGridView grdMain;
		private DataGridView grdSum;
		private GridppReport Report;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarM.Sc_MonthSource));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.Tool = new System.Windows.Forms.ToolStrip();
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
			this.label1 = new System.Windows.Forms.Label();
			this.lblCaption = new System.Windows.Forms.Label();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.grdMain = new System.Windows.Forms.DataGridView();
			this.grdSum = new System.Windows.Forms.DataGridView();
			this.Tool.SuspendLayout();
			this.pPic.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
			this.SuspendLayout();
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.Tool.AutoSize = false;
			this.Tool.BackColor = System.Drawing.SystemColors.Control;
			this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
			this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
			this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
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
				this.toolStripSeparator9
			});
			this.Tool.Location = new System.Drawing.Point(0, 0);
			this.Tool.Name = "Tool";
			this.Tool.Padding = new System.Windows.Forms.Padding(0);
			this.Tool.Size = new System.Drawing.Size(932, 47);
			this.Tool.Stretch = true;
			this.Tool.TabIndex = 16;
			this.Tool.Text = "toolStrip1";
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
			this.yl.Click += new System.EventHandler(this.yc_Click);
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 47);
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
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 47);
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
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 47);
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
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 47);
			this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 47);
			this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
			this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
			this.mrlk.Name = "mrlk";
			this.mrlk.Size = new System.Drawing.Size(60, 44);
			this.mrlk.Text = "默认列宽";
			this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
			this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 47);
			this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
			this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.bclk.ImageTransparentColor = System.Drawing.Color.White;
			this.bclk.Name = "bclk";
			this.bclk.Size = new System.Drawing.Size(60, 44);
			this.bclk.Text = "保存列宽";
			this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.bclk.Click += new System.EventHandler(this.bclk_Click);
			this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 47);
			this.pPic.BackColor = System.Drawing.Color.White;
			this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
			this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pPic.Controls.Add(this.label1);
			this.pPic.Controls.Add(this.lblCaption);
			this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
			this.pPic.Location = new System.Drawing.Point(0, 47);
			this.pPic.Name = "pPic";
			this.pPic.Size = new System.Drawing.Size(932, 55);
			this.pPic.TabIndex = 17;
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(250, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 12);
			this.label1.TabIndex = 5;
			this.lblCaption.AutoSize = true;
			this.lblCaption.BackColor = System.Drawing.Color.Transparent;
			this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
			this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.lblCaption.Location = new System.Drawing.Point(12, 16);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(152, 19);
			this.lblCaption.TabIndex = 4;
			this.lblCaption.Text = "ReportTemplet";
			this.timer2.Enabled = true;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			this.grdMain.AllowUserToAddRows = false;
			this.grdMain.AllowUserToDeleteRows = false;
			this.grdMain.BackgroundColor = System.Drawing.Color.White;
			this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdMain.Location = new System.Drawing.Point(0, 102);
			this.grdMain.Name = "grdMain";
			this.grdMain.ReadOnly = true;
			this.grdMain.RowTemplate.Height = 23;
			this.grdMain.Size = new System.Drawing.Size(932, 332);
			this.grdMain.TabIndex = 50;
			this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
			this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
			this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
			this.grdSum.AllowUserToAddRows = false;
			this.grdSum.AllowUserToDeleteRows = false;
			this.grdSum.BackgroundColor = System.Drawing.SystemColors.Control;
			this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.grdSum.Location = new System.Drawing.Point(0, 434);
			this.grdSum.Name = "grdSum";
			this.grdSum.ReadOnly = true;
			this.grdSum.RowTemplate.Height = 23;
			this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grdSum.Size = new System.Drawing.Size(932, 19);
			this.grdSum.TabIndex = 51;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(932, 453);
			base.Controls.Add(this.grdMain);
			base.Controls.Add(this.grdSum);
			base.Controls.Add(this.pPic);
			base.Controls.Add(this.Tool);
			base.KeyPreview = true;
			base.Name = "Sc_MonthSource";
			this.Text = "MonthSource";
			base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			base.Load += new System.EventHandler(this.Frm_EasyReport_Load);
			base.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Sc_MonthSource_KeyUp);
			this.Tool.ResumeLayout(false);
			this.Tool.PerformLayout();
			this.pPic.ResumeLayout(false);
			this.pPic.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
			this.ResumeLayout(false);
		}
		public Sc_MonthSource()
		{
			this.ModName = "";
			this.ModCaption = "生产月报表";
			this.oSumGrid = new ClsGridListSum();
			this.oDlg = new WorkM.Sc_WorkDayReportDlg();
			this.oList = new List<ClsListItem>();
			this.InitializeComponent();
		}
		private void initGrid()
		{
			Xt_BaseBillFun.initGridRpt(this.grdMain, base.Name);
		}
		private int Fun_GetCol(string sCol)
		{
			return Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
		}
		private void tc_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		private void cx_Click(object sender, EventArgs e)
		{
			this.oDlg.ShowDialog();
			// Enabling timer1 defers the query to its next tick, so it runs after this handler and
			// the dialog have returned.
			if (this.oDlg.IsOk == 1)
			{
				this.timer1.Enabled = true;
			}
		}
		private void SetFormCaption()
		{
			this.Text = this.ModCaption;
			this.lblCaption.Text = this.Text;
			this.initGrid();
			this.initHeadCaption();
		}
		private void Frm_EasyReport_Load(object sender, EventArgs e)
		{
			this.SetFormCaption();
			this.oSumGrid.ogrdMain = this.grdMain;
			this.oSumGrid.oGridsum = this.grdSum;
		}
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Disabling first makes each request run exactly one query; every trigger re-enables
			// the timer.
			this.timer1.Enabled = false;
			if (this.Fun_AllowQuery())
			{
				this.initGrid();
				Xt_Wait oWait = new Xt_Wait();
				oWait.Show();
				// DoEvents lets the wait window paint before Display blocks the UI thread.
				Application.DoEvents();
				this.Display();
				Application.DoEvents();
				oWait.Close();
				oWait.Dispose();
			}
		}
		private void Sc_MonthSource_KeyUp(object sender, KeyEventArgs e)
		{
			// KeyValue 13 is Enter. KeyPreview is set, so the form sees it even when a child
			// control has focus.
			if (e.KeyValue == 13)
			{
				this.timer1.Enabled = true;
			}
		}
		private void mrlk_Click(object sender, EventArgs e)
		{
			Xt_BaseBillFun.DefaultGridView(this.grdMain, base.Name);
		}
		private void bclk_Click(object sender, EventArgs e)
		{
			Xt_BaseBillFun.SaveGrid(this.grdMain, base.Name);
		}
		private void dy_Click(object sender, EventArgs e)
		{
			this.Sub_SetReport();
			this.Report.Print(true);
		}
		private void view_Click(object sender, EventArgs e)
		{
			this.Sub_SetReport();
			this.Report.PrintPreview(true);
		}
		private void initHeadCaption()
		{
		}
		private bool Fun_AllowQuery()
		{
			return true;
		}
		private void Display()
		{
			ClsCN oDB = new ClsCN();
			string tableName = "Sc_MonthSource";
			string sWhere = "";
			// Each value gets a leading comma and single quotes, with embedded quotes doubled;
			// argument order follows these eight dialog fields.
			sWhere = sWhere + ",'" + this.oDlg.dtpHBDate.Value.ToShortDateString() + "'";
			sWhere = sWhere + ",'" + this.oDlg.dtpHEDate.Value.ToShortDateString() + "'";
			sWhere = sWhere + ",'" + this.oDlg.txtHBDeptID.Text.Trim().Replace("'", "''") + "'";
			sWhere = sWhere + ",'" + this.oDlg.txtHEDeptID.Text.Trim().Replace("'", "''") + "'";
			sWhere = sWhere + ",'" + this.oDlg.txtHBProcID.Text.Trim().Replace("'", "''") + "'";
			sWhere = sWhere + ",'" + this.oDlg.txtHEProcID.Text.Trim().Replace("'", "''") + "'";
			sWhere = sWhere + ",'" + this.oDlg.txtHBMaterID.Text.Trim().Replace("'", "''") + "'";
			sWhere = sWhere + ",'" + this.oDlg.txtHEMaterID.Text.Trim().Replace("'", "''") + "'";
			// Drops the first comma. For example, ",'a','b'" becomes "'a','b'".
			if (sWhere.Trim().Length > 0)
			{
				sWhere = sWhere.Substring(1, sWhere.Length - 1);
			}
			DataSet oDS = oDB.RunProcReturn("exec h_p_Sc_MonthSource " + sWhere, tableName);
			// A null DataSet counts as failure: the message appends ClsPub.sExeReturnInfo, and the
			// grid keeps its previous data.
			if (oDS == null)
			{
				MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
				return;
			}
			this.grdMain.DataSource = oDS.Tables[0].DefaultView;
			string sCol = "";
			// The total columns come back as one comma-separated string, which is split into names
			// for BuildTotalCols.
			sCol = Gy_BaseFun.GetTotalCols(oDS);
			string[] str = sCol.Split(new char[]
			{
				Convert.ToChar(",")
			});
			this.oSumGrid.BuildTotalCols(str);
			// Layout is applied and saved widths restored before Total, so the sums line up with
			// the final columns.
			Xt_BaseBillFun.DisplayGrid(this.grdMain, base.Name, "是", 0);
			Xt_BaseBillFun.GetGrid(this.grdMain, base.Name);
			this.Total();
		}
		private void ReportBeforePostRecord()
		{
		}
		/// <summary>
		/// 设置报表: 载入本报表的模板, 挂上填表头和取明细的方法
		/// </summary>
		private void Sub_SetReport()
		{
			Report = new GridppReport();
			// Path example: AppPath + "/PrintTmp/Sc_MonthSource.grf". A fresh GridppReport is
			// built on each print or preview.
			Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
			Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
			Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
		}

		private void ReportFetchRecordByDataTable()
		{
		}
		private void yc_Click(object sender, EventArgs e)
		{
		}
		private void timer2_Tick(object sender, EventArgs e)
		{
			this.timer2.Enabled = false;
			// Disabled before showing the modal dialog, so the tick cannot fire again while the
			// dialog is open.
			this.oDlg.ShowDialog();
			if (this.oDlg.IsOk == 1)
			{
				this.timer1.Enabled = true;
			}
		}
		private void XunHuan()
		{
			this.oList.Clear();
			// Builds a label1 summary from groupBox2 controls named with a dtp, cmb or txt prefix;
			// other prefixes are skipped.
			foreach (Control ctrlC in this.oDlg.groupBox2.Controls)
			{
				if (ctrlC.Name.Substring(0, 3) != null)
				{
					string sPrefix;
					if ((sPrefix = ctrlC.Name.Substring(0, 3)) != null)
					{
						if (sPrefix == "dtp")
						{
							this.oList.Add(new ClsListItem(ctrlC.TabIndex, this.XunHuan2(ctrlC.Name), ((DateTimePicker)ctrlC).Value.ToString()));
							continue;
						}
						if (sPrefix == "cmb")
						{
							this.oList.Add(new ClsListItem(ctrlC.TabIndex, this.XunHuan2(ctrlC.Name), ctrlC.Text));
							continue;
						}
						if (sPrefix != "txt")
						{
							continue;
						}
					}
					// Only txt-prefixed controls reach here, taking their Text as the value.
					this.oList.Add(new ClsListItem(ctrlC.TabIndex, this.XunHuan2(ctrlC.Name), ctrlC.Text));
				}
			}
			this.oList.Sort();
			this.label1.Text = "";
			foreach (ClsListItem hh in this.oList)
			{
				// Items with empty values are left out; the rest are joined as "caption： value ".
				if (hh.Value != "")
				{
					this.label1.Text = string.Concat(new string[]
					{
						this.label1.Text,
						hh.Text,
						"： ",
						hh.Value,
						" "
					});
				}
			}
		}
		private string XunHuan2(string ss)
		{
			foreach (Control ctrlC in this.oDlg.groupBox2.Controls)
			{
				// Maps a control name to its label. For example, "dtpHBDate" looks for "lblHBDate"
				// and returns its Text, or "" if there is none.
				if (ctrlC.Name.ToString() == "lbl" + ss.Substring(3, ss.Length - 3))
				{
					return ctrlC.Text;
				}
			}
			return "";
		}
		private void XunHuan3()
		{
			this.oList.Clear();
		}
		private string XunHuan4(string ss)
		{
			return "";
		}
		private void Total()
		{
			// Totals run only when grdMain has both rows and columns; else the totals row is cleared.
			if (this.grdMain.Rows.Count > 0 && this.grdMain.ColumnCount > 0)
			{
				this.oSumGrid.SetGridsum();
				this.oSumGrid.Total();
			}
			else
			{
				this.grdSum.Rows.Clear();
			}
		}
		private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Totals are recomputed here and on width changes so grdSum stays aligned with
			// grdMain.
			this.Total();
		}
		private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			this.Total();
		}
		private void grdMain_Paint(object sender, PaintEventArgs e)
		{
			Xt_BaseBillFun.GraphicsGrid(this.grdMain);
		}
	}
}
