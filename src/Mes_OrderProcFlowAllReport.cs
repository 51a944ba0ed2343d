/*
 * Runs an order-tracking report for one order track number and shows its per-process flow in a
 * grid. A query never runs directly: the query button, the Enter key and the one-shot timer2 all
 * just enable timer1, and timer1's tick shows a wait form and calls Display. Display passes the
 * filter boxes to the stored procedure h_p_Mes_OrderProcFlowAllReport, binds the first result
 * table to grdMain, and hands the totals to oSumGrid, which fills grdSum below it. It then colours
 * rows and cells by completion and can hide the nonconforming-quantity columns. Toolbar buttons
 * print through a GridPP template, export the grid, and open related inquiry forms for the
 * selected row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using System.Drawing;
using gregn6Lib;//GridPP报表控件

namespace WorkM
{
    public partial class Mes_OrderProcFlowAllReport : Form
    {
        public int HSupFlag = 0;
        public string HOrderProcNo = "";
        public string ModName = "";//程序模块名        
        /// <summary>
        /// Shown as both the window title and the header label by SetFormCaption.
        /// </summary>
        public string ModCaption = "车间工序全程跟踪报表"; //程序模块名称   

        /// <summary>
        /// Only works after Frm_EasyReport_Load binds it to grdMain and grdSum, so any totalling
        /// done before load has no grids to act on.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();//自动统计合计数据
        public int iTopRow = 0;
        private int _ScrollValue = 0;

        public Mes_OrderProcFlowAllReport()
        {
            InitializeComponent();
        }

        private void initGrid()
        {
            // Rebuilds grdMain's layout keyed by the form's Name, which also empties the grid
            // before each new query.
            DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
            grdMain.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
        }

        private int Fun_GetCol(string sCol)
        {
            // Resolves a column index from its header text in grdMain; every colour and row lookup
            // below depends on the result set containing these exact header names.
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
  
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
 
        private void TotalAll()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
        }
         
        private void cx_Click(object sender, EventArgs e)
        {
            // Enabling timer1 defers the query to its tick, so the click handler returns at once
            // and the wait form appears from the timer.
            timer1.Enabled = true;
        }

        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            initGrid();
            initHeadCaption();
        }

        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            // The caption and grid setup run before oSumGrid is bound; timer2 is enabled at design
            // time, so its first tick runs an initial query once the form is up.
            SetFormCaption();
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so each enable produces exactly one query, even if Display takes
            // longer than the timer interval.
            timer1.Enabled = false;
            if (Fun_AllowQuery())
            {
                initGrid();//清空表格
                DBUtility.Xt_Wait oForm = new DBUtility.Xt_Wait();
                oForm.Show();
                // DoEvents lets the wait form paint before the blocking query; the second call
                // lets the grid repaint before the wait form closes.
                Application.DoEvents();
                Display();
                Application.DoEvents();
                oForm.Close();
                oForm.Dispose();
            }
        }

        private void Mes_OrderProcFlowAllReport_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter pressed in any filter box reaches the form and starts a
            // query.
            if (e.KeyValue == 13)  //ENTER
                timer1.Enabled = true;
        }
         
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the stored default column widths for this form's Name; bclk saves the
            // current ones under the same key.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void dy_Click(object sender, EventArgs e)
        {
            // A fresh report object is built for every print or preview, so template changes on
            // disk are picked up each time.
            Sub_SetReport();
            Report.Print(true);
        }

        private void view_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            Report.PrintPreview(true);            
        }                                        
        
        //报表标题控制
        private void initHeadCaption()
        {
        }

        private bool Fun_AllowQuery()
        {
            return true;
        }

        private void Display()
        {
            ClsCN myobj = new ClsCN();
            DataSet ds;
            int HICORDERBASECOLS = 7;
            long HInTotalQty = 0;
            long HRetTotalQty = 0;
            long HTInTotalQty = 0;
            long HTRetTotalQty = 0;

            // With no order track number entered, nothing is queried and the previous grid content
            // stays.
            if (txtHOrderProcNo.Text.Trim() == "")
            {

            }
            else
            {                
                string HWhere = "";
                // The procedure takes positional arguments: track number, material code, then an
                // unfinished-only flag. Single quotes are doubled so the text stays inside its SQL
                // literal.
                HWhere = HWhere + ",'" + txtHOrderProcNo.Text.Trim().Replace("'", "''") + "'";               
                HWhere = HWhere + ",'" + txtHMaterNumber.Text.Trim().Replace("'", "''") + "'";

                if (chkHShowUnFinish.Checked == true)
                {
                    HWhere += ",'Y'";
                }
                else
                {
                    HWhere += ",''";
                }

                // Strips the leading comma. Example: track no A1, empty material code, box
                // unchecked gives ,'A1','','' and then 'A1','',''. The string always has text
                // here, so the strip always runs.
                if (HWhere.Trim().Length > 0)
                {
                    HWhere = HWhere.Substring(1, HWhere.Length - 1);
                }                

                // Runs against the Gy_Czygl connection; a null DataSet means the call failed, and
                // ClsPub.sExeReturnInfo is appended to the message.
                ds = myobj.RunProcReturn("exec h_p_Mes_OrderProcFlowAllReport " + HWhere, "Gy_Czygl");
                if (ds == null)
                {
                    MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
                }
                else
                {
                    grdMain.DataSource = ds.Tables[0].DefaultView;
                    //增加合计栏
                    string HTotalCols = "";
                    
                    // The columns to total are taken from the returned DataSet and passed to the
                    // sum helper before Total computes them.
                    HTotalCols = DBUtility.Gy_BaseFun.GetTotalCols(ds);
                    string[] TotCols = HTotalCols.Split(Convert.ToChar(","));
                    oSumGrid.BuildTotalCols(TotCols);
                    DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "否", 0);                    

                    // Applies the saved column widths after the data is bound, since binding
                    // creates new columns.
                    DBUtility.Xt_BaseBillFun.GetGrid(grdMain, this.Name);
                    Total();

                    //按完工状态标色
                    for (int i = 0; i < grdMain.Rows.Count; i++)
                    {
                        // Colours the whole row: aquamarine when the completion status column
                        // reads exactly 完工, violet for every other value, including empty.
                        if (ClsPub.isStrNull(grdMain.Rows[i].Cells[Fun_GetCol("完工状态")].Value) == "完工")
                        {
                            grdMain.Rows[i].DefaultCellStyle.BackColor = Color.MediumAquamarine;
                        }
                        else
                        {
                            grdMain.Rows[i].DefaultCellStyle.BackColor = Color.Violet;
                        }
                    }

                    //只有完成数量大于等于计划数量时才置浅绿色
                    int icol_HPlanQty = Fun_GetCol("计划数量");
                    int icol_HIQty = Fun_GetCol("接收工序1");
                    for (int i = 0; i < grdMain.Rows.Count; i++)
                    {
                        // From the first receive-process column on, each odd absolute column index
                        // j is compared against the row's planned quantity, and j is coloured
                        // together with column j-1. Example: first column 10, j=11, plan 100,
                        // value 100 gives aquamarine for columns 10 and 11; value 80 gives violet;
                        // an empty value gives white.
                        for (int j = icol_HIQty; j < grdMain.Columns.Count; j++)
                        {
                            if (j % 2 == 1)
                            {
                                if (ClsPub.isStrNull(grdMain.Rows[i].Cells[j].Value) == "")
                                {
                                    grdMain.Rows[i].Cells[j].Style.BackColor = Color.White;
                                    grdMain.Rows[i].Cells[j - 1].Style.BackColor = Color.White;
                                }
                                else
                                {
                                    if (ClsPub.isDoule(grdMain.Rows[i].Cells[j].Value) >= ClsPub.isDoule(grdMain.Rows[i].Cells[icol_HPlanQty].Value))
                                    {
                                        grdMain.Rows[i].Cells[j].Style.BackColor = Color.MediumAquamarine;
                                        grdMain.Rows[i].Cells[j - 1].Style.BackColor = Color.MediumAquamarine;
                                    }
                                    else
                                    {
                                        grdMain.Rows[i].Cells[j].Style.BackColor = Color.Violet;
                                        grdMain.Rows[i].Cells[j - 1].Style.BackColor = Color.Violet;
                                    }
                                }
                            }
                            // Every eighth column from the start, relative to the first process
                            // column, is forced back to white with the column before it. With a
                            // start of 10, j=17 gives (17-10)%8 = 7, so columns 16 and 17 turn
                            // white and override the colouring above.
                            if ((j - icol_HIQty) % 8 == 7)
                            {
                                grdMain.Rows[i].Cells[j].Style.BackColor = Color.White;
                                grdMain.Rows[i].Cells[j - 1].Style.BackColor = Color.White;
                            }

                        }
                    }
                    //控制不合格是否显示
                    for (int a = icol_HIQty; a < grdMain.Columns.Count - 2; a++)
                    {
                        // Hides columns whose header contains 不合格 unless checkBox1 is ticked, when
                        // all are shown; the last two columns are left out of the loop and keep
                        // their visibility.
                        if (!checkBox1.Checked)
                        {
                            if (ClsPub.isStrNull(grdMain.Columns[a].HeaderText).ToUpper().Trim().Contains("不合格"))
                            {
                                grdMain.Columns[a].Visible = false;
                            }
                            else
                            {
                                grdMain.Columns[a].Visible = true;
                            }
                        }
                        else
                        {
                            grdMain.Columns[a].Visible = true;
                        }
                    }
                }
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
            // Expects the template at PrintTmp/<form Name>.grf under the application path.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {

        }

        private void yc_Click(object sender, EventArgs e)
        {
            // Exports the visible grid under the window title; the EXCEL menu item calls the same
            // routine.
            DBUtility.Gy_BaseFun.DataToExcel(this.Text,grdMain);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // One-shot: turns itself off and hands over to timer1, which gives one automatic query
            // shortly after the form opens.
            timer2.Enabled = false;
            timer1.Enabled = true;
        }

        private void Total()
        {
            // Unlike TotalAll, this clears the summary rows when the grid is empty so stale totals
            // are not left behind.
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
            // Both this and the width-change handler refresh the sum grid without re-querying,
            // which keeps grdSum in step with grdMain's current columns.
            oSumGrid.SetGridsum_NoData();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {            
            oSumGrid.SetGridsum_NoData();
        }

        /// <summary>
        /// 表格事件
        /// </summary>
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
            BLL.Gy_GridView_Hide GridView_Hide = new BLL.Gy_GridView_Hide();
            GridView_Hide.KeyItem = this.Name;
            GridView_Hide.oGrd = grdMain;
            GridView_Hide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }
        
        private void Mes_OrderProcFlowAllReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                // F7 recomputes totals on demand; with an empty grid it does nothing.
                TotalAll();
            }

        }

        private void cmdHWorkCenter_Click(object sender, EventArgs e)
        {
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void dc_Click(object sender, EventArgs e)
        {
             
            // The CSV menu item calls this same export routine.
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
             
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }



        #region 双击转不合格品检验单列表
        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请先选择行!");
                return;
            }

            int icol = Fun_GetCol("流转卡号");
            // The flow card number of the current row pre-fills the bill number box of the
            // nonconforming product inspection list, opened modally.
            string Hbillno = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[icol].Value);
            WorkM.QC_NoPassProdCheckBillList oFrm = new WorkM.QC_NoPassProdCheckBillList();
            oFrm.txtHBillNo.Text = Hbillno;
            oFrm.ShowDialog();
        }
        #endregion
        #region 转仓管入库单明细
        private void ruku_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请先选择行!");
                return;
            }

            // The inbound-stock and material-pick inquiry forms both receive the row's
            // HICMOInterID and HICMOEntryID values as text.
            int icol = Fun_GetCol("HICMOInterID");
            int icol1 = Fun_GetCol("HICMOEntryID");
            SC_INSTOCKBillQuery oFrm = new SC_INSTOCKBillQuery();
            oFrm.txtHICMOInterID.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[icol].Value);
            oFrm.txtHICMOEntryID.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[icol1].Value);
            oFrm.ShowDialog();
        }
        #endregion
        #region 转仓管领料单明细
        private void lingliao_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请先选择行!");
                return;
            }

            int icol = Fun_GetCol("HICMOInterID");
            int icol1 = Fun_GetCol("HICMOEntryID");
            SC_PICKMTRLBillQuery oFrm = new SC_PICKMTRLBillQuery();
            oFrm.txtHICMOInterID.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[icol].Value);
            oFrm.txtHICMOEntryID.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[icol1].Value);
            oFrm.ShowDialog();
        }
        #endregion
        #region 转仓管库存台账
        private void taizhang_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请先选择行!");
                return;
            }

            // Product code, name and specification from the selected row pre-fill the stock ledger
            // inquiry.
            int icol = Fun_GetCol("产品代码");
            int icol1 = Fun_GetCol("产品名称");
            int icol2 = Fun_GetCol("规格型号");
            SC_KCTZBillQuery oFrm = new SC_KCTZBillQuery();
            oFrm.txtMaterNumber.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[icol].Value);
            oFrm.txtMaterName.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[icol1].Value);
            oFrm.txtSpecification.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[icol2].Value);
            oFrm.dtpHBDate.Value = DateTime.Today.AddMonths(-2);//台账默认查询最近两个月
            oFrm.dtpHEDate.Value = DateTime.Today;
            oFrm.ShowDialog();
        }
        #endregion
    }
}
