/*
 * Edits one mould outside-processing report bill, made of a header and a grid of mould lines. It
 * loads, saves, checks, closes and voids bills through DAL.ClsSc_MouldEntrustOutBill. BillOld
 * holds the bill on screen, and its omodel.HInterID is the key for every later action. BillNew is
 * rebuilt from the controls on each save. BillStatus (Browse, Add or Edit) is read by
 * Sub_OperStatus, which enables the toolbar and locks or unlocks the header box and the grid.
 * timer1 fires once after construction and either shows the bill already set in BillOld or starts
 * a new one. Grid cells are addressed only through the column-index constants, and oSumGrid ties
 * grdMain to the totals grid grdSum for the Xt_BaseBillFun helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using BLL;
using DBUtility;
using grproLib;
using DAL;
using Model;
using Pub_Class;

namespace PayM
{
    public partial class Sc_MouldEntrustOutBill : System.Windows.Forms.Form
    {

        /// <summary>
        /// Column indices into grdMain; initGrid sets ColumnCount to 44, so these constants must
        /// stay within 0 to 43. HTagCol is hidden and gets "*" on each loaded or filled line. Each
        /// ID column sits next to its number and name columns, and the ID is the value that gets
        /// saved.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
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
        public const short HUnitIDCol = 13;
        public const short HUnitNumberCol = 14;
        public const short HUnitNameCol = 15;
        public const short HBatchNoCol = 16;
        public const short HProcIDCol = 17;
        public const short HProcNumberCol = 18;
        public const short HProcNameCol = 19;
        public const short HDesignLifeCol = 20;
        public const short HLeaveLifeCol = 21;
        public const short HQtyMustCol = 22;
        public const short HQtyCol = 23;
        public const short HPriceCol = 24;
        public const short HEntrustPriceCol = 25;
        public const short HEntrustMoneyCol = 26;
        public const short HMoneyCol = 27;
        public const short HWHIDCol = 28;
        public const short HSCWHIDCol = 29;
        public const short HSPIDCol = 30;
        public const short HSCSPIDCol = 31;
        public const short HSPGroupIDCol = 32;
        public const short HEntryIDCol = 33;
        public const short HRemarkCol = 34;

        /// <summary>
        /// Source-link and line-close columns; Sub_ShowBill copies them from the stored line and
        /// Sub_SaveBill reads them back unchanged, so they survive a round trip even though nothing
        /// else on this form edits them.
        /// </summary>
        public const short HSourceInterIDCol = 35;
        public const short HSourceEntryIDCol = 36;
        public const short HSourceBillNoCol = 37;
        public const short HSourceBillTypeCol = 38;
        public const short HRelationQtyCol = 39;
        public const short HRelationMoneyCol = 40;
        public const short HCloseManCol = 41;
        public const short HEntryCloseDateCol = 42;
        public const short HCloseTypeCol = 43;

        /// <summary>
        /// ModName and ModCaption are passed to Gy_OpenTmp as sBillName and sBillModel, so the set,
        /// print and preview buttons all list the same template group; ModCaption also becomes the
        /// window title and caption label on load.
        /// </summary>
        public const string ModName = "3806";
        public const string ModCaption = "模具外加工汇报单";
        /// <summary>
        /// Right names for ClsPub.Security_Log: Edit guards modify, Check guards check and uncheck,
        /// Close guards close and reopen, and Delete guards delete as well as void and unvoid.
        /// </summary>
        public const string ModRightName = "Sc_MouldEntrustOutBill";
        public const string ModRightNameEdit = "Sc_MouldEntrustOutBill_Edit";
        public const string ModRightNameCheck = "Sc_MouldEntrustOutBill_Check";
        public const string ModRightNameClose = "Sc_MouldEntrustOutBill_Close";
        public const string ModRightNameDelete = "Sc_MouldEntrustOutBill_Delete";
        public const string ModRightNameMoney = "Sc_MouldEntrustOutBill_Money";
        public const string ModRightNameQty = "Sc_MouldEntrustOutBill_Qty";

        /// <summary>
        /// BillNew is replaced in Sub_AddBill and at the start of every Sub_SaveBill. BillOld is
        /// replaced by Sub_First, Sub_Last, Sub_AddBill and after a delete. Sub_Prev and Sub_Next
        /// move the existing BillOld in place, using the bill number shown as the reference.
        /// </summary>
        public DAL.ClsSc_MouldEntrustOutBill BillNew = new DAL.ClsSc_MouldEntrustOutBill();
        public DAL.ClsSc_MouldEntrustOutBill BillOld = new DAL.ClsSc_MouldEntrustOutBill();
        /// <summary>
        /// Links the detail grid to the totals grid; the links are set in the Load handler, and the
        /// Xt_BaseBillFun helpers use this object to add and delete rows, refresh totals and decide
        /// whether a cell may be edited.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        /// <summary>
        /// Set to true after each successful delete, check, uncheck, close, reopen, void, unvoid or
        /// save, and also when a delete fails; this form never sets it back to false or reads it.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Read by timer1_Tick on the first tick to choose between showing BillOld and starting a
        /// new bill, and by Sub_OperStatus and Sub_SaveBill afterwards.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// True in Add and Edit, false in Browse (set by Sub_OperStatus); Sub_GridKey and
        /// grdMain_CellLeave return at once when it is false, and it is passed to
        /// Xt_BaseBillFun.AllowEdit.
        /// </summary>
        public bool grdStatus;

        public Sc_MouldEntrustOutBill()
        {
            InitializeComponent();
        }
        //单据清空
        public void Sub_ClearBill()
        {
            // Blanks the header box through the shared helper, stamps the current user as maker,
            // empties all audit labels, then rebuilds the grid through initGrid; Sub_ShowBill and
            // Sub_AddBill both depend on this running before they fill anything in.
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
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
            initGrid();
        }
        //修改单据
        private void Sub_EditBill()
        {
            // The right check comes first; without the edit right nothing else runs.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameEdit, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sInfo = "";
            // Reloads BillOld from storage by its HInterID, so the checked and status tests below
            // see the stored state rather than what the screen last showed.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                System.Windows.Forms.MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Only HBillStatus 0 or 1 may be edited; for example, a stored status of 2 ends here.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            // The shared rule check has the last word and supplies its own reason text, which is
            // shown with the refusal.
            if (Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sInfo) == false)
            {
                System.Windows.Forms.MessageBox.Show(sInfo + "，不允许修改", "提示");
                return;
            }
            // Only after all checks pass does the form switch to Edit; the bill number box is then
            // disabled, so an edited bill keeps its number.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            this.txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHBillNo.Enabled = false;
        }
        //删除单据
        private void Sub_DeleteBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sInfo = "";
            // Same reload-then-test order as Sub_EditBill: a checked bill, a status above 1, or a
            // refusal from Fun_AllowDeleteBill stops the delete before the user is asked.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                System.Windows.Forms.MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }
            if (Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // DeleteBill writes its failure reason into the shared ClsPub.sExeReturnInfo,
                // which the message below shows.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // After a delete, BillOld is replaced so its HInterID no longer names the deleted
                // bill. Sub_Next still uses the deleted bill's number in txtHBillNo to find the
                // neighbour. If no later bill exists, Sub_Prev tries the earlier one. If neither
                // loads, the form is cleared. For example, deleting the only bill fails both
                // lookups and leaves an empty form in Browse.
                BillOld = new ClsSc_MouldEntrustOutBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0) { Sub_Prev(); }
                if (BillOld.omodel.HInterID == 0) { Sub_ClearBill(); }
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }
        //保存默认列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's current column widths under the form's Name; the FormClosing
            // handler makes the same call, so widths are also kept on exit.
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        //增加行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row add and delete go through oSumGrid so the helper can keep grdSum in step with
            // grdMain.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        //删除行
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        //默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores grdMain's column widths to the defaults kept under the form's Name.
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }
        //放弃单据
        private void Sub_AbandonBill()
        {
            // Only Add and Edit have unsaved work. On OK, Sub_First reloads the first stored bill,
            // or starts a fresh one when none exists, and drops every change on screen.
            if ((BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add) || (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        //绘制表头框内用户信息
        private void Sc_MouldEntrustOutBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel gray underline beneath each audit label on panel2, from the
            // label's left edge to its right edge at its bottom. For example, txtHMaker at (71,13)
            // with size 98x15 gets a line from (71,28) to (169,28). The lines are redrawn on every
            // paint of the form.
            Graphics g = this.panel2.CreateGraphics();
            Pen p = new Pen(System.Drawing.Color.Gray);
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
        //调整控件位置
        private void Sub_ControlLocation()
        {

        }
        //窗口载入
        private void Sc_MouldEntrustOutBill_Load(object sender, EventArgs e)
        {
            // 初始信息
            oSumGrid.NoCol = HSnoCol;
            // These links let Xt_BaseBillFun reach both grids through oSumGrid; every totals
            // refresh and row operation in this form depends on them.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }
        //第一张单据
        private void Sub_First()
        {
            // Starting over with a fresh BillOld means GetFirstBill does not depend on the bill
            // shown; when the store holds no bill at all, the form falls into Add mode instead.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_MouldEntrustOutBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        //上一张单据
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // The bill number currently in txtHBillNo is the reference point for finding the
            // previous bill; when none is found, BillOld and the screen stay as they were.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //下一张单据
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Mirrors Sub_Prev in the other direction, also keyed on the number shown in
            // txtHBillNo.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //最后一张
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Like Sub_First, but nothing happens when the store is empty, so the form keeps its
            // current display.
            BillOld = new ClsSc_MouldEntrustOutBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        //审核单据
        private void Sub_CheckBill()
        {
            // Check, uncheck, close, reopen, void and unvoid all follow one pattern: a right
            // check, a rule check from Xt_BaseBillFun that explains any refusal, then one DAL call
            // keyed on BillOld's HInterID.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sInfo = "";
            if (Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sInfo) == false)
            {
                System.Windows.Forms.MessageBox.Show(sInfo + "，不允许审核", "提示");
                return;
            }
            // On success, Sub_ShowBill reloads the bill, and its Sub_OperStatus call reads the new
            // checker label to switch the check and uncheck buttons.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //反审核
        private void Sub_AbandonCheck()
        {
            // Unchecking uses the same check right as checking.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sInfo = "";
            if (Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sInfo) == false)
            {
                System.Windows.Forms.MessageBox.Show(sInfo + "，不允许反审核", "提示");
                return;
            }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //关闭单据
        private void Sub_CloseBill()
        {
            // Closing and reopening both need the close right.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sInfo = "";
            if (Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sInfo) == false)
            {
                System.Windows.Forms.MessageBox.Show(sInfo + "，不允许关闭", "提示");
                return;
            }
            // After a successful close, the reload fills txtHCloseMan, so Sub_OperStatus moves to
            // the branch that shows the Closed stamp.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //反关闭
        private void Sub_Cancel()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sInfo = "";
            if (Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sInfo) == false)
            {
                System.Windows.Forms.MessageBox.Show(sInfo + "，不允许恢复", "提示");
                return;
            }
            // Reopening goes through CancelClose; on success the reload clears the close labels,
            // so the bill returns to the checked state shown on screen.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //作废单据
        private void Sub_Cancelltion()
        {
            // Voiding and unvoiding are guarded by the delete right, not a right of their own.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sInfo = "";
            if (Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sInfo) == false)
            {
                System.Windows.Forms.MessageBox.Show(sInfo + "，不允许作废", "提示");
                return;
            }
            // A successful void fills txtHDeleteMan on reload, and in Browse that label overrides
            // every other state: editing, checking and saving are all disabled.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //撤消作废
        private void Sub_AbandonCancelltion()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sInfo = "";
            if (Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sInfo) == false)
            {
                System.Windows.Forms.MessageBox.Show(sInfo + "，不允许恢复正常", "提示");
                return;
            }
            // Unvoid clears the void marks on the stored bill; the reload then lets Sub_OperStatus
            // fall back to the check and close state.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //新增
        private void xz_Click(object sender, EventArgs e)
        {
            // Toolbar buttons only forward to the Sub_ methods; the button's Enabled state set by
            // Sub_OperStatus decides whether an action can be started from here.
            Sub_AddBill();
        }
        //修改单据
        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }
        //删除单据
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        //保存单据
        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }
        //放弃单据
        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }
        //审核单据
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
        //反关闭
        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }
        //作废
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }
        //撤消作废
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
        //第一张单据
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }
        //上一张
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }
        //下一张
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }
        //末张单据
        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }
        //退出
        private void tc_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, whose handler saves the grid column widths.
            Close();
        }
        //文本可编辑状态
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Disabling gbUp disables every header control inside it at once. The grid is only
            // recoloured here; whether its cells can be edited depends on grdStatus and
            // Xt_BaseBillFun.AllowEdit.
            if (TextEnabled)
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
        //复制单据
        private void Sub_CopyBill()
        {
            // Copying keeps the header and lines on screen and only switches to Add. Because the
            // status is Add, Sub_SaveBill stores the copy through AddBill as a new bill with the
            // newly generated number below.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // Asks ClsPub.CreateBillCode for the next number of this bill type; the box stays
            // enabled, so the user may overwrite it, and Sub_AllowSave rejects a number that
            // already exists.
            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            // Audit fields of the source bill must not carry over: the copy gets the current user
            // as maker and blank check, close, void and update marks.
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
        //短消息
        private void Sub_MesBill()
        {
            // Only shows a fixed message; no bill data is read or sent.
            MessageBox.Show("已完成");
        }
        //复制单据
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        //短信息
        private void xx_Click(object sender, EventArgs e)
        {
            Sub_MesBill();
        }
        //timer1
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this body run once. It runs after the constructor,
            // so whoever opens the form sets BillStatus and, for Browse, BillOld.omodel.HInterID
            // before that first tick.
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                // In Browse the bill whose key is already in BillOld is loaded and shown; any
                // other status opens a blank new bill and refreshes the totals row.
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }
        //窗口关闭前
        private void Sc_MouldEntrustOutBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // BillStatus is set to Add before closing; the grid column widths are saved under
            // the form name.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        //新增单据
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so BillOld no longer points at a stored bill.
            // Sub_OperStatus runs before Sub_ClearBill, so the controls are unlocked before they
            // are blanked and numbered.
            BillNew = new DAL.ClsSc_MouldEntrustOutBill();
            BillOld = new DAL.ClsSc_MouldEntrustOutBill();
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // The number is generated after Sub_ClearBill, because clearing the header box would
            // otherwise wipe it.
            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }

		//菜单状态
		public void Sub_OperStatus()
		{
			// Sets which toolbar buttons are enabled for the current BillStatus. In view mode
			// (Browse) the checker, closer and voider labels decide which further actions are
			// allowed.
			switch (this.BillStatus)
			{
				// Browse: navigation, new, copy and preview are on; row editing, save and abandon
				// are off. The check, close and void labels then decide the rest.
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
                    fz.Enabled = true;
					// Three cases by the labels: no checker means checkable, editable and
					// deletable, with no stamp. A checker but no closer means only uncheck is
					// allowed, with the Checked stamp. A checker and a closer means no check
					// action, with the Closed stamp. For example, checker "A" with an empty closer
					// takes the middle case.
					if (this.txtHChecker.Text.Trim() == "")
					{
						sh.Enabled = true;
						qsh.Enabled = false;
						xg.Enabled = true;
						sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
					}
					else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
					{
						sh.Enabled = false;
						qsh.Enabled = true;
						xg.Enabled = false;
						sc.Enabled = false;
                        pic1.Visible = true;
                        // Image.FromFile reads the stamp from the Pic folder under ClsPub.AppPath
                        // and throws if that file is not there.
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + @"/Pic/Checked.jpg");
					}
					else
					{
						sh.Enabled = false;
						qsh.Enabled = false;
						xg.Enabled = false;
						sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + @"/Pic/Closed.jpg");
					}
					// Tested after the check and close cases, so a voided bill ends with every
					// edit, row, save and check button off and the Deleted stamp, whatever its
					// check state.
					if (this.txtHDeleteMan.Text.Trim() != "")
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
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + @"/Pic/Deleted.jpg");

					}
					// Browse always locks the header box and marks the grid as not editable
					// through grdStatus.
					Sub_LrtextStatus(false);
					this.grdStatus = false;
					break;
				// Add and Edit set the same buttons: navigation, preview, new, modify, delete,
				// check and copy are off; rows, save and abandon are on; the header unlocks, and
				// the stamp is hidden.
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
					this.grdStatus = true;
                    fz.Enabled = false;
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
					this.grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
					break;
			}
		}
        //显示单据
        public void Sub_ShowBill()
        {
            // One instance of each lookup view is created and reused. Each GetInfoByID call
            // overwrites that view's omodel, so each name and ID is read right after its own
            // lookup.
            ClsIF_Employee_View oEmp = new ClsIF_Employee_View();
            ClsK3_Supplier_View oSup = new ClsK3_Supplier_View();
            ClsIF_Department_View oDept = new ClsIF_Department_View();
            ClsIF_Mould_View oMould = new ClsIF_Mould_View();
            ClsGy_Property_View oProp = new ClsGy_Property_View();
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            ClsIF_Process_View oProc = new ClsIF_Process_View();
            // If the reload fails, the message shows the reason and the screen is left as it was,
            // including the toolbar state.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing comes after a successful reload, so a failed load never blanks the form.
            Sub_ClearBill();
            // Each header lookup puts the name in Text and the ID string in Tag; Sub_SaveBill
            // reads only the Tag. When a lookup finds nothing, the control keeps the cleared value
            // from Sub_ClearBill.
            if (oSup.GetInfoByID(BillOld.omodel.HSupID))
            {
                this.txtHSupID.Text = oSup.omodel.HName;
                this.txtHSupID.Tag = oSup.omodel.HItemID.ToString();
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HEmpID))
            {
                this.txtHEmpID.Text = oEmp.omodel.HName;
                this.txtHEmpID.Tag = oEmp.omodel.HItemID.ToString();
            }
            // The same employee view resolves the salesman, the person in charge, the checker of
            // goods and the keeper in turn.
            if (oEmp.GetInfoByID(BillOld.omodel.HMangerID))
            {
                this.txtHMangerID.Text = oEmp.omodel.HName;
                this.txtHMangerID.Tag = oEmp.omodel.HItemID.ToString();
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HSecManagerID))
            {
                this.txtHSecManagerID.Text = oEmp.omodel.HName;
                this.txtHSecManagerID.Tag = oEmp.omodel.HItemID.ToString();
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HKeeperID))
            {
                this.txtHKeeperID.Text = oEmp.omodel.HName;
                this.txtHKeeperID.Tag = oEmp.omodel.HItemID.ToString();
            }
            if (oDept.GetInfoByID(BillOld.omodel.HDeptID))
            {
                this.txtHDeptID.Text = oDept.omodel.HName;
                this.txtHDeptID.Tag = oDept.omodel.HItemID.ToString();
            }
            if (oMould.GetInfoByID(BillOld.omodel.HMouldID))
            {
                this.txtHMouldID.Text = oMould.omodel.HName;
                this.txtHMouldID.Tag = oMould.omodel.HItemID.ToString();
            }
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            this.dtpHDate.Value = BillOld.omodel.HDate;
            this.txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            txtHMaker.Text = BillOld.omodel.HMaker;
            txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            // These audit labels are what Sub_OperStatus tests at the end of this method, so they
            // must be filled before it runs.
            txtHChecker.Text = BillOld.omodel.HChecker;
            txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            txtHUpDater.Text = BillOld.omodel.HUpDater;
            txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;

            // The loop adds a row only when the index reaches the last existing row, so one spare
            // row stays at the end. For example, starting with one row: i=0 adds a row and fills
            // row 0, i=1 adds another and fills row 1, leaving three rows for two lines.
            int i = 0;
            foreach (ClsSc_MouldEntrustOutBillSub oClsSub in BillOld.DetailColl)
            {
                if (i >= this.grdMain.RowCount - 1)
                {
                    this.grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HMaterIDCol].Value = oClsSub.HMaterID.ToString();
                // The line's HMaterID is resolved through the mould view, and that view fills the
                // number, name and model columns.
                if (oMould.GetInfoByID(oClsSub.HMaterID))
                {
                    oRow.Cells[HMaterNumberCol].Value = oMould.omodel.HNumber;
                    oRow.Cells[HMaterNameCol].Value = oMould.omodel.HName;
                    oRow.Cells[HMaterModelCol].Value = oMould.omodel.HModel;
                }
                oRow.Cells[HPropertyIDCol].Value = oClsSub.HPropertyID.ToString();
                if (oProp.GetInfoByID(oClsSub.HPropertyID))
                {
                    oRow.Cells[HPropertyNumberCol].Value = oProp.omodel.HNumber;
                    oRow.Cells[HPropertyNameCol].Value = oProp.omodel.HName;
                }
                oRow.Cells[HSecUnitIDCol].Value = oClsSub.HSecUnitID.ToString();
                if (oUnit.GetInfoByID(oClsSub.HSecUnitID))
                {
                    oRow.Cells[HSecUnitNumberCol].Value = oUnit.omodel.HNumber;
                    oRow.Cells[HSecUnitNameCol].Value = oUnit.omodel.HName;
                }
                oRow.Cells[HSecUnitRateCol].Value = oClsSub.HSecUnitRate.ToString();
                oRow.Cells[HUnitIDCol].Value = oClsSub.HUnitID.ToString();
                if (oUnit.GetInfoByID(oClsSub.HUnitID))
                {
                    oRow.Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                    oRow.Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                }
                oRow.Cells[HBatchNoCol].Value = oClsSub.HBatchNo;
                oRow.Cells[HProcIDCol].Value = oClsSub.HProcID.ToString();
                if (oProc.GetInfoByID(oClsSub.HProcID))
                {
                    oRow.Cells[HProcNumberCol].Value = oProc.omodel.HNumber;
                    oRow.Cells[HProcNameCol].Value = oProc.omodel.HName;
                }
                oRow.Cells[HDesignLifeCol].Value = oClsSub.HDesignLife.ToString();
                oRow.Cells[HLeaveLifeCol].Value = oClsSub.HLeaveLife.ToString();
                oRow.Cells[HQtyMustCol].Value = oClsSub.HQtyMust.ToString();
                oRow.Cells[HQtyCol].Value = oClsSub.HQty.ToString();
                oRow.Cells[HPriceCol].Value = oClsSub.HPrice.ToString();
                oRow.Cells[HEntrustPriceCol].Value = oClsSub.HEntrustPrice.ToString();
                oRow.Cells[HEntrustMoneyCol].Value = oClsSub.HEntrustMoney.ToString();
                oRow.Cells[HMoneyCol].Value = oClsSub.HMoney.ToString();
                oRow.Cells[HWHIDCol].Value = oClsSub.HWHID.ToString();
                oRow.Cells[HSCWHIDCol].Value = oClsSub.HSCWHID.ToString();
                oRow.Cells[HSPIDCol].Value = oClsSub.HSPID.ToString();
                oRow.Cells[HSCSPIDCol].Value = oClsSub.HSCSPID.ToString();
                oRow.Cells[HSPGroupIDCol].Value = oClsSub.HSPGroupID.ToString();
                oRow.Cells[HEntryIDCol].Value = oClsSub.HEntryID.ToString();
                oRow.Cells[HRemarkCol].Value = oClsSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oClsSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oClsSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oClsSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oClsSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oClsSub.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = oClsSub.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = oClsSub.HCloseMan;
                // The close date is shown only when the line has a close man; otherwise the cell
                // is left blank.
                oRow.Cells[HEntryCloseDateCol].Value = oClsSub.HCloseMan == "" ? "" : oClsSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = oClsSub.HCloseType;
                i++;
            }
            // Totals are refreshed from the filled grid, then the toolbar and stamp are set from
            // the labels just loaded.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        //单据保存规则
        private bool Sub_AllowSave()
        {
            // A Tag that ClsPub.isLong reads as 0 means no supplier was picked; clearing the name
            // also resets the Tag to "0" through the TextChanged handlers.
            if (ClsPub.isLong(txtHSupID.Tag) == 0)
            {
                MessageBox.Show("往来单位没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            // The number check receives the current status and BillOld's HInterID along with the
            // trimmed number; a hit blocks the save.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)
                {
                    break;
                }
            }

            return true;
        }
        //保存单据
        private bool Sub_SaveBill()
        {
            // A fresh BillNew per attempt, so lines from an earlier failed save never carry over.
            ClsSc_MouldEntrustOutBillSub oClsSub;
            BillNew = new DAL.ClsSc_MouldEntrustOutBill();
            this.lblCaption.Focus();
            if (Sub_AllowSave() == false) { return false; }

            // In Edit the stored key is kept, so ModifyBill below overwrites that bill rather than
            // adding one.
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                //修改时取原始主内码
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Copy)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            string sInfo = "";
            int iTmpPeriod = 0;
            int iTmpYear = 0;
            //check year and period
            if (Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref iTmpYear, ref iTmpPeriod, ref sInfo) == false)
            {
                MessageBox.Show(sInfo, "提示");
                return false; ;
            }
            // Year and period come from Fun_AllowYearPeriod for the chosen date; when it refuses
            // the date, the save stops with its message before anything is written.
            BillNew.omodel.HYear = iTmpYear;
            BillNew.omodel.HPeriod = iTmpPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = this.dtpHDate.Value;
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            // Header IDs come from the Tags that the pickers and Sub_ShowBill set; an unpicked
            // optional person saves as 0.
            BillNew.omodel.HSupID = ClsPub.isLong(this.txtHSupID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(this.txtHEmpID.Tag);
            BillNew.omodel.HMangerID = ClsPub.isLong(this.txtHMangerID.Tag);
            BillNew.omodel.HSecManagerID = ClsPub.isLong(this.txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = ClsPub.isLong(this.txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);
            BillNew.omodel.HMouldID = ClsPub.isLong(this.txtHMouldID.Tag);
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);

            BillNew.DetailColl = new List<ClsSc_MouldEntrustOutBillSub>();
            // Only rows with a nonzero mould ID become lines. HEntryID is the grid position plus
            // one, so blanks leave gaps. For example, filled rows 0 and 2 with row 1 empty save
            // entry IDs 1 and 3.
            for (int i = 0; i <= this.grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    oClsSub = new ClsSc_MouldEntrustOutBillSub();
                    oClsSub.HEntryID = i + 1;
                    oClsSub.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oClsSub.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oClsSub.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oClsSub.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oClsSub.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);

                    oClsSub.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oClsSub.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oClsSub.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oClsSub.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    oClsSub.HCloseType =  ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value); 
                    oClsSub.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oClsSub.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    oClsSub.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    oClsSub.HSecUnitRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    oClsSub.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    oClsSub.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    oClsSub.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // A quantity of zero or less stops the whole save at that row, with the row
                    // shown counted from 1. Nothing has been written yet, because AddBill and
                    // ModifyBill run only after the loop.
                    if (oClsSub.HQty <= 0)
                    {
                        MessageBox.Show("第" + (i + 1).ToString() + "行，数量必须大于0！");
                        return false; ;
                    }
                    oClsSub.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    oClsSub.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    oClsSub.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    oClsSub.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    oClsSub.HEntrustPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HEntrustPriceCol].Value);
                    oClsSub.HEntrustMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HEntrustMoneyCol].Value);
                    oClsSub.HDesignLife = ClsPub.isSingle(grdMain.Rows[i].Cells[HDesignLifeCol].Value);
                    oClsSub.HLeaveLife = ClsPub.isSingle(grdMain.Rows[i].Cells[HLeaveLifeCol].Value);

                    oClsSub.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    oClsSub.HSCWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HSCWHIDCol].Value);
                    oClsSub.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);
                    oClsSub.HSCSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSCSPIDCol].Value);
                    oClsSub.HSPGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPGroupIDCol].Value);
                    oClsSub.HProcID = ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value);
                    // Every saved line needs a process; an unpicked one stops the save in the same
                    // way as a bad quantity.
                    if (oClsSub.HProcID == 0)
                    {
                        MessageBox.Show("第" + (i + 1).ToString() + "行，工序没有选择！");
                        return false; ;
                    }
                    BillNew.DetailColl.Add(oClsSub);
                }
            }

            Boolean bReturn;
            // Add, including a copied bill, inserts a new bill; every other status modifies the
            // bill whose key was copied from BillOld.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                bReturn = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bReturn = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (bReturn)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, BillOld takes the new bill's key and the bill is reloaded from
                // storage, so the screen shows what was stored. After an edit, the form switches
                // to Browse without reloading.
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
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }

        }

        //初始化表格
        private void initGrid()
        {
            // Setting ColumnCount to 44 creates exactly the columns that the constants address;
            // the shared helper is then called with the form's Name before headers and visibility
            // are set.
            grdMain.ColumnCount = 44;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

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

            //设置列隐藏
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HWHIDCol].Visible = false;
            grdMain.Columns[HSCWHIDCol].Visible = false;
            grdMain.Columns[HSPIDCol].Visible = false;
            grdMain.Columns[HSCSPIDCol].Visible = false;
            grdMain.Columns[HSPGroupIDCol].Visible = false;
            grdMain.Columns[HQtyMustCol].Visible = false;
            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HPropertyNumberCol].Visible = false;
            grdMain.Columns[HPropertyNameCol].Visible = false;
            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HSecUnitNumberCol].Visible = false;
            grdMain.Columns[HSecUnitNameCol].Visible = false;
            grdMain.Columns[HSecUnitRateCol].Visible = false;
            grdMain.Columns[HProcIDCol].Visible = false;


            // Both strings are comma-separated column indices built from the constants. For
            // example, sGridWidth becomes 3,7,10,12,14,23,24,16,20,21,25,26,18,34 and sCurColName
            // becomes 0,23,27. Reordering the constants changes these lists too.
            string sGridWidth = "", sCurColName = "";
            sGridWidth = ClsPub.isStrNull(HMaterNumberCol) + ","
                       + ClsPub.isStrNull(HPropertyNumberCol) + ","
                       + ClsPub.isStrNull(HSecUnitNumberCol) + ","
                       + ClsPub.isStrNull(HSecUnitRateCol) + ","
                       + ClsPub.isStrNull(HUnitNumberCol) + ","
                       + ClsPub.isStrNull(HQtyCol) + ","
                       + ClsPub.isStrNull(HPriceCol) + ","
                       + ClsPub.isStrNull(HBatchNoCol) + ","
                       + ClsPub.isStrNull(HDesignLifeCol) + ","
                       + ClsPub.isStrNull(HLeaveLifeCol) + ","
                       + ClsPub.isStrNull(HEntrustPriceCol) + ","
                       + ClsPub.isStrNull(HEntrustMoneyCol) + ","
                       + ClsPub.isStrNull(HProcNumberCol) + ","
                       + ClsPub.isStrNull(HRemarkCol);
            sCurColName = ClsPub.isStrNull(HTagCol) + ","
                        + ClsPub.isStrNull(HQtyCol) + ","
                        + ClsPub.isStrNull(HMoneyCol);
            Xt_BaseBillFun.initGridLast(sGridWidth, sCurColName, oSumGrid);
        }

        //重新计算行
        private void RowCount(int sRow, int sTag)
        {
            // Only tag 0 is handled. Processing amount is processing price times quantity, and
            // cost amount is cost price times quantity, each stored through ClsPub.isDoule with 2.
            // For example, a processing price of 12.5 and a quantity of 3 give 37.5.
            if (sTag == 0)
            {
                double dEntrustMoney = 0;
                double dMoney = 0;
                dEntrustMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HEntrustPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                dMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HEntrustMoneyCol].Value = ClsPub.isDoule(dEntrustMoney, 2);
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = ClsPub.isDoule(dMoney, 2);
            }
        }
        //检查从表
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            // Reads the cell position, clears oSumGrid.EditStatus and reports success in every
            // case.
            int sRow = oCell.Row;
            int sCol = oCell.Col;
            oSumGrid.EditStatus = false;
            return true;
        }
        //检查明细
        private bool CheckGridRow(int Row)
        {
            // Returns true for every row; grdMain_CellLeave calls it with the row of the cell just
            // left.
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            return true;
        }
        /************************************************之上函数*************************************************/

        //单据操作键值处理（功能键）
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, System.Windows.Forms.DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Employee_View oView1 = new ClsGy_Employee_View();
            ClsK3_Supplier_View oView2 = new ClsK3_Supplier_View();
            ClsIF_Department_View oView3 = new ClsIF_Department_View();
            ClsIF_Mould_View oView4 = new ClsIF_Mould_View();
            ClsGy_Property_View oView5 = new ClsGy_Property_View();
            ClsIF_Unit_View oView6 = new ClsIF_Unit_View();
            ClsIF_Process_View oView7 = new ClsIF_Process_View();

            // Key handling in the grid editor is ignored in Browse; any key in Add or Edit sets
            // oSumGrid.EditStatus.
            if (this.grdStatus == false) { return; }
            oSumGrid.EditStatus = true;
            // Only F7 does anything: it opens the picker for the current column. Cancelling a
            // picker clears that column's ID, number and name cells, so a cancelled pick leaves
            // the line without that value.
            switch (sKeyCode)
            {
                //F7
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HPropertyNumberCol:
                            oView5.WherePart = "";
                            if (oView5.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = oView5.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = oView5.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = oView5.oModel.HName;

                                EditingControl.Text = oView5.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                            }
                            break;
                        // Both unit columns delegate to ClsBaseSelect_InterFace.SetGridByUnit with
                        // their own ID, number and name columns, then copy the resulting number
                        // into the open editor so ending the edit does not overwrite it.
                        case HSecUnitNumberCol:
                            ClsBaseSelect_InterFace.SetGridByUnit(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);

                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            ClsBaseSelect_InterFace.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;

                        // Picking a mould fills its ID, number, name and model; the ID is what
                        // makes Sub_SaveBill treat the row as a line.
                        case HMaterNumberCol:
                            oView4.WherePart = "";
                            if (oView4.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = oView4.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = oView4.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = oView4.oModel.HName;
                                grdMain.Rows[sRow].Cells[HMaterModelCol].Value = oView4.oModel.HModel;
                                EditingControl.Text = oView4.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                            }
                            break;
                        // Filling HProcIDCol here is what satisfies the process check in
                        // Sub_SaveBill.
                        case HProcNumberCol:
                            oView7.WherePart = "";
                            if (oView7.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = oView7.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = oView7.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HProcNameCol].Value = oView7.oModel.HName;
                                EditingControl.Text = oView7.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HProcNameCol].Value = "";
                            }
                            break;
                    }
                    break;
            }

        }
        //是否空行
        private bool IsNullRow(int Row)
        {
            return true;
        }

        //grd准备编辑
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The helper weighs grdStatus and the column; when it returns true, the edit is
            // cancelled before the editor opens.
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(this.grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }
        //滚动条移动
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling grdMain moves grdSum and the current-row display with it.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        //grd编辑完毕
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Recalculates the totals and the edited row's amounts, then detaches the KeyDown
            // handler. DataGridView reuses its editing control, so without the detach each later
            // edit would add another handler and F7 would run Sub_GridKey several times.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        //grd移动
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Outside Add and Edit, leaving a cell does nothing; otherwise the totals are
            // refreshed and the row just left is passed to CheckGridRow.
            if (this.grdStatus == false) { return; }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
            }
        }
        //grd改变列宽
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column width changes also go to the totals grid, so its columns stay lined up with
            // grdMain.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        //编辑框
        private System.Windows.Forms.DataGridViewTextBoxEditingControl EditingControl;
        //报表
        private GridppReport Report;
        //编辑框
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attaches the F7 handler to each text editor as it opens; grdMain_CellEndEdit removes
            // it again.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is System.Windows.Forms.DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (System.Windows.Forms.DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        //EditingControl_KeyDown
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the raw key value with the current row and column, and the same editor that
            // Sub_GridKey will write into.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        //缩小行头
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        //预览
        private void yl_Click(object sender, EventArgs e)
        {
            // Preview asks for a template from this bill's group and does nothing if the dialog is
            // not closed with OK.
            Gy_OpenTmp dlg = new Gy_OpenTmp();

            dlg.sBillName = ModName;
            dlg.sBillModel = ModCaption;

            dlg.ShowDialog();
            if (dlg.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(dlg.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        //在获取记录之间调用
        private void ReportBeforePostRecord()
        {
            // Header fields are looked up by name, so the chosen template must define every one of
            // these fields. The date is formatted by DateTime.ToString in the current culture.
            Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            Report.FieldByName("职员").AsString = this.txtHMangerID.Text;
            Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new GridppReport();
            // Templates are .grf files in the PrintTmp folder under ClsPub.AppPath, named by the
            // choice returned from Gy_OpenTmp. The two handlers fill the header and the detail
            // records while the report runs.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        // 获取记录
        private void ReportFetchRecordByDataTable()
        {
            // Detail records come from grdMain, with the hidden grdPrint and the value 2 passed to
            // the shared helper.
            BLL.Utility.FillRecordToReport(Report, this.grdMain, grdPrint, 2);
        }

        //设置
        private void set_Click(object sender, EventArgs e)
        {
            // Opens the same template dialog as print and preview but does not use its result.
            Gy_OpenTmp dlg = new Gy_OpenTmp();

            dlg.sBillName = ModName;
            dlg.sBillModel = ModCaption;
            dlg.ShowDialog();
        }
        //打印
        private void dy_Click(object sender, EventArgs e)
        {
            // Same flow as preview, except the report is sent to the printer.
            Gy_OpenTmp dlg = new Gy_OpenTmp();

            dlg.sBillName = ModName;
            dlg.sBillModel = ModCaption;
            dlg.ShowDialog();
            if (dlg.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(dlg.sOpenTmp);
                Report.Print(true);
            }
        }
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Only the first item of cmbSourceBillType starts a selection; choosing the
            // manual-entry item or leaving the box empty does nothing. The selector is opened with
            // an empty filter, and its chosen entries go to FillSelectData.
            if (this.cmbSourceBillType.Text.Trim() == "模具外加工计划单")
            {
                string sFind = "";
                Cls_S_Sc_MouldEntrustOutPlanBill sofrm = new Cls_S_Sc_MouldEntrustOutPlanBill();
                if (sofrm.Refresh(sFind))
                {
                    FillSelectData(sofrm.oBillSelectColl);
                }
            }
        }

        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet dsTmp;
            SQLHelper.ClsCN clsCN = new SQLHelper.ClsCN();
            // Changelock stays true while rows are written and is released before the totals
            // refresh. initGrid rebuilds the grid first, and the filled rows are added after it.
            oSumGrid.Changelock = true;
            initGrid();
            // The row index goes up only for the selected entries of type 3809, which add a row.
            int i = -1;
            foreach (BillSelect oSup in oList)
            {
                // For example, a list with types 3809, another type, then 3809 fills rows 0 and 1
                // and skips the middle entry.
                if (oSup.BillType == "3809")
                {
                    i++;
                    this.grdMain.Rows.Add();
                    Application.DoEvents();
                    // One query per selected entry against h_v_Sc_MouldEntrustOutPlanBillList,
                    // matched on the entry's main and sub IDs; Application.DoEvents lets the
                    // window repaint between entries.
                    dsTmp = clsCN.RunProcReturn("select * from h_v_Sc_MouldEntrustOutPlanBillList where hmainid=" + oSup.BillMainID + " and hsubid=" + oSup.BillSubID, "h_v_Sc_MouldEntrustOutPlanBillList");
                    Sub_WriteInForm(dsTmp.Tables[0], i);
                    Application.DoEvents();
                }

            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // The header department is taken from each source entry in turn, so with several
            // entries the last entry's department stays.
            this.txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            this.txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();

            // Only the first row of the result is read; it fills mould, unit, process, life,
            // quantity, price and amount cells, but not the source-link columns.
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();

            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();

            grdMain.Rows[i].Cells[HProcNumberCol].Value = ClsPub.isStrNull(oTable.Rows[0]["工序代码"]);
            grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[0]["HProcID"].ToString();
            grdMain.Rows[i].Cells[HProcNameCol].Value = ClsPub.isStrNull(oTable.Rows[0]["工序名称"]);
            // Design and remaining life go through ClsPub.isLong, so they land in the grid as
            // whole numbers.
            grdMain.Rows[i].Cells[HDesignLifeCol].Value = ClsPub.isLong(oTable.Rows[0]["设计寿命"]);
            grdMain.Rows[i].Cells[HLeaveLifeCol].Value = ClsPub.isLong(oTable.Rows[0]["剩余寿命"]);
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"]);
            // Processing price, processing amount, cost price and cost amount are read through
            // isDoule, so decimals are kept.
            grdMain.Rows[i].Cells[HEntrustPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["加工单价"]);
            grdMain.Rows[i].Cells[HEntrustMoneyCol].Value = ClsPub.isDoule(oTable.Rows[0]["加工金额"]);
            grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["成本单价"]);
            grdMain.Rows[i].Cells[HMoneyCol].Value = ClsPub.isDoule(oTable.Rows[0]["成本金额"]);

        }

        /// <summary>
        /// The menu items under qt call the same methods as the toolbar, with the same rights and
        /// rule checks.
        /// </summary>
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
            // After the column-hiding dialog closes, ClsPub.HideGridView applies the hidden-column
            // settings kept under the form's Name.
            Gy_GridView_Hide dlg = new Gy_GridView_Hide();
            dlg.KeyItem = this.Name;
            dlg.oGrd = this.grdMain;
            dlg.ShowDialog();
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }




        /// <summary>
        /// Each header picker works the same way: on a pick, the name goes to Text and the ID to
        /// Tag. On cancel, only Text is cleared, and the box's TextChanged handler then sets Tag to
        /// "0".
        /// </summary>
        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            ClsIF_Employee_View oView = new ClsIF_Employee_View();

            if (oView.RefreshView())
            {
                this.txtHMangerID.Text = oView.oModel.HName;
                this.txtHMangerID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHMangerID.Text = "";
            }
        }

        private void txtHMangerID_TextChanged(object sender, EventArgs e)
        {
            // A blank name always resets the Tag to "0", so Sub_SaveBill never keeps the ID of a
            // name the user erased.
            if (this.txtHMangerID.Text.Trim() == "") { this.txtHMangerID.Tag = "0"; }
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            ClsIF_Employee_View oView = new ClsIF_Employee_View();

            if (oView.RefreshView())
            {
                this.txtHSecManagerID.Text = oView.oModel.HName;
                this.txtHSecManagerID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHSecManagerID.Text = "";
            }
        }

        private void txtSecManagerID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHSecManagerID.Text.Trim() == "") { this.txtHSecManagerID.Tag = "0"; }
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            ClsIF_Employee_View oView = new ClsIF_Employee_View();

            if (oView.RefreshView())
            {
                this.txtHKeeperID.Text = oView.oModel.HName;
                this.txtHKeeperID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHKeeperID.Text = "";
            }
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHKeeperID.Text.Trim() == "") { this.txtHKeeperID.Tag = "0"; }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // The department picker feeds one of the two header fields that Sub_AllowSave
            // requires.
            ClsIF_Department_View oView = new ClsIF_Department_View();

            if (oView.RefreshView())
            {
                this.txtHDeptID.Text = oView.oModel.HName;
                this.txtHDeptID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHDeptID.Text = "";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHDeptID.Text.Trim() == "") { this.txtHDeptID.Tag = "0"; }
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsIF_Employee_View oView = new ClsIF_Employee_View();

            if (oView.RefreshView())
            {
                this.txtHEmpID.Text = oView.oModel.HName;
                this.txtHEmpID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHEmpID.Text = "";
            }
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHEmpID.Text.Trim() == "") { this.txtHEmpID.Tag = "0"; }
        }

        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            // The supplier comes from ClsK3_Supplier_View; it is the other required header field.
            ClsK3_Supplier_View oView = new ClsK3_Supplier_View();

            if (oView.RefreshView())
            {
                this.txtHSupID.Text = oView.oModel.HName;
                this.txtHSupID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHSupID.Text = "";
            }
        }

        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHSupID.Text.Trim() == "") { this.txtHSupID.Tag = "0"; }
        }

        private void cmdHMouldID_Click(object sender, EventArgs e)
        {
            // Fills the header mould. Saved as HMouldID, it is separate from the line moulds in
            // the grid.
            ClsIF_Mould_View oView = new ClsIF_Mould_View();

            if (oView.RefreshView())
            {
                this.txtHMouldID.Text = oView.oModel.HName;
                this.txtHMouldID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHMouldID.Text = "";
            }
        }

        private void txtHMouldID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHMouldID.Text.Trim() == "") { this.txtHMouldID.Tag = "0"; }
        }


    }
}
