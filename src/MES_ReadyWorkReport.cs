/*
 * Shows the pending-receipt process report. The query button, Enter key and timer2 only enable
 * timer1, whose tick runs Display. Display builds a positional argument list from the filter
 * controls, runs the stored procedure h_p_KJSSTX_Add, binds its first table to grdMain and sets up
 * the columns oSumGrid totals into grdSum. Load must link oSumGrid to both grids before any query.
 * Column layout is saved and restored per form Name, and printing loads a template file named
 * after the form.
 */
using System;
using System.Windows.Forms;

namespace WorkM
{
    public partial class MES_ReadyWorkReport : Form
    {
        /// <summary>
        /// Display sets this to 1 only when chkHSupFlag is checked; the unchecked branch sends a
        /// literal 0 and leaves this field as it was.
        /// </summary>
        public int HSupFlag;
        /// <summary>
        /// Null until the first print or preview; Sub_SetReport makes a new instance on each of
        /// those calls.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        //报表标题
        public string ModName = "";
        public string ModCaption = "待接收工序报表";
        /// <summary>
        /// Its ogrdMain and oGridsum are assigned in Load; the total and sum-layout calls below
        /// depend on that link.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        /// <summary>
        /// Vertical scrolling writes the grid's new first-row value here.
        /// </summary>
        public int iTopRow = 0;
        private int _ScrollValue = 0;
        //报表加载
        public MES_ReadyWorkReport()
        {
            InitializeComponent();
        }
        private void initGrid()
        {
            // Grid layout is keyed by this form's Name, the same key used by the column-width and
            // display calls.
            DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, Name);
        }
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void TotalAll()
        {
            //总计
            if (this.grdMain.Rows.Count > 0 && !(this.grdMain.ColumnCount == 0))
            {
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
        }
        private void cx_Click(object sender, EventArgs e)
        {
            // The query runs on the next timer1 tick, not inside this click handler.
            timer1.Enabled = true;
        }
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;

            initGrid();
            initHeadCaption();
        }
        //加载界面
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
        }
        //查询数据
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first so that each trigger runs the query once.
            timer1.Enabled = false;

            if (Fun_AllowQuery() == true)
            {
                initGrid();
                DBUtility.Xt_Wait oWait = new DBUtility.Xt_Wait();
                oWait.Show();
                // Lets the wait window paint before Display blocks the UI thread.
                System.Windows.Forms.Application.DoEvents();
                Display();
                System.Windows.Forms.Application.DoEvents();
                oWait.Close();
                oWait.Dispose();
            }
        }
        private void MES_ReadyWorkReport_KeyUp(object sender, KeyEventArgs e)
        {

            // Key value 13 is Enter; KeyPreview is set on the form, so Enter pressed in any filter
            // box also starts a query.
            if (e.KeyValue == 13)
                this.timer1.Enabled = true;
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            //打印
            this.Report.Print(true);

        }

        private void view_Click(object sender, System.EventArgs e)
        {
            Sub_SetReport();
            //预览
            this.Report.PrintPreview(true);
        }
        //***************************************************************
        //显示开始日期和结束日期

        private void initHeadCaption()
        {
            // These pickers are hidden and Display does not read them.
            dtpHBDate.Value = DateTime.Today;
            dtpHEDate.Value = DateTime.Today;
        }
        private bool Fun_AllowQuery()
        {
            // Always true, so every trigger runs the query.
            return true;
        }

        //显示数据
        private void Display()
        {

            // 创建用于查询数据库的 ClsSqlHelper 对象
            SQLHelper.ClsCN oSQL = new SQLHelper.ClsCN();//定义访问数据库的公共类
            System.Data.DataSet oDataSet;

            // Each argument is appended with a leading comma, in order: work center, supplier
            // flag, card number, order tracking number, material code. Example: work center WC1,
            // box unchecked, others empty gives ",'WC1',0,'','',''", and the leading comma is
            // later stripped.
            string sSQLWhere = "";
            if (chkHSupFlag.Checked == true)
            {
                this.HSupFlag = 1;
                // Single quotes are doubled to keep the text inside its SQL literal. Unlike the
                // later fields, the work center is not trimmed.
                sSQLWhere = sSQLWhere + ",'" + txtHWorkCenter.Text.Replace("'", "''") + "'";
                // When checked, the flag is sent as the quoted string '1'.
                sSQLWhere = sSQLWhere + ",'" + HSupFlag + "'";
                sSQLWhere = sSQLWhere + ",'" + txtHExProcNo.Text.Trim().Replace("'", "''") + "'";
                sSQLWhere = sSQLWhere + ",'" + txtHOrderProcNo.Text.Trim().Replace("'", "''") + "'";
                sSQLWhere = sSQLWhere + ",'" + txtHMaterNumber.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                sSQLWhere = sSQLWhere + ",'" + txtHWorkCenter.Text.Replace("'", "''") + "'";
                sSQLWhere = sSQLWhere + ",0";
                sSQLWhere = sSQLWhere + ",'" + txtHExProcNo.Text.Trim().Replace("'", "''") + "'";
                sSQLWhere = sSQLWhere + ",'" + txtHOrderProcNo.Text.Trim().Replace("'", "''") + "'";
                sSQLWhere = sSQLWhere + ",'" + txtHMaterNumber.Text.Trim().Replace("'", "''") + "'";
            }
            if (sSQLWhere.Trim().Length > 0)
            {
                // Both branches append text, so this runs on every query and drops only the first
                // comma.
                sSQLWhere = sSQLWhere.Substring(1, sSQLWhere.Length - 1);
            }
            oDataSet = oSQL.RunProcReturn("exec h_p_KJSSTX_Add " + sSQLWhere, "Gy_Czygl");
            if (oDataSet == null)
            {
                // The previous grid contents remain, and the message includes
                // ClsPub.sExeReturnInfo.
                System.Windows.Forms.MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                // Only the first result table is shown; any further tables are ignored.
                grdMain.DataSource = oDataSet.Tables[0].DefaultView;

                string aColumnsByTotal = "";
                // The helper returns the summed column names as one comma-separated string, which
                // is split into the array oSumGrid needs.
                aColumnsByTotal = DBUtility.Gy_BaseFun.GetTotalCols(oDataSet);
                string[] aColumns = aColumnsByTotal.Split(System.Convert.ToChar(","));
                oSumGrid.BuildTotalCols(aColumns);

                // The saved layout is applied before Total, so the sum grid matches the final
                // column order and widths.
                DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
                DBUtility.Xt_BaseBillFun.GetGrid(grdMain, this.Name);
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
            // Template path is AppPath/PrintTmp/<form Name>.grf.
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            // Both attached handlers are empty, so the report adds nothing beyond its template.
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {

        }

        private void yc_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
            // One-shot relay: timer2 stops itself and starts the query through timer1.
            timer2.Enabled = false;
            timer1.Enabled = true;
        }
        private void Total()
        {
            //总计
            if (this.grdMain.Rows.Count > 0 && !(this.grdMain.ColumnCount == 0))
            {
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
            else
            {
                // With no rows or columns, the sum grid is emptied so totals from an earlier query
                // do not remain.
                this.grdSum.Rows.Clear();
            }
        }
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // SetGridsum_NoData is also called on column width change and horizontal scroll,
            // whenever the sum grid may need redoing.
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
        private void cmdHBDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(txtHBDeptID, true);
            // Picking a start department also fills an empty end department with the same value.
            if (txtHEDeptID.Text.Trim() == "")
            {
                txtHEDeptID.Text = txtHBDeptID.Text;
            }
        }
        private void cmdHEDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(txtHEDeptID, true);
        }
        private void yc_Click_1(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide frmGridViewHide = new BLL.Gy_GridView_Hide();
            frmGridViewHide.KeyItem = this.Name;
            frmGridViewHide.oGrd = this.grdMain;
            frmGridViewHide.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        private void MES_ReadyWorkReport_KeyDown(object sender, KeyEventArgs e)
        {
            // F7 recomputes totals through TotalAll, which unlike Total leaves grdSum alone when
            // grdMain is empty.
            if (e.KeyCode == Keys.F7)
            {
                TotalAll();
            }
        }
        private void cmdHWorkCenter_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByWorkCenter(txtHWorkCenter);
        }
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            //滚动当前行
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Both fields receive the same new vertical position.
                iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;
            }
            //滚动统计区
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                oSumGrid.SetGridsum_NoData();
            }
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form title is passed twice to this helper.
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }
    }
}
