/*
 * Edits process flow cards (工序流转卡) that are split off an existing card. BillOld holds the card
 * being shown or split, and BillNew is rebuilt from the screen at each save. BillStatus (Browse,
 * Add or Edit) is the shared mode: Sub_OperStatus reads it to set the toolbar and header
 * editability, and Sub_ShowBill reads it to decide whether BillOld is shown as stored or copied in
 * as the source of a new split. timer1 fires once after Load and starts one of these paths. Typing
 * the split quantity in txtHQty pushes quantities down the process rows through Sub_RowCount, and
 * Sub_AllowSave and Sub_SaveBill then check them and store the card.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace WorkM
{
    public partial class Sc_ProcessExchangeBill_CF : Form
    {
        /// <summary>
        /// Builds only the controls. Which card appears is decided when timer1 first ticks, from
        /// whatever BillStatus and BillOld hold at that moment.
        /// </summary>
        public Sc_ProcessExchangeBill_CF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the header group, the audit labels in panel2 and the grid layout to a blank card
        /// whose maker is the signed-in user. Both Sub_ShowBill and Sub_AddBill start from this
        /// state.
        /// </summary>
        public void Sub_ClearBill()
        {
            // The helper only covers controls inside gbUp, so the audit labels, which sit in
            // panel2, are reset one by one below.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // The maker label gets the current user rather than a blank, so a new card shows who
            // will be recorded; Sub_SaveBill writes the same name into HMaker.
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            // initGrid runs last so that every clear also rebuilds the 71 columns, their header
            // texts, the hidden columns and the summary grid binding.
            initGrid();
        }

        /// <summary>
        /// Switches the loaded card into Edit mode after four guards. When any guard fails it shows
        /// a message and leaves the mode unchanged.
        /// </summary>
        private void Sub_EditBill()
        {
            string sErrInfo = "";
            // BillOld is reloaded from its id first, so the checker, status and maker tested below
            // are the stored values rather than what was on screen.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrInfo)) { MessageBox.Show("此单据有错误！", "提示"); return; }
            if (BillOld.omodel.HChecker != "") { MessageBox.Show("此单据已经被审核，不允许修改", "提示"); return; }
            // Any HBillStatus value above 1 blocks editing, whatever the checker field holds.
            if (BillOld.omodel.HBillStatus > 1) { MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示"); return; }
            // The helper compares the card's maker with the operator, so only the maker may edit.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowEditBill(BillOld.omodel.HMaker, ref sErrInfo)) { MessageBox.Show("当前操作员与制单人不一致，不允许修改！", "提示"); return; }


            // The mode must be set before Sub_OperStatus, which switches on BillStatus to enable
            // saving, row editing and the header group.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // This is only shown on screen; Sub_SaveBill does not read this label.
            this.txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;

            // The bill number stays locked while editing. Sub_AllowSave still checks it for
            // duplicates and passes BillOld's id with it.
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Deletes the loaded card under the same guards as Sub_EditBill, then moves the screen to
        /// a neighbouring card or to a blank one.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sErrInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrInfo)) { MessageBox.Show("此单据有错误！", "提示"); return; }
            if (BillOld.omodel.HChecker != "") { MessageBox.Show("此单据已经被审核，不允许删除", "提示"); return; }
            if (BillOld.omodel.HBillStatus > 1) { MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示"); return; }
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld.omodel.HMaker, ref sErrInfo)) { MessageBox.Show("当前操作员与制单人不一致，不允许删除！", "提示"); return; }


            // Nothing is deleted unless the user answers OK. Cancel returns with the card still
            // shown.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {

                // On failure the shared Pub_Class.ClsPub.sExeReturnInfo field receives the reason,
                // which is shown in the message below.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    // A fresh object is used so that HInterID stays 0 unless Sub_Next or Sub_Prev
                    // loads a card. Both searches start from the deleted card's number, which is
                    // still in txtHBillNo.
                    BillOld = new DAL.ClsSc_ProcessExchangeBill();
                    Sub_Next();
                    // No later card was found, so the earlier one is tried instead.
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    // Neither neighbour exists, for example after deleting the only card, so the
                    // screen is cleared.
                    if (BillOld.omodel.HInterID == 0)
                    {
                        this.Sub_ClearBill();
                    }
                    // Sub_Next and Sub_Prev already set Browse, but when neither finds a card they
                    // do not refresh the buttons, so Sub_OperStatus is run here.
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    Sub_OperStatus();


                }
            }

        }

        /// <summary>
        /// Stores grdMain's current column widths under the form's Name. mrlk_Click and FormClosing
        /// use the same key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain,this.Name);
        }

        /// <summary>
        /// Rows are added and removed through oSumGrid. Load ties oSumGrid to grdMain and grdSum,
        /// so the totals row follows the change.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        /// <summary>
        /// Returns grdMain to the default layout stored for this form's Name.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// Discards unsaved work only in Add or Edit mode, and only after the user confirms.
        /// </summary>
        private void Sub_AbandonBill()
        {
            // The non-short-circuit | evaluates both comparisons; the result is the same as with
            // ||.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add | BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Abandoning does not restore the previous card. Sub_AddBill clears the form
                    // and starts a new card with a fresh number.
                    Sub_AddBill();
                }
            }

        }

        /// <summary>
        /// Underlines each audit label in panel2 with a one-pixel gray line drawn along its bottom
        /// edge whenever the form paints.
        /// </summary>
        private void Sc_ProcessExchangeBill_CF_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The Graphics object comes from panel2, so the labels' Left and Top, which are
            // relative to panel2, can be used directly as drawing coordinates.
            Graphics g = this.panel2.CreateGraphics(); Pen p = new Pen(Color.Gray); p.Width = 1;
            // For example, txtHMaker at (95,16) with height 19 and width 131 gets a line at y=35
            // running from x=95 to x=226.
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

        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Binds oSumGrid to the detail and total grids and names HSnoCol as its row-number column.
        /// The grid routines reached from timer1_Tick use oSumGrid, so this wiring has to be in
        /// place first.
        /// </summary>
        private void Sc_ProcessExchangeBill_CF_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            // The window title and the caption label both take ModCaption, so changing ModCaption
            // before the form loads renames both.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// Loads the first card into a new BillOld. If there is none, the form falls back to a
        /// blank new card.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ProcessExchangeBill();

            // On success BillOld holds the first card's id, and Sub_ShowBill reloads it and shows
            // it in Browse mode.
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                // Sub_AddBill overrides the Browse mode set above.
                Sub_AddBill();
            }
        }

        /// <summary>
        /// Steps to the card before the number currently in txtHBillNo, reusing the same BillOld
        /// object.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;


            // When no earlier card exists nothing is redrawn, and the current card stays on
            // screen.
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Steps to the card after the number currently in txtHBillNo. If there is none, the screen
        /// is left as it is.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;

            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Loads the last card into a new BillOld and shows it. When there is none the screen is
        /// not changed.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ProcessExchangeBill();

            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Checks (approves) the loaded card when the operator holds the check right and the helper
        /// allows it, then reloads the card so the checker label and buttons update.
        /// </summary>
        private void Sub_CheckBill()
        {
            // When Security_Log returns false the routine stops here, without showing a message of
            // its own.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName)) return;
            string sErrInfo = "";
            // The helper receives the whole BillOld and puts its reason into sErrInfo, which
            // becomes the start of the refusal message.
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sErrInfo))
            {
                if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    // BillChange is a public flag that marks a stored card as changed while the
                    // form was open.
                    this.BillChange = true;
                    // Sub_ShowBill reloads BillOld, so the checker name and date come from the
                    // store. Sub_OperStatus then disables 审核 and enables 反审.
                    Sub_ShowBill();
                }
                else
                { MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示"); }
            }
            else
            { MessageBox.Show(sErrInfo + "，不允许审核", "提示");  }
        }

        /// <summary>
        /// Reverses a check. Only the user recorded as checker may do this, and the check right is
        /// also required.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName)) return;
            string sErrInfo = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref sErrInfo)) { MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示"); return; }
            // On success the card is reloaded, and once its stored checker is empty Sub_OperStatus
            // re-enables editing and deleting.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;

                Sub_ShowBill();
            }
            else
            { MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示"); }
        }

        /// <summary>
        /// Closes the loaded card under the close right. A checked card that is closed is shown
        /// with the Closed stamp and no edit buttons.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName)) return;
            string sErrInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sErrInfo))
            {
                if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    Sub_ShowBill();
                }
                else
                { MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示"); }
            }
            else
            { MessageBox.Show(sErrInfo + "，不允许关闭", "提示"); }
        }

        /// <summary>
        /// Reopens a closed card, using the same close right as Sub_CloseBill.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName)) return;
            string sErrInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sErrInfo))
            {
                if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    Sub_ShowBill();
                }
                else
                { MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示"); }
            }
            else
            { MessageBox.Show(sErrInfo + "，不允许恢复", "提示"); }
        }
        /// <summary>
        /// Voids the loaded card under the delete right. After the reload, a non-empty delete man
        /// turns every edit button off and shows the Deleted stamp.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName)) return;
            string sErrInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sErrInfo))
            {
                if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    Sub_ShowBill();
                }
                else
                { MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示"); }
            }
            else
            { MessageBox.Show(sErrInfo + "，不允许作废", "提示"); }
        }

        /// <summary>
        /// Restores a voided card to normal under the delete right.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName)) return;
            string sErrInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sErrInfo))
            {
                if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    Sub_ShowBill();
                }
                else
                { MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示"); }
            }
            else
            { MessageBox.Show(sErrInfo + "，不允许恢复正常", "提示"); }
        }
        /// <summary>
        /// InitializeComponent starts 新增 hidden, like most editing buttons. Only 设置, 打印, 预览, 保存, 退出
        /// and the two column-width buttons start visible.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            Sub_AddBill();
        }
        /// <summary>
        /// Enters Edit mode for the loaded card, if its guards allow it.
        /// </summary>
        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }
        /// <summary>
        /// Deletes the loaded card after confirmation.
        /// </summary>
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        /// <summary>
        /// The result of Sub_SaveBill is ignored here, because its own messages already report
        /// success or failure.
        /// </summary>
        private void bc_Click(object sender, EventArgs e)
        {
            this.Sub_SaveBill();
        }
        /// <summary>
        /// Discards unsaved changes and starts a new card.
        /// </summary>
        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }
        /// <summary>
        /// Approves the loaded card.
        /// </summary>
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        /// <summary>
        /// Reverses the approval of the loaded card.
        /// </summary>
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        /// <summary>
        /// The close, reopen, void and restore routines are reached from this group of handlers and
        /// also from the 其他 drop-down items further down.
        /// </summary>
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
        /// <summary>
        /// Jumps to the first stored card, or to a blank new card when none exists.
        /// </summary>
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
        /// <summary>
        /// Closing runs FormClosing, which saves the grid's column widths.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Turns header editing on or off as a block by enabling gbUp, and recolours grdMain with
        /// the shared edit or view colour as a visual cue.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled == true)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                this.grdMain.BackColor = Pub_Class.ClsPub.ViewColor;

            }

        }
        /// <summary>
        /// Turns the card on screen into a new one with Add mode and a new number, while the header
        /// fields and grid rows stay as they are.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            // A new number is generated for BillNew's bill type. Any problem text goes into the
            // shared sExeReturnInfo field and is not shown here.
            this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            // The focus call works because Sub_OperStatus has already enabled gbUp, which contains
            // the number box.
            this.txtHBillNo.Focus();

            // The audit labels are reset to those of an unsaved card, so Sub_OperStatus treats the
            // card as unchecked the next time it is browsed.
            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";




        }
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// Runs once after the form appears and picks what to show from the mode set before the
        /// tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this a one-shot start-up step. InitializeComponent
            // leaves Interval at its default, so the tick comes shortly after the form is shown.
            timer1.Enabled = false;
            Sub_ControlLocation();

            // In Browse mode the card whose id is in BillOld is shown as stored.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            { Sub_ShowBill(); }
            else
            {
                // Any other mode starts a new card with a fresh number, then Sub_ShowBill copies
                // BillOld in as the split source. When BillOld's id is 0 that call returns at once
                // and the card stays blank.
                Sub_AddBill();
                Sub_ShowBill();
                // Realigns the total row after the rows have been filled.
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            }



        }

        /// <summary>
        /// Column widths are saved on every close, so widths changed during the session persist
        /// without pressing 保存列宽.
        /// </summary>
        private void Sc_ProcessExchangeBill_CF_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain,this.Name);
        }

        /// <summary>
        /// Starts a blank card in Add mode. The order matters: first the mode and buttons, then the
        /// clear, then the number, because Sub_ClearBill wipes every box in gbUp, including
        /// txtHBillNo.
        /// </summary>
        private void Sub_AddBill()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // The last argument to CreateBillCode is passed as true. On failure its text lands in
            // the shared sExeReturnInfo field.
            this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }

        /// <summary>
        /// 根据显示状态，控制按钮的可用性
        /// </summary>
        public void Sub_OperStatus()
        {
            // Browse, Add and Edit are the only cases. Any other status, such as Copy, leaves
            // every button as it was.
            switch (BillStatus)
            {
                // Browse enables navigation, preview and the new, edit and delete buttons, and
                // disables saving and row editing. The audit labels then narrow this set.
                case Pub_Class.ClsPub.Enum_BillStatus.Browse:

                    yl.Enabled = true;

                    xz.Enabled = true; xg.Enabled = true; sc.Enabled = true;
                    AddRow.Enabled = false; DelRow.Enabled = false; bc.Enabled = false; fq.Enabled = false;
                    sz.Enabled = true; syz.Enabled = true; xyz.Enabled = true; mz.Enabled = true;
                    tc.Enabled = true;




                    // The stamp logic reads the labels, not BillOld, so Sub_ShowBill must fill
                    // them before calling this. An unchecked card gets 审核 on, 反审 off and no stamp;
                    // a card with a close man but no checker also lands here.
                    if (this.txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true; qsh.Enabled = false; xg.Enabled = true; sc.Enabled = true; pic1.Visible = false; pic1.Image = null;


                    }
                    else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                    {
                        // A checked card that is still open has 反审 as the only approval button on,
                        // with editing and deleting off. The Checked stamp is read from the Pic
                        // folder under AppPath each time this runs.
                        sh.Enabled = false; qsh.Enabled = true; xg.Enabled = false; sc.Enabled = false; pic1.Visible = true; pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");


                    }
                    else
                    {
                        // A checked and closed card has 审核, 反审, edit and delete all off, and shows
                        // the Closed stamp.
                        sh.Enabled = false; qsh.Enabled = false; xg.Enabled = false; sc.Enabled = false; pic1.Visible = true; pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // An empty delete man leaves the choices made above untouched.
                    if (this.txtHDeleteMan.Text.Trim() == "")
                    {
                    }
                    else
                    {
                        // A voided card overrides every earlier branch. All editing and approval
                        // buttons go off, and the Deleted stamp replaces Checked or Closed.
                        xg.Enabled = false; sc.Enabled = false; AddRow.Enabled = false; DelRow.Enabled = false; bc.Enabled = false; fq.Enabled = false; sh.Enabled = false; qsh.Enabled = false;
                        pic1.Visible = true; pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }



                    // Browse locks the header and, through grdStatus, tells CellBeginEdit and
                    // CellLeave that the grid is not being edited.
                    Sub_LrtextStatus(false);
                    grdStatus = false;

                    break;
                // Add and Edit enable the same buttons. Saving, abandoning and row editing are on;
                // navigation, preview, approval and new, edit and delete are off.
                case Pub_Class.ClsPub.Enum_BillStatus.Add:
                    yl.Enabled = false;
                    xz.Enabled = false; xg.Enabled = false; sc.Enabled = false; AddRow.Enabled = true; DelRow.Enabled = true; bc.Enabled = true; fq.Enabled = true;
                    sh.Enabled = false; qsh.Enabled = false;
                    sz.Enabled = false; syz.Enabled = false; xyz.Enabled = false; mz.Enabled = false;
                    tc.Enabled = true;



                    // grdStatus set to true lets CellBeginEdit and CellLeave treat the grid as
                    // editable.
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    // Any stamp left from the previous card is removed.
                    pic1.Visible = false; pic1.Image = null;
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.Edit:
                    yl.Enabled = false;
                    xz.Enabled = false; xg.Enabled = false; sc.Enabled = false; AddRow.Enabled = true; DelRow.Enabled = true; bc.Enabled = true; fq.Enabled = true;
                    sh.Enabled = false; qsh.Enabled = false;
                    sz.Enabled = false; syz.Enabled = false; xyz.Enabled = false; mz.Enabled = false;
                    tc.Enabled = true;



                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    pic1.Visible = false; pic1.Image = null;
                    break;
            }
        }

        /// <summary>
        /// 显示单据. In view mode the card in BillOld is shown as saved. In new mode BillOld is the
        /// card being split: its header and processes are written in as the source of the new card,
        /// which keeps its own number; each row's splittable quantity is the source row's quantity.
        /// A saved card's splittable quantities are read again from the card it was split from.
        /// </summary>
        public void Sub_ShowBill()
        {
            // The lookup objects translate stored ids into names and codes, and each one is used
            // only when its GetInfoByID succeeds.
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View oUnit = new DAL.ClsIF_Unit_View();
            DAL.ClsIF_Department_View oDept = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Supplier_View oSup = new DAL.ClsIF_Supplier_View();
            DAL.ClsGy_Process_View oProc = new DAL.ClsGy_Process_View();
            DAL.ClsGy_WorkCenter_View oCenter = new DAL.ClsGy_WorkCenter_View();
            DAL.ClsGy_Group_View oGroup = new DAL.ClsGy_Group_View();
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Source_View oSource = new DAL.ClsGy_Source_View();
            // oPrev ends up holding the card this one was split from. In split mode that is
            // BillOld itself; when browsing it is the card named by HPrevMainSourceInterID.
            DAL.ClsSc_ProcessExchangeBill oPrev = new DAL.ClsSc_ProcessExchangeBill();
            // Add mode means the screen is being filled as a split of BillOld rather than as a
            // view of it.
            bool bSplit = BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add;
            // There is nothing to split from, so the blank new card prepared by Sub_AddBill is
            // kept.
            if (bSplit && BillOld.omodel.HInterID == 0)
            {
                return;
            }
            // BillOld is always reloaded from the store by id, so changes stored since it was last
            // read appear here.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // The number is saved before Sub_ClearBill wipes gbUp, so a new split card keeps the
            // number Sub_AddBill generated.
            string sBillNo = this.txtHBillNo.Text;
            Sub_ClearBill();
            // In split mode the date, remark, split quantity and audit labels keep the values
            // Sub_ClearBill gave them, so the user types the split quantity into txtHQty.
            if (bSplit)
            {
                this.txtHBillNo.Text = sBillNo;
                // The new card records the card it came from and also the root of the chain.
                // Splitting card 10, which has no root, gives root 10. Splitting that result (id
                // 11, root 10) still gives root 10, with previous card 11.
                this.txtHPrevMainSourceInterID.Text = BillOld.omodel.HInterID.ToString();
                this.txtHMainSourceInterID.Text = (BillOld.omodel.HMainSourceInterID != 0 ? BillOld.omodel.HMainSourceInterID : BillOld.omodel.HInterID).ToString();
                this.txtHMainSourceEntryID.Text = BillOld.omodel.HMainSourceEntryID.ToString();
                // The root's bill number follows the same rule: when the source card has no root,
                // the source's own number is used.
                this.txtHMainSourceBillNo.Text = BillOld.omodel.HMainSourceBillNo != "" ? BillOld.omodel.HMainSourceBillNo : BillOld.omodel.HBillNo;
                oPrev = BillOld;
            }
            else
            {
                // Browse shows every stored header field, including the audit labels that
                // Sub_OperStatus later reads.
                this.txtHBillNo.Text = BillOld.omodel.HBillNo;
                this.dtpHDate.Value = BillOld.omodel.HDate;
                this.txtHRemark.Text = BillOld.omodel.HRemark;
                this.txtHPrevMainSourceInterID.Text = BillOld.omodel.HPrevMainSourceInterID.ToString();
                this.txtHMainSourceInterID.Text = BillOld.omodel.HMainSourceInterID.ToString();
                this.txtHMainSourceEntryID.Text = BillOld.omodel.HMainSourceEntryID.ToString();
                this.txtHMainSourceBillNo.Text = BillOld.omodel.HMainSourceBillNo;
                this.txtHQty.Text = BillOld.omodel.HQty.ToString();
                this.txtHMaker.Text = BillOld.omodel.HMaker;
                this.txtHMakeDate.Text = BillOld.omodel.HMakeDate;
                this.txtHChecker.Text = BillOld.omodel.HChecker;
                this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                this.txtHCloseMan.Text = BillOld.omodel.HCloseMan;
                this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                this.txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
                this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                this.txtHUpDater.Text = BillOld.omodel.HUpDater;
                this.txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
                string sErr = "";
                // The previous card is loaded to look up each row's splittable quantity. Its
                // result is not checked, and a row with no match gets a blank 可拆分数量 cell.
                oPrev.ShowBill(BillOld.omodel.HPrevMainSourceInterID, ref sErr);
            }
            // The fields from here on are shared by both modes, so a split card inherits order
            // links, product, unit, plan and workshop from its source.
            this.txtHWWOrderInterID.Text = BillOld.omodel.HWWOrderInterID.ToString();
            this.txtHWWOrderEntryID.Text = BillOld.omodel.HWWOrderEntryID.ToString();
            this.txtHWWOrderBillNo.Text = BillOld.omodel.HWWOrderBillNo;
            this.txtHICMOBillNo.Tag = BillOld.omodel.HICMOInterID.ToString();
            this.txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            // HMaterID2 takes precedence when it is non-zero. Sub_SaveBill writes the shown
            // product back as HMaterID2 and copies HMaterID from BillOld.
            long lProduct = BillOld.omodel.HMaterID2 != 0 ? BillOld.omodel.HMaterID2 : BillOld.omodel.HMaterID;
            if (oMater.GetInfoByID(lProduct))
            {
                this.txtHMaterID.Text = oMater.omodel.HName;
                this.txtHMaterNumber.Text = oMater.omodel.HNumber;
                this.txtHModel.Text = oMater.omodel.HModel;
            }
            // The Tag keeps the id even when the lookup fails, so Sub_AllowSave can pass with a
            // blank product name.
            this.txtHMaterID.Tag = lProduct.ToString();
            this.txtHBatchNo.Text = BillOld.omodel.HBatchNo;
            if (oUnit.GetInfoByID(BillOld.omodel.HUnitID))
            {
                this.txtHUnitID.Text = oUnit.omodel.HName;
            }
            this.txtHUnitID.Tag = BillOld.omodel.HUnitID.ToString();
            this.txtHUnitNumber.Text = BillOld.omodel.HUnitNumber;
            this.txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            this.dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            this.dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
            this.txtHExplanation.Text = BillOld.omodel.HExplanation;
            this.txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // The workshop and supplier Tags are set only when their lookups succeed; otherwise
            // they keep what Sub_ClearBill left.
            if (oDept.GetInfoByID(BillOld.omodel.HWorkShopID))
            {
                this.txtHWorkShopID.Text = oDept.omodel.HName;
                this.txtHWorkShopID.Tag = oDept.omodel.HItemID.ToString();
            }
            if (oSup.GetInfoByID(BillOld.omodel.HSupID))
            {
                this.txtHSupID.Text = oSup.omodel.HName;
                this.txtHSupID.Tag = oSup.omodel.HItemID.ToString();
            }
            this.txtHOrderProcNO.Text = BillOld.omodel.HOrderProcNO;
            // i tracks the grid row being written, one row per detail record, in DetailColl order.
            int i = 0;
            foreach (Model.ClsSc_ProcessExchangeBillSub oSub in BillOld.DetailColl)
            {
                // A row is added whenever i reaches the last existing row. Starting from one row
                // with two details, i=0 adds row 1 and i=1 adds row 2, leaving one empty row below
                // the data. Starting from zero rows, no spare row is left.
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                // The * tag marks a filled row; the tag column itself is hidden.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HProcNoCol].Value = oSub.HProcNo.ToString();
                oRow.Cells[HProcIDCol].Value = oSub.HProcID.ToString();
                oRow.Cells[HProcNumberCol].Value = oSub.HProcNumber;
                if (oProc.GetInfoByID(oSub.HProcID))
                {
                    oRow.Cells[HProcNameCol].Value = oProc.omodel.HName;
                }
                oRow.Cells[HBackProcCol].Value = oSub.HBackProc;
                oRow.Cells[HWorkRemarkCol].Value = oSub.HWorkRemark;
                oRow.Cells[HCenterIDCol].Value = oSub.HCenterID.ToString();
                if (oCenter.GetInfoByID(oSub.HCenterID))
                {
                    oRow.Cells[HCenterNumberCol].Value = oCenter.omodel.HNumber;
                    oRow.Cells[HCenterNameCol].Value = oCenter.omodel.HName;
                }
                oRow.Cells[HDeptIDCol].Value = oSub.HDeptID.ToString();
                oRow.Cells[HDeptNumberCol].Value = oSub.HDeptNumber;
                if (oDept.GetInfoByID(oSub.HDeptID))
                {
                    oRow.Cells[HDeptNameCol].Value = oDept.omodel.HName;
                }
                oRow.Cells[HGroupIDCol].Value = oSub.HGroupID.ToString();
                oRow.Cells[HGroupNumberCol].Value = oSub.HGroupNumber;
                if (oGroup.GetInfoByID(oSub.HGroupID))
                {
                    oRow.Cells[HGroupNameCol].Value = oGroup.omodel.HName;
                }
                oRow.Cells[HWorkerIDCol].Value = oSub.HWorkerID.ToString();
                oRow.Cells[HWorkerNumberCol].Value = oSub.HWorkerNumber;
                if (oEmp.GetInfoByID(oSub.HWorkerID))
                {
                    oRow.Cells[HWorkerNameCol].Value = oEmp.omodel.HName;
                }
                oRow.Cells[HSourceIDCol].Value = oSub.HSourceID.ToString();
                if (oSource.GetInfoByID(oSub.HSourceID))
                {
                    oRow.Cells[HSourceNumberCol].Value = oSource.omodel.HNumber;
                    oRow.Cells[HSourceNameCol].Value = oSource.omodel.HName;
                }
                // When browsing, rows are matched by entry id. This row's HPrevSourceEntryID names
                // the entry on the previous card whose HQty is shown as splittable; for example, a
                // row saved with 3 shows the HQty of entry 3 in oPrev.
                Model.ClsSc_ProcessExchangeBillSub oPrevSub = bSplit ? oSub : oPrev.DetailColl.Find(p => p.HEntryID == oSub.HPrevSourceEntryID);
                oRow.Cells[HMustQtyCol].Value = oPrevSub == null ? "" : oPrevSub.HQty.ToString();
                // For a new split, the split and actual quantities start blank.
                // txtHQty_TextChanged fills them in when the header quantity is typed.
                oRow.Cells[HSplitQtyCol].Value = bSplit ? "" : oSub.HSplitQty.ToString();
                oRow.Cells[HQtyCol].Value = bSplit ? "" : oSub.HQty.ToString();
                oRow.Cells[HReportQtyCol].Value = oSub.HReportQty.ToString();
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
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HICMOInterIDCol].Value = oSub.HICMOInterID.ToString();
                oRow.Cells[HICMOBillNoCol].Value = oSub.HICMOBillNo;
                oRow.Cells[HSeOrderInterIDCol].Value = oSub.HSeOrderInterID.ToString();
                oRow.Cells[HSeOrderEntryIDCol].Value = oSub.HSeOrderEntryID.ToString();
                oRow.Cells[HSeOrderBillNoCol].Value = oSub.HSeOrderBillNo;
                oRow.Cells[HWWOrderInterIDCol].Value = oSub.HWWOrderInterID.ToString();
                oRow.Cells[HWWOrderEntryIDCol].Value = oSub.HWWOrderEntryID.ToString();
                oRow.Cells[HWWOrderBillNoCol].Value = oSub.HWWOrderBillNo;
                // For a new split, each row points back to BillOld's id and to this row's own
                // entry id. Sub_SaveBill stores these links as read from the grid.
                oRow.Cells[HPrevSourceInterIDCol].Value = bSplit ? BillOld.omodel.HInterID.ToString() : oSub.HPrevSourceInterID.ToString();
                oRow.Cells[HPrevSourceEntryIDCol].Value = bSplit ? oSub.HEntryID.ToString() : oSub.HPrevSourceEntryID.ToString();
                oRow.Cells[HSupIDCol].Value = oSub.HSupID.ToString();
                oRow.Cells[HPassRateCol].Value = oSub.HPassRate.ToString();
                oRow.Cells[HSumPassRateCol].Value = oSub.HSumPassRate.ToString();
                // Entry id, relation amounts and the row-close fields are shown only when
                // browsing, so a new split starts without them.
                if (!bSplit)
                {
                    // This is for display only. Sub_SaveBill renumbers entries by row position and
                    // does not read this column.
                    oRow.Cells[HEntryIDCol].Value = oSub.HEntryID.ToString();
                    oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                    oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                    oRow.Cells[HCloseManCol].Value = oSub.HCloseMan;
                    oRow.Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToShortDateString();
                    oRow.Cells[HCloseTypeCol].Value = oSub.HCloseType;
                }
                i++;
            }
            // Totals and button states are refreshed last, once every label and row is in place.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// 单据数据有效性检查
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {
            //判断产品
            if (Pub_Class.ClsPub.isLong(txtHMaterID.Tag) == 0) { MessageBox.Show("产品没有选择！", "提示"); return false; }

            //判断单位
            if (Pub_Class.ClsPub.isLong(txtHUnitID.Tag) == 0) { MessageBox.Show("单位没有选择！", "提示"); return false ; }


            //判断单据号
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID)) { MessageBox.Show("单据号重复！不允许保存！", "提示"); return false ; }

            //判断拆分数量

            float fQty = Pub_Class.ClsPub.isSingle(txtHQty.Text);
            // Before this point the product and unit Tags must be non-zero and the number must not
            // already exist. Next, a split quantity of zero or below is refused.
            if (fQty <= 0) { MessageBox.Show("拆分数量不能小于等于0！不允许保存！", "提示"); return false; }

            // fCanQty becomes the largest 可拆分数量 of any row. It starts from 0, so a grid without
            // quantities refuses every positive split.
            float fCanQty = 0;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (fCanQty < Pub_Class.ClsPub.isSingle(grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HMustQtyCol].Value))
                {
                    fCanQty = Pub_Class.ClsPub.isSingle(grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HMustQtyCol].Value);
                }
               
            }
            // Only the largest row is compared here. With rows of 100, 95 and 90, a header of 98
            // passes; the per-row limits are checked in Sub_SaveBill.
            if (fQty > fCanQty) { MessageBox.Show("表头拆分数量大于表体可拆分数量！不允许保存！", "提示"); return false; }
            //判断明细行数量

            bool bflag;
            bflag = false;
            // A row counts when IsNullRow finds a process id in it, and one such row is enough.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    bflag = true;
                    break;
                }
            }
            if (bflag == false) { MessageBox.Show("表体明细行不存在！请录入！", "提示"); return false; }

            return true;
        }
        /// <summary>
        /// 单据保存
        /// </summary>
        /// <returns></returns>
        private bool Sub_SaveBill()
        {

            Model.ClsSc_ProcessExchangeBillSub oSub = new Model.ClsSc_ProcessExchangeBillSub();

            // A fresh BillNew for each attempt means that details from an earlier failed save do
            // not carry over.
            BillNew = new DAL.ClsSc_ProcessExchangeBill();

            // Moving focus away from the grid ends any cell edit in progress, so its value is
            // committed and Sub_RowCount has run before the grid is read.
            this.lblCaption.Focus();

            // Validation failures show their own message and return false without touching the
            // store.
            if (!Sub_AllowSave()) { return false; }




            // Edit and Copy keep BillOld's id for ModifyBill. Add leaves BillNew's id as it was
            // created.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Copy)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;

            /********各类检查*****************/

            string sErrInfo = "";
            int iYear = 0, iPeriod = 0;
            // The card date must fall in an allowed year and period. The helper returns both
            // values, and they are stored on the header.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sErrInfo)) { MessageBox.Show(sErrInfo, "提示"); return false; }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = this.dtpHDate.Value;
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();


            // The maker is always the current user, including when an edited card is saved.
            BillNew.omodel.HMaker = Pub_Class.ClsPub.CurUserName;

            // Marks the stored card as a split.
            BillNew.HBillSubType="Split";


            BillNew.omodel.HWWOrderInterID = Pub_Class.ClsPub.isLong(this.txtHWWOrderInterID.Text);
            BillNew.omodel.HWWOrderEntryID = Pub_Class.ClsPub.isLong(this.txtHWWOrderEntryID.Text);
            BillNew.omodel.HWWOrderBillNo = Pub_Class.ClsPub.isStrNull(this.txtHWWOrderBillNo.Text); 
            BillNew.omodel.HICMOInterID = Pub_Class.ClsPub.isLong(this.txtHICMOBillNo.Tag);
            BillNew.omodel.HICMOBillNo = Pub_Class.ClsPub.isStrNull(this.txtHICMOBillNo.Text);



            // The chain links are read back from the hidden boxes that Sub_ShowBill filled. The
            // main source bill type is always stored empty.
            BillNew.omodel.HPrevMainSourceInterID = Pub_Class.ClsPub.isLong(this.txtHPrevMainSourceInterID.Text);
            BillNew.omodel.HMainSourceInterID = Pub_Class.ClsPub.isLong(this.txtHMainSourceInterID.Text);
            BillNew.omodel.HMainSourceEntryID = Pub_Class.ClsPub.isLong(this.txtHMainSourceEntryID.Text);
            BillNew.omodel.HMainSourceBillType = "";
            BillNew.omodel.HMainSourceBillNo = Pub_Class.ClsPub.isStrNull(this.txtHMainSourceBillNo.Text);

            BillNew.omodel.HBatchNo = Pub_Class.ClsPub.isStrNull(this.txtHBatchNo.Text);
          
            // HMaterID is taken from BillOld rather than from the screen. That is the source card
            // when splitting and the card itself when editing.
            BillNew.omodel.HMaterID = BillOld.omodel.HMaterID;
            BillNew.omodel.HMaterID2 = Pub_Class.ClsPub.isLong(this.txtHMaterID.Tag.ToString());
            BillNew.omodel.HMaterNumber = BillOld.omodel.HMaterNumber;
            BillNew.omodel.HUnitID = Pub_Class.ClsPub.isLong(this.txtHUnitID.Tag.ToString());
            BillNew.omodel.HUnitNumber = Pub_Class.ClsPub.isStrNull(this.txtHUnitNumber.Text);
            // HQty is the header split quantity typed in txtHQty. It is read here with isDoule,
            // while Sub_AllowSave used isSingle.
            BillNew.omodel.HQty = Pub_Class.ClsPub.isDoule(this.txtHQty.Text);
            BillNew.omodel.HPlanQty = Pub_Class.ClsPub.isDoule(this.txtHPlanQty.Text);
            BillNew.omodel.HPlanBeginDate = Pub_Class.ClsPub.isDate(this.dtpHPlanBeginDate.Value);
            BillNew.omodel.HPlanEndDate = Pub_Class.ClsPub.isDate(this.dtpHPlanEndDate.Value);
            BillNew.omodel.HExplanation = Pub_Class.ClsPub.isStrNull(this.txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = Pub_Class.ClsPub.isStrNull(this.txtHInnerBillNo.Text);
            BillNew.omodel.HWorkShopID = Pub_Class.ClsPub.isLong(this.txtHWorkShopID.Tag.ToString());
          
           
            BillNew.omodel.HSupID = Pub_Class.ClsPub.isLong(this.txtHSupID.Tag.ToString());

            // HNo comes from the public sNo field, which is "01" unless it is changed from
            // outside.
            BillNew.omodel.HNo = Pub_Class.ClsPub.isLong(this.sNo);

            // The main and key product ids both equal the product shown on screen.
            BillNew.omodel.HMainMaterID = Pub_Class.ClsPub.isLong(this.txtHMaterID.Tag.ToString());
            BillNew.omodel.HKeyMaterID = Pub_Class.ClsPub.isLong(this.txtHMaterID.Tag.ToString());
            BillNew.omodel.HOrderProcNO = Pub_Class.ClsPub.isStrNull(this.txtHOrderProcNO.Text);
            //加载表体
            BillNew.DetailColl = new System.Collections.Generic.List<Model.ClsSc_ProcessExchangeBillSub>();
            //明细
            for (int i = 0; i <= this.grdMain.RowCount - 1; i++)
            {
                // Only rows with a process id are stored; blank rows are skipped.
                if (Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HProcIDCol].Value) != 0)
                {
               

                    //明细行
                    Model.ClsSc_ProcessExchangeBillSub oTemp = new Model.ClsSc_ProcessExchangeBillSub();

                    // Entry ids follow grid position, not earlier entry ids. Process rows at
                    // indexes 0 and 2 become entries 1 and 3.
                    oTemp.HEntryID = i + 1;

                    oTemp.HRemark = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HRemarkCol].Value);
                    oTemp.HSourceInterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSourceInterIDCol].Value);
                    oTemp.HSourceEntryID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSourceEntryIDCol].Value);
                    oTemp.HSourceBillType = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSourceBillTypeCol].Value);
                    oTemp.HSourceBillNo = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSourceBillNoCol].Value);
                    oTemp.HRelationQty = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HRelationQtyCol].Value);
                    oTemp.HRelationMoney = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HRelationMoneyCol].Value);
                    oTemp.HCloseMan = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HCloseManCol].Value);
                    oTemp.HEntryCloseDate = Pub_Class.ClsPub.isDate(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HEntryCloseDateCol].Value);
                    oTemp.HCloseType = Pub_Class.ClsPub.isBool(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HCloseTypeCol].Value);

                    


                    oTemp.HQty = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HQtyCol].Value);

                    oTemp.HSplitQty = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSplitQtyCol].Value);

                    // Rework rows may exceed their splittable quantity, but all other rows are
                    // capped by it.
                    if (!Pub_Class.ClsPub.isBool(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HBackProcCol].Value))
                    {
                        // For example, a split of 96 against a splittable 95 on the third row
                        // stops the save with 第3行 in the message, before anything is written.
                        if (oTemp.HSplitQty > Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HMustQtyCol].Value))
                        {
                            MessageBox.Show("第" + Pub_Class.ClsPub.isStrNull(i + 1) +"行，拆分数量不能大于可拆分数量");

                            return false;
                        }
                    }



                    oTemp.HProcNo = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HProcNoCol].Value);
                    oTemp.HProcID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HProcIDCol].Value);
                    oTemp.HProcNumber = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HProcNumberCol].Value);
                    oTemp.HBackProc = Pub_Class.ClsPub.isBool(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HBackProcCol].Value);
                    oTemp.HWorkRemark = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HWorkRemarkCol].Value);
                    oTemp.HCenterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HCenterIDCol].Value);
                    oTemp.HDeptID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HDeptIDCol].Value);
                    oTemp.HDeptNumber = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HDeptNumberCol].Value);
                    oTemp.HGroupID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HGroupIDCol].Value);
                    oTemp.HGroupNumber = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HGroupNumberCol].Value);
                    oTemp.HWorkerID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HWorkerIDCol].Value);
                    oTemp.HWorkerNumber = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HWorkerNumberCol].Value);
                    oTemp.HSourceID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSourceIDCol].Value);
                    oTemp.HTimeUnit = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HTimeUnitCol].Value);
                    oTemp.HPlanWorkTimes = Pub_Class.ClsPub.isSingle(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HPlanWorkTimesCol].Value);
                    oTemp.HPlanBeginDate = Pub_Class.ClsPub.isDate(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HPlanBeginDateCol].Value);
                    oTemp.HPlanEndDate = Pub_Class.ClsPub.isDate(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HPlanEndDateCol].Value);
                    oTemp.HRelBeginDate = Pub_Class.ClsPub.isDate(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HRelBeginDateCol].Value);
                    oTemp.HRelEndDate = Pub_Class.ClsPub.isDate(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HRelEndDateCol].Value);
                    // Ready, queue and move times are stored as 0 whatever the grid shows.
                    oTemp.HReadyTime = 0;
                    oTemp.HQueueTime = 0;
                    oTemp.HMoveTime =  0;
                    oTemp.HBeginDayQty = Pub_Class.ClsPub.isSingle(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HBeginDayQtyCol].Value);
                    oTemp.HBeginFixQty = Pub_Class.ClsPub.isSingle(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HBeginFixQtyCol].Value);
                    oTemp.HFixWorkDays = Pub_Class.ClsPub.isSingle(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HFixWorkDaysCol].Value);
                    oTemp.HTrunWorkDays = Pub_Class.ClsPub.isSingle(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HTrunWorkDaysCol].Value);
                    oTemp.HReadyTimes = Pub_Class.ClsPub.isSingle(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HReadyTimesCol].Value);
                    oTemp.HMyWorkDays = Pub_Class.ClsPub.isSingle(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HMyWorkDaysCol].Value);
                    oTemp.HOutPrice = Pub_Class.ClsPub.isSingle(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HOutPriceCol].Value);
                    oTemp.HOutMoney = Pub_Class.ClsPub.isSingle(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HOutMoneyCol].Value);
                    oTemp.HLastProc = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HLastProcCol].Value);
                    oTemp.HFstProc = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HFstProcCol].Value);
                    oTemp.HReportQty = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HReportQtyCol].Value);
                    oTemp.HPassRate = Pub_Class.ClsPub.isSingle(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HPassRateCol].Value);
                    oTemp.HSumPassRate = Pub_Class.ClsPub.isSingle(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSumPassRateCol].Value);

                    oTemp.HICMOBillNo = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HICMOBillNoCol].Value);
                    oTemp.HICMOInterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HICMOInterIDCol].Value);
                    oTemp.HSeOrderInterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSeOrderInterIDCol].Value);
                    oTemp.HSeOrderEntryID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSeOrderEntryIDCol].Value);
                    oTemp.HSeOrderBillNo = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSeOrderBillNoCol].Value);

                    oTemp.HWWOrderInterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HWWOrderInterIDCol].Value);
                    oTemp.HWWOrderEntryID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HWWOrderEntryIDCol].Value);
                    oTemp.HWWOrderBillNo = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HWWOrderBillNoCol].Value);

                    // These links tie each row to its entry on the source card, and Sub_ShowBill
                    // uses the entry id to find the splittable quantity when browsing.
                    oTemp.HPrevSourceInterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HPrevSourceInterIDCol].Value);
                    oTemp.HPrevSourceEntryID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HPrevSourceEntryIDCol].Value);

                    BillNew.DetailColl.Add(oTemp);
                }
            }
            //保存单据



            Boolean bl;

            // Every state other than Add, including the import state, goes through
            // ModifyBill.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                // After an insert, the Add branch below reads the new card's id from
                // BillNew.omodel.
                bl = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                bl = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            if (bl)
            {
                this.BillChange = true;

                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");

                // After an insert, BillOld is pointed at the new id and the form drops to Browse.
                // This way Sub_ShowBill shows the stored card instead of splitting it again.
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
                {
                    TrueSave = true;

                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                {
                    TrueSave = true;
                    // Edit also returns to Browse before the reload, for the same reason.
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    Sub_ShowBill();

                }

                // Runs for every mode; for Add and Edit it repeats what Sub_ShowBill has already
                // done.
                Sub_OperStatus();



                return true;
            }
            else
            {
                // The mode is left unchanged, so the user can correct the card and save again.
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");


                return false;
            }
        }
        private void initGrid()
        {
            // 71 columns cover every index from HTagCol (0) to HSumPassRateCol (70). A new column
            // constant above 70 needs this count raised.
            this.grdMain.ColumnCount = 71;
            // initGridFst receives the form's Name, the same key that the column-width and
            // hidden-column routines use.
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain,this.Name);





            // Header texts are assigned through the constants, so moving a constant moves its
            // header with it. HReportQty2Col gets no header and is hidden below.
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HProcNoCol].HeaderText = "工序号";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HProcIDCol].HeaderText = "工序ID";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HProcNumberCol].HeaderText = "工序代码";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HProcNameCol].HeaderText = "工序名称";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HBackProcCol].HeaderText = "返工标志";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HWorkRemarkCol].HeaderText = "加工说明";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HCenterIDCol].HeaderText = "工作中心ID";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HCenterNumberCol].HeaderText = "工作中心代码";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HCenterNameCol].HeaderText = "工作中心名称";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HDeptIDCol].HeaderText = "加工车间ID";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HDeptNumberCol].HeaderText = "加工车间代码";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HDeptNameCol].HeaderText = "加工车间名称";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HGroupIDCol].HeaderText = "班组ID";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HGroupNumberCol].HeaderText = "班组代码";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HGroupNameCol].HeaderText = "班组名称";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HWorkerIDCol].HeaderText = "操作工ID";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HWorkerNumberCol].HeaderText = "操作工代码";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HWorkerNameCol].HeaderText = "操作工名称";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSourceIDCol].HeaderText = "生产资源ID";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSourceNumberCol].HeaderText = "生产资源代码";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSourceNameCol].HeaderText = "生产资源名称";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HMustQtyCol].HeaderText = "可拆分数量";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSplitQtyCol].HeaderText = "拆分数量";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HQtyCol].HeaderText = "实际数量";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HTimeUnitCol].HeaderText = "时间单位";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HPlanWorkTimesCol].HeaderText = "工序计划加工时间";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HPlanBeginDateCol].HeaderText = "计划开工日期";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HPlanEndDateCol].HeaderText = "计划完工日期";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HRelBeginDateCol].HeaderText = "实际开工日期";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HRelEndDateCol].HeaderText = "实际完工日期";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HReportQtyCol].HeaderText = "汇报数量";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HReadyTimeCol].HeaderText = "准备时间";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HQueueTimeCol].HeaderText = "排队时间";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HMoveTimeCol].HeaderText = "转移时间";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HBeginDayQtyCol].HeaderText = "开工余量（天数)";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HBeginFixQtyCol].HeaderText = "开工余量（固数)";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HFixWorkDaysCol].HeaderText = "上道固定天数";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HTrunWorkDaysCol].HeaderText = "上道循环周期";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HReadyTimesCol].HeaderText = "本道准备时间";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HMyWorkDaysCol].HeaderText = "生产周期";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HOutPriceCol].HeaderText = "加工单价";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HOutMoneyCol].HeaderText = "加工费用金额";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HLastProcCol].HeaderText = "末道工序";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HFstProcCol].HeaderText = "首道工序";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HICMOBillNoCol].HeaderText = "生产任务单号";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HICMOInterIDCol].HeaderText = "生产任务单主内码";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSeOrderInterIDCol].HeaderText = "销售订单主内码";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSeOrderBillNoCol].HeaderText = "销售订单单号";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HWWOrderInterIDCol].HeaderText = "委外订单内码";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HWWOrderEntryIDCol].HeaderText = "委外订单子内码";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HWWOrderBillNoCol].HeaderText = "委外订单号";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HPassRateCol].HeaderText = "良率";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSumPassRateCol].HeaderText = "累计良率";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSupIDCol].HeaderText = "供应商ID";



            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HRemarkCol].HeaderText = "备注";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSourceInterIDCol].HeaderText = "源单主内码";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSourceBillNoCol].HeaderText = "源单单号";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSourceBillTypeCol].HeaderText = "源单类型";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HRelationQtyCol].HeaderText = "关联数量";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HRelationMoneyCol].HeaderText = "关联金额";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HCloseManCol].HeaderText = "行关闭人";

            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HEntryCloseDateCol].HeaderText = "关闭时间";
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HCloseTypeCol].HeaderText = "手工关闭";

            #region 隐藏列

            // Id columns and most planning columns are hidden. The 隐藏列设置 dialog can change
            // visibility later.
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HTagCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HWorkerIDCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSourceIDCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HEntryIDCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HProcIDCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HDeptIDCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HCenterIDCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HGroupIDCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HWorkerIDCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSourceIDCol].Visible = false;

            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HReadyTimeCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HQueueTimeCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HMoveTimeCol].Visible = false;
            

            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HTrunWorkDaysCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HReadyTimesCol].Visible = false;

            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HPrevSourceInterIDCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HPrevSourceEntryIDCol].Visible = false;


            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HReportQty2Col].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSourceNumberCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSourceNameCol].Visible = false;

            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HTimeUnitCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HPlanWorkTimesCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HPlanBeginDateCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HPlanEndDateCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HRelBeginDateCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HRelEndDateCol].Visible = false;


            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HBeginDayQtyCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HBeginFixQtyCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HFixWorkDaysCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HMyWorkDaysCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HLastProcCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HFstProcCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSeOrderInterIDCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSeOrderEntryIDCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HSeOrderBillNoCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HWWOrderInterIDCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HWWOrderEntryIDCol].Visible = false;
            this.grdMain.Columns[Sc_ProcessExchangeBill_CF.HWWOrderBillNoCol].Visible = false;


            #endregion
            // Only rows that exist at this point get a check-box cell in the rework column. Rows
            // added later, as in Sub_ShowBill, use the column's own cell type.
            for (int i = 0; i < grdMain.RowCount; i++)
            {

                DataGridViewCheckBoxCell chkCell = new DataGridViewCheckBoxCell();

                chkCell.ThreeState = false;
                // A value of 0 starts each rework box unchecked.
                chkCell.Value = 0;
                this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HBackProcCol] = chkCell;


            }


            // A comma list of column indexes, here "24,6,46", passed to initGridLast as its first
            // argument.
            string sColWidth = Sc_ProcessExchangeBill_CF.HSplitQtyCol.ToString()
                + "," + Sc_ProcessExchangeBill_CF.HBackProcCol.ToString()
                + "," + Sc_ProcessExchangeBill_CF.HRemarkCol.ToString();
            // The comma list passed as the sum list, starting "25,24,23,28". Building it from the
            // constants keeps it in step if the indexes change.
            string sSumCol = Sc_ProcessExchangeBill_CF.HQtyCol.ToString()
                + "," + Sc_ProcessExchangeBill_CF.HSplitQtyCol.ToString()
                + "," + Sc_ProcessExchangeBill_CF.HMustQtyCol.ToString()
                + "," + Sc_ProcessExchangeBill_CF.HPlanWorkTimesCol.ToString()
                + "," + Sc_ProcessExchangeBill_CF.HBeginDayQtyCol.ToString()
                + "," + Sc_ProcessExchangeBill_CF.HBeginFixQtyCol.ToString()
                + "," + Sc_ProcessExchangeBill_CF.HFixWorkDaysCol.ToString()
                + "," + Sc_ProcessExchangeBill_CF.HMyWorkDaysCol.ToString()
                + "," + Sc_ProcessExchangeBill_CF.HOutPriceCol.ToString()
                + "," + Sc_ProcessExchangeBill_CF.HOutMoneyCol.ToString();


            DBUtility.Xt_BaseBillFun.initGridLast(sColWidth, sSumCol, oSumGrid);
            // SetGridMain runs after initGridLast, so oSumGrid applies the new lists to grdMain.
            oSumGrid.SetGridMain();





        }
        /// <summary>
        /// Recomputes one row after an edit or a change of the header quantity; sCol is not read.
        /// </summary>
        public void Sub_RowCount(int sRow, int sCol)
        {
            // Rows without a process id are skipped.
            if (IsNullRow(sRow))
                return;

            // A rework row takes the full header quantity as both its split and actual quantity,
            // and its report quantity is cleared.
            if (Pub_Class.ClsPub.isBool(grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HBackProcCol].Value))
            {
                // Removing any existing mark before appending keeps it single: 车削 becomes 车削(返工)
                // and stays that way on later passes.
                grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HProcNameCol].Value = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HProcNameCol].Value).Replace("(返工)","") + "(返工)";
                grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HReportQtyCol].Value = "";
                grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HSplitQtyCol].Value = txtHQty.Text.Trim();
                grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HQtyCol].Value =txtHQty.Text.Trim();
            }
            else
            {
                // Non-rework rows are capped at their splittable quantity. A splittable 90 with a
                // header of 100 gives 90 for both split and actual.
                if ((Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HMustQtyCol].Value) - Pub_Class.ClsPub.isDoule(txtHQty.Text.Trim())) < 0)
                {

                    grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HSplitQtyCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HMustQtyCol].Value);
                    grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HQtyCol].Value =Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HMustQtyCol].Value);
                }
                else
                {                 
                    // Otherwise the actual quantity is first set to splittable minus header, then
                    // at once replaced by the split quantity. It therefore ends equal to the split
                    // value, for example 95 after a split of 95.
                    grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HQtyCol].Value = (Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HMustQtyCol].Value) - Pub_Class.ClsPub.isDoule(txtHQty.Text.Trim()));
                    grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HQtyCol].Value = grdMain.Rows[sRow].Cells[Sc_ProcessExchangeBill_CF.HSplitQtyCol].Value;
                }
            }



        }

        public void ReCountAllRow()
        {
            int i = 0;
            while (i < grdMain.Rows.Count)
            {
                i = i + 1;
            }
        }

        /// <summary>
        /// Refuses the process-code column, and accepts any other column after clearing
        /// oSumGrid.EditStatus.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int i = oCell.Row;
            int j = oCell.Col;

            if (j == Sc_ProcessExchangeBill_CF.HProcNumberCol)
            {

                return false;
            }




            oSumGrid.EditStatus = false;
            return true;
        }
        /// <summary>
        /// Accepts every row.
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            long TempInt;
            Pub_Class.Cell oCell;

            oCell = new Pub_Class.Cell();

            return true;

        }





        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {

        }

        /// <summary>
        /// A row is empty when the helper finds no process id in HProcIDCol. Validation and
        /// Sub_RowCount both use this test.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, Sc_ProcessExchangeBill_CF.HProcIDCol, grdMain);
        }

        /// <summary>
        /// The current cell's column is passed, not e.ColumnIndex, and a true answer from AllowEdit
        /// cancels the edit.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int sCol;

            sCol = this.grdMain.CurrentCell.ColumnIndex;
           
            if (DBUtility.Xt_BaseBillFun.AllowEdit(this.grdStatus, oSumGrid, sCol))
            {
                e.Cancel = true; //禁止编辑
            }
        }

        /// <summary>
        /// Keeps the total row aligned with the scrolled detail grid, then calls DisplayCurRow.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// After each edit the totals are realigned and the row is recomputed. Then the key handler
        /// hooked in EditingControlShowing is removed, because the grid reuses its editing control
        /// and would otherwise collect one handler per edit.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_RowCount(e.RowIndex, e.ColumnIndex);
            if (EditingControl != null)
            {
                this.EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                this.EditingControl = null;
            }

        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

            // Nothing is checked while browsing.
            if (!grdStatus)
                return;

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;

            }
        }



        /// <summary>
        /// Hooks KeyDown on text editors only and ignores other editor types. It pairs with the
        /// unhook in grdMain_CellEndEdit.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (this.grdMain.CurrentCell != null)
            {


                if ((e.Control) is DataGridViewTextBoxEditingControl)
                {
                    this.EditingControl = (e.Control as DataGridViewTextBoxEditingControl);
                    this.EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }



            }



        }



        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {

            // Forwards the key code, together with the current row and column, to Sub_GridKey.
            Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            //在列表完成某列的大小更改时，进行统计Grid的定位
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            //在列表完成某列的大小更改时，进行统计Grid的定位
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Opens the template picker for module ModName. Only an OK choice builds the report and
        /// opens a preview.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp ColOpenTmp = new BLL.Gy_OpenTmp();


            //传值
            ColOpenTmp.sBillName = ModName;
            ColOpenTmp.sBillModel = ModCaption;

            ColOpenTmp.ShowDialog();

            if (ColOpenTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                // Sub_SetReport must run first, because it creates Report and attaches the field
                // and row callbacks.
                Sub_SetReport(ColOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }


        /// <summary>
        /// Fills the report's header fields from what is on screen, not from BillOld. Each field
        /// name must exist in the chosen template.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("流转卡编号").AsString = this.txtHBillNo.Text;
            Report.FieldByName("任务单号").AsString = this.txtHICMOBillNo.Text;
            Report.FieldByName("计划数量").AsString = this.txtHPlanQty.Text;
            Report.FieldByName("产品名称").AsString = this.txtHMaterID.Text;
            Report.FieldByName("计划开工日期").AsString = this.dtpHPlanBeginDate.Value.ToShortDateString();
            Report.FieldByName("批号").AsString = this.txtHBatchNo.Text;
            Report.FieldByName("产品规格").AsString = this.txtHModel.Text;
            // 流转卡数量 is the split quantity typed in txtHQty.
            Report.FieldByName("流转卡数量").AsString =this.txtHQty.Text;
            
            Report.FieldByName("计划完工日期").AsString = this.dtpHPlanEndDate.Value.ToShortDateString();
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object for each print keeps the callbacks from stacking up on an older
            // object.
            Report = new gregn6Lib.GridppReport();
            // Templates are .grf files in the PrintTmp folder under AppPath, named after the
            // picker's choice.
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            System.Data.DataTable oTableSub = new System.Data.DataTable();
            // The helper copies the detail rows from grdMain and is given HProcIDCol along with an
            // empty table.
            BLL.Utility.FillRecordToReport(Report, this.grdMain, oTableSub, HProcIDCol);
        }

        /// <summary>
        /// Only opens the template picker; nothing is printed.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp ColOpenTmp = new BLL.Gy_OpenTmp();


            //传值
            ColOpenTmp.sBillName = ModName;
            ColOpenTmp.sBillModel = ModCaption;

            ColOpenTmp.ShowDialog();

        }

        /// <summary>
        /// Follows the same flow as preview, but prints directly.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp ColOpenTmp = new BLL.Gy_OpenTmp();


            //传值
            ColOpenTmp.sBillName = ModName;
            ColOpenTmp.sBillModel = ModCaption;

            ColOpenTmp.ShowDialog();

            if (ColOpenTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(ColOpenTmp.sOpenTmp);
                Report.Print(true);
            }
        }

        /// <summary>
        /// After the hide dialog closes, hidden columns are reapplied from the settings stored
        /// under the form's Name.
        /// </summary>
        private void yc_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide oGHide = new BLL.Gy_GridView_Hide();
            oGHide.KeyItem = this.Name;
            oGHide.oGrd = this.grdMain;
            oGHide.ShowDialog();
            Pub_Class.ClsPub.HideGridView(this.grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        /// <summary>
        /// The 其他 menu items call the same routines as the matching toolbar buttons.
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

        /// <summary>
        /// Same as the hide handler above: the dialog, then the stored settings are reapplied to
        /// grdMain.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide oGHide = new BLL.Gy_GridView_Hide();
            oGHide.KeyItem = this.Name;
            oGHide.oGrd = this.grdMain;
            oGHide.ShowDialog();
            Pub_Class.ClsPub.HideGridView(this.grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        private void 复制单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// CurrentRow is null when the grid has no current row, and the early return avoids using
        /// it then.
        /// </summary>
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
            this.Sub_ShowBill_Sub();
        }

        public void Sub_ShowBill_Sub()
        {

            DAL.ClsIF_Warehouse_View  oWhDB = new DAL.ClsIF_Warehouse_View();

            DAL.ClsIF_Material_View oAtDB = new DAL.ClsIF_Material_View();
         


            int i,j;
         

        }

        /// <summary>
        /// Lists production tasks with an empty filter, then copies the chosen ones into the form.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {

            DAL.Cls_S_Sc_ICMOBillList_K3 oBillDB = new DAL.Cls_S_Sc_ICMOBillList_K3();
            string sWhere = " ";

            if (oBillDB.Refresh(sWhere))
            {
                FillSelectData(oBillDB.oBillSelectColl);
            }
        }
        /// <summary>
        /// Rebuilds the grid, then for each chosen task of type "85" adds one row and writes the
        /// task's data into the header and rows.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet oDS;
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();

            // Changelock is held for the whole fill and released before the total row is
            // realigned.
            this.oSumGrid.Changelock = true;

            this.initGrid();

            // j counts every chosen entry, including the skipped ones.
            int j = -1;
            foreach (DBUtility.BillSelect oBillSelect in oList)
            {
                j++;
                if (oBillSelect.BillType == "85")
                {
                    this.grdMain.Rows.Add();
                    // DoEvents lets the window repaint between the grid change and the database
                    // query.
                    System.Windows.Forms.Application.DoEvents();

                    // The id passes through isLong before it is placed in the query text, so only
                    // a number reaches the SQL.
                    oDS = oCN.RunProcReturn("select * from h_v_S_Sc_ICMOBillList_K3 where hmainid=" + Pub_Class.ClsPub.isLong(oBillSelect.BillMainID).ToString(), "h_v_S_Sc_ICMOBillList_K3");
                    // Only the first table of the result is used.
                    Sub_WriteInForm(oDS.Tables[0], j);
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            this.oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Writes a task's header from its first row and one grid row per table row. j is not read,
        /// and rows are written from index 0, so grdMain must already hold at least as many rows as
        /// oTable.
        /// </summary>
        public void Sub_WriteInForm(System.Data.DataTable oTable, int j)
        {
            String mtoNumber;
            // The card number is the task number with "WORKX" removed first and then "WORK", so
            // "WORKX123" gives "123"; the reverse order would leave "X123".
            mtoNumber = oTable.Rows[0]["任务单号"].ToString();
            mtoNumber = mtoNumber.Replace("WORKX", "");
            mtoNumber = mtoNumber.Replace("WORK", "");
            this.txtHBillNo.Text = mtoNumber;
            // The task id goes into the Tag, which Sub_SaveBill stores as HICMOInterID.
            this.txtHICMOBillNo.Tag = oTable.Rows[0]["hmainid"].ToString();
            this.txtHICMOBillNo.Text = oTable.Rows[0]["任务单号"].ToString();
            this.txtHMaterID.Text = oTable.Rows[0]["物料名称"].ToString();
            // Product and unit ids go into Tags, which Sub_AllowSave requires to be non-zero.
            this.txtHMaterID.Tag = oTable.Rows[0]["hmaterid"].ToString();
            this.txtHMaterNumber.Text = oTable.Rows[0]["物料代码"].ToString();
            this.txtHModel.Text = oTable.Rows[0]["规格型号"].ToString();
            this.txtHBatchNo.Text = oTable.Rows[0]["批号"].ToString();
            this.txtHUnitID.Text = oTable.Rows[0]["计量单位名称"].ToString();
            this.txtHUnitID.Tag = oTable.Rows[0]["hunitid"].ToString();
            this.txtHUnitNumber.Text = oTable.Rows[0]["计量单位代码"].ToString();
            this.txtHPlanQty.Text = oTable.Rows[0]["计划生产数量"].ToString();
            this.dtpHPlanBeginDate.Value = Pub_Class.ClsPub.isDate(oTable.Rows[0]["计划开工日期"]);
            this.dtpHPlanEndDate.Value = Pub_Class.ClsPub.isDate(oTable.Rows[0]["计划完工日期"]);
            this.txtHWorkShopID.Text = oTable.Rows[0]["生产车间名称"].ToString();
            this.txtHWorkShopID.Tag = oTable.Rows[0]["hdeptid"].ToString();
            
          
            // The order tracking number fills txtHInnerBillNo, not txtHOrderProcNO.
            this.txtHInnerBillNo.Text = oTable.Rows[0]["订单跟踪号"].ToString();

            for (int i = 0; i <= oTable.Rows.Count - 1; i++)
            {
               

                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HProcIDCol].Value = oTable.Rows[i]["hprocid"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HProcNoCol].Value = oTable.Rows[i]["工序号"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HProcNumberCol].Value = oTable.Rows[i]["工序代码"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HProcNameCol].Value = oTable.Rows[i]["工序"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HWorkRemarkCol].Value = oTable.Rows[i]["加工说明"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HCenterIDCol].Value = oTable.Rows[i]["HWorkCenterID"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HCenterNumberCol].Value = oTable.Rows[i]["工作中心代码"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HCenterNameCol].Value = oTable.Rows[i]["工作中心"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HDeptIDCol].Value = oTable.Rows[i]["hdeptid"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HDeptNumberCol].Value = oTable.Rows[i]["生产车间代码"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HDeptNameCol].Value = oTable.Rows[i]["生产车间名称"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HGroupIDCol].Value = oTable.Rows[i]["HGroupID"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HGroupNumberCol].Value = oTable.Rows[i]["班组代码"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HGroupNameCol].Value = oTable.Rows[i]["班组"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSourceIDCol].Value = oTable.Rows[i]["HSourceID"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSourceNumberCol].Value = oTable.Rows[i]["生产资源代码"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSourceNameCol].Value = oTable.Rows[i]["生产资源"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HWorkerIDCol].Value =oTable.Rows[i]["HWorkerID"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HWorkerNumberCol].Value = oTable.Rows[i]["操作工代码"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HWorkerNameCol].Value = oTable.Rows[i]["操作工"].ToString();
                // The actual-quantity column receives the task's planned quantity.
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HQtyCol].Value = oTable.Rows[i]["计划生产数量"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HTimeUnitCol].Value = oTable.Rows[i]["时间单位"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HPlanBeginDateCol].Value = oTable.Rows[i]["计划开工日期"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HPlanEndDateCol].Value = oTable.Rows[i]["计划完工日期"].ToString();
                
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HReadyTimeCol].Value = oTable.Rows[i]["准备时间"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HQueueTimeCol].Value = oTable.Rows[i]["排队时间"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HMoveTimeCol].Value = oTable.Rows[i]["转移时间"].ToString();
               
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HICMOBillNoCol].Value = oTable.Rows[i]["任务单号"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HICMOInterIDCol].Value = oTable.Rows[i]["hmainid"].ToString();
                // The task is also recorded as the row's source document: its main id, entry id,
                // bill type and number.
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSourceInterIDCol].Value = oTable.Rows[i]["hmainid"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSourceEntryIDCol].Value = oTable.Rows[i]["hsubid"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSourceBillTypeCol].Value = oTable.Rows[i]["HBillType"].ToString();
                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSourceBillNoCol].Value = oTable.Rows[i]["任务单号"].ToString(); 
              


                

            

            }

        }

        /// <summary>
        /// Redistributes the header split quantity over the process rows on every text change, so
        /// typing 120 runs this for 1, 12 and then 120.
        /// </summary>
        private void txtHQty_TextChanged(object sender, EventArgs e)
        {

           
          
            for (int i = 0; i <= this.grdMain.RowCount - 1; i++)
            {

                // Rows without a process id get no split quantity, but they still pass through
                // Sub_RowCount, which ignores them.
                if (Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HProcIDCol].Value) != 0)
                {
                    if (!Pub_Class.ClsPub.isBool(grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HBackProcCol].Value))
                    {
                        // A row whose splittable quantity is below the header takes the splittable
                        // quantity instead, so 80 against 100 gives 80.
                        if ((Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HMustQtyCol].Value) - Pub_Class.ClsPub.isDoule(txtHQty.Text.Trim())) < 0)
                        {

                            grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSplitQtyCol].Value = grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HMustQtyCol].Value;
                          
                        }
                        else
                        {
                            // The grid's first row takes the header quantity as typed. This tests
                            // the row index, not whether the row is the first process.
                            if (i == 0)
                            {
                                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSplitQtyCol].Value = txtHQty.Text;
                            }
                            else
                            {
                                // Later rows take the previous row's split times this row's pass
                                // rate over 100, converted by isDoule with a second argument of 0.
                                // With a header of 100, all splittable quantities at least 100,
                                // and pass rates of 95 and 90 on rows 1 and 2: row 1 gets 95, and
                                // row 2 gets 95 × 90 / 100 = 85.5 before that conversion.
                                grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSplitQtyCol].Value = Pub_Class.ClsPub.isDoule(Pub_Class.ClsPub.isSingle(grdMain.Rows[i - 1].Cells[Sc_ProcessExchangeBill_CF.HSplitQtyCol].Value) * Pub_Class.ClsPub.isSingle(grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HPassRateCol].Value) / 100, 0);
                            }

                        }
                    }
                    else
                    {
                        // Rework rows always take the full header quantity, matching Sub_RowCount.
                        grdMain.Rows[i].Cells[Sc_ProcessExchangeBill_CF.HSplitQtyCol].Value = txtHQty.Text.Trim();


                    }
                }
                // Sub_RowCount then sets the actual quantity from the split just written and
                // reapplies the cap.
                Sub_RowCount(i, 0);
            }
        }
    }
}
