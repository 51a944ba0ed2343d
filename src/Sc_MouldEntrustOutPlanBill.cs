/*
 * Edits mould outside-processing plan bills, with the header in gbUp, detail lines in grdMain and
 * column totals in grdSum, tied together through oSumGrid once the form has loaded. BillOld is the
 * bill on screen: navigation and the check, close and void actions work on its HInterID, and then
 * Sub_ShowBill reloads it into the controls and grid. Sub_SaveBill builds BillNew from the screen
 * and inserts or updates it according to BillStatus. Sub_OperStatus turns BillStatus and the audit
 * labels into button states, and grdStatus gates grid editing and the F7 lookups. Lookup boxes
 * keep the chosen item's ID in Tag, which is what saving reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using SQLHelper;
using Pub_Class;
using DBUtility;

using DAL;
using Model;
using BLL;
using WarM;

namespace WorkM
{
    public partial class Sc_MouldEntrustOutPlanBill : Form
    {
        #region 固定代码
        /// <summary>
        /// Fixed column indices into grdMain; initGrid sets ColumnCount to 39 so that indices 0 to
        /// 38 all exist. Most looked-up items take three adjacent columns, a hidden ID, then
        /// number, then name. Sub_ShowBill, Sub_SaveBill and Sub_GridKey address cells only through
        /// these constants, so reordering them changes all three methods at once.
        /// </summary>
        public const short HTagCol = 0;
        /// <summary>
        /// Passed to oSumGrid.NoCol in the Load handler, so the sum grid helper knows which column
        /// carries the row number.
        /// </summary>
        public const short HSnoCol = 1;
        /// <summary>
        /// The material columns hold moulds: Sub_ShowBill and the F7 lookup both fill them from the
        /// mould view, and a non-zero ID here is what makes Sub_SaveBill keep a row.
        /// </summary>
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HPropertyIDCol = 6;
        public const short HPropertyNumberCol = 7;
        public const short HPropertyNameCol = 8;
        public const short HSecUnitIDCol = 9;
        public const short HSecUnitNumberCol = 10;
        public const short HSecUnitNameCol = 11;
        public const short HSecUnitRateCol = 12;
        /// <summary>
        /// Unit and secondary unit columns are filled on F7 by BLL.ClsBaseSelect.SetGridByUnit,
        /// which receives the ID, number and name indices as arguments.
        /// </summary>
        public const short HUnitIDCol = 13;
        public const short HUnitNumberCol = 14;
        public const short HUnitNameCol = 15;
        public const short HBatchNoCol = 16;
        public const short HProcIDCol = 17;
        public const short HProcNumberCol = 18;
        public const short HProcNameCol = 19;
        public const short HDesignLifeCol = 20;
        public const short HLeaveLifeCol = 21;
        /// <summary>
        /// Quantity, prices and money: RowCount recomputes both money cells from the two prices
        /// times HQtyCol after each cell edit, and SumCols totals quantity and cost money.
        /// </summary>
        public const short HQtyMustCol = 22;
        public const short HQtyCol = 23;
        public const short HPriceCol = 24;
        public const short HEntrustPriceCol = 25;
        public const short HEntrustMoneyCol = 26;
        public const short HMoneyCol = 27;
        /// <summary>
        /// Holds the saved line number for display; Sub_SaveBill does not read it and numbers lines
        /// from the grid row index instead.
        /// </summary>
        public const short HEntryIDCol = 28;
        public const short HRemarkCol = 29;
        /// <summary>
        /// Source link columns, written by Sub_WriteInForm when lines are taken from a design plan,
        /// and passed back unchanged on save.
        /// </summary>
        public const short HSourceInterIDCol = 30;
        public const short HSourceEntryIDCol = 31;
        public const short HSourceBillNoCol = 32;
        public const short HSourceBillTypeCol = 33;
        public const short HRelationQtyCol = 34;
        public const short HRelationMoneyCol = 35;
        /// <summary>
        /// Row close columns are only displayed and copied back on save; the close date shows blank
        /// when no close person is recorded.
        /// </summary>
        public const short HCloseManCol = 36;
        public const short HEntryCloseDateCol = 37;
        public const short HCloseTypeCol = 38;

        /// <summary>
        /// Passed as sBillName to the print template picker in yl_Click, dy_Click and set_Click.
        /// </summary>
        public const string ModName = "3809";
        /// <summary>
        /// Becomes the window title and lblCaption text in the Load handler, replacing the
        /// designer's text, and is given to the template picker as sBillModel.
        /// </summary>
        public const string ModCaption = "模具外加工计划单";
        public const string ModRightName = "Sc_MouldEntrustOutPlanBill";
        /// <summary>
        /// Rights names passed to ClsPub.Security_Log: Edit guards Sub_EditBill, Check guards both
        /// check and uncheck, Close guards close and reopen, and Delete guards deletion as well as
        /// void and un-void.
        /// </summary>
        public const string ModRightNameEdit = "Sc_MouldEntrustOutPlanBill_Edit";
        public const string ModRightNameCheck = "Sc_MouldEntrustOutPlanBill_Check";
        public const string ModRightNameClose = "Sc_MouldEntrustOutPlanBill_Close";
        public const string ModRightNameDelete = "Sc_MouldEntrustOutPlanBill_Delete";
        public const string ModRightNameMoney = "Sc_MouldEntrustOutPlanBill_Money";
        public const string ModRightNameQty = "Sc_MouldEntrustOutPlanBill_Qty";
        #endregion

        #region 变量
        /// <summary>
        /// Rebuilt from the screen at every save, so nothing from a failed save carries into the
        /// next attempt.
        /// </summary>
        public ClsSc_MouldEntrustOutPlanBill BillNew = new ClsSc_MouldEntrustOutPlanBill();
        /// <summary>
        /// The bill on screen; its HInterID is the key that Sub_ShowBill, Sub_EditBill,
        /// Sub_DeleteBill and the check, close and void methods pass to the data layer.
        /// </summary>
        public ClsSc_MouldEntrustOutPlanBill BillOld = new ClsSc_MouldEntrustOutPlanBill();
        /// <summary>
        /// Set true after a successful save, check, close, reopen, void or un-void, and after a
        /// confirmed delete attempt.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Current screen mode; Sub_OperStatus switches on it, and Sub_SaveBill uses it to choose
        /// between AddBill and ModifyBill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public Int64 KeyID;
        /// <summary>
        /// True only in Add and Edit mode, as set by Sub_OperStatus. Sub_GridKey and
        /// grdMain_CellLeave return at once while it is false, and it is passed to AllowEdit when a
        /// cell edit begins.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// Links grdMain to grdSum; the Load handler sets its grid references, and AddRow, DelRow
        /// and SetSumGrid all work through it.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// The text box the grid shows while a cell is edited. Its KeyDown is hooked in
        /// EditingControlShowing and unhooked in CellEndEdit, so F7 reaches Sub_GridKey once per
        /// key press.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Created afresh by Sub_SetReport for each preview or print; ReportBeforePostRecord and
        /// ReportFetchRecordByDataTable both read it.
        /// </summary>
        private grproLib.GridppReport Report;
        #endregion

        #region 系统默认
        public Sc_MouldEntrustOutPlanBill()
        {
            // Only builds the controls; the first bill is loaded later by timer1_Tick, after the
            // Load handler has wired oSumGrid.
            InitializeComponent();
        }

        //初始化单据
        public void Sub_ClearBill()
        {
            // Resets the header controls inside gbUp. The audit labels sit in panel2, outside
            // gbUp, so they are reset one by one below, with the maker set to the current user.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            #region
            txtHMaker.Text = ClsPub.CurUserName; //单据制作人
            txtHMakeDate.Text = "";             //单据制作日期
            txtHChecker.Text = "";              //单据审核人
            txtHCheckDate.Text = "";            //单据审核日期
            txtHCloseMan.Text = "";             //关闭人
            txtHCloseDate.Text = "";            //关闭日期
            txtHDeleteMan.Text = "";            //作废人
            txtHDeleteDate.Text = "";           //作废日期
            txtHUpDater.Text = "";              //修改人
            txtHUpDateDate.Text = "";           //修改日期 
            #endregion

            // Sets up the grid columns again through initGrid, so clearing resets both the header
            // and the grid layout before Sub_ShowBill or a new bill fills them.
            initGrid();
        }

        //修改单据
        private void Sub_EditBill()
        {
            // The permission check comes first; Security_Log gets the edit right name and the
            // current user, and a false result ends the method with no message from this code.
            if (ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            // Passed by ref to ShowBill and Fun_AllowEditBill; the text it holds when the latter
            // refuses is put in front of the refusal message.
            string strBillNo = "";

            //读取单据
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref strBillNo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            //判断能否修改
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Besides the checker test, a stored bill status above 1 blocks editing; for example,
            // status 2 is refused while 0 or 1 pass on to Fun_AllowEditBill.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref strBillNo))
            {
                MessageBox.Show(strBillNo + "，不允许修改", "提示");
                return;
            }
            // Only after every check passes does the form switch to Edit; Sub_OperStatus then
            // unlocks gbUp and the grid and disables the navigation buttons.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number stays fixed while editing, whereas Add mode enables the box for a
            // new number.
            txtHBillNo.Enabled = false;
        }

        //删除单据
        private void Sub_DeleteBill()
        {
            // Same order as editing: the right, a fresh reload, then the checked, status and
            // Fun_AllowDeleteBill tests, and only then the confirmation prompt.
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string strBillNo = "";

            //读取单据
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref strBillNo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            //判断能否删除
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref strBillNo))
            {
                MessageBox.Show(strBillNo + "，不允许删除", "提示");
                return;
            }
            //单据的删除操作
            if (DialogResult.OK == MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // A fresh empty bill object replaces the deleted one. txtHBillNo still shows
                    // the deleted number, which Sub_Next and Sub_Prev use as their reference
                    // point.
                    BillOld = new ClsSc_MouldEntrustOutPlanBill();

                    //重新定位单据
                    Sub_Next();
                    // An HInterID of 0 here means Sub_Next loaded nothing, so the previous bill is
                    // tried, and if that also loads nothing the form is cleared. For example,
                    // deleting the last of three bills shows the second one.
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }

                    // Browse is set last, after any display, so the buttons match the bill finally
                    // shown; after a clear they reflect an empty bill with no checker.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;

                    Sub_OperStatus();
                }
            }
        }

        //保存列表设置
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's column layout under the form name; mrlk_Click restores the default
            // under the same key, and the layout is also saved when the form closes.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //增行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row adds and removals go through oSumGrid, so the sum grid stays in step with
            // grdMain.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        //删行
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        //恢复默认列表
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        //放弃单据
        private void Sub_AbandonBill()
        {
            // Nothing happens in Browse mode. In Add or Edit mode a confirmed abandon discards the
            // unsaved screen and jumps to the first bill, not back to the bill being edited, and
            // starts a new bill when none exist.
            if ((BillStatus == ClsPub.Enum_BillStatus.Add) || (BillStatus == ClsPub.Enum_BillStatus.Edit))
            {
                if (DialogResult.OK == MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    Sub_First();
                }
            }
        }

        //绘制SHEET表边框
        private void Sc_MouldEntrustOutPlanBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel gray underline along the bottom edge of each audit label in
            // panel2. For example, txtHMaker at (71, 13), sized 98 by 15, gets a line from (71,
            // 28) to (169, 28).
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            g.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        //系统定位控件	
        private void Sub_ControlLocation()
        {
        }
        #endregion

        #region 导航
        /// <summary>
        /// oSumGrid must know both grids and the row-number column before the first SetSumGrid
        /// call, which happens on timer1's first tick or in Sub_ShowBill.
        /// </summary>
        private void Sc_MouldEntrustOutPlanBill_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }


        /// <summary>
        /// Unlike Sub_Prev and Sub_Next, this replaces BillOld before asking for the first bill, so
        /// it does not depend on the current bill; with no bills at all it falls through to a new
        /// bill in Add mode.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_MouldEntrustOutPlanBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                //分析数据字段状态,转入显示界面
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                return;
            }
        }
        /// <summary>
        /// Looks up the bill before the number currently in txtHBillNo. When there is none, BillOld
        /// and the screen stay as they were, though BillStatus is already Browse.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                //分析数据字段状态,转入显示界面
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Mirror of Sub_Prev for the following bill; Sub_DeleteBill reads BillOld's HInterID after
        /// this call to tell whether a next bill was found.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                //分析数据字段状态,转入显示界面
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Replaces BillOld first, like Sub_First, but has no fallback: when there is no last bill,
        /// nothing is displayed and the screen is not refreshed.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_MouldEntrustOutPlanBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                //分析数据字段状态,转入显示界面
                Sub_ShowBill();
            }
        }
        #endregion

        #region 单据操作
        //审核
        private void Sub_CheckBill()
        {
            // Checking acts on BillOld's HInterID as last shown, without the fresh reload that
            // editing and deleting do; Fun_AllowCheckBill decides, and its refusal text lands in
            // strBillNo.
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }

            string strBillNo = "";
            //判断能否审核
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref strBillNo))
            {
                MessageBox.Show(strBillNo + "，不允许审核", "提示");
                return;
            }
            //将单据状态由保存改为审核状态
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                // Reloading refreshes the checker labels, which Sub_OperStatus then reads to swap
                // the check and uncheck buttons and show the stamp.
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }

        }
        //反审核
        private void Sub_AbandonCheck()
        {
            // Same sequence as Sub_CheckBill under the same check right, with
            // Fun_AllowAbandonCheckBill as the gate and AbandonCheck as the action.
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string strBillNo = "";
            //判断能否反审核
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref strBillNo))
            {
                MessageBox.Show(strBillNo + "，不允许反审核", "提示");
                return;
            }
            //将单据状态由审核改为保存状态
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }

        }

        //关闭
        private void Sub_CloseBill()
        {
            // Close and reopen share the close right; on success Sub_ShowBill reloads the close
            // person and date, which turns on the Closed stamp in Browse mode.
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }

            string strBillNo = "";
            //更新关闭标志
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref strBillNo))
            {
                MessageBox.Show(strBillNo + "，不允许关闭", "提示");
                return;
            }
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //恢复
        private void Sub_Cancel()
        {
            // Reopens a closed bill through CancelClose once Fun_AllowCancelBill agrees, then
            // reloads it so the close labels and buttons update.
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string strBillNo = "";
            //更新关闭标志
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref strBillNo))
            {
                MessageBox.Show(strBillNo + "，不允许恢复", "提示");
                return;
            }
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        //作废
        private void Sub_Cancelltion()
        {
            // Voiding uses the delete right. Once the bill is reloaded, a non-empty void person
            // makes Sub_OperStatus disable edit, delete, check and uncheck and show the Deleted
            // stamp.
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }

            string strBillNo = "";
            //更新作废状态
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref strBillNo))
            {
                MessageBox.Show(strBillNo + "，不允许作废", "提示");
                return;
            }
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //废弃作废
        private void Sub_AbandonCancelltion()
        {
            // Restores a voided bill, gated by Fun_AllowAbandonCancelltionBill under the delete
            // right, and reloads it on success.
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string strBillNo = "";
            //更新作废状态
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref strBillNo))
            {
                MessageBox.Show(strBillNo + "，不允许恢复正常", "提示");
                return;
            }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion

        #region 界面控件
        //新增
        private void xz_Click(object sender, EventArgs e)
        {
            // Toolbar handlers only forward to the Sub_ methods; close, reopen, void and un-void
            // are reached from the qt drop-down menu items further down.
            Sub_AddBill();
        }

        //修改
        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }

        //删除
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        //保存
        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }

        //放弃
        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }

        //审核
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        //反审核
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        //关闭
        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        //恢复
        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        //作废
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }
        //恢复作废
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        //首张
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }

        //上张
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }

        //下张
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }

        //末张
        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the grid layout.
            this.Close();
        }
        #endregion

        #region 编辑
        /// <summary>
        /// Enables or disables the whole header group at once and colours grdMain with ClsPub's
        /// edit or view colour; whether grid cells accept edits is decided separately through
        /// grdStatus.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                this.grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        //复制
        private void Sub_CopyBill()
        {
            // Copy keeps every header field and grid line on screen and only switches to Add mode
            // with a new bill number, so the next save inserts a new bill built from the copied
            // values; BillOld is left as it was.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            #region 重置每次新增时修改，审核,关闭 编辑框,提示框的值
            // Audit labels are cleared because the copy is a new, unchecked bill made by the
            // current user.
            txtHMaker.Text = ClsPub.CurUserName; //单据制作人
            txtHMakeDate.Text = "";             //单据制作日期
            txtHChecker.Text = "";              //单据审核人
            txtHCheckDate.Text = "";            //单据审核日期
            txtHCloseMan.Text = "";             //关闭人
            txtHCloseDate.Text = "";            //关闭日期
            txtHDeleteMan.Text = "";            //作废人
            txtHDeleteDate.Text = "";           //作废日期
            txtHUpDater.Text = "";              //修改人
            txtHUpDateDate.Text = "";              //修改日期 
            #endregion
        }
        //消息
        private void Sub_MesBill()
        {
            // Shows a fixed message and changes nothing on the bill.
            MessageBox.Show("已完成");
        }

        //复制
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void xx_Click(object sender, EventArgs e)
        {
            Sub_MesBill();
        }
        #endregion

        //延迟加载页面
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so this tick runs only once; the designer enables timer1 with the
            // default 100 ms interval, so it runs shortly after the form appears.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // In Browse mode the bill whose HInterID is already in BillOld is displayed; any other
            // status starts a new bill and refreshes the sum grid.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                this.Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        //当前正在编辑的单据，切换到其他程序之前保存网格列表得宽度
        private void Sc_MouldEntrustOutPlanBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sets BillStatus to Add, then saves grdMain's column widths under the form name.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        #region 基本方法
        //新增一张单据
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so no ID from the previous bill reaches
            // IsExistBillNo or ModifyBill. Buttons are switched before clearing, and the new
            // number is written after Sub_ClearBill because txtHBillNo sits inside gbUp and would
            // be wiped.
            BillNew = new ClsSc_MouldEntrustOutPlanBill();
            BillOld = new ClsSc_MouldEntrustOutPlanBill();

            BillStatus = ClsPub.Enum_BillStatus.Add;

            Sub_OperStatus();
            Sub_ClearBill();

            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }


        /// <summary>
        /// Sets every toolbar button's Enabled flag from BillStatus, and in Browse mode also from
        /// the checker, close and void labels, so those labels must already hold the shown bill's
        /// values, which Sub_ShowBill ensures by calling this last.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                #region 浏览状态
                case ClsPub.Enum_BillStatus.Browse:
                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    bc.Enabled = false;
                    fq.Enabled = false;
                    sz.Enabled = true;
                    syz.Enabled = true;
                    xyz.Enabled = true;
                    mz.Enabled = true;
                    tc.Enabled = true;
                    fz.Enabled = true;
                    //审核权限
                    if (txtHChecker.Text.Trim() == "")
                    {
                        // No checker: the bill can be checked, edited and deleted, and no stamp is
                        // shown.
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if ((txtHCloseMan.Text.Trim() == "") && txtHChecker.Text.Trim() != "")
                    {
                        //已审核未关闭的单据，只能反审核
                        sh.Enabled = false;
                        // Checked but not closed: only uncheck is allowed. Image.FromFile reads
                        // the stamp from the Pic folder under the application path and raises an
                        // exception if that file is missing.
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        // Reached when both checker and close person are set; only navigation,
                        // add, copy, preview and exit remain enabled.
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // The void test runs after the check and close branches and overrides them, so
                    // a voided bill shows the Deleted stamp whatever its check state.
                    if (txtHDeleteMan.Text.Trim() != "")
                    {
                        //作废单据，不能反审核，修改，删除
                        xg.Enabled = false;
                        sc.Enabled = false;
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse mode locks the header and marks the grid read-only through grdStatus.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                #endregion
                #region 新增单据状态
                // Add and Edit set identical button states: save, abandon and row editing on; add,
                // edit, delete, check, navigation, copy and preview off; exit stays on.
                case ClsPub.Enum_BillStatus.Add:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;

                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                #endregion
                #region 修改状态
                // Edit differs from Add only in how Sub_SaveBill treats BillOld's HInterID, not in
                // button states.
                case ClsPub.Enum_BillStatus.Edit:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                #endregion
            }
        }
        #endregion

        #region 保存修改
        /// <summary>
        /// 检查提交单据头部相关字段的合法性        
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {
            #region 必须选项与输入的合法性
            // Each lookup box's Tag holds the selected ID as text; the designer seeds them with
            // "0" and clearing a box resets it to "0", so zero here means nothing was chosen.
            // Supplier, manager and department are required; salesman, group and mould are not
            // checked.
            if (ClsPub.isLong(txtHSupID.Tag) == 0)
            {
                MessageBox.Show("往来单位没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHMangerID.Tag) == 0)
            {
                MessageBox.Show("负责人没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }

            #endregion

            // The duplicate test receives the trimmed number together with the mode and BillOld's
            // HInterID.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

            // Detail lines are validated in Sub_SaveBill, where a missing process or a quantity of
            // zero or less stops the save.
            int i = 0;
            for (i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    break;
                }
            }
            return true;
        }
        //显示单据
        public void Sub_ShowBill()
        {
            // One lookup view per item type; oEmplV serves both salesman and manager, and oMouldV
            // both the header mould and each line's material.
            DAL.ClsGy_Employee_View oEmplV = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Supplier_View oSupplierV = new DAL.ClsGy_Supplier_View();
            DAL.ClsGy_Department_View oDeptV = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Group_View oGroupV = new DAL.ClsGy_Group_View();
            DAL.ClsIF_Mould_View oMouldV = new DAL.ClsIF_Mould_View();
            DAL.ClsGy_Property_View oProperyV = new DAL.ClsGy_Property_View();
            DAL.ClsGy_Unit_View oUnitV = new DAL.ClsGy_Unit_View();
            DAL.ClsIF_Process_View oProcessV = new DAL.ClsIF_Process_View();
            // Reloads BillOld from its HInterID; on failure the error text is shown and the screen
            // is left unchanged.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing comes after the reload, so a failed reload does not blank the form; a
            // header ID whose lookup fails leaves its box as the clear left it.
            Sub_ClearBill();
            if (oSupplierV.GetInfoByID(BillOld.omodel.HSupID))
            {
                txtHSupID.Text = oSupplierV.omodel.HName;
                txtHSupID.Tag = oSupplierV.omodel.HItemID.ToString();
            }
            if (oEmplV.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = oEmplV.omodel.HName;
                txtHEmpID.Tag = oEmplV.omodel.HItemID.ToString();
            }
            if (oEmplV.GetInfoByID(BillOld.omodel.HMangerID))
            {
                txtHMangerID.Text = oEmplV.omodel.HName;
                txtHMangerID.Tag = oEmplV.omodel.HItemID.ToString();
            }
            if (oGroupV.GetInfoByID(BillOld.omodel.HGroupID))
            {
                txtHGroupID.Text = oGroupV.omodel.HName;
                txtHGroupID.Tag = oGroupV.omodel.HItemID.ToString();
            }
            if (oDeptV.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = oDeptV.omodel.HName;
                txtHDeptID.Tag = oDeptV.omodel.HItemID.ToString();
            }
            if (oMouldV.GetInfoByID(BillOld.omodel.HMouldID))
            {
                txtHMouldID.Text = oMouldV.omodel.HName;
                txtHMouldID.Tag = oMouldV.omodel.HItemID.ToString();
            }
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // The audit labels are filled here because Sub_OperStatus, called at the end, reads
            // them to pick buttons and stamp.
            txtHMaker.Text = BillOld.omodel.HMaker;
            txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            txtHChecker.Text = BillOld.omodel.HChecker;
            txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            txtHUpDater.Text = BillOld.omodel.HUpDater;
            txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;

            int i = 0;
            foreach (ClsSc_MouldEntrustOutPlanBillSub oRowDet in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                // "*" in the hidden tag column marks a row loaded from the stored bill.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HMaterIDCol].Value = oRowDet.HMaterID.ToString();
                if (oMouldV.GetInfoByID(oRowDet.HMaterID))
                {
                    oRow.Cells[HMaterNumberCol].Value = oMouldV.omodel.HNumber;
                    oRow.Cells[HMaterNameCol].Value = oMouldV.omodel.HName;
                    oRow.Cells[HMaterModelCol].Value = oMouldV.omodel.HModel;
                }
                oRow.Cells[HPropertyIDCol].Value = oRowDet.HPropertyID.ToString();
                if (oProperyV.GetInfoByID(oRowDet.HPropertyID))
                {
                    oRow.Cells[HPropertyNumberCol].Value = oProperyV.omodel.HNumber;
                    oRow.Cells[HPropertyNameCol].Value = oProperyV.omodel.HName;
                }
                oRow.Cells[HSecUnitIDCol].Value = oRowDet.HSecUnitID.ToString();
                if (oUnitV.GetInfoByID(oRowDet.HSecUnitID))
                {
                    oRow.Cells[HSecUnitNumberCol].Value = oUnitV.omodel.HNumber;
                    oRow.Cells[HSecUnitNameCol].Value = oUnitV.omodel.HName;
                }
                oRow.Cells[HSecUnitRateCol].Value = oRowDet.HSecUnitRate.ToString();
                oRow.Cells[HUnitIDCol].Value = oRowDet.HUnitID.ToString();
                if (oUnitV.GetInfoByID(oRowDet.HUnitID))
                {
                    oRow.Cells[HUnitNumberCol].Value = oUnitV.omodel.HNumber;
                    oRow.Cells[HUnitNameCol].Value = oUnitV.omodel.HName;
                }
                oRow.Cells[HBatchNoCol].Value = oRowDet.HBatchNo;
                oRow.Cells[HProcIDCol].Value = oRowDet.HProcID.ToString();
                if (oProcessV.GetInfoByID(oRowDet.HProcID))
                {
                    oRow.Cells[HProcNumberCol].Value = oProcessV.omodel.HNumber;
                    oRow.Cells[HProcNameCol].Value = oProcessV.omodel.HName;
                }
                oRow.Cells[HDesignLifeCol].Value = oRowDet.HDesignLife.ToString();
                oRow.Cells[HLeaveLifeCol].Value = oRowDet.HLeaveLife.ToString();
                oRow.Cells[HQtyMustCol].Value = oRowDet.HQtyMust.ToString();
                oRow.Cells[HQtyCol].Value = oRowDet.HQty.ToString();
                oRow.Cells[HPriceCol].Value = oRowDet.HPrice.ToString();
                oRow.Cells[HEntrustPriceCol].Value = oRowDet.HEntrustPrice.ToString();
                oRow.Cells[HEntrustMoneyCol].Value = oRowDet.HEntrustMoney.ToString();
                oRow.Cells[HMoneyCol].Value = oRowDet.HMoney.ToString();
                oRow.Cells[HEntryIDCol].Value = oRowDet.HEntryID.ToString();
                oRow.Cells[HRemarkCol].Value = oRowDet.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oRowDet.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oRowDet.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oRowDet.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oRowDet.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oRowDet.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = oRowDet.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = oRowDet.HCloseMan;
                // The close date is shown only when a close person is recorded; otherwise the cell
                // is blank rather than a default date.
                oRow.Cells[HEntryCloseDateCol].Value = oRowDet.HCloseMan == "" ? "" : oRowDet.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = oRowDet.HCloseType;
                i++;
            }
            // Totals and button states are refreshed after all lines are written.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        //保存
        private bool Sub_SaveBill()
        {
            //确保DataGridView 能触发CellValidating事件
            ClsSc_MouldEntrustOutPlanBillSub oRow = new ClsSc_MouldEntrustOutPlanBillSub();
           
            // A fresh object for each save; its header and lines are filled from the screen below.
            BillNew = new ClsSc_MouldEntrustOutPlanBill();

            // Moving focus to the caption label ends any open cell edit, so its value is committed
            // to the grid, and CellEndEdit recomputes that row's money before the rows are read.
            lblCaption.Focus();
            if (!Sub_AllowSave()) return false;

            // Edit mode keeps the stored ID so that ModifyBill updates the same record; in Add
            // mode, after a successful AddBill the ID is read back from BillNew into BillOld.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Copy)
            { BillNew.omodel.HInterID = BillOld.omodel.HInterID; }

            string sErrInfo = "";
            int YearNum = 0;
            int PeriodNum = 0;
            // The bill date must be accepted by Fun_AllowYearPeriod, which returns its year and
            // period number, or an error text that stops the save.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref YearNum, ref PeriodNum, ref sErrInfo))
            {
                System.Windows.Forms.MessageBox.Show(sErrInfo, "提示");
                return false;
            }

            BillNew.omodel.HYear = YearNum;
            BillNew.omodel.HPeriod = PeriodNum;

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = this.dtpHDate.Value;
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();

            // Header IDs come from the lookup boxes' Tags, not their text, so a name typed without
            // using the picker keeps whatever ID was last picked.
            this.BillNew.omodel.HSupID = ClsPub.isLong(txtHSupID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);

            BillNew.omodel.HMangerID = ClsPub.isLong(txtHMangerID.Tag);
            BillNew.omodel.HGroupID = ClsPub.isLong(txtHGroupID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HMouldID = ClsPub.isLong(txtHMouldID.Tag);
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);

            BillNew.DetailColl = new List<ClsSc_MouldEntrustOutPlanBillSub>();

            // Only rows with a non-zero mould ID become lines; blank rows are skipped without
            // error.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    ClsSc_MouldEntrustOutPlanBillSub oRowDet = new ClsSc_MouldEntrustOutPlanBillSub();
                    
                    // Line numbers follow grid positions, not the count of kept lines: rows 0 and
                    // 2 filled with row 1 blank give entry IDs 1 and 3.
                    oRowDet.HEntryID = i + 1;

                    oRowDet.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oRowDet.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oRowDet.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oRowDet.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oRowDet.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oRowDet.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oRowDet.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oRowDet.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oRowDet.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    oRowDet.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);



                    oRowDet.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oRowDet.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    oRowDet.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    oRowDet.HSecUnitRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    oRowDet.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    oRowDet.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    oRowDet.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    oRowDet.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    oRowDet.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    oRowDet.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    oRowDet.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    oRowDet.HEntrustPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HEntrustPriceCol].Value);
                    oRowDet.HEntrustMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HEntrustMoneyCol].Value);
                    oRowDet.HDesignLife = ClsPub.isSingle(grdMain.Rows[i].Cells[HDesignLifeCol].Value);
                    oRowDet.HLeaveLife = ClsPub.isSingle(grdMain.Rows[i].Cells[HLeaveLifeCol].Value);
                    oRowDet.HProcID = ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value);

                    // The first kept row without a process, or with a quantity of zero or less,
                    // aborts the whole save with nothing written, since AddBill or ModifyBill has
                    // not run yet.
                    if (oRowDet.HProcID == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("工序没有选择！", "提示");
                        return false;
                    }
                    if (oRowDet.HQty <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("数量必须大于0！", "提示");
                        return false;
                    }
                  

                    BillNew.DetailColl.Add(oRowDet);
                }
            }

            // Add mode inserts; any other mode updates by the ID copied from BillOld. A copy,
            // which Sub_CopyBill switched to Add, also inserts.
            bool Flag = false;
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                Flag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                Flag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (Flag)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                // After an insert the new ID is copied into BillOld and the bill is reloaded, so
                // the screen shows what was stored; after an update the entered values simply stay
                // on screen in Browse mode.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure the mode is unchanged, so the user can correct the bill and save
                // again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }

        }
        #endregion

        #region 初始化列表
        private void initGrid()
        {
            // 39 columns cover indices 0 to 38, the highest being HCloseTypeCol.
            grdMain.ColumnCount = 39;
            // Called with the form name, the same key that SaveGrid and DefaultGridView use for
            // the layout.
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            #region
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HMaterIDCol].HeaderText = "模具ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "模具代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "模具名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位名称";
            grdMain.Columns[HBatchNoCol].HeaderText = "批次";
            grdMain.Columns[HProcIDCol].HeaderText = "工序代码";
            grdMain.Columns[HProcNumberCol].HeaderText = "工序代码";
            grdMain.Columns[HProcNameCol].HeaderText = "工序名称";
            grdMain.Columns[HDesignLifeCol].HeaderText = "设计寿命";
            grdMain.Columns[HLeaveLifeCol].HeaderText = "剩余寿命";
            grdMain.Columns[HQtyCol].HeaderText = "数量";
            grdMain.Columns[HPriceCol].HeaderText = "成本单价";
            grdMain.Columns[HEntrustPriceCol].HeaderText = "加工单价";
            grdMain.Columns[HEntrustMoneyCol].HeaderText = "加工金额";
            grdMain.Columns[HMoneyCol].HeaderText = "成本金额";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";

            // Technical columns such as the tag, entry ID, IDs and secondary-unit fields are
            // hidden, but their cell values are still written by Sub_ShowBill and read on save.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HQtyMustCol].Visible = false;
            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HPropertyNumberCol].Visible = false;
            grdMain.Columns[HPropertyNameCol].Visible = false;
            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HSecUnitNumberCol].Visible = false;
            grdMain.Columns[HSecUnitNameCol].Visible = false;
            grdMain.Columns[HSecUnitRateCol].Visible = false;
            grdMain.Columns[HProcIDCol].Visible = false;

            #endregion
            // Both lists are comma-separated column indices, built by concatenating each short
            // constant with a comma: HideCols becomes "3,7,10,12,14,23,24,16,20,21,25,26,29,18"
            // and SumCols "0,23,27".
            string HideCols, SumCols;
            #region
            HideCols = HMaterNumberCol + ",";
            HideCols = HideCols + HPropertyNumberCol + ",";
            HideCols = HideCols + HSecUnitNumberCol + ",";
            HideCols = HideCols + HSecUnitRateCol + ",";
            HideCols = HideCols + HUnitNumberCol + ",";
            HideCols = HideCols + HQtyCol + ",";
            HideCols = HideCols + HPriceCol + ",";
            HideCols = HideCols + HBatchNoCol + ",";
            HideCols = HideCols + HDesignLifeCol + ",";
            HideCols = HideCols + HLeaveLifeCol + ",";
            HideCols = HideCols + HEntrustPriceCol + ",";
            HideCols = HideCols + HEntrustMoneyCol + ",";
            HideCols = HideCols + HRemarkCol + ",";
            HideCols = HideCols + HProcNumberCol;
            #endregion
            #region
            SumCols = (HTagCol + ",");
            SumCols = SumCols + (HQtyCol + ",");
            SumCols = SumCols + (HMoneyCol);
            #endregion
            // initGridLast takes the two index lists and the sum grid helper, which already knows
            // grdMain and grdSum.
            DBUtility.Xt_BaseBillFun.initGridLast(HideCols, SumCols, oSumGrid);
        }
        #endregion

        #region 列表中计算
        /// <summary>
        /// Called from CellEndEdit with sTag 0 for the edited row, whichever column changed; any
        /// other sTag value does nothing.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)
            {
                double dr = 0;
                // The money cells are blanked when both prices are zero, even when a quantity is
                // entered.
                if ((ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) != 0) || (ClsPub.isDoule(grdMain.Rows[sRow].Cells[HEntrustPriceCol].Value) != 0))
                {
                    // Cost money is cost price * quantity and processing money is processing
                    // price * quantity, e.g. 12 * 4 = 48 and 3 * 4 = 12; the results are written as text.
                    dr = (ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value));
                    grdMain.Rows[sRow].Cells[HMoneyCol].Value = dr.ToString();
                    dr = (ClsPub.isDoule(grdMain.Rows[sRow].Cells[HEntrustPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value));
                    grdMain.Rows[sRow].Cells[HEntrustMoneyCol].Value = dr.ToString();
                }
                else { grdMain.Rows[sRow].Cells[HMoneyCol].Value = ""; grdMain.Rows[sRow].Cells[HEntrustMoneyCol].Value = ""; }
            }
        }
        #endregion

        #region 单据列表输入检查
        /// <summary>
        /// Reads the row and column from oCell, clears oSumGrid's EditStatus and returns true for
        /// any cell; Sub_GridKey sets the flag back to true.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int Row, Col;
            Row = oCell.Row;
            Col = oCell.Col;
            oSumGrid.EditStatus = false;
            return true;
        }
        #endregion

        #region 检查一行输入的合法性
        /// <summary>
        /// Accepts every row.
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            return true;

        }
        #endregion

        #region 编辑键盘响应方法
        /// <summary>
        /// Runs on each key press in a grid text editor but acts only in Add or Edit mode and only
        /// on F7, which opens a picker for the column being edited; other keys and columns fall
        /// through.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsGy_Employee_View oEmplV = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Supplier_View oSupplierV = new DAL.ClsGy_Supplier_View();
            DAL.ClsGy_Department_View oDeptV = new DAL.ClsGy_Department_View();
            DAL.ClsIF_Mould_View oMouldV = new DAL.ClsIF_Mould_View();
            DAL.ClsGy_Property_View oProperyV = new DAL.ClsGy_Property_View();
            DAL.ClsGy_Unit_View oUnitV = new DAL.ClsGy_Unit_View();
            DAL.ClsIF_Process_View oProcessV = new DAL.ClsIF_Process_View();

            // Outside Add and Edit mode nothing changes, EditStatus included.
            if (grdStatus == false) return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    {
                        switch (sCol)
                        {
                             // Pick accepted: ID, number and name go into the row, and the open
                             // editor shows the number, because ending the edit writes the editor
                             // text back into the number cell. No pick: all three cells are
                             // cleared, the ID to 0.
                             case HPropertyNumberCol:
                                {
                                    oProperyV.WherePart = "";
                                    if (oProperyV.RefreshView() == true)
                                    {
                                         grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = oProperyV.oModel.HItemID.ToString();
                                         grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = oProperyV.oModel.HNumber;
                                         grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = oProperyV.oModel.HName;
                                        EditingControl.Text = oProperyV.oModel.HNumber;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                        grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                                    }
                                    return;
                                }
                            case HSecUnitNumberCol:
                                {
                              
                                     // Unit lookups are delegated to SetGridByUnit with the row
                                     // and the ID, number and name column indices; the editor text
                                     // is then copied from the number cell it filled.
                                     BLL.ClsBaseSelect.SetGridByUnit(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                                     oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                                     return;
                                }

                            case HUnitNumberCol:
                                {
                                    BLL.ClsBaseSelect.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                                    oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                                    return;
                                }
                           
                            // Choosing a mould fills its ID, number, name and model; the non-zero
                            // ID is what Sub_SaveBill later checks to keep the row.
                            case HMaterNumberCol:
                                {
                                    oMouldV.WherePart =  "";
                                    if (oMouldV.RefreshView() == true)
                                    {
                                        grdMain.Rows[sRow].Cells[HMaterIDCol].Value = oMouldV.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = oMouldV.omodel.HNumber;
                                        grdMain.Rows[sRow].Cells[HMaterNameCol].Value = oMouldV.omodel.HName;
                                        grdMain.Rows[sRow].Cells[HMaterModelCol].Value = oMouldV.omodel.HModel;
                                        EditingControl.Text = oMouldV.omodel.HNumber;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[HMaterIDCol].Value =0;
                                        grdMain.Rows[sRow].Cells[HMaterNumberCol].Value =  "";
                                        grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                                    }
                                    return;
                                }
                                // When no process is picked the ID becomes 0, which Sub_SaveBill
                                // rejects for any kept row.
                                case HProcNumberCol:
                            {
                                oProcessV.WherePart = "";
                                if (oProcessV.RefreshView() == true)
                                {
                                    grdMain.Rows[sRow].Cells[HProcIDCol].Value = oProcessV.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HProcNumberCol].Value = oProcessV.oModel.HNumber;
                                    grdMain.Rows[sRow].Cells[HProcNameCol].Value = oProcessV.oModel.HName;
                                    EditingControl.Text = oProcessV.oModel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HProcIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HProcNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HProcNameCol].Value = "";
                                }
                                return;
                            }
                    }
                    return;
                }
            }
        }
        #endregion

        #region 网格编辑
        /// <summary>
        /// Returns true for every row.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return true;
        }
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled whenever AllowEdit returns true for the current column, given
            // grdStatus and oSumGrid.
            int Col = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, Col))
            {
                e.Cancel = true;
            }
        }
        //网格滚动
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Redraws the sum grid after scrolling and lets oSumGrid redisplay the current row.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes totals, then recomputes the edited row's money from its prices and
            // quantity.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                // The grid reuses its editing text box across cells, so the handler is removed
                // here; otherwise each edit would add another subscription and one F7 press would
                // open the picker several times.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Ignored outside Add and Edit mode; otherwise totals are refreshed and the row just
            // left, taken from oSumGrid.OldCell, is checked.
            if (grdStatus == false) return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;
            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column width and row header width changes both redraw the sum grid so its columns
            // stay under grdMain's.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box editors are hooked; other editor types never reach Sub_GridKey.
            if (!(grdMain.CurrentCell == null) && (e.Control is DataGridViewTextBoxEditingControl))
            {
                this.EditingControl = ((DataGridViewTextBoxEditingControl)e.Control);
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // e.KeyValue is the key code, which Sub_GridKey compares with Keys.F7.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion

        //预览
        // 打印指定单据模板
        private void yl_Click(object sender, EventArgs e)
        {
            // Preview and print both start with the template picker, keyed by ModName and
            // ModCaption.
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();

            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;

            // The template picker returns OK and a template in sOpenTmp; Sub_SetReport must
            // set up Report before it is previewed or printed.
            frm.ShowDialog();
            //传递模板，只打印主网格
            if (frm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        // 初始化打印
        private void ReportBeforePostRecord()
        {
            // Header values go into template fields with fixed Chinese names; the department field
            // gets the department box text and the staff field the manager box text. The date uses
            // DateTime.ToString, so it includes the time and follows the current culture.
            Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            Report.FieldByName("职员").AsString = this.txtHMangerID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;

        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object per call means each preview or print loads the chosen template
            // afresh and carries only this call's two handlers.
            Report = new grproLib.GridppReport();
            // Templates are .grf files in the PrintTmp folder under the application path, named by
            // what the picker returned.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// 将网格中的数据 记录到Report中。
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            // Copies grdMain's rows into the report through the shared helper, which also receives
            // grdPrint and the number 2.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 2);
        }

        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template picker with the same keys as printing but ignores its result, so
            // no report is built.
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();

            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;

            frm.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            // Same as yl_Click except that the report is sent to the printer instead of previewed.
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();

            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;

            frm.ShowDialog();
            //传递模板，只打印主网格
            if (frm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.Print(true);
            }
        }

        #region 源单按钮点击事件
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Only the design plan source type opens a selection list; with the manual entry item
            // selected this click does nothing.
            if (cmbSourceBillType.Text.Trim()== "模具设计计划单")
            {
                // An empty extra filter is passed, so this form adds no condition to the selection
                // list.
                string sWhereAdd="";
                Cls_S_Sc_MouldDesignPlanBill oSelectSourceBill = new Cls_S_Sc_MouldDesignPlanBill();
            
                if (oSelectSourceBill.Refresh(sWhereAdd))
                {
                    FillSelectData(oSelectSourceBill.oBillSelectColl);
                }            
             }
        }

        /// <summary>
        /// 获取选择的单据信息，并将选择的信息写入到表单相应的控件中
        /// </summary>
        /// <param name="oList"></param>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet ds;
            ClsCN oCN = new SQLHelper.ClsCN();

            // Changelock is held for the whole fill and released before the totals are refreshed;
            // initGrid sets the grid up again before any rows are added.
            oSumGrid.Changelock = true;
            initGrid();
           
           
            // i is the grid row for the next kept selection, so rows stay packed even when other
            // source types are skipped: selections of some other type, then 3810, then 3810 fill
            // rows 0 and 1.
            int i = -1;
            foreach (BillSelect od in oList)
            {

                // Only selections of source type "3810" are used and counted; other types add no
                // row.
                if (od.BillType == ("3810"))
                {
                    i = i + 1;
                    grdMain.Rows.Add();

                    Application.DoEvents();
                     // One query per selection reads the design plan line by main and sub ID, both
                     // passed through ClsPub.isLong before they go into the text. DoEvents before
                     // and after lets the window repaint during long selections.
                     ds=oCN.RunProcReturn("select * from h_v_Sc_MouldDesignPlanBillList where hmainid=" + ClsPub.isLong(od.BillMainID) + " and hsubid=" + ClsPub.isLong(od.BillSubID) + "", "h_v_Sc_MouldDesignPlanBillList");
                    Sub_WriteInForm(ds.Tables[0],i);

                    Application.DoEvents();

                }
            }
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

  
        /// <summary>
        /// Writes the design plan line into grid row i; each selected line overwrites the header
        /// department. A line no longer found leaves the row blank.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable,int i)
        {
            if (oTable.Rows.Count == 0) return;
            // Tag is set before Text; when the name is non-empty the TextChanged handler leaves
            // the new Tag alone, and when it is empty the Tag is reset to "0".
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["申请部门名称"].ToString();
            // Only the four source-link cells are written; mould, process and quantity stay empty,
            // and Sub_SaveBill keeps a row only once a mould has been chosen.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            // The same code the selection loop checked is stored as the line's source type.
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = "3810";
        }

       
      #endregion

        #region 菜单条事件
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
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
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The hide-column dialog is keyed by the form name and edits grdMain; after it closes,
            // HideGridView applies the stored setting using the application path.
            BLL.Gy_GridView_Hide frm = new BLL.Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }
        #endregion


        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            // Pick accepted: the name goes into Text first, then the ID into Tag, so the
            // TextChanged reset cannot overwrite the new ID. No pick: clearing the text lets
            // TextChanged reset Tag to "0".
            DAL.ClsGy_Employee_View vw = new DAL.ClsGy_Employee_View();
            if (vw.RefreshView() == true)
            {
                
                txtHMangerID.Text = vw.oModel.HName;
                txtHMangerID.Tag = vw.oModel.HItemID.ToString();
            }
            else
            {
                txtHMangerID.Text = "";
            }

        }

        private void txtHMangerID_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box, or leaving only spaces, resets the ID to "0", so Sub_AllowSave and
            // Sub_SaveBill see no selection; typing a name by hand does not change Tag.
            if (txtHMangerID.Text.Trim() == "") txtHMangerID.Tag = "0";
        }

        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            // Same pick pattern as the manager box, for the group; the group is optional in
            // Sub_AllowSave.
            DAL.ClsGy_Group_View vw = new DAL.ClsGy_Group_View();
            if (vw.RefreshView() == true)
            {
                
                txtHGroupID.Text = vw.oModel.HName;
                txtHGroupID.Tag = vw.oModel.HItemID.ToString();
            }
            else
            {
                txtHGroupID.Text = "";
            }
        }

        private void txtHGroupID_TextChanged(object sender, EventArgs e)
        {
            if (txtHGroupID.Text.Trim() == "") txtHGroupID.Tag = "0";
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // Same pick pattern for the department, which Sub_AllowSave requires and
            // Sub_WriteInForm can also fill from a source line.
            DAL.ClsGy_Department_View vw = new DAL.ClsGy_Department_View();
            if (vw.RefreshView() == true)
            {

                txtHDeptID.Text = vw.oModel.HName;
                txtHDeptID.Tag = vw.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "") txtHDeptID.Tag = "0";
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
                // Same pick pattern for the salesman, again through the employee view.
                DAL.ClsGy_Employee_View vw = new DAL.ClsGy_Employee_View();
            if (vw.RefreshView() == true)
            {

                txtHEmpID.Text = vw.oModel.HName;
                txtHEmpID.Tag = vw.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID.Text.Trim() == "") txtHEmpID.Tag = "0";
        }

        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            // Same pick pattern for the supplier, which Sub_AllowSave requires.
            DAL.ClsGy_Supplier_View vw = new DAL.ClsGy_Supplier_View();
            if (vw.RefreshView() == true)
            {

                txtHSupID.Text = vw.oModel.HName;
                txtHSupID.Tag = vw.oModel.HItemID.ToString();
            }
            else
            {
                txtHSupID.Text = "";
            }
        }

        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            if (txtHSupID.Text.Trim() == "") txtHSupID.Tag = "0";
        }

        private void cmdHMouldID_Click(object sender, EventArgs e)
        {
            // Same pick pattern for the header mould; this view exposes its model as omodel, as in
            // Sub_ShowBill.
            DAL.ClsIF_Mould_View vw = new DAL.ClsIF_Mould_View();
            if (vw.RefreshView() == true)
            {

                txtHMouldID.Text = vw.omodel.HName;
                txtHMouldID.Tag = vw.omodel.HItemID.ToString();
            }
            else
            {
                txtHMouldID.Text = "";
            }
        }

        private void txtHMouldID_TextChanged(object sender, EventArgs e)
        {
            // As with the other lookup boxes, clearing the text drops the saved mould ID back to
            // "0".
            if (txtHMouldID.Text.Trim() == "") txtHMouldID.Tag = "0";
        }
    }
}
