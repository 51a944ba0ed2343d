/*
 * Runs a production order execution report: the user sets a date range, department, material and a
 * filter choice, and the form passes them to a stored procedure and shows the rows in grdMain with
 * column totals in grdSum. Loading sets the captions, prepares the grid, defaults the dates and
 * attaches the shared totals helper to both grids. A query button or the Enter key only enables
 * timer1, and its tick runs the query behind a wait window. The lookup handlers fill the
 * department and material boxes, and Display reads their Tag values rather than their Text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using gregn6Lib;
using grdes6Lib;
namespace WorkM
{
    public partial class ProductionOrder_ExecutionReport : Form
    {
        public ProductionOrder_ExecutionReport()
        {
            InitializeComponent();
        }
        private void initGrid()
        {
            // Grid setup is keyed by this.Name, so the saved grid layout belongs to this form. It
            // runs once on load and again before each query.
            DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
            grdMain.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void cx_Click(object sender, EventArgs e)
        {
            // Enabling timer1 hands the query to timer1_Tick, which turns the timer off again, so
            // each request runs one query.
            timer1.Enabled = true;
        }
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            initGrid();
            initHeadCaption();
        }
        /// <summary>
        /// Shared totals helper. Frm_EasyReport_Load must attach both grids before Display calls
        /// BuildTotalCols or TotalAll.
        /// </summary>
        Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            // This also calls initHeadCaption, so the date pickers start at the default 30-day
            // range.
            SetFormCaption();
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            
       }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first so that the next tick cannot start a second query.
            timer1.Enabled = false;
            if (Fun_AllowQuery())
            {
                initGrid();
                DBUtility.Xt_Wait oWait = new DBUtility.Xt_Wait();
                oWait.Show();
                // Lets the wait window paint before Display blocks the UI thread.
                Application.DoEvents();
                Display();
                Application.DoEvents();
                oWait.Close();
                oWait.Dispose();
            }

        }
        private void ProductionOrder_ExecutionReport_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyValue 13 is Enter. The form has KeyPreview on, so Enter pressed in any control
            // also starts a query, including in the lookup boxes after their KeyDown handlers run.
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

        private void dy_Click(object sender, EventArgs e)
        {
            // Report is only created inside Sub_SetReport, so it must run before Print or
            // PrintPreview.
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
            // For example, if today is the 31st of a month, the range runs from the 1st of that
            // month to today.
            dtpHBDate.Value = System.DateTime.Today.AddDays(-30);
            dtpHEDate.Value = System.DateTime.Today;
        }
        private bool Fun_AllowQuery()
        {
            // This check accepts every request, so timer1_Tick always goes on to run the query.
            return true;
        }
        private static string SqlText(string sValue)
        {
            // Doubles each single quote so the value can sit inside a T-SQL string literal; for
            // example, a'b becomes a''b. A null value becomes an empty string.
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
        private void Display()
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet rsTemp = new DataSet();
            string sSqlResult = "";      
            // Every argument is added as ",'value'", and the leading comma is cut off below. The
            // procedure gets five values in this order: department Tag, material Tag, start date,
            // end date and filter text. A lookup that was never used sends ''.
            sSqlResult = sSqlResult + ",'" + SqlText(textDept.Tag?.ToString()) + "'";
            sSqlResult = sSqlResult + ",'" + SqlText(txtNumber.Tag?.ToString()) + "'";
            // ToShortDateString formats the date by the current culture, so the procedure must
            // accept that format.
            sSqlResult = sSqlResult + ",'" + dtpHBDate.Value.ToShortDateString() + "'";
            sSqlResult = sSqlResult + ",'" + dtpHEDate.Value.ToShortDateString() + "'";
            sSqlResult = sSqlResult + ",'" + SqlText(cmbSourceBillType.Text.Trim())+ "'";
            if (sSqlResult.Trim().Length > 0)
            {
                // For example, ",'D1','M1'" becomes "'D1','M1'".
                sSqlResult = sSqlResult.Substring(1, sSqlResult.Length - 1);
            }
            // A null result means the call failed. Pub_Class.ClsPub.sExeReturnInfo is passed by
            // ref so the call can fill it, and it is shown in the message below.
            rsTemp = oCn.RunProcReturn("exec h_p_K3_Sc_ICMOStatusReport " + sSqlResult, "h_p_K3_Sc_ICMOStatusReport", ref Pub_Class.ClsPub.sExeReturnInfo);
                    if (rsTemp == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                // Only the first table of the result set is bound.
                grdMain.DataSource = rsTemp.Tables[0].DefaultView;

                string sSumCols = "";
                sSumCols = DBUtility.Gy_BaseFun.GetTotalCols(rsTemp);
                // GetTotalCols returns a comma-separated list, and each part is handed to the
                // totals helper as one column.
                string[] cols = sSumCols.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(cols);
                //结束生成合计
                DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 100);
                DBUtility.Xt_BaseBillFun.GetGrid(grdMain, this.Name);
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
            Report = new gregn6Lib.GridppReport();
            // The template path is AppPath/PrintTmp/<form Name>.grf.
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
        }
        //导出到Excel
        private void yc_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
        }
        private void TotalAll()
        {
            // On an empty result the totals row is cleared, so totals from an earlier query do not
            // stay on screen.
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
        /// <summary>
        /// Unlike TotalAll, this leaves grdSum unchanged when grdMain is empty.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }

        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
           
           
        }
       
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            
        }
        
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
        }
 
        private void txtHBSupID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int InputX=0;
                int InputY=0;
                // SetXY fills InputX and InputY from the form, panel and text box, and the
                // drop-down lookup uses them.
                BLL.ClsPub_BLL.SetXY(this,pPic, txtNumber, ref  InputX,ref  InputY);
                BLL.ClsBaseDownSelect.SetTextByMaterNum(txtNumber, InputX, InputY);
                // A blank box resets Tag to "", so Display sends an empty material argument
                // instead of the last chosen one.
                if (  txtNumber.Text.Trim() == "")
                {
                    txtNumber.Tag = "";
                    txtNumber.Text =  txtNumber.Text;
                }
            }


        }

        private void txtHBMaterID_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            // F7 in the grid recalculates the totals with Total.
            if (e.KeyCode == Keys.F7)
            {
                Total();
            }
        }

        private void cmdHBSupID_Click_1(object sender, EventArgs e)
        {
            // Fills the number, name, model and unit boxes. txtUnit is hidden and disabled in the
            // designer.
            BLL.ClsBaseSelect.SetTextByMaterial(txtNumber,txtName,txtModel,txtUnit);
        }

        private void dept_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int InputX = 0;
                int InputY = 0;
                BLL.ClsPub_BLL.SetXY(this, pPic, textDept, ref  InputX, ref  InputY);
                BLL.ClsBaseDownSelect.SetTextByDept(textDept, InputX, InputY);
                // Same reset as for the material box: a blank department clears Tag, so Display
                // sends ''.
                if (textDept.Text.Trim() == "")
                {
                    textDept.Tag = "";
                    textDept.Text = textDept.Text;
                }
            }
    
        }
        private void textDept_TextChanged(object sender, EventArgs e)
        {

        }
        private void cmbSourceBillType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void button1_Click(object sender, EventArgs e)
        {
            
            BLL.ClsBaseSelect.SetTextByDept(textDept);
        }
    }
}
