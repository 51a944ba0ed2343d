/*
 * Drives the editing form for a production packing bill: a header in gbUp, audit labels in panel2,
 * and a 36-column detail grid grdMain with a totals grid grdSum kept in line through oSumGrid.
 * BillOld holds the bill on screen and BillNew is rebuilt on each save. Sub_OperStatus turns
 * BillStatus (Browse, Add or Edit) into enabled toolbar buttons, an unlocked header and the
 * grdStatus flag that gates grid editing. Toolbar and menu handlers call Sub_ methods that move,
 * save or change a bill's state through the DAL object, then reload it with Sub_ShowBill. The
 * first display happens in the one-shot timer1 tick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Model;
using System.Drawing;

namespace WorkM
{
    public partial class Sc_PackUnionBill : Form
    {
        public string ModName = "3783";
        /// <summary>
        /// Used in Load as both the window title and lblCaption's text.
        /// </summary>
        public string ModCaption = "生产包装单";
        /// <summary>
        /// Column indexes into grdMain, from 0 to 35. initGrid sets ColumnCount to 36, so
        /// HPriceDecimalCol is the last column. Every header, hidden flag and cell read in
        /// initGrid, Sub_SaveBill and Sub_GridKey goes through these names, so adding a column also
        /// means raising that count.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HUnitIDCol = 6;
        public const short HUnitNumberCol = 7;
        public const short HUnitNameCol = 8;
        public const short HQtyCol = 9;
        public const short HSourceIDCol = 10;
        public const short HSourceNumberCol = 11;
        public const short HSourceNameCol = 12;
        public const short HEquipIDCol = 13;
        public const short HEquipNumberCol = 14;
        public const short HEquipNameCol = 15;
        public const short HGroupIDCol = 16;
        public const short HGroupNumberCol = 17;
        public const short HGroupNameCol = 18;
        public const short HWorkerIDCol = 19;
        public const short HWorkerNumberCol = 20;
        public const short HWorkerNameCol = 21;
        public const short HScanDateCol = 22;
        public const short HBarCodeCol = 23;
        public const short HBarCode_PackCol = 24;
        public const short HCloseManCol = 25;
        public const short HCloseTypeCol = 26;
        public const short HRemarkCol = 27;
        public const short HSourceInterIDCol = 28;
        public const short HSourceEntryIDCol = 29;
        public const short HSourceBillNoCol = 30;
        public const short HSourceBillTypeCol = 31;
        public const short HRelationQtyCol = 32;
        public const short HRelationMoneyCol = 33;
        public const short HQtyDecimalCol = 34;
        public const short HPriceDecimalCol = 35;
        /// <summary>
        /// Permission keys passed to Security_Log. The check right gates both check and uncheck,
        /// the close right gates close and reopen, and the delete right gates void and undo void.
        /// </summary>
        public const string ModRightName = "Sc_PackUnionBill";      //主权限
        public const string ModRightNameEdit = "Sc_PackUnionBill_Edit";//编辑
        public const string ModRightNameCheck = "Sc_PackUnionBill_Check";//审核
        public const string ModRightNameClose = "Sc_PackUnionBill_Close";//关闭
        public const string ModRightNameDelete = "Sc_PackUnionBill_Delete";//删除
        public const string ModRightNameMoney = "Sc_PackUnionBill_Money";//金额可见
        public const string ModRightNameQty = "Sc_PackUnionBill_Qty";//数量可见
        //******** 全局变量区
        public DAL.ClsSc_PackUnionBill BillNew = new DAL.ClsSc_PackUnionBill();//表示新指针
        /// <summary>
        /// Every state action (edit, delete, check, close, void and their reversals) reads HInterID
        /// from this object's omodel, so it must point at the displayed bill. Sub_First, Sub_Last,
        /// Sub_AddBill and a successful delete replace it with a fresh object, and BillNew above is
        /// replaced at the start of each save.
        /// </summary>
        public DAL.ClsSc_PackUnionBill BillOld = new DAL.ClsSc_PackUnionBill();//表示当前显示的单据指针
        /// <summary>
        /// Set to true after each successful save, delete, check, uncheck, close, reopen, void and
        /// undo void, and also when a delete fails. Nothing in this form sets it back to false.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Written before each call to Sub_OperStatus. Sub_SaveBill reads it to choose AddBill
        /// (Add) or ModifyBill (any other value), and timer1_Tick reads it to choose between
        /// showing a bill and starting a new one.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;//单据状态
        public Int64 KeyID;
        /// <summary>
        /// While false, function keys in the grid do nothing and grid-driven checks are skipped.
        /// Only Sub_OperStatus sets it: true in Add and Edit, false in Browse.
        /// </summary>
        public Boolean grdStatus = false;//表格可不可以强制修改的，不由界面中控制的设置它只可以由以下三部分控制
        /// <summary>
        /// The grid's text editor for the cell being edited. It is captured in
        /// grdMain_EditingControlShowing, given the KeyDown hook that feeds Sub_GridKey, and
        /// released in grdMain_CellEndEdit. Sub_GridKey writes the looked-up number into it, so the
        /// text committed when editing ends matches the cells just filled.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        //***** 表格汇总
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();

        /// <summary>
        /// Only builds the controls. The grid columns are created by initGrid, which Sub_ClearBill
        /// calls.
        /// </summary>
        public Sc_PackUnionBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 清空当前窗口内容
        /// </summary>
        public void Sub_ClearBill()
        {
            // Blanks the header group through the shared helper, then resets the audit labels in
            // panel2 one by one because they sit outside gbUp. The maker label gets the current
            // user, so a new bill shows who is making it.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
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
        /// <summary>
        /// 编辑单据
        /// </summary>
        private void Sub_EditBill()
        {
            string sInfo = "";
            // ShowBill is called with BillOld's own HInterID before the checker and status tests
            // read its omodel fields. A false result stops with an error message.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示"); return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示"); return;
            }
            // HBillStatus values 0 and 1 pass; any higher value blocks editing, as does a
            // non-empty HChecker above.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示"); return;
            }
            // The shared helper can add its own refusal. Its reason comes back in sInfo and is
            // shown in front of the refusal text.
            if (DBUtility.Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许修改", "提示"); return;
            }
            // Setting Edit before Sub_OperStatus unlocks the header and grid, and it makes
            // Sub_SaveBill call ModifyBill with the existing HInterID.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            // The number stays locked during an edit. Sub_SaveBill still writes txtHBillNo into
            // HBillNo, so the stored number does not change.
            txtHBillNo.Enabled = false;
        }
        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sInfo = "";
            // Runs the same reload and the same checker, status and helper tests as Sub_EditBill
            // before asking for confirmation.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示"); return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示"); return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示"); return;
            }
            if (DBUtility.Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许删除", "提示"); return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                //此时修改
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
                {
                    // BillChange is set even when the delete fails.
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // A fresh BillOld has HInterID 0, and Sub_Next then searches from the deleted
                // bill's number still shown in txtHBillNo. If no next bill is found the ID stays 0
                // and Sub_Prev tries the other way; if that also fails, the screen is cleared.
                // Example: deleting the last of three bills moves to the second, and deleting the
                // only bill leaves a blank form in Browse.
                BillOld = new DAL.ClsSc_PackUnionBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                // Browse is set after the move, so Sub_OperStatus reads the audit labels of the
                // bill now shown, or the blank labels left by Sub_ClearBill.
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current grdMain column layout under the form's Name. FormClosing makes
            // the same call, and mrlk_Click calls DefaultGridView with the same key.
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Adding and deleting rows go through oSumGrid, which holds both grdMain and grdSum.
            // Sub_OperStatus enables both buttons only in Add and Edit.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        /// <summary>
        /// 放弃单据
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Only unsaved Add or Edit work prompts. Confirming discards the edits by reloading
            // the first bill, or by opening a new blank bill when none exists.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        private void Sc_PackUnionBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel gray line under each of the ten audit labels on panel2's surface.
            // The points are in panel2 coordinates because the labels are its children: txtHMaker
            // at (71,13), sized 98 by 15, gets a line from (71,28) to (169,28).
            Graphics oGraphics = panel2.CreateGraphics();
            Pen oPen = new Pen(Color.Gray);
            oPen.Width = 1;
            oGraphics.DrawLine(oPen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            oGraphics.DrawLine(oPen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            oGraphics.DrawLine(oPen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            oGraphics.DrawLine(oPen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            oGraphics.DrawLine(oPen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            oGraphics.DrawLine(oPen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            oGraphics.DrawLine(oPen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            oGraphics.DrawLine(oPen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            oGraphics.DrawLine(oPen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            oGraphics.DrawLine(oPen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        private void Sub_ControlLocation()
        {
        }
        private void Sc_PackUnionBill_Load(object sender, EventArgs e)
        {
            // NoCol 1 is the same index as HSnoCol. This links the grid pair that the later
            // SetSumGrid, AddRow and DelRow calls work on.
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        private void Sub_First()
        {
            // Browse is set before loading. With no bill stored, GetFirstBill fails and
            // Sub_AddBill switches to Add with a blank bill.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_PackUnionBill();
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo) == true) { Sub_ShowBill(); } else { Sub_AddBill(); }
        }
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            // Moves relative to the number in txtHBillNo through the current BillOld. Browse is
            // set before the lookup even when no previous bill exists, and in that case the screen
            // stays as it was.
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text) == true) { Sub_ShowBill(); }
        }
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            // Same as Sub_Prev in the other direction. Sub_DeleteBill relies on HInterID staying 0
            // when there is no next bill.
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text) == true) { Sub_ShowBill(); }
        }
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            // Unlike Sub_First, this has no fallback when nothing is stored: the screen stays as
            // it was.
            BillOld = new DAL.ClsSc_PackUnionBill();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo) == true) { Sub_ShowBill(); }
        }
        /// <summary>
        /// 审核单据
        /// </summary>
        private void Sub_CheckBill()
        {
            // This method and the five below follow one pattern. Security_Log runs with the
            // matching right, then the shared helper's test returns its reason in sInfo. The DAL
            // call by HInterID follows, with any failure reason in sExeReturnInfo. On success,
            // BillChange is set and Sub_ShowBill reloads the bill.
            if (Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName) == false) { return; }
            string sInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许审核", "提示"); return;
            }
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 反审核单据
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Uncheck is guarded by the same check right as Sub_CheckBill.
            if (Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName) == false) { return; }
            string sInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许反审核", "提示"); return;
            }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 关闭单据
        /// </summary>
        private void Sub_CloseBill()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName) == false) { return; }
            string sInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许关闭", "提示"); return;
            }
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 撤销关闭单据
        /// </summary>
        private void Sub_Cancel()
        {
            // Reopening a closed bill is guarded by the close right.
            if (Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName) == false) { return; }
            string sInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许恢复", "提示"); return;
            }
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 作废单据
        /// </summary>
        private void Sub_Cancelltion()
        {
            // Void and undo void are both guarded by the delete right.
            if (Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName) == false) { return; }
            string sInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许作废", "提示"); return;
            }
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 撤销作废
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName) == false) { return; }
            string sInfo = "";
            if (DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sInfo) == false)
            {
                MessageBox.Show(sInfo + "，不允许恢复正常", "提示"); return;
            }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Each toolbar handler maps onto one Sub_ method. The qt drop-down items reach the close,
        /// check and void methods through the handlers at the end of the class.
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
            Sub_SaveBill();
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
            Close();
        }
        /// <summary>
        /// Only the header group is locked or unlocked here. Grid cells are governed by grdStatus
        /// through grdMain_CellBeginEdit, and the grid colour only signals the mode.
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
        private void Sub_CopyBill()
        {
            // Copy keeps the header fields and grid rows on screen but takes a new bill number and
            // resets the audit labels. Status Add makes Sub_SaveBill insert through AddBill
            // instead of overwriting the source bill.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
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

        private void Sub_MesBill()
        {

            // Only shows a completion message.
            MessageBox.Show("已完成");
        }
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        private void xx_Click(object sender, EventArgs e)
        {
            Sub_MesBill();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this a one-shot start-up step. With Browse, the
            // current BillOld is shown; any other status starts a new bill and then re-places the
            // totals row.
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);//重设合计行位置
            }
        }

        private void Sc_PackUnionBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Status is set to Add before the grid layout is saved on close.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        #region 新增单据判断等
        private void Sub_AddBill()
        {
            // Both objects are replaced, so HInterID is 0 until AddBill assigns one.
            // Sub_OperStatus runs before Sub_ClearBill, so the header is already enabled when it
            // is blanked. The bill number is filled after the clear, so the clear does not wipe
            // it.
            BillNew = new DAL.ClsSc_PackUnionBill();
            BillOld = new DAL.ClsSc_PackUnionBill();
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // CreateBillCode receives the bill type of the new object, and any message comes back
            // in sExeReturnInfo.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        /// <summary>
        /// In Browse, the choice reads the audit labels, so they must already hold the displayed
        /// bill's values. No checker allows check. A checker with no close man allows uncheck and
        /// shows Checked.jpg. A checker with a close man blocks both and shows Closed.jpg. A
        /// non-empty delete man then overrides all of these with Deleted.jpg.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.Browse:
                    {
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
                        if (txtHChecker.Text.Trim() == "")//未审核单据处理
                        {
                            sh.Enabled = true;
                            qsh.Enabled = false;
                            xg.Enabled = true;
                            sc.Enabled = true;
                            pic1.Visible = false;
                            pic1.Image = null;
                        }
                        else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")//审核单据处理
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // Image.FromFile throws when the file under AppPath/Pic is missing,
                            // and the file stays open while pic1 holds the image.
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
                        if (txtHDeleteMan.Text.Trim() != "")
                        {//单据作废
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
                        //***** <单据显示区> 非编辑状态下处理
                        Sub_LrtextStatus(false);
                        // Browse turns off both grid editing and the grid function keys.
                        grdStatus = false;
                        //***** </单据显示区> 非编辑状态下处理
                        break;
                    }
                // Add and Edit enable the same controls. Row and save buttons are on; navigation,
                // check, copy and preview are off; the header is unlocked and grdStatus is true.
                case Pub_Class.ClsPub.Enum_BillStatus.Add:
                    {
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
                    }
                case Pub_Class.ClsPub.Enum_BillStatus.Edit:
                    {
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
                    }
                case Pub_Class.ClsPub.Enum_BillStatus.None:
                    {
                        // None leaves every control as it was.
                        break;
                    }
            }
        }
        private Boolean Sub_AllowSave()
        {
            // The product is judged by the Tag, not the text. The Tag holds the item ID set by
            // cmdHMaterID_Click and is reset to "0" when the box is emptied, so a code typed
            // without the lookup button leaves the Tag at its earlier value.
            if (Pub_Class.ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }
            //单据号查重
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID) == true)
            {
                // The duplicate test gets the trimmed number, the status and BillOld's HInterID.
                // That ID is 0 after Sub_AddBill and the source bill's ID after a copy.
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            //行数据判断
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                // Rows are not rejected here. Sub_SaveBill leaves out rows whose material ID is 0.
                if (IsNullRow(i) == false)
                {
                    break;
                }
            }
            return true;
        }
        #endregion

        #region 单据保存
        private bool Sub_SaveBill()
        {
            //******** 设置存储参数
            Model.ClsSc_PackUnionBillSub sModel = new Model.ClsSc_PackUnionBillSub();//表示新明细指针
            // A fresh BillNew is built for each attempt, while BillOld keeps the bill being
            // edited.
            BillNew = new DAL.ClsSc_PackUnionBill();//表示新指针
            lblCaption.Focus();//修改后触发控件事件
            // Validation runs before anything is copied from the screen. A failure returns false
            // with BillStatus unchanged, so the form stays in Add or Edit.
            if (Sub_AllowSave() == false)
                return false;
            //********
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                // Edit keeps the stored key, so ModifyBill updates that bill. In Add, HInterID
                // stays as the fresh object's.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Copy)
            {
                // Copy status, like Edit, keeps the old key and goes through ModifyBill because it
                // is not Add. Sub_CopyBill sets Add, not Copy.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            //**** 主表赋值
            int iYear = 0;
            int iPeriod = 0;
            string strInfo = "";
            // The helper derives year and period from the bill date and can reject the date, with
            // its reason in strInfo. This test comes after Sub_AllowSave, so a bad date is
            // reported only once the product and number pass.
            if (DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref iYear, ref iPeriod, ref strInfo) == false)
            {
                MessageBox.Show(strInfo, "提示");
                return false;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HICMOBillNo = txtHICMOBillNo.Text.Trim();
            // IDs come from the Tags through ToString. InitializeComponent sets both Tags to "0",
            // and each TextChanged handler resets its Tag to "0" when the box is emptied.
            BillNew.omodel.HMaterID = Pub_Class.ClsPub.isLong(txtHMaterID.Tag.ToString());
            BillNew.omodel.HUnitID = Pub_Class.ClsPub.isLong(txtHUnitID.Tag.ToString());
            BillNew.omodel.HBarCode_Pack = txtHBarCode_Pack.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            //******* 明细表赋值
            BillNew.DetailColl = new System.Collections.Generic.List<ClsSc_PackUnionBillSub>();
            // Only rows with a non-zero material ID become detail entries. HEntryID is the grid
            // row index, not a count: with material in rows 0 and 2 and row 1 empty, two entries
            // are saved with HEntryID 0 and 2.
            for (int iRow = 0; iRow <= grdMain.RowCount - 1; iRow++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value) != 0)
                {
                    sModel = new ClsSc_PackUnionBillSub();
                    sModel.HEntryID = iRow;
                    // Only ID columns are stored. The number and name columns of each lookup are
                    // display copies filled by Sub_GridKey.
                    sModel.HMaterID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value);
                    sModel.HUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HUnitIDCol].Value);
                    sModel.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[iRow].Cells[HQtyCol].Value);
                    sModel.HSourceID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceIDCol].Value);
                    sModel.HEquipID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HEquipIDCol].Value);
                    sModel.HGroupID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HGroupIDCol].Value);
                    sModel.HWorkerID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HWorkerIDCol].Value);
                    sModel.HScanDate = Pub_Class.ClsPub.isDate(grdMain.Rows[iRow].Cells[HScanDateCol].Value);
                    sModel.HBarCode = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HBarCodeCol].Value);
                    sModel.HBarCode_Pack = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HBarCode_PackCol].Value);
                    sModel.HRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HRemarkCol].Value);
                    sModel.HCloseMan = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HCloseManCol].Value);
                    sModel.HCloseType = Pub_Class.ClsPub.isBool(grdMain.Rows[iRow].Cells[HCloseTypeCol].Value);
                    sModel.HSourceInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceInterIDCol].Value);
                    sModel.HSourceEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceEntryIDCol].Value);
                    sModel.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HSourceBillTypeCol].Value);
                    sModel.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HSourceBillNoCol].Value);
                    sModel.HRelationQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[iRow].Cells[HRelationQtyCol].Value);
                    sModel.HRelationMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[iRow].Cells[HRelationMoneyCol].Value);
                    BillNew.DetailColl.Add(sModel);
                }
            }
            bool bResult;
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                // AddBill inserts; every other status updates the bill with BillNew's HInterID.
                // Either way, the failure reason arrives in sExeReturnInfo.
                bResult = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                bResult = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            if (bResult == true)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
                {
                    // The new key is read from BillNew after AddBill and copied into BillOld
                    // before Sub_ShowBill, which runs while BillStatus is still Add. Browse is set
                    // only afterwards, and Sub_OperStatus then reads the reloaded labels.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                {
                    // Edit returns to Browse without reloading, so the screen keeps what was
                    // typed.
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                }
                Sub_OperStatus();
                return true;
            }
            // The failure path keeps BillStatus, so the form stays editable and the same data can
            // be saved again.
            MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示"); return false;
        }
        #endregion

        #region 表格结构初始化
        private void initGrid()
        {
            // The count must be set before initGridFst and before any Columns access; 36 covers
            // indexes 0 to HPriceDecimalCol (35). initGridFst also receives the form Name, the key
            // under which SaveGrid stores the layout.
            grdMain.ColumnCount = 36;
            DBUtility.Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);
            //******* 表格列头内容
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HUnitIDCol].HeaderText = "单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "单位名称";
            grdMain.Columns[HQtyCol].HeaderText = "数量";
            grdMain.Columns[HSourceIDCol].HeaderText = "生产资源ID";
            grdMain.Columns[HSourceNumberCol].HeaderText = "生产资源代码";
            grdMain.Columns[HSourceNameCol].HeaderText = "生产资源名称";
            grdMain.Columns[HEquipIDCol].HeaderText = "生产设备ID";
            grdMain.Columns[HEquipNumberCol].HeaderText = "生产设备代码";
            grdMain.Columns[HEquipNameCol].HeaderText = "生产设备名称";
            grdMain.Columns[HGroupIDCol].HeaderText = "生产班组ID";
            grdMain.Columns[HGroupNumberCol].HeaderText = "生产班组代码";
            grdMain.Columns[HGroupNameCol].HeaderText = "生产班组名称";
            grdMain.Columns[HWorkerIDCol].HeaderText = "操作工ID";
            grdMain.Columns[HWorkerNumberCol].HeaderText = "操作工代码";
            grdMain.Columns[HWorkerNameCol].HeaderText = "操作工名称";
            grdMain.Columns[HScanDateCol].HeaderText = "扫描时间";
            grdMain.Columns[HBarCodeCol].HeaderText = "条形码";
            grdMain.Columns[HBarCode_PackCol].HeaderText = "产品条码";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭";
            grdMain.Columns[HCloseTypeCol].HeaderText = "关闭类型";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            //******* 表格列是否可见
            grdMain.Columns[HTagCol].Visible = false;//选择
            grdMain.Columns[HCloseManCol].Visible = false;//行关闭
            grdMain.Columns[HCloseTypeCol].Visible = false;//关闭类型
            //******* 表格列数字类隐藏列
            grdMain.Columns[HMaterIDCol].Visible = false;//物料内码
            grdMain.Columns[HUnitIDCol].Visible = false;//单位内码
            grdMain.Columns[HSourceIDCol].Visible = false;//生产资源内码
            grdMain.Columns[HEquipIDCol].Visible = false;//生产设备内码
            grdMain.Columns[HGroupIDCol].Visible = false;//生产班组内码
            grdMain.Columns[HWorkerIDCol].Visible = false;//操作工内码
            grdMain.Columns[HQtyDecimalCol].Visible = false;//数量小数位数
            grdMain.Columns[HPriceDecimalCol].Visible = false;//单价小数位数
            // As lists the column indexes handed to initGridLast. With the constants above it
            // reads "3,9,7,11,14,17,20,22,24,23,27": material number, quantity, unit number,
            // source number, equipment number, group number, worker number, scan date,
            // HBarCode_Pack, HBarCode and remark. Ab is passed as an empty list.
            string As = HMaterNumberCol.ToString() + "," + HQtyCol.ToString() + "," + HUnitNumberCol.ToString() + "," + HSourceNumberCol.ToString() + "," + HEquipNumberCol.ToString() + "," + HGroupNumberCol.ToString() + "," + HWorkerNumberCol.ToString() + "," + HScanDateCol.ToString() + "," + HBarCode_PackCol.ToString() + "," + HBarCodeCol.ToString() + "," + HRemarkCol.ToString();
            string Ab = "";
            string[] tmpA = As.Split(Convert.ToChar(","));
            string[] tmpB = Ab.Split(Convert.ToChar(","));
            DBUtility.Xt_BaseBillFun.initGridLast(As, Ab, oSumGrid);
        }
        #endregion

        #region 行小计
        private void RowCount(int sRow, int sTag)
        {
            // Only tag 0 is handled. The quantity and the row's HQtyDecimalCol value go to the
            // two-argument isDoule, and the result replaces the quantity. grdMain_CellEndEdit
            // calls this with 0 after any cell edit, whatever the column.
            if (sTag == 0)//数量小数
            {
                grdMain.Rows[sRow].Cells[HQtyCol].Value = Pub_Class.ClsPub.isDoule(Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value), Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
            }
        }
        #endregion

        #region  表格CheckGridCell
        /// <summary>
        /// 表格输入检查：进入CELL
        /// </summary>
        /// <param name="oCell"></param>
        /// <returns></returns>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;

            // Always returns true. Its one effect is clearing oSumGrid.EditStatus, the flag
            // Sub_GridKey sets to true.
            oSumGrid.EditStatus = false;
            return true;
        }
        #endregion

        #region 表格行判断
        /// <summary>
        /// 行数据判断
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private Boolean CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            // Always returns true, so the failure branch in grdMain_CellLeave does not run.
            return true;
        }
        #endregion

        #region 表格录入前处理
        /// <summary>
        /// 表格功能键 F6 F7
        /// </summary>
        /// <param name="sKeyCode"></param>
        /// <param name="sRow"></param>
        /// <param name="sCol"></param>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // A lookup view for each kind of reference is created on every key press, before the
            // grdStatus test, though at most one is used.
            DAL.ClsIF_Mould_View Material = new DAL.ClsIF_Mould_View();
            DAL.ClsGy_Unit_View Unit = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_Source_View Source = new DAL.ClsGy_Source_View();
            DAL.ClsGy_EquipMent_View oEquipment = new DAL.ClsGy_EquipMent_View();
            DAL.ClsGy_Group_View oGroup = new DAL.ClsGy_Group_View();
            DAL.ClsGy_Employee_View oEmployee = new DAL.ClsGy_Employee_View();
            // Function keys do nothing unless the bill is in Add or Edit.
            if (grdStatus == false) return;
            oSumGrid.EditStatus = true;
            // sKeyCode is the KeyValue of the key pressed in the editing control. F7 on one of the
            // six number columns opens that column's lookup; any other column or key does nothing,
            // and F6 has no action.
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    {
                        switch (sCol)
                        {
                            case HMaterNumberCol:
                                Material.WherePart = "";
                                // On a successful lookup the row gets the ID (as a string),
                                // number, name and model, and the editor text is set to the
                                // number. A failed or cancelled lookup sets the ID to 0 and blanks
                                // the rest, so Sub_SaveBill then skips the row.
                                if (Material.RefreshView())
                                {
                                    grdMain.Rows[sRow].Cells[HMaterIDCol].Value = Material.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = Material.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HMaterNameCol].Value = Material.omodel.HName;
                                    grdMain.Rows[sRow].Cells[HMaterModelCol].Value = Material.omodel.HModel;
                                    EditingControl.Text = Material.oModel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                                }
                                break;
                            case HUnitNumberCol:
                                Unit.WherePart = "";
                                // Same pattern for the unit. A failed lookup zeroes the unit ID,
                                // but the row is still saved if it has a material.
                                if (Unit.RefreshView())
                                {
                                    grdMain.Rows[sRow].Cells[HUnitIDCol].Value = Unit.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = Unit.oModel.HNumber;
                                    grdMain.Rows[sRow].Cells[HUnitNameCol].Value = Unit.oModel.HName;
                                    EditingControl.Text = Unit.oModel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                                }
                                break;
                            case HSourceNumberCol:
                                Source.WherePart = "";
                                if (Source.RefreshView())
                                {
                                    grdMain.Rows[sRow].Cells[HSourceIDCol].Value = Source.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = Source.oModel.HNumber;
                                    grdMain.Rows[sRow].Cells[HSourceNameCol].Value = Source.oModel.HName;
                                    EditingControl.Text = Source.oModel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HSourceIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";
                                }
                                break;
                            case HEquipNumberCol:
                                oEquipment.WherePart = "";
                                if (oEquipment.RefreshView())
                                {
                                    grdMain.Rows[sRow].Cells[HEquipIDCol].Value = oEquipment.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HEquipNumberCol].Value = oEquipment.oModel.HNumber;
                                    grdMain.Rows[sRow].Cells[HEquipNameCol].Value = oEquipment.oModel.HName;
                                    EditingControl.Text = oEquipment.oModel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HEquipIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HEquipNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HEquipNameCol].Value = "";
                                }
                                break;
                            case HGroupNumberCol:
                                oGroup.WherePart = "";
                                if (oGroup.RefreshView())
                                {
                                    grdMain.Rows[sRow].Cells[HGroupIDCol].Value = oGroup.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = oGroup.oModel.HNumber;
                                    grdMain.Rows[sRow].Cells[HGroupNameCol].Value = oGroup.oModel.HName;
                                    EditingControl.Text = oGroup.oModel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HGroupIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                                }
                                break;
                            case HWorkerNumberCol:
                                oEmployee.WherePart = "";
                                if (oEmployee.RefreshView())
                                {
                                    grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = oEmployee.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = oEmployee.oModel.HNumber;
                                    grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = oEmployee.oModel.HName;
                                    EditingControl.Text = oEmployee.oModel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = "";
                                }
                                break;
                        }
                        break;
                    }
                case (int)Keys.F6:
                    {
                        break;
                    }
            }
        }
        #endregion

        #region  
        private Boolean IsNullRow(int Row)
        {
            return true;
        }
        #endregion
        #region 表格 CellBeginEdit
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int icol = this.grdMain.CurrentCell.ColumnIndex;
            // When AllowEdit returns true the edit is cancelled, which keeps the grid read-only
            // outside Add and Edit and on columns the helper excludes.
            if (DBUtility.Xt_BaseBillFun.AllowEdit(this.grdStatus, this.oSumGrid, icol) == true)
            {
                e.Cancel = true;
                return;
            }
        }
        #endregion

        #region 表格滚动
        private void grdMain_Scroll(object sender, ScrollEventArgs e)//用手滑动滚动条时触发
        {
            // Realigns the totals row with grdMain after a scroll, then calls DisplayCurRow on
            // oSumGrid.
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);//重设合计行位置
            this.oSumGrid.DisplayCurRow();
        }
        #endregion

        #region 表格中 CellEndEdit
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // When editing ends, the totals are realigned first, then the quantity rule is applied
            // to the edited row, then the editor is unhooked and dropped.
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);//重设合计行位置
            RowCount(e.RowIndex, 0);//行小计
            if (EditingControl != null)
            {
                // DataGridView reuses its text editing control from cell to cell. Without this
                // removal, each new edit would add another KeyDown handler, and one key press
                // would run Sub_GridKey several times.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        #endregion

        #region 表格 Leave 事件
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing is checked while the bill is only browsed. oSumGrid.OldCell gives the row
            // being left.
            if (grdStatus == false) return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            if (CheckGridRow(this.oSumGrid.OldCell.Row) == false)
            {
            }
        }
        #endregion
        #region 表格控件中 ColumnWidthChanged 事件
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column width changes shift the grid, so the totals row is realigned each time.
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }
        #endregion
        #region 表格控件中 EditingControlShowing 事件
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text editors are hooked; any other editor type gets no lookup.
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // CurrentRow and CurrentCell are those of the cell being edited, since this handler is
            // attached only while an editor is shown.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        #endregion
        #region 其他控件事件
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            // A wider or narrower row header shifts every column, so the totals row is realigned.
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }
       
        #endregion


        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Mould_View Material = new DAL.ClsIF_Mould_View();
            // On success, Text is set before Tag; TextChanged sees non-empty text and leaves the
            // Tag, which is then set to the item ID. On failure, the emptied text makes
            // TextChanged reset the Tag to "0", so Sub_AllowSave then rejects the bill.
            if (Material.RefreshView())
            {
                txtHMaterID.Text = Material.omodel.HNumber;
                txtHMaterID.Tag = Material.omodel.HItemID.ToString();
                txtHMaterName.Text = Material.omodel.HName;
                txtHMaterModel.Text = Material.omodel.HModel;
            }
            else
            {
                txtHMaterID.Text = "";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            // Only an emptied box resets the Tag, name and model. Any other text typed by hand
            // keeps the Tag from the last lookup, and that Tag is what Sub_SaveBill stores.
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            // The shared selector fills txtHUnitID. Sub_SaveBill reads the unit from the box's
            // Tag, not its text.
            BLL.ClsBaseSelect.SetTextByUnit(txtHUnitID);
        }

        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            if (txtHUnitID.Text.Trim() == "")
            {
                // An emptied unit box saves as unit 0. Unlike the product, a zero unit is not
                // rejected by Sub_AllowSave.
                txtHUnitID.Tag = "0";
            }
        }

        /// <summary>
        /// These handlers are wired to the qt drop-down items toolStripMenuItem2 to
        /// toolStripMenuItem8. Each runs the same Sub_ method as the matching state action.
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
        //隐藏列设置
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal and keyed by the form's Name, the same key used for the saved
            // column layout. HideGridView is called with that key and AppPath after the dialog
            // closes.
            BLL.Gy_GridView_Hide frm = new BLL.Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }
    }
}
