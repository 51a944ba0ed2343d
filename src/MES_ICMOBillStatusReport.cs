/*
 * Shows a report of production order status as a Windows form: the user sets a date range, two
 * bill numbers and a status, then queries. The query button or the Enter key only arms timer1, and
 * its tick runs Display, which calls the stored procedure h_p_MES_ICMOBillStatusReport with the
 * filters as positional string arguments and binds the first returned table to grdMain. Totals go
 * through oSumGrid into grdSum, which needs the two grids linked at load time before any query
 * runs. Print, preview and Excel or CSV export all work from what grdMain currently shows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using DBUtility;
using SQLHelper;
using System.Data.OleDb;
using Pub_Class;

namespace WorkM
{
	public partial class MES_ICMOBillStatusReport : System.Windows.Forms.Form
	{
		
		private gregn6Lib.GridppReport Report;   //报表对象
		/// <summary>
		/// Totals helper that writes column sums of grdMain into grdSum; both grids are attached in
		/// Frm_EasyReport_Load, and Display and TotalAll rely on that.
		/// </summary>
		private Pub_Class.ClsGridListSum oSumGrid=new Pub_Class.ClsGridListSum();
		public string ModName="";  //模块代码
		public string ModCaption="生产订单结案报表";  //界面标题

		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStrip Tool;
		private System.Windows.Forms.ToolStripButton yl;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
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
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.DataGridView grdMain;
		private System.Windows.Forms.DataGridView grdSum;
		public System.Windows.Forms.DateTimePicker dtpHEDate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.DateTimePicker dtpHBDate;
		public System.Windows.Forms.TextBox txtHICMOBillNo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmbHICMOBillStatus;
		public System.Windows.Forms.TextBox txtHProcessExchangeBillNo;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripMenuItem eXCELToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cSVToolStripMenuItem;

		#region 初始化调用过程

		public MES_ICMOBillStatusReport()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		#endregion

		private void initGrid()
		{
			Xt_BaseBillFun.initGridRpt(grdMain, this.Name);   //是否参加用数列宽
			grdMain.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;  //内容左对齐
		}

		private int Fun_GetCol(string sCol)
		{
			return Xt_BaseBillFun.Fun_GetCol(sCol,grdMain);
		}

		#region 工具栏事件
		private void tc_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void cx_Click(object sender, System.EventArgs e)
		{
			// The query is deferred to timer1_Tick, so this click handler returns before the query
			// starts; the tick turns the timer off again, so one click gives one query.
			timer1.Enabled=true;
		}
		#endregion

		#region 初始化窗口
		private void SetFormCaption()
		{
			this.Text=ModCaption;
			lblCaption.Text=this.Text;
			// initGrid runs before initHeadCaption, so grid layout is set up before the default
			// date range is filled in.
			initGrid();
			initHeadCaption();
		}
		#endregion 

		private void Frm_EasyReport_Load(object sender, System.EventArgs e)
		{
			SetFormCaption();
			// These links must exist before Display calls BuildTotalCols or TotalAll.
			oSumGrid.ogrdMain=grdMain;
			oSumGrid.oGridsum=grdSum;	
		}
		#region 操作定义
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Disabling first stops the timer from firing again while the wait window and query
			// are still running.
			timer1.Enabled=false;
			if (Fun_AllowQuery())
			{
				initGrid();
			}
			else
				return;

			Xt_Wait oWait = new Xt_Wait();
			oWait.Show();
			// DoEvents lets the wait window paint before Display blocks the UI thread; the second
			// call after Display lets the grid repaint before the window closes.
			Application.DoEvents();
			Display();
			Application.DoEvents();
			oWait.Close();
			oWait.Dispose();
		}

		private void MES_ICMOBillStatusReport_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Key code 13 is Enter; KeyPreview is set on the form, so Enter pressed inside any
			// filter box also starts the query.
			if(e.KeyValue==13)
				timer1.Enabled=true;
		}

		private void mrlk_Click(object sender, System.EventArgs e)
		{
			Xt_BaseBillFun.DefaultGridView(grdMain,this.Name);	
		}

		private void bclk_Click(object sender, System.EventArgs e)
		{
			Xt_BaseBillFun.SaveGrid(grdMain,this.Name);
		}

		private void dy_Click(object sender, System.EventArgs e)
		{
			Sub_SetReport();
			Report.Print(true);  //打印
		}

		private void view_Click(object sender, System.EventArgs e)
		{
			Sub_SetReport();
			Report.PrintPreview(true);  //打印预览
		}
		#endregion
		
		#region 初始化界面设置
		private void initHeadCaption()
		{
			// The default range is the last 30 days up to today, applied each time the caption is
			// set up at load.
			dtpHBDate.Value=DateTime.Today.AddDays(-30);  //日期
			dtpHEDate.Value=DateTime.Today;
		}
		#endregion

		#region 查询功能
		private bool Fun_AllowQuery()
		{
			return true;
		}
		#endregion

		private void Display()
		{
			ClsCN oCN=new ClsCN();
			DataSet Orders=new DataSet();
			string strExec="";
			//取条件值
			strExec=strExec+",'"+dtpHBDate.Value.ToShortDateString()+"'";
			strExec=strExec+",'"+dtpHEDate.Value.ToShortDateString()+"'";
			// Single quotes are doubled so that text typed by the user stays inside its quoted
			// T-SQL literal.
			strExec=strExec+",'"+txtHICMOBillNo.Text.Replace("'","''")+"'";
			strExec=strExec+",'"+txtHProcessExchangeBillNo.Text.Replace("'","''")+"'";
			strExec=strExec+",'"+cmbHICMOBillStatus.Text.Trim().Replace("'","''")+"'";
			
			if (strExec.Trim().Length>0)
			{
				// Each of the five appends adds a leading comma, so the string is never empty
				// here. For inputs a to e it reads ",'a','b','c','d','e'", and Substring(1) drops
				// the first comma to leave "'a','b','c','d','e'".
				strExec=strExec.Substring(1,strExec.Length-1);
			}

			//取数据
			Orders=oCN.RunProcReturn("exec h_p_MES_ICMOBillStatusReport "+strExec,"h_p_MES_ICMOBillStatusReport",ref Pub_Class.ClsPub.sExeReturnInfo);
			// A null DataSet means the call failed or returned nothing; sExeReturnInfo, filled by
			// reference, is appended to the message.
			if (Orders==null)
			{
				MessageBox.Show("没有返回任何结果,尝试再次查询！"+Pub_Class.ClsPub.sExeReturnInfo);
			}
			else
			{
				grdMain.DataSource=Orders.Tables[0].DefaultView;
				//汇总栏处理
				string sHeight="";
				sHeight=Gy_BaseFun.GetTotalCols(Orders);   //获取合计列字符串
				// GetTotalCols returns a comma-separated list of column names, which is split here
				// into the columns that oSumGrid will sum.
				string[] sSumCols=sHeight.Split(Convert.ToChar(","));   //根据合计列字符串数组指定汇总列

				oSumGrid.BuildTotalCols(sSumCols);
				
				Xt_BaseBillFun.DisplayGrid(grdMain,this.Name,"是",100);  //显示网格刷新列
				Xt_BaseBillFun.GetGrid(grdMain,this.Name); //隐藏网格列
				// Totals run last, after DisplayGrid and GetGrid have set the columns, so grdSum
				// is built from the final column layout.
				TotalAll();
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
			// A new report object is created on each print or preview; its template comes from
			// PrintTmp, in a .grf file named after the form's Name.
			Report = new gregn6Lib.GridppReport();
			Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
			Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
			Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
		}

		private void ReportFetchRecordByDataTable()
		{
		}
       
		private void yc_Click(object sender, System.EventArgs e)  //引出
		{
			DBUtility.Gy_BaseFun.DataToExcel(this.Text,grdMain);
		}

		private void timer2_Tick(object sender, System.EventArgs e)
		{
			timer2.Enabled=false;
		}
		#region 列总计

		private void TotalAll()
		{
			// Totals are computed only when the grid has both rows and columns. An empty result
			// clears grdSum instead, so totals from an earlier query are not left on screen.
			if(grdMain.Rows.Count>0 && grdMain.ColumnCount>0)
			{  
				oSumGrid.SetGridsum();
				oSumGrid.TotalAll();
			}
			else
			{
				grdSum.Rows.Clear();
			}
		}

		private void Total()
		{
			if(grdMain.Rows.Count>0 && grdMain.ColumnCount>0)
			{  
				oSumGrid.SetGridsum();
				oSumGrid.Total();
			}
		}
		#endregion

		private void grdMain_CellMouseUp(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			
		}

		private void grdMain_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
		{
			
		}

		private void grdMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			
		}
		//引出EXCEL
		private void eXCELToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Gy_BaseFun.DataToExcel(this.Text,grdMain);
		}
		//引出CSV
		private void cSVToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The CSV menu item passes the form title twice, as the file name and as the sheet
			// caption.
			Gy_BaseFun.DataGridViewToExcel2(grdMain,this.Text,this.Text);
		}
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			// Only managed components owned by the designer container are disposed; the Report
			// object is not part of that container.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region 控件设计器代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MES_ICMOBillStatusReport));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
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
            this.label6 = new System.Windows.Forms.Label();
            this.txtHProcessExchangeBillNo = new System.Windows.Forms.TextBox();
            this.cmbHICMOBillStatus = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHICMOBillNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpHEDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpHBDate = new System.Windows.Forms.DateTimePicker();
            this.lblCaption = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.eXCELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.yl,
            this.toolStripSeparator4,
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
            this.Tool.Size = new System.Drawing.Size(1190, 47);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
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
            this.yl.Text = "导出";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Visible = false;
            this.yl.Click += new System.EventHandler(this.yc_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 47);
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
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 47);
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
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 47);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 47);
            // 
            // mrlk
            // 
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
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 47);
            // 
            // bclk
            // 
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
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 47);
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.label6);
            this.pPic.Controls.Add(this.txtHProcessExchangeBillNo);
            this.pPic.Controls.Add(this.cmbHICMOBillStatus);
            this.pPic.Controls.Add(this.label5);
            this.pPic.Controls.Add(this.txtHICMOBillNo);
            this.pPic.Controls.Add(this.label3);
            this.pPic.Controls.Add(this.dtpHEDate);
            this.pPic.Controls.Add(this.label1);
            this.pPic.Controls.Add(this.label2);
            this.pPic.Controls.Add(this.dtpHBDate);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 47);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1190, 55);
            this.pPic.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(404, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 112;
            this.label6.Text = "流转卡编号";
            // 
            // txtHProcessExchangeBillNo
            // 
            this.txtHProcessExchangeBillNo.Location = new System.Drawing.Point(473, 27);
            this.txtHProcessExchangeBillNo.Name = "txtHProcessExchangeBillNo";
            this.txtHProcessExchangeBillNo.Size = new System.Drawing.Size(143, 21);
            this.txtHProcessExchangeBillNo.TabIndex = 109;
            // 
            // cmbHICMOBillStatus
            // 
            this.cmbHICMOBillStatus.FormattingEnabled = true;
            this.cmbHICMOBillStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbHICMOBillStatus.Items.AddRange(new object[] {
            "全部",
            "WMS结案",
            "未结案"});
            this.cmbHICMOBillStatus.Location = new System.Drawing.Point(723, 3);
            this.cmbHICMOBillStatus.Name = "cmbHICMOBillStatus";
            this.cmbHICMOBillStatus.Size = new System.Drawing.Size(143, 20);
            this.cmbHICMOBillStatus.TabIndex = 108;
            this.cmbHICMOBillStatus.Text = "全部";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(642, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 40;
            this.label5.Text = "生产订单状态";
            // 
            // txtHICMOBillNo
            // 
            this.txtHICMOBillNo.Location = new System.Drawing.Point(473, 3);
            this.txtHICMOBillNo.Name = "txtHICMOBillNo";
            this.txtHICMOBillNo.Size = new System.Drawing.Size(143, 21);
            this.txtHICMOBillNo.TabIndex = 35;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(404, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 34;
            this.label3.Text = "生产订单号";
            // 
            // dtpHEDate
            // 
            this.dtpHEDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEDate.Location = new System.Drawing.Point(268, 27);
            this.dtpHEDate.Name = "dtpHEDate";
            this.dtpHEDate.Size = new System.Drawing.Size(107, 21);
            this.dtpHEDate.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(209, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "开始日期";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(209, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "结束日期";
            // 
            // dtpHBDate
            // 
            this.dtpHBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBDate.Location = new System.Drawing.Point(268, 3);
            this.dtpHBDate.Name = "dtpHBDate";
            this.dtpHBDate.Size = new System.Drawing.Size(107, 21);
            this.dtpHBDate.TabIndex = 9;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 16);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(169, 19);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "生产订单结案报表";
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
            this.grdMain.BackgroundColor = System.Drawing.Color.White;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 102);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1190, 332);
            this.grdMain.TabIndex = 48;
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
            this.grdSum.Location = new System.Drawing.Point(0, 434);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1190, 19);
            this.grdSum.TabIndex = 49;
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
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(45, 44);
            this.toolStripDropDownButton1.Text = "引出";
            this.toolStripDropDownButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // eXCELToolStripMenuItem
            // 
            this.eXCELToolStripMenuItem.Name = "eXCELToolStripMenuItem";
            this.eXCELToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.eXCELToolStripMenuItem.Text = "EXCEL";
            this.eXCELToolStripMenuItem.Click += new System.EventHandler(this.eXCELToolStripMenuItem_Click);
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            this.cSVToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.cSVToolStripMenuItem.Text = "CSV";
            this.cSVToolStripMenuItem.Click += new System.EventHandler(this.cSVToolStripMenuItem_Click);
            // 
            // MES_ICMOBillStatusReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 453);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.KeyPreview = true;
            this.Name = "MES_ICMOBillStatusReport";
            this.Text = "生产订单结案报表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Frm_EasyReport_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MES_ICMOBillStatusReport_KeyUp);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		
	}
}
