/*
 * Shows a report form that runs a stored procedure filtered by the typed task order number, binds
 * the first result table to grdMain and keeps a totals line in grdSum. The query button, the
 * quick-query button and timer2 only enable timer1, and its tick runs the query behind a wait form
 * by calling Display. Display binds the data, hands the summable columns to oSumGrid, restores the
 * saved layout and then fills the totals. oSumGrid is given both grids in Load, so every totals
 * call relies on Load having run first. Print and preview build a fresh GridppReport from a
 * template file named after the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SQLHelper;
using Pub_Class;
using gregn6Lib;


namespace WorkM
{
    public partial class Sc_ProdWIPTotalReport : Form
    {
        /// <summary>
        /// Null until the first print or preview; Sub_SetReport replaces it with a new object each
        /// time.
        /// </summary>
        private GridppReport Report;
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
        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.DataGridView grdMain;
        private DataGridView grdSum;
        public TextBox txtHICMOInterID;
        private Label label1;
        private Button cmdcx;
        public TextBox txtHDeptName;
        private Label label2;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem eXCELToolStripMenuItem;
        private ToolStripMenuItem cSVToolStripMenuItem;
        public string ModName = "";
        public string ModCaption = "产品在制品汇总表";

        /// <summary>
        /// Shared totals helper; its grid references are set in Frm_EasyReport_Load.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
        /// <summary>
        /// Receives the new vertical scroll value in grdMain_Scroll.
        /// </summary>
        public int iTopRow = 0;
        int _ScrollValue = 0;

        public Sc_ProdWIPTotalReport()
        {
            InitializeComponent();
        }

        private void initGrid()
        {
            // Layout helpers are keyed by this.Name ("Sc_ProdWIPTotalReport"), so saved, default
            // and displayed layouts all share that key.
            DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }

        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // The query runs on timer1's next tick, not inside the click handler; with no interval
            // set, that is the Timer default of 100 ms.
            timer1.Enabled = true;
        }

        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            //初始化表格
            initGrid();
            initHeadCaption();
        }

        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the tick one-shot; otherwise the query would repeat every
            // interval.
            timer1.Enabled = false;
            //检查是否能进行查询，如有条件为空则提出查询
            if (Fun_AllowQuery() == false)
                return;
            initGrid();
            DBUtility.Xt_Wait frmWait = new DBUtility.Xt_Wait();
            frmWait.Show();
            // Lets the wait form paint before Display blocks the UI thread.
            Application.DoEvents();
            Display();//调用显示方法
            Application.DoEvents();
            frmWait.Close();
            frmWait.Dispose();
        }

        private void Sc_ICMOProcFlowExecReport_KeyUp(object sender, KeyEventArgs e)
        {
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
            DataSet t_set;
            string sTemp = "";
            sTemp = txtHICMOInterID.Text.Trim();
            if (sTemp == "")
            {
                // An empty order number is sent as "_" instead of an empty string.
                sTemp = "_";
            }
            // Doubling quotes keeps the typed text inside the quoted argument, e.g. ABC'1 is sent
            // as 'ABC''1'; the other two procedure arguments are always empty.
            t_set = oCn.RunProcReturn("exec h_p_Sc_ICMOProcFlowExecReport '" + sTemp.Replace("'", "''") + "','',''", "Gy_Czygl");
            if (t_set == null)
            {
                // On a null result the grid keeps its previous data and the message appends
                // ClsPub.sExeReturnInfo.
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            grdMain.DataSource = t_set.Tables[0].DefaultView;
            string sCols = "";

            // GetTotalCols returns a comma-separated string of column names, split here for
            // BuildTotalCols; this must happen before Total uses oSumGrid.
            sCols = DBUtility.Gy_BaseFun.GetTotalCols(t_set);
            string[] aCols = sCols.Split((Convert.ToChar(",")));

            oSumGrid.BuildTotalCols(aCols);

            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
            // Saved column widths are applied after DisplayGrid, so they win over its defaults.
            DBUtility.Xt_BaseBillFun.GetGrid(grdMain, this.Name);
            Total();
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
            // For example AppPath + "/PrintTmp/Sc_ProdWIPTotalReport.grf".
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            // Handlers are attached to the new object only, so earlier Report instances keep none
            // of them.
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        private void yc_Click(object sender, EventArgs e)
        {
            // Reached from the hidden yl button and does the same export as the EXCEL menu item.
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            // Hands off to timer1, which runs the actual query.
            timer1.Enabled = true;
        }

        #region 合计统计
        private void Total()
        {
            // With no rows or no columns the totals line is cleared.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                // SetGridsum runs before TotalAll so the sums land in a prepared totals grid.
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
            else
            {
                grdSum.Rows.Clear();
            }
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
                // Clicks, column resizes and horizontal scrolling call the helper's no-data
                // variant, which skips the TotalAll pass that Total and TotalAll run.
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

        private void Sc_ProdWIPTotalReport_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F7 reaches the form even while grdMain has focus.
            if (e.KeyCode == Keys.F7)
            {
                TotalAll();
            }
        }

        private void TotalAll()
        {
            // Unlike Total, an empty grid leaves grdSum as it is instead of clearing it.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Vertical moves are only recorded; the totals line is refreshed only on
                // horizontal moves.
                iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;
            }
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                oSumGrid.SetGridsum_NoData();
            }
        }

        #endregion

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form title is passed both as the second and the third argument.
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(this.grdMain, this.Text, this.Text);
        }

        private void cmdcx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

    }
}
