/*
 * Shows a workshop payroll report: the header filters (work center, date and time range, operator,
 * material code and order number) become arguments to the stored procedure
 * h_p_Sc_PaymentPieceEntryReport, whose first table is bound to grdMain while oSumGrid fills the
 * totals row in grdSum. The query button, Enter and timer2 only enable timer1, and its tick runs
 * the query once behind a wait window. The Load handler must link oSumGrid to both grids before
 * any totals run. Printing and preview first let the user pick a template, then build a fresh
 * report that reads its rows from grdMain.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace WorkM
{
	/// <summary>
	/// 车间工资统计表。
	/// </summary>
	public partial class Sc_PaymentPieceEntryReport : System.Windows.Forms.Form
	{
		public int HSupFlag;
		/// <summary>
		/// Passed as the bill name to the template chooser in dy_Click and view_Click.
		/// </summary>
		public string			ModName="";
		/// <summary>
		/// Used as the window and header caption and as the template model name for printing.
		/// </summary>
		public string			ModCaption="车间工资统计表";
		/// <summary>
		/// Null until Sub_SetReport runs, which dy_Click and view_Click call before they use it.
		/// </summary>
		gregn6Lib.GridppReport 	Report;
		/// <summary>
		/// Fills grdSum from grdMain; its two grid references are set in the Load handler, so
		/// totals called before Load would have no grids.
		/// </summary>
		Pub_Class.ClsGridListSum oSumGrid=new Pub_Class.ClsGridListSum();
		/// <summary>
		/// 记录当前DataGridView中最顶行的行数
		/// </summary>
		public int iTopRow=0;
		private int _ScrollValue=0;
        public string HOrderProcNo;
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
		private System.Windows.Forms.Button cmdEMP;
		public System.Windows.Forms.TextBox txtHEmpID;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox txtHMaterNumber;
		private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtHOrderProcNo;
        private System.Windows.Forms.Label label8;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Sc_PaymentPieceEntryReport()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// Applies the grid setup saved under this form's Name; runs at load and again before every
		/// query.
		/// </summary>
		private void initGrid()
		{						
			DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, this.Name);

			grdMain.AlternatingRowsDefaultCellStyle.BackColor=System.Drawing.Color.White;
		}
		/// <summary>
		/// Looks up a grdMain column index by its header text, as used for 工作中心 and 日期 when
		/// printing.
		/// </summary>
		private int Fun_GetCol(string sCol)
		{
			return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
		}
		/// 退出
		private void tc_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// 汇总
		private void TotalAll()
		{
			// Unlike Total, leaves grdSum as it is when grdMain has no rows or columns.
			if (grdMain.Rows.Count>0 && grdMain.ColumnCount>0)
			{
				oSumGrid.SetGridsum();
				oSumGrid.TotalAll();
			}
		}

		/// <summary>
		/// 单击查询按扭,查询数据
		/// </summary>
		private void cx_Click(object sender, System.EventArgs e)
		{
			// Enabling timer1 defers the query to its tick instead of running it inside the click.
			timer1.Enabled=true;
		}
		private void SetFormCaption()
		{
			this.Text = ModCaption;
			lblCaption.Text = this.Text;
			initGrid();
			// Sets the default range from yesterday 08:00 to today 08:00 before any query runs.
			initHeadCaption();   //考虑动态定制一些必要参数,

		}
		/// <summary>
		/// 当form载入时触发此事件
		/// </summary>
		private void Frm_EasyReport_Load(object sender, System.EventArgs e)
		{ 		 				  			 			 
			SetFormCaption();
			oSumGrid.ogrdMain = grdMain;
			oSumGrid.oGridsum = grdSum;
		}
		/// <summary>
		/// 设定延时,查询数据
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
		 
			// Switched off first so each trigger runs the query only once.
			timer1.Enabled = false;
			if (Fun_AllowQuery())
			{
				initGrid();
	          	//显示等待状态窗口
				DBUtility.Xt_Wait oWait = new DBUtility.Xt_Wait();
					oWait.Show();
				// Lets the wait window paint before Display blocks the UI thread; the second call
				// does the same for the loaded grid.
				System.Windows.Forms.Application.DoEvents();
				Display();
				System.Windows.Forms.Application.DoEvents();
				oWait.Close();
				oWait.Dispose();
			}
		}
		/// <summary>
		/// 按下Enter时触发此事件,查询数据
		/// </summary>
		private void Sc_PaymentPieceEntryReport_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Key value 13 is Enter; KeyPreview is on, so this also fires while a filter box has
			// focus.
			if (e.KeyValue==13)	timer1.Enabled = true;
		}
		/// 触发默认列宽按钮
		private void mrlk_Click(object sender, System.EventArgs e)
		{
			DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain , this.Name);
		}
		/// 触发"保存列宽"按钮
		private void bclk_Click(object sender, System.EventArgs e)
		{
			DBUtility.Xt_BaseBillFun.SaveGrid(grdMain , this.Name);
		}
		/// 触发"打印"按钮
		private void dy_Click(object sender, System.EventArgs e)
		{  				
			BLL.Gy_OpenTmp oOpenTmpfrm=new BLL.Gy_OpenTmp();
			
			oOpenTmpfrm.sBillName=ModName;
			oOpenTmpfrm.sBillModel=ModCaption;
			oOpenTmpfrm.ShowDialog();
			if(oOpenTmpfrm.OKTag==ClsPub.Enum_OKTag.OK)
			{
				//先设定模板,
				Sub_SetReport( oOpenTmpfrm.sOpenTmp);
				//不显示设计器，直接打印:
				Report.Print(true);//直接打印
			}
		}
		/// 报表预览
		private void view_Click(object sender, System.EventArgs e)
		{
			BLL.Gy_OpenTmp oOpenTmpfrm=new BLL.Gy_OpenTmp();
			
			oOpenTmpfrm.sBillName=ModName;
			oOpenTmpfrm.sBillModel=ModCaption;
			oOpenTmpfrm.ShowDialog();
			if(oOpenTmpfrm.OKTag==ClsPub.Enum_OKTag.OK)
			{
				//先设定模板,
				Sub_SetReport(oOpenTmpfrm.sOpenTmp);
				//不显示设计器，直接预览:
				Report.PrintPreview(true);
			}
		}

		/// 初始化头部
		private void initHeadCaption()
		{
			dtpHBDate.Value=System.DateTime.Today.AddDays(-1);   
			dtpHEDate.Value=System.DateTime.Today; 
			
			// Only the time of day is used, because Display joins the date picker's date with this
			// picker's ToShortTimeString.
			dtpHBTime.Value=System.Convert.ToDateTime("2000-01-01 08:00:00");
			dtpHETime.Value=System.Convert.ToDateTime("2000-01-01 08:00:00");

		}
		/// 查询数据是否正确
		private bool Fun_AllowQuery()
		{
			
			// Gate checked by timer1_Tick; as written it returns true, so every tick queries.
			return true;
		}
		/// 用Proc显示视图
		private void Display()
		{
			SQLHelper.ClsCN oCn=new SQLHelper.ClsCN();

			DataSet oDS;
			 
			//设定存储过程参数
			string ReportIndex="";  
			//HCenterID	工作中心
			ReportIndex = ReportIndex + "," + Pub_Class.ClsPub.isLong(txtHCenterID.Tag).ToString();
			//HBDate	开始时间
			ReportIndex=ReportIndex+",'"+dtpHBDate.Value.ToShortDateString()+" "+dtpHBTime.Value.ToShortTimeString()+"'";
			//HEDate	结束时间
			ReportIndex=ReportIndex+",'"+dtpHEDate.Value.ToShortDateString()+" "+dtpHETime.Value.ToShortTimeString()+"'";
			//HEmpID,	操作员
			ReportIndex = ReportIndex + "," + Pub_Class.ClsPub.isLong(txtHEmpID.Tag).ToString();
			//物料代码
			ReportIndex =ReportIndex +",'"+ txtHMaterNumber.Text.Trim().Replace("'", "''")+"'";
			//订单编号
			ReportIndex =ReportIndex +",'"+ txtHOrderProcNo.Text.Trim().Replace("'", "''")+"'";
	
			// Each argument was added with a leading comma, so this drops the first one: ",5,'…'"
			// becomes "5,'…'".
			if (ReportIndex.Trim().Length > 0)  { ReportIndex = ReportIndex.Substring(1, ReportIndex.Length - 1); }

			oDS = oCn.RunProcReturn("exec h_p_Sc_PaymentPieceEntryReport " + ReportIndex, "h_p_Sc_PaymentPieceEntryReport");
			// When RunProcReturn returns null the user sees a message with ClsPub.sExeReturnInfo
			// appended, and the grid is not rebound.
			if (oDS == null)    		{ 				MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo); 			}
			else 
			{ 				 grdMain.DataSource = oDS.Tables[0].DefaultView; 				
				string sTotalCols="";
				// GetTotalCols gives a comma-separated list of column names, which is split and
				// handed to oSumGrid as the columns to sum.
				sTotalCols=DBUtility.Gy_BaseFun.GetTotalCols(oDS);
				//设定需要求和的字段
				string[] scols=sTotalCols.Split(System.Convert.ToChar(","));
				oSumGrid.BuildTotalCols(scols);
				 
				// Saved layout is applied after binding, and Total runs last so the totals row
				// matches the final columns.
				DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "否", 0);
				DBUtility.Xt_BaseBillFun.GetGrid(grdMain, this.Name);
				//求合计行
				Total();
			}
		}
		/// <summary>
		/// 定义报表提交记录前的动作
		/// </summary>
		private void ReportBeforePostRecord()
		{
			try
			{
				// Fills the report header fields from the first grid row only; an empty grid
				// throws here, and the catch shows the message instead of stopping the print.
				Report.FieldByName("班组").AsString = ClsPub.isStrNull(grdMain.Rows[0].Cells[Fun_GetCol("工作中心")].Value);
				Report.FieldByName("日期").AsString = ClsPub.isStrNull(grdMain.Rows[0].Cells[Fun_GetCol("日期")].Value);
			}
			catch (System.Exception err)
			{
				System.Windows.Forms.MessageBox.Show("打印失败" + err.Message);
			}
		}
		/// <summary>
		/// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
		/// </summary>
		private void Sub_SetReport(string sOpenTmp)
		{
			// A new report per call means the two event handlers are attached to a fresh object
			// and never stack up across prints.
			Report = new gregn6Lib.GridppReport();
			// The template is read from AppPath/PrintTmp/<chosen name>.grf.
			Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
			Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
			Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
		}

		/// <summary>
		/// 当载入report记录时触发此事件
		/// </summary>
		private void ReportFetchRecordByDataTable()
		{
			try
			{
                DataTable oDTabel = new DataTable();
                // Copies the rows of grdMain into the report as it asks for records; errors are
                // shown, not thrown.
                BLL.Utility.FillRecordToReport(Report, grdMain, oDTabel, 0);
			}
			catch (System.Exception err)
			{
				System.Windows.Forms.MessageBox.Show("打印失败2," + err.Message);
			}
        }

        private void yc_Click(object sender, System.EventArgs e)
        {
        }

		/// <summary>
		/// 自动刷新数据
		/// </summary>
		private void timer2_Tick(object sender, System.EventArgs e)
		{
			// Acts as a one-shot refresh: it turns itself off and hands the query to timer1.
			timer2.Enabled=false;
			timer1.Enabled=true;
			 
		}

		//全局合计
		private void Total()
		{
			if (grdMain.Rows.Count>0 && grdMain.ColumnCount>0)
			{
				oSumGrid.SetGridsum();
				oSumGrid.TotalAll();
			}
			else
			{
				// With no data the totals row is cleared so old sums are not left behind.
				grdSum.Rows.Clear();
			}
		}

		private void grdMain_CellMouseUp(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			// The same call used on horizontal scroll and width changes, keeping grdSum in step
			// with grdMain after a click.
			oSumGrid.SetGridsum_NoData();
		}
		private void grdMain_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
		{
			oSumGrid.SetGridsum_NoData();
		}
		private void grdMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void cmdHBDeptID_Click(object sender, System.EventArgs e)
		{
		}
		private void cmdHEDeptID_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// 设置grid隐藏列
		/// </summary>
		private void yc_Click_1(object sender, System.EventArgs e)
		{   		   
			
			BLL.Gy_GridView_Hide oF = new BLL.Gy_GridView_Hide();
				oF.KeyItem=this.Name;
				oF.oGrd= grdMain;   
			
			oF.ShowDialog();

			// Applies the hidden-column settings chosen in the dialog, keyed by this form's Name.
			Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
		}
		/// <summary>
		/// 按下F7重新求合计
		/// </summary>
		private void Sc_PaymentPieceEntryReport_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{  
			// F7 recomputes totals without querying again.
			if (e.KeyCode == Keys.F7)
			{
				TotalAll();
			}

		}

		private void cmdHWorkCenter_Click(object sender, System.EventArgs e)
		{
			
		}

		private void grdMain_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if ( e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.VerticalScroll)
			{
				// Stores the new top row position whenever the grid is scrolled vertically.
				this.iTopRow = e.NewValue;
				_ScrollValue = e.NewValue;
			}

			if ( e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.HorizontalScroll)
			{
				//总计的效果。当滚动条变化时需要,列宽也需要更改为一致。
				this.oSumGrid.SetGridsum_NoData();
			}
			   
		   
		}

		private void dc_Click(object sender, System.EventArgs e)
		{  			 
		
			// Same export as the CSV menu item; this button is hidden in the designer.
			DBUtility.Gy_BaseFun.DataGridViewToExcel2(this.grdMain,this.Text,this.Text);
		}

		private void eXCELToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DBUtility.Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
		}

		private void cSVToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DBUtility.Gy_BaseFun.DataGridViewToExcel2(this.grdMain, this.Text, this.Text); 
		}
		
		private void grdMain_DoubleClick(object sender, System.EventArgs e)
		{
		}

		private void chkYestoday_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking resets the pickers to the default yesterday 08:00 to today 08:00 range and
			// locks them; unchecking only unlocks them, so the values remain.
			if(chkYestoday.Checked)
			{
				dtpHBDate.Value=System.DateTime.Today.AddDays(-1);   
				dtpHEDate.Value=System.DateTime.Today; 
				dtpHBTime.Value=System.Convert.ToDateTime("2000-01-01 08:00:00");
				dtpHETime.Value=System.Convert.ToDateTime("2000-01-01 08:00:00");
                //is not allowed change
				dtpHBDate.Enabled=false;
				dtpHEDate.Enabled=false;
				dtpHBTime.Enabled=false;
				dtpHETime.Enabled=false;
			}
			else
			{
				dtpHBDate.Enabled=true;
				dtpHEDate.Enabled=true;
				dtpHBTime.Enabled=true;
				dtpHETime.Enabled=true;
			}
		}

		/// <summary>
		/// This is the Load handler wired in InitializeComponent; caption and grid setup run before
		/// oSumGrid gets its grids.
		/// </summary>
		private void Sc_PaymentPieceEntryReport_Load(object sender, System.EventArgs e)
		{ 		 				  			 			 
			SetFormCaption();
			oSumGrid.ogrdMain = grdMain;
			oSumGrid.oGridsum = grdSum;
		}

		private void cmdHCenterID_Click(object sender, System.EventArgs e)
		{
			// Display reads the work center id from txtHCenterID.Tag, so the selection has to
			// leave the id there.
			BLL.ClsBaseSelect.SetTextByWorkCenter(txtHCenterID);
		}

		private void txtHCenterID_TextChanged(object sender, System.EventArgs e)
		{
			BLL.ClsPub_BLL.Sub_ClearText(txtHCenterID);
		}

		private void cmdEMP_Click(object sender, System.EventArgs e)
		{
			DAL.ClsGy_Employee_View F = new DAL.ClsGy_Employee_View();
			
			// On a confirmed pick the operator id goes into Tag and the name into Text; otherwise
			// the text is cleared, which makes txtHEmpID_TextChanged set Tag to "0".
			if (F.RefreshView()) 
			{
				txtHEmpID.Tag = F.oModel.HItemID .ToString();
				txtHEmpID.Text = F.oModel.HName;
			}
			else
			{
				txtHEmpID.Text = "";
			}
		}

		private void txtHEmpID_TextChanged(object sender, System.EventArgs e)
		{
			// An empty operator box sends 0 as the operator argument in Display.
			if (txtHEmpID.Text.Trim() == "")
			{
				txtHEmpID.Tag = "0";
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
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_PaymentPieceEntryReport));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.Tool = new System.Windows.Forms.ToolStrip();
			this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.eXCELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cx = new System.Windows.Forms.ToolStripButton();
			this.dc = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.yl = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.dy = new System.Windows.Forms.ToolStripButton();
			this.view = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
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
			this.cmdEMP = new System.Windows.Forms.Button();
			this.txtHEmpID = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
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
            this.txtHOrderProcNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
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
            this.dc,
            this.toolStripSeparator5,
            this.yl,
            this.toolStripSeparator4,
            this.dy,
            this.view,
            this.toolStripSeparator2,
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
			this.Tool.Size = new System.Drawing.Size(1915, 59);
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
			this.yl.Text = "引入";
			this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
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
            this.pPic.Controls.Add(this.txtHOrderProcNo);
            this.pPic.Controls.Add(this.label8);
			this.pPic.Controls.Add(this.txtHMaterNumber);
			this.pPic.Controls.Add(this.label9);
			this.pPic.Controls.Add(this.cmdEMP);
			this.pPic.Controls.Add(this.txtHEmpID);
			this.pPic.Controls.Add(this.label1);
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
			this.pPic.Size = new System.Drawing.Size(1915, 69);
			this.pPic.TabIndex = 17;
			// 
			// txtHMaterNumber
			// 
			this.txtHMaterNumber.Location = new System.Drawing.Point(1107, 40);
			this.txtHMaterNumber.Margin = new System.Windows.Forms.Padding(4);
			this.txtHMaterNumber.Name = "txtHMaterNumber";
			this.txtHMaterNumber.Size = new System.Drawing.Size(160, 25);
			this.txtHMaterNumber.TabIndex = 98;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Location = new System.Drawing.Point(1031, 40);
			this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(67, 15);
			this.label9.TabIndex = 97;
			this.label9.Text = "物料代码";
			// 
			// cmdEMP
			// 
			this.cmdEMP.Image = ((System.Drawing.Image)(resources.GetObject("cmdEMP.Image")));
			this.cmdEMP.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdEMP.Location = new System.Drawing.Point(1271, 9);
			this.cmdEMP.Margin = new System.Windows.Forms.Padding(4);
			this.cmdEMP.Name = "cmdEMP";
			this.cmdEMP.Size = new System.Drawing.Size(29, 28);
			this.cmdEMP.TabIndex = 95;
			this.cmdEMP.UseVisualStyleBackColor = true;
			this.cmdEMP.Click += new System.EventHandler(this.cmdEMP_Click);
			// 
			// txtHEmpID
			// 
			this.txtHEmpID.Location = new System.Drawing.Point(1107, 9);
			this.txtHEmpID.Margin = new System.Windows.Forms.Padding(4);
			this.txtHEmpID.Name = "txtHEmpID";
			this.txtHEmpID.Size = new System.Drawing.Size(160, 25);
			this.txtHEmpID.TabIndex = 94;
			this.txtHEmpID.WordWrap = false;
			this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(1031, 13);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 15);
			this.label1.TabIndex = 93;
			this.label1.Text = "操作员";
			// 
			// dtpHETime
			// 
			this.dtpHETime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpHETime.Location = new System.Drawing.Point(866, 37);
			this.dtpHETime.Margin = new System.Windows.Forms.Padding(4);
			this.dtpHETime.Name = "dtpHETime";
			this.dtpHETime.Size = new System.Drawing.Size(147, 25);
			this.dtpHETime.TabIndex = 92;
			// 
			// dtpHBTime
			// 
			this.dtpHBTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpHBTime.Location = new System.Drawing.Point(866, 5);
			this.dtpHBTime.Margin = new System.Windows.Forms.Padding(4);
			this.dtpHBTime.Name = "dtpHBTime";
			this.dtpHBTime.Size = new System.Drawing.Size(147, 25);
			this.dtpHBTime.TabIndex = 91;
			// 
			// chkYestoday
			// 
			this.chkYestoday.AutoSize = true;
			this.chkYestoday.Location = new System.Drawing.Point(492, 37);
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
			this.dtpHEDate.Location = new System.Drawing.Point(711, 37);
			this.dtpHEDate.Margin = new System.Windows.Forms.Padding(4);
			this.dtpHEDate.Name = "dtpHEDate";
			this.dtpHEDate.Size = new System.Drawing.Size(147, 25);
			this.dtpHEDate.TabIndex = 61;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(635, 41);
			this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(67, 15);
			this.label3.TabIndex = 60;
			this.label3.Text = "结束日期";
			// 
			// dtpHBDate
			// 
			this.dtpHBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpHBDate.Location = new System.Drawing.Point(711, 4);
			this.dtpHBDate.Margin = new System.Windows.Forms.Padding(4);
			this.dtpHBDate.Name = "dtpHBDate";
			this.dtpHBDate.Size = new System.Drawing.Size(147, 25);
			this.dtpHBDate.TabIndex = 59;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(635, 8);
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
			this.grdMain.Size = new System.Drawing.Size(1915, 414);
			this.grdMain.TabIndex = 54;
			this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
			this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
			this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DoubleClick);
			this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
			this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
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
			this.grdSum.Size = new System.Drawing.Size(1915, 24);
			this.grdSum.TabIndex = 55;
            // 
            // txtHOrderProcNo
            // 
            this.txtHOrderProcNo.Location = new System.Drawing.Point(1401, 10);
            this.txtHOrderProcNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHOrderProcNo.Name = "txtHOrderProcNo";
            this.txtHOrderProcNo.Size = new System.Drawing.Size(160, 25);
            this.txtHOrderProcNo.TabIndex = 100;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(1312, 14);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 15);
            this.label8.TabIndex = 99;
            this.label8.Text = "订单跟踪号";
            // 
            // Sc_PaymentPieceEntryReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1915, 566);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Sc_PaymentPieceEntryReport";
            this.Text = "ReportTemplet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Sc_PaymentPieceEntryReport_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Sc_PaymentPieceEntryReport_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Sc_PaymentPieceEntryReport_KeyDown);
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
