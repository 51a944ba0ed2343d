/*
 * Runs a report that fills grdMain from a stored procedure, filtered by a date range and a
 * department range. It then adds one column per nonzero HMaterID returned by a second procedure,
 * and fills each of those cells through a third procedure called per row and column. Clicking
 * query or pressing Enter only enables timer1; its Tick handler disables the timer and runs
 * Display behind a wait form. Load points oSumGrid at grdMain and grdSum, and Total rebuilds the
 * sum row after a query, a cell mouse-up or a column resize. Print and preview build a fresh
 * GridppReport from a template file each time.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Pub_Class;
using WarM;

namespace WorkM
{
    /// <summary>
    /// 车间工序汇报汇总表EMP
    /// </summary>
    public partial class Sc_ProcExchListReport : Form
    {
        /// <summary>
        /// Stays null until Sub_SetReport creates it, so print and preview must call Sub_SetReport
        /// before using it.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        public string ModName = "";
        public string ModCaption = "车间工序汇报汇总表Emp";
        /// <summary>
        /// Its grid references are assigned in Frm_EasyReport_Load, so Total and TotalAll rely on
        /// Load having run first.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
              
        public Sc_ProcExchListReport()
        {
            InitializeComponent();          
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void initGrid()
        {
            // Runs once at load (through SetFormCaption) and again before every query in
            // timer1_Tick.
            DBUtility.Xt_BaseBillFun.initGridRpt(this.grdMain, this.Name);
        }

        /// <summary>
        /// 获取表格与模糊的列相关对应的列号
        /// </summary>
        /// <param name="sCol"></param>
        /// <returns></returns>
        private int Fun_GetCol(string sCol)
        {
            // Display calls this inside its inner loop, so it runs three times per filled cell.
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 计算数量
        /// </summary>
        private void TotalAll()
        {
            //计算数量

            if (this.grdMain.Rows.Count > 0 && this.grdMain.ColumnCount > 0)
            {
                // SetGridsum runs before the totalling call here and in Total.
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cx_Click(object sender, EventArgs e)
        {
            // The query is deferred to timer1_Tick, which turns the timer off first, so each
            // enable produces one query.
            timer1.Enabled = true;
        }

        /// <summary>
        /// 设置FORM标题
        /// </summary>
        private void SetFormCaption()
        {
            this.Text = this.ModCaption;

            this.lblCaption.Text = this.Text;

            //初始化表格
            initGrid();

            // Both date pickers start at today, so a first query covers a single day.
            initHeadCaption();
        }

        /// <summary>
        /// 载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();

            //设置初始信息    
            oSumGrid.ogrdMain = this.grdMain;
            // Must be set before any Total call, including the one at the end of Display.
            oSumGrid.oGridsum = this.grdSum;
        }

        /// <summary>
        /// 显示时刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first stops the timer from firing again while the long Display call is
            // running.
            timer1.Enabled = false;
            //先检查查询权限
            if (Fun_AllowQuery())
            {
                this.initGrid();
                DBUtility.Xt_Wait oWait = new DBUtility.Xt_Wait();
                oWait.Show();
                // Lets the wait form paint before Display holds the UI thread. The second DoEvents
                // after Display flushes pending messages before the form closes.
                Application.DoEvents();
                Display();
                Application.DoEvents();
                oWait.Close();
                oWait.Dispose();
            }
        }

        /// <summary>
        /// 支持回车查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Sc_ProcExchListReport_KeyUp(object sender, KeyEventArgs e)
        {
            //回车查询
            if (e.KeyValue == 13)
                this.timer1.Enabled = true;
        }

        /// <summary>
        /// 默认列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        /// <summary>
        /// 保存列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dy_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            this.Report.Print(true);
        }

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void view_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            this.Report.PrintPreview(true);
        }

        /// <summary>
        /// 设置表头的值
        /// </summary>
        private void initHeadCaption()
        {
            this.dtpHBDate.Value = System.DateTime.Today;
            this.dtpHEDate.Value = System.DateTime.Today;
        }

        #region 查询功能实现 //////////////////////////////

        /// <summary>
        /// Always returns true as written, so every query proceeds.
        /// </summary>
        private bool Fun_AllowQuery()
        {

            return true;
        }

        private void Display()
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();

            DataSet oDs, oDs1, Ds;

            // Columns 0 to 6 come from the first result set, and added columns start at index 7.
            // The same start index is reused when filling cells.
            int Col = 7;
            Int64 HDeptID, HMaterID, HEmpID, HProcID;

            HDeptID = 0;
            HMaterID = 0;
            HEmpID = 0;
            HProcID = 0;

            //生成参数
            string ParaValue = "";
          
            //开始日期
            ParaValue += ",'" + this.dtpHBDate.Value.ToShortDateString() + "'";
            //结束日期
            ParaValue += ",'" + this.dtpHEDate.Value.ToShortDateString() + "'";
            //生产部门
            ParaValue += ",'" + this.txtHBDeptID.Text.Trim().Replace("'", "''") + "'";
            // Doubling single quotes keeps a department text containing an apostrophe inside its
            // SQL literal. Dates come from ToShortDateString, so their format follows the current
            // culture.
            ParaValue += ",'" + this.txtHEDeptID.Text.Trim().Replace("'", "''") + "'";
            if (ParaValue.Trim().Length > 0)
            {
                // Drops the leading comma: ",'a','b','c','d'" becomes "'a','b','c','d'". The
                // string always has four parts here, so the condition is always true.
                ParaValue = ParaValue.Substring(1, ParaValue.Length - 1);
            }

            oDs = oCn.RunProcReturn("exec h_p_Sc_ProcExchListReportForEmp " + ParaValue, "Gy_Czygl");

            if (oDs == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                //前7个列不用增加
                //****只需要添加标题名称和Tag数据

                this.grdMain.DataSource = oDs.Tables[0].DefaultView;

                // Uses the same four parameters. Only rows whose HMaterID is nonzero add a column:
                // the column name is HMaterID, the header is HName and the Tag is the numeric id.
                // For head ids 0, 15 and 22, columns 7 and 8 get Tags 15 and 22, and Col advances
                // only when a column is added.
                Ds = oCn.RunProcReturn("exec h_p_Sc_GetProcExchReportHead " + ParaValue, "Gy_Czygl");

                //列出标题
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    if (ClsPub.isLong(Ds.Tables[0].Rows[i]["HMaterID"]) != 0)
                    {

                        grdMain.Columns.Add(ClsPub.isStrNull(Ds.Tables[0].Rows[i]["HMaterID"]), ClsPub.isStrNull(Ds.Tables[0].Rows[i]["HName"]));
                        grdMain.Columns[Col].Tag = ClsPub.isLong(Ds.Tables[0].Rows[i]["HMaterID"]);
                        Col = Col + 1;
                    }
                }
                //循环从明细获取数据
                Col = 7;
                // Makes one procedure call per row and added column; 50 rows with 10 added columns
                // means 500 calls. Dept, employee and proc ids come from the row, and HMaterID
                // comes from the column Tag.
                for (int i = 0; i <= grdMain.RowCount - 1; i++)
                {
                    for (int j = Col; j <= grdMain.ColumnCount - 1; j++)
                    {
                        HDeptID = ClsPub.isLong(grdMain.Rows[i].Cells[Fun_GetCol("HDeptID")].Value);
                        HMaterID = ClsPub.isLong(grdMain.Columns[j].Tag);
                        HEmpID = ClsPub.isLong(grdMain.Rows[i].Cells[Fun_GetCol("HEmpID")].Value);
                        HProcID = ClsPub.isLong(grdMain.Rows[i].Cells[Fun_GetCol("HProcID")].Value);

                        //获取数量
                        oDs1 = oCn.RunProcReturn("exec h_p_Sc_GetProcExchReportQty '" + this.dtpHBDate.Value.ToShortDateString() + "'," +
                       "'" + this.dtpHEDate.Value.ToShortDateString() + "'"+
                        ","+ HDeptID.ToString()+ ","+ HMaterID.ToString()+ ","+ HEmpID.ToString()+ ","+ HProcID.ToString(),
                       "Gy_Czygl");
                        if (oDs1 != null && oDs1.Tables[0].Rows.Count > 0)
                        {
                            // Takes only the first returned row's HQty, rounded to 2 places. If
                            // the call returns null or no rows, the cell keeps its prior value.
                            grdMain.Rows[i].Cells[j].Value = ClsPub.isDoule(oDs1.Tables[0].Rows[0]["HQty"],2);
                        }
                    }
                }

                //需要计算的列

                string sTotalCols = "";
                // The columns to total are taken from oDs, split on commas, and handed to oSumGrid
                // before Total runs.
                sTotalCols = DBUtility.Gy_BaseFun.GetTotalCols(oDs);
                string[] TotalCols = sTotalCols.Split(Convert.ToChar(","));
                this.oSumGrid.BuildTotalCols(TotalCols);

                //从数据库重新获取表格中的数据信息
                DBUtility.Xt_BaseBillFun.DisplayGrid(this.grdMain, this.Name, "是", 0);
                // Both layout calls run after the added columns exist, so they apply to the full
                // column set.
                DBUtility.Xt_BaseBillFun.GetGrid(this.grdMain, this.Name);
                //显示合计
                Total();
            }
        }

        private void ReportBeforePostRecord()
        {
        }

        #endregion 查询功能实现 ---------------------------

        #region 显示功能实现 ------------------

        /// <summary>
        /// 设置报表: 载入本报表的模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport()
        {
            Report = new gregn6Lib.GridppReport();
            // The template path is AppPath/PrintTmp/<form Name>.grf.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            // Both handlers are empty, so the report gets nothing from these events.
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        #endregion 显示功能实现 -------------------

        private void yc_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            this.timer2.Enabled = false;
            // Hands off to timer1, which performs the query.
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// 计算合计
        /// </summary>
        private void Total()
        {
            //计算数量

            if (this.grdMain.Rows.Count > 0 && this.grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
            else
            {
                // Clears the sum row when grdMain has no rows or columns, so old totals don't stay
                // visible.
                this.grdSum.Rows.Clear();
            }
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Recomputes totals after each mouse-up so the sum row stays current.
            Total();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Re-running Total after a resize keeps grdSum in step with grdMain's column widths.
            Total();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(this.grdMain);
        }

        private void cmdHBDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(this.txtHBDeptID, true);
            if (this.txtHEDeptID.Text.Trim() == "")
            {
                // Fills the end department only when it is empty, so one pick sets both ends of
                // the range.
                this.txtHEDeptID.Text = this.txtHBDeptID.Text;
            }
        }

        private void cmdHEDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(this.txtHEDeptID, true);
        }

        private void yc_Click_1(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide oFrm = new BLL.Gy_GridView_Hide();
            oFrm.KeyItem = this.Name;
            oFrm.oGrd = this.grdMain;
            oFrm.ShowDialog();
            // Runs after the modal dialog closes and applies the column visibility saved under
            // this form's Name.
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }

        private void Sc_ProcExchListReport_KeyDown(object sender, KeyEventArgs e)
        {
            // F7 runs TotalAll instead of Total; both need at least one row and one column.
            if (e.KeyCode == Keys.F7)
            {
                TotalAll();
            }
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form's Text is passed as both the second and third arguments.
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(this.grdMain, this.Text, this.Text);
        }

    }
}
