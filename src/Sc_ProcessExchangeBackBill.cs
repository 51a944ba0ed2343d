/*
 * Edits rework process cards: a header with production order, product, unit, quantity and plan
 * dates, and a grid of process rows, at least one of which must carry the rework flag. State sits
 * in BillStatus (Browse, Add, Edit) and in two bill objects. BillOld is the card on screen, and
 * its id drives every reload, check, close and delete. BillNew is rebuilt on each save. Public
 * fields such as BillStatus and HSourceInterID are read on timer1's first tick, which either shows
 * BillOld or starts a new card filled from a source card. Sub_OperStatus then switches buttons and
 * input areas from the status and the audit labels.
 */
using Pub_Class;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using DBUtility;
using Model;
using DAL;
using System.Collections.Generic;
using ClsPub = Pub_Class.ClsPub;

namespace WorkM {
    public partial class Sc_ProcessExchangeBackBill : Form
{
    /// <summary>
    /// Column positions in grdMain. initGrid sets ColumnCount to 67, one more than the highest
    /// index (HKeyProcCol, 66). Every cell read and write in this form goes through these numbers,
    /// so a new column needs both a constant and a larger ColumnCount.
    /// </summary>
    public const short HTagCol = 0;
    /// <summary>
    /// Load gives oSumGrid.NoCol the same value, 1.
    /// </summary>
    public const short HSnoCol = 1;
    /// <summary>
    /// Sub_SaveBill refuses a process row whose value here is zero or negative.
    /// </summary>
    public const short HProcNoCol = 2; // 流水号
    /// <summary>
    /// A non-zero value here is what makes a row count: IsNullRow, the save loop and
    /// txtHQty_TextChanged all test this column.
    /// </summary>
    public const short HProcIDCol = 3;
    public const short HProcNumberCol = 4;
    public const short HProcNameCol = 5;
    /// <summary>
    /// initGrid makes this cell a two-state checkbox. Sub_AllowSave refuses a card on which no row
    /// has it ticked.
    /// </summary>
    public const short HBackProcCol = 6; // 是否返工标志
    public const short HWorkRemarkCol = 7; // 加工说明
    public const short HCenterIDCol = 8; //工作中心ID	
    public const short HCenterNumberCol = 9; // 工作中心代码
    public const short HCenterNameCol = 10; // 工作中心名称
    public const short HSupNumberCol = 11; // 供应商代码
    public const short HSupNameCol = 12; // 供应商
    public const short HSupFlagCol = 13; // 是否委外
    public const short HGroupIDCol = 14;
    public const short HGroupNumberCol = 15;
    public const short HGroupNameCol = 16;
    public const short HWorkerIDCol = 17;
    public const short HWorkerNumberCol = 18;
    public const short HWorkerNameCol = 19;
    public const short HSourceIDCol = 20;
    public const short HSourceNumberCol = 21;
    public const short HSourceNameCol = 22;
    /// <summary>
    /// Filled from the header quantity when a process is picked with F7 and again whenever txtHQty
    /// changes. A row with zero or less here stops the save.
    /// </summary>
    public const short HQtyCol = 23;
    public const short HTimeUnitCol = 24;
    public const short HPlanWorkTimesCol = 25;
    public const short HPlanBeginDateCol = 26;
    public const short HPlanEndDateCol = 27;
    public const short HRelBeginDateCol = 28;
    public const short HRelEndDateCol = 29;
    public const short HReadyTimeCol = 30;
    public const short HQueueTimeCol = 31;
    public const short HMoveTimeCol = 32;
    public const short HBeginDayQtyCol = 33;
    public const short HBeginFixQtyCol = 34;
    public const short HFixWorkDaysCol = 35;
    public const short HTrunWorkDaysCol = 36;
    public const short HReadyTimesCol = 37;
    public const short HMyWorkDaysCol = 38;
    public const short HOutPriceCol = 39;
    public const short HOutMoneyCol = 40;
    public const short HLastProcCol = 41;
    public const short HFstProcCol = 42;
    public const short HRemarkCol = 43;
    /// <summary>
    /// For rows copied from a source card this holds that card's HInterID. For rows picked with F7
    /// it holds the production order id kept in txtHICMOBillNo.Tag.
    /// </summary>
    public const short HSourceInterIDCol = 44;
    public const short HSourceEntryIDCol = 45;
    public const short HSourceBillNoCol = 46;
    public const short HSourceBillTypeCol = 47;
    public const short HICMOInterIDCol = 48;
    public const short HICMOBillNoCol = 49;
    public const short HSeOrderInterIDCol = 50;
    public const short HSeOrderEntryIDCol = 51;
    public const short HSeOrderBillNoCol = 52;
    public const short HRelationQtyCol = 53;
    public const short HRelationMoneyCol = 54;
    public const short HCloseManCol = 55;
    public const short HEntryCloseDateCol = 56;
    public const short HCloseTypeCol = 57;
    /// <summary>
    /// Written only when a saved card is shown. The save loop does not read it and numbers entries
    /// from the grid position instead.
    /// </summary>
    public const short HEntryIDCol = 58;
    public const short HWWOrderInterIDCol = 59;
    public const short HWWOrderEntryIDCol = 60;
    public const short HWWOrderBillNoCol = 61;
    public const short HSupIDCol = 62;
    public const short HDeptIDCol = 63;
    public const short HDeptNumberCol = 64;
    public const short HDeptNameCol = 65;

    public const short HKeyProcCol = 66;// 下道流转工序

    /// <summary>
    /// A separate set of indices, numbered 0 to 14, for material, barcode, quantity, warehouse and
    /// source columns.
    /// </summary>
    public const short SecHTagCol = 0;
    public const short SecHSnoCol = 1;
    public const short SecHMaterIDCol = 2;
    public const short SecHMaterNumberCol = 3;
    public const short SecHMaterNameCol = 4;
    public const short SecHMaterModelCol = 5;
    public const short SecHBarCodeCol = 6;
    public const short SecHQtyCol = 7;
    public const short SecHWhIDCol = 8;
    public const short SecHWhNumberCol = 9;
    public const short SecHWhNameCol = 10;
    public const short SecHSourceInterIDCol = 11;
    public const short SecHSourceEntryIDCol = 12;
    public const short SecHSourceBillTypeCol = 13;
    public const short SecHSourceBillNoCol = 14;

    /// <summary>
    /// Set true after each store change that succeeds (save, check, uncheck, close, reopen, void,
    /// unvoid, delete). It is public, so code outside the form can read it.
    /// </summary>
    public bool BillChange;
    /// <summary>
    /// Passed as the bill name to the check flow calls and to the template dialog used for preview,
    /// print and settings.
    /// </summary>
    public const string ModName = "3769";
    public string ModCaption = "返工工序流转卡";
    public const string ModRightName = "Sc_ProcessExchangeBackBill";
    public const string ModRightNameEdit = "Sc_ProcessExchangeBackBill_Edit";
    public const string ModRightNameCheck = "Sc_ProcessExchangeBackBill_Check";
    /// <summary>
    /// Rights tested through ClsPub.Security_Log. Closing and reopening test ModRightNameClose;
    /// voiding and undoing a void test ModRightNameDelete.
    /// </summary>
    public const string ModRightNameClose = "Sc_ProcessExchangeBackBill_Close";
    public const string ModRightNameDelete = "Sc_ProcessExchangeBackBill_Delete";
    public const string ModRightNameMoney = "Sc_ProcessExchangeBackBill_Money";
    public const string ModRightNameQty = "Sc_ProcessExchangeBackBill_Qty";

    /// <summary>
    /// Table name handed to the check flow functions together with the card's id and number.
    /// </summary>
    public string BillMain = "Sc_ProcessExchangeBillMain";

    /// <summary>
    /// Links from this card to the main process card. Sub_ShowSourceBill sets the id to the source
    /// card with entry 0. Sub_ShowBill restores both from the stored card, and Sub_SaveBill writes
    /// them back as HMainSourceInterID and HMainSourceEntryID.
    /// </summary>
    public long HMainProcExchInterID;
    public long HMainProcExchEntryID;
    /// <summary>
    /// Read when a new card starts on the first timer tick. A non-zero value makes
    /// Sub_ShowSourceBill copy that card into the form.
    /// </summary>
    public long HSourceInterID;

    /// <summary>
    /// BillNew is replaced at the start of every save and only carries the data for that save.
    /// BillOld is the card shown; its omodel.HInterID is the key for reloads, checks, closes, voids
    /// and deletes.
    /// </summary>
    public DAL.ClsSc_ProcessExchangeBackBill BillNew = new DAL.ClsSc_ProcessExchangeBackBill();
    public DAL.ClsSc_ProcessExchangeBackBill BillOld = new DAL.ClsSc_ProcessExchangeBackBill();

    /// <summary>
    /// Drives Sub_OperStatus. In Sub_SaveBill it decides between insert (Add) and update (any other
    /// value).
    /// </summary>
    public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
    public long KeyID;
    /// <summary>
    /// True in Add and Edit, false in Browse. Sub_GridKey and grdMain_CellLeave return at once
    /// while it is false, and it is passed to Xt_BaseBillFun.AllowEdit when a cell edit starts.
    /// </summary>
    public bool grdStatus;
    /// <summary>
    /// Ties grdMain to the one-row sum grid grdSum. Load sets its fields. initGrid, the add and
    /// delete row buttons, and the scroll and resize handlers all work through it.
    /// </summary>
    private ClsGridViewSum oSumGrid = new ClsGridViewSum();
    /// <summary>
    /// The text box the grid is using for the cell being edited. Its KeyDown is hooked for F7 only
    /// while that edit lasts.
    /// </summary>
    private DataGridViewTextBoxEditingControl EditingControl;

