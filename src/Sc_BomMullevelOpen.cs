/*
 * A report window that runs one stored procedure for the id held in the Tag of txtHICMOInterID,
 * binds the first result table to grdMain and keeps a totals row in grdSum through a
 * ClsGridListSum. Load sets the caption and links oSumGrid to both grids. timer2 is enabled at
 * design time and hands off to timer1, and the query button does too; timer1's tick does the
 * actual query behind a wait dialog. Grid layout, saved column widths and the print template are
 * all keyed by the form's Name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using gregn6Lib;
using DBUtility;
using Pub_Class;

namespace WorkM
{
    public partial class Sc_BomMullevelOpen : Form
    {
        GridppReport Report;
        public Sc_BomMullevelOpen()
        {
            InitializeComponent();
        }
        private void initGrid()
        {
            // The form's Name is the same key passed to SaveGrid, DefaultGridView, DisplayGrid and
            // GetGrid, so renaming the form changes which stored layout is used.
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
            // The query is not run here; it runs on timer1's next tick.
            timer1.Enabled = true;
        }
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text ;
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
            // Disabled first so each enable of timer1 runs the query once.
            timer1.Enabled = false;
            if (Fun_AllowQuery() == false)
            {
                return;
            }

            initGrid();

            Xt_Wait oWait = new Xt_Wait();
            oWait.Show();
            // DoEvents lets the wait window paint before Display blocks the UI thread.
            Application.DoEvents();
            Display();
            Application.DoEvents();
            oWait.Close();
            oWait.Dispose();
     
        }

        private void Sc_ICMOProcFlowExecReport_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
                this.timer1.Enabled = true ;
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

            // Sub_SetReport must run first because it creates Report; each click builds a fresh
            // report object.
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

        private bool Fun_AllowQuery()
        {
            return true;
        }


        private void Display()
        {
            SQLHelper.ClsCN oIMCnn = new SQLHelper.ClsCN();
            DataSet oDsh, oDs;
            int iCols = 7;

            long iQtyPlan = 0;
            long iQtyMO = 0;
            long iQtyPick = 0;
            long iQtyStockIn = 0;
            string sSql = "";

            // The id comes from the Tag, not the visible Text.
            sSql = ClsPub.isLong(txtHICMOInterID.Tag).ToString();
            if (sSql == "") { sSql = "0"; }
            // The id is appended to the procedure call as plain text.
            oDs = oIMCnn.RunProcReturn("exec h_p_Sc_BomMullevelOpen " + sSql, "Gy_Czygl");

            if (oDs == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {

                grdMain.DataSource = oDs.Tables[0].DefaultView;

                string sTotalCols = "";
                // Summable columns come from the returned DataSet as a comma-separated list and
                // are handed to oSumGrid before the saved layout is applied and Total runs.
                sTotalCols = Gy_BaseFun.GetTotalCols(oDs);
                string[] sCols = sTotalCols.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(sCols);

                Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
                Xt_BaseBillFun.GetGrid(grdMain, this.Name);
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
            Report = new GridppReport();
            // Template path is <AppPath>/PrintTmp/<form Name>.grf, one template per form.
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

        /// <summary>
        /// Because timer2 starts enabled, this fires once shortly after the form opens and starts
        /// the first query without user action.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            timer1.Enabled = true;
        }
        /// <summary>
        /// Linked to grdMain and grdSum in Frm_EasyReport_Load; every total and sum-layout call
        /// needs that link.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();

        public string ModName ="";
        /// <summary>
        /// Used as the window and header caption by SetFormCaption at load, so a caller must set it
        /// before the form is shown.
        /// </summary>
        public string ModCaption ="BOM展开";
        public int iTopRow = 0;

        private void Total()
        {
            // With no rows or columns the sum grid is cleared; TotalAll, used by F7, leaves it
            // unchanged in that case.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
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
            // The same sum-grid call follows clicks, column-width changes and horizontal scrolls,
            // each of which can shift grdMain's columns.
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

        private void Sc_BomMullevelOpen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                TotalAll();
            }
        }
        private void TotalAll()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
        }
        private int _ScrollValue = 0;
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Only vertical scrolls update the stored top-row offset; horizontal scrolls only
                // refresh the sum grid.
                iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;
            }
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
        
    }
}
