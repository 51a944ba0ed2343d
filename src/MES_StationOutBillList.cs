/*
 * Lists station-out report bills from the h_v_MES_StationOutBillList view in grdMain, with column
 * totals in grdSum and bill and record counts in the header panel, and launches actions on
 * individual bills. On load a default condition form is created; timer2, enabled at design time,
 * then opens the query-condition dialog once, and on OK timer1 runs initGrid and Display. Display
 * builds the SQL from the condition form plus the quick-filter fragment sDlgWhere, binds the
 * result, then draws group lines and totals. Show, delete, check and uncheck read the hmainid cell
 * of the current row and reload the bill through ClsSc_StationOutBill before acting, while packing
 * takes every selected row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using DAL;
namespace WorkM
{
    public partial class MES_StationOutBillList : Form
    {

        /// <summary>
        /// Query-condition dialog whose SqlStr, txtFrozenCol and cmbHComplete are read by Display
        /// and GraphLine, so it must exist before either runs; Load creates a default one, and
        /// cx_Click and timer2_Tick replace it.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Bill type code passed to the print-template chooser and stored as BillType on each row
        /// sent to packing.
        /// </summary>
        public const string ModName = "3791";
        /// <summary>
        /// Permission names for Security_Log; in this form only the delete name and the check name
        /// are passed, the latter for both check and uncheck.
        /// </summary>
        public const string ModRightName = "MES_StationOutBill";
        public const string ModRightNameEdit = "MES_StationOutBill_Edit";
        public const string ModRightNameCheck = "MES_StationOutBill_Check";
        public const string ModRightNameClose = "MES_StationOutBill_Close";
        public const string ModRightNameDelete = "MES_StationOutBill_Delete";

        /// <summary>
        /// Detail form last opened by Sub_ShowBill; its BillChange flag decides whether a refresh
        /// is offered.
        /// </summary>
        public MES_StationOutBill oFrm;
        /// <summary>
        /// View queried by Display and handed to the condition dialog so both build SQL against the
        /// same source.
        /// </summary>
        public string ViewName = "h_v_MES_StationOutBillList";
        public string ModCaption = "出站扫描列表";
        ClsSc_StationOutBill oBill = new ClsSc_StationOutBill();
        /// <summary>
        /// Totals helper; Load attaches it to grdMain and grdSum, and Display feeds BuildTotalCols
        /// before Total uses it.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
        /// <summary>
        /// Quick-filter fragment from Sub_FastQuery, each term starting with " and "; it stays set,
        /// so later refreshes keep applying it until the boxes are cleared and Enter is pressed
        /// again.
        /// </summary>
        public string sDlgWhere = "";
        public MES_StationOutBillList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Loads the stored grid layout for this form, keyed by the form Name.
        /// </summary>
        void initGrid()
        {
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }
        /// <summary>
        /// Re-queries and rebinds the grid. With an empty condition SQL it reads at most 5000 rows
        /// from the view, otherwise it uses the dialog's SQL; either way sDlgWhere is appended
        /// before the ordering, so the dialog's SQL must end in a where clause that accepts further
        /// " and " terms.
        /// </summary>
        private void Display()
        {

            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            System.Data.DataSet ds;
            string strSql = "";
            // strWhere stays empty here; quick filters arrive through sDlgWhere instead.
            string strWhere = "";
            if (frmCondition.SqlStr.Trim().Length == 0)
            {
                // With no filters this gives "Select top 5000 * from h_v_MES_StationOutBillList
                // Where 1=1  order by hmainid desc"; the 1=1 lets sDlgWhere begin with " and ".
                // Newest hmainid comes first.
                strSql = "Select top 5000 * from " + ViewName + " Where 1=1 " + strWhere + sDlgWhere +
                    " order by hmainid desc ";
            }
            else
            {
                strSql = frmCondition.SqlStr + strWhere + sDlgWhere + " order by hmainid desc " ;
            }
            ds = cn.RunProcReturn(strSql, ViewName, ref ClsPub.sExeReturnInfo);
            // On a failed query the old grid contents stay in place and the error text from
            // sExeReturnInfo is appended to the message.
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Frozen columns are released before rebinding; DisplayGrid then freezes the count
            // typed in the condition form.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = ds.Tables[0].DefaultView;

            string sTotalCols = "";
            // GetTotalCols returns a comma-separated list of columns to sum, which BuildTotalCols
            // registers before Total runs.
            sTotalCols = Gy_BaseFun.GetTotalCols(ds);
            string[] sCols = sTotalCols.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(sCols);
            int iFrozen = ClsPub.isInt(this.frmCondition.txtFrozenCol.Text);
            string sComplete = this.frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sComplete, iFrozen);
            
            // GraphLine and Total need the bound and formatted grid, so they come last.
            GraphLine();
            Total();

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so each enabling acts once; other handlers queue a refresh by
            // enabling timer1.
            timer1.Enabled = false;
            initGrid();
            Display();
            
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
        /// <summary>
        /// Opens the current row's bill read-only. Nothing happens with no current row or a zero
        /// hmainid; a bill ShowBill cannot load gives a not-found message.
        /// </summary>
        void Sub_ShowBill()
        {

            long lKeyVlue = 0;
            if (grdMain.CurrentRow == null) return;
            lKeyVlue = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lKeyVlue == 0) return;
            ClsSc_StationOutBill oBill = new ClsSc_StationOutBill();
            if (oBill.ShowBill(lKeyVlue, ref ClsPub.sExeReturnInfo))
            {
                oFrm = new MES_StationOutBill();
                oFrm.BillStatus= ClsPub.Enum_BillStatus.Browse;
                oFrm.BillOld = oBill;
                // Modal, so BillChange is read only after the detail form closes; on OK the
                // refresh is queued through timer1.
                oFrm.ShowDialog();
                if (oFrm.BillChange)
                {

                    if (MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.timer1.Enabled = true;
                    }

                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
            oBill = null;

        }
        /// <summary>
        /// Index of the grdMain column with the given name, used to find hmainid, hsubid and other
        /// columns by name.
        /// </summary>
        int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);       
        }

      

        private void MES_StationOutBillList_Load(object sender, EventArgs e)
        {
            // Created here so Display and GraphLine have a condition form to read before the user
            // confirms any query.
            this.frmCondition = new DBUtility.frmBillQueryCondition_New();

            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
          
            // Links the totals helper to both grids before any Display calls Total.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();
            
         
         
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // A fresh dialog each time, so settings from the previous one are not carried over;
            // only a Tag of OK leads to a query.
            frmCondition = new frmBillQueryCondition_New(); 
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
            
        }
        /// <summary>
        /// The parameters shadow the fields of the same names. Tag is reset to empty so the
        /// caller's OK test reflects only what this dialog run sets.
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void xz_Click(object sender, EventArgs e)
        {

            // Opens an empty bill in Add mode; the list is not re-queried after it closes.
            MES_StationOutBill oFrm = new MES_StationOutBill();
            oFrm.BillStatus = ClsPub.Enum_BillStatus.Add;
            oFrm.ModCaption = "工序出站汇报单";
            oFrm.ShowDialog();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// Deletes the current row's bill only after, in order: the delete permission check, a
        /// current row with nonzero hmainid, a successful load, the user's confirmation, the owner
        /// check and the server-side dependency check.
        /// </summary>
        void Sub_DeleteBill()
        {

            if (!ClsPub.Security_Log(ModRightNameDelete, (int)ClsPub.SecurityLog.BrowurseBill, true, ClsPub.CurUserName))
            {
                return;
            }
            long lKeyVlue = 0;
            if (grdMain.CurrentRow == null) return;
            lKeyVlue = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lKeyVlue == 0) return;
            ClsSc_StationOutBill oBill = new ClsSc_StationOutBill();
            if (oBill.ShowBill(lKeyVlue, ref ClsPub.sExeReturnInfo))
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {                    
                    // Only the bill's maker or a user named exactly admin or Admin may go on; the
                    // comparison is case-sensitive.
                    if (oBill.omodel.HMaker !=ClsPub.CurUserName &&ClsPub.CurUserName !="admin"&& ClsPub.CurUserName != "Admin")
                    {
                        MessageBox.Show("只能删除本人的单据！", "提示");
                    }
                    else
                    {
                        string s = "";

                        SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
                        // Quotes in the bill number are doubled, so a number O'1 is sent as
                        // 'O''1'; a null number is sent as an empty string.
                        DataSet ds = cn.RunProcReturn("exec h_p_MES_StationOutBill_DelCtrl  '" + (oBill.omodel.HBillNo ?? "").Replace("'", "''") + "'"
                            , "h_p_MES_StationOutBill_DelCtrl");
                        if (ds == null)
                        {
                            MessageBox.Show("判断关联失败!");
                            return;
                        }
                        else
                        {
                            // A first cell of 2 blocks the delete and the second cell holds the
                            // message shown; any other value, or no rows, lets it proceed.
                            if (ds.Tables[0].Rows.Count > 0 && ClsPub.isInt(ds.Tables[0].Rows[0][0]) == 2)
                            {
                                MessageBox.Show(ClsPub.isStrNull(ds.Tables[0].Rows[0][1]));
                                return;
                            }
                        }
                        string sLogInf = "删除出站单：" + oBill.omodel.HBillNo;
                        // Deletion uses the bill's internal id plus its process-exchange header
                        // and entry ids from the loaded model; on success the list is re-queried
                        // with the current filters.
                        if (!oBill.DeleteBill(oBill.omodel.HInterID, oBill.omodel.HProcExchInterID, oBill.omodel.HProcExchEntryID, ref ClsPub.sExeReturnInfo))
                        {
                            MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                        }
                        else
                        {
                            Display();
                        }
                    }
                   

                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }

        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // timer2 is enabled in the designer, so this runs shortly after the form opens;
            // disabling it first keeps the dialog from reopening on later ticks.
            timer2.Enabled = false;
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                this.timer1.Enabled = true;
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current column layout under this form's Name; mrlk_Click resets to the
            // default view.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        /// <summary>
        /// Draws separators between bills using the hmainid and hsubid columns and the completion
        /// option from the condition form. lCount comes back as the bill count; three bills spread
        /// over seven rows show 3 bills and 7 records.
        /// </summary>
        void GraphLine()
        {
            int kHCol = Fun_GetCol("hmainid");
            int TMPCol = Fun_GetCol("hsubid");
            string sComplate = this.frmCondition.cmbHComplete.Text;
            long lCount = 0;
            Xt_BaseBillFun.GraphLine(grdMain, kHCol, TMPCol, sComplate, ref lCount);
            this.lbldj.Text = "查询出 " + lCount.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        /// <summary>
        /// Checks the current row's bill. A bill with a non-blank HChecker is refused; the list is
        /// not re-queried afterwards.
        /// </summary>
        void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, (int)ClsPub.SecurityLog.BrowurseBill, true, ClsPub.CurUserName))
            {
                return;
            }
            long lKeyVlue = 0;
            if (grdMain.CurrentRow == null) return;
            lKeyVlue = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lKeyVlue == 0) return;
            ClsSc_StationOutBill oBill = new ClsSc_StationOutBill();
            if (oBill.ShowBill(lKeyVlue, ref ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            if (oBill.CheckBill(lKeyVlue, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }
        /// <summary>
        /// Mirror of Sub_CheckBill: refuses a bill whose HChecker is blank, then calls
        /// AbandonCheck, guarded by the same check permission name.
        /// </summary>
        void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, (int)ClsPub.SecurityLog.BrowurseBill, true, ClsPub.CurUserName))
            {
                return;
            }
            long lKeyVlue = 0;
            if (grdMain.CurrentRow == null) return;
            lKeyVlue = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lKeyVlue == 0) return;
            ClsSc_StationOutBill oBill = new ClsSc_StationOutBill();
            if (oBill.ShowBill(lKeyVlue, ref ClsPub.sExeReturnInfo))
            {
                if (oBill.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            if (oBill.AbandonCheck(lKeyVlue, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        void GraphicsGrid()
        {
            // Called from the Paint handler, so it runs on every repaint of grdMain.
            Xt_BaseBillFun.GraphicsGrid(grdMain);
          
        }
        /// <summary>
        /// Report object built by Sub_SetReport and replaced on each preview; its FetchRecord
        /// handler pulls rows from grdMain.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
            // Only a confirmed template choice leads to loading and previewing.
            if (oTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                //打开报表
                Sub_SetReport(oTmp.sOpenTmp);

                Report.PrintPreview(true);
            }
        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            // Template path is the application folder, then PrintTmp, then the chosen name with a
            // .grf extension.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// Supplies report rows from grdMain on demand, passing an empty table and the index of the
        /// column named 选择.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {

            DataTable dtb = new DataTable();
            BLL.Utility.FillRecordToReport_Sel(Report, grdMain, dtb, Fun_GetCol("选择"));
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        /// <summary>
        /// Fills grdSum only when grdMain has both rows and columns; otherwise its rows are cleared
        /// so stale totals do not remain.
        /// </summary>
        private void Total()
        {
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

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Re-run so grdSum follows the new column widths; the horizontal scroll handler does
            // the same.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void dc_Click(object sender, EventArgs e)
        {
            DataGridViewToExcel2();
        }

        /// <summary>
        /// Enter in any of the three filter boxes runs the same quick query.
        /// </summary>
        private void txtHBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Sub_FastQuery();
            }
        }
        /// <summary>
        /// Builds sDlgWhere from the three boxes and re-queries. Each non-blank box adds a contains
        /// match with single quotes doubled; the test trims but the value is not trimmed, so
        /// surrounding spaces become part of the pattern. A1 in the card box gives " and 流转卡号 like
        /// '%A1%'"; all boxes blank clears the filter.
        /// </summary>
        void Sub_FastQuery()
        {
            string strWhere = "";
            if (this.txtHBillNo.Text.Trim() != "")
            {
                strWhere = strWhere + " and 流转卡号 like '%" + txtHBillNo.Text.Replace("'", "''") + "%'";
            }
            if (this.txtHCenterID.Text.Trim() != "")
            {
                // The work-center box matches either the name column or the code column.
                strWhere = strWhere + " and (工作中心 like '%" + txtHCenterID.Text.Replace("'", "''") + "%' or 工作中心代码 like '%" + txtHCenterID.Text.Replace("'", "''") + "%') ";
            }
            if (this.txtHOrderProcNO.Text.Trim() != "")
            {
                strWhere = strWhere + " and (订单跟踪号 like '%" + txtHOrderProcNO.Text.Replace("'", "''") + "%'  ) ";
            }
           
            sDlgWhere = strWhere;
            this.Display();
        }
        /// <summary>
        /// Writes the grid as tab-separated text in GB2312 to a file with an .xls name: one line of
        /// column headers, then one line per row, with null cells as empty fields. A cancelled
        /// dialog leaves FileName empty and nothing is written; afterwards the elapsed milliseconds
        /// are shown.
        /// </summary>
        void DataGridViewToExcel2()
        {
            SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
            SaveFileDialog1.Filter = "Execl文件(*.xls)|*.xls";
            SaveFileDialog1.FilterIndex = 0;
            SaveFileDialog1.RestoreDirectory = true;
            SaveFileDialog1.CreatePrompt = true;
            SaveFileDialog1.Title = "数据视图导出EXCEL文件";
            SaveFileDialog1.ShowDialog();
            if (SaveFileDialog1.FileName == "")
            {
                return;
            }
            System.IO.Stream myStream;
            myStream = SaveFileDialog1.OpenFile();
            System.IO.StreamWriter sw = new System.IO.StreamWriter(myStream, System.Text.Encoding.GetEncoding("gb2312"));
            string str = "";
            System.DateTime Nowtime = System.DateTime.Now;
            try
            {
                // Headers are joined with tabs, so columns A, B, C give "A\tB\tC".
                for (int i = 0; i < grdMain.ColumnCount; i++)
                {
                    if (i > 0)
                    {
                        str += "\t";
                    }
                    str += grdMain.Columns[i].HeaderText;
                }
                sw.WriteLine(str);
                for (int j = 0; j < grdMain.Rows.Count; j++)
                {
                    string tempStr = "";
                    for (int k = 0; k < grdMain.Columns.Count; k++)
                    {
                        if (k > 0)
                        {
                            tempStr += "\t";
                        }
                        if (grdMain.Rows[j].Cells[k].Value == null)
                        {
                            tempStr += string.Empty;
                        }
                        else
                        {
                            tempStr += grdMain.Rows[j].Cells[k].Value.ToString();
                        }
                    }
                    sw.WriteLine(tempStr);
                }
                sw.Close();
                myStream.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                sw.Close();
                myStream.Close();
            }
            MessageBox.Show("将此工作表导出为excel共耗时：" + System.DateTime.Now.Subtract(Nowtime).TotalMilliseconds.ToString() + "毫秒");
        }

        private void txtHCenterID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Sub_FastQuery();
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Only horizontal scrolling shifts column positions, so only it re-runs the totals.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                Total();
            }
        }

        private void txtHOrderProcNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Sub_FastQuery();
            }
        }
        /// <summary>
        /// Collects every selected row, not only the current one, into entries carrying bill
        /// number, hmainid, hsubid, title and ModName as type, then opens the packing form in Add
        /// mode with that list; with no selection the list is empty.
        /// </summary>
        private void bzd_Click(object sender, EventArgs e)
        {


            List<BillSelect> olist = new List<BillSelect>();
            int hmainIDcol = Fun_GetCol("hmainid");
            int hsubIDcol = Fun_GetCol("hsubid");
            int hBillNocol = Fun_GetCol("单据号");
            olist.Clear();
            for (int i = 0; i < this.grdMain.SelectedRows.Count; i++)
            {
                BillSelect obillSel = new BillSelect();
                obillSel.BillNo = ClsPub.isStrNull(grdMain.Rows[grdMain.SelectedRows[i].Index].Cells[hBillNocol].Value);
                obillSel.BillMainID = ClsPub.isLong(grdMain.Rows[grdMain.SelectedRows[i].Index].Cells[hmainIDcol].Value);
                obillSel.BillSubID = ClsPub.isLong(grdMain.Rows[grdMain.SelectedRows[i].Index].Cells[hsubIDcol].Value);
                obillSel.BillTitle = "工序出站汇报单";
                obillSel.BillType = ModName;
                olist.Add(obillSel);
            }
            Sc_PackUnionBill oFrm = new Sc_PackUnionBill();
            oFrm.oBillSelectColl = olist;
            oFrm.BillStatus = ClsPub.Enum_BillStatus.Add;
            oFrm.ModCaption = "装箱单";
            oFrm.ShowDialog();

        }

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both export menu items hand grdMain and the form title to Gy_BaseFun helpers.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }
    }
}
