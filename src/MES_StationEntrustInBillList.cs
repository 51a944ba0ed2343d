/*
 * Lists outsourced dispatch bills from a database view in a read-only grid and drives the actions
 * on them: query, open, delete, check and uncheck, close and reopen, print and preview, shipment
 * numbering and export. Loading starts with timer2, which fires once after the form opens and
 * shows the condition dialog. Accepting that dialog enables timer1, whose tick formats the grids
 * and calls Display. Display builds SQL from the condition form's SqlStr plus the quick-filter
 * text in sDlgWhere, binds the result, then redraws the group lines and the totals row. Row
 * actions read the hmainid column of the chosen rows and reload each bill through
 * ClsSc_StationEntrustInBill before changing it, and most of them end by calling Display again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BLL;
using Pub_Class;
using DAL;
using DBUtility;
using SQLHelper;


namespace WorkM
{
    public partial class MES_StationEntrustInBillList : Form
    {
        /// <summary>
        /// Condition dialog whose SqlStr, txtFrozenCol and cmbHComplete are read by Display and
        /// GraphLine, so it must exist before either runs. Load creates it, and cx_Click and
        /// timer2_Tick replace it with a fresh instance each time.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;

     
        /// <summary>
        /// Passed as sBillName to the print-template picker in yl_Click and dy_Click.
        /// </summary>
        public const string ModName = "3792";
        /// <summary>
        /// Rights keys passed to ClsPub.Security_Log. Deletion uses the Delete key, while check,
        /// uncheck, close and reopen all use the Check key.
        /// </summary>
        public const string ModRightName = "MES_StationEntrustInBill";
        public const string ModRightNameEdit = "MES_StationEntrustInBill_Edit";
        public const string ModRightNameCheck = "MES_StationEntrustInBill_Check";
        public const string ModRightNameClose = "MES_StationEntrustInBill_Close";
        public const string ModRightNameDelete = "MES_StationEntrustInBill_Delete";
        public const string ModRightNameMoney = "MES_StationEntrustInBill_Money";
        /// <summary>
        /// View queried by Display, and also handed to the condition dialog through SetCondition.
        /// </summary>
        public string ViewName = "h_v_MES_StationEntrustInBillList";
        public string ModCaption = "委外发出列表";

        /// <summary>
        /// Bill window opened by Sub_ShowBill and xz_Click. It is kept in a field so that
        /// BillChange can be read after ShowDialog returns.
        /// </summary>
        public MES_StationEntrustInBill oFrm;

        /// <summary>
        /// Report object rebuilt by every Sub_SetReport variant. The handlers bound to it read
        /// grdMain, grdSumPrint or the sH* fields at print time, not when the report is set up.
        /// </summary>
        private gregn6Lib.GridppReport Report;

        ClsSc_StationEntrustInBill oBill = new ClsSc_StationEntrustInBill();
        /// <summary>
        /// Totals helper. Load links it to grdMain and grdSum, Display sets its total columns, and
        /// Total asks it to recompute.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
       /// <summary>
       /// Extra WHERE text from the quick-search boxes, with each part starting with " and ".
       /// Display appends it to either query, so it keeps filtering later condition queries until
       /// the next quick search replaces it.
       /// </summary>
       public string sDlgWhere = "";

        public MES_StationEntrustInBillList()
        {
            InitializeComponent();
		}
		
        /// <summary>
        /// Applies saved grid styles: grdMain under the form name, and grdSumPrint under the form
        /// name plus "123" so the merged-print grid keeps a layout separate from the list.
        /// </summary>
        private void initGrid()//初始化当前单据的表格风格
        {
            Xt_BaseBillFun.initGridList(grdMain, this.Name);  

            Xt_BaseBillFun.initGridList(grdSumPrint,this.Name+"123");

        }

        /// <summary>
        /// Runs the list query and refreshes everything drawn from it. With an empty condition
        /// SqlStr it reads at most 5000 rows straight from ViewName. Otherwise it uses the dialog's
        /// SQL as given, which must be able to take " and ..." clauses appended directly. Both
        /// forms add sDlgWhere and sort newest date first, then by bill number descending.
        /// </summary>
        private void Display()
        {

            try
            {
                ClsCN oCN = new ClsCN();
                 DataSet otemp;
                 string sSQL = "";

                 string sWhere = "";

                 if (frmCondition.SqlStr.Trim().Length == 0)
                 {
                     sSQL = "Select top 5000 * from " + ViewName + " Where 1=1 " + sWhere  + sDlgWhere + " order by 日期 desc,单据号 desc  ";
             
                     
                 }
                 else
                 {
                     sSQL = frmCondition.SqlStr + sWhere + sDlgWhere + " order by 日期 desc,单据号 desc   ";
                   }
                 // When RunProcReturn gives null, the message appends ClsPub.sExeReturnInfo and
                 // the grid keeps the data it already showed.
                 otemp = oCN.RunProcReturn(sSQL, ViewName, ref ClsPub.sExeReturnInfo);


                 if (otemp == null)
                 {
                     MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                     return;
                 }
                // Frozen columns are cleared before rebinding. DisplayGrid then sets them again
                // from the count typed in the condition dialog, together with the completion
                // filter text.
                Xt_BaseBillFun.CancelFrozenCol(grdMain);
                    this.grdMain.DataSource = otemp.Tables[0].DefaultView;
                string Sum = "";
                // GetTotalCols returns a comma-separated list that is split and handed to the
                // totals helper before any sums are drawn.
                Sum = Gy_BaseFun.GetTotalCols(otemp);
                string[] Sums = Sum.Split(',');
                oSumGrid.BuildTotalCols(Sums);

                int i = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
                string sComplete = frmCondition.cmbHComplete.Text;
                Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sComplete, i);
                // The order matters here: the group lines and the bill count come from the newly
                // bound rows, and only then does Total rebuild the sums row to match.
                GraphLine();
                Total();
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示失败！" + ex.Message);
            }
        }


        /// <summary>
        /// Runs once per enable. It switches itself off first so the next tick does not reload
        /// again. sx_Click, timer2_Tick and Sub_ShowBill re-enable it to request a reload.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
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
            timer1.Enabled = true;
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
        /// <summary>
        /// Opens the current row's bill read-only. The bill is reloaded by hmainid: a zero id stops
        /// silently, and a load failure shows a not-found message. Rows whose 流转卡号 is exactly
        /// "无Lot卡委外" load but open no window. If the bill window reports BillChange, the user can
        /// confirm a reload, which goes through timer1.
        /// </summary>
        private void Sub_ShowBill()
        {
            long i = 0;
             string sLotNo="";
            if (grdMain.CurrentRow == null) return;

            i = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            sLotNo = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("流转卡号")].Value);


            if (i == 0) return;
            ClsSc_StationEntrustInBill otemp = new ClsSc_StationEntrustInBill();

            if (otemp.ShowBill(i, ref ClsPub.sExeReturnInfo))
            {
                if (sLotNo != "无Lot卡委外")
                {
                    oFrm = new MES_StationEntrustInBill();

                    oFrm.BillStatus = ClsPub.Enum_BillStatus.Browse;
                    oFrm.BillOld = otemp;

                    oFrm.ShowDialog();//打开显示窗口
                    if (oFrm.BillChange == true)
                    {
                        if (MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            timer1.Enabled = true;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
            otemp = null;

        }
        /// <summary>
        /// Returns the index of the named column in grdMain through the shared lookup. Every cell
        /// read in this form goes through it, so a renamed view column changes what these lookups
        /// find.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
           return Xt_BaseBillFun .Fun_GetCol (sCol,grdMain );
        }
        /// <summary>
        /// Same lookup, run against grdSub1.
        /// </summary>
        private int Fun_GetCol2(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdSub1);
        }
        /// <summary>
        /// Sets the captions and wires the totals helper to grdMain and grdSum before any data
        /// loads. The first query is triggered by timer2, which starts enabled.
        /// </summary>
        private void MES_StationEntrustInBillList_Load(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// Shows a fresh condition dialog and reloads only when it sets Tag to "OK". SetCondition
        /// clears Tag first, so a dialog closed any other way does not trigger Display.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(this.frmCondition, this.ViewName, this.Name);
 
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
 
            }
           
        }

        /// <summary>
        /// Prepares a condition dialog with an empty Tag, the view to query and the module name,
        /// which here is the form's Name.
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        /// <summary>
        /// Opens a blank bill window. The list is not reloaded afterwards.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            oFrm = new MES_StationEntrustInBill ();
            oFrm.ShowDialog();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// Deletes the current row's bill after a chain of checks, each of which can end the
        /// method: the delete right, a current row with a nonzero hmainid, the bill still loading,
        /// user confirmation, ownership, the bill not yet being checked, and the database's own
        /// delete control.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;
            long i = 0;
            if (grdMain.CurrentRow == null) return;

            i = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (i == 0) return;
            ClsSc_StationEntrustInBill otemp = new ClsSc_StationEntrustInBill();

            if (otemp.ShowBill(i, ref ClsPub.sExeReturnInfo))
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Only the bill's maker may delete it, with "admin" and "Admin" as the only
                    // other users allowed.
                    if (otemp.omodel.HMaker != ClsPub.CurUserName)
                    {
                        if (ClsPub.CurUserName != "admin" && ClsPub.CurUserName != "Admin")
                        {
                            MessageBox.Show("只能删除本人的单据！", "提示");
                          
                            return;
                        }

                    }
                    string sReturnInfo="";
                    // A non-empty HChecker marks the bill as checked, and it must be unchecked
                    // before it can be deleted.
                    if (otemp.omodel.HChecker != "")
                    {
                        MessageBox.Show("单据已经审核,不能删除！", "提示");
                        return;
                    }
                    ClsCN oCN = new ClsCN();
                  // The control procedure gets the bill number with single quotes doubled. If its
                  // first row has 2 in the first column, deletion is blocked and the second column
                  // is shown as the message. Any other code, or no rows at all, lets deletion go
                  // on.
                  System.Data.DataSet otemp1 = oCN.RunProcReturn("exec h_p_MES_StationInBill_DelCtrl  '" + otemp.omodel.HBillNo.Replace("'", "''") + "'", "h_p_MES_StationInBill_DelCtrl");
                    if (otemp1 == null)
                    {
                        MessageBox.Show("判断关联失败!");
                        otemp1 = null;
                        oCN = null;
                        return;

                    }
                    if (otemp1.Tables[0].Rows.Count > 0)
                    {
                        if (ClsPub.isInt(otemp1.Tables[0].Rows[0][0]) == 2)
                        {
                            MessageBox.Show(ClsPub.isStrNull(otemp1.Tables[0].Rows[0][1]));
                            otemp1 = null;
                            oCN = null;
                            return;

                        }
                    }
                    string sInfo = "删除委外发出单：" + otemp.omodel.HBillNo;
                    // Deletion passes the bill's HInterID together with its HProcExchInterID and
                    // HProcExchEntryID. On failure the returned text is shown and the list stays
                    // as it is; on success the list reloads.
                    if (!otemp.DeleteBill(otemp.omodel.HInterID, otemp.omodel.HProcExchInterID, otemp.omodel.HProcExchEntryID, ref ClsPub.sExeReturnInfo))
                    { MessageBox.Show(ClsPub.sExeReturnInfo, "提示"); }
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
            otemp = null;
        }

        /// <summary>
        /// Fires once after the form opens, since it starts enabled in the designer, and then
        /// disables itself. Accepting the condition dialog hands loading to timer1, while
        /// cancelling leaves the grid unbound.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            this.frmCondition = new frmBillQueryCondition_New();
            SetCondition(this.frmCondition, this.ViewName, this.Name);

            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Saves grdMain's current column layout under the form name. mrlk_Click restores the
        /// default layout under the same name.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// The shared routine gets the hmainid and hsubid column indexes and the completion text,
        /// and returns in k the number shown as the bill count in lbldj. lbljl shows the total row
        /// count. For example, 3 bills with 2, 1 and 4 lines would read 3 bills and 7 records.
        /// </summary>
        private void GraphLine()
        {
            int i, j; long k = 0;
            i = Fun_GetCol("hmainid"); j = Fun_GetCol("hsubid");

            string sComplete = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.GraphLine(grdMain, i, j, sComplete, ref k);
            lbldj.Text = "查询出 " + k.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";


        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// Checks every row in SelectedRows in turn. Rows are skipped when the id is zero, the bill
        /// fails to load, or HChecker is already non-empty after trimming. The CheckBill result
        /// does not change the loop, so the final message appears once after all rows have been
        /// tried, and then the list reloads.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;
            long i = 0;
            if (grdMain.CurrentRow == null) return;
            for (int k = 0; k < grdMain.SelectedRows.Count; k++)
            {
                i = ClsPub.isLong(grdMain.SelectedRows[k].Cells[Fun_GetCol("hmainid")].Value);
                if (i == 0) continue;
                ClsSc_StationEntrustInBill otemp = new ClsSc_StationEntrustInBill();

                if (otemp.ShowBill(i, ref ClsPub.sExeReturnInfo))
                {
                    if (otemp.omodel.HChecker.Trim() != "")
                    {
                        continue;
                    }
                }
                else { continue; }
                if (otemp.CheckBill(i, ref ClsPub.sExeReturnInfo))
                {
                    continue;
                }
            
            }
             MessageBox.Show("审核完毕!", "提示");
                    Display();
        }

     
        /// <summary>
        /// Mirrors Sub_CheckBill under the same Check right. It skips bills whose HChecker is
        /// empty, since only checked bills can be unchecked, and calls AbandonCheck on the rest.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;

            long i = 0;
            string sBillno = "";
            if (grdMain.CurrentRow == null) return;
            for (int k = 0; k < grdMain.SelectedRows.Count;k++ )
            {
                i = ClsPub.isLong(grdMain.SelectedRows[k].Cells[Fun_GetCol("hmainid")].Value);
                sBillno = ClsPub.isStrNull(grdMain.SelectedRows[k].Cells[Fun_GetCol("单据号")].Value);
                if (i == 0) continue;
                ClsSc_StationEntrustInBill otemp = new ClsSc_StationEntrustInBill();

                if (otemp.ShowBill(i, ref ClsPub.sExeReturnInfo))
                {
                    if (otemp.omodel.HChecker.Trim() == "")
                    {
                        continue;
                    }
                }
                else { continue; }
                if (otemp.AbandonCheck(i, ref ClsPub.sExeReturnInfo))
                {
                    continue;
                }
            
            }
            MessageBox.Show("反审核完毕!", "提示");
            Display();
        }
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        /// <summary>
        /// Called from grdMain's Paint event, so the shared drawing runs on every repaint of the
        /// grid.
        /// </summary>
        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        /// <summary>
        /// Previews the selected bills. Every selected row must have a nonzero hmainid, or the
        /// method stops without a message, and dy_Check must confirm that all of them share one
        /// 送货单号. The user then picks a template in Gy_OpenTmp, and only an OK result builds the
        /// report and opens the preview.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            long i = 0;
            string sBillID = "";
            if (grdMain.CurrentRow == null) return;
            for (int k = 0; k < grdMain.SelectedRows.Count; k++)
            {
                i = ClsPub.isLong(grdMain.SelectedRows[k].Cells[Fun_GetCol("hmainid")].Value);
                if (i == 0) return;
                sBillID = sBillID + i.ToString() + ",";
            }
            if (sBillID.Length > 1)
            {
                sBillID = sBillID.Remove(sBillID.Length - 1, 1);
            }

            if (!dy_Check())
            {
                MessageBox.Show("不允许打印不同送货单号！");
                return;
            }

         	Gy_OpenTmp  oSet = new Gy_OpenTmp();
            oSet.sBillName =ModName;
            oSet.sBillModel =ModCaption;
            oSet.ShowDialog();

            if (oSet.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport( oSet.sOpenTmp);
                Report.PrintPreview(false);
            }
        }
          /// <summary>
          /// Returns true when every selected row has the same 送货单号 as the first selected row, so
          /// zero or one selected row always passes. For example, values A, A, B return false when
          /// the third row is reached.
          /// </summary>
          public bool dy_Check()
        {
            string sFcol="";
              for (int k = 0; k < grdMain.SelectedRows.Count; k++)
            {
                if (k == 0)
                {
                 sFcol= ClsPub.isStrNull(grdMain.SelectedRows[k].Cells[Fun_GetCol("送货单号")].Value);
                }
                else
                {
                    if(sFcol != ClsPub.isStrNull(grdMain.SelectedRows[k].Cells[Fun_GetCol("送货单号")].Value))
                    {
                        return false;
                    }
                }
            }
              return true;
        }


        /// <summary>
        /// Supplies the header for the merged shipment print. fhdy_Click must fill the three sH*
        /// fields before the report runs.
        /// </summary>
        private void ReportBeforePostRecord2()//单据从这里拿
        {
            Report.FieldByName("客户").AsString = sHSUPNAME;
            Report.FieldByName("发货单号").AsString = sHFHBILLNO;
            Report.FieldByName("日期").AsString = sHDATE;
        }
        /// <summary>
        /// Header values for the merged shipment print, copied from the second result table in
        /// fhdy_Click.
        /// </summary>
        public string sHSUPNAME;
        public string sHFHBILLNO;
        public string sHDATE;

        /// <summary>
        /// Detail rows for the merged print come from grdSumPrint, which fhdy_Click binds to the
        /// first result table.
        /// </summary>
        private void ReportFetchRecordByDataTable2()//订从这里载入数据
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            Utility.FillRecordToReport(Report, grdSumPrint, dt, 0);

        }

        /// <summary>
        /// Runs as a report event and reads grdMain.CurrentRow, so a current row must exist when
        /// printing starts. The four values are looked up by column name.
        /// </summary>
        private void ReportBeforePostRecord()//单据从这里拿
        {
            // Report header fields are taken from the current grid row.
            Report.FieldByName("供应商").AsString = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("供应商")].Value);
            Report.FieldByName("日期").AsString = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("日期")].Value);
            Report.FieldByName("单据号").AsString = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
            Report.FieldByName("订单跟踪号").AsString = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("订单跟踪号")].Value);

        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built on each call, so handlers from an earlier print do not
            // carry over. The template path is AppPath/PrintTmp/<name>.grf.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport2(string sOpenTmp)
        {
            // Same steps as Sub_SetReport, but bound to the merged-shipment handlers that read
            // grdSumPrint and the sH* fields.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord2);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable2);
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReportYc(string sOpenTmp)
        {
            // Same steps as Sub_SetReport, but bound to the export handlers. The header handler is
            // empty, so all content comes from grdMain rows.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecordYc);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTableYc);
        }

        private void ReportFetchRecordByDataTable()//订从这里载入数据
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Fills the report with every row of grdMain. The last argument is 0 here, unlike the
            // export variant.
            Utility.FillRecordToReport(Report, grdMain, dt, 0);
        }

        /// <summary>
        /// Does nothing, so the export template receives no header values.
        /// </summary>
        private void ReportBeforePostRecordYc()//单据从这里拿
        {

        }

        private void ReportFetchRecordByDataTableYc()//订从这里载入数据
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Export rows are grouped by the hmainid column position in grdMain.
            Utility.FillRecordToReport(Report, grdMain, dt, Fun_GetCol("hmainid"));

        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        /// <summary>
        /// Recomputes the totals row only when grdMain has both rows and columns. Otherwise it
        /// empties grdSum so that old sums are not left on screen.
        /// </summary>
        private void Total()
        {
            //计算分类汇总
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
        /// Width changes here, and horizontal scrolling in grdMain_Scroll, both call Total so the
        /// totals row is rebuilt against the current column layout.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void dc_Click(object sender, EventArgs e)
        {
            ylyc();
        }
        /// <summary>
        /// Previews the fixed template 委外工序转出单引出 with all grdMain rows. No template dialog is
        /// shown.
        /// </summary>
        private void ylyc()
        {
            Sub_SetReportYc( "委外工序转出单引出");

            Report.PrintPreview(false);
        }
        /// <summary>
        /// Prints the same way yl_Click previews, with the same id check, 送货单号 check and template
        /// dialog. After Print returns, each selected row gets 是否打印 set to "是" and a violet
        /// background in the grid. A zero hmainid stops the marking at that row.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            long i = 0;
            string sBillID = "";
            if (grdMain.CurrentRow == null) return;
            for (int k = 0; k < grdMain.SelectedRows.Count; k++)
            {
                i = ClsPub.isLong(grdMain.SelectedRows[k].Cells[Fun_GetCol("hmainid")].Value);
                if (i == 0) return;
                sBillID = sBillID + i.ToString() + ",";
            }
            if (sBillID.Length > 1)
            {
                sBillID = sBillID.Remove(sBillID.Length - 1, 1);
            }

            if (!dy_Check())
            {
                MessageBox.Show("不允许打印不同送货单号！");
                return;
            }

         	Gy_OpenTmp  oSet = new Gy_OpenTmp();
            oSet.sBillName =ModName;
            oSet.sBillModel =ModCaption;
            oSet.ShowDialog();

            if (oSet.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport( oSet.sOpenTmp);
                Report.Print(false);
                for (int k = 0; k < grdMain.SelectedRows.Count; k++)
                {
                    i = ClsPub.isLong(grdMain.SelectedRows[k].Cells[Fun_GetCol("hmainid")].Value);
                    if (i == 0) return;
                    grdMain.SelectedRows[k].Cells[Fun_GetCol("是否打印")].Value = "是";
                    grdMain.SelectedRows[k].DefaultCellStyle.BackColor = Color.Violet ;
                }
            }
        }

        private void txtHBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Sub_FastQuery();
            }
        }

        /// <summary>
        /// Builds sDlgWhere from the non-empty quick-search boxes, each as a contains match with
        /// single quotes doubled, and then reloads. For example, a bill box of "A'1" and a product
        /// box of "X" give " and 单据号 like '%A''1%' and (产品代码 like '%X%' or 产品名称 like '%X%')". When
        /// every box is empty, the filter is cleared.
        /// </summary>
        private void Sub_FastQuery()
        {
            string s = "";
            if (txtHBillNo.Text.Trim() != "")
            {
                s = s + " and 单据号 like '%" + txtHBillNo.Text.Replace("'", "''") + "%'";
            }
            if (txtHLotNo.Text.Trim() != "")
            {
                s = s + " and 流转卡号 like '%" + txtHLotNo.Text.Replace("'", "''") + "%'";
            }
            if (txtHMaterID.Text.Trim() != "")
            {
                s = s + " and (产品代码 like '%" + txtHMaterID.Text.Replace("'", "''") + "%' or 产品名称 like '%" + txtHMaterID.Text.Replace("'", "''") + "%')";
            }
            if (txtHOrderProcNO.Text.Trim() != "")
            {
                s = s + " and 订单跟踪号 like '%" + txtHOrderProcNO.Text.Replace("'", "''") + "%'";
            }
            if (txtHInnerBillNo.Text.Trim() != "")
            {
                s = s + " and 送货单号 like '%" + txtHInnerBillNo.Text.Replace("'", "''") + "%'";
            }
            sDlgWhere = s;

            Display();
        }

        /// <summary>
        /// Writes grdMain as tab-separated GB2312 text to the chosen .xls file, with a header line
        /// first and then one line per row, and then reports the elapsed milliseconds. A cancelled
        /// dialog leaves FileName empty and the method returns.
        /// </summary>
        private void DataGridViewToExcel2()
        {

            SaveFileDialog SFD = new SaveFileDialog();
            SFD.Filter = "Execl文件(*.xls)|*.xls";
            SFD.FilterIndex = 0;
            SFD.RestoreDirectory = true;
            SFD.CreatePrompt = true;
            SFD.Title = "数据视图导出EXCEL文件";
            SFD.ShowDialog();
            if (SFD.FileName == "") return ;
            Stream mystream;

            mystream = SFD.OpenFile();
            StreamWriter sw = new StreamWriter(mystream, System.Text.Encoding.GetEncoding("gb2312"));
         string str = "";
             


            //写标题
            DateTime fastTime3 = DateTime.Now;
       try
            {
                bool bFirst = true;
                for (int i = 0; i < grdMain.ColumnCount; i++)
                {
                    // Columns whose header starts with h or H are left out of both the header line
                    // and the data rows. A tab is written only before each included column after
                    // the first. For example, headers hmainid, 日期, 单据号 give the line "日期\t单据号".
                    if (i > 0 && grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H" && bFirst==false)
                    {
                        str += "\t";
                       
                    }
                    if (grdMain.Columns[i].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[i].HeaderText.Substring(0, 1) != "H")
                    {
                        bFirst = false;
                        str += grdMain.Columns[i].HeaderText;
                    }
                }
                sw.WriteLine(str);
                //写内容
                for (int j = 0; j < grdMain.Rows.Count; j++)
                {
                    string tempStr = "";
                    bFirst = true;
                    for (int k = 0; k < grdMain.Columns.Count; k++)
                    {
                        if (k > 0 && grdMain.Columns[k].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[k].HeaderText.Substring(0, 1) != "H" && bFirst == false)
                        {
                            tempStr += "\t";

                        }
                        if (grdMain.Columns[k].HeaderText.Substring(0, 1) != "h" && grdMain.Columns[k].HeaderText.Substring(0, 1) != "H")
                        {
                            bFirst = false;
                            // Null cells become empty fields, so later columns stay in their
                            // positions.
                            if (grdMain.Rows[j].Cells[k].Value == null)
                            {
                                tempStr += string.Empty;
                            }
                            else
                            {
                                tempStr += grdMain.Rows[j].Cells[k].Value.ToString();
                            }
                        }
                      
                    }
                    sw.WriteLine(tempStr);
                }
                sw.Close();
                mystream.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            finally
            {
                sw.Close();
                mystream.Close();
            }

            MessageBox.Show("将此工作表导出为excel共耗时：" + DateTime.Now.Subtract(fastTime3).TotalMilliseconds.ToString() + "毫秒");
        }

        private void txtHLotNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Sub_FastQuery();
            }
        }

        private void txtHOrderProcNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Sub_FastQuery();
            }

        }

        private void txtHMaterID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Sub_FastQuery();
            }
        }

        private void txtHInnerBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Sub_FastQuery();
            }

        }

        /// <summary>
        /// Closes every selected bill that loads, under the Check right. Unlike checking, it does
        /// not look at HChecker, and the result for each bill does not stop the loop.
        /// </summary>
        private void gb_Click(object sender, EventArgs e)
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;
            long i = 0;
            if (grdMain.CurrentRow == null) return;
            for (int k = 0; k < grdMain.SelectedRows.Count; k++)
            {
                i = ClsPub.isLong(grdMain.SelectedRows[k].Cells[Fun_GetCol("hmainid")].Value);
                if (i == 0) continue;
                ClsSc_StationEntrustInBill otemp = new ClsSc_StationEntrustInBill();

                if (otemp.ShowBill(i, ref ClsPub.sExeReturnInfo))
                {
                }
                else { continue; }
                if (otemp.CloseBill(i, ref ClsPub.sExeReturnInfo))
                {
                    continue;
                }

            }
            MessageBox.Show("关闭完毕!", "提示");
            Display();

        }

        /// <summary>
        /// Reopens bills the same way, calling CancelClose for each selected row whose bill loads.
        /// </summary>
        private void hf_Click(object sender, EventArgs e)
        {
             if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;
            long i = 0;
            if (grdMain.CurrentRow == null) return;
            for (int k = 0; k < grdMain.SelectedRows.Count; k++)
            {
                i = ClsPub.isLong(grdMain.SelectedRows[k].Cells[Fun_GetCol("hmainid")].Value);
                if (i == 0) continue;
                ClsSc_StationEntrustInBill otemp = new ClsSc_StationEntrustInBill();

                if (otemp.ShowBill(i, ref ClsPub.sExeReturnInfo))
                {
                }
                else { continue; }
                if (otemp.CancelClose(i, ref ClsPub.sExeReturnInfo))
                {
                    continue;
                }

            }
            MessageBox.Show("反关闭完毕!", "提示");
            Display();
             
        }

        /// <summary>
        /// Handler for a button hidden in the designer. It exports through the local tab-separated
        /// writer, not through the shared Gy_BaseFun helpers used by the 引出 menu.
        /// </summary>
        private void yc_Click(object sender, EventArgs e)
        {

             DataGridViewToExcel2();
        }

        /// <summary>
        /// Only horizontal scrolling moves columns against the totals row, so vertical scrolling
        /// does not call Total.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {

                

                Total();
            }

        }

        /// <summary>
        /// Gives all selected bills one shared shipment number in HInnerBillNo. Every selected row
        /// must have the same HSUPID as the first nonzero one and no 已接收合格PNL数 above zero, and any
        /// violation stops the method before anything is written. The HMainID values are gathered
        /// as a quoted list with a leading comma, which is dropped before the update.
        /// </summary>
        private void fahuo_Click(object sender, EventArgs e)
        {
           
            long  iHSupID=0;
            string sExchid = "";
            for (int k = 0; k < grdMain.SelectedRows.Count; k++)
            {
                if (iHSupID == 0 )
                {
                    iHSupID = ClsPub.isLong(grdMain.Rows[grdMain.SelectedRows[k].Index].Cells[Fun_GetCol("HSUPID")].Value);
                }
                if (iHSupID != ClsPub.isLong(grdMain.Rows[grdMain.SelectedRows[k].Index].Cells[Fun_GetCol("HSUPID")].Value))
                {
                    MessageBox.Show("选择了不同的供应商!", "提示");
                    return;
                }
                if (ClsPub.isDoule(grdMain.Rows[grdMain.SelectedRows[k].Index].Cells[Fun_GetCol("已接收合格PNL数")].Value) > 0)
                {
                    MessageBox.Show("选择的发出单已经被接收不能编制!", "提示");
                    return; 
                }
                sExchid = sExchid + ",'" + ClsPub.isStrNull(grdMain.Rows[grdMain.SelectedRows[k].Index].Cells[Fun_GetCol("HMainID")].Value).Replace("'", "''") + "'";
            }
          ClsCN oCN = new ClsCN();

            int i=0;
            string sTemp1 = "";
            // Numbers take the form date-NNNN, using the server date with dashes removed. The
            // highest existing number for that date is found by sorting HInnerBillNo in descending
            // order.
            string sdate=ClsPub.GetServerDate(0).Replace("-","");
            string sTemp = "";
            System.Data.DataSet otemp = oCN.RunProcReturn("select top 1 a.HInnerBillNo,a.HDate from Sc_StationInBillMain a Where a.HInnerBillNo<>''     and  a.HInnerBillNo like '" + sdate + "-%'    order by a.HInnerBillNo desc ", "Sc_StationInBillMain");
            if (otemp != null && otemp.Tables[0].Rows.Count != 0 && ClsPub.isStrNull(otemp.Tables[0].Rows[0][0]).Contains("-"))
            {
                sTemp = ClsPub.isStrNull(otemp.Tables[0].Rows[0][0]);
                // For example, a latest number ending in 0007 gives i = 8. Then "00008" trimmed to
                // its last four characters is "0008", so the new number is the date plus "-0008".
                // With no match for the date, the sequence starts at 0001.
                i = ClsPub.isInt(sTemp.Substring(sTemp.Length - 4, 4));
                i = i + 1;
               
                sTemp = "";
            }
            else
            {
                i = 1;
            }
            sTemp1 = "0000" + i.ToString();
          
           sTemp1 = sTemp1.Substring(sTemp1.Length - 4, 4);
            sTemp = sdate +"-"+ sTemp1;
         if (sExchid.Trim() != "") 
         { sExchid = sExchid.Substring(1, sExchid.Length - 1); }
           
         // All selected bills get the same number in a single update. The log records the number
         // together with the ids, with quotes removed.
         oCN.RunProc("update Sc_StationInBillMain  set HInnerBillNo='"+sTemp+"' Where HinterID in ("+sExchid+")"); 
         ClsPub.Add_Log(ClsPub.CurUserName, "生成发货单" + sTemp + "-" + sExchid.Replace("'",""), ClsPub.CurUserName);
                Display();
        }

        /// <summary>
        /// Previews the merged shipment document for the selected rows, which must all share the
        /// 送货单号 of the first one. The procedure returns detail rows in table 0, bound to
        /// grdSumPrint, and a header row in table 1, which is copied to the sH* fields before
        /// Sub_SetReport2 builds the report. The print is then logged and the list reloads.
        /// </summary>
        private void fhdy_Click(object sender, EventArgs e)
        {

            string sExchid = "";
            for (int k = 0; k < grdMain.SelectedRows.Count; k++)
            {
                if (sExchid == "")
                {
                    sExchid = ClsPub.isStrNull(grdMain.Rows[grdMain.SelectedRows[k].Index].Cells[Fun_GetCol("送货单号")].Value);

                }
                if (sExchid != ClsPub.isStrNull(grdMain.Rows[grdMain.SelectedRows[k].Index].Cells[Fun_GetCol("送货单号")].Value))
                {
                    MessageBox.Show("选择了不同的发货单!", "提示");
                    return;
                }
                
            }
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            DataSet oTemp = oCN.RunProcReturn("exec h_p_MES_StationEntrustInBillPrint '" + sExchid.Replace("'", "''") + "'", "h_p_MES_StationEntrustInBillPrint");

            if (oTemp == null)
            {
                MessageBox.Show("打印错误1", "提示"); return;
            }
            grdSumPrint.DataSource = oTemp.Tables[0].DefaultView;
            sHSUPNAME = ClsPub.isStrNull(oTemp.Tables[1].Rows[0]["供应商"]);
            sHDATE = ClsPub.isStrNull(oTemp.Tables[1].Rows[0]["日期"]);
            sHFHBILLNO = ClsPub.isStrNull(oTemp.Tables[1].Rows[0]["发货单号"]);
            Sub_SetReport2("委外发货单合并打印");
            Report.PrintPreview(false);
            ClsPub.Add_Log(ClsPub.CurUserName, "打印了发货单" + sExchid, ClsPub.CurUserName);
            Display();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Sub_FastQuery();
        }

        /// <summary>
        /// Both export menu items hand grdMain and the form caption to the shared Gy_BaseFun
        /// helpers.
        /// </summary>
        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataGridViewToExcel2(grdMain, this.Text, this.Text);
        }
    }
}
