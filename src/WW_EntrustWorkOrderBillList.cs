/*
 * Shows bills from a database view in a read-only grid with a totals row below it. From that grid
 * the user can open, delete, check and uncheck, close and reopen, void and unvoid, export and
 * print the selected bill. Loading runs on timers: timer2 starts enabled and fires once, either
 * showing the query-condition dialog or skipping it when sDlgWhere is already set, and then timer1
 * fires once to set up the columns and call Display. Display builds its SQL from either the
 * dialog's SqlStr or the quick-query fragment in sDlgWhere, binds the result, then marks bill
 * boundaries and totals. Each bill action reads the hmainid cell of the current row, calls the
 * data class, and reports failures through the shared ClsPub.sExeReturnInfo.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using SQLHelper;
using Pub_Control;
using gregn6Lib;

namespace WorkM
{
    public partial class WW_EntrustWorkOrderBillList : Form
    {

       

        #region 变量定义区

        /// <summary>
        /// Created in Load and replaced each time a query dialog opens. Display and GraphLine read
        /// its SqlStr, its frozen-column box and its completion combo, so it must exist before
        /// either of them runs.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// The view passed to the query dialog and used as the result table name. The quick-query
        /// branch of Display writes the same view name as a literal, so a rename has to change both
        /// places.
        /// </summary>
        private const string ViewName = "h_v_WW_EntrustWorkOrderBillList";

        /// <summary>
        /// The bill name handed to the print-template dialog by set_Click, dy_Click and yl_Click.
        /// </summary>
        public const string ModName = "1602";
        public string ModCaption = "委外加工单列表";
        /// <summary>
        /// Permission keys for ClsPub.Security_Log. The Check key guards both check and uncheck,
        /// the Close key guards close and reopen, and the Delete key guards delete, void and
        /// unvoid.
        /// </summary>
        public const string ModRightName = "WW_EntrustWorkOrderBill";
        public const string ModRightNameEdit = "WW_EntrustWorkOrderBill_Edit";
        public const string ModRightNameCheck = "WW_EntrustWorkOrderBill_Check";
        public const string ModRightNameClose = "WW_EntrustWorkOrderBill_Close";
        public const string ModRightNameDelete = "WW_EntrustWorkOrderBill_Delete";
        public const string ModRightNameMoney = "WW_EntrustWorkOrderBill_Money";
        public const string ModRightNameQty = "WW_EntrustWorkOrderBill_Qty";

        /// <summary>
        /// Each bill action below declares its own local instance with this same name, which hides
        /// this field inside those methods.
        /// </summary>
        private DAL.ClsWW_EntrustWorkOrderBill oBill = new DAL.ClsWW_EntrustWorkOrderBill();
        /// <summary>
        /// Holds the bill form opened last by Sub_ShowBill or xz_Click. Sub_ShowBill reads its
        /// BillChange after the dialog closes.
        /// </summary>
        public WW_EntrustWorkOrderBill oFrm;
        /// <summary>
        /// Recreated by Sub_SetReport for every print or preview. ReportFetchRecordByDataTable
        /// fills whichever instance is current.
        /// </summary>
        private gregn6Lib.GridppReport Report;


      

        /// <summary>
        /// A where fragment in which every condition starts with " and". While it is non-empty,
        /// Display ignores the dialog SQL and timer2 skips the dialog. Being public, it can be set
        /// before the form is shown.
        /// </summary>
        public string sDlgWhere = "";

        /// <summary>
        /// Load wires this to grdMain and grdSum, Display tells it which columns to total, and
        /// Total asks it to recompute.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();

        #endregion

        #region 公共属性和方法区
        #endregion

        #region 窗体事件区

        public WW_EntrustWorkOrderBillList()
        {
            InitializeComponent();
        }

        #endregion

        #region 自定义功能区
        /// <summary>
        /// 初始化网格列
        /// </summary>
        private void initGrid()
        {
            // The layout is keyed by the form's Name, the same key that SaveGrid and
            // DefaultGridView use in bclk_Click and mrlk_Click.
            Xt_BaseBillFun.initGridList(grdMain, Name);
        }

       

        /// <summary>
        /// 显示单据列表
        /// </summary>
        private void Display()
        {
            ClsCN oCN = new ClsCN();
            System.Data.DataSet v_Ds;
            String strsql = "";
            String Sub_Str = "";
            // Fills Sub_Str by ref with a fragment that both branches below append before their
            // order clause.
            Xt_BaseBillFun.Sub_SQLWhere(ref Sub_Str);
            // An empty sDlgWhere means the dialog's SQL is used. Otherwise the view is queried
            // with "Where 1=1" so that every fragment can start with " and". For example, a bill
            // number of A1 gives "... Where 1=1 <Sub_Str> and 单据号 like '%A1%' order by 单据号
            // desc,hsubid".
            if (sDlgWhere == "")
            {   //是 用-1查询出全部的数据,则只能取条件形成的sql语句
                // With no dialog SQL there is nothing to run, so the grid keeps its previous rows.
                if (frmCondition.SqlStr.Trim().Length == 0)
                    return;
                // Sorting by bill number descending and then by hsubid keeps all rows of one bill
                // together before GraphLine marks boundaries using the hmainid and hsubid columns.
                strsql = frmCondition.SqlStr + Sub_Str + " order by  单据号 desc,hsubid  ";

            }
            else
            {
                //否 主要应用于整理单下查单据列表
                strsql = "Select * from h_v_WW_EntrustWorkOrderBillList Where 1=1 " + Sub_Str + sDlgWhere + " order by 单据号 desc,hsubid  ";

            }

            // The error text comes back through the shared ClsPub.sExeReturnInfo and is shown only
            // when the data set is null.
            v_Ds = oCN.RunProcReturn(strsql, ViewName, ref ClsPub.sExeReturnInfo);//取单据头表

            if (v_Ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Freezing left from the previous display is cleared before rebinding. DisplayGrid
            // applies the new frozen count afterwards.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);
            grdMain.DataSource = v_Ds.Tables[0].DefaultView;

            string sTotalCol = "";
            sTotalCol = Gy_BaseFun.GetTotalCols(v_Ds);
            // GetTotalCols returns one comma-separated string. For example, "A,B" splits into two
            // entries for BuildTotalCols, while an empty string yields a single empty entry.
            string[] _sTotalCol = sTotalCol.Split(System.Convert.ToChar(","));
            oSumGrid.BuildTotalCols(_sTotalCol);

            //是否要冻结前几列
            int iFrozenCol = 0;
            // The number of leading columns to freeze, read from the dialog's text box.
            iFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            //显示批次的灰线条
            string sComplete;
            sComplete = frmCondition.cmbHComplete.Text;  //1关闭 2完结 3作废
            // Applies the layout saved for this form Name together with the dialog's status text
            // and the freeze count.
            Xt_BaseBillFun.DisplayGrid(grdMain, Name, sComplete, iFrozenCol);

            // Bill separators and counts are drawn first and totals second, both after the new
            // data is bound.
            GraphLine();
            Total();
        }



        //摘要:
        //     单据列表显示
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is one-shot: it switches itself off first, so each enable produces exactly
            // one reload. sx_Click, Sub_ShowBill and timer2 enable it to request one.
            timer1.Enabled = false;
            initGrid();
            Display();

        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 刷新单据列表
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            // The reload is deferred to timer1's next tick instead of calling Display here.
            timer1.Enabled = true;
        }

        #region 单据处理


        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// 显示单据并相应的处理
        /// </summary>
        private void Sub_ShowBill()
        {
            Int64 hMainID = 0;
            if (grdMain.CurrentRow == null) return;
            // The key is read from the current row's hmainid column, found by header name, so the
            // column's position in the grid does not matter.
            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            // A zero key is treated as no bill, and the method returns without a message.
            if (hMainID == 0) return;

            DAL.ClsWW_EntrustWorkOrderBill oBill = new DAL.ClsWW_EntrustWorkOrderBill();
            // ShowBill loads the bill by key and signals a missing bill through its return value.
            if (oBill.ShowBill(hMainID, ref ClsPub.sExeReturnInfo))
            {
                oFrm = new WW_EntrustWorkOrderBill();
                oFrm.BillStatus = ClsPub.Enum_BillStatus.Browse;
                oFrm.BillOld = oBill;
                // Modal, in Browse mode with the loaded bill, so the list waits here until the
                // form closes.
                oFrm.ShowDialog();

                // The list reloads only when the bill form reports a change and the user confirms;
                // re-enabling timer1 then triggers the reload.
                if (oFrm.BillChange)
                {
                    if (MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        //重启动定时器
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



        private int Fun_GetCol(string sCol)
        {
            // Resolves a column index by header name through the shared helper. It is used for
            // hmainid and hsubid.
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        /// <summary>
        /// 单据列表加载事件
        /// </summary>
        private void WW_EntrustWorkOrderBillList_Load(object sender, EventArgs e)
        {
            // Created here so Display and GraphLine have a dialog to read even when timer2 skips
            // showing one because sDlgWhere is preset.
            frmCondition = new frmBillQueryCondition_New();

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            // Total relies on this wiring between the sum helper and the two grids.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            // Only the columns are set up here; the data arrives later through timer2 and timer1.
            initGrid();
        }


        /// <summary>
        /// 网格列双击事件
        /// </summary>
        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }
        #endregion

        #region 单据查询
        /// <summary>
        /// 查询单据列表
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {

            frmCondition = new frmBillQueryCondition_New();

            // SetCondition blanks Tag and sets the view and module name before the dialog is
            // shown.
            SetCondition(frmCondition, ViewName, Name);

            frmCondition.ShowDialog();

            // Only a Tag of "OK" reloads. While sDlgWhere is non-empty, Display still uses the
            // quick-query fragment and not this dialog's SQL.
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }

        }
        /// <summary>
        /// 设置那个视图显示,列表的Name
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            // Tag starts empty, so afterwards only a value of "OK" set by the dialog makes the
            // caller reload.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        #endregion

        #region 单据新增删除
        private void xz_Click(object sender, EventArgs e)
        {
            oFrm = new WW_EntrustWorkOrderBill();
            // The new bill form opens modally, and the list is not reloaded afterwards.
            oFrm.ShowDialog();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// 删除单据相关功能处理
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Without the Delete permission the method returns at once.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
                return;
            Int64 hMainID = 0;
            if (grdMain.CurrentRow == null) return;
            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainID == 0) return;

            DAL.ClsWW_EntrustWorkOrderBill oBill = new DAL.ClsWW_EntrustWorkOrderBill();
            if (oBill.ShowBill(hMainID, ref ClsPub.sExeReturnInfo))
            {
                // A status above 1, or any non-empty checker name, stops the deletion before the
                // confirmation prompt.
                if (oBill.omodel.HBillStatus > 1)
                {
                    MessageBox.Show("单据当前处于不能删除状态,不能删除！", "提示");
                    return;
                }
                if (oBill.omodel.HChecker != "")
                {
                    MessageBox.Show("单据已经审核,不能删除！", "提示");
                    return;
                }
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {

                    // Deletes by the loaded model's HInterID and, on success, reloads the list
                    // directly instead of through timer1.
                    if (!oBill.DeleteBill(oBill.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    else
                    {
                        /////刷新单据列表
                        Display();
                    }


                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
        }







        #endregion

        #endregion

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            // Runs once at startup. A preset sDlgWhere goes straight to loading; otherwise the
            // dialog must return OK first, and without OK the grid keeps only its columns.
            if (sDlgWhere == "")
            {
                frmCondition = new frmBillQueryCondition_New();

                SetCondition(frmCondition, ViewName, Name);

                frmCondition.ShowDialog();

                if (frmCondition.Tag.ToString() == "OK")
                {
                    timer1.Enabled = true;
                }
            }
            else
            {
                timer1.Enabled = true;
            }

        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves the current column widths under the form's Name; mrlk_Click restores the
            // default layout under the same key.
            Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, Name);
        }

        /// <summary>
        /// 标记单据分隔线并显示单据数和记录数
        /// </summary>
        private void GraphLine()
        {
            int iCol_hmainid = Fun_GetCol("hmainid");//要更改的行号
            int iCol_hsubid = Fun_GetCol("hsubid");
            string iBillStatus = frmCondition.cmbHComplete.Text;
            long rowcount = 0;
            // The helper marks the boundaries between bills in the grid and returns, through
            // rowcount, the count shown in lbldj.
            Xt_BaseBillFun.GraphLine(grdMain, iCol_hmainid, iCol_hsubid, iBillStatus, ref rowcount);

            lbldj.Text = "查询出 " + rowcount.ToString() + " 张单据";
            // lbljl counts grid rows, so every line of a bill is counted separately.
            lbljl.Text = "共有 " + grdMain.RowCount .ToString() + " 条记录";


        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// 单据审核
        /// </summary>
        private void Sub_CheckBill()
        {
            // Checking is refused when the bill already has a checker, closer or voider name, with
            // surrounding blanks trimmed.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
                return;
            Int64 hMainID = 0;

            if (grdMain.CurrentRow == null) return;
            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainID == 0) return;

            DAL.ClsWW_EntrustWorkOrderBill oBill = new DAL.ClsWW_EntrustWorkOrderBill();
            if (oBill.ShowBill(hMainID, ref ClsPub.sExeReturnInfo))
            {
                // A checker name made only of spaces trims to empty, so the bill counts as
                // unchecked.
                if (oBill.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
                if (oBill.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }
                if (oBill.omodel.HDeleteMan.Trim() != "")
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

            // Runs only after the load succeeded and all three guards passed. The grid is not
            // reloaded afterwards, so the new status shows only after a refresh.
            if (oBill.CheckBill(hMainID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 单据反审核
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
                return;
            Int64 hMainID = 0;

            if (grdMain.CurrentRow == null) return;
            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainID == 0) return;

            DAL.ClsWW_EntrustWorkOrderBill oBill = new DAL.ClsWW_EntrustWorkOrderBill();
            if (oBill.ShowBill(hMainID, ref ClsPub.sExeReturnInfo))
            {
                // Mirror of checking: a checker name is required, and the same closed and voided
                // guards apply.
                if (oBill.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
                if (oBill.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }
                if (oBill.omodel.HDeleteMan.Trim() != "")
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

            // As with checking, the grid is not reloaded after this call.
            if (oBill.AbandonCheck(hMainID, ref ClsPub.sExeReturnInfo))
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
        /// <summary>
        /// 网格绘制
        /// </summary>
        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Custom grid drawing runs on every Paint of grdMain.
            GraphicsGrid();
        }

        private void Total()
        {
            // With no rows or no columns, the totals are skipped and the sum grid keeps what it
            // last showed.
            if (grdMain.Rows.Count == 0 || grdMain.ColumnCount == 0)
            {
            }
            else
            {
                // SetGridsum is called before Total on every recompute.
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Totals are recomputed after every column resize and every cell mouse-up as well as
            // after each Display.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void dc_Click(object sender, EventArgs e)
        {
            // Exports the grid's contents, passing the form caption along.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }
        //打印设置
        //打印设置
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp FrmGy_OpenTmp = new BLL.Gy_OpenTmp();
            FrmGy_OpenTmp.sBillName = ModName;
            FrmGy_OpenTmp.sBillModel = ModCaption;
            // Only opens the template dialog; nothing is printed here.
            FrmGy_OpenTmp.ShowDialog();

        }

        //打印
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp FrmGy_OpenTmp = new BLL.Gy_OpenTmp();
            FrmGy_OpenTmp.sBillName = ModName;
            FrmGy_OpenTmp.sBillModel = ModCaption;
            FrmGy_OpenTmp.ShowDialog();

            // Only an OK result from the template dialog loads the template and prints.
            if (FrmGy_OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(FrmGy_OpenTmp.sOpenTmp);
                Report.Print(true);
            }
        }

        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp FrmGy_OpenTmp = new BLL.Gy_OpenTmp();
            FrmGy_OpenTmp.sBillName = ModName;
            FrmGy_OpenTmp.sBillModel = ModCaption;
            FrmGy_OpenTmp.ShowDialog();



            if (FrmGy_OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(FrmGy_OpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            // For example, a template named A loads from AppPath + "/PrintTmp/A.grf".
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // The handler is attached to the new instance, so the report pulls its rows through it
            // when it needs data.
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        //报表里填充数据:
        private void ReportFetchRecordByDataTable()
        {
            // Rows are copied from grdMain into the report, with the hidden grdPrint also passed
            // to the helper.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 0);
        }



        /// <summary>
        /// 单据关闭
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
                return;
            Int64 hMainID = 0;

            if (grdMain.CurrentRow == null) return;
            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainID == 0) return;

            DAL.ClsWW_EntrustWorkOrderBill oBill = new DAL.ClsWW_EntrustWorkOrderBill();

            // No bill is loaded first, so any status rule for closing is left to CloseBill, and
            // its reason is shown on failure. The grid is not reloaded.
            if (oBill.CloseBill(hMainID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("关闭成功!", "提示");
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 单据反关闭
        /// </summary>
        private void Sub_Cancel()
        {
            // Reopening is guarded by the Close key, the same key as closing.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
                return;
            Int64 hMainID = 0;

            if (grdMain.CurrentRow == null) return;
            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainID == 0) return;

            DAL.ClsWW_EntrustWorkOrderBill oBill = new DAL.ClsWW_EntrustWorkOrderBill();

            if (oBill.CancelClose(hMainID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反关闭成功!", "提示");
            }
            else
            {
                MessageBox.Show("反关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 单据作废
        /// </summary>
        private void Sub_Cancelltion()
        {
            // Voiding is guarded by the Delete key and, like closing, goes straight to the data
            // class without loading the bill.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
                return;
            Int64 hMainID = 0;

            if (grdMain.CurrentRow == null) return;
            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainID == 0) return;

            DAL.ClsWW_EntrustWorkOrderBill oBill = new DAL.ClsWW_EntrustWorkOrderBill();

            if (oBill.Cancelltion(hMainID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("作废成功!", "提示");
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 单据反作废
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Unvoiding is also guarded by the Delete key.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
                return;
            Int64 hMainID = 0;

            if (grdMain.CurrentRow == null) return;
            hMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (hMainID == 0) return;

            DAL.ClsWW_EntrustWorkOrderBill oBill = new DAL.ClsWW_EntrustWorkOrderBill();

            if (oBill.AbandonCancelltion(hMainID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反作废成功!", "提示");
            }
            else
            {
                MessageBox.Show("反作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void shc_Click(object sender, EventArgs e)
        {

        }

        private void xc_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 快速查询
        /// </summary>
        private void Sub_FastQuery()
        {
            // Each non-blank box adds one " and ... like '%text%'" condition. Single quotes are
            // doubled, so O'Neil becomes O''Neil inside the literal. A box holding only spaces is
            // skipped, but a filled box is matched with its spaces as typed.
            string sWhere = "";
            if (txtHBillNo.Text.Trim() != "")
            {
                sWhere = sWhere + " and 单据号 like '%" + txtHBillNo.Text.Replace("'", "''") + "%'";
            }
            if (txtHLotNo.Text.Trim() != "")
            {
                sWhere = sWhere + " and 流转卡号 like '%" + txtHLotNo.Text.Replace("'", "''") + "%'";
            }
            if (txtHMaterID.Text.Trim() != "")
            {
                // The product box matches either the code or the name.
                sWhere = sWhere + " and (产品代码 like '%" + txtHMaterID.Text.Replace("'", "''") + "%' or 产品名称 like '%" + txtHMaterID.Text.Replace("'", "''") + "%')";
            }
            
            if (txtHOrderProcNO.Text.Trim() != "")
            {
                sWhere = sWhere + " and 订单跟踪号 like '%" + txtHOrderProcNO.Text.Replace("'", "''") + "%'";
            }
            

            // Stored so that later reloads, from timer1 or after a delete, reuse the same filter.
            // With all four boxes blank it becomes empty, and Display goes back to the dialog SQL.
            sDlgWhere = sWhere;

            Display();

        }

        /// <summary>
        /// The drop-down menu items route to the same routines as the toolbar buttons.
        /// </summary>
        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();

        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();

        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK and the Enter key in any of the four boxes all run the same quick query.
            Sub_FastQuery();
        }

        private void txtHOrderProcNO_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers the query; other keys type normally.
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

        private void txtHBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Sub_FastQuery();
            }
        }

        private void txtHLotNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Sub_FastQuery();
            }
        }  

    }
}
