/*
 * A barcode trace report form: the user enters a barcode, and a stored procedure's first result
 * table fills grdMain while oSumGrid keeps the footer grid grdSum in step with it. Queries never
 * run directly from a click; the Query button, the Enter key and timer2's one-off tick only enable
 * timer1, and timer1_Tick runs Display behind a wait window. Load must bind oSumGrid to both grids
 * before any totals are computed. Toolbar buttons export the grid, print through a report
 * template, save or reset column widths, or open related query forms from the current row's
 * columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DBUtility;
using Pub_Class;
using BLL;
using SQLHelper;


namespace WorkM
{
    public partial class WMS_BarCodeBackInfoReport : Form
    {
        public String ModName = "";                // 功能名称
        /// <summary>
        /// Used as both the window title and the caption label by SetFormCaption.
        /// </summary>
        public String ModCaption = "条形码追溯报表";                // 功能名

        /// <summary>
        /// Totals helper; its grid references are assigned in Frm_EasyReport_Load, so totals only
        /// work after Load.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
        public int HSupFlag;
        public string HOrderProcNo;


        /// <summary>
        /// Updated only on vertical scrolls, holding the new first-row offset.
        /// </summary>
        public int iTopRow = 0;
        private int _ScrollValue = 0;
        public WMS_BarCodeBackInfoReport()
        {
            InitializeComponent();
        }
        private void initGrid()
        {
            // 显示网格
            DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
            grdMain.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
        }

        //获得主表的列号
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }


        // 退出---ok
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 合计
        private void TotalAll()
        {
            if (this.grdMain.Rows.Count > 0 && this.grdMain.ColumnCount > 0)
            {
                // Runs only when the grid has rows and columns, so F7 on an empty grid leaves the
                // footer as it is.
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
        }
        #endregion

        // 查询---ok
        private void cx_Click(object sender, EventArgs e)
        {
            // Only arms timer1; the query then runs on its next tick, outside this click handler.
            timer1.Enabled = true;
        }
        private void SetFormCaption()
        {
            this.Text = this.ModCaption;
            lblCaption.Text = this.Text;
            initGrid();
            initHeadCaption();
        }
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            // Both grids must be attached here before Total, TotalAll or any layout refresh on
            // oSumGrid runs.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            //防止查询未完成而重复点击
            timer1.Enabled = false;
            if (Fun_AllowQuery())
            {
                initGrid();
                Xt_Wait w1 = new Xt_Wait();
                w1.Show();
                // Lets the wait window paint before the blocking query starts.
                System.Windows.Forms.Application.DoEvents();     //   控件提前显示出来 

                Display();   
                System.Windows.Forms.Application.DoEvents(); 
                w1.Close();
                w1.Dispose();
            }
        }
        private void WMS_BarCodeBackInfoReport_KeyUp(object sender, KeyEventArgs e)
        {
            // Key code 13 is Enter; with KeyPreview on, Enter in any control of the form starts a
            // query.
            if (e.KeyValue == 13) timer1.Enabled = true;
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //打印
        private void dy_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            // Sub_SetReport must run first because it creates Report; each print builds a fresh
            // report object from the template.
            Report.Print(true);
        }

        //预览
        private void view_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            Report.PrintPreview(true);
        }

        private void initHeadCaption()
        {

        }// 初始化headcaption

        private Boolean Fun_AllowQuery()  // 允许查询
        {
            // Always true, so every timer1 tick reaches Display; Display does its own barcode
            // check.
            return (true);
        }

        private void Display()    // 查询过程
        {
            SQLHelper.ClsCN clsCN = new SQLHelper.ClsCN();
            DataSet MySet;

            #region 校验
            // An empty or whitespace-only barcode returns silently, leaving the previous result in
            // the grid.
            if (txtHBarCode.Text.Trim() == "")
            {
                return;
            }
            #endregion
            #region
            string sNum;
            sNum = "";
            // Quotes the trimmed barcode as a SQL string literal, doubling any single quote; for
            // input ab'c the argument becomes 'ab''c'. The leading comma is stripped just below,
            // leaving a single argument.
            sNum = sNum + ",'" + this.txtHBarCode.Text.Trim().Replace("'", "''") + "'";
            if (sNum.Trim().Length > 0)
            {
                sNum = sNum.Substring(1, sNum.Length - 1);
            }
            #endregion
            // The procedure is run by text with the quoted barcode appended; only the first
            // returned table is shown.
            MySet = clsCN.RunProcReturn("exec h_p_WMS_BarCodeBackInfoReport " + sNum + "", "Gy_Czygl");

            if (MySet == null)
            {
                // A null DataSet means the call failed; ClsPub.sExeReturnInfo is appended to the
                // message.
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            else
            {
                grdMain.DataSource = MySet.Tables[0].DefaultView;
                //合计列
                string sSumCol;
                sSumCol = "";
                // The helper derives the comma-separated list of columns to total from the result
                // set, and oSumGrid sums those columns.
                sSumCol = Gy_BaseFun.GetTotalCols(MySet);
                string[] strFindTotalCols = sSumCol.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(strFindTotalCols);

                // 显示网格
                Xt_BaseBillFun.DisplayGrid(grdMain, this.Name,"否",0);
                //显示用户定义列
                Xt_BaseBillFun.GetGrid(grdMain, this.Name);
                // Total rather than TotalAll, so an empty result also clears the footer rows left
                // from the last query.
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

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Fires once after the form opens, since it disables itself and hands over to timer1
            // for the first query.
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
                // Clearing here keeps totals from an earlier query from showing beside an empty
                // grid.
                this.grdSum.Rows.Clear();
            }
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Cell mouse-up, column width changes and horizontal scrolling all refresh the footer
            // through SetGridsum_NoData, keeping it matched to the main grid's columns.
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
            Gy_GridView_Hide frm = new Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
            // After the dialog closes, the column-hiding settings stored under the form's Name are
            // applied to grdMain.
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);            
        }

        private void WMS_BarCodeBackInfoReport_KeyDown(object sender, KeyEventArgs e)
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
                // Vertical scroll offsets are recorded in both fields; only horizontal scrolls
                // touch the footer grid.
                iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;
            }
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                oSumGrid.SetGridsum_NoData();
            }
        }

        private void dc_Click(object sender, EventArgs e)
        {
            // The Export button and the CSV menu item both go through DataGridViewToExcel2, while
            // the EXCEL item uses DataToExcel.
            Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {          

            if (this.grdMain.CurrentRow == null)
            {
                System.Windows.Forms.MessageBox.Show("请先选择行!");
                return;
            }
            // The 流转卡号 column of the current row is passed as the bill number to the modal form.
            int iCol1 = Fun_GetCol("流转卡号");
            string sMaterNumber = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[iCol1].Value);
            QC_NoPassProdCheckBillList f = new QC_NoPassProdCheckBillList();
            f.txtHBillNo.Text = sMaterNumber;
            f.ShowDialog();
        }

        //入库把
        private void ruku_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow == null)
            {
                System.Windows.Forms.MessageBox.Show("请先选择行!");
                return;
            }
            // Both ID columns of the current row are copied as text into the opened form's filter
            // boxes.
            int iFICMOInterID = Fun_GetCol("HICMOInterID");
            int iFEntryID = Fun_GetCol("HICMOEntryID");
            SC_INSTOCKBillQuery f = new SC_INSTOCKBillQuery();
            f.txtHICMOInterID.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[iFICMOInterID].Value); ;
            f.txtHICMOEntryID.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[iFEntryID].Value);
            f.ShowDialog();
        }

        // 领料
        private void lingliao_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow == null)
            {
                System.Windows.Forms.MessageBox.Show("请先选择行!");
                return;
            }

            // Same current-row IDs as the stock-in button, sent to the material-picking query
            // form.
            int iFICMOInterID = Fun_GetCol("HICMOInterID");
            int iFEntryID = Fun_GetCol("HICMOEntryID");
            SC_PICKMTRLBillQuery f = new SC_PICKMTRLBillQuery();
            f.txtHICMOInterID.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[iFICMOInterID].Value); ;
            f.txtHICMOEntryID.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[iFEntryID].Value);
            f.ShowDialog();
        }

        //台账
        private void taizhang_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow == null)
            {
                System.Windows.Forms.MessageBox.Show("请先选择行!");
                return;
            }

            // Columns are found by header caption, so these names must match the captions the
            // procedure returns.
            int iFNumber = Fun_GetCol("产品代码");
            int iFName = Fun_GetCol("产品名称");
            int iFModel = Fun_GetCol("规格型号");
            SC_KCTZBillQuery f = new SC_KCTZBillQuery();
            f.txtMaterNumber.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[iFNumber].Value); ;
            f.txtMaterName.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[iFName].Value); ;
            f.txtSpecification.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[iFModel].Value); ;
            // Default range runs from two calendar months before today up to today.
            f.dtpHBDate.Value = System.DateTime.Today.AddMonths(-2);
            f.dtpHEDate.Value = System.DateTime.Today;
            f.ShowDialog();
        }  
    }
}
