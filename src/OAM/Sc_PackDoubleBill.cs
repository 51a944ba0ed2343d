/*
 * Edits one production pack bill: a header (bill number, date, product, unit, task order, old and
 * new box barcodes, remark) and a grid of entry rows. BillOld holds the bill on screen and its
 * HInterID, while BillNew is rebuilt from the controls on every save. BillStatus (Browse, Add or
 * Edit) drives the screen: Sub_OperStatus enables buttons and the header from it and sets
 * grdStatus, which gates grid lookups. Toolbar handlers call Sub_* methods that check a right, ask
 * Xt_BaseBillFun whether the action is allowed, call the bill object, then reload through
 * Sub_ShowBill. timer1 fires once after the form loads to show a bill or start a new one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using grproLib;
using System.Collections.Generic;
using BLL;
using DAL;
using DBUtility;
using Model;
using Pub_Class;

namespace OAM
{
    public partial class Sc_PackDoubleBill : Form
    {
        /// <summary>
        /// Grid column indices, from 0 to 30. initGrid sets ColumnCount to 31, which is
        /// HCloseTypeCol + 1, so a new column must be added here and counted there. Sub_ShowBill
        /// writes "*" into HTagCol for each row it loads.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HEntryIDCol = 2;
        public const short HMaterIDCol = 3;
        public const short HMaterNumberCol = 4;
        public const short HMaterNameCol = 5;
        public const short HUnitIDCol = 6;
        public const short HUnitNameCol = 7;
        public const short HQtyCol = 8;
        public const short HSourceIDCol = 9;
        public const short HSourceNameCol = 10;
        public const short HEquipIDCol = 11;
        public const short HEquipNameCol = 12;
        public const short HGroupIDCol = 13;
        public const short HGroupNameCol = 14;
        public const short HWorkerIDCol = 15;
        public const short HWorkerNameCol = 16;
        public const short HScanDateCol = 17;
        public const short HBarCodeCol = 18;
        public const short HBarCode_PackCol = 19;
        public const short HBarCode_PackNewCol = 20;
        public const short HRemarkCol = 21;
        /// <summary>
        /// The source, relation and close columns are hidden from lookups but are still copied into
        /// each entry by Sub_SaveBill and refilled by Sub_ShowBill.
        /// </summary>
        public const short HSourceInterIDCol = 22;
        public const short HSourceEntryIDCol = 23;
        public const short HSourceBillNoCol = 24;
        public const short HSourceBillTypeCol = 25;
        public const short HRelationQtyCol = 26;
        public const short HRelationMoneyCol = 27;
        public const short HCloseManCol = 28;
        public const short HEntryCloseDateCol = 29;
        public const short HCloseTypeCol = 30;
        /// <summary>
        /// Passed as sBillName to Gy_OpenTmp by set, yl and dy, so every print template choice is
        /// filed under this value.
        /// </summary>
        public const string ModName = "3785";
        /// <summary>
        /// Also assigned to the form's Name in InitializeComponent, so SaveGrid, DefaultGridView
        /// and initGridFst all store and read column layout under this key through this.Name.
        /// </summary>
        public const string ModRightName = "Sc_PackDoubleBill";
        /// <summary>
        /// Checked by both Sub_EditBill and Sub_DeleteBill, so one right governs changing and
        /// removing a bill.
        /// </summary>
        public const string ModRightNameEdit = "Sc_PackDoubleBill_Edit";
        /// <summary>
        /// Shared by Sub_CheckBill and Sub_AbandonCheck.
        /// </summary>
        public const string ModRightNameCheck = "Sc_PackDoubleBill_Check";
        /// <summary>
        /// Shared by Sub_CloseBill and Sub_Cancel, so closing and restoring need the same right.
        /// </summary>
        public const string ModRightNameClose = "Sc_PackDoubleBill_Close";
        /// <summary>
        /// Checked by Sub_Cancelltion and Sub_AbandonCancelltion (void and back to normal), not by
        /// Sub_DeleteBill.
        /// </summary>
        public const string ModRightNameDelete = "Sc_PackDoubleBill_Delete";
        public const string ModRightNameMoney = "Sc_PackDoubleBill_Money";
        public const string ModRightNameQty = "Sc_PackDoubleBill_Qty";
        /// <summary>
        /// Copied into the window text and lblCaption in Load, replacing the designer's captions,
        /// and sent as sBillModel to the template dialog.
        /// </summary>
        public string ModCaption = "生产分包单";
        /// <summary>
        /// Replaced by a new instance in Sub_AddBill and at the start of each Sub_SaveBill. Its
        /// BillType feeds CreateBillCode, and IsExistBillNo is called on it.
        /// </summary>
        public ClsSc_PackDoubleBill BillNew = new ClsSc_PackDoubleBill();
        /// <summary>
        /// The bill shown on screen. Every action uses omodel.HInterID as its key. Sub_DeleteBill
        /// tests HInterID == 0 after replacing it to see whether navigation found a bill.
        /// </summary>
        public ClsSc_PackDoubleBill BillOld = new ClsSc_PackDoubleBill();
        /// <summary>
        /// Set to true after check, abandon check, close, restore, void, back to normal and save
        /// succeed, and after any delete attempt, whether it succeeds or fails.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Nothing in Load sets it. timer1_Tick reads it on the first tick: Browse shows BillOld,
        /// and any other value starts a new bill. Because it is public, it can be set before the
        /// form is shown.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID = 0;
        /// <summary>
        /// True only in Add and Edit. Sub_GridKey, grdMain_CellLeave and AllowEdit read it, so in
        /// Browse the grid does not run lookups or row checks.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// Ties grdMain to the grdSum totals row. Load links both grids, and the add row, delete
        /// row, sum and edit helpers all go through it.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// One calendar dialog reused for every F7 press in the scan date column, so it keeps its
        /// last state between uses.
        /// </summary>
        private FrmMonthCalendar oSelectDate = new FrmMonthCalendar();
        /// <summary>
        /// Stays null until yl or dy runs Sub_SetReport. Each print or preview builds a new
        /// instance.
        /// </summary>
        private GridppReport Report;

        /// <summary>
        /// Only builds the controls. Bill data waits for Load and the first timer1 tick.
        /// </summary>
        public Sc_PackDoubleBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the screen for a blank bill. The header group is cleared through Xt_BaseBillFun,
        /// the audit labels are emptied, and initGrid reapplies the column setup. Sub_ShowBill
        /// calls it before refilling, so old values never stay beside loaded ones.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            // The current user is shown as maker for a new bill. Sub_ShowBill overwrites this with
            // the stored maker.
            this.txtHMaker.Text = ClsPub.CurUserName;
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

        /// <summary>
        /// Runs the gates in order: edit right, reload from the database, not checked, HBillStatus
        /// not above 1, then Fun_AllowEditBill. Only if all pass does the form enter Edit. Any
        /// failure shows a message and leaves the form in Browse.
        /// </summary>
        private void Sub_EditBill()
        {
            if (ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string tmpMessage = "";
            // Reloads by HInterID so the checks below use the stored state, not what the screen
            // showed earlier; a check made elsewhere in the meantime is caught here.
            if (this.BillOld.ShowBill(Convert.ToInt64(BillOld.omodel.HInterID), ref tmpMessage) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A non-empty HChecker means the bill has been checked, so it cannot be changed.
            if (this.BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Status 0 or 1 may be edited; any higher value blocks editing.
            if (this.BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (Xt_BaseBillFun.Fun_AllowEditBill(this.BillOld, ref tmpMessage) == false)
            {
                MessageBox.Show(tmpMessage + "，不允许修改", "提示");
                return;
            }
            // Set the status before Sub_OperStatus, because that method reads it to enable save
            // and abandon and the header group.
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            this.Sub_OperStatus();
            // Display only. Sub_SaveBill does not read this label.
            this.txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number is locked in Edit, so the number checked and saved is the stored
            // one.
            this.txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Uses the same gates as Sub_EditBill (the edit right, a reload, not checked, HBillStatus
        /// at most 1, then Fun_AllowDeleteBill) and adds an OK or Cancel confirmation before
        /// DeleteBill runs.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sMessage = "";
            if (ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }

            if (this.BillOld.ShowBill(Convert.ToInt64(BillOld.omodel.HInterID), ref sMessage) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (this.BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            if (this.BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }
            if (Xt_BaseBillFun.Fun_AllowDeleteBill(this.BillOld, ref sMessage) == false)
            {
                MessageBox.Show(sMessage + "，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (this.BillOld.DeleteBill(Convert.ToInt64(BillOld.omodel.HInterID), ref ClsPub.sExeReturnInfo) == false)
                {
                    this.BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    this.BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // After a delete, BillOld is replaced and Sub_Next searches from the deleted
                    // number still in txtHBillNo. For bills A, B and C, deleting B shows C.
                    // Deleting C finds no next bill, so Sub_Prev shows B.
                    this.BillOld = new ClsSc_PackDoubleBill();
                    this.Sub_Next();
                    if (this.BillOld.omodel.HInterID == 0)
                    {
                        this.Sub_Prev();
                    }
                    if (this.BillOld.omodel.HInterID == 0)
                    {
                        // When no bill remains either way, the form is blanked but stays in
                        // Browse, not Add.
                        this.Sub_ClearBill();
                    }
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    this.Sub_OperStatus();
                }
            }
        }

        /// <summary>
        /// Saves grdMain's column widths under the form's Name. FormClosing also does this on every
        /// close.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// Adding and deleting rows both go through oSumGrid, so the totals row stays linked to
        /// grdMain.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(this.oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(this.oSumGrid);
        }

        /// <summary>
        /// Restores the default column layout stored for this form's Name.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        /// <summary>
        /// Only acts in Add or Edit, after the user confirms. The form then reloads the first bill,
        /// not the bill that was being edited. With no bills at all, Sub_First starts a new one.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add || (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.Sub_First();
                }
            }
        }

        /// <summary>
        /// Draws a gray underline below each of the ten audit labels on panel2, from Left to Left +
        /// Width at Top + Height. For txtHMaker at (104, 14), size 98×15, the line runs from (104,
        /// 29) to (202, 29).
        /// </summary>
        private void Sc_PackDoubleBill_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics g = this.panel2.CreateGraphics();
            System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Gray);
            myPen.Width = 1;
            g.DrawLine(myPen, new System.Drawing.Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new System.Drawing.Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            g.DrawLine(myPen, new System.Drawing.Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new System.Drawing.Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            g.DrawLine(myPen, new System.Drawing.Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new System.Drawing.Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            g.DrawLine(myPen, new System.Drawing.Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new System.Drawing.Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            g.DrawLine(myPen, new System.Drawing.Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new System.Drawing.Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            g.DrawLine(myPen, new System.Drawing.Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new System.Drawing.Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            g.DrawLine(myPen, new System.Drawing.Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new System.Drawing.Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            g.DrawLine(myPen, new System.Drawing.Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new System.Drawing.Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            g.DrawLine(myPen, new System.Drawing.Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new System.Drawing.Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            g.DrawLine(myPen, new System.Drawing.Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new System.Drawing.Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));

        }

        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Links the sum helper to both grids before timer1's first tick loads data. NoCol is set
        /// to 1, the same index as HSnoCol.
        /// </summary>
        private void Sc_PackDoubleBill_Load(object sender, EventArgs e)
        {
            this.oSumGrid.NoCol = 1;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            // Replaces the designer's captions with ModCaption.
            this.Text = this.ModCaption;
            this.lblCaption.Text = this.ModCaption;
        }

        /// <summary>
        /// Sets Browse first so that Sub_OperStatus, called inside Sub_ShowBill, configures browse
        /// buttons. BillOld is replaced before GetFirstBill. If no bill exists, the form falls back
        /// to Sub_AddBill, so an empty table opens ready for a new bill.
        /// </summary>
        private void Sub_First()
        {
            //翻页
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            this.BillOld = new ClsSc_PackDoubleBill();
            if (this.BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo) == true)
            {
                this.Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        /// <summary>
        /// Keeps the current BillOld and searches from the number in txtHBillNo. When no earlier
        /// bill exists, the form keeps its content and Sub_OperStatus is not called.
        /// </summary>
        private void Sub_Prev()
        {
            //翻页
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (this.BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text) == true)
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// Searches forward from the number in txtHBillNo. Sub_DeleteBill depends on this to step
        /// away from a deleted bill.
        /// </summary>
        private void Sub_Next()
        {
            //翻页
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (this.BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text) == true)
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// Starts from a fresh BillOld like Sub_First. When nothing is found, no new bill is
        /// started, unlike in Sub_First.
        /// </summary>
        private void Sub_Last()
        {
            //翻页
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            this.BillOld = new ClsSc_PackDoubleBill();
            if (this.BillOld.GetLastBill(ref ClsPub.sExeReturnInfo) == true)
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// Follows the pattern shared by check, abandon check, close, restore, void and back to
        /// normal: check the right, ask the matching Fun_Allow* helper, call the bill method with
        /// HInterID, then reload through Sub_ShowBill. The reload fills txtHChecker, which
        /// Sub_OperStatus reads to switch the buttons.
        /// </summary>
        private void Sub_CheckBill()
        {
            string tmpMessage = "";
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }

            if (Xt_BaseBillFun.Fun_AllowCheckBill(this.BillOld, ref tmpMessage) == false)
            {
                MessageBox.Show(tmpMessage + "，不允许审核", "提示");
                return;
            }
            if (this.BillOld.CheckBill(Convert.ToInt64(BillOld.omodel.HInterID), ref ClsPub.sExeReturnInfo) == true)
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// On success the reload clears the checker label, so Sub_OperStatus enables editing again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            string tmpMessage = "";
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }

            if (Xt_BaseBillFun.Fun_AllowAbandonCheckBill(this.BillOld, ref tmpMessage) == false)
            {
                MessageBox.Show(tmpMessage + "，不允许反审核", "提示");
                return;
            }
            if (this.BillOld.AbandonCheck(Convert.ToInt64(BillOld.omodel.HInterID), ref ClsPub.sExeReturnInfo) == true)
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// A successful close fills txtHCloseMan on reload, which moves Sub_OperStatus into its
        /// closed branch.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string tmpMessage = "";
            if (Xt_BaseBillFun.Fun_AllowCloseBill(this.BillOld, ref tmpMessage) == false)
            {
                MessageBox.Show(tmpMessage + "，不允许关闭", "提示");
                return;
            }
            if (this.BillOld.CloseBill(Convert.ToInt64(BillOld.omodel.HInterID), ref ClsPub.sExeReturnInfo) == true)
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Restores a closed bill. It is checked against ModRightNameClose, the same right as
        /// closing.
        /// </summary>
        private void Sub_Cancel()
        {
            if (Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string tmpMessage = "";
            if (Xt_BaseBillFun.Fun_AllowCancelBill(this.BillOld, ref tmpMessage) == false)
            {
                MessageBox.Show(tmpMessage + "，不允许恢复", "提示");
                return;
            }
            if (this.BillOld.CancelClose(Convert.ToInt64(BillOld.omodel.HInterID), ref ClsPub.sExeReturnInfo) == true)
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Voids the bill under ModRightNameDelete. After the reload txtHDeleteMan is filled, and
        /// Sub_OperStatus disables all editing buttons.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string tmpMessage = "";
            if (Xt_BaseBillFun.Fun_AllowCancelltionBill(this.BillOld, ref tmpMessage) == false)
            {
                MessageBox.Show(tmpMessage + "，不允许作废", "提示");
                return;
            }
            if (this.BillOld.Cancelltion(Convert.ToInt64(BillOld.omodel.HInterID), ref ClsPub.sExeReturnInfo) == true)
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Returns a voided bill to normal, under the same right as voiding.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string tmpMessage = "";
            if (Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(this.BillOld, ref tmpMessage) == false)
            {
                MessageBox.Show(tmpMessage + "，不允许恢复正常", "提示");
                return;
            }
            if (this.BillOld.AbandonCancelltion(Convert.ToInt64(BillOld.omodel.HInterID), ref ClsPub.sExeReturnInfo) == true)
            {
                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Each toolbar click handler below calls one Sub_* method. Whether a button can be clicked
        /// is decided only in Sub_OperStatus.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            this.Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {
            this.Sub_EditBill();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            this.Sub_DeleteBill();
        }

        private void bc_Click(object sender, EventArgs e)
        {
            this.Sub_SaveBill();
        }

        private void fq_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void gb_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void hf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void zf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, EventArgs e)
        {
            this.Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)
        {
            this.Sub_Prev();
        }

        private void xyz_Click(object sender, EventArgs e)
        {
            this.Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)
        {
            this.Sub_Last();
        }

        /// <summary>
        /// Closing raises FormClosing, which saves the column widths.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Toggles only the header group and the grid's background color. Grid editing is governed
        /// by grdStatus through grdMain_CellBeginEdit and Sub_GridKey.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled == true)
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

        /// <summary>
        /// Keeps the header and grid values of the bill on screen but switches to Add with a fresh
        /// bill number, so saving creates a new record. Sub_OperStatus runs first because it
        /// enables gbUp. Focus on txtHBillNo only takes effect once the control is enabled.
        /// </summary>
        private void Sub_CopyBill()
        {
            //复制
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            this.Sub_OperStatus();
            // A new number is drawn for BillNew's BillType. The user may overwrite it, and
            // Sub_AllowSave checks it for duplicates.
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
        }

        private void fz_Click(object sender, EventArgs e)
        {
            this.Sub_CopyBill();
        }

        /// <summary>
        /// Turns itself off first so it runs only once, after the form has been shown. Browse
        /// reloads BillOld by its HInterID. Any other status starts a blank bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.Sub_ControlLocation();
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
            }
        }

        private void Sc_PackDoubleBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The status is set to Add while closing, just before the column widths are
            // saved.
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            // Widths are saved on every close, including after an unsaved Add or Edit.
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// Replaces both bill objects, so BillOld's HInterID is reset for the duplicate number
        /// check. Sub_OperStatus runs before Sub_ClearBill and the Focus call so that gbUp is
        /// already enabled. The maker label is then set by Sub_ClearBill.
        /// </summary>
        private void Sub_AddBill()
        {
            this.BillNew = new ClsSc_PackDoubleBill();
            this.BillOld = new ClsSc_PackDoubleBill();
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            this.Sub_OperStatus();
            this.Sub_ClearBill();
            // The generated number is editable and is checked for uniqueness only when saving.
            this.txtHBillNo.Text =  ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }

        /// <summary>
        /// Sets buttons, the header, the stamp picture and grdStatus from BillStatus. In Browse the
        /// state comes from the audit labels, not from BillOld, so Sub_ShowBill fills the labels
        /// before calling here.
        /// </summary>
        public void Sub_OperStatus()
        {
            //根据颁发按钮有效性
            switch (this.BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.Browse:
                    //浏览状态
                    this.yl.Enabled = true;
                    this.xz.Enabled = true;
                    this.xg.Enabled = true;
                    this.sc.Enabled = true;
                    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false;
                    this.bc.Enabled = false;
                    this.fq.Enabled = false;
                    this.sz.Enabled = true;
                    this.syz.Enabled = true;
                    this.xyz.Enabled = true;
                    this.mz.Enabled = true;
                    this.tc.Enabled = true;
                    this.fz.Enabled = true;
                    // Not checked: check, edit and delete are allowed; abandon check, close and
                    // restore are not.
                    if (this.txtHChecker.Text.Trim() == "")
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = false;
                        //未被审核的单据允许编辑
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                    }
                    else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.gb.Enabled = true;
                        this.hf.Enabled = false;
                        //编辑未被审核的单据才允许编辑
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        // Image.FromFile raises an exception when the file under AppPath/Pic is
                        // missing, which stops the rest of the button setup.
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = true;
                        //编辑被审核的单据，锁住
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // Tested after the check and close branches, so a voided bill overrides them.
                    // Only back to normal remains enabled, and the deleted stamp is shown.
                    if (this.txtHDeleteMan.Text.Trim() == "")
                    {
                        this.zf.Enabled = true;
                        this.zc.Enabled = false;
                    }
                    else
                    {
                        this.zf.Enabled = false;
                        this.zc.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;
                        this.fq.Enabled = false;
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse locks the header and sets grdStatus to false.
                    this.Sub_LrtextStatus(false);
                    this.grdStatus = false;
                    break;
                // Add turns off navigation, new, edit, copy and all status actions. Leaving an
                // unsaved bill is then only possible through save, abandon or exit.
                case Pub_Class.ClsPub.Enum_BillStatus.Add:
                    //增加状态
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;

                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.gb.Enabled = false;
                    this.hf.Enabled = false;
                    this.zf.Enabled = false;
                    this.zc.Enabled = false;

                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;

                    break;
                // Same buttons as Add. The difference shows only in Sub_SaveBill, which calls
                // ModifyBill with BillOld's HInterID instead of AddBill.
                case Pub_Class.ClsPub.Enum_BillStatus.Edit:
                    //编辑状态
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.gb.Enabled = false;
                    this.hf.Enabled = false;
                    this.zf.Enabled = false;
                    this.zc.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
            }
        }

        /// <summary>
        /// Reloads BillOld by its HInterID and writes header and entries back into the form, the
        /// reverse of Sub_SaveBill. Lookups keep the name in Text and the ID in Tag.
        /// </summary>
        public void Sub_ShowBill()
        {
            // Each lookup object is created once and reused for the header and every row.
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            ClsIF_Source_View oSource = new ClsIF_Source_View();
            ClsGy_EquipMent_View oEquip = new ClsGy_EquipMent_View();
            ClsIF_Group_View oGroup = new ClsIF_Group_View();
            ClsIF_Employee_View oWorker = new ClsIF_Employee_View();
            // Re-reads BillOld by its own HInterID. On failure the message is shown and the form
            // is left unchanged.
            if (this.BillOld.ShowBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            this.Sub_ClearBill();
            //表头
            this.txtHBillNo.Text = this.BillOld.omodel.HBillNo;
            this.dtpHDate.Value = this.BillOld.omodel.HDate;
            // The name is shown when the lookup succeeds, otherwise blank. Tag is set after Text
            // because a blank Text makes TextChanged set Tag to "0". For HMaterID 15 with no
            // match, Text becomes "" and Tag ends as "15", so a later save keeps the ID.
            this.txtHMaterID.Text = oMater.GetInfoByID(this.BillOld.omodel.HMaterID) ? oMater.omodel.HName : "";
            this.txtHMaterID.Tag = this.BillOld.omodel.HMaterID.ToString();
            this.txtHUnitID.Text = oUnit.GetInfoByID(this.BillOld.omodel.HUnitID) ? oUnit.omodel.HName : "";
            this.txtHUnitID.Tag = this.BillOld.omodel.HUnitID.ToString();
            // The task order ID goes into a hidden text box. Sub_SaveBill reads it back with
            // isLong.
            this.txtHICMOInterID.Text = this.BillOld.omodel.HICMOInterID.ToString();
            this.txtHICMOBillNo.Text = this.BillOld.omodel.HICMOBillNo;
            this.txtHBarCode_Pack.Text = this.BillOld.omodel.HBarCode_Pack;
            this.txtHBarCode_PackNew.Text = this.BillOld.omodel.HBarCode_PackNew;
            this.chkHUseFlag.Checked = this.BillOld.omodel.HUseFlag;
            this.txtHRemark.Text = this.BillOld.omodel.HRemark;
            this.txtHMaker.Text = this.BillOld.omodel.HMaker;
            this.txtHMakeDate.Text = this.BillOld.omodel.HMakeDate;
            this.txtHChecker.Text = this.BillOld.omodel.HChecker;
            this.txtHCheckDate.Text = this.BillOld.omodel.HCheckDate;
            this.txtHCloseMan.Text = this.BillOld.omodel.HCloseMan;
            this.txtHCloseDate.Text = this.BillOld.omodel.HCloseDate;
            this.txtHDeleteMan.Text = this.BillOld.omodel.HDeleteMan;
            this.txtHDeleteDate.Text = this.BillOld.omodel.HDeleteDate;
            this.txtHUpDater.Text = this.BillOld.omodel.HUpDater;
            this.txtHUpDateDate.Text = this.BillOld.omodel.HUpDateDate;
            //表身
            int i = 0;
            foreach (ClsSc_PackDoubleBillSub oSub in this.BillOld.DetailColl)
            {
                if (i >= this.grdMain.RowCount)
                {
                    this.grdMain.Rows.Add();
                }
                DataGridViewRow oRow = this.grdMain.Rows[i];
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HEntryIDCol].Value = oSub.HEntryID;
                oRow.Cells[HMaterIDCol].Value = oSub.HMaterID;
                // Number and name are written only when the material lookup succeeds; the other
                // lookups write an empty name instead.
                if (oMater.GetInfoByID(oSub.HMaterID))
                {
                    oRow.Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    oRow.Cells[HMaterNameCol].Value = oMater.omodel.HName;
                }
                oRow.Cells[HUnitIDCol].Value = oSub.HUnitID;
                oRow.Cells[HUnitNameCol].Value = oUnit.GetInfoByID(oSub.HUnitID) ? oUnit.omodel.HName : "";
                oRow.Cells[HQtyCol].Value = oSub.HQty;
                oRow.Cells[HSourceIDCol].Value = oSub.HSourceID;
                oRow.Cells[HSourceNameCol].Value = oSource.GetInfoByID(oSub.HSourceID) ? oSource.omodel.HName : "";
                oRow.Cells[HEquipIDCol].Value = oSub.HEquipID;
                oRow.Cells[HEquipNameCol].Value = oEquip.GetInfoByID(oSub.HEquipID) ? oEquip.omodel.HName : "";
                oRow.Cells[HGroupIDCol].Value = oSub.HGroupID;
                oRow.Cells[HGroupNameCol].Value = oGroup.GetInfoByID(oSub.HGroupID) ? oGroup.omodel.HName : "";
                oRow.Cells[HWorkerIDCol].Value = oSub.HWorkerID;
                oRow.Cells[HWorkerNameCol].Value = oWorker.GetInfoByID(oSub.HWorkerID) ? oWorker.omodel.HName : "";
                oRow.Cells[HScanDateCol].Value = oSub.HScanDate;
                oRow.Cells[HBarCodeCol].Value = oSub.HBarCode;
                oRow.Cells[HBarCode_PackCol].Value = oSub.HBarCode_Pack;
                oRow.Cells[HBarCode_PackNewCol].Value = oSub.HBarCode_PackNew;
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID;
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID;
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
                oRow.Cells[HCloseManCol].Value = oSub.HCloseMan;
                oRow.Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate;
                oRow.Cells[HCloseTypeCol].Value = oSub.HCloseType;
                i++;
            }
            // Totals are recomputed after all rows are written, and only then are the buttons set
            // from the filled labels.
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.Sub_OperStatus();
        }

        /// <summary>
        /// Blocks a save when the product Tag is 0. That happens when nothing was picked or the
        /// text was cleared. The duplicate number check receives the status and BillOld's HInterID
        /// along with the number.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }
            //检查单据号
            if (this.BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, this.BillOld.omodel.HInterID) == true)
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            for (int i = 0; i < this.grdMain.RowCount; i++)
            {
                if (this.IsNullRow(i) == false)
                {
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds BillNew from the controls. Validation comes first, then year and period, the
        /// header, and the rows. AddBill or ModifyBill is called last, so any rejection before that
        /// writes nothing.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsSc_PackDoubleBillSub DetailModel = new ClsSc_PackDoubleBillSub();
            // A fresh BillNew is built on every save. Only Edit carries over the
            // stored HInterID; for a new bill it stays at its default.
            this.BillNew = new ClsSc_PackDoubleBill();
            int i;
            this.lblCaption.Focus();
            if (this.Sub_AllowSave() == false)
            {
                return false;
            }
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                this.BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;
            }
            else if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                this.BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;
            }
            string tmpMessage = "";
            int FYear = 0;
            int FPeriod = 0;
            // The year and period come from the bill date. A date the helper rejects stops the
            // save with its message.
            if (Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref FYear, ref FPeriod, ref tmpMessage) == false)
            {
                MessageBox.Show(tmpMessage, "提示");
                return false;
            }
            this.BillNew.omodel.HYear = FYear;
            this.BillNew.omodel.HPeriod = FPeriod;
            this.BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            this.BillNew.omodel.HDate = this.dtpHDate.Value;
            // IDs come from each box's Tag, not its Text. A name typed by hand without a lookup
            // leaves the earlier Tag in place.
            this.BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            this.BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag);
            this.BillNew.omodel.HICMOInterID = ClsPub.isLong(this.txtHICMOInterID.Text);
            this.BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(this.txtHICMOBillNo.Text);
            this.BillNew.omodel.HBarCode_Pack = ClsPub.isStrNull(this.txtHBarCode_Pack.Text);
            this.BillNew.omodel.HRemark = ClsPub.isStrNull(this.txtHRemark.Text);
            this.BillNew.omodel.HBarCode_PackNew = ClsPub.isStrNull(this.txtHBarCode_PackNew.Text);
            this.BillNew.omodel.HUseFlag = ClsPub.isBool(this.chkHUseFlag.Checked);
            //表身      
            this.BillNew.DetailColl = new List<ClsSc_PackDoubleBillSub>();
            // Rows whose hidden material ID is 0 are skipped. HEntryID is the grid position plus
            // 1, so if rows 0 and 2 have a material and row 1 does not, the entries are numbered 1
            // and 3.
            for (i = 0; i <= this.grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(this.grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    DetailModel = new ClsSc_PackDoubleBillSub();
                    DetailModel.HEntryID = i + 1;
                    DetailModel.HRemark = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HRemarkCol].Value);
                    DetailModel.HSourceInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    DetailModel.HSourceEntryID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    DetailModel.HSourceBillType = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    DetailModel.HSourceBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    DetailModel.HRelationQty = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    DetailModel.HRelationMoney = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    DetailModel.HCloseMan = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HCloseManCol].Value);
                    DetailModel.HEntryCloseDate = ClsPub.isDate(this.grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    DetailModel.HCloseType = ClsPub.isBool(this.grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    DetailModel.HMaterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    DetailModel.HUnitID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    DetailModel.HQty = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HQtyCol].Value);
                    // A zero quantity rejects the whole save and names the row by position plus 1,
                    // so grid index 2 is shown as row 3.
                    if (DetailModel.HQty == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，数量不能为0");
                        return false;
                    }
                    DetailModel.HSourceID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceIDCol].Value);
                    DetailModel.HEquipID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HEquipIDCol].Value);
                    DetailModel.HGroupID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HGroupIDCol].Value);
                    DetailModel.HWorkerID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HWorkerIDCol].Value);
                    DetailModel.HScanDate = ClsPub.isDate(this.grdMain.Rows[i].Cells[HScanDateCol].Value);
                    DetailModel.HBarCode = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HBarCodeCol].Value);
                    DetailModel.HBarCode_Pack = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HBarCode_PackCol].Value);
                    DetailModel.HBarCode_PackNew = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HBarCode_PackNewCol].Value);
                    this.BillNew.DetailColl.Add(DetailModel);
                }
            }
            //保存
            Boolean bReturn;
            // Add inserts a new record; Edit modifies the record with the HInterID copied from
            // BillOld.
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                bReturn = this.BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bReturn = this.BillNew.ModifyBill(this.BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (bReturn == true)
            {
                this.BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                // After an add, BillOld takes BillNew's HInterID, and the form reloads the stored
                // bill to fill the audit labels. After an edit the status returns to Browse
                // without reloading, so the screen keeps what was typed.
                if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
                {
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    this.BillOld.omodel.HInterID = this.BillNew.omodel.HInterID;
                    this.Sub_ShowBill();
                }
                else if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                {
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                }
                this.Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        /// <summary>
        /// Sets 31 columns and lets initGridFst apply the layout saved under the form's Name. Each
        /// named column then gets its header text, and the ID columns are hidden.
        /// </summary>
        private void initGrid()
        {
            this.grdMain.ColumnCount = 31;
            Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);
            this.grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            this.grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            this.grdMain.Columns[HMaterNameCol].HeaderText = "物料";
            this.grdMain.Columns[HUnitIDCol].HeaderText = "单位ID";
            this.grdMain.Columns[HUnitNameCol].HeaderText = "单位";
            this.grdMain.Columns[HQtyCol].HeaderText = "数量";
            this.grdMain.Columns[HSourceIDCol].HeaderText = "生产资源ID";
            this.grdMain.Columns[HSourceNameCol].HeaderText = "生产资源";
            this.grdMain.Columns[HEquipIDCol].HeaderText = "生产设备ID";
            this.grdMain.Columns[HEquipNameCol].HeaderText = "生产设备";
            this.grdMain.Columns[HGroupIDCol].HeaderText = "生产班组ID";
            this.grdMain.Columns[HGroupNameCol].HeaderText = "生产班组";
            this.grdMain.Columns[HWorkerIDCol].HeaderText = "操作工ID";
            this.grdMain.Columns[HWorkerNameCol].HeaderText = "操作工";
            this.grdMain.Columns[HScanDateCol].HeaderText = "扫描时间";
            this.grdMain.Columns[HBarCodeCol].HeaderText = "条形码";
            this.grdMain.Columns[HBarCode_PackCol].HeaderText = "原箱号条形码";
            this.grdMain.Columns[HBarCode_PackNewCol].HeaderText = "新箱号条形码";
            this.grdMain.Columns[HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[HRemarkCol].HeaderText = "备注";
            this.grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            this.grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            this.grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            this.grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            this.grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            this.grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            this.grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            this.grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";

            // The hidden ID columns are filled by F7 lookups and Sub_ShowBill. Sub_SaveBill reads
            // them, not the visible names.
            this.grdMain.Columns[HTagCol].Visible = false;
            this.grdMain.Columns[HEntryIDCol].Visible = false;
            this.grdMain.Columns[HMaterIDCol].Visible = false;
            this.grdMain.Columns[HUnitIDCol].Visible = false;
            this.grdMain.Columns[HSourceIDCol].Visible = false;
            this.grdMain.Columns[HEquipIDCol].Visible = false;
            this.grdMain.Columns[HGroupIDCol].Visible = false;
            this.grdMain.Columns[HWorkerIDCol].Visible = false;
            // Evaluates to "8,4,7,10,12,14,16,17,18,19,20,21". Each short index is joined into a
            // comma-separated list for initGridLast.
            var strFCol = 
                HQtyCol + "," +
                HMaterNumberCol + "," +
                HUnitNameCol + "," +
                HSourceNameCol + "," +
                HEquipNameCol + "," +
                HGroupNameCol + "," +
                HWorkerNameCol + "," +
                HScanDateCol + "," +
                HBarCodeCol + "," +
                HBarCode_PackCol + "," +
                HBarCode_PackNewCol + "," +
                HRemarkCol;
            // Evaluates to "8,0".
            var strJs = HQtyCol.ToString() + "," + "0";//列1合计、列2合计
            Xt_BaseBillFun.initGridLast(strFCol, strJs, this.oSumGrid);
        }
        private void RowCount(int sRow, int sTag)//列合计
        {
        }

        /// <summary>
        /// Clears the EditStatus flag that Sub_GridKey sets, and accepts every cell.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int sRow = oCell.Row;
            int sCol = oCell.Col;
            this.oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            return true;
        }

        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Lookups only run while a bill is being added or edited. Sub_OperStatus sets
            // grdStatus to true for Add and Edit and to false for Browse.
            if (this.grdStatus == false)
            {
                return;
            }
            // Marks the grid as being edited through the sum helper before any lookup runs.
            this.oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // Pressing F7 in an editable cell opens the
                // lookup that matches the current column; other keys fall through with no action.
                case (int)Keys.F7:
                    //物料
                    if (sCol == HMaterNumberCol)
                    {
                        // After the pick dialog, the chosen item is read again by its HItemID.
                        // That fills the hidden ID, the number and the name. oEdit.Text is also
                        // set, because the open editor's text is what the cell keeps when editing
                        // ends; otherwise the typed key would overwrite the looked-up number.
                        ClsIF_Material_View oView = new ClsIF_Material_View();
                        oView.WherePart = "";
                        if (oView.RefreshView() == true)
                        {
                            if (oView.GetInfoByID(oView.omodel.HItemID) == true)
                            {
                                this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value = oView.omodel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = oView.omodel.HNumber;
                                this.grdMain.Rows[sRow].Cells[HMaterNameCol].Value = oView.omodel.HName;
                                oEdit.Text = oView.omodel.HNumber;
                            }
                            else
                            {
                                // When nothing is picked, the number cell is set to 0 and the
                                // hidden ID cell is reset to 0 as well, so the row is not saved
                                // under the previous material.
                                this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value = "0";
                                this.grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                            }
                        }
                        else
                        {
                            // A cancelled pick also resets the row, so a row with material ID 0 is
                            // skipped by Sub_SaveBill.
                            this.grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = 0;
                            this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value = "0";
                            this.grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                        }
                    }
                    //单位
                    if (sCol == HUnitNameCol)
                    {
                        // The unit, resource, group and worker lookups follow the same steps: on
                        // success they write the hidden ID, the name and the editor text;
                        // otherwise they set the ID to "0" and the name to empty.
                        ClsIF_Unit_View oView = new ClsIF_Unit_View();
                        oView.WherePart = "";
                        if (oView.RefreshView() == true)
                        {
                            if (oView.GetInfoByID(oView.oModel.HItemID) == true)
                            {
                                this.grdMain.Rows[sRow].Cells[HUnitIDCol].Value = oView.omodel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[HUnitNameCol].Value = oView.omodel.HName;
                                oEdit.Text = oView.omodel.HName;
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[HUnitIDCol].Value = "0";
                                this.grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                            }
                        }
                        else
                        {
                            this.grdMain.Rows[sRow].Cells[HUnitIDCol].Value = "0";
                            this.grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                        }
                    }
                    //生产资源
                    if (sCol == HSourceNameCol)
                    {
                        ClsIF_Source_View oView = new ClsIF_Source_View();
                        oView.WherePart = "";
                        if (oView.RefreshView() == true)
                        {
                            if (oView.GetInfoByID(oView.oModel.HItemID) == true)
                            {
                                this.grdMain.Rows[sRow].Cells[HSourceIDCol].Value = oView.omodel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[HSourceNameCol].Value = oView.omodel.HName;
                                oEdit.Text = oView.omodel.HName;
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[HSourceIDCol].Value = "0";
                                this.grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";
                            }
                        }
                        else
                        {
                            this.grdMain.Rows[sRow].Cells[HSourceIDCol].Value = "0";
                            this.grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";
                        }
                    }
                    //生产班组
                    if (sCol == HGroupNameCol)
                    {
                        ClsIF_Group_View oView = new ClsIF_Group_View();
                        oView.WherePart = "";
                        if (oView.RefreshView() == true)
                        {
                            if (oView.GetInfoByID(oView.oModel.HItemID) == true)
                            {
                                this.grdMain.Rows[sRow].Cells[HGroupIDCol].Value = oView.omodel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[HGroupNameCol].Value = oView.omodel.HName;
                                oEdit.Text = oView.omodel.HName;
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[HGroupIDCol].Value = "0";
                                this.grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                            }
                        }
                        else
                        {
                            this.grdMain.Rows[sRow].Cells[HGroupIDCol].Value = "0";
                            this.grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                        }
                    }
                    //操作工
                    if (sCol == HWorkerNameCol)
                    {
                        ClsIF_Employee_View oView = new ClsIF_Employee_View();
                        oView.WherePart = "";
                        if (oView.RefreshView() == true)
                        {
                            if (oView.GetInfoByID(oView.oModel.HItemID) == true)
                            {
                                this.grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = oView.omodel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = oView.omodel.HName;
                                oEdit.Text = oView.omodel.HName;
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = "0";
                                this.grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = "";
                            }
                        }
                        else
                        {
                            this.grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = "0";
                            this.grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = "";
                        }
                    }
                    //日期
                    if (sCol == HScanDateCol)
                    {
                        // The dialog opens on the cell's current date. The cell changes only when
                        // a date is picked, and it is written in the current culture's short date
                        // format.
                        this.oSelectDate.sDate = ClsPub.isDate(this.grdMain.Rows[sRow].Cells[HScanDateCol].Value);
                        this.oSelectDate.ShowDialog();
                        if (this.oSelectDate.isSelected == true)
                        {
                            this.grdMain.Rows[sRow].Cells[HScanDateCol].Value = this.oSelectDate.MC1.SelectionStart.ToShortDateString();
                            oEdit.Text = this.oSelectDate.MC1.SelectionStart.ToShortDateString();
                        }
                    }
                    break;
            }
        }

        private bool IsNullRow(int Row)
        {
            return true;
        }

        /// <summary>
        /// The decision lies wholly in Xt_BaseBillFun.AllowEdit, given grdStatus, the sum helper
        /// and the column. A true result sets e.Cancel.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int sCol = this.grdMain.CurrentCell.ColumnIndex;
            //检查此列是否可以编辑
            if (Xt_BaseBillFun.AllowEdit(this.grdStatus, this.oSumGrid, sCol) == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Keeps the totals row aligned with grdMain while scrolling and redraws the current row
        /// marker.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// Recomputes totals, then unhooks KeyDown from the editor. DataGridView can reuse the same
        /// editing control for later cells, so without this each EditingControlShowing would add
        /// another handler and Sub_GridKey would run several times per key.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.RowCount(e.RowIndex , 0 );
            //解除键盘
            if (this.EditingControl != null)
            {
                this.EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                this.EditingControl = null;
            }
        }

        /// <summary>
        /// Row checks only run while grdStatus allows editing.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (this.grdStatus == false)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            if (this.CheckGridRow(this.oSumGrid.OldCell.Row) == false)
            {
            }
        }

        /// <summary>
        /// Column width changes are passed on so the totals row stays lined up with grdMain.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// Holds the text editor that is open now. It is set in EditingControlShowing and cleared
        /// in CellEndEdit.
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl = null;
        /// <summary>
        /// Only text box editors are hooked, so F7 lookups work only in text cells.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //键盘处理部分
            if (this.grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        /// <summary>
        /// Forwards every key to Sub_GridKey with the current row and column, and passes the editor
        /// so lookups can replace its text.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// The user picks a template in Gy_OpenTmp. Only an OK result loads it and opens the
        /// preview.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oView = new Gy_OpenTmp();
            oView.sBillName = ModName;
            oView.sBillModel = ModCaption;
            oView.ShowDialog();
            if (oView.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                this.Sub_SetReport(oView.sOpenTmp);
                this.Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// Fills the 单据号 and 日期 report fields from the header. The date uses DateTime.ToString, so
        /// it includes the time of day.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            //打印前处理
            this.Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            this.Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();

        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built for each print, so handlers from earlier prints do not
            // pile up. The template is read from AppPath/PrintTmp/<name>.grf.
            Report = new GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        /// <summary>
        /// Opens the template dialog for this bill type without printing.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oView = new Gy_OpenTmp();
            oView.sBillName = ModName;
            oView.sBillModel = ModCaption;
            oView.ShowDialog();
        }

        /// <summary>
        /// Same path as preview, but the report goes straight to Print.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oView = new Gy_OpenTmp();
            oView.sBillName = ModName;
            oView.sBillModel = ModCaption;
            oView.ShowDialog();
            if (oView.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                this.Sub_SetReport(oView.sOpenTmp);
                this.Report.Print(true);
            }
        }

        private void FillSelectData(List<BillSelect> oList)
        {
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }

        /// <summary>
        /// On a successful pick both name and ID are written, in that order. Writing the name
        /// raises TextChanged, which leaves Tag alone for a non-empty name. A cancelled pick blanks
        /// the text, and TextChanged then resets Tag to "0".
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            ClsIF_Material_View oView = new ClsIF_Material_View();
            if (oView.RefreshView() == true)
            {
                this.txtHMaterID.Text = oView.omodel.HName;
                this.txtHMaterID.Tag = oView.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHMaterID.Text = "";
            }
        }

        /// <summary>
        /// Clearing the product text resets the ID to "0", so Sub_AllowSave rejects the bill.
        /// Typing a name does not change the Tag.
        /// </summary>
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHMaterID.Text.Trim() == "")
            {
                this.txtHMaterID.Tag = "0";
            }
        }

        /// <summary>
        /// Works like the product lookup but reads the view's oModel. Its ID lands in txtHUnitID's
        /// Tag for Sub_SaveBill.
        /// </summary>
        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            ClsIF_Unit_View oView = new ClsIF_Unit_View();
            if (oView.RefreshView() == true)
            {
                this.txtHUnitID.Text = oView.oModel.HName;
                this.txtHUnitID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHUnitID.Text = "";
            }
        }

        /// <summary>
        /// A blank unit box resets its ID to "0", and Sub_SaveBill stores that as HUnitID.
        /// </summary>
        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHUnitID.Text.Trim() == "")
            {
                this.txtHUnitID.Tag = "0";
            }
        }
    }
}
