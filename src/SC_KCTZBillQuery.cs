/*
 * Shows a stock ledger for one material code and date range by running the stored procedure
 * h_p_SC_KCTZBillQuery. The rows go into grdMain, with a totals row in grdSum and an opening and a
 * closing quantity in the header. Load creates the condition form, binds the sum helper to both
 * grids and runs Sub_FastQuery, which calls Display. timer1 is enabled at design time with a 500
 * ms interval, so a second initGrid/Display pass follows shortly after Load. Display, GraphLine
 * and the check routines read frmCondition, so they depend on Load having run first.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Pub_Class;
using DBUtility;
using Model;
using DAL;
using SQLHelper;

namespace WorkM
{
    public partial class SC_KCTZBillQuery : Form
    {
        /// <summary>
        /// Right names passed to ClsPub.Security_Log. Sub_CheckBill and Sub_AbandonCheck both check
        /// against ModRightNameCheck.
        /// </summary>
        public const string ModName = "9999";
        public const string ModRightName = "SC_KCTZBill";//单据增加
        public const string ModRightNameEdit = "SC_KCTZBill_Edit";//修改
        public const string ModRightNameCheck = "SC_KCTZBill_Check";//审核
        public const string ModRightNameClose = "SC_KCTZBill_Close";//关闭
        public const string ModRightNameDelete = "SC_KCTZBill_Delete";//作废
        public const string ModRightNameMoney = "SC_KCTZBill_Money";//金钱权限
        public const string ModRightNameQty = "SC_KCTZBill_Qty";//数量权限

        /// <summary>
        /// Load binds this helper to grdMain and grdSum, Display gives it the total columns, and
        /// Total() recomputes it.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();

        public string ViewName = "h_v_SC_KCTZBillQuery";
        public string ModCaption = "库存台账单查询";
        /// <summary>
        /// Sub_FastQuery resets this to empty. timer2_Tick reads it, but both of its branches do
        /// the same thing.
        /// </summary>
        public string sDlgWhere = "";
        /// <summary>
        /// Created in Load. Display and GraphLine read its txtFrozenCol and cmbHComplete.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;//查询条件窗口

        public SC_KCTZBillQuery()
        {
            InitializeComponent();
        }

        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(grdMain,  this.Name);
        }
        /// <summary>
        /// Builds a three-argument call: material code, begin date and end date. Each value is
        /// prefixed with a comma and then the leading comma is removed. Doubling single quotes
        /// keeps a code such as O'Ring inside its literal as 'O''Ring'. ToShortDateString uses the
        /// current culture's format.
        /// </summary>
        private void Display()
        {
            //表头及表体数据
            ClsCN oseCN = new ClsCN();
            DataSet odsMain;
            string sSQL = "";
            string sWhere = "";
            //物料代码
            sWhere = sWhere + "," + "'" + txtMaterNumber.Text.Replace("'", "''") + "'";
            //开始日期
            sWhere = sWhere + "," + "'" + dtpHBDate.Value.ToShortDateString() + "'";
            //结束日期
            sWhere = sWhere + "," + "'" + dtpHEDate.Value.ToShortDateString() + "'";



            // Three values were always appended above, so this only removes the leading comma.
            if (sWhere.Trim().Length > 0)
            {
                sWhere = sWhere.Substring(1, sWhere.Length - 1);
            }
            // A null result means the call failed. ClsPub.sExeReturnInfo is appended to the
            // message as the reason.
            odsMain = oseCN.RunProcReturn("exec h_p_SC_KCTZBillQuery " + sWhere, "Gy_Czygl");
            if (odsMain == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Frozen columns are cleared before rebinding. DisplayGrid then refreezes them using
            // the count typed in the condition form.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = odsMain.Tables[0].DefaultView;
            string[] sTotalCols = "".Split(new char[1] { Convert.ToChar(",") });
            // The column names that GetTotalCols reports, split on commas, become the columns
            // oSumGrid sums.
            sTotalCols = Gy_BaseFun.GetTotalCols(odsMain).Split(new char[1] { Convert.ToChar(",") }); 
            oSumGrid.BuildTotalCols(sTotalCols);
            int curFrozen = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string iStatus = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, iStatus, curFrozen);
            GraphLine();
            Total();

            // GetEndNum sums grdMain, so it must run after the DataSource is set above.
            txtStartNum.Text = GetStartNum().ToString();
            txtEndNum.Text = GetEndNum().ToString();
        }
        /// <summary>
        /// Runs the same procedure for the month before the begin date and sums the 数量 column of
        /// that result. AddMonths(-1) clamps the day: a begin date on the 31st, with a 30-day
        /// previous month, gives the 30th.
        /// </summary>
        private double GetStartNum()
        {
            //表头及表体数据
            ClsCN oseCN = new ClsCN();
            DataSet odsMain;
            string sSQL = "";
            string sWhere = "";
            //物料代码
            sWhere = sWhere + "," + "'" + txtMaterNumber.Text.Replace("'", "''") + "'";
            //开始日期-1月
            DateTime d = new DateTime();
            d = dtpHBDate.Value.AddMonths(-1);
            sWhere = sWhere + "," + "'" + d.ToShortDateString() + "'";
            //开始日期
            sWhere = sWhere + "," + "'" + dtpHBDate.Value.ToShortDateString() + "'";

            if (sWhere.Trim().Length > 0)
            {
                sWhere = sWhere.Substring(1, sWhere.Length - 1);
            }
            odsMain = oseCN.RunProcReturn("exec h_p_SC_KCTZBillQuery " + sWhere, "Gy_Czygl");
            // Unlike Display, a failed call here shows no message and yields 0.
            if (odsMain == null)
            {
               return 0; 
            }
            // The grid is never placed on a form. Giving it the form's BindingContext lets the
            // DataSource generate rows, so GetTotal has data to read.
            DataGridView ogrd = new DataGridView();
            ogrd.BindingContext = this.BindingContext;
            ogrd.DataSource = odsMain.Tables[0].DefaultView;
            return GetTotal(ogrd);
        }
        private double GetEndNum()
        {
            return GetTotal(grdMain);
        }
        /// <summary>
        /// Adds up every cell in each column whose header text is exactly 数量. If several columns
        /// share that header, all of them are summed. No such column, or no rows, gives 0. For
        /// example, rows of 5 and -2 give 3.
        /// </summary>
        private double GetTotal(DataGridView ogrd)
        {

            double sum =0d;

            for (int j = 0; j < ogrd.ColumnCount; ++j)
            {
                if (ogrd.Columns[j].HeaderText.Equals("数量"))
                {
                    for (int i = 0; i < ogrd.Rows.Count; ++i)
                    {
                        sum += ClsPub.isDoule(ogrd.Rows[i].Cells[j].Value);
                    }
                }
            }

            return sum;
        }
        /// <summary>
        /// Turning itself off first makes each enable cause exactly one reload.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();
            Display();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            // The refresh button only re-arms timer1, so the reload happens on its next tick.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Converts a column name to its index in grdMain using Xt_BaseBillFun.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        /// <summary>
        /// frmCondition must exist before Sub_FastQuery, because Display reads it. The sum helper
        /// needs both grids before Total runs.
        /// </summary>
        private void SC_KCTZBillQuery_Load(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();
            Sub_FastQuery();
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
        }

        private void cx_Click(object sender, EventArgs e)
        {
            Sub_FastQuery();
        }
        /// <summary>
        /// The parameter hides the frmCondition field, so these settings go to the form passed in.
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
            
        }

        private void xz_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Disables itself and re-arms timer1, so one tick of timer2 leads to one reload.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            if (sDlgWhere == "")
            {
                timer1.Enabled = true;
            }
            else
            {
                timer1.Enabled = true;
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain,this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// Xt_BaseBillFun.GraphLine fills lCmd through ref, and that count becomes the bill total
        /// shown in lbldj. lbljl shows the raw row count.
        /// </summary>
        private void GraphLine()
        {
            int iMainId = Fun_GetCol("hmainid");
            int iSubId = Fun_GetCol("hsubid");
            string iStatus = frmCondition.cmbHComplete.Text;
            long lCmd = 0;
            Xt_BaseBillFun.GraphLine(grdMain, iMainId, iSubId, iStatus, ref lCmd);
            lbldj.Text = "查询出 " + lCmd.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";

        }

       
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();//审核单据
        }

        /// <summary>
        /// Checks the right, then takes hmainid from the current row. No current row or an id of 0
        /// returns silently. The bill is loaded and refused if it already has a checker, close man
        /// or delete man, tested in that order. Failure reasons come back through
        /// ClsPub.sExeReturnInfo.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, ClsPub.SecState.StatePop, true, ClsPub.CurUserName)) return;
            long iMainId = 0;
            if (grdMain.CurrentRow == null) return;
            iMainId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iMainId == 0) return;
            ClsSc_ICMOReportBill oBill = new ClsSc_ICMOReportBill();
            if (oBill.ShowBill(iMainId, ref ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
                else if (oBill.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }
                else if (oBill.omodel.HDeleteMan.Trim() != "")
                {
                    MessageBox.Show("单据已作废!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            if (oBill.CheckBill(iMainId, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Works like Sub_CheckBill, except the bill must already have a checker before
        /// AbandonCheck is called.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, ClsPub.SecState.StatePop, true, ClsPub.CurUserName)) return;
            long iMainId = 0;
            if (grdMain.CurrentRow == null) return;
            iMainId = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (iMainId == 0) return;
            ClsSc_ICMOReportBill oBill = new ClsSc_ICMOReportBill();
            if (oBill.ShowBill(iMainId, ref ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
                else if (oBill.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }
                else if (oBill.omodel.HDeleteMan.Trim() != "")
                {
                    MessageBox.Show("单据已作废!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            if (oBill.AbandonCheck(iMainId, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }
        /// <summary>
        /// The totals are recomputed only when grdMain has both rows and columns. Otherwise the sum
        /// grid's rows are cleared.
        /// </summary>
        private void Total()
        {
            if (this.grdMain.Rows.Count > 0 && this.grdMain.ColumnCount> 0)
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.Total();
            }
            else
            {
                this.grdSum.Rows.Clear();
            }
        }

        /// <summary>
        /// Column width changes and cell mouse-up both lead to a fresh Total call.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void dc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        /// <summary>
        /// Requerying after the check reloads grdMain from the procedure.
        /// </summary>
        private void sh_Click_1(object sender, EventArgs e)
        {
            Sub_CheckBill();//审核单据
            Sub_FastQuery();//刷新单据
        }

        private void fsh_Click_1(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
            Sub_FastQuery();//刷新单据
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Sub_FastQuery();//刷新单据
        }
        /// <summary>
        /// Clears sDlgWhere and reloads. Display builds its arguments from the header controls, not
        /// from sDlgWhere.
        /// </summary>
        public void Sub_FastQuery()
        {
            string sWhere = "";
            sDlgWhere = sWhere;
            Display();
        }

        private void txtHBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Sub_FastQuery();
            }
        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        /// <summary>
        /// Exports through DataGridViewToExcel2, passing the form caption for both of its text
        /// arguments.
        /// </summary>
        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataGridViewToExcel2(this.grdMain, this.Text, this.Text);
        }
    }
}