    public Sc_ProcessExchangeBackBill() {
        // Builds the controls and starts timer1, which the designer enables. The public fields
        // above must be set before its first tick, because that tick reads them.
        InitializeComponent();
    }
    #region Clear
    /// <summary>
    /// Resets the form to an empty card. The header group is cleared through the shared helper, the
    /// audit labels are blanked with the current user as maker, and initGrid rebuilds the grid.
    /// Only gbUp is handed to the helper. The hidden boxes placed on P1 outside it, such as
    /// txtHSupID, txtHWorkShopID, txtHBatchNo and txtHWWOrderInterID, are not part of that group.
    /// </summary>
    public void Sub_ClearBill() {
        Xt_BaseBillFun.Sub_ClearBill(gbUp);
        txtHMaker.Text = ClsPub.CurUserName;
        txtHMakeDate.Text = "";
        txtHChecker.Text = "";
        txtHCheckDate.Text = "";
        txtHCloseMan.Text = "";
        txtHCloseDate.Text = "";
        txtHDeleteMan.Text = "";
        txtHDeleteDate.Text = "";
        txtHUpDater.Text = "";
        txtHUpDateDate.Text = "";
        // initGrid reads redblue.Checked to choose the grid colouring. Callers that want the plain
        // colouring clear that button before they get here.
        initGrid();
    }
    #endregion
    #region 修改单据
    private void Sub_EditBill() {
        string sMsg = "";
        // The checks below use the card as it is now stored, reloaded by HInterID, not what the
        // screen shows. A card checked or closed since it was displayed is therefore caught here.
        if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsg)) {
            MessageBox.Show("此单据有错误！", "提示");
            return;
        }
        if (BillOld.omodel.HChecker != "") {
            MessageBox.Show("此单据已经被审核，不允许修改", "提示");
            return;
        }
        // Any HBillStatus above 1 blocks the edit: a value of 2 stops it, while 0 and 1 pass.
        if (BillOld.omodel.HBillStatus > 1) {
            MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
            return;
        }
        if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld.omodel.HMaker, ref sMsg)) {
            MessageBox.Show("当前操作员与制单人不一致，不允许修改！", "提示");
            return;
        }
        // The status becomes Edit only after all three checks pass. Sub_OperStatus then opens the
        // header and grid for input, and the number box is locked so the card keeps its number
        // during the edit.
        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
        Sub_OperStatus();
        txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
        txtHBillNo.Enabled = false;
    }
    #endregion
    #region 删除单据
    private void Sub_DeleteBill() {
        string sMsg = "";
        if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsg)) {
            MessageBox.Show("此单据有错误！", "提示");
            return;
        }
        if (BillOld.omodel.HChecker != "") {
            MessageBox.Show("此单据已经被审核，不允许删除", "提示");
            return;
        }
        if (BillOld.omodel.HBillStatus > 1) {
            MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
            return;
        }

        if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld.omodel.HMaker, ref sMsg)) {
            MessageBox.Show("当前操作员与制单人不一致，不允许删除！", "提示");
            return;
        }

        // Deleting needs the same three checks as editing plus an explicit OK. Cancelling the
        // prompt leaves both the store and the screen as they were.
        if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
            if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo)) {
                BillChange = true;
                MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
            } else {
                MessageBox.Show("删除成功", "提示");
                // After a delete, BillOld is replaced and the form moves to the card after the
                // deleted number, which txtHBillNo still shows. If no card follows, it tries the
                // one before. If BillOld still has HInterID 0 after both, the screen is cleared.
                // For example, deleting the last of three cards lands on the second.
                BillOld = new ClsSc_ProcessExchangeBackBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0) {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0) {
                    Sub_ClearBill();
                }
                // Whichever way the search went, the form ends in Browse. When no card remained,
                // Browse shows the cleared empty card.
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }
    }
    #endregion
    #region 保存列宽
    /// <summary>
    /// Stores grdMain's column widths under the form's Name. mrlk restores the default widths, and
    /// FormClosing saves them again on every close.
    /// </summary>
    private void bclk_Click(object sender, EventArgs e) {
        Xt_BaseBillFun.SaveGrid(grdMain, Name);
    }
    #endregion
    #region 增行
    /// <summary>
    /// Adding and removing rows go through oSumGrid, so the sum grid stays in step with grdMain.
    /// </summary>
    private void AddRow_Click(object sender, EventArgs e) {
        Xt_BaseBillFun.AddRow(oSumGrid);
    }
    #endregion
    #region 删行
    private void DelRow_Click(object sender, EventArgs e) {
        Xt_BaseBillFun.DelRow(oSumGrid);
    }
    #endregion
    #region 默认宽
    private void mrlk_Click(object sender, EventArgs e) {
        Xt_BaseBillFun.DefaultGridView(grdMain, Name);
    }
    #endregion
    #region 放弃单据
    /// <summary>
    /// Acts only in Add or Edit. Confirming does not reload BillOld; it starts a brand new card.
    /// Abandoning an edit therefore shows an empty card with a fresh number, not the card that was
    /// being edited.
    /// </summary>
    private void Sub_AbandonBill() {
        if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit) {
            if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                redblue.Checked = false;
                Sub_AddBill();
            }
        }
    }
    #endregion
    #region gb_Paint
    /// <summary>
    /// Draws a one-pixel grey underline beneath each of the ten audit labels on panel2, from the
    /// label's left edge to its right edge along its bottom. For txtHMaker (Left 95, Top 16, Height
    /// 19, Width 131) the line runs from (95, 35) to (226, 35). It draws on panel2 through
    /// CreateGraphics each time the form paints.
    /// </summary>
    private void Sc_ProcessExchangeBackBill_Paint(object sender, PaintEventArgs e) {
        Graphics g = panel2.CreateGraphics();
        System.Drawing.Pen oPen = new System.Drawing.Pen(Color.Gray);
        oPen.Width = 1;
        g.DrawLine(oPen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
        g.DrawLine(oPen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
        g.DrawLine(oPen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
        g.DrawLine(oPen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
        g.DrawLine(oPen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
        g.DrawLine(oPen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
        g.DrawLine(oPen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
        g.DrawLine(oPen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
        g.DrawLine(oPen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
        g.DrawLine(oPen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
    }
    #endregion
    #region 窗体的定义、高度、宽度
    private void Sub_ControlLocation() {
    }
    #endregion
    #region 窗体初始加载
    /// <summary>
    /// Points oSumGrid at grdMain and grdSum with column 1 as its number column, and copies
    /// ModCaption into the window title and the caption label. Loading the card itself waits for
    /// timer1.
    /// </summary>
    private void Sc_ProcessExchangeBackBill_Load(object sender, EventArgs e) {
        oSumGrid.NoCol = 1;
        oSumGrid.ogrdMain = grdMain;
        oSumGrid.oGridsum = grdSum;
        Text = ModCaption;
        lblCaption.Text = ModCaption;
    }
    #endregion
    #region 第一张
    /// <summary>
    /// Goes to the first stored card. If there is none, the form starts a new card instead of
    /// staying in Browse with nothing loaded.
    /// </summary>
    private void Sub_First() {
        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
        BillOld = new ClsSc_ProcessExchangeBackBill();
        if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo)) {
            Sub_ShowBill();
        } else {
            Sub_AddBill();
        }
    }
    #endregion
    #region 上一张
    private void Sub_Prev() {
        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
        // Moves relative to the number in txtHBillNo. If there is no earlier bill, the screen
        // stays as it is, but BillStatus is still reset to Browse.
        if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text)) {
            Sub_ShowBill();
        }
    }
    #endregion
    #region 下一张
    private void Sub_Next() {
        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
        // Works like Sub_Prev: it searches from the number in txtHBillNo and leaves the screen as
        // it is when there is no later card.
        if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text)) {
            Sub_ShowBill();
        }
    }
    #endregion
    #region 最后一张
    /// <summary>
    /// Unlike Sub_First, finding no card does nothing more. BillOld has already been replaced, but
    /// the screen keeps what it showed.
    /// </summary>
    private void Sub_Last() {
        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
        BillOld = new ClsSc_ProcessExchangeBackBill();
        if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo)) {
            Sub_ShowBill();
        }
    }
    #endregion
    #region 审核单据
    /// <summary>
    /// Checking runs only when the check flow status call returns 1; any other result ends the
    /// method with no message from this code. On success the checker labels are filled locally
    /// instead of reloading the card. Sub_OperStatus then switches to the checked layout because
    /// txtHChecker is no longer blank.
    /// </summary>
    private void Sub_CheckBill() {
        int RelCheckFlowID = 0;
        if (Pub_Class.ClsPub.Xt_BillCheckFlowStatus(BillOld.omodel.HInterID, BillOld.omodel.HBillNo, ModName,
                BillOld.omodel.HCheckFlowID, BillMain) != 1) {
            return;
        }
        if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo)) {
            BillChange = true;
            txtHChecker.Text = ClsPub.CurUserName;
            txtHCheckDate.Text = DateTime.Today.ToShortDateString();
            Sub_OperStatus();
        } else {
            MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
    }
    #endregion
    #region 反审核
    /// <summary>
    /// Reverse of Sub_CheckBill, gated by the back-flow status call returning 1. Clearing
    /// txtHChecker before Sub_OperStatus is what returns the buttons to the unchecked layout.
    /// </summary>
    private void Sub_AbandonCheck() {
        int RelCheckFlowID = 0;
        if (Pub_Class.ClsPub.Xt_BillCheckFlowStatusback1(BillOld.omodel.HInterID, BillOld.omodel.HBillNo, ModName,
                BillOld.omodel.HCheckFlowID, BillMain) != 1) {
            return;
        }
        if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo)) {

            BillChange = true;
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            Sub_OperStatus();
        } else {
            MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
    }
    #endregion
    #region 关闭单据
    /// <summary>
    /// Needs the close right and the helper's consent; on refusal the helper's message is shown
    /// with a suffix. A successful close reloads the card, which fills txtHCloseMan, so
    /// Sub_OperStatus moves to the closed layout.
    /// </summary>
    private void Sub_CloseBill() {
        if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) {
            return;
        }
        string strMsg = "";
        if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref strMsg)) {
            MessageBox.Show(strMsg + "，不允许关闭", "提示");
            return;
        }
        if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo)) {
            BillChange = true;
            Sub_ShowBill();
        } else {
            MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
    }
    #endregion
    #region 恢复单据
    /// <summary>
    /// Reopens a closed card, gated by the same close right as closing. The reload after success
    /// refreshes the close labels from the stored card, and the layout follows them.
    /// </summary>
    private void Sub_Cancel() {
        if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) {
            return;
        }
        string strMsg = "";
        if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref strMsg)) {
            MessageBox.Show(strMsg + "，不允许恢复", "提示");
            return;
        }
        if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo)) {
            BillChange = true;
            Sub_ShowBill();
        } else {
            MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
    }
    #endregion
    #region 作废单据
    /// <summary>
    /// Voids the card under the delete right. After the reload, txtHDeleteMan holds the voiding
    /// user, and Sub_OperStatus then disables edit, delete, save and check whatever the checked
    /// state.
    /// </summary>
    private void Sub_Cancelltion() {
        if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) {
            return;
        }
        string strMsg = "";
        if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref strMsg)) {
            MessageBox.Show(strMsg + "，不允许作废", "提示");
            return;
        }
        if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo)) {
            BillChange = true;
            Sub_ShowBill();
        } else {
            MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
    }
    #endregion
    #region 撤销作废
    /// <summary>
    /// Undoes a void under the same delete right, with the same reload on success as the other
    /// state changes.
    /// </summary>
    private void Sub_AbandonCancelltion() {
        if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) {
            return;
        }
        string strMsg = "";
        if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref strMsg)) {
            MessageBox.Show(strMsg + "，不允许恢复正常", "提示");
            return;
        }
        if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo)) {
            BillChange = true;
            Sub_ShowBill();
        } else {
            MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
    }
    #endregion
    #region 操作按钮
    /// <summary>
    /// New card. The red button is cleared first because Sub_AddBill rebuilds the grid through
    /// initGrid, which colours it from redblue.Checked.
    /// </summary>
    private void xz_Click(object sender, EventArgs e) {
        redblue.Checked = false;
        Sub_AddBill();
    }

    private void xg_Click(object sender, EventArgs e) {
        Sub_EditBill();
    }

    private void sc_Click(object sender, EventArgs e) {
        Sub_DeleteBill();
    }
    private void bc_Click(object sender, EventArgs e) {
        Sub_SaveBill();
    }

    private void fq_Click(object sender, EventArgs e) {
        Sub_AbandonBill();
    }

    private void sh_Click(object sender, EventArgs e) {
        Sub_CheckBill();
    }

    private void qsh_Click(object sender, EventArgs e) {
        Sub_AbandonCheck();
    }

    private void gb_Click(object sender, EventArgs e) {
        Sub_CloseBill();
    }

    private void hf_Click(object sender, EventArgs e) {
        Sub_Cancel();
    }

    private void zf_Click(object sender, EventArgs e) {
        Sub_Cancelltion();
    }

    private void zc_Click(object sender, EventArgs e) {
        Sub_AbandonCancelltion();
    }

    private void sz_Click(object sender, EventArgs e) {
        Sub_First();
    }

    private void syz_Click(object sender, EventArgs e) {
        Sub_Prev();
    }

    private void xyz_Click(object sender, EventArgs e) {
        Sub_Next();
    }

    private void mz_Click(object sender, EventArgs e) {
        Sub_Last();
    }

    /// <summary>
    /// Closing still raises FormClosing, which saves the column widths.
    /// </summary>
    private void tc_Click(object sender, EventArgs e) {
        this.Close();
    }
    #endregion
    #region 窗体打开文本框可用设置
    /// <summary>
    /// Edit mode enables gbUp and gives grdMain the edit colour. Browse mode disables gbUp and uses
    /// the view colour. Controls placed directly on P1 outside gbUp are not touched here.
    /// </summary>
    private void Sub_LrtextStatus(bool TextEnabled) {
        if (TextEnabled) {
            gbUp.Enabled = true;
            grdMain.BackColor = ClsPub.EditColor;
        } else {
            gbUp.Enabled = false;
            grdMain.BackColor = ClsPub.ViewColor;
        }
    }
    #endregion
    #region 复制单据
    /// <summary>
    /// Keeps the header and grid as shown and only swaps in a new number and blanks the audit
    /// fields. The status becomes Add, so saving inserts a copy.
    /// </summary>
    private void Sub_CopyBill() {
        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
        Sub_OperStatus();
        // BillOld is not replaced, so it keeps the copied card's id until an insert succeeds and
        // Sub_SaveBill puts the new id in its place. The grid rows keep their shown values; save
        // numbers the entries from grid position anyway.
        txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
        txtHBillNo.Enabled = true;
        txtHBillNo.Focus();
        txtHMaker.Text = ClsPub.CurUserName;
        txtHMakeDate.Text = "";
        txtHChecker.Text = "";
        txtHCloseDate.Text = "";
        txtHCloseMan.Text = "";
        txtHCloseDate.Text = "";
        txtHDeleteMan.Text = "";
        txtHDeleteDate.Text = "";
        txtHUpDater.Text = "";
        txtHUpDateDate.Text = "";

    }

    private void fz_Click(object sender, EventArgs e) {
        Sub_CopyBill();
    }
    #endregion
    #region 窗体加载
    /// <summary>
    /// The timer is enabled from the designer and turns itself off first, so this body runs once.
    /// Because it runs on the first tick rather than in Load, fields set on the form after
    /// construction, such as BillStatus, are already in place. Status Browse shows the current
    /// bill; any other status starts a new one.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e) {
        // Disabling first stops a second tick from re-entering while a slow load or a message box
        // below is pumping messages. No Interval is set, so the timer uses the WinForms default of
        // 100 ms.
        this.timer1.Enabled = false;
        Sub_ControlLocation();
        if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse) {
            Sub_ShowBill();
        } else {
            // Order matters here. Sub_AddBill builds an empty grid, Sub_ShowSourceBill then fills
            // it from HSourceInterID when that is set, and the sum grid is refreshed last, against
            // the filled rows.
            Sub_AddBill();
            Sub_ShowSourceBill();
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
    }
    #endregion
    #region 窗体关闭
    /// <summary>
    /// Column widths are saved on every close, including closes started from the exit button.
    /// </summary>
    private void Sc_ProcessExchangeBackBill_FormClosing(object sender, FormClosingEventArgs e) {
        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
        Xt_BaseBillFun.SaveGrid(grdMain, Name);
    }
    #endregion
    #region 新增单据
    /// <summary>
    /// Both bill objects are replaced, so no id from the previous card reaches the insert.
    /// Sub_OperStatus runs before Sub_ClearBill, so the empty grid is built while grdStatus is
    /// already true. The number comes from ClsPub.CreateBillCode for BillNew.BillType, and the box
    /// is left enabled so the user can change it.
    /// </summary>
    private void Sub_AddBill() {
        BillNew = new ClsSc_ProcessExchangeBackBill();
        BillOld = new ClsSc_ProcessExchangeBackBill();
        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
        Sub_OperStatus();
        Sub_ClearBill();
        txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
        txtHBillNo.Enabled = true;
        txtHBillNo.Focus();
    }
    #endregion
    #region 操作状态处理
    /// <summary>
    /// 操作状态处理
    /// </summary>
    public void Sub_OperStatus() {
        // Browse picks the layout from the audit labels, not from BillOld, so Sub_ShowBill fills
        // them before calling here. There are three cases. No checker: editable and checkable. A
        // checker but no closer: only uncheck. A checker and a closer: neither. A void, seen
        // through txtHDeleteMan, overrides all three. For example, with a checker set, no closer
        // and no void, sh is off, qsh is on, xg and sc are off, and the Checked stamp shows.
        switch (BillStatus) {
            case Pub_Class.ClsPub.Enum_BillStatus.Browse:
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
                redblue.Enabled = false;

                if (txtHChecker.Text.Trim() == "") {
                    sh.Enabled = true;
                    qsh.Enabled = false;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                } else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "") {
                    sh.Enabled = false;
                    qsh.Enabled = true;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    pic1.Visible = true;
                    // Stamp images are read from the Pic folder under ClsPub.AppPath on every
                    // call. Image.FromFile throws when the file is missing.
                    pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                } else {
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    pic1.Visible = true;
                    pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                }
                // Tested after the check/close branch, so a void replaces the Checked or Closed
                // stamp and switches off whatever that branch left on.
                if (txtHDeleteMan.Text.Trim() == "") {
                } else {
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    bc.Enabled = false;
                    fq.Enabled = false;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    pic1.Visible = true;
                    pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                }
                // Browse locks gbUp and the grid whatever the stamp.
                Sub_LrtextStatus(false);
                grdStatus = false;
                break;

            // Add and Edit leave the same items on: row editing, save, abandon and exit.
            // Navigation, preview and checking stay off until the card is saved or abandoned.
            case Pub_Class.ClsPub.Enum_BillStatus.Add:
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
                redblue.Enabled = true;
                pic1.Visible = false;
                pic1.Image = null;
                break;

            case Pub_Class.ClsPub.Enum_BillStatus.Edit:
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
                redblue.Enabled = true;
                pic1.Visible = false;
                pic1.Image = null;
                break;
        }
    }
    #endregion
    #region 显示单据
    /// <summary>
    /// Reloads BillOld by its HInterID and writes it into the form, the inverse of Sub_SaveBill.
    /// </summary>
    public void Sub_ShowBill() {
        // If the load fails, the message is shown and the method returns before touching any
        // control, so the form keeps what it showed.
        if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo)) {
            MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
            return;
        }
        // Clearing resets the header and rebuilds the grid columns first; the stored values are
        // written afterwards.
        Sub_ClearBill();
        txtHBillNo.Text = BillOld.omodel.HBillNo;
        dtpHDate.Value = BillOld.omodel.HDate;
        txtHRemark.Text = BillOld.omodel.HRemark;
        // The main-card link is restored from the stored card, so a later save of this card writes
        // the same link back.
        HMainProcExchInterID = BillOld.omodel.HMainSourceInterID;
        HMainProcExchEntryID = BillOld.omodel.HMainSourceEntryID;
        Sub_ShowBillData(BillOld, false);
        // The audit labels must be set before Sub_OperStatus, which reads them to choose the
        // Browse layout and stamp.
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
        Sub_OperStatus();
    }

    /// <summary>
    /// A new rework card opened on a process card (HSourceInterID) takes that card's header and
    /// processes; its rows point back to the card's entries, the rework flags start unticked, and
    /// the card is kept as the main card (HMainProcExchInterID). Without a source nothing is done.
    /// </summary>
    private void Sub_ShowSourceBill() {
        // Zero means the form was opened without a source card, and the new card stays empty.
        if (HSourceInterID == 0) {
            return;
        }
        ClsSc_ProcessExchangeBackBill oSource = new ClsSc_ProcessExchangeBackBill();
        if (!oSource.ShowBill(HSourceInterID, ref ClsPub.sExeReturnInfo)) {
            MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
            return;
        }
        // The source card becomes the main card with entry 0. It is read with the same class as
        // this form's own cards.
        HMainProcExchInterID = HSourceInterID;
        HMainProcExchEntryID = 0;
        Sub_ShowBillData(oSource, true);
    }

    /// <summary>
    /// Writes a card's header fields and rows into the form; bSource writes them as the source of a
    /// new card (no entry ids, row sources pointing at the card, rework flags off).
    /// </summary>
    private void Sub_ShowBillData(ClsSc_ProcessExchangeBackBill oBill, bool bSource) {
        // These lookup objects turn stored ids into names and numbers. When a lookup fails, its
        // name or number cell is simply not written, while the id cells are still filled.
        ClsIF_Material_View oMater = new ClsIF_Material_View();
        ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
        ClsIF_Department_View oDept = new ClsIF_Department_View();
        ClsIF_Supplier_View oSup = new ClsIF_Supplier_View();
        ClsGy_Process_View oProc = new ClsGy_Process_View();
        ClsGy_WorkCenter_View oCenter = new ClsGy_WorkCenter_View();
        ClsGy_Group_View oGroup = new ClsGy_Group_View();
        ClsGy_Employee_View oEmp = new ClsGy_Employee_View();
        ClsGy_Source_View oSource = new ClsGy_Source_View();
        txtHWWOrderInterID.Text = oBill.omodel.HWWOrderInterID.ToString();
        txtHWWOrderEntryID.Text = oBill.omodel.HWWOrderEntryID.ToString();
        txtHWWOrderBillNo.Text = oBill.omodel.HWWOrderBillNo;
        // The production order id lives in txtHICMOBillNo.Tag rather than in a separate box.
        // Sub_GridKey copies that Tag into newly picked rows as their source id, and Sub_SaveBill
        // reads it back as HICMOInterID.
        txtHICMOBillNo.Tag = oBill.omodel.HICMOInterID.ToString();
        txtHICMOEntryID.Text = oBill.omodel.HICMOEntryID.ToString();
        txtHICMOBillNo.Text = oBill.omodel.HICMOBillNo;
        // The product is HMaterID2 when that is non-zero, otherwise HMaterID. For example,
        // HMaterID2 = 0 with HMaterID = 57 gives 57, and HMaterID2 = 60 gives 60 whatever HMaterID
        // holds. Sub_SaveBill writes the chosen id back as HMaterID only.
        long lProduct = oBill.omodel.HMaterID2 != 0 ? oBill.omodel.HMaterID2 : oBill.omodel.HMaterID;
        if (oMater.GetInfoByID(lProduct)) {
            txtHMaterID.Text = oMater.omodel.HName;
            txtHMaterNumber.Text = oMater.omodel.HNumber;
            txtHModel.Text = oMater.omodel.HModel;
        }
        txtHMaterID.Tag = lProduct.ToString();
        if (oUnit.GetInfoByID(oBill.omodel.HUnitID)) {
            txtHUnitID.Text = oUnit.omodel.HName;
        }
        txtHUnitID.Tag = oBill.omodel.HUnitID.ToString();
        txtHUnitNumber.Text = oBill.omodel.HUnitNumber;
        txtHBatchNo.Text = oBill.omodel.HBatchNo;
        // Setting txtHQty fires txtHQty_TextChanged. The loop below then writes each row's own
        // stored quantity over whatever that handler put into the rows.
        txtHQty.Text = oBill.omodel.HQty.ToString();
        txtHPlanQty.Text = oBill.omodel.HPlanQty.ToString();
        dtpHPlanBeginDate.Value = oBill.omodel.HPlanBeginDate;
        dtpHPlanEndDate.Value = oBill.omodel.HPlanEndDate;
        txtHExplanation.Text = oBill.omodel.HExplanation;
        txtHInnerBillNo.Text = oBill.omodel.HInnerBillNo;
        // The workshop and supplier Tags change only when their lookup succeeds; otherwise they
        // keep their earlier value.
        if (oDept.GetInfoByID(oBill.omodel.HWorkShopID)) {
            txtHWorkShopID.Text = oDept.omodel.HName;
            txtHWorkShopID.Tag = oDept.omodel.HItemID.ToString();
        }
        if (oSup.GetInfoByID(oBill.omodel.HSupID)) {
            txtHSupID.Text = oSup.omodel.HName;
            txtHSupID.Tag = oSup.omodel.HItemID.ToString();
        }
        txtHOrderProcNO.Text = oBill.omodel.HOrderProcNO;
        int i = 0;
        foreach (ClsSc_ProcessExchangeBackBillSub oSub in oBill.DetailColl) {
            // Before row i is written, the grid grows until it has more than i + 1 rows, so one
            // spare row always follows the last written row. For example, starting with one row
            // and three details, rows are added at i = 0, 1 and 2, ending with four rows, three of
            // them filled.
            if (i >= grdMain.RowCount - 1) {
                grdMain.Rows.Add();
            }
            DataGridViewRow oRow = grdMain.Rows[i];
            oRow.Cells[HTagCol].Value = "*";
            oRow.Cells[HProcNoCol].Value = oSub.HProcNo.ToString();
            oRow.Cells[HProcIDCol].Value = oSub.HProcID.ToString();
            oRow.Cells[HProcNumberCol].Value = oSub.HProcNumber;
            if (oProc.GetInfoByID(oSub.HProcID)) {
                oRow.Cells[HProcNameCol].Value = oProc.omodel.HName;
            }
            // Rows taken from a source card start with the rework flag off. The user must tick at
            // least one before Sub_AllowSave lets the card through.
            oRow.Cells[HBackProcCol].Value = bSource ? false : oSub.HBackProc;
            oRow.Cells[HWorkRemarkCol].Value = oSub.HWorkRemark;
            oRow.Cells[HCenterIDCol].Value = oSub.HCenterID.ToString();
            if (oCenter.GetInfoByID(oSub.HCenterID)) {
                oRow.Cells[HCenterNumberCol].Value = oCenter.omodel.HNumber;
                oRow.Cells[HCenterNameCol].Value = oCenter.omodel.HName;
            }
            if (oSup.GetInfoByID(oSub.HSupID)) {
                oRow.Cells[HSupNumberCol].Value = oSup.omodel.HNumber;
            }
            oRow.Cells[HSupNameCol].Value = oSub.HSupName;
            oRow.Cells[HSupFlagCol].Value = oSub.HSupFlag;
            oRow.Cells[HGroupIDCol].Value = oSub.HGroupID.ToString();
            oRow.Cells[HGroupNumberCol].Value = oSub.HGroupNumber;
            if (oGroup.GetInfoByID(oSub.HGroupID)) {
                oRow.Cells[HGroupNameCol].Value = oGroup.omodel.HName;
            }
            oRow.Cells[HWorkerIDCol].Value = oSub.HWorkerID.ToString();
            oRow.Cells[HWorkerNumberCol].Value = oSub.HWorkerNumber;
            if (oEmp.GetInfoByID(oSub.HWorkerID)) {
                oRow.Cells[HWorkerNameCol].Value = oEmp.omodel.HName;
            }
            oRow.Cells[HSourceIDCol].Value = oSub.HSourceID.ToString();
            if (oSource.GetInfoByID(oSub.HSourceID)) {
                oRow.Cells[HSourceNumberCol].Value = oSource.omodel.HNumber;
                oRow.Cells[HSourceNameCol].Value = oSource.omodel.HName;
            }
            oRow.Cells[HQtyCol].Value = oSub.HQty.ToString();
            oRow.Cells[HTimeUnitCol].Value = oSub.HTimeUnit;
            oRow.Cells[HPlanWorkTimesCol].Value = oSub.HPlanWorkTimes.ToString();
            oRow.Cells[HPlanBeginDateCol].Value = oSub.HPlanBeginDate.ToShortDateString();
            oRow.Cells[HPlanEndDateCol].Value = oSub.HPlanEndDate.ToShortDateString();
            oRow.Cells[HRelBeginDateCol].Value = oSub.HRelBeginDate.ToShortDateString();
            oRow.Cells[HRelEndDateCol].Value = oSub.HRelEndDate.ToShortDateString();
            oRow.Cells[HReadyTimeCol].Value = oSub.HReadyTime.ToString();
            oRow.Cells[HQueueTimeCol].Value = oSub.HQueueTime.ToString();
            oRow.Cells[HMoveTimeCol].Value = oSub.HMoveTime.ToString();
            oRow.Cells[HBeginDayQtyCol].Value = oSub.HBeginDayQty.ToString();
            oRow.Cells[HBeginFixQtyCol].Value = oSub.HBeginFixQty.ToString();
            oRow.Cells[HFixWorkDaysCol].Value = oSub.HFixWorkDays.ToString();
            oRow.Cells[HTrunWorkDaysCol].Value = oSub.HTrunWorkDays.ToString();
            oRow.Cells[HReadyTimesCol].Value = oSub.HReadyTimes.ToString();
            oRow.Cells[HMyWorkDaysCol].Value = oSub.HMyWorkDays.ToString();
            oRow.Cells[HOutPriceCol].Value = oSub.HOutPrice.ToString();
            oRow.Cells[HOutMoneyCol].Value = oSub.HOutMoney.ToString();
            oRow.Cells[HLastProcCol].Value = oSub.HLastProc;
            oRow.Cells[HFstProcCol].Value = oSub.HFstProc;
            oRow.Cells[HRemarkCol].Value = oSub.HRemark;
            // Copying from a source card points each row at that card and its entry. The entry id,
            // relation and close columns are not written in that case, so the new card carries
            // none of the source rows' links or closes.
            if (bSource) {
                oRow.Cells[HSourceInterIDCol].Value = oBill.omodel.HInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oBill.omodel.HBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oBill.omodel.HBillType;
            } else {
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HEntryIDCol].Value = oSub.HEntryID.ToString();
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = oSub.HCloseMan;
                oRow.Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = oSub.HCloseType;
            }
            oRow.Cells[HICMOInterIDCol].Value = oSub.HICMOInterID.ToString();
            oRow.Cells[HICMOBillNoCol].Value = oSub.HICMOBillNo;
            oRow.Cells[HSeOrderInterIDCol].Value = oSub.HSeOrderInterID.ToString();
            oRow.Cells[HSeOrderEntryIDCol].Value = oSub.HSeOrderEntryID.ToString();
            oRow.Cells[HSeOrderBillNoCol].Value = oSub.HSeOrderBillNo;
            oRow.Cells[HWWOrderInterIDCol].Value = oSub.HWWOrderInterID.ToString();
            oRow.Cells[HWWOrderEntryIDCol].Value = oSub.HWWOrderEntryID.ToString();
            oRow.Cells[HWWOrderBillNoCol].Value = oSub.HWWOrderBillNo;
            oRow.Cells[HSupIDCol].Value = oSub.HSupID.ToString();
            oRow.Cells[HDeptIDCol].Value = oSub.HDeptID.ToString();
            oRow.Cells[HDeptNumberCol].Value = oSub.HDeptNumber;
            if (oDept.GetInfoByID(oSub.HDeptID)) {
                oRow.Cells[HDeptNameCol].Value = oDept.omodel.HName;
            }
            oRow.Cells[HKeyProcCol].Value = oSub.HKeyProc;
            i++;
        }
        // The sum grid is refreshed once all rows are in.
        Xt_BaseBillFun.SetSumGrid(oSumGrid);
    }
    #endregion
    #region 是否允许保存
    /// <summary>
    /// The checks run in order and stop at the first failure, each with its own message: product
    /// Tag, unit Tag, header quantity, duplicate number, at least one row with a process id, and at
    /// least one rework flag. The rework scan looks at every grid row, not only rows that have a
    /// process.
    /// </summary>
    private bool Sub_AllowSave() {
        if (ClsPub.isLong(txtHMaterID.Tag) == 0) {
            MessageBox.Show("产品没有选择！", "提示");
            return false;
        }

        if (ClsPub.isLong(txtHUnitID.Tag) == 0) {
            MessageBox.Show("单位没有选择！", "提示");
            return false;
        }

        if (ClsPub.isLong(txtHQty.Text) == 0) {
            MessageBox.Show("流转卡数量不能为0！", "提示");
            return false;
        }

        // The duplicate test receives the status and BillOld's HInterID along with the trimmed
        // number.
        if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID)) {
            MessageBox.Show("单据号重复！不允许保存！", "提示");
            return false;
        }

        bool flag = false;
        for (int i = 0; i < grdMain.RowCount; i++) {
            if (!IsNullRow(i)) {
                flag = true;
                break;
            }
        }
        if (!flag) {
            MessageBox.Show("表体明细行不存在！请录入！", "提示");
            return false;
        }

        bool flag1 = false;
        for (int i = 0; i < grdMain.RowCount; i++) {
            if (ClsPub.isBool(grdMain.Rows[i].Cells[HBackProcCol].Value)) {
                flag1 = true;
                break;
            }
        }
        if (!flag1) {
            MessageBox.Show("返工流转卡必须有一个工序是返工标记！请录入！", "提示");
            return false;
        }

        return true;
    }
    #endregion
    #region 存盘
    private bool Sub_SaveBill() {
        ClsSc_ProcessExchangeBackBillSub oSubModel = new ClsSc_ProcessExchangeBackBillSub();
        BillNew = new ClsSc_ProcessExchangeBackBill();
        // Moving focus to the caption label ends any grid or text box edit in progress, so the
        // values read below include what was just typed.
        lblCaption.Focus();
        //单据非空判断
        if (!Sub_AllowSave()) {
            return false;
        }
        //为单据头Model赋值
        if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit) {
            // Edit and billdisnote keep the stored id for the update. Add does not set an id here.
            BillNew.omodel.HInterID = BillOld.omodel.HInterID;
        } else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.billdisnote) {
            BillNew.omodel.HInterID = BillOld.omodel.HInterID;
        }
        string sMsg = "";
        int HYear = 0, HPeriod = 0;
        // The card date must fall in an allowed period. The helper also returns the year and
        // period that are stored with the card.
        if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref HYear, ref HPeriod, ref sMsg)) {
            MessageBox.Show(sMsg, "提示");
            return false;
        }
        BillNew.omodel.HYear = HYear;
        BillNew.omodel.HPeriod = HPeriod;

        BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
        BillNew.omodel.HDate = dtpHDate.Value;
        BillNew.omodel.HRemark = txtHRemark.Text.Trim();

        BillNew.omodel.HWWOrderInterID = ClsPub.isLong(txtHWWOrderInterID.Text);
        BillNew.omodel.HWWOrderEntryID = ClsPub.isLong(txtHWWOrderEntryID.Text);
        BillNew.omodel.HWWOrderBillNo = ClsPub.isStrNull(txtHWWOrderBillNo.Text);
        BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOBillNo.Tag);
        BillNew.omodel.HICMOEntryID = ClsPub.isLong(txtHICMOEntryID.Text);
        BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);

        BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag.ToString());
        BillNew.omodel.HMaterNumber = ClsPub.isStrNull(txtHMaterNumber.Text);
        BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag.ToString());
        BillNew.omodel.HUnitNumber = ClsPub.isStrNull(txtHUnitNumber.Text);
        BillNew.omodel.HBatchNo = ClsPub.isStrNull(txtHBatchNo.Text);
        // Both the quantity and the plan quantity are taken from txtHQty; the hidden txtHPlanQty
        // box is not read here.
        BillNew.omodel.HQty = ClsPub.isDoule(txtHQty.Text);
        BillNew.omodel.HPlanQty = ClsPub.isDoule(txtHQty.Text);
        BillNew.omodel.HPlanBeginDate = dtpHPlanBeginDate.Value;
        BillNew.omodel.HPlanEndDate = dtpHPlanEndDate.Value;
        BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
        BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);
        // The designer gives these four id boxes a Tag of "0", and the unit, supplier and workshop
        // TextChanged handlers reset it to "0" when their text is emptied. A cleared reference is
        // therefore saved as 0.
        BillNew.omodel.HWorkShopID = ClsPub.isLong(txtHWorkShopID.Tag.ToString());
        BillNew.omodel.HSupID = ClsPub.isLong(txtHSupID.Tag.ToString());
        BillNew.omodel.HOrderProcNO = ClsPub.isStrNull(txtHOrderProcNO.Text);

        // Links to the main process card come from the public fields, which Sub_ShowSourceBill and
        // Sub_ShowBill assign.
        BillNew.omodel.HMainSourceInterID = HMainProcExchInterID;
        BillNew.omodel.HMainSourceEntryID = HMainProcExchEntryID;

        //'单据体处理-----------------------------------
        BillNew.DetailColl = new List<ClsSc_ProcessExchangeBackBillSub>();
        for (int i = 0; i <= grdMain.RowCount - 1; i++) {
            if (ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value) != 0) {
                ClsSc_ProcessExchangeBackBillSub oSubModel1 = new ClsSc_ProcessExchangeBackBillSub();
                // Entry ids come from the grid position, not from the stored entry id, so skipped
                // rows leave gaps. Filled rows at positions 0 and 2 are saved as entries 1 and 3.
                oSubModel1.HEntryID = i + 1;
                oSubModel1.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                oSubModel1.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                oSubModel1.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                oSubModel1.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                oSubModel1.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                oSubModel1.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                oSubModel1.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                oSubModel1.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                oSubModel1.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                oSubModel1.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);

                oSubModel1.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                // A bad row stops the save before anything is sent to the store, and the message
                // uses a 1-based row number: a zero quantity in the third grid row reports row 3.
                if (oSubModel1.HQty <= 0) {
                    MessageBox.Show("第" + ClsPub.isStrNull((i + 1)) + "行，计划数量不能为0或者小于0");
                    return false;
                }
                oSubModel1.HProcNo = ClsPub.isLong(grdMain.Rows[i].Cells[HProcNoCol].Value);
                if (oSubModel1.HProcNo <= 0) {
                    MessageBox.Show("第" + ClsPub.isStrNull((i + 1)) + "行，流水号不能为0或者小于0");
                    return false;
                }
                oSubModel1.HProcID = ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value);
                oSubModel1.HProcNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HProcNumberCol].Value);
                oSubModel1.HBackProc = ClsPub.isBool(grdMain.Rows[i].Cells[HBackProcCol].Value);
                oSubModel1.HWorkRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HWorkRemarkCol].Value);
                oSubModel1.HCenterID = ClsPub.isLong(grdMain.Rows[i].Cells[HCenterIDCol].Value);
                oSubModel1.HDeptID = ClsPub.isLong(grdMain.Rows[i].Cells[HDeptIDCol].Value);
                oSubModel1.HDeptNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HDeptNumberCol].Value);

                oSubModel1.HGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HGroupIDCol].Value);
                oSubModel1.HGroupNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HGroupNumberCol].Value);
                oSubModel1.HWorkerID = ClsPub.isLong(grdMain.Rows[i].Cells[HWorkerIDCol].Value);
                oSubModel1.HWorkerNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HWorkerNumberCol].Value);
                oSubModel1.HSourceID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceIDCol].Value);
                oSubModel1.HTimeUnit = ClsPub.isStrNull(grdMain.Rows[i].Cells[HTimeUnitCol].Value);
                oSubModel1.HPlanWorkTimes = ClsPub.isSingle(grdMain.Rows[i].Cells[HPlanWorkTimesCol].Value);
                oSubModel1.HPlanBeginDate = ClsPub.isDate(grdMain.Rows[i].Cells[HPlanBeginDateCol].Value);
                oSubModel1.HPlanEndDate = ClsPub.isDate(grdMain.Rows[i].Cells[HPlanEndDateCol].Value);
                oSubModel1.HRelBeginDate = ClsPub.isDate(grdMain.Rows[i].Cells[HRelBeginDateCol].Value);
                oSubModel1.HRelEndDate = ClsPub.isDate(grdMain.Rows[i].Cells[HRelEndDateCol].Value);
                // Ready, queue and move times are always stored as 0, whatever the hidden columns
                // hold. Further down, the first and last process flags are always stored as 否.
                oSubModel1.HReadyTime = 0;
                oSubModel1.HQueueTime = 0;
                oSubModel1.HMoveTime = 0;
                oSubModel1.HBeginDayQty = ClsPub.isSingle(grdMain.Rows[i].Cells[HBeginDayQtyCol].Value);
                oSubModel1.HBeginFixQty = ClsPub.isSingle(grdMain.Rows[i].Cells[HBeginFixQtyCol].Value);
                oSubModel1.HFixWorkDays = ClsPub.isSingle(grdMain.Rows[i].Cells[HFixWorkDaysCol].Value);
                oSubModel1.HTrunWorkDays = ClsPub.isSingle(grdMain.Rows[i].Cells[HTrunWorkDaysCol].Value);
                oSubModel1.HReadyTimes = ClsPub.isSingle(grdMain.Rows[i].Cells[HReadyTimesCol].Value);
                oSubModel1.HMyWorkDays = ClsPub.isSingle(grdMain.Rows[i].Cells[HMyWorkDaysCol].Value);
                oSubModel1.HOutPrice = ClsPub.isSingle(grdMain.Rows[i].Cells[HOutPriceCol].Value);
                oSubModel1.HOutMoney = ClsPub.isSingle(grdMain.Rows[i].Cells[HOutMoneyCol].Value);
                oSubModel1.HLastProc = "否";
                oSubModel1.HFstProc = "否";
                oSubModel1.HKeyProc = ClsPub.isStrNull(grdMain.Rows[i].Cells[HKeyProcCol].Value);
                oSubModel1.HICMOBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HICMOBillNoCol].Value);
                oSubModel1.HICMOInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HICMOInterIDCol].Value);
                oSubModel1.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                oSubModel1.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                oSubModel1.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);
                oSubModel1.HWWOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HWWOrderInterIDCol].Value);
                oSubModel1.HWWOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HWWOrderEntryIDCol].Value);
                oSubModel1.HWWOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HWWOrderBillNoCol].Value);
                oSubModel1.HSupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSupIDCol].Value);
                oSubModel1.HSupName = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSupNameCol].Value);  //主要用于打印模板
                oSubModel1.HSupFlag = ClsPub.isBool(grdMain.Rows[i].Cells[HSupFlagCol].Value); //主要用于打印模板
                BillNew.DetailColl.Add(oSubModel1);
            }
        }

        bool isok;
        // Only Add inserts. Every other status, billdisnote included, updates by HInterID.
        if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add) {
            isok = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
        } else {
            isok = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
        }
        if (isok) {
            BillChange = true;
            MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
            // After an insert, the new id is copied into BillOld so that Sub_ShowBill reloads the
            // card just saved from the store. An Edit save reloads by the id already in BillOld.
            // Any other status is left unchanged, and only the button layout is refreshed.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add) {
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                Sub_ShowBill();
            } else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit) {
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                Sub_ShowBill();
            }
            Sub_OperStatus();
            return true;
        } else {
            MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return false;
        }
    }
    #endregion
    #region initGrid
    private void initGrid() {
        {
            // 67 columns, indices 0 to 66, one for each constant above.
            grdMain.ColumnCount = 67;
            Xt_BaseBillFun.initGridFst(grdMain, Name);
        }

        {
            grdMain.Columns[HProcNoCol].HeaderText = "流水号";
            grdMain.Columns[HProcIDCol].HeaderText = "工序ID";
            grdMain.Columns[HProcNumberCol].HeaderText = "工序代码";
            grdMain.Columns[HProcNameCol].HeaderText = "工序名称";
            grdMain.Columns[HBackProcCol].HeaderText = "返工标志";
            grdMain.Columns[HWorkRemarkCol].HeaderText = "加工说明";
            grdMain.Columns[HCenterIDCol].HeaderText = "工作中心ID";
            grdMain.Columns[HCenterNumberCol].HeaderText = "工作中心代码";
            grdMain.Columns[HCenterNameCol].HeaderText = "工作中心名称";
            grdMain.Columns[HDeptIDCol].HeaderText = "加工车间ID";
            grdMain.Columns[HDeptNumberCol].HeaderText = "加工车间代码";
            grdMain.Columns[HDeptNameCol].HeaderText = "加工车间名称";
            grdMain.Columns[HGroupIDCol].HeaderText = "班组ID";
            grdMain.Columns[HGroupNumberCol].HeaderText = "班组代码";
            grdMain.Columns[HGroupNameCol].HeaderText = "班组名称";
            grdMain.Columns[HWorkerIDCol].HeaderText = "操作工ID";
            grdMain.Columns[HWorkerNumberCol].HeaderText = "操作工代码";
            grdMain.Columns[HWorkerNameCol].HeaderText = "操作工名称";
            grdMain.Columns[HSourceIDCol].HeaderText = "生产资源ID";
            grdMain.Columns[HSourceNumberCol].HeaderText = "生产资源代码";
            grdMain.Columns[HSourceNameCol].HeaderText = "生产资源名称";
            grdMain.Columns[HQtyCol].HeaderText = "计划数量";
            grdMain.Columns[HTimeUnitCol].HeaderText = "时间单位";
            grdMain.Columns[HPlanWorkTimesCol].HeaderText = "工序计划加工时间";
            grdMain.Columns[HPlanBeginDateCol].HeaderText = "计划开工日期";
            grdMain.Columns[HPlanEndDateCol].HeaderText = "计划完工日期";
            grdMain.Columns[HRelBeginDateCol].HeaderText = "实际开工日期";
            grdMain.Columns[HRelEndDateCol].HeaderText = "实际完工日期";
            grdMain.Columns[HReadyTimeCol].HeaderText = "准备时间";
            grdMain.Columns[HQueueTimeCol].HeaderText = "排队时间";
            grdMain.Columns[HMoveTimeCol].HeaderText = "转移时间";
            grdMain.Columns[HBeginDayQtyCol].HeaderText = "开工余量（天数)";
            grdMain.Columns[HBeginFixQtyCol].HeaderText = "开工余量（固数)";
            grdMain.Columns[HFixWorkDaysCol].HeaderText = "上道固定天数";
            grdMain.Columns[HTrunWorkDaysCol].HeaderText = "上道循环周期";
            grdMain.Columns[HReadyTimesCol].HeaderText = "本道准备时间";
            grdMain.Columns[HMyWorkDaysCol].HeaderText = "生产周期";
            grdMain.Columns[HOutPriceCol].HeaderText = "加工单价";
            grdMain.Columns[HOutMoneyCol].HeaderText = "加工费用金额";
            grdMain.Columns[HLastProcCol].HeaderText = "末道工序";
            grdMain.Columns[HFstProcCol].HeaderText = "首道工序";
            //计划跟踪
            grdMain.Columns[HICMOBillNoCol].HeaderText = "生产任务单号";
            grdMain.Columns[HICMOInterIDCol].HeaderText = "生产任务单主内码";
            grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主内码";
            grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
            grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单单号";
            grdMain.Columns[HWWOrderInterIDCol].HeaderText = "委外订单内码";
            grdMain.Columns[HWWOrderEntryIDCol].HeaderText = "委外订单子内码";
            grdMain.Columns[HWWOrderBillNoCol].HeaderText = "委外订单号";
            grdMain.Columns[HSnoCol].HeaderText = "序号";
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
            grdMain.Columns[HSupNameCol].HeaderText = "供应商";
            grdMain.Columns[HSupFlagCol].HeaderText = "是否委外";
            grdMain.Columns[HKeyProcCol].HeaderText = "下道流转工序";

            // The id, source, relation and close columns are hidden, along with most planning
            // columns. They still hold the values that save reads.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HWorkerIDCol].Visible = false;
            grdMain.Columns[HSourceIDCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HProcIDCol].Visible = false;
            grdMain.Columns[HDeptIDCol].Visible = false;
            grdMain.Columns[HCenterIDCol].Visible = false;
            grdMain.Columns[HGroupIDCol].Visible = false;
            grdMain.Columns[HWorkerIDCol].Visible = false;
            grdMain.Columns[HSourceIDCol].Visible = false;
            grdMain.Columns[HReadyTimeCol].Visible = false;
            grdMain.Columns[HQueueTimeCol].Visible = false;
            grdMain.Columns[HMoveTimeCol].Visible = false;
            grdMain.Columns[HTrunWorkDaysCol].Visible = false;
            grdMain.Columns[HReadyTimesCol].Visible = false;
            grdMain.Columns[HGroupNumberCol].Visible = false;
            grdMain.Columns[HGroupNameCol].Visible = false;
            grdMain.Columns[HWorkerNumberCol].Visible = false;
            grdMain.Columns[HWorkerNameCol].Visible = false;
            grdMain.Columns[HSourceNumberCol].Visible = false;
            grdMain.Columns[HSourceNameCol].Visible = false;
            grdMain.Columns[HTimeUnitCol].Visible = false;
            grdMain.Columns[HPlanBeginDateCol].Visible = false;
            grdMain.Columns[HPlanEndDateCol].Visible = false;
            grdMain.Columns[HRelBeginDateCol].Visible = false;
            grdMain.Columns[HRelEndDateCol].Visible = false;
            grdMain.Columns[HBeginDayQtyCol].Visible = false;
            grdMain.Columns[HBeginFixQtyCol].Visible = false;
            grdMain.Columns[HFixWorkDaysCol].Visible = false;
            grdMain.Columns[HMyWorkDaysCol].Visible = false;
            grdMain.Columns[HOutMoneyCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillNoCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HEntryCloseDateCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;
            grdMain.Columns[HSupIDCol].Visible = false;
            grdMain.Columns[HSupNumberCol].Visible = false;
            grdMain.Columns[HICMOInterIDCol].Visible = false;
            grdMain.Columns[HSeOrderInterIDCol].Visible = false;
            grdMain.Columns[HSeOrderEntryIDCol].Visible = false;
            grdMain.Columns[HSeOrderBillNoCol].Visible = false;
            grdMain.Columns[HWWOrderInterIDCol].Visible = false;
            grdMain.Columns[HWWOrderEntryIDCol].Visible = false;
            grdMain.Columns[HWWOrderBillNoCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HEntryCloseDateCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;

            grdMain.Columns[HPlanWorkTimesCol].Visible = false;//隐藏工序计划加工时间			
            grdMain.Columns[HLastProcCol].Visible = false;
            grdMain.Columns[HFstProcCol].Visible = false;
            grdMain.Columns[HDeptNumberCol].Visible = false;
            grdMain.Columns[HDeptNameCol].Visible = false;
            grdMain.Columns[HICMOBillNoCol].Visible = false;
        }

        // a and s are comma-separated lists of column indices handed to initGridLast. a lists 26
        // columns, starting "2,4,6,7,9,64" and ending with the supplier flag, 13, with no trailing
        // comma. s is "23,25,33,34,35,38,39,40": the quantity, time, price and money columns.
        string a;
        string s;
        a = HProcNoCol.ToString() + ",";
        a = a + HProcNumberCol.ToString() + ",";
        a = a + HBackProcCol.ToString() + ",";
        a = a + HWorkRemarkCol.ToString() + ",";
        a = a + HCenterNumberCol.ToString() + ",";
        a = a + HDeptNumberCol.ToString() + ",";
        a = a + HGroupNumberCol.ToString() + ",";
        a = a + HWorkerNumberCol.ToString() + ",";
        a = a + HSourceNumberCol.ToString() + ",";
        a = a + HTimeUnitCol.ToString() + ",";
        a = a + HPlanWorkTimesCol.ToString() + ",";
        a = a + HPlanBeginDateCol.ToString() + ",";
        a = a + HPlanEndDateCol.ToString() + ",";
        a = a + HRelBeginDateCol.ToString() + ",";
        a = a + HRelEndDateCol.ToString() + ",";
        a = a + HBeginDayQtyCol.ToString() + ",";
        a = a + HBeginFixQtyCol.ToString() + ",";
        a = a + HFixWorkDaysCol.ToString() + ",";
        a = a + HMyWorkDaysCol.ToString() + ",";
        a = a + HOutPriceCol.ToString() + ",";
        a = a + HOutMoneyCol.ToString() + ",";
        a = a + HLastProcCol.ToString() + ",";
        a = a + HFstProcCol.ToString() + ",";
        a = a + HRemarkCol.ToString() + ",";
        a = a + HSupNameCol.ToString() + ",";
        a = a + HSupFlagCol.ToString();

        s = HQtyCol.ToString() + ",";
        s = s + HPlanWorkTimesCol.ToString() + ",";
        s = s + HBeginDayQtyCol.ToString() + ",";
        s = s + HBeginFixQtyCol.ToString() + ",";
        s = s + HFixWorkDaysCol.ToString() + ",";
        s = s + HMyWorkDaysCol.ToString() + ",";
        s = s + HOutPriceCol.ToString() + ",";
        s = s + HOutMoneyCol.ToString();

        // Turns the supplier flag and rework flag cells of every row present at this point into
        // two-state checkboxes that start at 0 and are centred. Save reads these cells through
        // ClsPub.isBool.
        for (int i = 0; i < grdMain.Rows.Count; i++) {
            DataGridViewCheckBoxCell ckCell = new DataGridViewCheckBoxCell();
            ckCell.ThreeState = false;
            ckCell.Value = 0;
            ckCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdMain.Rows[i].Cells[HSupFlagCol] = ckCell;
        }

        for (int i = 0; i < grdMain.Rows.Count; i++)        //修改是否返工标记
        {
            DataGridViewCheckBoxCell ckCell = new DataGridViewCheckBoxCell();
            ckCell.ThreeState = false;
            ckCell.Value = 0;
            ckCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdMain.Rows[i].Cells[HBackProcCol] = ckCell;
        }

        Xt_BaseBillFun.initGridLast(a, s, oSumGrid);

        // Red or normal grid colouring follows the checked state of the redblue button.
        if (redblue.Checked) {
            oSumGrid.SetGridRedMain();
        } else {
            oSumGrid.SetGridMain();
        }
    }
    #endregion
    #region 显示行数
    /// <summary>
    /// Called after each cell edit. It returns early for rows without a process id.
    /// </summary>
    public void Sub_RowCount(int sRow, int sCol) {
        if (IsNullRow(sRow)) {
            return;
        }
    }
    public void ReCountAllRow() {
        for (int i = 0; i < grdMain.Rows.Count; i++) {
        }
    }
    #endregion
    #region 检查是否能离开此单元格
    /// <summary>
    /// Refuses to let the current cell leave the process number column. For any other column it
    /// clears oSumGrid.EditStatus and allows the move.
    /// </summary>
    public bool CheckGridCell(Cell oCell) {
        int CurRow = oCell.Row;
        int CurCol = oCell.Col;
        if (CurCol == HProcNumberCol) {
            return false;
        }
        oSumGrid.EditStatus = false;
        return true;
    }
    #endregion
    #region 检查是否能离开此单据的某一行
    private bool CheckGridRow(int Row) {
        Cell oCell = new Cell();
        int CurRow = 0;
        return true;
    }
    #endregion
    #region grdMainKeyDown
    /// <summary>
    /// Handles keys typed into the grid's editing box. It acts only while grdStatus is true and
    /// marks oSumGrid as editing. On F7 it opens the lookup for the current column: a resolved pick
    /// fills the row's id, number and name cells, and a cancelled or unresolved pick clears them.
    /// </summary>
    private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit) {
        ClsGy_Employee_View oEmployeeView = new ClsGy_Employee_View();
        ClsGy_WorkCenter_View oWorkCenterView = new ClsGy_WorkCenter_View();
        ClsGy_Process_View oProcessView = new ClsGy_Process_View();
        ClsIF_Material_View oMaterView = new ClsIF_Material_View();
        ClsIF_Department_View oDeptView = new ClsIF_Department_View();
        ClsGy_Group_View oGroupView = new ClsGy_Group_View();
        ClsIF_Supplier_View oSupplierView = new ClsIF_Supplier_View();
        ClsIF_Unit_View oUnitView = new ClsIF_Unit_View();
        ClsGy_Source_View oSoueceView = new ClsGy_Source_View();

        if (!grdStatus) {
            return;
        }
        oSumGrid.EditStatus = true;
        switch (sKeyCode)
            {
                // F7 opens the lookup that belongs to the current column; columns
                // without a case ignore it.
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HProcNumberCol:
                            oProcessView.WherePart = "";
                            // Only processes with HMainProcID = 0 are offered in the list.
                            if (oProcessView.RefreshView(" and HMainProcID=0 ")) // 主工序
                            {
                                if (oProcessView.GetInfoByID(oProcessView.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HProcIDCol].Value = oProcessView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HProcNumberCol].Value = oProcessView.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HProcNameCol].Value = oProcessView.omodel.HName;
                                    // A picked process fills the row from the header: quantity
                                    // from txtHQty, plan dates from the header pickers, and the
                                    // source as the production order kept in txtHICMOBillNo.Tag,
                                    // with entry 0 and type text "85".
                                    grdMain.Rows[sRow].Cells[HQtyCol].Value = txtHQty.Text.Trim();
                                    grdMain.Rows[sRow].Cells[HPlanBeginDateCol].Value = dtpHPlanBeginDate.Value.ToShortDateString();
                                    grdMain.Rows[sRow].Cells[HPlanEndDateCol].Value = dtpHPlanEndDate.Value.ToShortDateString();
                                    grdMain.Rows[sRow].Cells[HSourceInterIDCol].Value = txtHICMOBillNo.Tag;
                                    grdMain.Rows[sRow].Cells[HSourceEntryIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HSourceBillTypeCol].Value = "85";
                                    grdMain.Rows[sRow].Cells[HSourceBillNoCol].Value = txtHICMOBillNo.Text.Trim();

                                    // The work centre follows the process's own HWorkCenterID.
                                    // When that lookup fails, the centre cells keep their previous
                                    // values.
                                    if (oWorkCenterView.GetInfoByID(oProcessView.omodel.HWorkCenterID))
                                    {
                                        grdMain.Rows[sRow].Cells[HCenterIDCol].Value = oWorkCenterView.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = oWorkCenterView.omodel.HNumber;
                                        grdMain.Rows[sRow].Cells[HCenterNameCol].Value = oWorkCenterView.omodel.HName;
                                    }
                                    // The grid writes the editing box text into the cell when
                                    // editing ends. Putting the picked number here keeps that
                                    // committed value equal to the chosen process instead of the
                                    // typed text.
                                    oEdit.Text = oProcessView.omodel.HNumber;
                                }
                                else
                                {
                                    // The lookup returned but the id did not resolve, so the
                                    // process and its source link are cleared. The row is left
                                    // without a process id, and save and IsNullRow treat it as
                                    // empty.
                                    grdMain.Rows[sRow].Cells[HProcIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HProcNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HProcNameCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HPlanBeginDateCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HPlanEndDateCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HSourceInterIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HSourceEntryIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HSourceBillTypeCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HSourceBillNoCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HProcNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPlanBeginDateCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPlanEndDateCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSourceInterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSourceEntryIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSourceBillTypeCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSourceBillNoCol].Value = "";
                            }
                            break;

                        // The remaining cases follow the same pattern for one reference each:
                        // pick, resolve by id, fill the id, number and name cells, and copy the
                        // number into the editing box. A cancelled or unresolved lookup clears
                        // those three cells.
                        case HCenterNumberCol:
                            oWorkCenterView.WherePart = "";
                            if (oWorkCenterView.RefreshView())
                            {
                                if (oWorkCenterView.GetInfoByID(oWorkCenterView.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HCenterIDCol].Value = oWorkCenterView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = oWorkCenterView.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HCenterNameCol].Value = oWorkCenterView.omodel.HName;

                                    oEdit.Text = oWorkCenterView.omodel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HCenterIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HCenterNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HCenterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HCenterNameCol].Value = "";
                            }
                            break;

                        case HDeptNumberCol:
                            oDeptView.WherePart = "";
                            if (oDeptView.RefreshView())
                            {
                                if (oDeptView.GetInfoByID(oDeptView.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HDeptIDCol].Value = oDeptView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = oDeptView.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HDeptNameCol].Value = oDeptView.omodel.HName;

                                    oEdit.Text = oDeptView.omodel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HDeptIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HDeptNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HDeptIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HDeptNameCol].Value = "";
                            }
                            break;

                        case HGroupNumberCol:
                            oGroupView.WherePart = "";
                            if (oGroupView.RefreshView())
                            {
                                if (oGroupView.GetInfoByID(oGroupView.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HGroupIDCol].Value = oGroupView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = oGroupView.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HGroupNameCol].Value = oGroupView.omodel.HName;

                                    oEdit.Text = oGroupView.omodel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HGroupIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                            }
                            break;

                        case HWorkerNumberCol:
                            oEmployeeView.WherePart = "";
                            if (oEmployeeView.RefreshView())
                            {
                                if (oEmployeeView.GetInfoByID(oEmployeeView.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = oEmployeeView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = oEmployeeView.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = oEmployeeView.omodel.HName;

                                    oEdit.Text = oEmployeeView.omodel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = "";
                            }
                            break;

                        case HSourceNumberCol:
                            oSoueceView.WherePart = "";
                            if (oSoueceView.RefreshView())
                            {
                                if (oSoueceView.GetInfoByID(oSoueceView.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HSourceIDCol].Value = oSoueceView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = oSoueceView.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HSourceNameCol].Value = oSoueceView.omodel.HName;

                                    oEdit.Text = oSoueceView.omodel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HSourceIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";
                            }
                            break;

                        // The supplier is keyed in the name column, so the name, not the number,
                        // goes into the editing box.
                        case HSupNameCol:
                            oSupplierView.WherePart = "";
                            if (oSupplierView.RefreshView())
                            {
                                if (oSupplierView.GetInfoByID(oSupplierView.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HSupIDCol].Value = oSupplierView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HSupNumberCol].Value = oSupplierView.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HSupNameCol].Value = oSupplierView.omodel.HName;

                                    oEdit.Text = oSupplierView.omodel.HName;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HSupIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HSupNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HSupNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSupIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSupNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSupNameCol].Value = "";
                            }
                            break;
                    }
                    break;
                case (int)Keys.F6:
                    int irow = sCol;
                    break;
            }
    }
    #endregion
    #region cmdHMaterID_Click
    /// <summary>
    /// Picks the product and, when it resolves, takes its name, number, model and default unit. The
    /// Tag is set from the picked id before resolving, so it stays set even when GetInfoByID fails
    /// and the texts are cleared. Cancelling the dialog clears the product texts but keeps the
    /// unit.
    /// </summary>
    private void cmdHMaterID_Click(object sender, EventArgs e) {
        ClsIF_Material_View oView = new ClsIF_Material_View();
        ClsIF_Unit_View oUnitView = new ClsIF_Unit_View();
        if (oView.RefreshView()) {
            txtHMaterID.Tag = oView.omodel.HItemID.ToString();
            if (oView.GetInfoByID(oView.omodel.HItemID)) {
                txtHMaterID.Text = oView.omodel.HName;
                txtHMaterNumber.Text = oView.omodel.HNumber;
                txtHModel.Text = oView.omodel.HModel;

                if (oUnitView.GetInfoByID(oView.omodel.HUnitID)) {
                    txtHUnitID.Tag = oUnitView.omodel.HItemID.ToString();
                    txtHUnitID.Text = oUnitView.omodel.HName;
                    txtHUnitNumber.Text = oUnitView.omodel.HNumber;
                } else {
                    txtHUnitID.Text = "";
                    txtHUnitNumber.Text = "";
                }
            } else {
                txtHMaterID.Text = "";
                txtHMaterNumber.Text = "";
                txtHModel.Text = "";
                txtHUnitID.Text = "";
                txtHUnitNumber.Text = "";
            }
        } else {
            txtHMaterID.Text = "";
            txtHMaterNumber.Text = "";
            txtHModel.Text = "";
        }
    }
    private void txtHMaterID_TextChanged(object sender, EventArgs e) {
        ClsPub_BLL.Sub_ClearText(txtHMaterID);
    }
    #endregion
    #region cmdHUnitID_Click
    /// <summary>
    /// Unlike the product button, the picked unit is taken straight from the list row without a
    /// second lookup by id. Cancelling empties the unit text, which resets its Tag to "0" through
    /// txtHUnitID_TextChanged.
    /// </summary>
    private void cmdHUnitID_Click(object sender, EventArgs e) {
        ClsIF_Unit_View oView = new ClsIF_Unit_View();
        if (oView.RefreshView()) {
            txtHUnitID.Text = oView.oModel.HName;
            txtHUnitID.Tag = oView.oModel.HItemID.ToString();
            txtHUnitNumber.Text = oView.oModel.HNumber;
        } else {
            txtHUnitID.Text = "";
            txtHUnitNumber.Text = "";
        }
    }
    private void txtHUnitID_TextChanged(object sender, EventArgs e) {
        // Emptying the box resets the Tag to "0", which Sub_AllowSave then reports as no unit
        // chosen.
        if (txtHUnitID.Text.Trim() == "") {
            txtHUnitID.Tag = "0";
        }
    }
    #endregion
    #region cmdHSupID_Click
    /// <summary>
    /// The supplier and workshop pickers work like the unit picker, and their boxes are hidden in
    /// the designer. A cancelled pick empties the text, and the TextChanged handler then resets the
    /// Tag.
    /// </summary>
    private void cmdHSupID_Click(object sender, EventArgs e) {
        ClsIF_Supplier_View oView = new ClsIF_Supplier_View();
        if (oView.RefreshView()) {
            txtHSupID.Text = oView.oModel.HName;
            txtHSupID.Tag = oView.oModel.HItemID.ToString();
        } else {
            txtHSupID.Text = "";
        }
    }
    private void txtHSupID_TextChanged(object sender, EventArgs e) {
        if (txtHSupID.Text.Trim() == "") {
            txtHSupID.Tag = "0";
        }
    }
    #endregion
    #region cmdHWorkShopID_Click
    private void cmdHWorkShopID_Click(object sender, EventArgs e) {
        ClsIF_Department_View oView = new ClsIF_Department_View();
        if (oView.RefreshView()) {
            txtHWorkShopID.Text = oView.oModel.HName;
            txtHWorkShopID.Tag = oView.oModel.HItemID.ToString();
        } else {
            txtHWorkShopID.Text = "";
        }
    }

    private void txtHWorkShopID_TextChanged(object sender, EventArgs e) {
        // Emptying the box resets the Tag, so a cleared workshop is saved as 0.
        if (txtHWorkShopID.Text.Trim() == "") {
            txtHWorkShopID.Tag = "0";
        }
    }
    #endregion
    #region 判断行数
    private bool IsNullRow(int Row) {
        // The empty-row test on the process id column is delegated to the shared helper. Save
        // validation and Sub_RowCount both rely on it.
        return Xt_BaseBillFun.IsNullRow(Row, HProcIDCol, grdMain);
    }
    #endregion
    #region grd控制
    private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
        int curcol = grdMain.CurrentCell.ColumnIndex;
        // The edit is cancelled whenever Xt_BaseBillFun.AllowEdit returns true for grdStatus,
        // oSumGrid and the current column.
        if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, curcol)) {
            e.Cancel = true;
        }
    }

    private void grdMain_Scroll(object sender, ScrollEventArgs e) {
        // Keeps grdSum aligned with grdMain while it scrolls, then asks oSumGrid to show the
        // current row.
        Xt_BaseBillFun.SetSumGrid(oSumGrid);
        oSumGrid.DisplayCurRow();
    }

    private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
        Xt_BaseBillFun.SetSumGrid(oSumGrid);
        Sub_RowCount(e.RowIndex, e.ColumnIndex);
        // Pairs with grdMain_EditingControlShowing. The grid reuses its editing box, so the
        // KeyDown handler is removed here; otherwise each new edit would add another handler and
        // F7 would open the lookup several times.
        if (EditingControl != null) {
            EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
            EditingControl = null;
        }
    }

    private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e) {
        if (!grdStatus) {
            return;
        }
        Xt_BaseBillFun.SetSumGrid(oSumGrid);
        if (!CheckGridRow(oSumGrid.OldCell.Row)) {
            return;
        }
    }

    //编辑单元格
    private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
        if (grdMain.CurrentCell != null) {
            // Only text editing boxes get the F7 hook. Checkbox cells do not show an editing
            // control of this kind.
            if (e.Control is DataGridViewTextBoxEditingControl) {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }
    }
    private void EditingControl_KeyDown(object sender, KeyEventArgs e) {
        // Passes the key, together with the current row and column, to Sub_GridKey.
        Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
    }

    private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e) {
        Xt_BaseBillFun.SetSumGrid(oSumGrid);
    }

    private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
        Xt_BaseBillFun.SetSumGrid(oSumGrid);
    }

    #endregion
    #region 预览
    private void yl_Click(object sender, EventArgs e) {
        //打开报表设置
        Gy_OpenTmp oFrmOpenTmp = new Gy_OpenTmp();
        // Preview asks for a template first. Only an OK choice builds the report and opens the
        // preview.
        oFrmOpenTmp.sBillName = ModName;
        oFrmOpenTmp.sBillModel = ModCaption;

        oFrmOpenTmp.ShowDialog();
        if (oFrmOpenTmp.OKTag == ClsPub.Enum_OKTag.OK) {
            Sub_SetReport(oFrmOpenTmp.sOpenTmp);
            Report.PrintPreview(true);
        }
    }

    private void ReportBeforePostRecord() {
        // Fills the template's header fields, by their field names, from the boxes as currently
        // shown, so unsaved edits appear in print. The plan quantity field is taken from
        // txtHPlanQty.
        Report.FieldByName("流转卡编号").AsString = txtHBillNo.Text;
        Report.FieldByName("任务单号").AsString = txtHICMOBillNo.Text;
        Report.FieldByName("计划数量").AsString = txtHPlanQty.Text;
        Report.FieldByName("产品名称").AsString = txtHMaterID.Text;
        Report.FieldByName("计划开工日期").AsString = dtpHPlanBeginDate.Value.ToShortDateString();

        Report.FieldByName("批号").AsString = txtHBatchNo.Text;
        Report.FieldByName("产品规格").AsString = txtHModel.Text;
        Report.FieldByName("流转卡数量").AsString = txtHQty.Text;
        Report.FieldByName("计划完工日期").AsString = dtpHPlanEndDate.Value.ToShortDateString();
        Report.FieldByName("订单跟踪号").AsString = txtHOrderProcNO.Text;
    }

    /// <summary>
    /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
    /// </summary>
    private void Sub_SetReport(string sOpenTmp)
    {
        // A new report object is built for every preview or print, so each object gets the two
        // handlers attached exactly once.
        Report = new gregn6Lib.GridppReport();
        Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
        Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
        Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
    }

    private void ReportFetchRecordByDataTable() {
        DataTable dt = new DataTable();
        // Detail rows come from grdMain through BLL.Utility.FillRecordToReport, which is given a
        // new empty DataTable.
        BLL.Utility.FillRecordToReport(Report, grdMain, dt, 3);
    }
    #endregion
    #region 设置
    private void set_Click(object sender, EventArgs e) {
        // Opens the template dialog for this bill and does nothing further, whatever the choice.
        Gy_OpenTmp oFrmOpenTmp = new Gy_OpenTmp();
        oFrmOpenTmp.sBillName = ModName;
        oFrmOpenTmp.sBillModel = ModCaption;

        oFrmOpenTmp.ShowDialog();
    }
    #endregion
    #region 打印
    private void dy_Click(object sender, EventArgs e)   //打印
    {
        // Same template choice as preview, but an OK choice sends the report to the printer
        // through Print(true).
        Gy_OpenTmp oFrmOpenTmp = new Gy_OpenTmp();
        oFrmOpenTmp.sBillName = ModName;
        oFrmOpenTmp.sBillModel = ModCaption;
        oFrmOpenTmp.ShowDialog();
        if (oFrmOpenTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK) {
            Sub_SetReport(oFrmOpenTmp.sOpenTmp);
            Report.Print(true);
        }
    }
    #endregion

    #region 隐藏列
    private void yc_Click(object sender, EventArgs e) {
        // After the hide-column dialog closes, ClsPub.HideGridView is run on grdMain with the
        // form's Name and the application path. The 隐藏列设置 menu item below does the same.
        Gy_GridView_Hide oFrmGrid = new Gy_GridView_Hide();
        oFrmGrid.KeyItem = Name;
        oFrmGrid.oGrd = grdMain;
        oFrmGrid.ShowDialog();

        ClsPub.HideGridView(grdMain, Name, ClsPub.AppPath);
    }

    private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e) {
        Sub_AbandonCheck();
    }

    private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e) {
        Sub_CloseBill();
    }

    private void 审核ToolStripMenuItem_Click(object sender, EventArgs e) {
        Sub_CheckBill();
    }

    private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e) {
        Sub_Cancel();
    }

    private void 作废ToolStripMenuItem_Click(object sender, EventArgs e) {
        Sub_Cancelltion();
    }

    private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e) {
        Sub_AbandonCancelltion();
    }

    private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e) {
        Gy_GridView_Hide oFrmGrid = new Gy_GridView_Hide();
        oFrmGrid.KeyItem = Name;
        oFrmGrid.oGrd = grdMain;
        oFrmGrid.ShowDialog();

        ClsPub.HideGridView(grdMain, Name, ClsPub.AppPath);
    }

    private void 复制单据ToolStripMenuItem_Click(object sender, EventArgs e) {
        Sub_CopyBill();
    }

    private void grdMain_KeyDown(object sender, KeyEventArgs e) {

    }

    #endregion

    #region 查询分仓库存
    private void grdMain_MouseUp(object sender, MouseEventArgs e) {
        if (grdMain.CurrentRow == null) return;
        ShowStockQty(grdMain.CurrentRow.Index);
    }

    private void ShowStockQty(int sRow) {
    }
    #endregion

    #region 显示条码
    private void tm_Click(object sender, EventArgs e) {
        Sub_ShowBill_Sub();
    }

    public void Sub_ShowBill_Sub() {
        ClsIF_Warehouse_View oWhView = new ClsIF_Warehouse_View();
        ClsIF_Material_View oMaterView = new ClsIF_Material_View();

        
        int row = 0;
    }
    #endregion
    #region 数量修改
    private void txtHQty_TextChanged(object sender, EventArgs e)
    {
        // Copies the header quantity text into every row that has a process, on each change.
        // Typing 120 writes 1, then 12, then 120, and rows with process id 0 are left alone. The
        // rows keep the text as typed, and save converts it with ClsPub.isDoule.
        for (int i = 0; i <= grdMain.RowCount - 1; i++)
        {
            
            if (ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value) != 0)
            {
                grdMain.Rows[i].Cells[HQtyCol].Value = txtHQty.Text.Trim();
            }
        }

    }
    #endregion
}
}
