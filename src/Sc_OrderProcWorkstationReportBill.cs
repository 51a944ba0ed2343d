/*
 * Shows a report of flow-card execution as a grid. The query button and the Enter key only start
 * timer1, and the Tick handler shows a wait window and runs Display. Display passes five trimmed
 * text filters and an unfinished-only flag to a stored procedure, binds the first returned table
 * to grdMain, and fills grdSum with column totals through oSumGrid. Load must link oSumGrid to
 * both grids before any total is computed. Column layout, widths and printing templates are all
 * keyed by the form's Name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;
using System.Data.Sql;
using Pub_Class;
using SQLHelper;


namespace WorkM
{
    //报表窗口格式如下所示，您可根据不同报表的条件要求，在工具栏或窗体栏增加相应控件.
    public partial class Sc_OrderProcWorkstationReportBill : Form
    {
        /// <summary>
        /// Created only by Sub_SetReport, so print and preview must call that method before using
        /// it.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        public string ModName = "";
        public string ModCaption = "流转卡执行情况表";
        /// <summary>
        /// Its two grid references are set in the Load handler; until then the summing calls have
        /// no grids to work on.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();

        public Sc_OrderProcWorkstationReportBill()
        {
            InitializeComponent();
        }
        //加载默认布局

        private void initGrid()
        {
            // Applies the stored column layout for this form. It is rerun before every query so
            // freshly bound columns pick up the saved settings.
            DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }

        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        //退出
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Used by the F7 key; unlike Total, it leaves grdSum as it is when there are no rows or
        /// columns.
        /// </summary>
        private void TotalAll()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
        }

        //查询
        private void cx_Click(object sender, EventArgs e)
        {
            // The query runs from the timer tick rather than in the click handler itself, so the
            // click event returns before the slow work starts.
            this.timer1.Enabled = true;
        }

        //窗口标题及其它控件的初始化
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            this.lblCaption.Text = this.Text;
            initGrid();
            initHeadCaption();
        }

        //窗口载入
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so that each request runs the query only once, even though the timer
            // would otherwise keep ticking.
            this.timer1.Enabled = false;
            if (Fun_AllowQuery() == true)
            {
                initGrid();
                DBUtility.Xt_Wait a = new DBUtility.Xt_Wait();
                a.Show();
                // Lets the wait window paint before Display blocks the UI thread.
                System.Windows.Forms.Application.DoEvents();
                Display();
                System.Windows.Forms.Application.DoEvents();
                a.Close();
                a.Dispose();
            }
        }



        private void Sc_OrderProcWorkstationReportBill_KeyUp(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter. KeyPreview is set on the form, so Enter pressed in any filter
            // box triggers the query.
            if (e.KeyValue == 13) this.timer1.Enabled = true;
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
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

        //初始化报表头部
       

        private void initHeadCaption()
        {
            dtpHFDate.Value = System.DateTime.Today;
            dtpHEDate.Value = System.DateTime.Today;
        }

        //录入检查
        private bool Fun_AllowQuery()
        {
            return true;
        }


        private void Display()
        {
            ClsCN Bms = new ClsCN();
            DataSet ds;

            string sTemp = "";
            // Each filter becomes a quoted literal with embedded single quotes doubled, so the
            // text stays one literal; for example O'Neil becomes 'O''Neil'.
            sTemp = sTemp + ",'" + this.txtHExProcNo.Text.Trim().Replace("'", "''") + "'";
            sTemp = sTemp + ",'" + this.txtHOrderProcNo.Text.Trim().Replace("'", "''") + "'";
            sTemp = sTemp + ",'" + this.txtHEmpName.Text.Trim().Replace("'", "''") + "'";
            sTemp = sTemp + ",'" + this.txtHMaterNumber.Text.Trim().Replace("'", "''") + "'";
            sTemp = sTemp + ",'" + this.txtHMaterName.Text.Trim().Replace("'", "''") + "'";

            if (this.chkHShowUnFinish.Checked)
            {
                sTemp += ",1 ";
            }
            else
            {
                sTemp += ",0 ";
            }

            // sTemp always starts with a comma here, so this check always passes and Substring
            // drops that comma. With only the flow-card box set to K01 and the checkbox ticked,
            // the argument text becomes 'K01','','','','',1 .
            if (sTemp.Trim().Length > 0)
            {
                sTemp = sTemp.Substring(1, sTemp.Length - 1);
            }

            // The argument order must match the procedure's parameter order: flow-card number,
            // tracking number, employee, material code, material name, then the unfinished flag.
            ds = Bms.RunProcReturn("exec h_p_Sc_OrderProcWorkstationReportBill " + sTemp, "Gy_Czygl");
            if (ds == null)
            {
                // On a null result the grid keeps its previous rows and the totals are not
                // recomputed.
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            this.grdMain.DataSource = ds.Tables[0].DefaultView;
            string sGrdListSum;
            //设置报表列合计列组
            sGrdListSum = DBUtility.Gy_BaseFun.GetTotalCols(ds);
            // GetTotalCols returns a comma-separated list of column names, which is split into the
            // set of columns to be summed.
            string[] sSumCol = sGrdListSum.Split(System.Convert.ToChar(","));
            oSumGrid.BuildTotalCols(sSumCol);

            // Display settings are applied after binding, because the columns exist only once
            // DataSource is set.
            DBUtility.Xt_BaseBillFun.DisplayGrid(this.grdMain, this.Name, "是", 0);
            DBUtility.Xt_BaseBillFun.GetGrid(this.grdMain, this.Name);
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
            Report = new gregn6Lib.GridppReport();
            // The template path is AppPath/PrintTmp/ plus the form Name plus .grf, so every form
            // has its own template file. A new report object is built on each print or preview.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        private void yc_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            this.timer2.Enabled = false;
            this.timer1.Enabled = true;

        }

        /// <summary>
        /// Called after each query; when the result is empty it clears grdSum so totals from an
        /// earlier query do not remain.
        /// </summary>
        private void Total()
        {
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
            // Realigns the sum grid's layout with grdMain without recomputing totals; the same
            // call runs on column width changes and horizontal scrolling.
            oSumGrid.SetGridsum_NoData();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            oSumGrid.SetGridsum_NoData();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(this.grdMain);
        }

        private void cmdHBDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(this.txtHBDeptID, true);
            // If the end department is blank, it is set to the start department, so one selection
            // gives a range covering a single department.
            if (this.txtHEDeptID.Text.Trim() == "")
            {
                this.txtHEDeptID.Text = this.txtHBDeptID.Text;
            }
        }

        private void cmdHEDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(this.txtHEDeptID, true);
        }

        private void yc_Click_1(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide SetForm = new BLL.Gy_GridView_Hide();
            SetForm.KeyItem = this.Name;
            SetForm.oGrd = this.grdMain;
            SetForm.ShowDialog();

            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }

        private void Sc_OrderProcWorkstationReportBill_KeyDown(object sender, KeyEventArgs e)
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

        public int iTopRow = 0;
        int _ScrollValue = 0;

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Vertical scrolling only records the new top row position. Horizontal scrolling
            // shifts columns, so the sum grid has to be realigned under them.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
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
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The CSV menu item calls a separate export routine, with the form title passed as
            // both of its text arguments.
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(this.grdMain, this.Text, this.Text);
        }


    }
}
