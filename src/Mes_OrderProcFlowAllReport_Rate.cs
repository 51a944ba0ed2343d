/*
 * Shows a workshop process tracking report for one order tracking number and filters it by rate.
 * On load, the form sets its caption, prepares grdMain and binds the summary helper oSumGrid to
 * grdMain and grdSum. timer2 is enabled by the designer and hands off to timer1, so one query runs
 * by itself after the form opens. The Query button and the Enter key reuse that path, and
 * timer1_Tick runs Display behind a wait form. Display calls a stored procedure, binds its first
 * table to grdMain, applies the saved grid layout and refreshes the totals row. Other handlers
 * hide rows above a rate, print, export, and open query forms seeded from the current row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;

namespace WorkM
{
	 public partial class Mes_OrderProcFlowAllReport_Rate : System.Windows.Forms.Form
	  {
	  public int HSupFlag=0;
     public string HOrderProcNo;
	 
			/// <summary>
			/// Set to the new first visible row on each vertical scroll in grdMain_Scroll.
			/// </summary>
			public int  iTopRow =0;
	         #region 全局变量声明
	 
	 
			public  string ModName ="";
			public string ModCaption="车间工序全程跟踪达成率报表";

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
         /// <summary>
         /// Built here and bound to grdMain and grdSum in the Load handler, so any total call
         /// before Load has no grids to work on.
         /// </summary>
         private Pub_Class.ClsGridListSum oSumGrid=new Pub_Class.ClsGridListSum();
         private System.Windows.Forms.Timer timer2;
         private System.Windows.Forms.DataGridView grdSum;
         public System.Windows.Forms.TextBox txtHOrderProcNo;
         private System.Windows.Forms.Label label8;
         private System.Windows.Forms.ToolStripButton dc;
         private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
         private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
         private System.Windows.Forms.ToolStripMenuItem eXCELToolStripMenuItem;
         private System.Windows.Forms.ToolStripMenuItem cSVToolStripMenuItem;
         private System.Windows.Forms.CheckBox checkBox1;
         private System.Windows.Forms.CheckBox chkHShowUnFinish;
         private System.Windows.Forms.ToolStripButton ruku;
         private System.Windows.Forms.ToolStripButton lingliao;
         private System.Windows.Forms.ToolStripButton taizhang;
         private System.Windows.Forms.DataGridView grdMain;
         public System.Windows.Forms.TextBox txtHMaterNumber;
         private System.Windows.Forms.Label label9;
         private System.Windows.Forms.Label label2;
         private System.Windows.Forms.Label label1;
         public System.Windows.Forms.TextBox txtHRate;
         private System.Windows.Forms.Button button1;
         private System.Windows.Forms.ComboBox cmbHProc;
         private System.ComponentModel.IContainer components;
			/// <summary>
			/// Set together with iTopRow on vertical scroll.
			/// </summary>
			int _ScrollValue=0;
     	 public Mes_OrderProcFlowAllReport_Rate()
		{
			InitializeComponent();
		}
        #endregion
			

	 
		private void initGrid()
		{
            // Rebuilds the grid from the shared layout for this form's Name. timer1_Tick calls it
            // again before each query, so every query starts from a freshly set-up grid.
            DBUtility.Xt_BaseBillFun.initGridRpt(this.grdMain, this.Name);
            this.grdMain.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
		}


		 private int Fun_GetCol(string sCol)
		{
			// Resolves a column header text to its index in grdMain, for use with Cells[...].
			return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol,this.grdMain);
		}
		private void tc_Click(object sender, System.EventArgs e)
		{		
			Close();
		}

		private void TotalAll()
		{
			// Unlike Total, leaves grdSum as it is when there is nothing to sum.
			if (this.grdMain.Rows.Count>0 && this.grdMain.ColumnCount>0)
			{
			  this.oSumGrid.SetGridsum();		
			  this.oSumGrid.TotalAll();
			}
		}

		private void cx_Click(object sender, System.EventArgs e)
		{	
		  // The query is not run here. It waits for the next timer1 tick, which leaves the click
		  // handler right away.
		  this.timer1.Enabled=true;
		}
		
		private void SetFormCaption()
		{		
			this.Text=this.ModCaption;
			this.lblCaption.Text=this.Text;
			initGrid();
            this.initHeadCaption();
		}

		private void Frm_EasyReport_Load(object sender, System.EventArgs e)
		{
			  this.SetFormCaption();
              // These two assignments must stay in the Load handler, because every later call to
              // SetGridsum, TotalAll or SetGridsum_NoData works on these grids.
              this.oSumGrid.ogrdMain = this.grdMain;
              this.oSumGrid.oGridsum = this.grdSum;
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Switched off first so the query runs once per enable and does not repeat on later
            // ticks.
            this.timer1.Enabled = false;
            if (Fun_AllowQuery() == true)
            {
                initGrid();
                Xt_Wait wait = new Xt_Wait();
                // DoEvents lets the wait form paint before Display blocks the UI thread with the
                // database call.
                wait.Show();
                Application.DoEvents();
                this.Display();
                 Application.DoEvents();
                 wait.Close();
                wait.Dispose();
            }
        }
	

		private void  Mes_OrderProcFlowAllReport_Rate_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set on the form, so Enter (key value 13) starts a query from any
			// focused control.
			if (e.KeyValue==13)
				this.timer1.Enabled=true;	
		}
 
	    
		private void mrlk_Click(object sender, System.EventArgs e)
		{
            DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
		}

		private void bclk_Click(object sender, System.EventArgs e)
		{

            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
		}


        private void dy_Click(object sender, System.EventArgs e)
        {
            Sub_SetReport();
            // A fresh report object is built and loaded from its template before every print or
            // preview.
            Report.Print(true);
        }

        private void view_Click(object sender, System.EventArgs e)
        {
            Sub_SetReport();
            Report.PrintPreview(true);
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
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet dsResultBase;
            DataSet ds_i, ds;
            int iCol = 7;
            Int64 iNeedCount = 0;
            Int64 iAllNeedCount = 0;
            Int64 iReaderCount = 0;
            Int64 iAllReaderCount = 0;

            // With an empty tracking number the query does nothing and the grid keeps its old
            // contents.
            if (txtHOrderProcNo.Text.Trim() == "")
            { }
            else
            {
                string sCols = "";

                // Each value is quoted and its single quotes are doubled. For example, order "A'1"
                // and material "M" give ",'A''1','M'".
                sCols = sCols + ",'" + this.txtHOrderProcNo.Text.Trim().Replace("'", "''") + "'";
                sCols = sCols + ",'" + this.txtHMaterNumber.Text.Trim().Replace("'", "''") + "'";

                // The test always passes here because two values were just appended. The Substring
                // drops the leading comma, so the example becomes "'A''1','M'".
                if (sCols.Trim().Length > 0)
                {
                    sCols = sCols.Substring(1, sCols.Length - 1);
                }


                // The arguments are joined straight into the exec text in the order tracking
                // number, then material code. A null result is reported in the next branch.
                dsResultBase = oCn.RunProcReturn("exec h_p_Mes_OrderProcFlowAllReport_Rate " + sCols, "Gy_Czygl");
                if (dsResultBase == null)
                {
                    MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                }
                else
                {
                    this.grdMain.DataSource = dsResultBase.Tables[0].DefaultView;

                    string sBuildTotalCols = "";
                    // Takes the column list for the totals row from the returned data as one
                    // comma-separated string and splits it for oSumGrid.
                    sBuildTotalCols = Gy_BaseFun.GetTotalCols(dsResultBase);
                    string[] sColBuild;
                    sColBuild = sBuildTotalCols.Split(System.Convert.ToChar(","));
                    oSumGrid.BuildTotalCols(sColBuild);

                    // The stored layout for this form is applied after binding, because binding
                    // replaces the columns.
                    DBUtility.Xt_BaseBillFun.DisplayGrid(this.grdMain, this.Name, "否", 0);

                    DBUtility.Xt_BaseBillFun.GetGrid(this.grdMain, this.Name);

                    // Totals run last so they match the columns as finally laid out.
                    this.Total();
                }
            }
        }
        #region SubReport

		private void ReportBeforePostRecord()
		{}

		/// <summary>
		/// 设置报表: 载入本报表的模板, 挂上填表头和取明细的方法
		/// </summary>
		private void Sub_SetReport()
		{
			Report = new gregn6Lib.GridppReport();
			// The template path is AppPath/PrintTmp/<form Name>.grf, so renaming the form also
			// changes which template file is loaded.
			Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
			Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
			Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
		}

		private void ReportFetchRecordByDataTable()
		{}
		#endregion 

		private void yc_Click(object sender, System.EventArgs e)
		{
			Gy_BaseFun.DataToExcel(this.Text,this.grdMain);
		}

		private void timer2_Tick(object sender, System.EventArgs e)
		{
			// Hands off to timer1 once, which makes the automatic first query.
			this.timer2.Enabled=false;
			this.timer1.Enabled=true;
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
                // With no rows or columns, the old totals are cleared so they do not stay next to
                // an empty grid.
                this.grdSum.Rows.Clear();
            }
        }

        private void grdMain_CellMouseUp(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {

            // Called after clicks, column resizes and horizontal scrolls to bring grdSum back in
            // line with grdMain without recomputing sums.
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

        private void yc_Click_1(object sender, System.EventArgs e)
        {

            BLL.Gy_GridView_Hide sa = new BLL.Gy_GridView_Hide();
            sa.KeyItem = this.Name;
            sa.oGrd = grdMain;
            sa.ShowDialog();

            // Applies the column choices just made in the dialog to grdMain.
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        private void Mes_OrderProcFlowAllReport_Rate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                // F7 recalculates the totals row on demand.
                TotalAll();
            }
        }

        private void cmdHWorkCenter_Click(object sender, System.EventArgs e)
        {

        }

        private void grdMain_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (e.ScrollOrientation == System.Windows.Forms.ScrollOrientation.VerticalScroll)
            {
                //設置iTopRow為目前顯示的第一行
                iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;
            }

            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // Only horizontal scrolling moves grdSum. Vertical scrolling only records the
                // position.
                this.oSumGrid.SetGridsum_NoData();
            }
        }

        private void dc_Click(object sender, System.EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(this.grdMain, this.Text, this.Text);
        }

        private void eXCELToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(this.grdMain, this.Text, this.Text);
        }

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
            
        }

        private void ruku_Click(object sender, EventArgs e)
        {
            // Without a current row there is no row to read from, so the user is only prompted.
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请先选择行!");
            }
            else
            {
                int icol = Fun_GetCol("HICMOInterID");
                // Despite its name, iRow holds the index of the HICMOEntryID column, not a row
                // index.
                int iRow = Fun_GetCol("HICMOEntryID");
                SC_INSTOCKBillQuery sa = new SC_INSTOCKBillQuery();
                // Both values come from the current row and are passed through isStrNull before
                // they fill the text boxes of the warehousing query form.
                sa.txtHICMOInterID.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[icol].Value);
                sa.txtHICMOEntryID.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[iRow].Value);
                sa.ShowDialog();
            }
        }

        private void lingliao_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请先选择行!");
            }
            else
            {
                int icol = Fun_GetCol("HICMOInterID");
                int iRow = Fun_GetCol("HICMOEntryID");
                SC_PICKMTRLBillQuery sa = new SC_PICKMTRLBillQuery();
                // Same row lookup as ruku_Click, but the values seed the material picking query
                // form.
                sa.txtHICMOInterID.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[icol].Value);
                sa.txtHICMOEntryID.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[iRow].Value);
                sa.ShowDialog();
            }
            
            
        }

        private void taizhang_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请先选择行!");
            }
            else
            {
                // Here the product code, name and specification columns of the current row seed
                // the stock ledger query.
                int icol = Fun_GetCol("产品代码");
                int iRow = Fun_GetCol("产品名称");
                int iRow2 = Fun_GetCol("规格型号");
                SC_KCTZBillQuery sa = new SC_KCTZBillQuery();
                sa.txtMaterNumber.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[icol].Value);
                sa.txtMaterName.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[iRow].Value);
                sa.txtSpecification.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[iRow2].Value);
                // The ledger opens on the last two months, ending today.
                sa.dtpHBDate.Value = System.DateTime.Today.AddMonths(-2);
                sa.dtpHEDate.Value = System.DateTime.Today;
                sa.ShowDialog();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The column to filter on is the process name picked in cmbHProc, matched against
            // grdMain's column headers.
            int icol = Fun_GetCol(cmbHProc.Text);
            // A bound grid can't hide its current row, so a row that stays visible is made current first.
            foreach (DataGridViewRow oRow in grdMain.Rows)
            {
                // Cell text has its "%" removed before the numeric compare, so "75%" is read as 75
                // and compared with txtHRate.
                if (Pub_Class.ClsPub.isDoule(Pub_Class.ClsPub.isStrNull(oRow.Cells[icol].Value).Replace("%", "")) <= Pub_Class.ClsPub.isDoule(txtHRate.Text))
                {
                    grdMain.CurrentCell = oRow.Cells[icol];
                    break;
                }
            }

            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                // A row stays visible when its rate is at or below the entered limit. With limit
                // 80, "75%" is shown and "90%" is hidden. Rows hidden by an earlier filter come
                // back if they now pass.
                if (Pub_Class.ClsPub.isDoule(Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[icol].Value).Replace("%", "")) <= Pub_Class.ClsPub.isDoule(txtHRate.Text))
                {
                    grdMain.Rows[i].Visible = true;
                }
                else
                {
                    grdMain.Rows[i].Visible = false;
                }
            }

        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container owns both timers, so disposing it stops them as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mes_OrderProcFlowAllReport_Rate));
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
            this.ruku = new System.Windows.Forms.ToolStripButton();
            this.lingliao = new System.Windows.Forms.ToolStripButton();
            this.taizhang = new System.Windows.Forms.ToolStripButton();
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
            this.dtpHEDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpHBDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.chkHShowUnFinish = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHRate = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.cmbHProc = new System.Windows.Forms.ComboBox();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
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
            this.ruku,
            this.lingliao,
            this.taizhang,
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
            this.toolStripSeparator5.Visible = false;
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
            // ruku
            // 
            this.ruku.AutoSize = false;
            this.ruku.Image = ((System.Drawing.Image)(resources.GetObject("ruku.Image")));
            this.ruku.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ruku.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ruku.ImageTransparentColor = System.Drawing.Color.White;
            this.ruku.Name = "ruku";
            this.ruku.Size = new System.Drawing.Size(35, 42);
            this.ruku.Text = "入库";
            this.ruku.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ruku.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ruku.Visible = false;
            this.ruku.Click += new System.EventHandler(this.ruku_Click);
            // 
            // lingliao
            // 
            this.lingliao.AutoSize = false;
            this.lingliao.Image = ((System.Drawing.Image)(resources.GetObject("lingliao.Image")));
            this.lingliao.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lingliao.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lingliao.ImageTransparentColor = System.Drawing.Color.White;
            this.lingliao.Name = "lingliao";
            this.lingliao.Size = new System.Drawing.Size(35, 42);
            this.lingliao.Text = "领料";
            this.lingliao.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lingliao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.lingliao.Visible = false;
            this.lingliao.Click += new System.EventHandler(this.lingliao_Click);
            // 
            // taizhang
            // 
            this.taizhang.AutoSize = false;
            this.taizhang.Image = ((System.Drawing.Image)(resources.GetObject("taizhang.Image")));
            this.taizhang.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.taizhang.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.taizhang.ImageTransparentColor = System.Drawing.Color.White;
            this.taizhang.Name = "taizhang";
            this.taizhang.Size = new System.Drawing.Size(35, 42);
            this.taizhang.Text = "台账";
            this.taizhang.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.taizhang.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.taizhang.Visible = false;
            this.taizhang.Click += new System.EventHandler(this.taizhang_Click);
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
            this.pPic.Controls.Add(this.label2);
            this.pPic.Controls.Add(this.label1);
            this.pPic.Controls.Add(this.txtHRate);
            this.pPic.Controls.Add(this.button1);
            this.pPic.Controls.Add(this.cmbHProc);
            this.pPic.Controls.Add(this.txtHMaterNumber);
            this.pPic.Controls.Add(this.label9);
            this.pPic.Controls.Add(this.txtHOrderProcNo);
            this.pPic.Controls.Add(this.label8);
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
            this.txtHMaterNumber.Location = new System.Drawing.Point(858, 12);
            this.txtHMaterNumber.Margin = new System.Windows.Forms.Padding(4);
            this.txtHMaterNumber.Name = "txtHMaterNumber";
            this.txtHMaterNumber.Size = new System.Drawing.Size(222, 25);
            this.txtHMaterNumber.TabIndex = 98;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(788, 15);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 15);
            this.label9.TabIndex = 97;
            this.label9.Text = "物料代码";
            // 
            // txtHOrderProcNo
            // 
            this.txtHOrderProcNo.Location = new System.Drawing.Point(611, 11);
            this.txtHOrderProcNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHOrderProcNo.Name = "txtHOrderProcNo";
            this.txtHOrderProcNo.Size = new System.Drawing.Size(160, 25);
            this.txtHOrderProcNo.TabIndex = 84;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(521, 11);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 15);
            this.label8.TabIndex = 83;
            this.label8.Text = "订单跟踪号";
            // 
            // dtpHEDate
            // 
            this.dtpHEDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEDate.Location = new System.Drawing.Point(1272, 39);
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
            this.label3.Location = new System.Drawing.Point(1196, 43);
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
            this.dtpHBDate.Location = new System.Drawing.Point(1272, 10);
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
            this.label4.Location = new System.Drawing.Point(1196, 14);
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
            this.lblCaption.Visible = false;
            // 
            // chkHShowUnFinish
            // 
            this.chkHShowUnFinish.AutoSize = true;
            this.chkHShowUnFinish.Location = new System.Drawing.Point(849, 198);
            this.chkHShowUnFinish.Name = "chkHShowUnFinish";
            this.chkHShowUnFinish.Size = new System.Drawing.Size(119, 19);
            this.chkHShowUnFinish.TabIndex = 86;
            this.chkHShowUnFinish.Text = "只显示未完工";
            this.chkHShowUnFinish.UseVisualStyleBackColor = true;
            this.chkHShowUnFinish.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(849, 171);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(104, 19);
            this.checkBox1.TabIndex = 85;
            this.checkBox1.Text = "显示不合格";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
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
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DoubleClick);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(387, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 15);
            this.label2.TabIndex = 111;
            this.label2.Text = "%";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(229, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 110;
            this.label1.Text = "低于";
            // 
            // txtHRate
            // 
            this.txtHRate.Location = new System.Drawing.Point(291, 40);
            this.txtHRate.Margin = new System.Windows.Forms.Padding(4);
            this.txtHRate.Name = "txtHRate";
            this.txtHRate.Size = new System.Drawing.Size(84, 25);
            this.txtHRate.TabIndex = 109;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(439, 11);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 108;
            this.button1.Text = "筛选";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmbHProc
            // 
            this.cmbHProc.FormattingEnabled = true;
            this.cmbHProc.Items.AddRange(new object[] {
            "",
            "剪床下料",
            "NCT下料",
            "镭射下料",
            "模具冲压",
            "折弯",
            "钳加工",
            "焊接",
            "喷涂",
            "外协"});
            this.cmbHProc.Location = new System.Drawing.Point(229, 10);
            this.cmbHProc.Name = "cmbHProc";
            this.cmbHProc.Size = new System.Drawing.Size(188, 23);
            this.cmbHProc.TabIndex = 107;
            // 
            // Mes_OrderProcFlowAllReport_Rate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1432, 566);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.chkHShowUnFinish);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Mes_OrderProcFlowAllReport_Rate";
            this.Text = "ReportTemplet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Frm_EasyReport_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Mes_OrderProcFlowAllReport_Rate_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Mes_OrderProcFlowAllReport_Rate_KeyDown);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
