/*
 * Shows a work-in-progress balance report for a chosen accounting year and month, narrowed by work
 * center, card number, order tracking number and material code, and offers totals, column-width
 * handling, export and printing. The query button, the Enter key and timer2 never query directly:
 * each only enables timer1, whose tick builds the stored-procedure call in Display, binds the
 * first result table to grdMain and then fills the totals grid grdSum. Summing goes through the
 * shared oSumGrid object, which needs both grids assigned in the Load handler before any total or
 * refresh call. Every grid-layout helper is passed this.Name, so they all address the same report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BLL;
using DBUtility;
using Pub_Class;
using gregn6Lib;
using SQLHelper;
using System.Data.SqlClient;

namespace WorkM
{
    /// <summary>
    /// 在制品结存报表
    /// </summary>
    public partial class MES_WIPGoodsReport : Form
    {
        /// <summary>
        /// Stays null until Sub_SetReport runs; print and preview each build a new instance through
        /// it before use.
        /// </summary>
        gregn6Lib.GridppReport Report;    //定义显示报表对象

        /// <summary>
        /// Set to the new vertical scroll position in grdMain_Scroll, together with _ScrollValue.
        /// </summary>
        public int iTopRow = 0;//网格的正常行数
        private int _ScrollValue = 0;//滚动条值

        //离开格按键焦点后,进行汇总计算
        private ClsGridListSum oSumGrid = new ClsGridListSum();

        public string ModName = "";//设置窗状态
        /// <summary>
        /// SetFormCaption copies this into the window title, and the Excel and CSV exports use that
        /// title.
        /// </summary>
        public string ModCaption = "在制品结存报表";

        /// <summary>
        /// 基本报表设计方式
        /// </summary> 
        public MES_WIPGoodsReport()
        {
            InitializeComponent();
        }

        #region 2.1 Function For Grid

        /// <summary>
        /// 初始化报表的网络格式
        /// </summary>
        private void initGrid()
        {
            Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }

        #region 2.1.1 Function GridDataLayout

        /// <summary>
        /// 内部过程用来获取Grid 的列位置指针
        /// </summary>
        /// <param name="sCol"></param>
        /// <returns></returns>
        private int Fun_GetCol(string sCol)
        {
            // Looks the column up in grdMain and returns whatever index the helper reports.
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        #endregion

        #endregion

        #region 2.2 Button Cilck

        /// <summary>
        /// 退出
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 汇总,总计

        /// <summary>
        /// 调用总计处理过程,TotalAll
        /// </summary>
        private void TotalAll()
        {
            //在数据没有显示在grid前进行判断(网格上无数据的情况)
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                //放到这里的原因是前面的程序有控制网格的标头的功能,(SumExchangeRow)
                //在数据没有显示在grid前进行SetGridsum方法运行就出错
                oSumGrid.SetGridsum();

                //进行总计,下面的这个程序是一直要运行的,因为网格columns的数量是不定的
                oSumGrid.TotalAll();
            }
        }

        #endregion

        /// <summary>
        /// 查询按钮
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            // Enabling timer1 defers the query to timer1_Tick, so this click handler returns at
            // once.
            timer1.Enabled = true;
        }

        /// <summary>
        /// 设定Caption (取默认的当前菜单内容)
        /// </summary>
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            //固定段落---------------------
            lblCaption.Text = this.Text;
            initGrid();
            initHeadCaption();
        }

        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            //获取会计年列表
            cmbYear.Items.Clear();
            // The list holds the current year minus four up to the current year, so index 4 below
            // is the current year; in 2024 the items run 2020 to 2024.
            cmbYear.Items.Add(DateTime.Today.Year - 4);
            cmbYear.Items.Add(DateTime.Today.Year - 3);
            cmbYear.Items.Add(DateTime.Today.Year - 2);
            cmbYear.Items.Add(DateTime.Today.Year - 1);
            cmbYear.Items.Add(DateTime.Today.Year);
            cmbYear.SelectedIndex = 4;
            // cmbPeriod is a drop-down list of "1" to "12", so the month text, such as "7",
            // selects the matching item.
            cmbPeriod.Text = DateTime.Today.Month.ToString();

            // Runs initGrid before oSumGrid is given its grids on the next lines.
            SetFormCaption();
            //标题,小计处理过程
            oSumGrid.ogrdMain = grdMain;
            // Total, TotalAll and the grid event handlers all call into oSumGrid, so both grids
            // must be assigned here first.
            oSumGrid.oGridsum = grdSum;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Switching the timer off first makes each enable produce one query run, not a
            // repeating one.
            timer1.Enabled = false;

            // Fun_AllowQuery returns true, so this branch is always taken.
            if (Fun_AllowQuery() == true)
            {
                initGrid();

                //耗时间的操作,将出现Wait界面,(该Form必须位于当前Frm的前面)
                Xt_Wait oWait = new Xt_Wait();
                // The wait window must be shown and painted before Display blocks the UI thread,
                // hence the DoEvents that follows.
                oWait.Show();
                //用来将这个wait强制显示出来的,因为后面的数据显示,是要一定的时间的.
                Application.DoEvents();

                //网格显示数据
                Display();
                Application.DoEvents();
                oWait.Close();
                oWait.Dispose();//释放对象
            }
        }

        private void MES_WIPGoodsReport_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter released in any child control also starts a query.
            if (e.KeyValue == (int)Keys.Enter)
                timer1.Enabled = true;
        }

        #region 三个表格的动作

        //默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        //保存列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //打印
        private void dy_Click(object sender, EventArgs e)
        {
            // The template is reloaded on every print; see Sub_SetReport.
            Sub_SetReport();
            Report.Print(true);
        }

        //预览
        private void view_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            Report.PrintPreview(true);
        }
        #endregion


        #endregion

        #region 2.3 Function

        /// <summary>
        /// 设定表头 左边的caption.
        /// </summary>
        private void initHeadCaption()
        {

        }

        /// <summary>
        /// 判断是否可以查询
        /// </summary>
        /// <returns></returns>
        private bool Fun_AllowQuery()
        {
            return true;
        }

        #endregion

        #region 设置报表的数据源和与报表的关联

        /// <summary>
        /// 显示在网格
        /// </summary>
        private void Display()
        {
            ClsCN cn = new ClsCN();
            DataSet oDs;

            string str = "";
            


            // Parameters must stay in the procedure's order: year, month, work center, card
            // number, order tracking number, material code. Year and month come from drop-down
            // lists and are left unquoted.
            str = str + "," + cmbYear.Text;
            str = str + "," + cmbPeriod.Text;
            // Doubling single quotes keeps the typed text inside its SQL string literal; a work
            // center of A'1 becomes 'A''1'.
            str = str + ",'" + txtHWorkCenter.Text.Trim().Replace("'", "''") + "'";
            str = str + ",'" + txtHExProcNo.Text.Trim().Replace("'", "''") + "'";
            str = str + ",'" + txtHOrderProcNo.Text.Trim().Replace("'", "''") + "'";
            str = str + ",'" + txtHMaterNumber.Text.Trim().Replace("'", "''") + "'";

            // str always starts with a comma, so this test always passes; with year 2024, month 7
            // and the text fields blank, ",2024,7,'','','',''" becomes "2024,7,'','','',''".
            if (str.Trim().Length > 0)
            {
                str = str.Substring(1, str.Length - 1);
            }

            oDs = cn.RunProcReturn("exec h_p_MES_WIPGoodsReport  " + str, "Gy_Czygl");

            // A null DataSet gets a retry message with ClsPub.sExeReturnInfo appended, and the
            // grid keeps its previous contents.
            if (oDs == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                // Only the first table of the result is shown.
                grdMain.DataSource = oDs.Tables[0].DefaultView;
                string strTotalCols = "";
                strTotalCols = Gy_BaseFun.GetTotalCols(oDs);

                // GetTotalCols returns one comma-separated string; the split names are the columns
                // oSumGrid will sum.
                String[] strSplitCols = strTotalCols.Split(Convert.ToChar(","));
                //标头.小计要调用的东西
                oSumGrid.BuildTotalCols(strSplitCols);

                //显示的时候要显示ColoHeaderText ,
                Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);


                //设置显示格式
                Xt_BaseBillFun.GetGrid(grdMain, this.Name);
                // Recomputes grdSum for the new rows, or clears it when the result is empty.
                Total();
                lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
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
            // The template path is AppPath/PrintTmp/ followed by the form's Name and .grf.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        #endregion

        private void yc_Click(object sender, EventArgs e)
        {
            // Same export as the EXCEL menu item; the button that triggers it is hidden.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            // Hands off to timer1 so the query runs through the same path as the query button.
            timer1.Enabled = true;
        }

        /// <summary>
        /// 总计
        /// </summary>
        private void Total()
        {
            //在数据没有显示在grid前进行判断(网格上无数据的情况)
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                //放到这里的原因是前面的程序有控制网格的标头的功能,(SumExchangeRow)
                //在数据没有显示在grid前进行SetGridsum方法运行就出错
                oSumGrid.SetGridsum();

                //进行总计,下面的这个程序是一直要运行的,因为网格columns的数量是不定的
                oSumGrid.TotalAll();
            }
            else
            {
                // Without this, totals from the previous query would stay visible under an empty
                // grid.
                grdSum.Rows.Clear();
            }
        }

        //当鼠标放开的时候，读网格值赋小计表
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Mouse-up, column width changes and horizontal scrolling all call SetGridsum_NoData,
            // so grdSum is refreshed whenever grdMain's columns move.
            oSumGrid.SetGridsum_NoData();
        }

        //网格字段宽度修改事件
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            oSumGrid.SetGridsum_NoData();
        }

        //解决横向能滚动，滚动后很难看问题(每滚动一次就重画一次绿线)
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void cmdHBDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByDept(txtHBDeptID, true);
            // If no end department is chosen, the start one is copied over, making a
            // one-department range.
            if (txtHEDeptID.Text.Trim() == "")
            {
                txtHEDeptID.Text = txtHBDeptID.Text;
            }
        }

        private void cmdHEDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByDept(txtHEDeptID, true);
        }

        /// <summary>
        /// 隐藏报表中字段
        /// </summary>
        private void yc_Click_1(object sender, EventArgs e)
        {
            Gy_GridView_Hide ofrm = new Gy_GridView_Hide();
            ofrm.KeyItem = this.Name;
            ofrm.oGrd = grdMain;
            // ShowDialog blocks until the picker closes, so HideGridView applies the choices made
            // there.
            ofrm.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        private void MES_WIPGoodsReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                // F7 runs TotalAll, which unlike Total leaves grdSum untouched when grdMain is
                // empty.
                TotalAll();
            }
        }

        #region 事件

        private void cmdHWorkCenter_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByWorkCenter(txtHWorkCenter);
        }

        /// <summary>
        /// 进行表格的翻页操作
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Only vertical scrolling updates the stored row positions; horizontal scrolling
            // refreshes the totals grid instead.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;
            }
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                //点击网格每一列表头的动作
                oSumGrid.SetGridsum_NoData();
            }
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the form title for both of the helper's title arguments.
            Gy_BaseFun.DataGridViewToExcel2(grdMain,this.Text, this.Text);
        }
        #endregion
    }//Cls End
}
