/*
 * Lists outsourcing work-order bills from a database view in grdMain, shows the lines of the
 * clicked bill in grdSub, and shows column totals for those lines in grdSum. Rows are chosen by
 * the filter dialog's SQL or a default select, then narrowed by a department/date condition and by
 * the quick-search text boxes, all joined in Display. Actions on a bill (open, delete, check,
 * uncheck, close, void and their reversals) take the hmainid of grdMain's current row and call the
 * DAL bill class. Printing and preview take the selected rows instead and build one Grid++ report
 * per row. The report reads header fields from grdMain and detail records from grdSub, so grdSub
 * must be reloaded for each row before it is printed. Loading starts from timer1, which the
 * designer enables at 500 ms, so the first query runs only after Load has created frmCondition and
 * wired the sum grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DAL;
using System.Data.OleDb;
using BLL;
using DBUtility;
using SQLHelper;
using gregn6Lib;
using Pub_Class;



namespace WorkM
{
    public partial class WW_EntrustWorkOrderBillQuery : Form
    {
        /// <summary>
        /// Filter dialog whose SqlStr, txtFrozenCol and cmbHComplete are read by Display,
        /// DisplayEntry and GraphLine. Load and every click of the query button replace it with a
        /// new instance, so later refreshes read whichever instance was created last.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Used here only to record a print count after each bill is printed.
        /// </summary>
        private DAL.ClsWW_EntrustWorkOrderBill oBill = new DAL.ClsWW_EntrustWorkOrderBill();
        /// <summary>
        /// Extra " and ..." clauses built by Sub_FastQuery and appended after the dialog condition
        /// in Display. They stay in force for dialog queries too, until the next quick search
        /// rebuilds them.
        /// </summary>
        public string sDlgWhere = "";

        /// <summary>
        /// Passed to the filter dialog and to RunProcReturn; the detail view is queried by HMainID
        /// in DisplayEntry.
        /// </summary>
        private const string ViewName = "h_v_WW_EntrustWorkOrderBillQuery";
        private const string ViewNameSub = "h_v_WW_EntrustWorkOrderBillQuerySub";

        /// <summary>
        /// Wired in Load to read grdSub and write grdSum; DisplayEntry sets which columns it
        /// totals.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();

        /// <summary>
        /// Of these permission keys, this form passes only the Delete, Check and Close keys to
        /// Security_Log. ModName goes to the print template picker as the bill name.
        /// </summary>
        public const string ModName = "1602"; //外协加工单
        public const string ModRightName = "WW_EntrustWorkOrderBill";       //权限
        public const string ModRightNameEdit = "WW_EntrustWorkOrderBill_Edit";       //权限
        public const string ModRightNameCheck = "WW_EntrustWorkOrderBill_Check";     //权限
        public const string ModRightNameLastCheck = "WW_EntrustWorkOrderBill_LastCheck";     //权限
        public const string ModRightNameClose = "WW_EntrustWorkOrderBill_Close";     //权限
        public const string ModRightNameDelete = "WW_EntrustWorkOrderBill_Delete";       //权限
        public const string ModRightNameMoney = "WW_EntrustWorkOrderBill_Money";       //权限
        public const string ModRightNameQty = "WW_EntrustWorkOrderBill_Qty"; 
        private const string ModCaption = "委外加工单列表";

        /// <summary>
        /// Edit form last opened; Sub_ShowBill reads its BillChange after the dialog closes to
        /// decide whether to refresh.
        /// </summary>
        public WW_EntrustWorkOrderBill oFrm;

        /// <summary>
        /// First visible row, set on vertical scroll; GraphicsGrid draws rows iTopRow to
        /// iTopRow+50, e.g. 120 to 170 after scrolling to 120.
        /// </summary>
        public int iTopRow = 0;//y自动生成图形使用
        /// <summary>
        /// Same scroll value, kept so Display can return the list to its position after rebinding.
        /// </summary>
        int _ScrollValue = 0;
        /// <summary>
        /// Index into grdMain.SelectedRows of the bill being printed, read by
        /// ReportBeforePostRecord while the report runs.
        /// </summary>
        public int selectRow = 0;


        /// <summary>
        /// Only builds the controls; grid layout and data come later from Load and timer1.
        /// </summary>
        public WW_EntrustWorkOrderBillQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both grids are keyed by the form name, with "grdSub" appended for the detail grid.
        /// SaveGrid, DefaultGridView and DisplayGrid use the same keys, so they must stay in step.
        /// </summary>
        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(this.grdMain, this.Name);
            Xt_BaseBillFun.initGridList(this.grdSub, this.Name + "grdSub");

        }

        /// <summary>
        /// Builds the list query from three parts in this order: the base query, the
        /// department/date condition, then the quick-search clauses. It orders rows by bill number
        /// descending and then hsubid, so each bill's lines sit together for GraphLine.
        /// </summary>
        private void Display()
        {
            ClsCN SQlCN = new ClsCN();
            System.Data.DataSet rsTmp;
            String Sql = "";
            String strCondition = "";
           
            // strCondition is filled by reference and spliced between the base query and
            // sDlgWhere.
            DBUtility.Xt_BaseBillFun.Sub_SQLWhere(ref strCondition);//按部门、日期、当前工资月查询
            // With no dialog SQL the default select ends in "Where 1=1", so every appended " and
            // ..." clause attaches the same way.
            if (frmCondition.SqlStr.Trim().Length == 0)			//没有SqlStr时
            {
                Sql = " Select * from h_v_WW_EntrustWorkOrderBillQuery Where 1=1 " + strCondition + sDlgWhere + " order by 单据号 desc,hsubid ";
            }
            else
            {
                Sql = frmCondition.SqlStr + strCondition + sDlgWhere + " order by 单据号 desc,hsubid ";
            }

            // A null result leaves the grid showing its previous rows, and the reason returned in
            // sExeReturnInfo is added to the message.
            rsTmp = SQlCN.RunProcReturn(Sql, ViewName, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (rsTmp == null)
            {
                System.Windows.Forms.MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }

            // Frozen columns are cleared before rebinding; DisplayGrid restores them below using
            // the count typed in the dialog.
            DBUtility.Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = rsTmp.Tables[0].DefaultView;
            // Scroll position is restored only while it is still a valid row index. For example, a
            // saved value of 40 with 30 rows returned leaves the list at the top, because an
            // out-of-range index would throw.
            if (grdMain.Rows.Count > _ScrollValue)
            {
                grdMain.FirstDisplayedScrollingRowIndex = _ScrollValue;
            }

            //恢复锁定列
            int iFrozenCol = Pub_Class.ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            //录入状态标记
            String sHComplete = frmCondition.cmbHComplete.Text;

            //恢复网格用户设置的样式
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sHComplete, iFrozenCol);
            // Runs after DisplayGrid has applied the layout. GraphLine sets the bill-count label,
            // SetColor tints the rows and Sub_ShowSumMoney sets the amount label.
            this.GraphLine();

            this.SetColor();
            Sub_ShowSumMoney();
        }

        /// <summary>
        /// Loads the lines of one bill into grdSub, rebuilds the list of total columns from the
        /// result, and then fills grdSum through Total.
        /// </summary>
        private void DisplayEntry(long HMainID)
        {
            ClsCN SQlCN = new ClsCN();
            System.Data.DataSet rsTmp;
            String Sql = "";
            // HMainID is a long, so it is inserted as a plain number.
            Sql = "Select * from " + ViewNameSub + " Where HMainID=" + HMainID.ToString() + " order by hsubid  ";

            // On failure grdSub keeps the previous bill's lines.
            rsTmp = SQlCN.RunProcReturn(Sql, ViewNameSub, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (rsTmp == null)
            {
                System.Windows.Forms.MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }

            DBUtility.Xt_BaseBillFun.CancelFrozenCol(grdSub);

            grdSub.DataSource = rsTmp.Tables[0].DefaultView;
            string sColNames = "";
            sColNames = DBUtility.Gy_BaseFun.GetTotalCols(rsTmp);
            // A list such as "数量,金额" becomes two column names to total.
            string[] _TotalCols = sColNames.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(_TotalCols);
            //恢复锁定列
            int iFrozenCol = 1;
            //录入状态标记
            String sHComplete = frmCondition.cmbHComplete.Text;

            //恢复网格用户设置的样式
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdSub, this.Name + "grdSub", sHComplete, iFrozenCol);
            Total();
        }

        /// <summary>
        /// One-shot loader. It disables itself first, so each enable (startup, refresh button,
        /// Alt+F, or an edit that changed a bill) runs exactly one reload. The reload goes through
        /// Sub_FastQuery, so the current text-box filters are reapplied.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;

            initGrid();
            Sub_FastQuery();

        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The refresh is deferred to timer1 instead of calling the query directly.
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();

        }

        /// <summary>
        /// Opens the current row's bill read-only in the edit form. The bill is loaded again by ID,
        /// so the form shows database state rather than grid values. The list is refreshed only if
        /// the form reports a change.
        /// </summary>
        private void Sub_ShowBill()
        {
            long HMainID = 0;

            if (this.grdMain.CurrentRow == null)
                return;
            // The column is found by name rather than by fixed index; an id of zero stops here.
            HMainID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HMainID == 0)
                return;

            ClsWW_EntrustWorkOrderBill oTmp = new ClsWW_EntrustWorkOrderBill();
            if (oTmp.ShowBill(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {

                oFrm = new WW_EntrustWorkOrderBill();

				// The already loaded bill object is handed over together with Browse status before
				// the modal dialog opens.
				oFrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
				oFrm.BillOld = oTmp;
				
                oFrm.ShowDialog();
                if (oFrm.BillChange == true)
                {
                    this.timer1.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
            oTmp = null;
        }
        /// <summary>
        /// 用列名查找列索引
        /// </summary>
        /// <param name="sCol"></param>
        /// <returns></returns>
        private int Fun_GetCol(string sCol)
        {
            // Lookups always run against grdMain, even when the caller is working on another grid.
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

        /// <summary>
        /// Creates frmCondition so Display has a dialog to read before the user ever opens the
        /// filter. It also connects the sum helper to grdSub and grdSum before any lines load.
        /// </summary>
        private void WW_EntrustWorkOrderBillQuery_Load(object sender, EventArgs e)
        {

            frmCondition = new DBUtility.frmBillQueryCondition_New();
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;

            oSumGrid.ogrdMain = this.grdSub;
            oSumGrid.oGridsum = this.grdSum;
            initGrid();
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// A fresh dialog opens each time. SetCondition resets Tag to "", so only a dialog that
        /// sets Tag to "OK" triggers Display; any other close leaves the list as it was.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);//设置过滤器
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        /// <summary>
        /// Resets the dialog's result tag and tells it which view and form key to work with.
        /// </summary>
        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, String ViewName, String Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;//新的过滤器
            frmCondition.ModName = Name;
        }

        /// <summary>
        /// Opens a blank edit form; the list is not refreshed afterwards.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            oFrm = new WW_EntrustWorkOrderBill();
            oFrm.ShowDialog();
        }


        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// Checks the delete permission, then reloads the bill to judge its state from the
        /// database. A status above 1 or any checker name blocks the delete. For example, status 1
        /// with an empty checker reaches the confirmation. Deletion uses the loaded bill's
        /// HInterID, and the list reloads only on success.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }
            long HMainID = 0;

            if (this.grdMain.CurrentRow == null)
                return;
            HMainID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HMainID == 0)
                return;

            ClsWW_EntrustWorkOrderBill oTmp = new ClsWW_EntrustWorkOrderBill();
            if (oTmp.ShowBill(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                if (oTmp.omodel.HBillStatus > 1)
                {
                    MessageBox.Show("单据当前处于不能删除状态,不能删除！", "提示");
                    return;
                }
                if (oTmp.omodel.HChecker != "")
                {
                    MessageBox.Show("单据已经审核,不能删除！", "提示");
                    return;

                }
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (oTmp.DeleteBill(oTmp.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
                    {
                        MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    }
                    else
                    {
                        Display();
                    }
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }

        /// <summary>
        /// Turns itself off on its first tick and does nothing else.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            this.timer2.Enabled = false;
        }

        /// <summary>
        /// Saves the layouts under the same keys initGrid loads them from.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
            Xt_BaseBillFun.SaveGrid(grdSub, this.Name + "grdSub");
        }

        /// <summary>
        /// Restores default layouts for both grids under the same keys.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
            Xt_BaseBillFun.DefaultGridView(grdSub, this.Name + "grdSub");
        }

        /// <summary>
        /// 根据录入状态，获取网格中hmainid与hsubid相同的行连画线
        /// Complete为1是草单、2待审核、3是已审核
        /// </summary>
        private void GraphLine()
        {
            // Column indexes are taken from grdMain; nTotalCount comes back by reference as the
            // number of bills and is shown in the label.
            int colHMainID = Fun_GetCol("hmainid");
            int colHSubID = Fun_GetCol("hsubid");
            String sHComplete = frmCondition.cmbHComplete.Text;
            long nTotalCount = 0;
            DBUtility.Xt_BaseBillFun.GraphLine(this.grdMain, colHMainID, colHSubID, sHComplete, ref nTotalCount);
            lbldj.Text = "查询出 " + nTotalCount.ToString() + " 张单据";
        }

        /// <summary>
        /// 根据列表中的单据状态，作颜色变化（可以针对网格的行单元格进行操作）
        /// </summary>
        public void SetColor()
        {
            //颜色设置
            int colHBillStatus = Fun_GetCol("审核状态");
            // Both columns are looked up by their display names.
            int colCloseMan = Fun_GetCol("关闭状态");

            // An empty grid needs no colouring.
            if (grdMain.RowCount == 0)
                return;
            // The closed test runs after the checked test, so a row that is both checked and
            // closed ends up PeachPuff. Rows in neither state keep the default colour.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                //不同状态下网格颜色区分
                if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[colHBillStatus].Value) == "审核")//已审核
                {
                    grdMain.Rows[i].DefaultCellStyle.BackColor = Color.SkyBlue;
                }
                if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[colCloseMan].Value) == "是")//已关闭
                {
                    grdMain.Rows[i].DefaultCellStyle.BackColor = Color.PeachPuff;
                }
            }
        }

        /// <summary>
        /// Adds the 单据金额 cell of every grdMain row and passes the sum to isDoule with 2 before
        /// showing it. The column index is resolved again on each pass.
        /// </summary>
        public void Sub_ShowSumMoney()
        {
            double dTmp = 0;
            for (int i = 0; i < this.grdMain.RowCount; i++)
            {
                dTmp = dTmp + Pub_Class.ClsPub.isDoule((this.grdMain.Rows[i]).Cells[Fun_GetCol("单据金额")].Value);
            }
            lbljl.Text = "总金额：" + Pub_Class.ClsPub.isDoule(dTmp, 2);
        }

        private void GraphLineSub()
        {
            int colHMainID = Fun_GetCol("hmainid");
            int colHSubID = Fun_GetCol("hsubid");
            String sHComplete = frmCondition.cmbHComplete.Text;
            long nTotalCount = 0;
            DBUtility.Xt_BaseBillFun.GraphLine(this.grdSub, colHMainID, colHSubID, sHComplete, ref nTotalCount);

        }

        /// <summary>
        /// 审核
        /// </summary>
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// Checks the permission, reloads the bill, and refuses it if it is already checked, closed
        /// or voided, in that order, so only the first matching message appears. It does not
        /// refresh the list; sh_Click_1 and Alt+S run Sub_FastQuery afterwards.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameCheck,
                (int)Pub_Class.ClsPub.SecriftType.WCheck, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }

            long HMainID = 0;

            if (this.grdMain.CurrentRow == null)
                return;
            HMainID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HMainID == 0)
                return;

            //判断单据状态
            ClsWW_EntrustWorkOrderBill oTmp = new ClsWW_EntrustWorkOrderBill();
            if (oTmp.ShowBill(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                if (oTmp.omodel.HChecker.Trim() != "")
                {
                    System.Windows.Forms.MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
                else if (oTmp.omodel.HCloseMan.Trim() != "")
                {
                    System.Windows.Forms.MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }
                else if (oTmp.omodel.HDeleteMan.Trim() != "")
                {
                    System.Windows.Forms.MessageBox.Show("单据已作废!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Reached only when the bill exists and passed all three status tests.
            if (oTmp.CheckBill(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                System.Windows.Forms.MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reverse of Sub_CheckBill under the same permission key. It requires a checker name and
        /// refuses closed or voided bills.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameCheck,
                (int)Pub_Class.ClsPub.SecriftType.WCheck, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }

            long HMainID = 0;

            if (this.grdMain.CurrentRow == null)
                return;
            HMainID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HMainID == 0)
                return;
            //判断单据状态
            ClsWW_EntrustWorkOrderBill oTmp = new ClsWW_EntrustWorkOrderBill();
            if (oTmp.ShowBill(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                if (oTmp.omodel.HChecker.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
                else if (oTmp.omodel.HCloseMan.Trim() != "")
                {
                    System.Windows.Forms.MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }
                else if (oTmp.omodel.HDeleteMan.Trim() != "")
                {
                    System.Windows.Forms.MessageBox.Show("单据已作废!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("单据不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Reached only for a checked bill that is neither closed nor voided.
            if (oTmp.AbandonCheck(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                System.Windows.Forms.MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        /// <summary>
        /// Runs on every paint of grdMain and draws only the 51-row window starting at iTopRow, so
        /// the cost does not grow with the result size.
        /// </summary>
        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
            DBUtility.Xt_BaseBillFun.GraphicsRowGrid(grdMain, iTopRow, iTopRow + 50, Fun_GetCol("hmainid"));
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        private void Total()
        {
            // When no lines are loaded, grdSum is cleared.
            if (grdSub.Rows.Count > 0 && grdSub.ColumnCount > 0)
            {
                // Uses the total columns set by the latest DisplayEntry.
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
            else
            {
                grdSum.Rows.Clear();
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
          

        }

        /// <summary>
        /// Any mouse-button release on a cell reloads the lines of the current row. Unlike the bill
        /// actions, an id of zero is still queried.
        /// </summary>
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {

            long HMainID = 0;

            if (this.grdMain.CurrentRow == null)
                return;
            HMainID =Pub_Class.ClsPub.isLong( this.grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            DisplayEntry(HMainID);
            Total();
        }

        private void dc_Click(object sender, EventArgs e)
        {
            // The form title is passed along with grdMain.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        /// <summary>
        /// Lets the user pick or manage print templates for this module; the result is not used
        /// here.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oFrm = new Gy_OpenTmp();
            oFrm.sBillName = WW_EntrustWorkOrderBillQuery.ModName;
            oFrm.sBillModel = ModCaption;
            oFrm.ShowDialog();

        }

        /// <summary>
        /// After a template is chosen, each selected row is printed without a print dialog, e.g.
        /// three selected rows give three reports. For each row the order matters: set selectRow,
        /// load that bill's lines into grdSub, build the report, print, then record the print
        /// count. The report callbacks read selectRow and grdSub while printing.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oFrm = new Gy_OpenTmp();
            oFrm.sBillName = WW_EntrustWorkOrderBillQuery.ModName;
            oFrm.sBillModel = ModCaption;
            oFrm.ShowDialog();
            if (oFrm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
                {
                    selectRow = i;
                    long HMainID = Pub_Class.ClsPub.isLong(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("hmainid")].Value);
                    DisplayEntry(HMainID);
                    Sub_SetReport(oFrm.sOpenTmp);
                    Report.Print(false);
                    oBill.Set_PrintQty(HMainID);
                }
            }
        }

        /// <summary>
        /// Same loop as printing, but each bill opens in a preview window and no print count is
        /// recorded.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oFrm = new Gy_OpenTmp();
            oFrm.sBillName = WW_EntrustWorkOrderBillQuery.ModName;
            oFrm.sBillModel = ModCaption;
            oFrm.ShowDialog();
            if (oFrm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                for (int i = 0; i <= this.grdMain.SelectedRows.Count - 1; i++)
                {
                    selectRow = i;
                    long HMainID = Pub_Class.ClsPub.isLong(this.grdMain.SelectedRows[i].Cells[Fun_GetCol("hmainid")].Value);
                    DisplayEntry(HMainID);
                    Sub_SetReport(oFrm.sOpenTmp);
                    Report.PrintPreview(true);
                }
            }
        }

        /// <summary>
        /// Fills the report header fields from the grdMain row at SelectedRows[selectRow]. Any
        /// exception, such as a missing field, is reported in a message box and the report carries
        /// on.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            try
            {
                Report.FieldByName("单据号").AsString = Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("单据号")].Value);
                Report.FieldByName("订单跟踪号").AsString = Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("订单跟踪号")].Value);
                Report.FieldByName("申请部门").AsString = Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("申请部门")].Value);
                Report.FieldByName("外协供应商").AsString = Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("外协供应商")].Value);
                Report.FieldByName("日期").AsString = Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("日期")].Value);
                Report.FieldByName("制单人").AsString = Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("制单人")].Value);
                Report.FieldByName("审核人").AsString = Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[selectRow].Cells[Fun_GetCol("审核人")].Value);
            }
            catch (Exception er)
            {
                MessageBox.Show("打印失败，" + er.Message);
            }
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built per call, so the handlers attach to that instance only.
            // The template is loaded from the PrintTmp folder under AppPath, using the chosen name
            // plus ".grf".
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// Detail records come from grdSub, which DisplayEntry filled for the bill now being
        /// printed; a new empty table is passed along.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            DataTable dt = new DataTable();
            BLL.Utility.FillRecordToReport(Report, this.grdSub, dt, 0);
        }

        /// <summary>
        /// Closes the current row's bill. There is no status pre-check here; the outcome depends on
        /// CloseBill's result, and the list is not refreshed.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameClose,
                (int)Pub_Class.ClsPub.SecriftType.WCheck, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }

            long HMainID = 0;

            if (this.grdMain.CurrentRow == null)
                return;
            HMainID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HMainID == 0)
                return;
            ClsWW_EntrustWorkOrderBill oTmp = new ClsWW_EntrustWorkOrderBill();
            if (oTmp.CloseBill(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                System.Windows.Forms.MessageBox.Show("关闭成功!", "提示");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reverses a close under the same close permission key.
        /// </summary>
        private void Sub_Cancel()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameClose,
                (int)Pub_Class.ClsPub.SecriftType.WCheck, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }

            long HMainID = 0;

            if (this.grdMain.CurrentRow == null)
                return;
            HMainID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HMainID == 0)
                return;
            ClsWW_EntrustWorkOrderBill oTmp = new ClsWW_EntrustWorkOrderBill();
            if (oTmp.CancelClose(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                System.Windows.Forms.MessageBox.Show("反关闭成功!", "提示");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("反关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Voids the current row's bill under the delete permission key.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameDelete,
                (int)Pub_Class.ClsPub.SecriftType.WCheck, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }

            long HMainID = 0;

            if (this.grdMain.CurrentRow == null)
                return;
            HMainID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HMainID == 0)
                return;
            ClsWW_EntrustWorkOrderBill oTmp = new ClsWW_EntrustWorkOrderBill();
            if (oTmp.Cancelltion(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                System.Windows.Forms.MessageBox.Show("作废成功!", "提示");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reverses a void under the delete permission key.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameDelete,
                (int)Pub_Class.ClsPub.SecriftType.WCheck, true, Pub_Class.ClsPub.CurUserName) == false)
            {
                return;
            }

            long HMainID = 0;

            if (this.grdMain.CurrentRow == null)
                return;
            HMainID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HMainID == 0)
                return;
            ClsWW_EntrustWorkOrderBill oTmp = new ClsWW_EntrustWorkOrderBill();
            if (oTmp.AbandonCancelltion(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                System.Windows.Forms.MessageBox.Show("反作废成功!", "提示");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("反作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void shc_Click(object sender, EventArgs e)
        {
        }

        private void xc_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After the hide-columns dialog closes, the saved hidden-column setting for this form is
        /// applied to grdMain.
        /// </summary>
        private void yc_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide ogv = new Gy_GridView_Hide();
            ogv.KeyItem = this.Name;
            ogv.oGrd = grdMain;
            ogv.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        /// <summary>
        /// Each of these menu handlers only forwards to the matching Sub_ method.
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        /// <summary>
        /// Only vertical scrolling is tracked; both fields take the new scroll value.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;
            }
        }

        /// <summary>
        /// Runs the same quick search as timer1 but immediately.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Sub_FastQuery();

        }

        /// <summary>
        /// 快速查询
        /// </summary>
        private void Sub_FastQuery()
        {
            // Each non-empty box adds an " and ... like '%text%'" clause with single quotes
            // doubled; for example A'1 becomes " and 单据号 like '%A''1%'". Emptiness is tested on
            // the trimmed text, but the untrimmed text goes into the pattern. The product box
            // matches either code or name, and four empty boxes give an empty filter.
            String strWhere = "";
            if (this.txtHBillNo.Text.Trim() != "")
            {
                strWhere = strWhere + " and 单据号 like '%" + this.txtHBillNo.Text.Replace("'", "''") + "%'";
            }
            if (this.txtHLotNo.Text.Trim() != "")
            {
                strWhere = strWhere + " and 流转卡号 like '%" + this.txtHLotNo.Text.Replace("'", "''") + "%'";
            }
            if (this.txtHMaterID.Text.Trim() != "")
            {
                strWhere = strWhere + " and (产品代码 like '%" + this.txtHMaterID.Text.Replace("'", "''") + "%' or 产品名称 like '%" + this.txtHMaterID.Text.Replace("'", "''") + "%')";
            }
            if (this.txtHOrderProcNO.Text.Trim() != "")
            {
                strWhere = strWhere + " and 订单跟踪号 like '%" + this.txtHOrderProcNO.Text.Replace("'", "''") + "%'";
            }
            // Stored in the field so dialog queries run from the query button are narrowed by it
            // too.
            sDlgWhere = strWhere;
            Display();
        }

        private void fsh_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Recomputes grdSum from the lines currently in grdSub.
        /// </summary>
        private void grdSub_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees these keys before the focused
        /// control does. Alt+A opens a new bill, Alt+F refreshes, Alt+C opens the current bill,
        /// Alt+S checks it and re-queries, and Alt+X closes the form.
        /// </summary>
        private void WW_EntrustWorkOrderBillQuery_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Alt)
            {
                if (e.KeyCode == Keys.A)
                {
                    oFrm = new WW_EntrustWorkOrderBill();
                    oFrm.ShowDialog();
                }
                if (e.KeyCode == Keys.F)
                {
                    this.timer1.Enabled = true; 
                }
                if (e.KeyCode == Keys.C)
                {
                    this.Sub_ShowBill();
                }
                if (e.KeyCode == Keys.S)
                {
                    Sub_CheckBill();
                    Sub_FastQuery();
                }
                if (e.KeyCode == Keys.X)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Handler of the check button, which the designer hides. The list is re-queried after
        /// checking, whatever the outcome.
        /// </summary>
        private void sh_Click_1(object sender, EventArgs e)
        {
            Sub_CheckBill();
            Sub_FastQuery();
        }

        /// <summary>
        /// Handler of the hidden uncheck button. The list is re-queried after unchecking, whatever
        /// the outcome.
        /// </summary>
        private void fsh_Click_1(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
            Sub_FastQuery();
        }

      

    
    }


}
