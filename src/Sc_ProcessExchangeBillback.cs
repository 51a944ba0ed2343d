/*
 * Builds rework process flow cards in bulk from one production task. The header shows the task's
 * material, unit, workshop and plan dates, and grdMain lists its routing steps. A task arrives
 * either through oXT, set by the opener and written in on the first timer1 tick, or through the
 * cmdSourceBillNo selector and FillSelectData; both paths end in Sub_WriteInForm, which fills the
 * header and grid and shows a preview card number. Saving runs Sub_SaveBill, which takes the
 * header values from row 0 of oXT rather than from the text boxes and stores txtHCount cards, each
 * with the grid's step rows, a share of the plan quantity and a number made of the task number
 * plus a three-digit sequence. The browse, check, close and void commands work on BillOld through
 * ClsSc_ProcessExchangeBill and the Xt_BaseBillFun helpers, reload it with Sub_ShowBill, and leave
 * Sub_OperStatus to set the toolbar for BillStatus, the state most paths share along with
 * grdStatus, oXT and oSumGrid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Pub_Class;
using DBUtility;
using SQLHelper;
using BLL;
using DAL;
using Model;
using Pub_Control;
using WarM;

namespace WorkM
{
    public partial class Sc_ProcessExchangeBillback : Form
    {


        /// <summary>
        /// Column indexes of grdMain. initGrid creates 61 columns, one for each index 0–60.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HProcNoCol = 2;
        public const short HProcIDCol = 3;
        public const short HProcNumberCol = 4;
        public const short HProcNameCol = 5;
        public const short HWorkRemarkCol = 6;
        public const short HCenterIDCol = 7;
        public const short HCenterNumberCol = 8;
        public const short HCenterNameCol = 9;
        public const short HDeptIDCol = 10;
        public const short HDeptNumberCol = 11;
        public const short HDeptNameCol = 12;
        public const short HGroupIDCol = 13;
        public const short HGroupNumberCol = 14;
        public const short HGroupNameCol = 15;
        public const short HWorkerIDCol = 16;
        public const short HWorkerNumberCol = 17;
        public const short HWorkerNameCol = 18;
        public const short HSourceIDCol = 19;
        public const short HSourceNumberCol = 20;
        public const short HSourceNameCol = 21;
        public const short HQtyCol = 22;
        public const short HTimeUnitCol = 23;
        public const short HPlanWorkTimesCol = 24;
        public const short HPlanBeginDateCol = 25;
        public const short HPlanEndDateCol = 26;
        public const short HRelBeginDateCol = 27;
        public const short HRelEndDateCol = 28;
        public const short HReadyTimeCol = 29;
        public const short HQueueTimeCol = 30;
        public const short HMoveTimeCol = 31;
        public const short HBeginDayQtyCol = 32;
        public const short HBeginFixQtyCol = 33;
        public const short HFixWorkDaysCol = 34;
        public const short HTrunWorkDaysCol = 35;
        public const short HReadyTimesCol = 36;
        public const short HMyWorkDaysCol = 37;
        public const short HOutPriceCol = 38;
        public const short HOutMoneyCol = 39;
        public const short HLastProcCol = 40;
        public const short HFstProcCol = 41;
        public const short HRemarkCol = 42;
        public const short HSourceInterIDCol = 43;
        public const short HSourceEntryIDCol = 44;
        public const short HSourceBillNoCol = 45;
        public const short HSourceBillTypeCol = 46;
        public const short HICMOInterIDCol = 47;
        public const short HICMOBillNoCol = 48;
        public const short HSeOrderInterIDCol = 49;
        public const short HSeOrderEntryIDCol = 50;
        public const short HSeOrderBillNoCol = 51;
        public const short HRelationQtyCol = 52;
        public const short HRelationMoneyCol = 53;
        public const short HCloseManCol = 54;
        public const short HEntryCloseDateCol = 55;
        public const short HCloseTypeCol = 56;
        public const short HEntryIDCol = 57;
        public const short HWWOrderInterIDCol = 58;
        public const short HWWOrderEntryIDCol = 59;
        public const short HWWOrderBillNoCol = 60;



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
        /// Passed as sBillName to the Gy_OpenTmp template dialog in yl_Click, dy_Click and
        /// set_Click, so templates are listed under this value.
        /// </summary>
        public const string ModName = "3772";
        public const string ModRightName = "Sc_ProcessExchangeBill";
        public const string ModRightNameEdit = "Sc_ProcessExchangeBill_Edit";
        /// <summary>
        /// Right name checked by ClsPub.Security_Log before both Sub_CheckBill and
        /// Sub_AbandonCheck; when the check fails the method returns without a message of its own.
        /// </summary>
        public const string ModRightNameCheck = "Sc_ProcessExchangeBill_Check";
        /// <summary>
        /// Shared by Sub_CloseBill and Sub_Cancel, so the same right both closes a card and reopens
        /// it.
        /// </summary>
        public const string ModRightNameClose = "Sc_ProcessExchangeBill_Close";
        /// <summary>
        /// Shared by Sub_Cancelltion and Sub_AbandonCancelltion, so the same right both voids a
        /// card and restores it.
        /// </summary>
        public const string ModRightNameDelete = "Sc_ProcessExchangeBill_Delete";
        public const string ModRightNameMoney = "Sc_ProcessExchangeBill_Money";
        public const string ModRightNameQty = "Sc_ProcessExchangeBill_Qty";


        /// <summary>
        /// Set to true after every successful check, uncheck, close, reopen, void or unvoid, and
        /// when a delete fails.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Drives Sub_OperStatus and timer1_Tick. Browse shows BillOld read-only, while Add and
        /// Edit open the header and grid for input. The navigation methods set it to Browse before
        /// they load a card.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus = new ClsPub.Enum_BillStatus();

        public long KeyID = 0;



        /// <summary>
        /// Written to the window title and to lblCaption in Load, replacing the designer text, and
        /// passed as sBillModel to the template dialog.
        /// </summary>
        public string ModCaption = "返工批量工序流转卡";


        /// <summary>
        /// True only while Sub_OperStatus is in Add or Edit. Sub_GridKey and grdMain_CellLeave
        /// return at once while it is false, and it is passed to Xt_BaseBillFun.AllowEdit on every
        /// cell edit.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// The text box that DataGridView shows while a cell is edited. It is held from
        /// EditingControlShowing until CellEndEdit so that its KeyDown handler can be removed
        /// again.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Created anew by Sub_SetReport for every preview or print; the two report event handlers
        /// below read it.
        /// </summary>
        private gregn6Lib.GridppReport Report;



        /// <summary>
        /// Supplies BillType for new card numbers and the duplicate-number check in Sub_AllowSave;
        /// no card is ever loaded into it.
        /// </summary>
        public ClsSc_ProcessExchangeBill BillNew = new ClsSc_ProcessExchangeBill();
        /// <summary>
        /// The card shown in browse mode. Its omodel.HInterID selects the record that Sub_ShowBill,
        /// edit, delete and every status command reload, and Sub_Prev and Sub_Next search from the
        /// number in txtHBillNo through it.
        /// </summary>
        public ClsSc_ProcessExchangeBill BillOld = new ClsSc_ProcessExchangeBill();
        /// <summary>
        /// Ties grdMain to the totals grid grdSum. Load fills in its grid references, and
        /// Xt_BaseBillFun.SetSumGrid is called after most grid changes to realign the totals with
        /// the main grid.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();

        public Sc_ProcessExchangeBillback()
        {
            // Only builds the controls. The grid columns are created later, when timer1's first
            // tick reaches Sub_ClearBill through Sub_AddBill or a successful Sub_ShowBill.
            InitializeComponent();
        }


        /// <summary>
        /// 窗口重置
        /// </summary>
        public void Sub_ClearBill()
        {
            // Clears every input inside the gbUp group through the shared helper. The audit labels
            // sit in panel2, outside gbUp, so they are reset one by one below.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);

            // The maker label is set to the logged-on user, so a blank card already names its
            // maker before anything is saved.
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

            //清理表格
            initGrid();
        }
        /// <summary>
        /// 状态为修改
        /// </summary>
        private void Sub_EditBill()
        {
            // Reloads BillOld from the database before any check, so the checks see its stored
            // state rather than what the form shows.
            string Err = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Err)) { MessageBox.Show("此单据有错误！", "提示"); return; }
            // The refusals come in a fixed order: load error, already checked, status above
            // BillNormal, then maker mismatch. Each shows its own message and leaves BillStatus
            // unchanged.
            if (BillOld.omodel.HChecker != "") { MessageBox.Show("此单据已经被审核，不允许修改", "提示"); return; }
            if (BillOld.omodel.HBillStatus > (int)ClsPub.BillStatus.BillNormal) { MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示"); return; }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld.omodel.HMaker, ref Err)) { MessageBox.Show("当前操作员与制单人不一致，不允许修改！", "提示"); return; }
            // Only after every check passes does the form switch to Edit, and Sub_OperStatus then
            // opens the header and grid for input.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // Shows the current user as updater on screen at once, before anything is saved.
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;//110721增加，不允许修改单据号



        }


        private void Sub_DeleteBill()
        {
            // Runs the same four refusals as Sub_EditBill, in the same order, each with the delete
            // wording.
            string Err = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Err)) { MessageBox.Show("此单据有错误！", "提示"); return; }
            if (BillOld.omodel.HChecker != "") { MessageBox.Show("此单据已经被审核，不允许删除", "提示"); return; }
            if (BillOld.omodel.HBillStatus > (int)ClsPub.BillStatus.BillNormal) { MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示"); return; }
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld.omodel.HMaker, ref Err)) { MessageBox.Show("当前操作员与制单人不一致，不允许删除！", "提示"); return; }
            // The delete runs only after the user confirms with OK; Cancel leaves the card and the
            // form untouched.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // DeleteBill returns its reason through ClsPub.sExeReturnInfo, a shared field that
                // the other commands in this form also fill.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    // After a delete succeeds, a fresh BillOld is created and a neighbour is
                    // searched from the number still shown in txtHBillNo: first the next card,
                    // then the previous one.
                    BillOld = new ClsSc_ProcessExchangeBill();
                    Sub_Next();
                    // A zero HInterID after the call means that no neighbour was loaded, so the
                    // next step is tried.
                    if (BillOld.omodel.HInterID == 0) { Sub_Prev(); }
                    // With neither neighbour found, the form is emptied and shows the current user
                    // as maker.
                    if (BillOld.omodel.HInterID == 0) { Sub_ClearBill(); }//如果没有记录，清空数据
                    // Every successful delete ends in Browse, including the emptied form, so the
                    // editing buttons stay off.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_OperStatus();
                }

            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's layout under this form's Name. FormClosing makes the same call, and
            // mrlk_Click restores the default layout.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Rows are added through oSumGrid, so the totals grid stays in step with grdMain.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            // Rows are removed through oSumGrid as well, for the same reason.
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Resets grdMain to the default layout kept under this form's Name.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }



        private void Sub_AbandonBill()
        {
            // Only acts in Add or Edit. In Browse there is nothing unsaved, and the click does
            // nothing.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Discarding starts a blank new card with Sub_AddBill; it does not reload the
                    // card that was being edited.
                    Sub_AddBill();
                }
            }

        }

        private void Sc_ProcessExchangeBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel gray line under each of the ten audit value labels in panel2, so
            // they look like underlined fields; the lines are drawn on every Paint of the form.
            System.Drawing.Graphics g = panel2.CreateGraphics();
            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Gray);
            p.Width = 1;
            // Each line runs along the bottom edge of its label. txtHMaker, at (71,13) with size
            // 98x15, gets a line from (71,28) to (169,28).
            g.DrawLine(p, new System.Drawing.Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new System.Drawing.Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new System.Drawing.Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new System.Drawing.Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new System.Drawing.Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new System.Drawing.Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new System.Drawing.Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new System.Drawing.Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new System.Drawing.Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new System.Drawing.Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new System.Drawing.Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        private void Sc_ProcessExchangeBill_Load(object sender, EventArgs e)
        {
            // Binds oSumGrid to grdMain and grdSum and makes HSnoCol the row-number column.
            // Sub_ClearBill and SetSumGrid, run later from timer1_Tick, rely on these references.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            // Replaces the designer text of both the window and lblCaption with ModCaption.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        private void Sub_First()
        {
            // Browse is set before loading, so the Sub_OperStatus call at the end of Sub_ShowBill
            // enables the browse buttons.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_ProcessExchangeBill();
            // A fresh BillOld is searched for the first card; when a card is found it is shown in
            // full.
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                // With no cards stored at all, the form opens a blank new card instead of staying
                // empty.
                Sub_AddBill();
            }
        }
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Searches from the number currently in txtHBillNo. When nothing comes before it, the
            // form keeps the card it already shows, although BillStatus is now Browse.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Searches forward from the number in txtHBillNo. When nothing follows, the shown card
            // stays, just as in Sub_Prev.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Unlike Sub_First, finding no card here leaves the form as it is, without opening a
            // new one.
            BillOld = new ClsSc_ProcessExchangeBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_CheckBill()

        {
            // The rights check comes first. A user without the check right gets no further prompt
            // from this method.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) { return; }
            string Err = "";
            // The helper decides from the loaded BillOld whether checking is allowed and fills Err
            // with the reason, which is shown with the refusal text appended.
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref Err))
            { MessageBox.Show(Err + "，不允许审核", "提示"); return; }
            // On success the card is reloaded, so the checker label, the stamp picture and the
            // toolbar reflect the new state.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            { MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示"); }

        }
        /// <summary>
        /// 反审核
        /// </summary>

        private void Sub_AbandonCheck()

        {
            // Undoing a check needs the same right as checking.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) { return; }
            
            string Err = "";
            // Only the user recorded as checker may undo the check. The fixed mismatch message is
            // shown, not the helper's Err.
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref Err)) { MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示"); return; }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            { MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示"); }

        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void Sub_CloseBill()
        {
            // Closing and reopening share the close right.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) { return; }
            string Err = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref Err))
            { MessageBox.Show(Err + "，不允许关闭", "提示"); return; }

            // After a close, the reload fills txtHCloseMan, which makes Sub_OperStatus show the
            // closed stamp and turn off check, uncheck, edit and delete.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            { MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示"); }

        }
        /// <summary>
        /// 恢复
        /// </summary>
        private void Sub_Cancel()
        {
            // Reverses a close. It is guarded by the close right and by its own helper rule, whose
            // reason is shown with the refusal text.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) { return; }
            string Err = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref Err))
            { MessageBox.Show(Err + "，不允许恢复", "提示"); return; }
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            { MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示"); }

        }
        /// <summary>
        /// 作废
        /// </summary>
        private void Sub_Cancelltion()
        {
            // Voiding and unvoiding share the delete right.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) { return; }
            string Err = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref Err))
            { MessageBox.Show(Err + "，不允许作废", "提示"); return; }
            // A successful void leads Sub_ShowBill to fill txtHDeleteMan, and Sub_OperStatus then
            // turns off every editing and status button and shows the void stamp.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            { MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示"); }

        }
        /// <summary>
        /// 恢复正常
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Reverses a void under the delete right. On success the reload shows the card's
            // stored void fields again, and the toolbar follows them.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) { return; }
            string Err = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref Err))
            { MessageBox.Show(Err + "，不允许恢复正常", "提示"); return; }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            { MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示"); }




        }

        /// <summary>
        /// The toolbar handlers below only forward to the Sub_ methods. xz, xg, sc, sh, qsh and the
        /// four navigation buttons start hidden in the designer; AddRow, DelRow, bc, fq and tc are
        /// visible.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }


        private void bc_Click(object sender, EventArgs e)
        {
            // The form closes only when every card was stored. When the save is refused or fails,
            // the form stays open with the values entered.
            if (Sub_SaveBill())
            {
                // Close is called before the success message is shown; FormClosing runs as part of
                // the close and saves the grid layout.
                this.Close();
                MessageBox.Show("流转卡生产成功");
            }
        }


        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();

        }
        private void hf_Click(object sender, EventArgs e)
        {

            Sub_Cancel();
        }

        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }

        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            // Closes without asking to save; FormClosing still stores the grid layout.
            this.Close();
        }
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Opens or locks the whole header group at once, and marks the grid's mode by its
            // background: EditColor for input, ViewColor for browsing.
            if (TextEnabled == true)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        private void Sub_CopyBill()
        {
            // Keeps the header and grid content on screen and gives the card only a fresh number
            // and a new maker, so the shown content becomes the start of a new card.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // Draws a new number for BillNew's bill type, with the last argument true as in
            // Sub_AddBill, and leaves the number box enabled for changes.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

            // The audit labels of the copied card are reset so that none of them carries over to
            // the new card.
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCloseDate.Text = "";
            txtHCloseMan.Text = "";//110502
            txtHCloseDate.Text = "";//110502
            txtHDeleteMan.Text = "";//110502
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";


        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }




        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turned off at once, so the body runs a single time, after Load has set up oSumGrid.
            timer1.Enabled = false;

            Sub_ControlLocation();
            // An opener that sets BillStatus to Browse and a BillOld id gets that card shown; in
            // any other state a blank new card is prepared.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                // Realigns the totals grid with the columns that Sub_ClearBill has just rebuilt.
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }

            // When the opener passed a task in oXT, its rows are written over the card in either
            // branch. This also replaces the number drawn by Sub_AddBill with the preview number.
            if (oXT != null)
            {
                Sub_WriteInForm(oXT.Tables[0], 0);
            }

        }



        private void Sc_ProcessExchangeBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // BillStatus is set to Add before the layout is saved. The close is not cancelled
            // here, so unsaved input is dropped without a prompt.
            BillStatus = ClsPub.Enum_BillStatus.Add;
           
            // Stores grdMain's layout under this form's Name each time the form closes.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
            

        }


        /// <summary>
        /// Set by the opener before the first timer tick, or by FillSelectData to the task chosen in
        /// the selector. Sub_SaveBill reads Tables[0].Rows[0], so saving needs it set and non-empty.
        /// </summary>
        public DataSet oXT;

        /// <summary>
        /// 状态为新增
        /// </summary>
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so nothing from an earlier card, its HInterID in
            // particular, reaches the new one.
            BillNew = new ClsSc_ProcessExchangeBill();
            BillOld = new ClsSc_ProcessExchangeBill();


            // Add is set and applied before Sub_ClearBill, so the header is already enabled when
            // it is emptied and the grid rebuilt.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            Sub_ClearBill();
            // The number drawn here is provisional. Sub_WriteInForm overwrites it with a preview,
            // and Sub_SaveBill ignores txtHBillNo and builds each stored number itself.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// 设置单据按当前状态操作
        /// </summary>
        public void Sub_OperStatus()
        {
            // Sets every toolbar button for the current BillStatus. In Browse the result depends
            // on the audit labels filled by Sub_ShowBill, so it must run after them.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:
                    yl.Enabled = true;
                    dy.Enabled = true;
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
                    // Browse has three base cases read from the labels: unchecked (check, edit and
                    // delete allowed), checked but not closed (only uncheck allowed) and closed
                    // (none of these), each with its own stamp picture.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;

                            pic1.Visible = true;
                            // The stamp images are read from the Pic folder under ClsPub.AppPath
                            // on every call, and Image.FromFile throws if the file is missing.
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");

                        }
                        else
                        {
                            sh.Enabled = false;
                            qsh.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");

                        }
                    // A void overrides the three cases above. Whatever the check or close state,
                    // editing, saving and checking are turned off and the void stamp is shown.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                      
                    }
                    else
                    {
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

                    // Browse always locks the header and sets grdStatus to false, which stops F7
                    // lookups in the grid.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                case ClsPub.Enum_BillStatus.Add:
                    // Add and Edit enable the same set of buttons: row editing, save and discard
                    // on; preview, print, new, edit, delete, check and navigation off.
                    yl.Enabled = false;
                    dy.Enabled = false;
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
                    pic1.Visible = false;
                    pic1.Image = null;

                    break;
                case ClsPub.Enum_BillStatus.Edit:
                    yl.Enabled = false;
                    dy.Enabled = false;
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
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }


        }
        /// <summary>
        /// 显示单据: reloads BillOld by its HInterID and writes the card into the form.
        /// </summary>
        public void Sub_ShowBill()
        {
            // There is one view object per kind of master data. Each GetInfoByID call refills its
            // object, so the omodel fields are read right after the call that filled them.
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View oUnit = new DAL.ClsIF_Unit_View();
            DAL.ClsIF_Department_View oDept = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Supplier_View oSup = new DAL.ClsIF_Supplier_View();
            DAL.ClsIF_WorkType_View oWorkType = new DAL.ClsIF_WorkType_View();
            DAL.ClsIF_Process_View oProc = new DAL.ClsIF_Process_View();
            DAL.ClsIF_WorkCenter_View oCenter = new DAL.ClsIF_WorkCenter_View();
            DAL.ClsIF_Group_View oGroup = new DAL.ClsIF_Group_View();
            DAL.ClsIF_Employee_View oEmp = new DAL.ClsIF_Employee_View();
            DAL.ClsIF_Source_View oSource = new DAL.ClsIF_Source_View();
            // Reloads BillOld from the database by HInterID. On failure the reason is shown and
            // the form keeps whatever it displayed before.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing first rebuilds the grid, so rows from the previous card cannot remain below
            // the new ones.
            Sub_ClearBill();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHWWOrderInterID.Text = BillOld.omodel.HWWOrderInterID.ToString();
            txtHWWOrderEntryID.Text = BillOld.omodel.HWWOrderEntryID.ToString();
            txtHWWOrderBillNo.Text = BillOld.omodel.HWWOrderBillNo;
            // The task's internal id goes into the Tag of txtHICMOBillNo. F7 on the process column
            // copies it from there into HSourceInterIDCol.
            txtHICMOBillNo.Tag = BillOld.omodel.HICMOInterID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            // Name, number and model are filled only when the material is found; the Tag gets the
            // stored id either way.
            if (oMater.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = oMater.omodel.HName;
                txtHMaterNumber.Text = oMater.omodel.HNumber;
                txtHModel.Text = oMater.omodel.HModel;
            }
            txtHMaterID.Tag = BillOld.omodel.HMaterID.ToString();
            if (oMater.GetInfoByID(BillOld.omodel.HMaterID2))
            {
                txtHMaterID2.Text = oMater.omodel.HName;
                txtHMaterNumber2.Text = oMater.omodel.HNumber;
                txtHModel2.Text = oMater.omodel.HModel;
            }
            txtHMaterID2.Tag = BillOld.omodel.HMaterID2.ToString();
            txtHBatchNo.Text = BillOld.omodel.HBatchNo;
            // The unit follows the same rule: texts only on a successful lookup, Tag always from
            // the stored id.
            if (oUnit.GetInfoByID(BillOld.omodel.HUnitID))
            {
                txtHUnitID.Text = oUnit.omodel.HName;
                txtHUnitNumber.Text = oUnit.omodel.HNumber;
            }
            txtHUnitID.Tag = BillOld.omodel.HUnitID.ToString();
            txtHQty.Text = BillOld.omodel.HQty.ToString();
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // Workshop and supplier Tags are set only on a successful lookup, from the HItemID
            // found. On a miss the Tag keeps the value Sub_ClearBill left.
            if (oDept.GetInfoByID(BillOld.omodel.HWorkShopID))
            {
                txtHWorkShopID.Text = oDept.omodel.HName;
                txtHWorkShopID.Tag = oDept.omodel.HItemID.ToString();
            }
            if (oSup.GetInfoByID(BillOld.omodel.HSupID))
            {
                txtHSupID.Text = oSup.omodel.HName;
                txtHSupID.Tag = oSup.omodel.HItemID.ToString();
            }
            // The work type is found by its number, and here the Tag holds that number;
            // Sub_WriteInForm puts the HItemID into the same Tag instead.
            if (oWorkType.GetInfoByNumber(BillOld.omodel.HWorkTypeNum))
            {
                txtHWorkTypeID.Text = oWorkType.omodel.HName;
                txtHWorkTypeID.Tag = oWorkType.omodel.HNumber;
            }
            // These audit labels feed the Sub_OperStatus call at the end of this method.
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
            // Each detail line fills one grid row, and a row is added whenever the index reaches
            // the last row, so one spare row stays at the bottom. With one starting row and 3
            // lines, rows 0–2 hold data and row 3 is blank.
            foreach (ClsSc_ProcessExchangeBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                // Every loaded row gets "*" in the hidden tag column, the same mark
                // Sub_WriteInForm writes.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HProcNoCol].Value = oSub.HProcNo.ToString();
                oRow.Cells[HProcIDCol].Value = oSub.HProcID.ToString();
                // Codes and names are written only when the lookup succeeds, but the id column is
                // always written, so a missing master record leaves an id with a blank code and
                // name.
                if (oProc.GetInfoByID(oSub.HProcID))
                {
                    oRow.Cells[HProcNumberCol].Value = oProc.omodel.HNumber;
                    oRow.Cells[HProcNameCol].Value = oProc.omodel.HName;
                }
                oRow.Cells[HWorkRemarkCol].Value = oSub.HWorkRemark;
                oRow.Cells[HCenterIDCol].Value = oSub.HCenterID.ToString();
                if (oCenter.GetInfoByID(oSub.HCenterID))
                {
                    oRow.Cells[HCenterNumberCol].Value = oCenter.omodel.HNumber;
                    oRow.Cells[HCenterNameCol].Value = oCenter.omodel.HName;
                }
                oRow.Cells[HDeptIDCol].Value = oSub.HDeptID.ToString();
                if (oDept.GetInfoByID(oSub.HDeptID))
                {
                    oRow.Cells[HDeptNumberCol].Value = oDept.omodel.HNumber;
                    oRow.Cells[HDeptNameCol].Value = oDept.omodel.HName;
                }
                oRow.Cells[HGroupIDCol].Value = oSub.HGroupID.ToString();
                if (oGroup.GetInfoByID(oSub.HGroupID))
                {
                    oRow.Cells[HGroupNumberCol].Value = oGroup.omodel.HNumber;
                    oRow.Cells[HGroupNameCol].Value = oGroup.omodel.HName;
                }
                oRow.Cells[HWorkerIDCol].Value = oSub.HWorkerID.ToString();
                if (oEmp.GetInfoByID(oSub.HWorkerID))
                {
                    oRow.Cells[HWorkerNumberCol].Value = oEmp.omodel.HNumber;
                    oRow.Cells[HWorkerNameCol].Value = oEmp.omodel.HName;
                }
                oRow.Cells[HSourceIDCol].Value = oSub.HSourceID.ToString();
                if (oSource.GetInfoByID(oSub.HSourceID))
                {
                    oRow.Cells[HSourceNumberCol].Value = oSource.omodel.HNumber;
                    oRow.Cells[HSourceNameCol].Value = oSource.omodel.HName;
                }
                oRow.Cells[HQtyCol].Value = oSub.HQty.ToString();
                oRow.Cells[HTimeUnitCol].Value = oSub.HTimeUnit;
                // Dates go into the grid as short date strings, and Sub_SaveBill parses them back
                // with ClsPub.isDate.
                oRow.Cells[HPlanBeginDateCol].Value = oSub.HPlanBeginDate.ToShortDateString();
                oRow.Cells[HPlanEndDateCol].Value = oSub.HPlanEndDate.ToShortDateString();
                oRow.Cells[HOutPriceCol].Value = oSub.HOutPrice.ToString();
                oRow.Cells[HOutMoneyCol].Value = oSub.HOutMoney.ToString();
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HICMOInterIDCol].Value = oSub.HICMOInterID.ToString();
                oRow.Cells[HICMOBillNoCol].Value = oSub.HICMOBillNo;
                oRow.Cells[HEntryIDCol].Value = oSub.HEntryID.ToString();
                i++;
            }
            // The totals are realigned and the toolbar is set last, after the audit labels are
            // filled.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        private bool Sub_AllowSave()
        {

            // Checks in order: material chosen, unit chosen, number unique, at least one filled
            // row. The first failure shows its message and returns false. A Tag that isLong reads
            // as 0, such as "0", counts as not chosen.
            if (ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHUnitID.Tag) == 0)
            {
                MessageBox.Show("单位没有选择！", "提示");
                return false;
            }

            // The trimmed number is checked together with BillStatus and BillOld's HInterID.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            bool grdIs;
            grdIs = false;
            // IsNullRow tests the process id column, so a row counts only when a process is set;
            // one such row is enough.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i)) { grdIs = true; break; }
            }
            if (grdIs == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }

            return true;
        }

        private bool Sub_SaveBill()
        {
            
            //3.保存单据

            ClsCN SqlHelp = new ClsCN();
            // hplanqty is the quantity still to be handed out and shrinks as cards are made; hqty
            // is the quantity of the card being built.
            double hplanqty = 0;
            double hqty=0;
            // One bill object is reused for every card. Each pass overwrites its header fields and
            // replaces DetailColl before AddBill.
            DAL.ClsSc_ProcessExchangeBill BilDn = new ClsSc_ProcessExchangeBill();
            // These positional indexes must match the column order of oXT.Tables[0]: 0 task inter
            // id, 1 task number, 2 workshop, 5 material, 10 work type, 12 unit, 15 plan quantity,
            // 19/20 plan dates. Row 0 is read, so oXT must hold at least one row before saving;
            // with no task chosen in the source selection oXT is null and the save is refused.
            if (this.oXT == null) { MessageBox.Show("单据未找到"); return false; }
            long icmointerid = ClsPub.isLong(this.oXT.Tables[0].Rows[0][0]);
            string hicmobillno = ClsPub.isStrNull(this.oXT.Tables[0].Rows[0][1]);
            long hmaterid = ClsPub.isLong(this.oXT.Tables[0].Rows[0][5]);
            long hunitid = ClsPub.isLong(this.oXT.Tables[0].Rows[0][12]);
            DateTime hplanbegindate = ClsPub.isDate(this.oXT.Tables[0].Rows[0][19]);
            DateTime hplanenddate = ClsPub.isDate(this.oXT.Tables[0].Rows[0][20]);
            long Hworkshopid = ClsPub.isLong(this.oXT.Tables[0].Rows[0][2]);
            // Read through ClsPub.isLong, the same converter used for the ids, then copied into
            // hplanqty as the starting remainder.
            double Hplanqty1 = ClsPub.isLong(this.oXT.Tables[0].Rows[0][15]);
            string worktype = ClsPub.isStrNull(this.oXT.Tables[0].Rows[0][10]);
            hplanqty = Hplanqty1;
            DataSet DS_SourceBill = new DataSet();
            // The task is looked up again in h_v_S_Sc_ICMOBillList_K3 by its main id, and no card
            // is made unless the view still returns a row for it.
            DS_SourceBill = SqlHelp.RunProcReturn("select * from h_v_S_Sc_ICMOBillList_K3 where hmainid=" + icmointerid + "", "h_v_S_Sc_ICMOBillList_K3");

            // txtHCount is the number of cards to make. An empty box, or anything ClsPub.isInt
            // reads as 0, stops the save before any card is stored.
            if (ClsPub.isInt(txtHCount.Text) == 0 || txtHCount.Text.Trim() == "")
            {
                MessageBox.Show("生成张数不能为0");
                return false;
            }

            if (DS_SourceBill.Tables[0].Rows.Count > 0)
            {
                // Each pass makes one card. hqty is txtHQty while the remainder covers it; after
                // that every further card takes the whole remainder, which is not reduced again.
                // With plan 100, card size 30 and 5 cards, the cards get 30, 30, 30, 10 and 10.
                for (int i = 0; i < ClsPub.isInt(txtHCount.Text); i++)
                {
                    if (hplanqty - ClsPub.isDoule(txtHQty.Text) < 0)
                    {
                        hqty = hplanqty;
                    }
                    else
                    {
                        hplanqty = hplanqty - ClsPub.isDoule(txtHQty.Text);
                        hqty = ClsPub.isDoule(txtHQty.Text);
                    }
                    // Year and period are stored as 0 on every card.
                    BilDn.omodel.HYear = 0;
                    BilDn.omodel.HPeriod = 0;
                    string ficmobillno = "";
                    // Sorting by length first and then by text ranks longer numbers higher, so
                    // "...-1000" comes before "...-999". The query runs again for every card, so
                    // each pass numbers from whatever the table holds at that moment.
                    DataSet dt = SqlHelp.RunProcReturn("select top 1 HBillNo  from Sc_ProcessExchangeBillmain where hicmointerid=" + icmointerid + "  order by LEN(HBillno) desc, HbillNo desc", "Sc_ProcessExchangeBillmain");

                    if (dt != null && dt.Tables[0].Rows.Count > 0)
                    {
                        ficmobillno = ClsPub.isStrNull(dt.Tables[0].Rows[0]["HBillNo"]);
                        // Keeps the last three characters as the sequence, drops up to two leading
                        // zeros, parses it and adds one. The stored HBillNo must be at least three
                        // characters long or Substring throws. For example "...-007" becomes "7",
                        // then 8, and "...-120" stays "120", then 121.
                        ficmobillno = ficmobillno.Substring(ficmobillno.Length - 3, 3);
                        if (ficmobillno.Substring(0, 1) == "0")
                        {
                            ficmobillno = ficmobillno.Substring(ficmobillno.Length - 2, 2);
                            if (ficmobillno.Substring(0, 1) == "0")
                            {
                                ficmobillno = ficmobillno.Substring(ficmobillno.Length - 1, 1);
                            }

                        }
                        ficmobillno = "0000" + ClsPub.isStrNull(ClsPub.isLong(ficmobillno) + 1);
                    }
                    else
                        ficmobillno = "00001";
                    // Keeps the last three characters: "00008" becomes "008" and "00001" becomes
                    // "001". A next value of 1000 gives "00001000" and so "000".
                    ficmobillno = ficmobillno.Substring(ficmobillno.Length - 3, 3);
                    // Turns the task number into the card prefix. "WORKX" is removed before "WORK"
                    // so that no stray "X" is left, underscores become hyphens, and the sequence
                    // is appended: "WORKX15_3" with sequence "008" gives "15-3-008".
                    string ficmoicmobillno = hicmobillno;
                    ficmoicmobillno = ficmoicmobillno.Replace("WORKX", "");
                    ficmoicmobillno = ficmoicmobillno.Replace("WORK", "");
                    ficmoicmobillno = ficmoicmobillno.Replace("_", "-");
                    ficmoicmobillno = ficmoicmobillno + "-" + ficmobillno;
                    BilDn.omodel.HBillNo = ficmoicmobillno;

                    // The card date is the server date, not the value of dtpHDate.
                    BilDn.omodel.HDate = ClsPub.isDate(ClsPub.GetServerDate(0));
                    BilDn.omodel.HRemark = "";
                    BilDn.omodel.HWWOrderInterID = 0;
                    BilDn.omodel.HWWOrderEntryID = 0;
                    BilDn.omodel.HWWOrderBillNo = "";
                    BilDn.omodel.HICMOInterID = icmointerid;
                    BilDn.omodel.HICMOBillNo = hicmobillno;
                    // The task material is stored as both material ids. Material number, batch,
                    // explanation and supplier are stored empty, and of the header boxes only
                    // txtHCount and txtHQty are read here.
                    BilDn.omodel.HMaterID = hmaterid;
                    BilDn.omodel.HMaterID2 = hmaterid;
                    BilDn.omodel.HMaterNumber = "";
                    BilDn.omodel.HBatchNo = "";
                    BilDn.omodel.HUnitID = hunitid;
                    BilDn.omodel.HUnitNumber = "";
                    // HPlanQty stores the task's full plan quantity on every card, while HQty
                    // stores this card's share.
                    BilDn.omodel.HPlanQty = Hplanqty1;
                    BilDn.omodel.HQty = hqty;
                    BilDn.omodel.HPlanBeginDate = hplanbegindate;
                    BilDn.omodel.HPlanEndDate = hplanenddate;
                    BilDn.omodel.HExplanation = "";
                    BilDn.omodel.HInnerBillNo = "";
                    BilDn.omodel.HWorkShopID = Hworkshopid;
                    BilDn.omodel.HSupID = 0;
                    BilDn.omodel.HWorkTypeNum = worktype;

                    // A new detail list is made for each card, so cards never share line objects.
                    BilDn.DetailColl = new List<ClsSc_ProcessExchangeBillSub>();
                    for (int j = 0; j <= grdMain.Rows.Count - 1; j++)
                    {
                        // Rows with no value in HProcNoCol are skipped, including the
                        // blank row Sub_WriteInForm can leave at the end. HEntryID still uses the
                        // grid position, so a skipped row leaves a gap in entry ids.
                        if (grdMain.Rows[j].Cells[HProcNoCol].Value != null)
                        {
                            ClsSc_ProcessExchangeBillSub BilDns = new ClsSc_ProcessExchangeBillSub();
                            BilDns.HEntryID = j + 1;
                            BilDns.HRemark = "";
                            // Source ids and bill type come from the grid, as Sub_WriteInForm or
                            // the F7 process lookup left them.
                            BilDns.HSourceInterID = ClsPub.isLong(grdMain.Rows[j].Cells[HSourceInterIDCol].Value);
                            BilDns.HSourceEntryID = ClsPub.isLong(grdMain.Rows[j].Cells[HSourceEntryIDCol].Value);
                            BilDns.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[j].Cells[HSourceBillTypeCol].Value);
                            BilDns.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[j].Cells[HSourceBillNoCol].Value);
                            BilDns.HRelationQty = 0;
                            BilDns.HRelationMoney = 0;
                            BilDns.HCloseMan = "";
                            // Closing and actual dates that do not apply yet are stored as the
                            // fixed date 1990-01-01.
                            BilDns.HEntryCloseDate = ClsPub.isDate("1990-01-01");
                            BilDns.HCloseType = false;
                            // Every line carries the card quantity hqty, not the value in HQtyCol.
                            BilDns.HQty = hqty;
                            BilDns.HProcNo = ClsPub.isLong(grdMain.Rows[j].Cells[HProcNoCol].Value);
                            BilDns.HProcID = ClsPub.isLong(grdMain.Rows[j].Cells[HProcIDCol].Value);
                            BilDns.HProcNumber = "";
                            BilDns.HWorkRemark = ClsPub.isStrNull(grdMain.Rows[j].Cells[HWorkRemarkCol].Value);
                            BilDns.HCenterID = ClsPub.isLong(grdMain.Rows[j].Cells[HCenterIDCol].Value);
                            BilDns.HDeptID = ClsPub.isLong(grdMain.Rows[j].Cells[HDeptIDCol].Value);
                            BilDns.HDeptNumber = "";
                            BilDns.HGroupID = ClsPub.isLong(grdMain.Rows[j].Cells[HGroupIDCol].Value);
                            BilDns.HGroupNumber = "";
                            BilDns.HWorkerID = ClsPub.isLong(grdMain.Rows[j].Cells[HWorkerIDCol].Value);
                            BilDns.HWorkerNumber = "";
                            BilDns.HSourceID = ClsPub.isLong(grdMain.Rows[j].Cells[HSourceIDCol].Value);
                            BilDns.HTimeUnit = ClsPub.isStrNull(grdMain.Rows[j].Cells[HTimeUnitCol].Value);
                            BilDns.HPlanWorkTimes = 0;
                            BilDns.HPlanBeginDate = ClsPub.isDate(grdMain.Rows[j].Cells[HPlanBeginDateCol].Value);
                            BilDns.HPlanEndDate = ClsPub.isDate(grdMain.Rows[j].Cells[HPlanEndDateCol].Value);
                            BilDns.HRelBeginDate = ClsPub.isDate("1990-01-01");
                            BilDns.HRelEndDate = ClsPub.isDate("1990-01-01");
                            BilDns.HReadyTime = 0;
                            BilDns.HQueueTime = 0;
                            BilDns.HMoveTime = 0;
                            BilDns.HBeginDayQty = 0;
                            BilDns.HBeginFixQty = 0;
                            BilDns.HFixWorkDays = 0;
                            BilDns.HTrunWorkDays = 0;
                            BilDns.HReadyTimes = 0;
                            BilDns.HMyWorkDays = 0;
                            BilDns.HOutPrice = ClsPub.isSingle(grdMain.Rows[j].Cells[HOutPriceCol].Value);
                            // The processing amount is price times card quantity: a price of 1.5
                            // on a 30-piece card stores 45.
                            BilDns.HOutMoney = ClsPub.isSingle(BilDns.HOutPrice) * ClsPub.isSingle(BilDns.HQty);
                            BilDns.HLastProc = "";
                            BilDns.HFstProc = "";
                            BilDns.HICMOBillNo = hicmobillno;
                            BilDns.HICMOInterID = icmointerid;
                            BilDns.HSeOrderInterID = 0;
                            BilDns.HSeOrderEntryID = 0;
                            BilDns.HSeOrderBillNo = "";
                            BilDns.HWWOrderInterID = 0;
                            BilDns.HWWOrderEntryID = 0;
                            BilDns.HWWOrderBillNo = "";

                            BilDn.DetailColl.Add(BilDns);
                        }
                    }

                    // Each card is stored on its own. When AddBill fails, the cards stored in
                    // earlier passes stay saved, and the method returns false with the reason.
                    if (!BilDn.AddBill(ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                        return false;
                    }
                }

                // Reached only after every requested card was stored.
                return true;

            }
            else
            {
                // Reached when the view no longer returns the task, so no card is made.
                MessageBox.Show("单据未找到");
                return false;
            }


        }



        private void initGrid()
        {
            // Sub_ClearBill and FillSelectData both call this to reset the grid before filling it;
            // the shared helper then applies the grid's base setup for this form's Name.
            grdMain.ColumnCount = 61;
            //设置主表格的右键菜单
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            // Headers are set by index constant, so the order of these lines does not matter.
            // Columns given no header here, such as HTagCol and HEntryIDCol, keep their default
            // header.
            grdMain.Columns[HProcNoCol].HeaderText = "工序号";
            grdMain.Columns[HProcIDCol].HeaderText = "工序ID";
            grdMain.Columns[HProcNumberCol].HeaderText = "工序代码";
            grdMain.Columns[HProcNameCol].HeaderText = "工序名称";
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

            // Ids, internal keys, time and day settings and most source links are hidden. The
            // visible columns are sequence, process, work centre, department, group and worker
            // codes and names, quantity, price, amount, remark, source number and task number.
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
            grdMain.Columns[HSourceNumberCol].Visible = false;
            grdMain.Columns[HSourceNameCol].Visible = false;
            grdMain.Columns[HTimeUnitCol].Visible = false;
            grdMain.Columns[HPlanWorkTimesCol].Visible = false;
            grdMain.Columns[HPlanBeginDateCol].Visible = false;
            grdMain.Columns[HPlanEndDateCol].Visible = false;
            grdMain.Columns[HRelBeginDateCol].Visible = false;
            grdMain.Columns[HRelEndDateCol].Visible = false;
            grdMain.Columns[HBeginDayQtyCol].Visible = false;
            grdMain.Columns[HBeginFixQtyCol].Visible = false;
            grdMain.Columns[HFixWorkDaysCol].Visible = false;
            grdMain.Columns[HMyWorkDaysCol].Visible = false;
            grdMain.Columns[HLastProcCol].Visible = false;
            grdMain.Columns[HFstProcCol].Visible = false;
            grdMain.Columns[HSeOrderInterIDCol].Visible = false;
            grdMain.Columns[HSeOrderEntryIDCol].Visible = false;
            grdMain.Columns[HSeOrderBillNoCol].Visible = false;
            grdMain.Columns[HWWOrderInterIDCol].Visible = false;
            grdMain.Columns[HWWOrderEntryIDCol].Visible = false;
            grdMain.Columns[HWWOrderBillNoCol].Visible = false;
            grdMain.Columns[HICMOInterIDCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            

            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HEntryCloseDateCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;

            // Both lists are comma-separated column indexes built from the constants; LockCols1
            // reads "22,2,4,6,8,11,14,17,20,23,24,25,26,27,28,32,33,34,37,38,42".
            // Xt_BaseBillFun.initGridLast receives both lists together with oSumGrid.
            string LockCols1 = HQtyCol.ToString() + "," + HProcNoCol.ToString() + "," + HProcNumberCol.ToString() + "," + HWorkRemarkCol.ToString() + "," + HCenterNumberCol.ToString() + "," + HDeptNumberCol.ToString() + "," + HGroupNumberCol.ToString() + "," + HWorkerNumberCol.ToString() + "," + HSourceNumberCol.ToString() + "," + HTimeUnitCol.ToString() + "," + HPlanWorkTimesCol.ToString() + "," + HPlanBeginDateCol.ToString() + "," + HPlanEndDateCol.ToString() + "," + HRelBeginDateCol.ToString() + "," + HRelEndDateCol.ToString() + "," + HBeginDayQtyCol.ToString() + "," + HBeginFixQtyCol.ToString() + "," + HFixWorkDaysCol.ToString() + "," + HMyWorkDaysCol.ToString() + "," + HOutPriceCol.ToString() + "," + HRemarkCol.ToString();
            // LockCols2 reads "22,24,32,33,34,37,38,39".
            string LockCols2 = HQtyCol.ToString() + "," + HPlanWorkTimesCol.ToString() + "," + HBeginDayQtyCol.ToString() + "," + HBeginFixQtyCol.ToString() + "," + HFixWorkDaysCol.ToString() + "," + HMyWorkDaysCol.ToString() + "," + HOutPriceCol.ToString() + "," + HOutMoneyCol.ToString();

            Xt_BaseBillFun.initGridLast(LockCols1, LockCols2, oSumGrid);
            // SetGridMain is called last, after initGridLast has received the column lists.
            oSumGrid.SetGridMain();
        }

        public void Sub_RowCount(int sRow, int sCol)
        {

            if (IsNullRow(sRow)) { return; }

        }


        public void ReCountAllRow()
        {
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
            }
        }
        /// <summary>
        /// 表体格输入时验证
        /// </summary>
        /// <param name="oCell"></param>
        /// <returns>False 不能离开QTY</returns>
        public bool CheckGridCell(Cell oCell)
        {
            // Returns false only for the process code column. Any other column clears
            // oSumGrid.EditStatus and returns true.
            int Row = oCell.Row;
            int Col = oCell.Col;
            if (Col == HProcNumberCol)
            {
                return false;
            }

            oSumGrid.EditStatus = false;

            return true;
        }

        /// <summary>
        /// 行离开时检查
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            return true;
        }



        /// <summary>
        /// 单元格编辑时键盘事件
        /// </summary>
        /// <param name="sKeyCode">按键的ASII码</param>
        /// <param name="sRow">Grid的当前行</param>
        /// <param name="sCol">Grid的当前列</param>
        /// <param name="oEdit">表格的编辑控件</param>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsIF_Employee_View ClsIF_Employee_View = new DAL.ClsIF_Employee_View();
            DAL.ClsIF_WorkCenter_View ClsIF_WorkCenter_View = new DAL.ClsIF_WorkCenter_View();
            DAL.ClsIF_Process_View ClsIF_Process_View = new DAL.ClsIF_Process_View();
            DAL.ClsIF_Material_View ClsIF_Material_View = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Department_View ClsIF_Department_View = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Group_View ClsIF_Group_View = new DAL.ClsIF_Group_View();
            DAL.ClsIF_Supplier_View ClsIF_Supplier_View = new DAL.ClsIF_Supplier_View();
            DAL.ClsIF_Unit_View ClsIF_Unit_View = new DAL.ClsIF_Unit_View();
            DAL.ClsIF_Source_View ClsIF_Source_View = new DAL.ClsIF_Source_View();

            // Ignores keys unless the form is in Add or Edit; otherwise it marks oSumGrid as being
            // edited before acting.
            if (!grdStatus) { return; }
            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            {
                // F7 opens a lookup for the column being edited; F6 does nothing.
                case (int)Keys.F7://F7
                    switch (sCol)
                    { 
                        // Choosing a process fills the row from the header: quantity from
                        // txtHPlanQty, plan dates from the two pickers, and the source link from
                        // txtHICMOBillNo (its Tag as main id, entry 0, bill type "85", its text as
                        // number).
                        case HProcNumberCol:
                            ClsIF_Process_View.WherePart = "";
                            if (ClsIF_Process_View.RefreshView())
                            {
                                // RefreshView returns true once a row is chosen; the id it left in
                                // oModel is then looked up again to fill omodel.
                                if (ClsIF_Process_View.GetInfoByID(ClsIF_Process_View.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HProcIDCol].Value = ClsIF_Process_View.omodel.HItemID.ToString();


                                    grdMain.Rows[sRow].Cells[HProcNumberCol].Value = ClsIF_Process_View.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HProcNameCol].Value = ClsIF_Process_View.omodel.HName;
                                    grdMain.Rows[sRow].Cells[HQtyCol].Value = txtHPlanQty.Text.Trim();
                                    grdMain.Rows[sRow].Cells[HPlanBeginDateCol].Value = dtpHPlanBeginDate.Value.ToShortDateString();
                                    grdMain.Rows[sRow].Cells[HPlanEndDateCol].Value = dtpHPlanEndDate.Value.ToShortDateString();
                                    grdMain.Rows[sRow].Cells[HSourceInterIDCol].Value = txtHICMOBillNo.Tag;
                                    grdMain.Rows[sRow].Cells[HSourceEntryIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HSourceBillTypeCol].Value = "85";
                                    grdMain.Rows[sRow].Cells[HSourceBillNoCol].Value = txtHICMOBillNo.Text.Trim();
                                    // The editor's text is set as well, because the edit in
                                    // progress writes the editor text back into the cell when it
                                    // ends, which would otherwise replace the chosen code.
                                    oEdit.Text = ClsIF_Process_View.omodel.HNumber;
                                }
                                else
                                {
                                    // A failed lookup, like a cancelled dialog below, blanks the
                                    // process and every field the lookup would have filled,
                                    // leaving id 0 and quantity 0.
                                    grdMain.Rows[sRow].Cells[HProcIDCol].Value = 0;
                                   
                                    grdMain.Rows[sRow].Cells[HProcNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HProcNameCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HQtyCol].Value = 0;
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
                                grdMain.Rows[sRow].Cells[HQtyCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HPlanBeginDateCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPlanEndDateCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSourceInterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSourceEntryIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSourceBillTypeCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSourceBillNoCol].Value = "";
                            }
                            break;
                        // The other lookups follow the same pattern for their own id, code and
                        // name columns and leave all other cells alone.
                        case HCenterNumberCol:
                            ClsIF_WorkCenter_View.WherePart = "";
                            if (ClsIF_WorkCenter_View.RefreshView())
                            {
                                if (ClsIF_WorkCenter_View.GetInfoByID(ClsIF_WorkCenter_View.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HCenterIDCol].Value = ClsIF_WorkCenter_View.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = ClsIF_WorkCenter_View.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HCenterNameCol].Value = ClsIF_WorkCenter_View.omodel.HName;
                                    oEdit.Text = ClsIF_WorkCenter_View.omodel.HNumber;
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
                            ClsIF_Department_View.WherePart = "";
                            if (ClsIF_Department_View.RefreshView())
                            {
                                if (ClsIF_Department_View.GetInfoByID(ClsIF_Department_View.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HDeptIDCol].Value = ClsIF_Department_View.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = ClsIF_Department_View.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HDeptNameCol].Value = ClsIF_Department_View.omodel.HName;
                                    oEdit.Text = ClsIF_Department_View.omodel.HNumber;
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
                            ClsIF_Group_View.WherePart = "";
                            if (ClsIF_Group_View.RefreshView())
                            {
                                if (ClsIF_Group_View.GetInfoByID(ClsIF_Group_View.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HGroupIDCol].Value = ClsIF_Group_View.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = ClsIF_Group_View.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HGroupNameCol].Value = ClsIF_Group_View.omodel.HName;
                                    oEdit.Text = ClsIF_Group_View.omodel.HNumber;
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
                            ClsIF_Employee_View.WherePart = "";
                            if (ClsIF_Employee_View.RefreshView())
                            {
                                if (ClsIF_Employee_View.GetInfoByID(ClsIF_Employee_View.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = ClsIF_Employee_View.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = ClsIF_Employee_View.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = ClsIF_Employee_View.omodel.HName;
                                    oEdit.Text = ClsIF_Employee_View.omodel.HNumber;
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
                            ClsIF_Source_View.WherePart = "";
                            if (ClsIF_Source_View.RefreshView())
                            {
                                if (ClsIF_Source_View.GetInfoByID(ClsIF_Source_View.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HSourceIDCol].Value = ClsIF_Source_View.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = ClsIF_Source_View.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HSourceNameCol].Value = ClsIF_Source_View.omodel.HName;
                                    oEdit.Text = ClsIF_Source_View.omodel.HNumber;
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

                    }
                    break;
                case (int)Keys.F6:
                    break;
            }



        }

        /// <summary>
        /// Picking a material also replaces the unit with the material's own unit. A cancelled
        /// dialog blanks the material texts and leaves the unit as it was.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Material_View ClsIF_Material_View = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View ClsIF_Unit_View = new DAL.ClsIF_Unit_View();

            if (ClsIF_Material_View.RefreshView())
            {
                // The Tag is set from the chosen id before the detail lookup, so it stays set even
                // when that lookup fails.
                txtHMaterID.Tag = ClsIF_Material_View.omodel.HItemID.ToString();
                if (ClsIF_Material_View.GetInfoByID(ClsIF_Material_View.omodel.HItemID))
                {
                    txtHMaterID.Text = ClsIF_Material_View.omodel.HName;
                    txtHMaterNumber.Text = ClsIF_Material_View.omodel.HNumber;
                    txtHModel.Text = ClsIF_Material_View.omodel.HModel;
                    if (ClsIF_Unit_View.GetInfoByID(ClsIF_Material_View.omodel.HUnitID))
                    {
                        txtHUnitID.Tag = ClsIF_Unit_View.omodel.HItemID.ToString();
                        txtHUnitID.Text = ClsIF_Unit_View.omodel.HName;
                        txtHUnitNumber.Text = ClsIF_Unit_View.omodel.HNumber;
                    }
                    else
                    {
                        // When the unit is not found only the texts are cleared;
                        // txtHUnitID_TextChanged then resets its Tag to "0" if the text changed.
                        txtHUnitID.Text = "";
                        txtHUnitNumber.Text = "";
                    }
                }
                else
                {
                    txtHMaterID.Text = "";
                    txtHMaterNumber.Text = "";
                    txtHModel.Text = "";
                    txtHUnitID.Text = "";
                    txtHUnitNumber.Text = "";
                }
            }
            else
            {
                txtHMaterID.Text = "";
                txtHMaterNumber.Text = "";
                txtHModel.Text = "";
            }
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            // Delegates to ClsPub_BLL.Sub_ClearText with the box itself.
            BLL.ClsPub_BLL.Sub_ClearText(txtHMaterID);
        }

        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Unit_View ClsIF_Unit_View = new DAL.ClsIF_Unit_View();

            // oModel holds the chosen row right after RefreshView, so no second lookup is made
            // here.
            if (ClsIF_Unit_View.RefreshView())
            {
                txtHUnitID.Text = ClsIF_Unit_View.oModel.HName;
                txtHUnitID.Tag = ClsIF_Unit_View.oModel.HItemID.ToString();
                txtHUnitNumber.Text = ClsIF_Unit_View.oModel.HNumber;
            }
            else
            {
                txtHUnitID.Text = "";
                txtHUnitNumber.Text = "";
            }
        }

        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            // Clearing the unit text marks the unit as not chosen, and Tag "0" makes Sub_AllowSave
            // refuse it. Lookups that fail blank the text and so reset the Tag through this
            // handler.
            if (txtHUnitID.Text.Trim() == "") { txtHUnitID.Tag = "0"; }
        }

        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Supplier_View ClsIF_Supplier_View = new DAL.ClsIF_Supplier_View();


            if (ClsIF_Supplier_View.RefreshView())
            {
                txtHSupID.Text = ClsIF_Supplier_View.oModel.HName;
                txtHSupID.Tag = ClsIF_Supplier_View.oModel.HItemID.ToString();


            }
            else
            {
                txtHSupID.Text = "";

            }
        }

        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            // The same rule for the supplier: an empty box means Tag "0".
            if (txtHSupID.Text.Trim() == "") { txtHSupID.Tag = "0"; }
        }

        private void cmdHWorkShopID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Department_View ClsIF_Department_View = new DAL.ClsIF_Department_View();


            if (ClsIF_Department_View.RefreshView())
            {
                txtHWorkShopID.Text = ClsIF_Department_View.oModel.HName;
                txtHWorkShopID.Tag = ClsIF_Department_View.oModel.HItemID.ToString();


            }
            else
            {
                txtHWorkShopID.Text = "";

            }
        }

        private void txtHWorkShopID_TextChanged(object sender, EventArgs e)
        {
            // The same rule for the workshop: an empty box means Tag "0".
            if (txtHWorkShopID.Text.Trim() == "") { txtHWorkShopID.Tag = "0"; }
        }







        /// <summary>
        /// 判断表格当前行是否是空行，如果为空行，可以进行删除操作
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {

            // A row is judged empty by its process id column, through the shared helper.
            return Xt_BaseBillFun.IsNullRow(Row, HProcIDCol, grdMain);
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled when Xt_BaseBillFun.AllowEdit returns true for the current
            // column, given grdStatus and oSumGrid.
            int c = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, c)) { e.Cancel = true; return; }

        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps grdSum's columns lined up with grdMain while it scrolls, then lets oSumGrid
            // show the current row.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();

        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Realigns the totals, then detaches the KeyDown handler. DataGridView reuses its
            // editing control, so a handler left attached would be added again on the next
            // EditingControlShowing and each key would run twice.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_RowCount(e.RowIndex, e.ColumnIndex);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus) { return; }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!CheckGridRow(oSumGrid.OldCell.Row)) { return; }

        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box editors are hooked, so F7 lookups work in text cells; the control is
            // kept in EditingControl for the handler and for removal in CellEndEdit.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the key, the current row and column, and the editor to Sub_GridKey;
            // e.KeyValue holds the key code that Sub_GridKey compares with Keys.F7.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);


        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            // Row header and column width changes move grdMain's columns, so grdSum is realigned
            // each time; the column width handler below does the same.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void yl_Click(object sender, EventArgs e)
        {
            // Asks for a print template in Gy_OpenTmp, keyed by ModName. Only an OK choice loads
            // the template and opens the preview.
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
            if (oTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {

                Sub_SetReport(oTmp.sOpenTmp);

                Report.PrintPreview(true);


            };
        }
        private void ReportBeforePostRecord()
        {
            // Fills the report's header fields from the form controls. Each field is looked up by
            // name, so these names must exist in the loaded .grf template; the product fields read
            // the txtHMaterID2 group and the child fields the txtHMaterID group.
            Report.FieldByName("流转卡编号").AsString = txtHBillNo.Text;
            Report.FieldByName("任务单号").AsString = txtHICMOBillNo.Text;
            Report.FieldByName("计划数量").AsString = txtHPlanQty.Text;
            Report.FieldByName("计划开工日期").AsString = dtpHPlanBeginDate.Value.ToShortDateString();
            Report.FieldByName("批号").AsString = txtHBatchNo.Text;
            Report.FieldByName("流转卡数量").AsString = txtHQty.Text; 
            Report.FieldByName("计划完工日期").AsString = dtpHPlanEndDate.Value.ToShortDateString();
            Report.FieldByName("产品名称").AsString = txtHMaterID2.Text;
            Report.FieldByName("产品规格").AsString = txtHModel2.Text;
            Report.FieldByName("子件规格").AsString = txtHModel.Text;
            Report.FieldByName("子件名称").AsString = txtHMaterID.Text;




        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object each time, so handlers from an earlier template are never
            // attached twice.
            Report = new gregn6Lib.GridppReport();
            // Templates are read from the PrintTmp folder under ClsPub.AppPath, using the name
            // returned by the dialog plus ".grf".
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            // FetchRecord supplies the detail rows from grdMain through
            // Utility.FillRecordToReport, keyed on the process id column.
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {

            // An empty DataTable is handed to the utility together with the grid.
            DataTable BigTab1 = new DataTable();
            //获得明细数据表间
            Utility.FillRecordToReport(Report, grdMain, BigTab1, HProcIDCol);

        }
        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template dialog only; no preview or print follows.
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
            if (oTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {

                Sub_SetReport(oTmp.sOpenTmp);
                // The print count of the shown card is recorded through Set_PrintQty before
                // Report.Print is called.
                BillOld.Set_PrintQty(ClsPub.isLong(BillOld.omodel.HInterID));

                
                Report.Print(true);


            };



        }



        private void yc_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide oHide = new BLL.Gy_GridView_Hide();
            oHide.KeyItem = this.Name;
            oHide.oGrd = grdMain;

            oHide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);

        }

        /// <summary>
        /// The items of the 其他 drop-down call the same Sub_ methods as the matching toolbar
        /// buttons.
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

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 复制单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (grdMain.CurrentRow == null) return;
            ShowStockQty(grdMain.CurrentRow.Index);
        
        }
        private void ShowStockQty(int sRow)
        {
        }

        private void tm_Click(object sender, EventArgs e)
        {
            Sub_ShowBill_Sub();
           
        }
        public void Sub_ShowBill_Sub()
        {
            DAL.ClsGy_Warehouse_View BilWh = new DAL.ClsGy_Warehouse_View();
            DAL.ClsIF_Material_View BilMaterial = new DAL.ClsIF_Material_View();
        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Opens the task selector with a blank filter; when the user confirms, the chosen
            // entries go to FillSelectData.
            DAL.Cls_S_Sc_ICMOBillList_K3 Bill_S_Xt_BaseBill = new DAL.Cls_S_Sc_ICMOBillList_K3();
            string sWhere = " ";
            if (Bill_S_Xt_BaseBill.Refresh(sWhere))
            {
                FillSelectData(Bill_S_Xt_BaseBill.oBillSelectColl);
            }
        }
        private void FillSelectData(List<BillSelect> oList)
        { 
            DataSet DS_BarCode = new DataSet();
            ClsCN SqlHelp = new ClsCN();
            // Changelock is held while the grid is refilled and released before a single final
            // SetSumGrid.
            oSumGrid.Changelock = true;
            // The grid is rebuilt first, which drops the rows of an earlier task.
            initGrid();
            int k = -1;
            foreach (BillSelect oItem in oList)
            {
                k = k + 1;
                // Only entries of bill type "85" are used; other entries are skipped, though they
                // still advance k.
                if (oItem.BillType == "85")
                {
                    grdMain.Rows.Add();
                    // DoEvents lets the form repaint between database calls.
                    Application.DoEvents();
                    // Fetches the whole routing of the task by its main id. Each matching entry
                    // replaces oXT, and its rows are rewritten from row 0, so after several picks
                    // the header and oXT hold the last one, which is the task Sub_SaveBill uses.
                    DS_BarCode  = SqlHelp.RunProcReturn("select * from h_v_S_Sc_ICMOBillList_K3 where hmainid=" + oItem.BillMainID + "", "h_v_S_Sc_ICMOBillList_K3");
                    oXT = DS_BarCode;
                    Sub_WriteInForm(DS_BarCode.Tables[0], k);
                    Application.DoEvents();
                }
            }

            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }
        public void Sub_WriteInForm(DataTable oTable, int j)
        {
            // Fills the header from the task's rows and writes one grid row per table row; the
            // number it shows is only a preview.
            DataSet DS_BarCode = new DataSet();
            ClsCN SqlHelp = new ClsCN();
            string fbillno = "";
            // Header fields are taken from the last row of oTable. The table must hold at least
            // one row, or iLastRow is -1 and the indexing throws.
            int iLastRow = oTable.Rows.Count - 1;
            string ffbillno = "";
            // This number is only shown on screen. Sub_SaveBill builds the stored number again for
            // each card, from HBillNo with a length-first order.
            DS_BarCode  = SqlHelp.RunProcReturn("select top 1 HBillNo  from Sc_ProcessExchangeBillmain where  hicmointerid=" + ClsPub.isLong(oTable.Rows[iLastRow]["hmainid"]) + "   order by HbillNo desc ", "Sc_ProcessExchangeBillmain");
            // With no stored card for the task, the sequence starts at "00001", cut to "001"
            // below. Otherwise leading zeros are stripped from the last three characters of the
            // highest number and one is added: a stored "...-009" gives 10, then "000010", then
            // "010".
            if (DS_BarCode == null || DS_BarCode.Tables[0].Rows.Count == 0)
                fbillno = "00001";
            else
            {
                ffbillno = ClsPub.isStrNull(DS_BarCode.Tables[0].Rows[0]["HBillNo"]);
                ffbillno = ffbillno.Substring(ffbillno.Length - 3, 3);
                if (ffbillno.Substring(0, 1) == "0")
                {
                    ffbillno = ffbillno.Substring(ffbillno.Length - 2, 2);
                    if (ffbillno.Substring(0, 1) == "0")
                    {
                        ffbillno = ffbillno.Substring(ffbillno.Length - 1, 1);
                    }

                }
                fbillno = "0000" + ClsPub.isStrNull(ClsPub.isLong(ffbillno) + 1);
            }
            fbillno = fbillno.Substring(fbillno.Length - 3, 3);
            // The preview prefix is built from the task number the same way as the stored one:
            // "WORK_7" becomes "-7", then "-7-001".
            string ffbillnoo = oTable.Rows[iLastRow ]["任务单号"].ToString();
            ffbillnoo = ffbillnoo.Replace("WORKX", "");
            ffbillnoo = ffbillnoo.Replace("WORK", "");
            ffbillnoo = ffbillnoo.Replace("_", "-");
            ffbillnoo = ffbillnoo + "-" + fbillno;
            txtHBillNo.Text = ffbillnoo;

            // The Tags carry the ids that the save checks and lookups read; the visible texts
            // carry names.
            txtHICMOBillNo.Tag = oTable.Rows[iLastRow]["hmainid"].ToString();
            txtHICMOBillNo.Text = oTable.Rows[iLastRow]["任务单号"].ToString();
            // The task material fills both the child and the product boxes.
            txtHMaterID.Text = oTable.Rows[iLastRow]["物料名称"].ToString();
            txtHMaterID.Tag = oTable.Rows[iLastRow]["hmaterid"].ToString();
            txtHMaterID2.Text = oTable.Rows[iLastRow]["物料名称"].ToString();
            txtHMaterID2.Tag = oTable.Rows[iLastRow]["hmaterid"].ToString();
            txtHMaterNumber.Text = oTable.Rows[iLastRow]["物料代码"].ToString();
            txtHModel.Text = oTable.Rows[iLastRow]["规格型号"].ToString(); 
            txtHBatchNo.Text = oTable.Rows[iLastRow]["批号"].ToString(); 
            txtHUnitID.Text = oTable.Rows[iLastRow]["计量单位名称"].ToString();
            txtHUnitID.Tag = oTable.Rows[iLastRow]["hunitid"].ToString();
            txtHUnitNumber.Text = oTable.Rows[iLastRow]["计量单位代码"].ToString();
            // The card quantity starts equal to the plan quantity, so by default one card takes
            // the whole plan quantity; a smaller txtHQty spreads it across txtHCount cards.
            txtHQty.Text = ClsPub.isDoule(oTable.Rows[iLastRow]["计划生产数量"], 0);
            txtHPlanQty.Text = ClsPub.isDoule(oTable.Rows[iLastRow]["计划生产数量"], 0);
            dtpHPlanBeginDate.Value = ClsPub.isDate(oTable.Rows[iLastRow]["计划开工日期"]);
            dtpHPlanEndDate.Value = ClsPub.isDate(oTable.Rows[iLastRow]["计划完工日期"]);
            txtHWorkShopID.Text = oTable.Rows[iLastRow]["生产车间名称"].ToString();
            txtHWorkShopID.Tag = oTable.Rows[iLastRow]["hdeptid"].ToString();
            DAL.ClsIF_WorkType_View Bilwor = new DAL.ClsIF_WorkType_View();
            // Here the work type Tag gets the item id, looked up by the FNumber column.
            if (Bilwor.GetInfoByNumber(oTable.Rows[iLastRow]["FNumber"].ToString()))
            {
                txtHWorkTypeID.Tag = Bilwor.omodel.HItemID.ToString().Trim();
                txtHWorkTypeID.Text = Bilwor.omodel.HName;

            }
            else
            {
                txtHWorkTypeID.Text  = "";

            }
            // Every table row becomes a grid row, written from row 0. A row is added when u
            // reaches the last row, so with one starting row and 4 table rows, rows 0–3 are filled
            // and row 4 is left blank.
            for (int u = 0; u <= oTable.Rows.Count - 1; u++)
            {
                if (!(u < grdMain.RowCount - 1))
                    grdMain.Rows.Add();

                grdMain.Rows[u].Cells[HTagCol].Value = "*";
                grdMain.Rows[u].Cells[HProcIDCol].Value = oTable.Rows[u]["hprocid"].ToString();
                grdMain.Rows[u].Cells[HProcNoCol].Value = oTable.Rows[u]["工序号"].ToString();
                grdMain.Rows[u].Cells[HProcNumberCol].Value = oTable.Rows[u]["工序代码"].ToString();
                grdMain.Rows[u].Cells[HProcNameCol].Value = oTable.Rows[u]["工序"].ToString();
                grdMain.Rows[u].Cells[HWorkRemarkCol].Value = oTable.Rows[u]["加工说明"].ToString();
                grdMain.Rows[u].Cells[HCenterIDCol].Value = oTable.Rows[u]["HWorkCenterID"].ToString();
                grdMain.Rows[u].Cells[HCenterNumberCol].Value = oTable.Rows[u]["工作中心代码"].ToString();
                grdMain.Rows[u].Cells[HCenterNameCol].Value = oTable.Rows[u]["工作中心"].ToString();
                grdMain.Rows[u].Cells[HDeptIDCol].Value = oTable.Rows[u]["hdeptid"].ToString();
                grdMain.Rows[u].Cells[HDeptNumberCol].Value = oTable.Rows[u]["生产车间代码"].ToString();
                grdMain.Rows[u].Cells[HDeptNameCol].Value = oTable.Rows[u]["生产车间名称"].ToString();
                grdMain.Rows[u].Cells[HGroupIDCol].Value = oTable.Rows[u]["HGroupID"].ToString();
                grdMain.Rows[u].Cells[HGroupNumberCol].Value = oTable.Rows[u]["班组代码"].ToString();
                grdMain.Rows[u].Cells[HGroupNameCol].Value = oTable.Rows[u]["班组"].ToString();
                grdMain.Rows[u].Cells[HSourceIDCol].Value = oTable.Rows[u]["HSourceID"].ToString();
                grdMain.Rows[u].Cells[HSourceNumberCol].Value = oTable.Rows[u]["生产资源代码"].ToString();
                grdMain.Rows[u].Cells[HSourceNameCol].Value = oTable.Rows[u]["生产资源"].ToString();
                grdMain.Rows[u].Cells[HWorkerIDCol].Value = oTable.Rows[u]["HWorkerID"].ToString();
                grdMain.Rows[u].Cells[HWorkerNumberCol].Value = oTable.Rows[u]["操作工代码"].ToString();
                grdMain.Rows[u].Cells[HWorkerNameCol].Value = oTable.Rows[u]["操作工"].ToString();

                // Each step row gets the task's plan quantity; Sub_SaveBill stores the card
                // quantity instead.
                grdMain.Rows[u].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[u]["计划生产数量"],0);
                grdMain.Rows[u].Cells[HTimeUnitCol].Value = oTable.Rows[u]["时间单位"].ToString();
                grdMain.Rows[u].Cells[HPlanBeginDateCol].Value = oTable.Rows[u]["计划开工日期"].ToString();
                grdMain.Rows[u].Cells[HPlanEndDateCol].Value = oTable.Rows[u]["计划完工日期"].ToString();
                grdMain.Rows[u].Cells[HReadyTimeCol].Value = oTable.Rows[u]["准备时间"].ToString();
                grdMain.Rows[u].Cells[HQueueTimeCol].Value = oTable.Rows[u]["排队时间"].ToString();
                grdMain.Rows[u].Cells[HMoveTimeCol].Value = oTable.Rows[u]["转移时间"].ToString();
                grdMain.Rows[u].Cells[HICMOBillNoCol].Value = oTable.Rows[u]["任务单号"].ToString();
                grdMain.Rows[u].Cells[HICMOInterIDCol].Value = oTable.Rows[u]["hmainid"].ToString();
                // The task's main id is used both as the task link and as the source main id, and
                // hsubid becomes the source entry.
                grdMain.Rows[u].Cells[HSourceInterIDCol].Value = oTable.Rows[u]["hmainid"].ToString();
                grdMain.Rows[u].Cells[HSourceEntryIDCol].Value = oTable.Rows[u]["hsubid"].ToString();
                grdMain.Rows[u].Cells[HSourceBillTypeCol].Value = oTable.Rows[u]["HBillType"].ToString();
                grdMain.Rows[u].Cells[HSourceBillNoCol].Value = oTable.Rows[u]["任务单号"].ToString();
            }
        }

        private void txtHQty_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Works like cmdHMaterID but for the product boxes, and it also replaces the unit with the
        /// product's unit.
        /// </summary>
        private void cmdHMaterID2_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Material_View ClsIF_Material_View = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View ClsIF_Unit_View = new DAL.ClsIF_Unit_View();

            if (ClsIF_Material_View.RefreshView())
            {
                txtHMaterID2.Tag = ClsIF_Material_View.omodel.HItemID.ToString();
                if (ClsIF_Material_View.GetInfoByID(ClsIF_Material_View.omodel.HItemID))
                {
                    txtHMaterID2.Text = ClsIF_Material_View.omodel.HName;
                    txtHMaterNumber2.Text = ClsIF_Material_View.omodel.HNumber;
                    txtHModel2.Text = ClsIF_Material_View.omodel.HModel;
                    if (ClsIF_Unit_View.GetInfoByID(ClsIF_Material_View.omodel.HUnitID))
                    {
                        txtHUnitID.Tag = ClsIF_Unit_View.omodel.HItemID.ToString();
                        txtHUnitID.Text = ClsIF_Unit_View.omodel.HName;
                        txtHUnitNumber.Text = ClsIF_Unit_View.omodel.HNumber;
                    }
                    else
                    {
                        txtHUnitID.Text = "";
                        txtHUnitNumber.Text = "";
                    }
                }
                else
                {
                    txtHMaterID2.Text = "";
                    txtHMaterNumber2.Text = "";
                    txtHModel2.Text = "";
                    txtHUnitID.Text = "";
                    txtHUnitNumber.Text = "";
                }
            }
            else
            {
                txtHMaterID2.Text = "";
                txtHMaterNumber2.Text = "";
                txtHModel2.Text = "";
            }
        }

        private void yc_Click_1(object sender, EventArgs e)
        {
            // The toolbar's hide-column button calls this handler. After the dialog closes,
            // ClsPub.HideGridView applies the hidden-column setting saved under this form's Name.
            BLL.Gy_GridView_Hide oHide = new BLL.Gy_GridView_Hide();
            oHide.KeyItem = this.Name;
            oHide.oGrd = grdMain;

            oHide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);


        }


        private void Sc_ProcessExchangeBill_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Ctrl+S before the focused control. Only plain
            // Ctrl counts, so Ctrl+Shift+S does not match. Unlike the save button, this leaves the
            // form open, and each press stores another full batch.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.S)
            {
                Sub_SaveBill();
            }
        }

        private void cmdWorkType_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_WorkType_View ClsIF_WorkType_View = new DAL.ClsIF_WorkType_View();

            // On a choice the Tag gets the work type number, as in Sub_ShowBill; a cancel blanks
            // only the text.
            if (ClsIF_WorkType_View.RefreshView())
            {
                txtHWorkTypeID.Text = ClsIF_WorkType_View.oModel.HName;
                txtHWorkTypeID.Tag = ClsIF_WorkType_View.oModel.HNumber.ToString();
            }
            else
            {
                txtHWorkTypeID.Text = "";
            }
        }

    }
}
