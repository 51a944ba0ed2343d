/*
 * Runs the start-work bill (开工单) form, which shows, creates, edits and changes the status of one
 * header record through DAL.ClsSc_MESBeginWorkBill. BillOld holds the record on screen, and its
 * omodel.HInterID keys every show, check, close, void and delete call. BillNew is rebuilt from the
 * controls on each save. BillStatus (Browse, Add or Edit) is the shared state that Sub_OperStatus
 * turns into enabled toolbar buttons and an enabled or locked header box. Header fields are filled
 * by picker buttons or by scanning a task number or flow-card number, which queries a view and
 * copies row values in through Sub_WriteInForm_SM.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using DBUtility;
using Pub_Class;

namespace WorkM
{
    public partial class Sc_MESBeginWorkBill_Fast : Form
    {
        /// <summary>
        /// Column positions for the detail grid, numbered from 0 to 51 with no gaps. Inserting a
        /// column here means renumbering every constant after it.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HProcIDCol = 2;
        public const short HProcNumberCol = 3;
        public const short HProcNameCol = 4;
        public const short HMaterIDCol = 5;
        public const short HMaterNumberCol = 6;
        public const short HMaterNameCol = 7;
        public const short HEmpIDCol = 8;
        public const short HEmpNumberCol = 9;
        public const short HEmpNameCol = 10;
        public const short HGroupIDCol = 11;
        public const short HGroupNumberCol = 12;
        public const short HGroupNameCol = 13;
        public const short HSourceIDCol = 14;
        public const short HSourceNumberCol = 15;
        public const short HSourceNameCol = 16;
        public const short HBadBarCodeCol = 17;
        public const short HBadReasonIDCol = 18;
        public const short HBadReasonNumberCol = 19;
        public const short HBadReasonNameCol = 20;
        public const short HBadCountCol = 21;
        public const short HBadPrirceCol = 22;
        public const short HBadMoneyCol = 23;
        public const short HCheckEmpIDCol = 24;
        public const short HCheckEmpNumberCol = 25;
        public const short HCheckEmpNameCol = 26;
        public const short HICMOInterIDCol = 27;
        public const short HICMOBillNoCol = 28;
        public const short HWWOrderInterIDCol = 29;
        public const short HWWOrderEntryIDCol = 30;
        public const short HWWOrderBillNoCol = 31;
        public const short HSeOrderInterIDCol = 32;
        public const short HSeOrderEntryIDCol = 33;
        public const short HSeOrderBillNoCol = 34;
        public const short HProcExchInterIDCol = 35;
        public const short HProcExchEntryIDCol = 36;
        public const short HProcExchBillNoCol = 37;
        public const short HProcExchReportInterIDCol = 38;
        public const short HProcExchReportEntryIDCol = 39;
        public const short HProcExchReportBillNoCol = 40;
        public const short HEntryIDCol = 41;
        public const short HCloseManCol = 42;
        public const short HEntryCloseDateCol = 43;
        public const short HCloseTypeCol = 44;
        public const short HRemarkCol = 45;
        public const short HSourceInterIDCol = 46;
        public const short HSourceEntryIDCol = 47;
        public const short HSourceBillNoCol = 48;
        public const short HSourceBillTypeCol = 49;
        public const short HRelationQtyCol = 50;
        public const short HRelationMoneyCol = 51;


        /// <summary>
        /// Column positions for a second grid layout, numbered from 0 to 14 with no gaps, in the
        /// same style as the set above.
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


        private DataGridViewTextBoxEditingControl EditingControl;
        //单据编码
        public const string ModName = "3787";

        //单据名称
        public string ModCaption = "开工单";
        //权限大类名
        public const string ModRightName = "Sc_MESBeginWorkBill";
        //权限大类名编辑
        public const string ModRightNameEdit = "Sc_MESBeginWorkBill_Edit";
        //权限大类名审核
        public const string ModRightNameCheck = "Sc_MESBeginWorkBill_Check";
        //权限大类名关闭
        public const string ModRightNameClose = "Sc_MESBeginWorkBill_Close";
        //权限大类名作废
        public const string ModRightNameDelete = "Sc_MESBeginWorkBill_Delete";
        //权限大类名单价
        public const string ModRightNameMoney = "Sc_MESBeginWorkBill_Money";
        //权限大类名销售数量
        public const string ModRightNameQty = "Sc_MESBeginWorkBill_Qty";


        //主单
        public DAL.ClsSc_MESBeginWorkBill BillNew = new DAL.ClsSc_MESBeginWorkBill();
        /// <summary>
        /// The bill being displayed. Sub_ShowBill reloads it from the database by omodel.HInterID.
        /// Navigation, Sub_AddBill and a successful delete replace it with a fresh instance.
        /// </summary>
        public DAL.ClsSc_MESBeginWorkBill BillOld = new DAL.ClsSc_MESBeginWorkBill();
        /// <summary>
        /// Links grdMain to the footer grid grdSum. Its two grid references are set in the Load
        /// handler, before any call to Total can reach it.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        /// <summary>
        /// Set to true after each action here that writes to the database, and also when a delete
        /// fails. Nothing in this class sets it back to false.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Drives Sub_OperStatus, the save path (Add inserts, anything else modifies) and the first
        /// timer tick (Browse shows a bill, any other value starts a new one).
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// True in Add and Edit, false in Browse. The CellLeave handler reads it so totals are only
        /// recomputed while editing.
        /// </summary>
        public bool grdStatus; //当前状态值


        public Sc_MESBeginWorkBill_Fast()
        {
            // Builds the controls and wires their events. No bill is loaded until the Load handler
            // and the first timer1 tick run.
            InitializeComponent();
        }
        /// <summary>
        /// Blanks the controls inside gbUp through the shared helper, puts the current user in the
        /// maker label and empties the other nine audit labels. Sub_AddBill uses it for a blank
        /// bill. Sub_ShowBill calls it before refilling, so a field the record does not supply
        /// stays empty rather than keeping the previous bill's value.
        /// </summary>
        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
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
            initGrid();
        }

        private void Sub_EditBill()
        {
            string sMsg = "";
            // Needs the edit right. When Security_Log returns false the method stops without
            // changing the status.
            if (Pub_Class.ClsPub.Security_Log(Sc_MESBeginWorkBill_Fast.ModRightNameEdit, Pub_Class.ClsPub.EnumPopedomType.Edit, true, Pub_Class.ClsPub.CurUserName) == false) return;
            // The bill is reloaded before editing, so a bill that cannot be read cannot be put
            // into Edit mode.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsg) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // Sub_OperStatus, in the Edit case, unlocks gbUp and enables save and abandon. The
            // bill number box is then disabled again so an edited bill keeps its number.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Checks run in this order: the edit right, a fresh read of the bill, not checked,
        /// HBillStatus not above 1, and user confirmation. Only after all of them does DeleteBill
        /// run, so a bill that was checked in another session is caught by the reload.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sMsg = "";
            if (Pub_Class.ClsPub.Security_Log(Sc_MESBeginWorkBill_Fast.ModRightNameEdit, Pub_Class.ClsPub.EnumPopedomType.Edit, true, Pub_Class.ClsPub.CurUserName) == false) return;
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsg) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // Any non-empty checker name blocks deletion. The bill has to be unchecked first
            // through Sub_AbandonCheck.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            // Status values 0 and 1 may be deleted. For example, a value of 2 stops here with the
            // "not deletable" message.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // DeleteBill writes its failure reason into the shared ClsPub.sExeReturnInfo, and
                // the message below shows it.
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                //删除后，这张单又恢复到新增单据
                BillOld = new DAL.ClsSc_MESBeginWorkBill();
                // Sub_AddBill creates new BillNew and BillOld objects, issues a new bill number
                // and refreshes the toolbar itself, so the form ends up ready for a new entry.
                Sub_AddBill();
                Sub_OperStatus();
            }
        }

        /// <summary>
        /// Stores grdMain's current column widths under the form's Name. The FormClosing handler
        /// does the same on every close.
        /// </summary>
        private void bclk_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Puts grdMain back to its default column layout for this form's Name, through the shared
        /// helper.
        /// </summary>
        private void mrlk_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// Only acts in Add or Edit. Confirming does not reload the bill that was being edited; it
        /// starts a new blank bill in Add status. In Browse nothing happens.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add || this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    redblue.Checked = false;

                    Sub_AddBill();
                }
            }
        }

        /// <summary>
        /// On every form paint, draws a one-pixel grey line under each of the ten audit value
        /// labels on panel2. Each line's position comes from its label's Left, Top, Width and
        /// Height, so moving a label in the designer moves its line with it.
        /// </summary>
        private void Sc_MESBeginWorkBill_Fast_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            g.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height),
                   new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height),
                    new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height),
                new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height),
                   new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height),
                   new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height),
                   new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height),
                   new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height),
                   new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height),
                   new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height),
                   new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// The sum grid is bound before initGrid loads the layout, so any total computed afterwards
        /// finds both grids. Loading the bill is left to timer1, which fires after the form is
        /// shown.
        /// </summary>
        private void Sc_MESBeginWorkBill_Fast_Load(object sender, System.EventArgs e)
        {
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Starts from a new BillOld so that GetFirstBill fills a clean object. If there is no bill
        /// at all, the form opens a new one instead.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_MESBeginWorkBill();
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        /// <summary>
        /// Uses the current BillOld and the bill number in txtHBillNo as the anchor. If there is no
        /// earlier bill, the screen stays as it is, but BillStatus has already been set to Browse.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Mirror of Sub_Prev. It moves to the bill after the number in txtHBillNo and leaves the
        /// screen unchanged when GetNextBill returns false.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Loads the last bill into a new BillOld. Unlike Sub_First, finding nothing does not start
        /// a new bill.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_MESBeginWorkBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo) == true)
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Needs the check right. Fun_AllowCheckBill inspects BillOld and returns the reason in
        /// sMsg. After a successful CheckBill, Sub_ShowBill rereads the bill, so the checker label
        /// fills in and Sub_OperStatus switches to the checked toolbar and stamp.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (ClsPub.Security_Log(Sc_MESBeginWorkBill_Fast.ModRightNameCheck, ClsPub.EnumPopedomType.Edit, true, ClsPub.CurUserName) == false) return;
            string sMsg = "";
            if (Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sMsg) == false)
            {
                MessageBox.Show(sMsg + "，不允许审核", "提示");
                return;
            }
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }

        private void Sub_AbandonCheck()
        {
            if (ClsPub.Security_Log(Sc_MESBeginWorkBill_Fast.ModRightNameCheck, ClsPub.EnumPopedomType.Edit, true, ClsPub.CurUserName) == false) return;
            string sMsg = "";
            // The helper is given only the stored checker name. On refusal, the fixed
            // operator-mismatch text is shown, not sMsg.
            if (Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref sMsg) == false)
            {
                MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                return;
            }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }

        /// <summary>
        /// Needs the close right and BillOld's approval from Fun_AllowCloseBill. After CloseBill,
        /// the reload fills the close-man label, which gives the Closed stamp in Browse.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (Pub_Class.ClsPub.Security_Log(Sc_MESBeginWorkBill_Fast.ModRightNameClose, Pub_Class.ClsPub.EnumPopedomType.Edit, true, Pub_Class.ClsPub.CurUserName) == false) return;
            string sMsg = "";
            if (Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sMsg) == false)
            {
                MessageBox.Show(sMsg + "，不允许关闭", "提示");
                return;
            }
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }
        /// <summary>
        /// Reverses a close, using the same close right. Fun_AllowCancelBill decides whether the
        /// current BillOld may be reopened.
        /// </summary>
        private void Sub_Cancel()
        {
            if (Pub_Class.ClsPub.Security_Log(Sc_MESBeginWorkBill_Fast.ModRightNameClose, Pub_Class.ClsPub.EnumPopedomType.Edit, true, Pub_Class.ClsPub.CurUserName) == false) return;
            string sMsg = "";
            if (Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sMsg) == false)
            {
                MessageBox.Show(sMsg + "，不允许恢复", "提示");
                return;
            }
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }
        /// <summary>
        /// Voids the bill under the delete right. After the reload, a non-empty void-man label
        /// makes Sub_OperStatus disable editing and show the Deleted stamp.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (Pub_Class.ClsPub.Security_Log(Sc_MESBeginWorkBill_Fast.ModRightNameDelete, Pub_Class.ClsPub.EnumPopedomType.Edit, true, Pub_Class.ClsPub.CurUserName) == false) return;
            string sMsg = "";
            if (Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sMsg) == false)
            {
                MessageBox.Show(sMsg + "，不允许作废", "提示");
                return;
            }
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }
        /// <summary>
        /// Restores a voided bill under the delete right, guarded by
        /// Fun_AllowAbandonCancelltionBill. Success reloads the bill so the void stamp clears.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (Pub_Class.ClsPub.Security_Log(Sc_MESBeginWorkBill_Fast.ModRightNameDelete, Pub_Class.ClsPub.EnumPopedomType.Edit, true, Pub_Class.ClsPub.CurUserName) == false) return;
            string sMsg = "";
            if (Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sMsg) == false)
            {
                MessageBox.Show(sMsg + "，不允许恢复正常", "提示");
                return;
            }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }
        /// <summary>
        /// Clears the red-entry toggle before starting the new bill, so a new bill always begins
        /// unchecked.
        /// </summary>
        private void xz_Click(object sender, System.EventArgs e)
        {
            redblue.Checked = false;
            Sub_AddBill();
        }

        private void xg_Click(object sender, System.EventArgs e)
        {
            Sub_EditBill();
        }

        private void sc_Click(object sender, System.EventArgs e)
        {
            Sub_DeleteBill();
        }

        private void bc_Click(object sender, System.EventArgs e)
        {
            Sub_SaveBill();
        }

        private void fq_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonBill();
        }

        private void sh_Click(object sender, System.EventArgs e)
        {
            Sub_CheckBill();
        }

        private void qsh_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void gb_Click(object sender, System.EventArgs e)
        {
            Sub_CloseBill();
        }

        private void hf_Click(object sender, System.EventArgs e)
        {
            Sub_Cancel();
        }

        private void zf_Click(object sender, System.EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void zc_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, System.EventArgs e)
        {
            Sub_First();
        }

        private void syz_Click(object sender, System.EventArgs e)
        {
            Sub_Prev();
        }

        private void xyz_Click(object sender, System.EventArgs e)
        {
            Sub_Next();
        }

        private void mz_Click(object sender, System.EventArgs e)
        {
            Sub_Last();
        }

        private void tc_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Locks or unlocks every header control at once through the gbUp group box, and colours
        /// grdMain with the shared edit or view colour.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = Pub_Class.ClsPub.ViewColor;
            }
        }

        /// <summary>
        /// Keeps the header values on screen, switches to Add and gives the copy a new bill number.
        /// Because the status is Add, saving goes through AddBill and inserts a new row, while
        /// BillOld still points at the source bill.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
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
        }
        private void fz_Click(object sender, System.EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// Runs once: the timer disables itself on its first tick. A form opened while BillStatus
        /// is Browse shows the bill BillOld points to, which the opener must have set. Any other
        /// status starts a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        /// <summary>
        /// Saves grdMain's column widths every time the form closes, whatever state the bill is in.
        /// </summary>
        private void Sc_MESBeginWorkBill_Fast_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// The order matters. New bill objects come first, then Add status and Sub_OperStatus,
        /// which unlocks gbUp. Only then are the fields cleared and the number issued. Focus goes
        /// to the task-number box, the first scan field, and the start time is filled from the
        /// server date helper.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsSc_MESBeginWorkBill();
            BillOld = new DAL.ClsSc_MESBeginWorkBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHICMOBillNo.Focus();
            txtHBeginWorkTime.Text = Pub_Class.ClsPub.GetServerDate(-1);
        }

        /// <summary>
        /// In Browse the buttons follow the audit labels, not BillOld, so this must run after the
        /// labels are filled. Sub_ShowBill calls it last for that reason. Example: checker "A" with
        /// an empty close-man gives check disabled, uncheck enabled and the Checked stamp. Filling
        /// the close-man as well disables both and shows the Closed stamp.
        /// </summary>
        public void Sub_OperStatus()
        {
            //更改工具条及菜单状态
            switch (this.BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.Browse:
                    dy.Enabled = true;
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
                    // An empty checker wins even when a close-man name is present, so an unchecked
                    // bill is always editable here.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {

                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        // Image.FromFile throws if the picture file is missing under the
                        // application's Pic folder, so the stamp images must be installed with the
                        // program.
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");

                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");

                    }
                    // A void-man name overrides the earlier branches. It disables edit, delete,
                    // save and both check buttons whatever the check state is.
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
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse locks the header group box and shows the grid in view colour. Add and
                    // Edit unlock both.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add and Edit set the same states: navigation, print and delete are off, and
                // save, abandon and row buttons are on, until the bill is saved or abandoned.
                case Pub_Class.ClsPub.Enum_BillStatus.Add:
                    dy.Enabled = false;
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
                    dy.Enabled = false;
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

        /// <summary>
        /// Rereads BillOld by HInterID. On failure it shows the reason and leaves the current
        /// screen untouched. On success it clears the form, then resolves each stored ID through
        /// its view object: Tag gets the ID and Text the name. Finally it copies the plain fields
        /// and refreshes the toolbar.
        /// </summary>
        public void Sub_ShowBill()
        {
            DAL.ClsK3_Department_View mDepartment_View = new DAL.ClsK3_Department_View();
            DAL.ClsGy_Group_View oGroup_View = new DAL.ClsGy_Group_View();
            DAL.ClsK3_Unit_View mUnit_View = new DAL.ClsK3_Unit_View();
            DAL.ClsK3_Process_View mProcess_View = new DAL.ClsK3_Process_View();
            DAL.ClsK3_Material_View mMater_View = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Employee_View oEmp_View = new DAL.ClsK3_Employee_View();
            DAL.ClsGy_Source_View oSource_View = new DAL.ClsGy_Source_View();
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            if (mDepartment_View.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Tag = mDepartment_View.omodel.HItemID.ToString().Trim();
                txtHDeptID.Text = mDepartment_View.omodel.HName;
            }
            else
            {
                // When the lookup finds nothing, only Text is cleared. The department, process,
                // source, employee and group boxes have TextChanged handlers that set Tag to "0"
                // when their text becomes empty.
                txtHDeptID.Text = "";
            }
            if (mMater_View.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Tag = mMater_View.omodel.HItemID.ToString().Trim();
                txtHMaterID.Text = mMater_View.omodel.HNumber;
                txtHName.Text = mMater_View.omodel.HName;
                txtHModel.Text = mMater_View.omodel.HModel;
            }
            else
            {
                txtHMaterID.Text = "";
                txtHName.Text = "";
                txtHModel.Text = "";
            }

            if (mProcess_View.GetInfoByID(BillOld.omodel.HProcID))
            {
                txtHProcID.Tag = mProcess_View.omodel.HItemID.ToString().Trim();
                // The process box receives the name, not the number. txtHProcNo is not refilled by
                // this method.
                txtHProcID.Text = mProcess_View.omodel.HName;
            }
            else
            {
                txtHProcID.Text = "";
            }

            if (oSource_View.GetInfoByID(BillOld.omodel.HSourceID))
            {
                txtHSourceID.Tag = oSource_View.omodel.HItemID.ToString().Trim();
                txtHSourceID.Text = oSource_View.omodel.HName;
            }
            else
            {
                txtHSourceID.Text = "";
            }
            if (oEmp_View.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHWorkEmpID.Tag = oEmp_View.omodel.HItemID.ToString().Trim();
                // Only the name box is filled from the employee record. The employee-number input
                // box stays as Sub_ClearBill left it.
                txtHWorkEmpID.Text = oEmp_View.omodel.HName;
            }
            else
            {
                txtHWorkEmpID.Text = "";
            }

            if (oGroup_View.GetInfoByID(BillOld.omodel.HGroupID))
            {
                txtHGroupID.Tag = oGroup_View.omodel.HItemID.ToString().Trim();
                txtHGroupID.Text = oGroup_View.omodel.HName;
            }
            else
            {
                txtHGroupID.Text = "";
            }
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            txtHRemark.Text = BillOld.omodel.HRemark;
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
            // The task's internal ID goes into Tag and its bill number into Text. Sub_SaveBill
            // reads both back as HICMOInterID and HICMOBillNo.
            txtHICMOBillNo.Tag = BillOld.omodel.HICMOInterID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            txtHBatchNo.Text = BillOld.omodel.HBatchNo;
            // The time is turned into text with ToString, and Sub_SaveBill parses it back with
            // ClsPub.isDate, so both sides rely on the same text format.
            txtHBeginWorkTime.Text = BillOld.omodel.HBeginWorkTime.ToString();
            Sub_OperStatus();


        }

        private bool Sub_AllowSave()
        {
            // A Tag that ClsPub.isLong turns into 0, such as the "0" set by the TextChanged
            // handlers, counts as no process chosen.
            if (ClsPub.isLong(txtHProcID.Tag) == 0)
            {
                MessageBox.Show("工序没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }

            // The duplicate check passes the current status and HInterID, so that in Edit mode
            // the bill's own number does not count as a duplicate.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID) == true)
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 单据保存
        /// </summary>
        /// <returns>保存是否成功</returns>
        private bool Sub_SaveBill()
        {
            Model.ClsSc_MESBeginWorkBillSub omodelSub = new Model.ClsSc_MESBeginWorkBillSub();//子表
            // A fresh BillNew is used for each save so that no values are left over from an
            // earlier attempt. In Edit mode HInterID is copied below, so ModifyBill updates the
            // existing row.
            BillNew = new DAL.ClsSc_MESBeginWorkBill();
            //主要是用于让grdmain 里东西写进去
            lblCaption.Focus();
            // Validation runs before any value is copied into BillNew, so a rejected save leaves
            // only an empty BillNew behind.
            if (Sub_AllowSave() == false) return false;
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            bool mok;
            string sMsg = "";
            int iYear = 0;
            int iPeriod = 0;
            // The year and period are derived from dtpHDate, which is hidden and disabled. Its
            // value comes from Sub_ShowBill or from the picker's initial value. A date in a period
            // the helper refuses stops the save with the helper's message.
            if (DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sMsg) == false)
            {
                MessageBox.Show(sMsg, "提示");
                return false;
            }

            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Every lookup field is saved from its Tag, not its Text. A box whose Tag was reset to
            // "0" saves an ID of 0 if ClsPub.isLong returns 0 for it.
            BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOBillNo.Tag);
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HGroupID = ClsPub.isLong(txtHGroupID.Tag);
            BillNew.omodel.HSourceID = ClsPub.isLong(txtHSourceID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHWorkEmpID.Tag);
            BillNew.omodel.HProcID = ClsPub.isLong(txtHProcID.Tag);
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HBatchNo = ClsPub.isStrNull(txtHBatchNo.Text);
            BillNew.omodel.HBeginWorkTime = ClsPub.isDate(txtHBeginWorkTime.Text);
            // The barcode date is always written as 1900-01-01. No control on this form supplies
            // it.
            BillNew.omodel.HBarCodeMakeDate = ClsPub.isDate("1900-01-01");

            // Only Add inserts a new row. Every other status, including Edit, goes to
            // ModifyBill.
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                mok = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                mok = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            // On success the bill is reloaded from the database in both Add and Edit. The screen
            // therefore shows what was stored, including the maker and update stamps, and
            // Sub_ShowBill has already refreshed the toolbar before the extra Sub_OperStatus call.
            if (mok == true)
            {
                BillChange = true;
                // After an insert, the new HInterID is copied into BillOld so that Sub_ShowBill
                // reloads the row that was just saved. An Edit save leaves the status unchanged.
                if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
                {
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                {
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    Sub_ShowBill();
                }
                Sub_OperStatus();
                return true;
            }
            // Both Add and Edit report failure through ClsPub.sExeReturnInfo, which is a shared
            // static. Its text is the message from the last call that wrote it.
            MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return false;
        }
        /// <summary>
        /// Builds grdMain's columns from the layout saved under the form's Name, the same key used
        /// by the save and default column-width buttons.
        /// </summary>
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }

        public void Sub_RowCount(int sRow, int sCol)
        {
            IsNullRow(sRow);
        }

        public void ReCountAllRow()
        {
            int i = 0;
            for (i = 0; i < grdMain.Rows.Count; i++)
            {
            }
        }

        /// <summary>
        /// Returns false only for column index 3, which is HProcNumberCol in the layout above, and
        /// true for every other column.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            if (iCol == 3) return false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            int iAcycount = 0;

            return true;
        }

        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
        }


        /// <summary>
        /// Opens the department picker. On OK, the name goes to Text and the ID to Tag. On cancel
        /// only Text is cleared, which makes the TextChanged handler reset Tag to "0".
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Department_View mView = new DAL.ClsK3_Department_View();
            if (mView.RefreshView() == true)
            {
                txtHDeptID.Text = mView.oModel.HName;
                txtHDeptID.Tag = mView.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }



        /// <summary>
        /// Keeps Tag in step with Text: an empty department box always means ID "0", so a stale ID
        /// is never saved.
        /// </summary>
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }


        /// <summary>
        /// Delegates the empty-row test to the shared helper for grdMain. The helper decides which
        /// columns count.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            //if every column is Empty
            return Xt_BaseBillFun.IsNullRow(Row, 2, grdMain);
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Total();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Total();
        }

        /// <summary>
        /// Leaving a cell recomputes totals only while grdStatus is true, that is in Add or Edit.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus) return;
            Total();
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        private void EditingControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Total();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        /// <summary>
        /// Skips the footer update for a grid with no rows or no columns, so the sum helper is only
        /// called when there is something to add up.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }

        /// <summary>
        /// The template chooser is shown modally. Only when it returns OK is the chosen template
        /// loaded and previewed; cancelling does nothing.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp mOpenTmp = new BLL.Gy_OpenTmp();
            mOpenTmp.sBillName = ModName;
            mOpenTmp.sBillModel = ModCaption;
            mOpenTmp.ShowDialog();
            if (mOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(mOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created for every print or preview. It loads the chosen
            // template as a .grf file from the PrintTmp folder beside the application, and rows
            // are pulled from grdMain through the FetchRecord handler.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// Fills the report's records straight from grdMain's rows through the shared utility, each
        /// time the report asks for data.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            DataTable dt = new DataTable();
            BLL.Utility.FillRecordToReport(Report, grdMain, dt, 0);
        }

        /// <summary>
        /// Only lets the user pick or manage a print template for this bill type. Nothing is
        /// printed.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp mOpenTmp = new BLL.Gy_OpenTmp();
            mOpenTmp.sBillName = ModName;
            mOpenTmp.sBillModel = ModCaption;
            mOpenTmp.ShowDialog();
        }
        /// <summary>
        /// Same flow as preview, but sends the report to the printer once a template is chosen.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp mOpenTmp = new BLL.Gy_OpenTmp();
            mOpenTmp.sBillName = ModName;
            mOpenTmp.sBillModel = ModCaption;
            mOpenTmp.ShowDialog();
            if (mOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(mOpenTmp.sOpenTmp);
                Report.Print(true);
            }
        }


        /// <summary>
        /// Handles selections returned by the task picker. Only entries whose BillType is "3710"
        /// are looked up by main and sub ID and written into the header. Changelock is raised for
        /// the whole loop and dropped afterwards. sRow advances for every entry, including skipped
        /// ones.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet mds;
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();

            //锁定单价、金额
            oSumGrid.Changelock = true;
            int sRow = -1;
            foreach (BillSelect oBill in oList)
            {
                sRow = sRow + 1;
                if (oBill.BillType == "3710")
                {
                    mds = oCN.RunProcReturn("select * from h_v_K3_ICMOBillList where hmainid=" + oBill.BillMainID.ToString() + " and hsubid=" + oBill.BillSubID.ToString(), "h_v_K3_ICMOBillList");
                    Sub_WriteInForm_SM(mds.Tables[0], sRow);
                }
            }
            oSumGrid.Changelock = false;
        }

        private void yc_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide mHide = new BLL.Gy_GridView_Hide();
            mHide.KeyItem = this.Name;
            mHide.oGrd = grdMain;
            mHide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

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
        /// Opens the hide-columns dialog for grdMain under the form's Name, then applies the saved
        /// hidden-column setting to the grid.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide mHide = new BLL.Gy_GridView_Hide();
            mHide.KeyItem = this.Name;
            mHide.oGrd = grdMain;
            mHide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void 复制单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Ignores clicks when the grid has no current row, so ShowStockQty always gets a valid row
        /// index.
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

        }


        public void Sub_ShowBill_Sub()
        {
            DAL.ClsGy_Warehouse_View oWH_View = new DAL.ClsGy_Warehouse_View();
            DAL.ClsK3_Material_View oInvView = new DAL.ClsK3_Material_View();
            int n = 0;
        }

        /// <summary>
        /// Opens the process picker. On OK, the number, name and ID fill the three process fields.
        /// On cancel all three are cleared.
        /// </summary>
        private void cmdHProcID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Process_View mView = new DAL.ClsK3_Process_View();
            if (mView.RefreshView() == true)
            {
                txtHProcNo.Text = mView.oModel.HNumber;
                txtHProcID.Text = mView.oModel.HName;
                txtHProcID.Tag = mView.oModel.HItemID.ToString();
            }
            else
            {
                txtHProcNo.Text = "";
                txtHProcID.Text = "";
                txtHProcID.Tag = 0;
            }
        }

        /// <summary>
        /// Resets the process ID to "0" whenever the name box is emptied, including when
        /// txtHProcNo_TextChanged clears it.
        /// </summary>
        private void txtHProcID_TextChanged(object sender, EventArgs e)
        {
            if (txtHProcID.Text.Trim() == "")
            {
                txtHProcID.Tag = "0";
            }
        }

        private void cmdSM_Click(object sender, EventArgs e)
        {
            // A process must be chosen first, because the query below filters the flow-card view
            // by it.
            if (ClsPub.isInt(txtHProcID.Tag) == 0)
            {
                MessageBox.Show("请先选择汇报工序！");
                return;
            }
            DataSet mds;
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            // The exchange bill is the card whose hmainid the card scan left in txtHICMOBillNo.Tag;
            // the query takes its row for the chosen process step.
            long lngMainID = ClsPub.isLong(txtHICMOBillNo.Tag);
            mds = oCN.RunProcReturn("select * from h_v_Sc_ProcessExchangeBillList  where hmainid=" + lngMainID.ToString() + " and HProcID=" + txtHProcID.Tag, "h_v_Sc_ProcessExchangeBillList");
            // A null result or an empty first table ends the scan quietly, with no message and the
            // form unchanged.
            if (mds == null || mds.Tables[0].Rows.Count == 0)
            {
                return;
            }
            for (int i = 0; i < mds.Tables[0].Rows.Count; i++)
            {
                Sub_WriteInForm_SM(mds.Tables[0], i);
            }
        }

        /// <summary>
        /// Copies the header values from the first row of oTable: task ID and number, product,
        /// batch, unit, department and planned dates. It then asks BillOld for the task's process.
        /// When GetICMOProc returns false, the process fields keep whatever they held before.
        /// </summary>
        private void Sub_WriteInForm_SM(DataTable oTable, int i)
        {
            // The row must carry HMainID, HMaterID, HUnitID, HDeptID and the Chinese-named columns
            // read below. A view without one of them makes the DataRow indexer throw.
            txtHICMOBillNo.Tag = oTable.Rows[0]["HMainID"].ToString();
            txtHICMOBillNo.Text = oTable.Rows[0]["单据号"].ToString();
            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            txtHMaterID.Text = oTable.Rows[0]["物料代码"].ToString();
            txtHName.Text = oTable.Rows[0]["物料名称"].ToString();
            txtHModel.Text = oTable.Rows[0]["规格型号"].ToString();
            txtHBatchNo.Text = oTable.Rows[0]["批号"].ToString();
            txtHUnitID.Tag = oTable.Rows[0]["HUnitID"].ToString();
            txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            dtpHPlanBeginDate.Value = ClsPub.isDate(oTable.Rows[0]["计划开工日期"]);
            dtpHPlanEndDate.Value = ClsPub.isDate(oTable.Rows[0]["计划完工日期"]);
            long lngProcID = 0;
            string sProcNumber = "";
            string sProcName = "";
            if (BillOld.GetICMOProc(ClsPub.isLong(oTable.Rows[0]["HMainID"]), ref lngProcID, ref sProcNumber, ref sProcName, ref ClsPub.sExeReturnInfo))
            {
                txtHProcID.Tag = lngProcID.ToString();
                txtHProcID.Text = sProcName;
                txtHProcNo.Text = sProcNumber;
            }
        }

        /// <summary>
        /// Copies flow-card values from the first row of oTable: card main and sub IDs into the
        /// hidden boxes, then process, workshop, group and resource, each as ID in Tag and name in
        /// Text.
        /// </summary>
        private void Sub_WriteInForm_SM2(DataTable oTable, int i)
        {
            DAL.ClsK3_Material_View oMaterView = new DAL.ClsK3_Material_View();
            txtHProcExchInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHProcExchEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            txtHProcID.Tag = oTable.Rows[0]["HProcID"].ToString();
            txtHProcID.Text = oTable.Rows[0]["工序"].ToString();
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["加工车间"].ToString();
            txtHGroupID.Tag = oTable.Rows[0]["HGroupID"].ToString();
            txtHGroupID.Text = oTable.Rows[0]["班组"].ToString();
            txtHSourceID.Tag = oTable.Rows[0]["HSourceID"].ToString();
            txtHSourceID.Text = oTable.Rows[0]["生产资源"].ToString();
        }

        /// <summary>
        /// Group picker. On cancel, Text is cleared and Tag is set to the integer 0.
        /// </summary>
        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Group_View mView = new DAL.ClsK3_Group_View();
            if (mView.RefreshView() == true)
            {
                txtHGroupID.Text = mView.oModel.HName;
                txtHGroupID.Tag = mView.oModel.HItemID.ToString();
            }
            else
            {
                txtHGroupID.Text = "";
                txtHGroupID.Tag = 0;
            }
        }

        private void txtHGroupID_TextChanged(object sender, EventArgs e)
        {
            if (txtHGroupID.Text.Trim() == "")
            {
                txtHGroupID.Tag = "0";
            }
        }

        /// <summary>
        /// Employee picker. Same pattern: name into Text, ID into Tag, and both cleared on cancel.
        /// </summary>
        private void cmdHWorkEmpID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Employee_View mView = new DAL.ClsK3_Employee_View();
            if (mView.RefreshView() == true)
            {
                txtHWorkEmpID.Text = mView.oModel.HName;
                txtHWorkEmpID.Tag = mView.oModel.HItemID.ToString();
            }
            else
            {
                txtHWorkEmpID.Text = "";
                txtHWorkEmpID.Tag = 0;
            }
        }

        private void txtHWorkEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHWorkEmpID.Text.Trim() == "")
            {
                txtHWorkEmpID.Tag = "0";
            }
        }

        /// <summary>
        /// Production-resource picker. Same pattern as the group and employee pickers.
        /// </summary>
        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Source_View mView = new DAL.ClsGy_Source_View();
            if (mView.RefreshView() == true)
            {
                txtHSourceID.Text = mView.oModel.HName;
                txtHSourceID.Tag = mView.oModel.HItemID.ToString();
            }
            else
            {
                txtHSourceID.Text = "";
                txtHSourceID.Tag = 0;
            }
        }

        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
            if (txtHSourceID.Text.Trim() == "")
            {
                txtHSourceID.Tag = "0";
            }
        }

        private void txtHProcExchBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers the lookup. An empty card number is refused before any query is
            // made.
            if (e.KeyCode != Keys.Return) return;
            if (txtHProcExchBillNo.Text.Trim() == "")
            {
                MessageBox.Show("工序流转卡卡号，不能为空！");
                return;
            }
            DataSet mds;
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            string sBillNo = txtHProcExchBillNo.Text.Trim();
            // Single quotes are doubled so the typed card number stays inside the SQL string
            // literal. "top 1" limits the result to one row.
            mds = oCN.RunProcReturn("select top 1 * from h_v_Sc_ProcessExchangeBillList  where 单据号= '" + sBillNo.Replace("'", "''") + "'", "h_v_Sc_ProcessExchangeBillList");
            if (mds == null || mds.Tables[0].Rows.Count == 0)
            {
                txtHProcExchBillNo.Text = "";
                MessageBox.Show("未查询到流转卡信息！");
                return;
            }
            for (int i = 0; i < mds.Tables[0].Rows.Count; i++)
            {
                Sub_WriteInForm_SM(mds.Tables[0], i);
            }
            // Sub_ShowBill then rereads BillOld by its HInterID and rewrites the header from that
            // record.
            Sub_ShowBill();
            txtHProcNo.Focus();
        }

        private void txtHQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Sub_SaveBill();
            }
        }

        /// <summary>
        /// Emptying the process-number box also empties the process name and resets the ID, so the
        /// three fields stay consistent.
        /// </summary>
        private void txtHProcNo_TextChanged(object sender, EventArgs e)
        {
            if (txtHProcNo.Text.Trim() == "")
            {
                txtHProcID.Tag = "0";
                txtHProcID.Text = "";
            }
        }

        /// <summary>
        /// Emptying the employee number clears the employee name and resets its ID to "0".
        /// </summary>
        private void txtHWorkEmpNo_TextChanged(object sender, EventArgs e)
        {
            if (txtHWorkEmpNo.Text.Trim() == "")
            {
                txtHWorkEmpID.Tag = "0";
                txtHWorkEmpID.Text = "";
            }
        }

        private void txtHProcNo_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// On Enter, looks the employee up by the typed or scanned number. A hit stores the numeric
        /// HItemID in Tag and the name in Text. A miss clears the input and asks for a rescan.
        /// </summary>
        private void txtHWorkEmpNo_KeyDown(object sender, KeyEventArgs e)
        {
            DAL.ClsK3_Employee_View oEmp_View = new DAL.ClsK3_Employee_View();
            string sEmpNo = txtHWorkEmpNo.Text.Trim();
            if (e.KeyCode == Keys.Return)
            {
                if (oEmp_View.GetInfoByNumber(sEmpNo))
                {
                    txtHWorkEmpID.Tag = oEmp_View.omodel.HItemID;
                    txtHWorkEmpID.Text = oEmp_View.omodel.HName;
                }
                else
                {
                    txtHWorkEmpNo.Text = "";
                    MessageBox.Show("未查询到员工信息，请重新扫描！");
                }
            }
        }

        /// <summary>
        /// In Browse, Enter in the tab area starts a new bill and moves focus to the flow-card box,
        /// ready for the next scan.
        /// </summary>
        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                if (e.KeyCode == Keys.Return)
                {
                    Sub_AddBill();
                    txtHProcExchBillNo.Focus();
                }
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the task picker with a blank filter. Only when the picker returns true are its
        /// selections passed to FillSelectData.
        /// </summary>
        private void cmdHICMOBillNo_Click(object sender, EventArgs e)
        {
            DAL.Cls_S_K3_ICMOBill oICMOBill = new DAL.Cls_S_K3_ICMOBill();
            string sWhere = " ";
            if (oICMOBill.Refresh(sWhere))
            {
                FillSelectData(oICMOBill.oBillSelectColl);
            }
        }

        private void txtHICMOBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            DataSet mds;
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            // The typed text is parsed as the task's internal ID. It is parsed on every key press,
            // but used only on Enter.
            long lngInterID = ClsPub.isLong(txtHICMOBillNo.Text.Trim());
            if (e.KeyCode == Keys.Return)
            {
                // Only the row with hsubid=0 for that ID is fetched. Sub_WriteInForm_SM then
                // replaces the box text with the task's bill number and keeps the ID in Tag.
                mds = oCN.RunProcReturn("select * from h_v_K3_ICMOBillList where hmainid=" + lngInterID.ToString() + " and hsubid=0", "h_v_K3_ICMOBillList");
                if (mds == null || mds.Tables[0].Rows.Count == 0)
                {
                    txtHICMOBillNo.Text = "";
                    MessageBox.Show("任务单内码错误，请重新扫描！");
                    return;
                }
                for (int i = 0; i < mds.Tables[0].Rows.Count; i++)
                {
                    Sub_WriteInForm_SM(mds.Tables[0], i);
                }
                // After a good task scan, focus moves to the employee-number box, the next field
                // to scan.
                txtHWorkEmpNo.Focus();
            }
        }
    }

}
