/*
 * A WinForms list window for station-in scan bills. It queries a database view into grdMain, shows
 * bill and row counts and a summary grid, and lets the user open, delete, check, uncheck, print or
 * export the selected bill. Startup goes through two timers: timer2 ticks once after the form
 * shows and opens the filter dialog, and on OK it enables timer1, whose tick rebuilds the grid
 * layout and calls Display. The filter dialog frmCondition and the quick-filter string sDlgWhere
 * are shared state that every Display call reads, so a refresh repeats the last query. Opening,
 * deleting, checking and unchecking each read the hmainid cell of the current row and reload that
 * bill through ClsSc_StationInBill before acting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BLL;
using DBUtility;
using Pub_Class;
using DAL;
using SQLHelper;
namespace WorkM
{
    public partial class MES_StationInBillList: System.Windows.Forms.Form 
    {
        /// <summary>
        /// Created anew by each Sub_SetReport call and previewed right after;
        /// ReportFetchRecordByDataTable fills it from grdMain.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        /// <summary>
        /// Filter dialog whose SqlStr, frozen-column text and status combo are read by Display and
        /// GraphLine; it is replaced by a fresh instance on load, on cx_Click and on the timer2
        /// tick.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Database view queried by the default SQL in Display; it is also the DataSet table name
        /// and the view handed to the filter dialog.
        /// </summary>
        public string ViewName = "h_v_MES_StationInBillList";
        public string ModCaption = "进站扫描列表";
        /// <summary>
        /// Passed as sBillName to the print-template chooser in yl_Click.
        /// </summary>
        public const string ModName = "3790";
        public const string ModRightName = "MES_StationInBill";
        public const string ModRightNameEdit = "MES_StationInBill_Edit"; 
        /// <summary>
        /// Permission checked through Security_Log by both Sub_CheckBill and Sub_AbandonCheck.
        /// </summary>
        public const string ModRightNameCheck = "MES_StationInBill_Check";
        public const string ModRightNameClose = "MES_StationInBill_Close";
        /// <summary>
        /// Permission checked by Sub_DeleteBill and also by fsqc_Click before it opens the
        /// first-piece inspection form.
        /// </summary>
        public const string ModRightNameDelete = "MES_StationInBill_Delete";
        DAL.ClsSc_StationInBill oBill=new DAL.ClsSc_StationInBill();
        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Holds the last bill form opened from this list; Sub_ShowBill reads its BillChange after
        /// the modal dialog closes.
        /// </summary>
        public Sc_StationInBill     oFrm;

        private System.Windows.Forms.ToolStripButton sx;
        private System.Windows.Forms.ToolStripButton dj;
        private System.Windows.Forms.ToolStripButton xz;
        private System.Windows.Forms.ToolStripButton sc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Enabled in the designer, so it fires once after the form is shown and then disables
        /// itself in timer2_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton sh;
        private System.Windows.Forms.ToolStripButton qsh;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbljl;
        private System.Windows.Forms.Label lbldj;
        /// <summary>
        /// Hidden grid that BLL.Utility.FillRecordToReport uses together with grdMain when the
        /// report fetches records.
        /// </summary>
        private System.Windows.Forms.DataGridView grdPrint;
        /// <summary>
        /// Summary helper that is wired to grdMain and grdSum in the Load handler; it must be wired
        /// before Total runs.
        /// </summary>
        Pub_Class.ClsGridListSum oSumGrid=new Pub_Class.ClsGridListSum();
        private System.Windows.Forms.DataGridView grdSum;

        public MES_StationInBillList()
        {
            InitializeComponent();
        }
       

        private void initGrid()
        {
            // Applies the column layout stored under this form's Name; bclk and mrlk save and
            // reset that same layout.
            DBUtility.Xt_BaseBillFun.initGridList(grdMain,this.Name);

        }
        
        //查询单据列表
        private void Display()
        {
            ClsCN cn=new ClsCN ();
            DataSet ds=new DataSet();
            string sql = "", sHWhere = "";

            if (frmCondition.SqlStr.Trim().Length == 0)  //先加View的SQL语句，再加过滤条件
            {
                // With no SQL from the dialog, it reads at most 5000 rows from the view, newest
                // hmainid first; the quick filters in sDlgWhere are appended as extra AND clauses.
                sql = "Select top 5000 * from " + ViewName + " Where 1=1 " + sHWhere + sDlgWhere + " order by hmainid desc ";
            }
            else
            {
                // The dialog's SqlStr is used as the base, so it must already end in a WHERE
                // clause for the appended " and ..." filters to be valid.
                sql = frmCondition.SqlStr + sHWhere + sDlgWhere + " order by hmainid desc ";
            }

            //把数据取出来绑定
            ds = cn.RunProcReturn(sql, ViewName, ref Pub_Class.ClsPub.sExeReturnInfo);
            // A null DataSet means the query failed; the text in sExeReturnInfo is shown and the
            // grid keeps its previous rows.
            if (ds == null) { MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo); return; }

            // Frozen columns are cleared before rebinding; DisplayGrid below freezes them again
            // from the dialog's value k1.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);
            this.grdMain.DataSource = ds.Tables[0].DefaultView;

            string sTotalCol = "";
            // GetTotalCols returns the names of the columns to sum as one comma-separated string,
            // so "A,B" becomes two entries after the split.
            sTotalCol = DBUtility.Gy_BaseFun.GetTotalCols(ds);
            string[] TotalCols=sTotalCol.Split(Convert.ToChar(","));

            oSumGrid.BuildTotalCols(TotalCols);

            int k1 = ClsPub.isInt(this.frmCondition.txtFrozenCol.Text);   // 负数也正常处理作冻结列,为冻结宽方便往左靠
            string k = this.frmCondition.cmbHComplete.Text;

            // k is the status text from the dialog's combo and k1 is the frozen-column count; both
            // are passed to the shared grid formatter.
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, k, k1);
            // Counts are refreshed only after the grid has been formatted, because GraphLine looks
            // up column indexes by name.
            GraphLine();

            Total();

        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Disabled first so that each enable gives exactly one reload, however long initGrid
            // and Display take.
            this.timer1.Enabled =false;
            this.initGrid();
            this.Display ();
        }

        private void tc_Click(object sender, System.EventArgs e)
        {
            this.Close ();
        }

        private void sx_Click(object sender, System.EventArgs e)
        {
            // Refresh works by starting timer1, so the layout is rebuilt and the last query,
            // including sDlgWhere, runs again.
            timer1.Enabled=true;
            
        }

        private void dj_Click(object sender, System.EventArgs e)
        {
            this.Sub_ShowBill();
        }

        /// <summary>
        /// Loads the selected bill and opens it in edit mode; if the editor reports a change, the
        /// user may choose to reload the list.
        /// </summary>
        private void Sub_ShowBill()
        {
            long lFID = 0;
            if (grdMain.CurrentRow == null) return;

            // The cell value is converted with isLong, so an empty or non-numeric hmainid gives 0
            // and the method stops on the next line.
            lFID =Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lFID == 0) return;

            DAL.ClsSc_StationInBill oBill = new DAL.ClsSc_StationInBill();
            // ShowBill fills oBill from the database; false means the id has no bill, and the else
            // branch shows "not found".
            bool ok = oBill.ShowBill(lFID, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (ok)
            {
                oFrm = new Sc_StationInBill();
                oFrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit; //设置单据为修改状位
                // The editor gets the loaded bill object itself as BillOld, together with the Edit
                // status set just above.
                oFrm.BillOld = oBill;
                oFrm.ShowDialog();
                if (oFrm.BillChange)
                {
                    if (MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // The refresh is deferred to timer1 rather than run here, the same path
                        // the refresh button uses.
                        timer1.Enabled = true;
                    }
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");

            }
            oBill = null;
        }

        //获取指定列
        private int Fun_GetCol(string sCol)
        {
            // Returns the index of the named column in grdMain; every row action uses it to read
            // cells by column name.
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        

        private void MES_StationInBillList_Load(object sender, System.EventArgs e)
        {
            // Creates the dialog up front so that Display and GraphLine have a condition object
            // even before the user has opened a query.
            this.frmCondition = new frmBillQueryCondition_New();
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();
            
        }

        private void grdMain_DblClick(object sender, System.EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// Opens a fresh filter dialog and requeries at once on OK; unlike the timer path, it does
        /// not rebuild the grid layout first.
        /// </summary>
        private void cx_Click(object sender, System.EventArgs e)
        {
            this.frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, this.ViewName, this.Name);
            frmCondition.ShowDialog();
            // Tag holds "OK" only if the dialog sets it; SetCondition first resets it to "", so
            // closing any other way skips the query.
            if (this.frmCondition.Tag.ToString() == "OK")
            {
                this.Display();
            }

            
        }
        /// <summary>
        /// Prepares a new condition dialog with the view and the module name; it must be called
        /// before ShowDialog so the dialog knows what to query.
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        /// <summary>
        /// The xz button is hidden in the designer; when used, it opens an empty bill form and does
        /// not refresh the list afterwards.
        /// </summary>
        private void xz_Click(object sender, System.EventArgs e)
        {
            

            oFrm = new Sc_StationInBill();
            oFrm.ShowDialog();
        }

        private void sc_Click(object sender, System.EventArgs e)
        {
            Sub_DeleteBill();
        }
        /// <summary>
        /// Deletion steps in order: permission, selected row, reload the bill, confirm, owner
        /// check, related-document check, checked-status check, delete, then requery.
        /// </summary>
        private void Sub_DeleteBill()
        {
            //权限控制
            if (!ClsPub.Security_Log(ModRightNameDelete, EnumPub.EnumIsFalse.Flase, true, ClsPub.CurUserName))
            {
                return;
            }

            long lFID = 0;
            if (grdMain.CurrentRow == null) return;

            lFID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lFID == 0) return;

            DAL.ClsSc_StationInBill oBill = new DAL.ClsSc_StationInBill();
            bool ok = oBill.ShowBill(lFID, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (ok)
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                   
                    // Only the bill's maker, or a user named exactly "admin" or "Admin", may go on
                    // past this point.
                    if ( oBill.omodel.HMaker != Pub_Class.ClsPub.CurUserName &&
                        (ClsPub.CurUserName !="admin" && ClsPub.CurUserName !="Admin"))
                    {
                        MessageBox.Show("只能删除本人的单据！", "提示");
                        return;

                    }
                    SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
                    // Single quotes in the bill number are doubled before it is placed inside the
                    // quoted exec string.
                    string sBillNo = ClsPub.isStrNull(oBill.omodel.HBillNo).Replace("'", "''");
                    // The procedure reports in its first row whether other documents block the
                    // deletion.
                    DataSet dsCtrl = oCn.RunProcReturn("exec h_p_MES_StationInBill_DelCtrl  '" + sBillNo + "'", "h_p_MES_StationInBill_DelCtrl");
                    if (dsCtrl == null)
                    {
                        MessageBox.Show("判断关联失败!");
                        return;
                    }
                    // For a first row such as (2, "message"), the message in column 1 is shown and
                    // deletion stops; no rows, or any other first value, lets it continue.
                    if (dsCtrl.Tables[0].Rows.Count > 0 && ClsPub.isInt(dsCtrl.Tables[0].Rows[0][0]) == 2)
                    {
                        MessageBox.Show(ClsPub.isStrNull(dsCtrl.Tables[0].Rows[0][1]));
                        return;
                    }

                    // A non-empty HChecker marks the bill as checked, and checked bills are
                    // refused here.
                    if (oBill.omodel.HChecker !="" )
                    {
                        MessageBox.Show("单据已经审核,不能删除！", "提示");
                    }
                    else
                    {
                    string sLogInfo = "删除进站单：" + oBill.omodel.HBillNo;
                    // Deletion is keyed by the bill's internal id plus the process-exchange id and
                    // entry id it refers to; on failure, the reason in sExeReturnInfo is shown.
                    if (!oBill.DeleteBill(oBill.omodel.HInterID, oBill.omodel.HProcExchInterID, oBill.omodel.HProcExchEntryID, ref Pub_Class.ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    }
                    else
                    {
                        // A successful delete requeries right away with the current filters, so
                        // the deleted row disappears.
                        this.Display();
                    }
                    }
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }

        /// <summary>
        /// Startup filter prompt: a new dialog is shown and, on OK, timer1 loads the data; on
        /// cancel the grid stays empty until the user queries.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            timer2.Enabled = false;
            this.frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, this.ViewName, this.Name);
            frmCondition.ShowDialog();
            if (this.frmCondition.Tag.ToString() == "OK")
            {
                timer1.Enabled = true;
            }

        }

        private void bclk_Click(object sender, System.EventArgs e)
        {
            // Saves the current column layout under this form's Name, which initGrid and
            // DisplayGrid read later.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        //统计已查询的单据数和记录数
        private void GraphLine()
        {
            // Column indexes for the bill id and the entry id let the helper tell bills apart from
            // their detail rows.
            int hmainid = Fun_GetCol("hmainid");
            int hsubid = Fun_GetCol("hsubid");
            string hstatus = frmCondition.cmbHComplete.Text;
            long q=0;
            // The helper writes the number of distinct bills into q through ref; q starts at 0.
            Xt_BaseBillFun.GraphLine(this.grdMain, hmainid, hsubid, hstatus,ref q);
            this.lbldj.Text = "查询出 " + q.ToString() + " 张单据";
            // The record count is the grid's RowCount, so it can be larger than the bill count
            // when a bill has several rows.
            this.lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }


        private void sh_Click(object sender, System.EventArgs e)
        {
            Sub_CheckBill();
            
        }

        /// <summary>
        /// Checks the selected bill after verifying permission, existence and that it is not yet
        /// checked. The sh button is hidden in the designer, and on success the grid is not
        /// requeried.
        /// </summary>
        private void Sub_CheckBill()
        {
            //权限控制
            if (!ClsPub.Security_Log(ModRightNameCheck, EnumPub.EnumIsFalse.Flase, true, ClsPub.CurUserName))
            {
                return;
            }

            //先判断选择的是那一行
            long lFID = 0;
            if (grdMain.CurrentRow == null) return;
            //获取用户选择的ID
            lFID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lFID == 0) return;

            //再判断单据是否存在
            DAL.ClsSc_StationInBill oBill = new DAL.ClsSc_StationInBill();
            if (oBill.ShowBill(lFID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                // Trim treats a checker name made only of spaces as not checked.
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

            //审核
            bool ok = oBill.CheckBill(lFID, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (ok)
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Mirror of Sub_CheckBill: the same permission, but it needs the bill to be checked and
        /// calls AbandonCheck instead. The qsh button is hidden in the designer.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            //权限控制
            if (!ClsPub.Security_Log(ModRightNameCheck, EnumPub.EnumIsFalse.Flase, true, ClsPub.CurUserName))
            {
                return;
            }

            //先判断选择的是那一行
            long lFID = 0;
            if (grdMain.CurrentRow == null) return;
            //获取用户选择的ID
            lFID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lFID == 0) return;

            //再判断单据是否存在
            DAL.ClsSc_StationInBill oBill = new DAL.ClsSc_StationInBill();
            if (oBill.ShowBill(lFID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                // An empty or blank HChecker means there is nothing to uncheck, so the call is
                // skipped.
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

            //反审核
            bool ok = oBill.AbandonCheck(lFID, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (ok)
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void qsh_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonCheck();
            
        }

        /// <summary>
        /// 加载内存表数据
        /// </summary>
        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        /// <summary>
        /// Printing: the user picks a template for this module, then a new report is built from it
        /// and previewed. The yl button is hidden in the designer.
        /// </summary>
        private void yl_Click(object sender, System.EventArgs e)
        {
            //打开报表模板
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            //打印
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            // Templates are .grf files under the PrintTmp folder of the application path, named by
            // the user's choice.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // The handler is attached before PrintPreview, because the preview raises FetchRecord
            // to pull in rows.
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        ///将内存表数据填充到报表中
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            // Copies the grid's rows into the report, passing the index of the HMaterID column to
            // the shared filler.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, Fun_GetCol("HMaterID"));
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint of grdMain, so the shared drawing helper is called each time
            // the grid is redrawn.
            GraphicsGrid();
        }

        /// <summary>
        /// Recomputes the summary row for the current main grid; with no rows or no columns it
        /// clears grdSum instead.
        /// </summary>
        private void Total()  //绑定要统计的行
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
            // Column widths also drive the summary grid's layout, so it is recalculated when a
            // width changes.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
           
        }

        private void dc_Click(object sender, System.EventArgs e)
        {
            // The dc button writes the grid through the local tab-separated exporter; the
            // drop-down menu items use the shared Gy_BaseFun exporters instead.
            DataGridViewToExcel2();


        }
        
        /// <summary>
        /// Quick-filter clause built by Sub_FastQuery. It stays set between queries, so later
        /// Display calls, including refresh and the requery after delete, keep applying it.
        /// </summary>
        public string sDlgWhere= "";

        private void txtHBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Sub_FastQuery();

            }
        }
        /// <summary>
        /// Builds AND clauses with LIKE '%text%' from the three quick-filter boxes and requeries.
        /// Empty boxes add nothing, so clearing all three and pressing Enter removes the quick
        /// filter.
        /// </summary>
        private void Sub_FastQuery()
        {
            string sWhere = "";
            if (txtHBillNo.Text.Trim() != "")
            {
                // For the input A'1 this adds " and 流转卡号 like '%A''1%'", because the single quote
                // is doubled.
                sWhere = sWhere + " and 流转卡号 like '%" + txtHBillNo.Text.Replace("'", "''") + "%'";
            }

            if (txtHCenterID.Text.Trim() != "")
            {
                // The work-center text matches either the name column or the code column.
                sWhere = sWhere + " and (工作中心 like '%" + txtHCenterID.Text.Replace("'", "''") + "%' or 工作中心代码 like '%" + txtHCenterID.Text.Replace("'", "''") + "%')";
            }

            if (txtHOrderProcNO.Text.Trim() != "")
            {
                 sWhere = sWhere + " and (订单跟踪号 like '%" + txtHOrderProcNO.Text.Replace("'", "''") + "%') ";
            }

            sDlgWhere = sWhere;
            Display();
        }
        /// <summary>
        /// 打开工作表到Excel
        /// </summary>
        private void DataGridViewToExcel2()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            // The file gets an .xls extension, but the content written below is tab-separated
            // text.
            dlg.Filter = "Execl文件(*.xls)|*.xls";//设置要导出的文件的类型
            dlg.FilterIndex = 0;//设置默认文件类型显示顺序
            dlg.RestoreDirectory = true;//保存对话框是否记忆上次打开的目录
            dlg.CreatePrompt = true;//询问是否要创建一个文件
            dlg.Title = "数据视图导出EXCEL文件";//设置文件对话框标题
            dlg.ShowDialog();//显示文件对话框
            //如果没有填写文件名则返回
            if (dlg.FileName == "")
                return;
            //打开用户要保存的文件
            Stream myStream;
            myStream = dlg.OpenFile();
            // Text is written with the GB2312 code page, so the Chinese headers and values are
            // encoded for that code page.
            StreamWriter stmWriter = new StreamWriter(myStream, System.Text.Encoding.GetEncoding("gb2312"));

            //获取开始时间 
            DateTime now = DateTime.Now;
            string strLine = "";
            try
            {
                //写标题行
                for (int i = 0; i < grdMain.ColumnCount; i++)
                {
                    if (i > 0)
                    {
                        strLine = strLine + "\t";
                    }
                    // The first line holds the header texts, separated by tabs and with no tab
                    // before the first column.
                    strLine = strLine + grdMain.Columns[i].HeaderText;
                }
                stmWriter.WriteLine(strLine);

                //写内容

                for (int j = 0; j < grdMain.Rows.Count; j++)
                {
                    string strLine2 = "";
                    for (int k = 0; k < grdMain.Columns.Count; k++)
                    {
                        if (k > 0)
                        {
                            strLine2 = strLine2 + "\t";
                        }
                        // A null cell is written as an empty field, so every row keeps the same
                        // number of tabs as the header.
                        if (grdMain.Rows[j].Cells[k].Value == null)
                        {
                            strLine2 = strLine2 + System.String.Empty;
                        }
                        else
                        {
                            strLine2 = strLine2 + grdMain.Rows[j].Cells[k].Value.ToString();
                        }
                    }
                    stmWriter.WriteLine(strLine2);
                }
                stmWriter.Close();
                myStream.Close();
            }
            catch (Exception exp)
            {
                // Any write error is shown as a message; the finally block still closes the writer
                // and the stream, and the timing message below is still shown.
                MessageBox.Show(exp.Message);
            }
            finally
            {
                stmWriter.Close();
                myStream.Close();
            }

            // Reports the elapsed milliseconds since the 'now' value taken before the header row
            // was written.
            MessageBox.Show("将此工作表导出为excel共耗时：" + ((TimeSpan)(System.DateTime.Now - now)).TotalMilliseconds + "毫秒");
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
            // Only horizontal scrolling moves the columns, so only that direction recalculates the
            // summary row.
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

        private void eXCELToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The export title is the form's Text, which the Load handler sets to ModCaption.
            DBUtility.Gy_BaseFun.DataToExcel(Text, grdMain);
        }

        private void cSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataGridViewToExcel2(this.grdMain, this.Text, this.Text);
        }

        /// <summary>
        /// Opens a first-piece inspection form in Copy status, seeded with the selected row's ids,
        /// bill type and bill number. It is guarded by the delete permission.
        /// </summary>
        private void fsqc_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ClsPub.Security_Log(ModRightNameDelete, EnumPub.EnumIsFalse.Flase, true, ClsPub.CurUserName))
                {
                    return;
                }

                long lFID = 0;
                if (grdMain.CurrentRow == null)
                {
                    MessageBox.Show("请选择一行");
                    return;
                }
                QC_FirstPieceCheckBill oBill = new QC_FirstPieceCheckBill();
                // If any of the named columns is missing, the exception is caught below and
                // reported as a failure to read the source bill.
                oBill.HSourceInterID_Main = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
                oBill.HSourceEntryID_Main = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hsubid")].Value);
                oBill.HSourceBillType_Main = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hbilltype")].Value);
                oBill.HSourceBillNo_Main = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单据号")].Value);
                oBill.BillStatus = ClsPub.Enum_BillStatus.Copy;
                oBill.ShowDialog();
            }
            catch (Exception ee)
            {
                MessageBox.Show("获取源单信息失败！" + ee.Message);
            }
        }

        private System.Windows.Forms.ToolStripButton dc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHCenterID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtHOrderProcNO;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem eXCELToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton fsqc;
        #region 
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, which owns timer1 and timer2, when the form
        /// is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout: the toolbar and the filter panel are docked at the top, grdSum at the
        /// bottom and grdMain fills the rest; grdPrint is a tiny hidden grid. Here timer2 is
        /// enabled and the Load, grid and key handlers are wired.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MES_StationInBillList));
            this.pPic = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHOrderProcNO = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHCenterID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbljl = new System.Windows.Forms.Label();
            this.lbldj = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.eXCELToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.sx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.dj = new System.Windows.Forms.ToolStripButton();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.fsqc = new System.Windows.Forms.ToolStripButton();
            this.pPic.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.SuspendLayout();
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.label3);
            this.pPic.Controls.Add(this.txtHOrderProcNO);
            this.pPic.Controls.Add(this.label2);
            this.pPic.Controls.Add(this.txtHCenterID);
            this.pPic.Controls.Add(this.label1);
            this.pPic.Controls.Add(this.txtHBillNo);
            this.pPic.Controls.Add(this.panel1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 62);
            this.pPic.Margin = new System.Windows.Forms.Padding(4);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1525, 66);
            this.pPic.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(303, 19);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 15);
            this.label3.TabIndex = 14;
            this.label3.Text = "订单跟踪号：";
            // 
            // txtHOrderProcNO
            // 
            this.txtHOrderProcNO.Location = new System.Drawing.Point(407, 14);
            this.txtHOrderProcNO.Margin = new System.Windows.Forms.Padding(4);
            this.txtHOrderProcNO.Name = "txtHOrderProcNO";
            this.txtHOrderProcNO.Size = new System.Drawing.Size(153, 25);
            this.txtHOrderProcNO.TabIndex = 15;
            this.txtHOrderProcNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHOrderProcNO_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(565, 19);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.label2.TabIndex = 12;
            this.label2.Text = "工作中心：";
            // 
            // txtHCenterID
            // 
            this.txtHCenterID.Location = new System.Drawing.Point(660, 15);
            this.txtHCenterID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHCenterID.Name = "txtHCenterID";
            this.txtHCenterID.Size = new System.Drawing.Size(188, 25);
            this.txtHCenterID.TabIndex = 13;
            this.txtHCenterID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHCenterID_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(872, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "流转卡号：";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.Location = new System.Drawing.Point(959, 17);
            this.txtHBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(208, 25);
            this.txtHBillNo.TabIndex = 11;
            this.txtHBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHBillNo_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1281, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(244, 66);
            this.panel1.TabIndex = 7;
            // 
            // lbljl
            // 
            this.lbljl.AutoSize = true;
            this.lbljl.Location = new System.Drawing.Point(32, 38);
            this.lbljl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbljl.Name = "lbljl";
            this.lbljl.Size = new System.Drawing.Size(15, 15);
            this.lbljl.TabIndex = 1;
            this.lbljl.Text = " ";
            // 
            // lbldj
            // 
            this.lbldj.AutoSize = true;
            this.lbldj.Location = new System.Drawing.Point(32, 15);
            this.lbldj.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldj.Name = "lbldj";
            this.lbldj.Size = new System.Drawing.Size(0, 15);
            this.lbldj.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(16, 19);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(180, 27);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "进站扫描列表";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.dc,
            this.yl,
            this.toolStripSeparator2,
            this.cx,
            this.sx,
            this.toolStripSeparator1,
            this.xz,
            this.dj,
            this.sc,
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
            this.fsqc,
            this.toolStripSeparator4,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator9,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator8});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1525, 62);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eXCELToolStripMenuItem,
            this.cSVToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(53, 59);
            this.toolStripDropDownButton1.Text = "引出";
            this.toolStripDropDownButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // eXCELToolStripMenuItem
            // 
            this.eXCELToolStripMenuItem.Name = "eXCELToolStripMenuItem";
            this.eXCELToolStripMenuItem.Size = new System.Drawing.Size(136, 26);
            this.eXCELToolStripMenuItem.Text = "EXCEL";
            this.eXCELToolStripMenuItem.Click += new System.EventHandler(this.eXCELToolStripMenuItem_Click);
            // 
            // cSVToolStripMenuItem
            // 
            this.cSVToolStripMenuItem.Name = "cSVToolStripMenuItem";
            this.cSVToolStripMenuItem.Size = new System.Drawing.Size(136, 26);
            this.cSVToolStripMenuItem.Text = "CSV";
            this.cSVToolStripMenuItem.Click += new System.EventHandler(this.cSVToolStripMenuItem_Click);
            // 
            // dc
            // 
            this.dc.AutoSize = false;
            this.dc.Image = ((System.Drawing.Image)(resources.GetObject("dc.Image")));
            this.dc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dc.ImageTransparentColor = System.Drawing.Color.White;
            this.dc.Name = "dc";
            this.dc.Size = new System.Drawing.Size(36, 47);
            this.dc.Text = "引出";
            this.dc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dc.Click += new System.EventHandler(this.dc_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(36, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Visible = false;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 62);
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((System.Drawing.Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = System.Drawing.Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(36, 47);
            this.cx.Text = "查询";
            this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cx.Click += new System.EventHandler(this.cx_Click);
            // 
            // sx
            // 
            this.sx.AutoSize = false;
            this.sx.Image = ((System.Drawing.Image)(resources.GetObject("sx.Image")));
            this.sx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sx.Name = "sx";
            this.sx.Size = new System.Drawing.Size(36, 47);
            this.sx.Text = "刷新";
            this.sx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sx.Click += new System.EventHandler(this.sx_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 62);
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ((System.Drawing.Image)(resources.GetObject("xz.Image")));
            this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xz.Name = "xz";
            this.xz.Size = new System.Drawing.Size(36, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Visible = false;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // dj
            // 
            this.dj.AutoSize = false;
            this.dj.Image = ((System.Drawing.Image)(resources.GetObject("dj.Image")));
            this.dj.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dj.ImageTransparentColor = System.Drawing.Color.White;
            this.dj.Name = "dj";
            this.dj.Size = new System.Drawing.Size(36, 47);
            this.dj.Text = "单据";
            this.dj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dj.Click += new System.EventHandler(this.dj_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(36, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Click += new System.EventHandler(this.sc_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 62);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = ((System.Drawing.Image)(resources.GetObject("sh.Image")));
            this.sh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new System.Drawing.Size(36, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sh.Visible = false;
            this.sh.Click += new System.EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = ((System.Drawing.Image)(resources.GetObject("qsh.Image")));
            this.qsh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new System.Drawing.Size(36, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qsh.Visible = false;
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 62);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(36, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 62);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 62);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(73, 59);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 62);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(73, 59);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 62);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 128);
            this.grdMain.Margin = new System.Windows.Forms.Padding(4);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 51;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1525, 512);
            this.grdMain.TabIndex = 19;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DblClick);
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(1029, 182);
            this.grdPrint.Margin = new System.Windows.Forms.Padding(4);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowHeadersWidth = 51;
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(33, 30);
            this.grdPrint.TabIndex = 8;
            this.grdPrint.Visible = false;
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(0, 640);
            this.grdSum.Margin = new System.Windows.Forms.Padding(4);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowHeadersWidth = 51;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1525, 24);
            this.grdSum.TabIndex = 47;
            // 
            // fsqc
            // 
            this.fsqc.AutoSize = false;
            this.fsqc.Image = ((System.Drawing.Image)(resources.GetObject("fsqc.Image")));
            this.fsqc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fsqc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fsqc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fsqc.Name = "fsqc";
            this.fsqc.Size = new System.Drawing.Size(36, 47);
            this.fsqc.Text = "首件";
            this.fsqc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fsqc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fsqc.Click += new System.EventHandler(this.fsqc_Click);
            // 
            // MES_StationInBillList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1525, 664);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MES_StationInBillList";
            this.Text = "进站扫描列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MES_StationInBillList_Load);
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
