/*
 * Edit form for a work-in-process transfer bill. It has a header with bill number, date, sending
 * and receiving process and remark, a detail grid of transfer rows, and a footer of audit names
 * and dates. BillStatus (Browse, Add or Edit) drives the form: Sub_OperStatus turns it and the
 * footer labels into button availability, and the grdStatus flag it sets gates grid key lookups
 * and cell handlers. BillOld holds the bill read from the store and is what navigation, check,
 * close and void act on, while Sub_SaveBill builds BillNew from the controls and writes it with
 * AddBill or ModifyBill. Detail rows are filled by F7 lookups on single columns or by picking
 * process plan rows, which Sub_WriteInForm copies from a database view, and oSumGrid ties grdMain
 * to the totals grid grdSum once the form has loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using DAL;
using BLL;
using Model;
using SQLHelper;
namespace WorkM
{
    public partial class Sc_ProcProdMoveBill : Form
    {
        /// <summary>
        /// Fixed column positions in grdMain, 0 to 51; initGrid sets ColumnCount to 52, which is
        /// HPriceDecimalCol plus one. Each base-data item uses three adjacent columns in the order
        /// ID, number, name (unit at 12, 13, 14, for example), and Sub_ShowGridItem relies on that
        /// order by writing to iIDCol + 1 and iIDCol + 2. Inserting a column means shifting every
        /// later constant and the count in initGrid together. HTagCol is hidden and receives "*" on
        /// rows written by display or lookup.
        /// </summary>
        public const short HTagCol = 0;  //Grd_Main 0 
        public const short HSnoCol = 1;  //Grd_Main 1 
        /// <summary>
        /// The out plan columns are filled when a plan is picked from HOutProcPlanBillNoCol. The in
        /// plan columns are filled when a plan is picked from HInProcPlanBillNoCol, or from the
        /// next plan found after the picked out plan.
        /// </summary>
        public const short HOutProcPlanBillNoCol = 2;  //Grd_Main 2 
        public const short HOutProcPlanInterIDCol = 3;  //Grd_Main 3 
        public const short HOutProcPlanEntryIDCol = 4;  //Grd_Main 4 
        public const short HInProcPlanBillNoCol = 5;  //Grd_Main 5 
        public const short HInProcPlanInterIDCol = 6;  //Grd_Main 6 
        public const short HInProcPlanEntryIDCol = 7;  //Grd_Main 7 
        public const short HMaterIDCol = 8;  //Grd_Main 8 
        public const short HMaterNumberCol = 9;  //Grd_Main 9 
        public const short HMaterNameCol = 10;  //Grd_Main 10 
        public const short HMaterModelCol = 11;  //Grd_Main 11 
        public const short HUnitIDCol = 12;  //Grd_Main 12 
        public const short HUnitNumberCol = 13;  //Grd_Main 13 
        public const short HUnitNameCol = 14;  //Grd_Main 14 
        public const short HBatchNoCol = 15;  //Grd_Main 15 
        public const short HOutCenterIDCol = 16;  //Grd_Main 16 
        public const short HOutCenterNumberCol = 17;  //Grd_Main 17 
        public const short HOutCenterNameCol = 18;  //Grd_Main 18 
        public const short HInCenterIDCol = 19;  //Grd_Main 19 
        public const short HInCenterNumberCol = 20;  //Grd_Main 20 
        public const short HInCenterNameCol = 21;  //Grd_Main 21 
        public const short HOutSourceIDCol = 22;  //Grd_Main 22 
        public const short HOutSourceNumberCol = 23;  //Grd_Main 23 
        public const short HOutSourceNameCol = 24;  //Grd_Main 24 
        public const short HInSourceIDCol = 25;  //Grd_Main 25 
        public const short HInSourceNumberCol = 26;  //Grd_Main 26 
        public const short HInSourceNameCol = 27;  //Grd_Main 27 
        /// <summary>
        /// HQtyCol is the one column passed as locked to initGridLast, and RowCount rewrites it
        /// using the row's HQtyDecimalCol value.
        /// </summary>
        public const short HQtyCol = 28;  //Grd_Main 28 
        public const short HMoveTypeCol = 29;  //Grd_Main 29 
        public const short HOutEmpIDCol = 30;  //Grd_Main 30 
        public const short HOutEmpNumberCol = 31;  //Grd_Main 31 
        public const short HOutEmpNameCol = 32;  //Grd_Main 32 
        public const short HInEmpIDCol = 33;  //Grd_Main 33 
        public const short HInEmpNumberCol = 34;  //Grd_Main 34 
        public const short HInEmpNameCol = 35;  //Grd_Main 35 
        public const short HRemarkCol = 36;  //Grd_Main 36 
        public const short HICMOInterIDCol = 37;  //Grd_Main 37 
        public const short HICMOBillNoCol = 38;  //Grd_Main 38 
        public const short HSeOrderInterIDCol = 39;  //Grd_Main 39 
        public const short HSeOrderEntryIDCol = 40;  //Grd_Main 40 
        public const short HSeOrderBillNoCol = 41;  //Grd_Main 41 
        public const short HCloseManCol = 42;  //Grd_Main 42 
        public const short HCloseTypeCol = 43;  //Grd_Main 43 
        /// <summary>
        /// Relation quantity and money are shown from the stored row and saved back as doubles;
        /// nothing in this form computes them.
        /// </summary>
        public const short HRelationQtyCol = 44;  //Grd_Main 44 
        public const short HRelationMoneyCol = 45;  //Grd_Main 45 
        /// <summary>
        /// The source columns describe the process plan row last picked for the line.
        /// Sub_WriteInForm copies hmainid, hsubid, hbilltype and the plan number into them
        /// whichever plan column was used.
        /// </summary>
        public const short HSourceInterIDCol = 46;  //Grd_Main 46 
        public const short HSourceEntryIDCol = 47;  //Grd_Main 47 
        public const short HSourceBillNoCol = 48;  //Grd_Main 48 
        public const short HSourceBillTypeCol = 49;//Grd_Main 49
        /// <summary>
        /// The two decimal columns are hidden and filled only from the process plan view or the
        /// material selector; Sub_SaveBill does not store them with the row.
        /// </summary>
        public const short HQtyDecimalCol = 50;  //Grd_Main 50 
        public const short HPriceDecimalCol = 51;  //Grd_Main 51 

        /// <summary>
        /// Only builds the controls. The grid columns and the bill shown are set up later, by the
        /// timer tick after Load.
        /// </summary>
        public Sc_ProcProdMoveBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the form to an empty bill. The shared helper clears the header group, every
        /// footer label is blanked except the maker, which becomes the current user, and initGrid
        /// rebuilds the grid columns. Sub_ShowBill calls this before filling, so any field it finds
        /// no value for stays empty.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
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
            txtHBacker.Text = "";
            txtHBackDate.Text = "";
            // initGrid runs on every clear, not once at load, so column headers and hidden columns
            // are reapplied each time a bill is shown or started.
            initGrid();
        }
        /// <summary>
        /// ModName is passed to the template dialog as the bill name when printing; ModCaption
        /// becomes the window title and the caption label at load.
        /// </summary>
        public string ModName = "3771";
        public string ModCaption = "在制品转移单";
        /// <summary>
        /// HInnerBillNo is copied into the hidden inner bill number box each time a new bill is
        /// started by Sub_AddBill.
        /// </summary>
        public string HInnerBillNo = "";
        /// <summary>
        /// BillChange is set to true after a successful save, check, uncheck, close, reopen, void
        /// or unvoid, so whoever opened the form can read it and tell that stored bills may have
        /// changed.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// The timer tick reads BillStatus to choose between showing BillOld and starting a new
        /// bill, and Sub_SaveBill reads it to choose between AddBill and ModifyBill.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// grdStatus follows whether the bill is editable: Sub_OperStatus sets it to true in Add
        /// and Edit and to false in Browse.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// BillNew is rebuilt from the controls on every save. BillOld is the bill last loaded from
        /// the store, and its HInterID is the key for show, edit, delete, check, close and void.
        /// </summary>
        public ClsSc_ProcProdMoveBill BillNew = new ClsSc_ProcProdMoveBill();
        public ClsSc_ProcProdMoveBill BillOld = new ClsSc_ProcProdMoveBill();
        /// <summary>
        /// oSumGrid couples grdMain to the totals grid grdSum; its grids and sequence column are
        /// assigned in the Load handler.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        /// <summary>
        /// Report is created anew by Sub_SetReport each time a template is chosen for preview.
        /// </summary>
        private grproLib.GridppReport Report;
        /// <summary>
        /// Editing also reloads the bill from the store, so a check made elsewhere since the bill
        /// was displayed still blocks the edit. Only unchecked bills can move to Edit.
        /// </summary>
        private void Sub_EditBill()
        {
            string sReturnInfo = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A non-empty HChecker on the reloaded bill means it has been checked; the form then
            // stays in its current status.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // Only the footer label shows the current user as updater; Sub_SaveBill does not copy
            // it into BillNew.
            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            // The bill number cannot be changed in Edit. The save carries BillOld's HInterID, so
            // the stored bill is modified under its own key.
            txtHBillNo.Enabled = false;
        }
        /// <summary>
        /// Deletes the shown bill after reloading it, refusing checked bills, and asks for
        /// confirmation first. On success BillOld becomes an empty object with HInterID 0, and
        /// Sub_Next searches from the deleted bill's number, which is still in txtHBillNo. If
        /// nothing follows, HInterID stays 0 and Sub_Prev tries the bill before it; if that also
        /// finds nothing, the form is cleared. For example, deleting the last of three bills finds
        /// no next bill and shows the second one.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sReturnInfo = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // The failure reason comes back through the shared sExeReturnInfo string, as with the
            // other store calls in this form.
            if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
            {
                BillChange = true;
                MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            MessageBox.Show("删除成功", "提示");
            BillOld = new ClsSc_ProcProdMoveBill();
            Sub_Next();
            if (BillOld.omodel.HInterID == 0)
            {
                Sub_Prev();
            }
            if (BillOld.omodel.HInterID == 0)
            {
                Sub_ClearBill();
            }
            // Browse is set after navigation so the buttons match the shown or cleared bill;
            // Sub_ShowBill has already applied them once if a bill was found.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            Sub_OperStatus();
        }
        /// <summary>
        /// Stores the current column widths of grdMain under this form's Name; the same save also
        /// runs when the form closes.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }
        /// <summary>
        /// Adding and deleting rows go through the shared helper with oSumGrid, which knows both
        /// grdMain and grdSum; these buttons are enabled only in Add and Edit.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        /// <summary>
        /// Restores the default column widths stored under this form's Name.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, Name);
        }
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (grdStatus == false)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            CheckGridRow(oSumGrid.OldCell.Row);
        }

        /// <summary>
        /// Abandoning acts only in Add or Edit and only after the user confirms. It discards the
        /// controls by going to the first bill, or to a new empty bill when the store has none. In
        /// Browse it does nothing.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        /// <summary>
        /// Underlines each audit label in the footer panel with a 1-pixel gray line along its
        /// bottom edge. For txtHMaker at (71, 13), 98 by 15 pixels, the line runs from (71, 28) to
        /// (169, 28). It draws through a Graphics obtained from panel2 rather than the form's paint
        /// arguments, and the lines are redrawn each time the form paints.
        /// </summary>
        private void Sc_ProcProdMoveBill_Paint(object sender, PaintEventArgs e)
        {
            //画线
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
            g.DrawLine(p, new Point(txtHBacker.Left, txtHBacker.Top + txtHBacker.Height), new Point(txtHBacker.Left + txtHBacker.Width, txtHBacker.Top + txtHBacker.Height));
            g.DrawLine(p, new Point(txtHBackDate.Left, txtHBackDate.Top + txtHBackDate.Height), new Point(txtHBackDate.Left + txtHBackDate.Width, txtHBackDate.Top + txtHBackDate.Height));
        }
        private void Sub_ControlLocation()
        {

        }
        /// <summary>
        /// Runs before the first timer tick. By then oSumGrid knows both grids and the sequence
        /// column, which the tick needs when it shows or starts a bill and calls SetSumGrid. The
        /// date defaults to today and is overwritten by any bill shown later.
        /// </summary>
        private void Sc_ProcProdMoveBill_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = System.DateTime.Today;
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// A fresh BillOld is used, so the first bill is read without reference to the one shown.
        /// When the store has no bill at all, the form starts a new one instead.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_ProcProdMoveBill();
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
                return;
            }
            Sub_AddBill();
        }
        /// <summary>
        /// Paging is relative to the bill number in txtHBillNo, not to BillOld's key. When no
        /// earlier bill exists, nothing is shown and the current fields stay as they were.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Works like Sub_Prev, towards later bills. Sub_DeleteBill relies on BillOld's HInterID
        /// staying 0 when no later bill is found.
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
        /// Unlike Sub_First, finding no bill here leaves the form unchanged rather than starting a
        /// new bill.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_ProcProdMoveBill();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Checks BillOld in the store. On success the footer labels are updated before
        /// Sub_OperStatus runs, because that method sets the buttons and the stamp picture from
        /// those labels. The check date shown is whatever BillOld holds after the call.
        /// </summary>
        private void Sub_CheckBill()
        {

            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = Pub_Class.ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Clearing the checker label makes the next Sub_OperStatus treat the bill as unchecked,
        /// which turns check, edit and delete back on.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// For a checked bill, a filled closer label makes Sub_OperStatus disable check, uncheck,
        /// edit and delete and show the Closed picture.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Reopens a closed bill. With the closer label cleared, a checked bill returns to the
        /// state in which only uncheck is offered.
        /// </summary>
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Voids the bill. The non-empty void label makes Sub_OperStatus switch off editing, saving
        /// and checking and show the Deleted picture, whatever the check and close state.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Reverses the void and clears both void labels, so Sub_OperStatus falls back to the check
        /// and close rules.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Each toolbar button only forwards to the matching Sub_ method; whether a button can be
        /// pressed is decided by Sub_OperStatus.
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
        /// <summary>
        /// Closing goes through FormClosing, which saves the column layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void Sc_ProcProdMoveBill_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Enables or disables the whole header group at once and tints grdMain with the shared
        /// edit or view color.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled == true)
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
        /// Copy keeps the header and grid of the shown bill. It only issues a new bill number,
        /// stamps the maker and the server date, and clears the audit labels. Because the status is
        /// Add, saving stores a new bill rather than changing the source.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // The new number is requested the same way as in Sub_AddBill. BillOld keeps the
            // source's HInterID, but Sub_SaveBill copies that key only in Edit, so it is not sent
            // with the copy.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            txtHBacker.Text = "";
            txtHBackDate.Text = "";
        }
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// The timer is stopped on its first tick, so this runs once after the form has loaded. It
        /// shows a bill when the status is Browse and starts a new one otherwise.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first stops a later tick from running the setup again while a
            // message box from Sub_ShowBill is open; the designer leaves the interval at the
            // default 100 ms.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // The status set before the form loads decides the outcome: with Browse and
            // BillOld.omodel.HInterID set, that bill is shown; any other status starts a new bill.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            // SetSumGrid is called once more after the bill is in place, so grdSum lines up with
            // the columns just built.
            DBUtility.Xt_BaseBillFun.SetSumGrid( oSumGrid);
        }
        /// <summary>
        /// The status is switched to Add before the column layout is saved on close.
        /// </summary>
        private void Sc_ProcProdMoveBill_FormClosing(object sender, FormClosingEventArgs e)
        {

            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            // The layout is stored under the form's Name, the key that bclk, mrlk and the
            // hidden-column dialog also use.
            Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }
        /// <summary>
        /// Starts an empty bill. Both bill objects are replaced, so BillOld's HInterID is 0 for the
        /// number check and the save. Sub_OperStatus runs before the clear so the header group is
        /// enabled by the time the number box takes focus; a disabled control cannot receive focus.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsSc_ProcProdMoveBill();
            BillOld = new ClsSc_ProcProdMoveBill();
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // The proposed number comes from CreateBillCode for BillNew.BillType. The box stays
            // editable, and Sub_AllowSave rejects a number that already exists.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHInnerBillNo.Text = HInnerBillNo;
        }
        /// <summary>
        /// Sets toolbar and menu availability from BillStatus. In Browse the footer labels decide
        /// the rest: no checker means checkable and editable; checked but not closed means only
        /// uncheck is offered; checked and closed means neither. The void test runs last, so a
        /// voided bill turns everything off whatever the earlier branches set, and the Deleted
        /// picture replaces the others.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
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
                    {
                        // In this branch the checker is already non-empty, so the result depends
                        // only on the close label: empty gives the Checked state, filled gives the
                        // Closed state.
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // Stamp pictures are read from the Pic folder under AppPath each time
                            // the status is applied.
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
                    }
                    if (txtHDeleteMan.Text.Trim() != "")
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
                    // Browse mode disables the header group and sets grdStatus to false. Grid key
                    // lookups and row or column handlers check grdStatus and do nothing while it
                    // is false.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add and Edit set the same controls: paging, copy, check and preview are
                // off, and row add and delete, save and abandon are on.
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
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }
        /// <summary>
        /// 显示单据: reloads BillOld by its HInterID and writes header, audit labels and rows into
        /// the form, the inverse of Sub_SaveBill; codes and names come from the stored IDs.
        /// </summary>
        public void Sub_ShowBill()
        {
            // One view object per kind of base data is created up front and reused for every
            // lookup in the header and in all rows.
            ClsGy_Process_View oProcess = new ClsGy_Process_View();
            ClsK3_Material_View oM = new ClsK3_Material_View();
            ClsK3_Unit_View oU = new ClsK3_Unit_View();
            ClsGy_WorkCenter_View oWorkCenter = new ClsGy_WorkCenter_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            ClsK3_Employee_View oE = new ClsK3_Employee_View();
            // The bill is reloaded by key on every show. On failure the store's message is shown
            // and the form is left as it was, including the previous bill's fields.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing happens only after a successful load and rebuilds the grid, so rows from
            // the previous bill never mix with this one.
            Sub_ClearBill();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            // Process names are shown as text and their IDs kept in Tag, which Sub_SaveBill reads
            // back with isLong. When an ID is not found, the box stays as Sub_ClearBill left it.
            if (oProcess.GetInfoByID(BillOld.omodel.HOutProcID))
            {
                txtHOutProcID.Tag = oProcess.omodel.HItemID.ToString();
                txtHOutProcID.Text = oProcess.omodel.HName;
            }
            if (oProcess.GetInfoByID(BillOld.omodel.HInProcID))
            {
                txtHInProcID.Tag = oProcess.omodel.HItemID.ToString();
                txtHInProcID.Text = oProcess.omodel.HName;
            }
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
            foreach (ClsSc_ProcProdMoveBillSub oSub in BillOld.DetailColl)
            {
                // A row is added only when i reaches RowCount - 1, which keeps one blank row below
                // the filled ones. With 3 rows in the grid, rows 0 and 1 are reused; at i = 2 a
                // fourth row is added and then row 2 is written.
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HOutProcPlanBillNoCol].Value = oSub.HOutProcPlanBillNo;
                oRow.Cells[HOutProcPlanInterIDCol].Value = oSub.HOutProcPlanInterID.ToString();
                oRow.Cells[HOutProcPlanEntryIDCol].Value = oSub.HOutProcPlanEntryID.ToString();
                oRow.Cells[HInProcPlanBillNoCol].Value = oSub.HInProcPlanBillNo;
                oRow.Cells[HInProcPlanInterIDCol].Value = oSub.HInProcPlanInterID.ToString();
                oRow.Cells[HInProcPlanEntryIDCol].Value = oSub.HInProcPlanEntryID.ToString();
                oRow.Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // Material number, name and model are filled only when the material is found; the
                // hidden ID column above is written either way.
                if (oM.GetInfoByID(oSub.HMaterID))
                {
                    oRow.Cells[HMaterNumberCol].Value = oM.omodel.HNumber;
                    oRow.Cells[HMaterNameCol].Value = oM.omodel.HName;
                    oRow.Cells[HMaterModelCol].Value = oM.omodel.HModel;
                }
                // Unit, work centers, resources and employees each fill an ID, number and name
                // triple through Sub_ShowGridItem.
                Sub_ShowGridItem(oU, oSub.HUnitID, oRow, HUnitIDCol);
                oRow.Cells[HBatchNoCol].Value = oSub.HBatchNo;
                Sub_ShowGridItem(oWorkCenter, oSub.HOutCenterID, oRow, HOutCenterIDCol);
                Sub_ShowGridItem(oWorkCenter, oSub.HInCenterID, oRow, HInCenterIDCol);
                Sub_ShowGridItem(oSource, oSub.HOutSourceID, oRow, HOutSourceIDCol);
                Sub_ShowGridItem(oSource, oSub.HInSourceID, oRow, HInSourceIDCol);
                oRow.Cells[HQtyCol].Value = oSub.HQty.ToString();
                oRow.Cells[HMoveTypeCol].Value = oSub.HMoveType;
                Sub_ShowGridItem(oE, oSub.HOutEmpID, oRow, HOutEmpIDCol);
                Sub_ShowGridItem(oE, oSub.HInEmpID, oRow, HInEmpIDCol);
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HICMOInterIDCol].Value = oSub.HICMOInterID.ToString();
                oRow.Cells[HICMOBillNoCol].Value = oSub.HICMOBillNo;
                oRow.Cells[HSeOrderInterIDCol].Value = oSub.HSeOrderInterID.ToString();
                oRow.Cells[HSeOrderEntryIDCol].Value = oSub.HSeOrderEntryID.ToString();
                oRow.Cells[HSeOrderBillNoCol].Value = oSub.HSeOrderBillNo;
                oRow.Cells[HCloseManCol].Value = oSub.HCloseMan;
                oRow.Cells[HCloseTypeCol].Value = oSub.HCloseType;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                i++;
            }
            // Totals are recalculated once after all rows are in, and then the buttons are set
            // from the footer labels just written.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// Writes a base-data ID and its code and name into the three grid cells from iIDCol on.
        /// </summary>
        private void Sub_ShowGridItem(ClsGy_Base_View oView, long lngID, DataGridViewRow oRow, int iIDCol)
        {
            // The ID is always written. When the lookup fails, the number and name cells keep
            // their previous content, which is empty after Sub_ClearBill.
            oRow.Cells[iIDCol].Value = lngID.ToString();
            if (oView.GetInfoByID(lngID))
            {
                oRow.Cells[iIDCol + 1].Value = oView.omodel.HNumber;
                oRow.Cells[iIDCol + 2].Value = oView.omodel.HName;
            }
        }

        /// <summary>
        /// Runs two checks before a save. IsExistBillNo receives the trimmed number together with
        /// the status and BillOld's HInterID. At least one grid row must then be non-empty by
        /// IsNullRow, which tests only the material ID column, so a row with other cells filled but
        /// no material does not count.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            bool iDetail = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)
                {
                    iDetail = true;
                    break;
                }
            }
            if (iDetail == false)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;

        }
        /// <summary>
        /// Builds BillNew from the header controls and from each grid row that has a material ID,
        /// then writes it with AddBill in Add status and ModifyBill otherwise. After an Add it
        /// switches to Browse and reloads the stored bill through BillOld; after an Edit it only
        /// returns to Browse and keeps the grid as typed. It returns false when validation or the
        /// store call fails and leaves the status unchanged, so the user can correct the bill and
        /// save again.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsSc_ProcProdMoveBillSub oSub = new ClsSc_ProcProdMoveBillSub();
            BillNew = new ClsSc_ProcProdMoveBill();
            if (Sub_AllowSave() == false)
            {
                return false;
            }
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                // Only Edit carries the existing key. In Add the key is read back from BillNew
                // after AddBill and handed to BillOld for the reload.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            // Year and period are taken from the bill date, so a bill dated in the third month of
            // a year gets HPeriod 3.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            // Process IDs come from each box's Tag, not its text. A box whose text was blanked has
            // Tag "0" from its TextChanged handler, which saves as 0.
            BillNew.omodel.HOutProcID = Pub_Class.ClsPub.isLong(txtHOutProcID.Tag);
            BillNew.omodel.HInProcID = Pub_Class.ClsPub.isLong(txtHInProcID.Tag);
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.DetailColl = new List<ClsSc_ProcProdMoveBillSub>();
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                // A row is kept only when its hidden material ID is non-zero, the same column that
                // IsNullRow tests.
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    ClsSc_ProcProdMoveBillSub oNew = new ClsSc_ProcProdMoveBillSub();
                    // HEntryID is the grid position plus one, so gaps are kept: with material only
                    // in rows 0 and 2, the saved entries are 1 and 3.
                    oNew.HEntryID = i + 1;
                    oNew.HOutProcPlanBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HOutProcPlanBillNoCol].Value);
                    oNew.HOutProcPlanInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HOutProcPlanInterIDCol].Value);
                    oNew.HOutProcPlanEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HOutProcPlanEntryIDCol].Value);
                    oNew.HInProcPlanBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HInProcPlanBillNoCol].Value);
                    oNew.HInProcPlanInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HInProcPlanInterIDCol].Value);
                    oNew.HInProcPlanEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HInProcPlanEntryIDCol].Value);
                    oNew.HBatchNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    oNew.HMaterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oNew.HUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    oNew.HOutCenterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HOutCenterIDCol].Value);
                    oNew.HInCenterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HInCenterIDCol].Value);
                    oNew.HOutSourceID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HOutSourceIDCol].Value);
                    oNew.HInSourceID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HInSourceIDCol].Value);
                    oNew.HOutEmpID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HOutEmpIDCol].Value);
                    oNew.HInEmpID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HInEmpIDCol].Value);
                    // Quantities and relation values go through isDoule and the close type through
                    // isBool. Display-only columns such as numbers, names and decimal settings are
                    // not stored with the row.
                    oNew.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    oNew.HMoveType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HMoveTypeCol].Value);
                    oNew.HICMOInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HICMOInterIDCol].Value);
                    oNew.HICMOBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HICMOBillNoCol].Value);
                    oNew.HSeOrderInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    oNew.HSeOrderEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    oNew.HSeOrderBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);
                    oNew.HRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oNew.HCloseMan = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oNew.HCloseType = Pub_Class.ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    oNew.HSourceInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oNew.HSourceEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oNew.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oNew.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oNew.HRelationQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oNew.HRelationMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    BillNew.DetailColl.Add(oNew);
                }
            }
            bool bTag;

            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                bTag = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                bTag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);

            }
            // On success the message shows the trimmed bill number; the status change and reload
            // below happen after the user closes it.
            if (bTag)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure the form stays in Add or Edit with everything as typed, and the
                // reason comes from sExeReturnInfo.
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        /// <summary>
        /// Rebuilds grdMain's 52 columns, names the visible ones, hides the ID, tag and decimal
        /// columns, and then passes the column lists to initGridLast.
        /// </summary>
        private void initGrid()
        {
            grdMain.ColumnCount = 52;
            // initGridFst receives the form Name, the same key used to save and restore column
            // widths.
            Xt_BaseBillFun.initGridFst(grdMain, Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HOutProcPlanBillNoCol].HeaderText = "转出工序计划单号";
            grdMain.Columns[HInProcPlanBillNoCol].HeaderText = "接收工序计划单号";
            grdMain.Columns[HMaterNumberCol].HeaderText = "产品代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "产品名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位";
            grdMain.Columns[HBatchNoCol].HeaderText = "批号";
            grdMain.Columns[HOutCenterNumberCol].HeaderText = "转出工作中心代码";
            grdMain.Columns[HOutCenterNameCol].HeaderText = "转出工作中心";
            grdMain.Columns[HInCenterNumberCol].HeaderText = "接收工作中心代码";
            grdMain.Columns[HInCenterNameCol].HeaderText = "接收工作中心";
            grdMain.Columns[HOutSourceNumberCol].HeaderText = "转出生产资源代码";
            grdMain.Columns[HOutSourceNameCol].HeaderText = "转出生产资源";
            grdMain.Columns[HInSourceNumberCol].HeaderText = "接收生产资源代码";
            grdMain.Columns[HInSourceNameCol].HeaderText = "接收生产资源";
            grdMain.Columns[HQtyCol].HeaderText = "移转数量";
            grdMain.Columns[HMoveTypeCol].HeaderText = "移转类型";
            grdMain.Columns[HOutEmpNumberCol].HeaderText = "转出人代码";
            grdMain.Columns[HOutEmpNameCol].HeaderText = "转出人";
            grdMain.Columns[HInEmpNumberCol].HeaderText = "接收人代码";
            grdMain.Columns[HInEmpNameCol].HeaderText = "接收人";
            grdMain.Columns[HICMOInterIDCol].HeaderText = "任务单ID";
            grdMain.Columns[HICMOBillNoCol].HeaderText = "任务单号";
            grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主ID";
            grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子ID";
            grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭";
            grdMain.Columns[HCloseTypeCol].HeaderText = "关闭类型";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";


            //不显示列
            grdMain.Columns[HOutProcPlanInterIDCol].Visible = false;
            // The hidden ID columns still hold the keys that Sub_SaveBill reads, so hiding them
            // does not affect saving.
            grdMain.Columns[HOutProcPlanEntryIDCol].Visible = false;
            grdMain.Columns[HInProcPlanInterIDCol].Visible = false;
            grdMain.Columns[HInProcPlanEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HOutCenterIDCol].Visible = false;
            grdMain.Columns[HInCenterIDCol].Visible = false;
            grdMain.Columns[HOutSourceIDCol].Visible = false;
            grdMain.Columns[HInSourceIDCol].Visible = false;
            grdMain.Columns[HOutEmpIDCol].Visible = false;
            grdMain.Columns[HInEmpIDCol].Visible = false;

            grdMain.Columns[HTagCol].Visible = false;


            grdMain.Columns[HQtyDecimalCol].Visible = false;
            grdMain.Columns[HPriceDecimalCol].Visible = false;


            string columnWidth;
            // The list is built by joining the constants with commas, giving
            // "2,5,9,13,15,17,20,23,26,28,29,31,34,36"; columnLocked is "28". initGridLast takes
            // both strings along with oSumGrid.
            columnWidth = HOutProcPlanBillNoCol + "," + HInProcPlanBillNoCol + "," + HMaterNumberCol + "," + HUnitNumberCol + "," + HBatchNoCol + "," + HOutCenterNumberCol + "," + HInCenterNumberCol + "," + HOutSourceNumberCol + "," + HInSourceNumberCol + "," + HQtyCol + "," + HMoveTypeCol + "," + HOutEmpNumberCol + "," + HInEmpNumberCol + "," + HRemarkCol;
            string columnLocked = HQtyCol.ToString();
            Xt_BaseBillFun.initGridLast(columnWidth, columnLocked, oSumGrid);
        }
        /// <summary>
        /// Only tag 0 does anything: the quantity cell is rewritten through isDoule, with the row's
        /// HQtyDecimalCol value as the second argument. Both the end of a cell edit and a process
        /// plan fill call it after the quantity may have changed.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)
            {
                grdMain.Rows[sRow].Cells[HQtyCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
            }
        }
        /// <summary>
        /// Returns false for the hidden material ID column. For any other cell it marks the row
        /// with "*", sets oSumGrid.EditStatus to false and returns true.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int cRow = oCell.Row;
            int Col = oCell.Col;
            if (Col == HMaterIDCol)
            {
                return false;
            }
            grdMain.Rows[cRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }
        /// <summary>
        /// A row counts as empty when the shared helper finds its material ID column empty.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            int Col;
            oCell.Row = Row;
            for (Col = 0; Col < grdMain.ColumnCount; Col++)
            {
                oCell.Col = Col;
            }
            return true;
        }
        /// <summary>
        /// Handles keys in the grid's editing box. Only F7 opens a lookup,
        /// and only while grdStatus is true.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsK3_Material_View oM = new ClsK3_Material_View();
            ClsK3_Unit_View oU = new ClsK3_Unit_View();
            ClsK3_Employee_View oE = new ClsK3_Employee_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            ClsGy_WorkCenter_View oWorkCenter = new ClsGy_WorkCenter_View();
            ClsGy_Process_View oProcess = new ClsGy_Process_View();
            string sWhere = "";
            if (grdStatus == false)
            {
                return;
            }
            // EditStatus is set for any key while the bill is editable, before the key is tested;
            // CheckGridCell sets it back to false.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        // The material lookup fills material, unit and decimal columns through the
                        // shared selector, then sets the quantity to 1. The material number is
                        // copied into the editing box because the box's text is committed to the
                        // cell when the edit ends, and the typed text would otherwise replace the
                        // looked-up number.
                        case HMaterNumberCol:
                            ClsBaseSelect_K3.SetGridByMater_K3(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol, HQtyDecimalCol, HPriceDecimalCol);
                            grdMain.Rows[sRow].Cells[HQtyCol].Value =1;
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        // The following lookups share one pattern. WherePart is emptied and the
                        // picker opened; a choice writes the ID, number and name cells and puts
                        // the number in the editing box, while a false RefreshView sets the ID to
                        // 0 and blanks the number and name.
                        case HUnitNumberCol:
                            oU.WherePart = "";
                            if (oU.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = oU.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = oU.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = oU.oModel.HName;
                                EditingControl.Text = oU.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                            }
                            break;
                        case HOutCenterNumberCol:
                            oWorkCenter.WherePart = "";
                            if (oWorkCenter.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HOutCenterIDCol].Value = oWorkCenter.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HOutCenterNumberCol].Value = oWorkCenter.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HOutCenterNameCol].Value = oWorkCenter.oModel.HName;
                                EditingControl.Text = oWorkCenter.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HOutCenterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HOutCenterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HOutCenterNameCol].Value = "";
                            }
                            break;
                        case HInCenterNumberCol:
                            oWorkCenter.WherePart = "";
                            if (oWorkCenter.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HInCenterIDCol].Value = oWorkCenter.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HInCenterNumberCol].Value = oWorkCenter.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HInCenterNameCol].Value = oWorkCenter.oModel.HName;
                                EditingControl.Text = oWorkCenter.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HInCenterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HInCenterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HInCenterNameCol].Value = "";
                            }
                            break;
                        case HOutSourceNumberCol:
                            oSource.WherePart = "";
                            if (oSource.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HOutSourceIDCol].Value = oSource.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HOutSourceNumberCol].Value = oSource.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HOutSourceNameCol].Value = oSource.oModel.HName;
                                EditingControl.Text = oSource.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HOutSourceIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HOutSourceNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HOutSourceNameCol].Value = "";
                            }
                            break;
                        case HInSourceNumberCol:
                            oSource.WherePart = "";
                            if (oSource.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HInSourceIDCol].Value = oSource.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HInSourceNumberCol].Value = oSource.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HInSourceNameCol].Value = oSource.oModel.HName;
                                EditingControl.Text = oSource.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HInSourceIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HInSourceNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HInSourceNameCol].Value = "";
                            }
                            break;
                        case HOutEmpNumberCol:
                            oE.WherePart = "";
                            if (oE.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HOutEmpIDCol].Value = oE.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HOutEmpNumberCol].Value = oE.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HOutEmpNameCol].Value = oE.oModel.HName;
                                EditingControl.Text = oE.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HOutEmpIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HOutEmpNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HOutEmpNameCol].Value = "";
                            }
                            break;
                        case HInEmpNumberCol:
                            oE.WherePart = "";
                            if (oE.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HInEmpIDCol].Value = oE.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HInEmpNumberCol].Value = oE.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HInEmpNameCol].Value = oE.oModel.HName;
                                EditingControl.Text = oE.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HInEmpIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HInEmpNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HInEmpNameCol].Value = "";
                            }
                            break;
                        // The process plan columns open a plan picker with an empty filter. The
                        // picked rows go to FillSelectData, with true for the sending plan, so
                        // that the receiving side is derived from the plan that follows it.
                        case HOutProcPlanBillNoCol:
                            Cls_S_Sc_ProcessPlan omodel = new Cls_S_Sc_ProcessPlan();
                            if (omodel.Refresh(sWhere))
                            {
                                FillSelectData(omodel.oBillSelectColl, sRow, HOutProcPlanBillNoCol, true);
                            }
                            break;
                        case HInProcPlanBillNoCol:
                            Cls_S_Sc_ProcessPlan omodel2 = new Cls_S_Sc_ProcessPlan();
                            if (omodel2.Refresh(sWhere))
                            {
                                FillSelectData(omodel2.oBillSelectColl, sRow, HInProcPlanBillNoCol, false);
                            }
                            break;
                    }
                    break;
            }
        }
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Writes each picked process plan into grdMain, starting at the row where F7 was pressed.
        /// For each selection it reads the plan row from h_v_Sc_ProcessPlanList by main and sub ID
        /// and copies it in with Sub_WriteInForm. When b is true it then asks
        /// BillOld.GetNextProcessPlan for the plan after the sending one and fills the receiving
        /// side from it, or clears that side when none is found.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList, int sRow, int sCol, bool b)
        {
            ClsK3_Material_View oM = new ClsK3_Material_View();
            ClsK3_Unit_View oU = new ClsK3_Unit_View();
            ClsK3_Employee_View oE = new ClsK3_Employee_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            ClsGy_WorkCenter_View oWorkCenter = new ClsGy_WorkCenter_View();
            ClsGy_Process_View oProcess = new ClsGy_Process_View();
            
            DataSet DS;
            ClsCN oSql = new ClsCN();
            oSumGrid.Changelock = true;
            int cRow = sRow;
            // cRow starts at the row where F7 was pressed and moves down one row for each
            // selection of bill type "3715". Selections of any other type write nothing and do not
            // use up a row. A row is added whenever cRow runs past the last grid row.
            foreach (BillSelect oBill in oList)
            {
                if (oBill.BillType == "3715")
                {
                    if (cRow >= grdMain.RowCount)
                    {
                        grdMain.Rows.Add();
                    }
                    grdMain.Rows[sRow].Cells[HTagCol].Value = "*";
                    // The view is filtered by the selection's main and sub IDs, and
                    // Sub_WriteInForm reads the plan from row 0 of the result.
                    DS = oSql.RunProcReturn("select * from h_v_Sc_ProcessPlanList where "
                            + @" hmainid=" + oBill.BillMainID + " and hsubid=" + oBill.BillSubID + " "
                        , "h_v_Sc_ProcessPlanList");
                    Sub_WriteInForm(DS.Tables[0], cRow, sCol);

                    if (b)
                    {
                        long InterID = Pub_Class.ClsPub.isLong(grdMain.Rows[cRow].Cells[HOutProcPlanInterIDCol].Value);
                        long EntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[cRow].Cells[HOutProcPlanEntryIDCol].Value);
                        // After the call the next plan is read from BillOld: its DetailColl
                        // supplies the receiving columns and its omodel.HInProcID the header
                        // process. Every entry writes to the same row cRow, so with several
                        // entries the last one's values remain.
                        if (BillOld.GetNextProcessPlan(InterID, EntryID, ref Pub_Class.ClsPub.sExeReturnInfo))
                        {
                            foreach (ClsSc_ProcProdMoveBillSub oSub in BillOld.DetailColl)
                            {
                                if (oSource.GetInfoByID(oSub.HInSourceID))
                                {
                                    grdMain.Rows[cRow].Cells[HInSourceIDCol].Value = oSource.omodel.HItemID.ToString();
                                    grdMain.Rows[cRow].Cells[HInSourceNumberCol].Value = oSource.omodel.HNumber;
                                    grdMain.Rows[cRow].Cells[HInSourceNameCol].Value = oSource.omodel.HName;
                                }
                                else
                                {
                                    grdMain.Rows[cRow].Cells[HInSourceIDCol].Value = 0;
                                    grdMain.Rows[cRow].Cells[HInSourceNumberCol].Value = "";
                                    grdMain.Rows[cRow].Cells[HInSourceNameCol].Value = "";
                                }
                                if (oWorkCenter.GetInfoByID(oSub.HInCenterID))
                                {
                                    grdMain.Rows[cRow].Cells[HInCenterIDCol].Value = oWorkCenter.omodel.HItemID.ToString();
                                    grdMain.Rows[cRow].Cells[HInCenterNumberCol].Value = oWorkCenter.omodel.HNumber;
                                    grdMain.Rows[cRow].Cells[HInCenterNameCol].Value = oWorkCenter.omodel.HName;
                                }
                                else
                                {
                                    grdMain.Rows[cRow].Cells[HInCenterIDCol].Value = 0;
                                    grdMain.Rows[cRow].Cells[HInCenterNumberCol].Value = "";
                                    grdMain.Rows[cRow].Cells[HInCenterNameCol].Value = "";
                                }
                                // The header receiving process follows the sending plan picked
                                // last, so a multi-row pick leaves it set from the final row.
                                if (oProcess.GetInfoByID(BillOld.omodel.HInProcID))
                                {
                                    txtHInProcID.Tag = oProcess.omodel.HItemID.ToString();
                                    txtHInProcID.Text = oProcess.omodel.HName;
                                }
                                else
                                {
                                    txtHInProcID.Tag = 0;
                                    txtHInProcID.Text = "";
                                }
                                grdMain.Rows[cRow].Cells[HInProcPlanBillNoCol].Value = oSub.HInProcPlanBillNo;
                                grdMain.Rows[cRow].Cells[HInProcPlanInterIDCol].Value = oSub.HInProcPlanInterID.ToString();
                                grdMain.Rows[cRow].Cells[HInProcPlanEntryIDCol].Value = oSub.HInProcPlanEntryID.ToString();
                            }
                        }
                        else
                        {
                            // Without a next plan, the receiving center, resource and plan columns
                            // of the row and the header receiving process are reset to 0 and empty
                            // text.
                            txtHInProcID.Tag = 0;
                            txtHInProcID.Text = "";
                            grdMain.Rows[cRow].Cells[HInSourceIDCol].Value = 0;
                            grdMain.Rows[cRow].Cells[HInSourceNumberCol].Value = "";
                            grdMain.Rows[cRow].Cells[HInSourceNameCol].Value = "";
                            grdMain.Rows[cRow].Cells[HInCenterIDCol].Value = 0;
                            grdMain.Rows[cRow].Cells[HInCenterNumberCol].Value = "";
                            grdMain.Rows[cRow].Cells[HInCenterNameCol].Value = "";
                            grdMain.Rows[cRow].Cells[HInProcPlanBillNoCol].Value = "";
                            grdMain.Rows[cRow].Cells[HInProcPlanInterIDCol].Value = 0;
                            grdMain.Rows[cRow].Cells[HInProcPlanEntryIDCol].Value = 0;
                        }
                    }
                    cRow++;
                }
            }
            // Changelock is released only after every row is written, and totals are recalculated
            // once for the whole pick.
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Copies the first row of a process plan table into grid row i. sCol decides which side is
        /// filled: the sending plan column fills the out plan numbers, sending center and sending
        /// resource, and any other column fills the in plan numbers, receiving center and receiving
        /// resource. Both sides fill material, unit, planned quantity, task, sales order and
        /// decimal columns and record the plan as the row's source before RowCount reformats the
        /// quantity.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i, int sCol)
        {
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            if (sCol == HOutProcPlanBillNoCol)
            {
                // The view's columns, partly named in Chinese, are read by name, so this mapping
                // must change along with any renamed column in the view.
                grdMain.Rows[i].Cells[HOutProcPlanBillNoCol].Value = oTable.Rows[0]["工序计划单号"].ToString();
                grdMain.Rows[i].Cells[HOutProcPlanInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString(); ;
                grdMain.Rows[i].Cells[HOutProcPlanEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString(); ;
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
                grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
                grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
                grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
                grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
                grdMain.Rows[i].Cells[HOutCenterIDCol].Value = oTable.Rows[0]["HCenterID"].ToString();
                grdMain.Rows[i].Cells[HOutCenterNumberCol].Value = oTable.Rows[0]["工作中心代码"].ToString();
                grdMain.Rows[i].Cells[HOutCenterNameCol].Value = oTable.Rows[0]["工作中心"].ToString();
                grdMain.Rows[i].Cells[HOutSourceIDCol].Value = oTable.Rows[0]["HSourceID"].ToString();
                grdMain.Rows[i].Cells[HOutSourceNumberCol].Value = oTable.Rows[0]["资源代码"].ToString();
                grdMain.Rows[i].Cells[HOutSourceNameCol].Value = oTable.Rows[0]["生产资源"].ToString();
                // The transfer quantity starts out as the plan's planned quantity.
                grdMain.Rows[i].Cells[HQtyCol].Value = oTable.Rows[0]["计划数量"].ToString();
                grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[0]["hicmointerid"].ToString();
                grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[0]["任务单号"].ToString();
                grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oTable.Rows[0]["销售订单号"].ToString();
                grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oTable.Rows[0]["销售订单主ID"].ToString();
                grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oTable.Rows[0]["销售订单子ID"].ToString();
                grdMain.Rows[i].Cells[HQtyDecimalCol].Value = oTable.Rows[0]["HQtyDecimal"].ToString();
                grdMain.Rows[i].Cells[HPriceDecimalCol].Value = oTable.Rows[0]["HPriceDecimal"].ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HInCenterIDCol].Value = oTable.Rows[0]["HCenterID"].ToString();
                grdMain.Rows[i].Cells[HInCenterNumberCol].Value = oTable.Rows[0]["工作中心代码"].ToString();
                grdMain.Rows[i].Cells[HInCenterNameCol].Value = oTable.Rows[0]["工作中心"].ToString();
                grdMain.Rows[i].Cells[HInSourceIDCol].Value = oTable.Rows[0]["HSourceID"].ToString();
                grdMain.Rows[i].Cells[HInSourceNumberCol].Value = oTable.Rows[0]["资源代码"].ToString();
                grdMain.Rows[i].Cells[HInSourceNameCol].Value = oTable.Rows[0]["生产资源"].ToString();
                grdMain.Rows[i].Cells[HQtyCol].Value = oTable.Rows[0]["计划数量"].ToString();
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
                grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
                grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
                grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
                grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
                grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[0]["hicmointerid"].ToString();
                grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[0]["任务单号"].ToString();
                grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oTable.Rows[0]["销售订单号"].ToString();
                grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oTable.Rows[0]["销售订单主ID"].ToString();
                grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oTable.Rows[0]["销售订单子ID"].ToString();
                grdMain.Rows[i].Cells[HInProcPlanBillNoCol].Value = oTable.Rows[0]["工序计划单号"].ToString();
                grdMain.Rows[i].Cells[HInProcPlanInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString(); ;
                grdMain.Rows[i].Cells[HInProcPlanEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString(); ;
                grdMain.Rows[i].Cells[HQtyDecimalCol].Value = oTable.Rows[0]["HQtyDecimal"].ToString();
                grdMain.Rows[i].Cells[HPriceDecimalCol].Value = oTable.Rows[0]["HPriceDecimal"].ToString();
            }
            // The source fields are written for either side, so a row filled first from the
            // sending plan and then from the receiving plan ends up with the receiving plan as its
            // source.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["工序计划单号"].ToString();
            RowCount(i, 0);
        }

        /// <summary>
        /// Opens the process picker. A choice puts the name in the text and the ID in Tag;
        /// cancelling sets Tag to "0" with empty text, which Sub_SaveBill reads as no process.
        /// </summary>
        private void cmdHOutProcID_Click(object sender, EventArgs e)
        {
            ClsGy_Process_View oProcess = new ClsGy_Process_View();
            if (oProcess.RefreshView())
            {
                txtHOutProcID.Text = oProcess.oModel.HName;
                txtHOutProcID.Tag = oProcess.oModel.HItemID.ToString();
            }
            else
            {
                txtHOutProcID.Tag = "0" ;
                txtHOutProcID.Text = "";
            }
        }

        /// <summary>
        /// Same as the sending process button, for the receiving process box.
        /// </summary>
        private void cmdHInProcID_Click(object sender, EventArgs e)
        {
            ClsGy_Process_View oProcess = new ClsGy_Process_View();
            if (oProcess.RefreshView())
            {
                txtHInProcID.Text = oProcess.oModel.HName;
                txtHInProcID.Tag = oProcess.oModel.HItemID.ToString();
            }
            else
            {
                txtHInProcID.Tag = "0";
                txtHInProcID.Text = "";
            }
        }
        /// <summary>
        /// The current column, grdStatus and oSumGrid are passed to AllowEdit, and the edit is
        /// cancelled when it returns true.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int tCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, tCol))
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// After an edit, totals are recalculated and the row quantity is reformatted; then the
        /// KeyDown handler is detached and the field cleared. DataGridView reuses its editing box,
        /// so without the detach each new edit would add another handler and a single F7 press
        /// would run the lookup several times.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        /// <summary>
        /// In Browse nothing is recalculated; while the bill is editable, totals are refreshed each
        /// time the user leaves a cell.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (grdStatus == false)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            CheckGridRow(oSumGrid.OldCell.Row);
        }
        /// <summary>
        /// SetSumGrid also runs after column width, row header width and scroll changes, which
        /// keeps grdSum aligned with grdMain.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Holds the text box that edits the current cell, from EditingControlShowing until
        /// CellEndEdit; Sub_GridKey writes lookup results into it.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box editors are hooked, so other kinds of editor get no F7 lookup.
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // The key code and the current row and column are passed on; Sub_GridKey acts only on
            // F7.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // After realigning the totals grid, scrolling also calls DisplayCurRow on oSumGrid.
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// Printing starts with a template chooser keyed by ModName and ModCaption; only an OK
        /// result loads the chosen template and opens a preview.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oOpen = new Gy_OpenTmp(); oOpen.sBillName = ModName;
            oOpen.sBillModel = this.ModCaption;
            oOpen.ShowDialog();
            if (oOpen.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpen.sOpenTmp);
                Report.PrintPreview(true);
            }

        }
        /// <summary>
        /// Fills the report's header fields from the form controls when a record is posted; the
        /// date field receives the picker's full value converted to text.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("业务员").AsString = txtHOutProcID.Text;
            Report.FieldByName("内部单据号").AsString = txtHInnerBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new grproLib.GridppReport();
            // Templates are .grf files in the PrintTmp folder under AppPath, named by the
            // chooser's result.
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        /// <summary>
        /// Wired to the sending process box. When its text is cleared, Tag is reset to "0" so that
        /// a deleted name does not leave the old ID to be saved.
        /// </summary>
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHOutProcID.Text.Trim() == "")
            {
                txtHOutProcID.Tag = "0";
                txtHOutProcID.Text = "";
            }
        }
        /// <summary>
        /// Wired to the receiving process box, with the same reset of Tag to "0" when its text is
        /// cleared.
        /// </summary>
        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            if (txtHInProcID.Text.Trim() == "")
            {
                txtHInProcID.Tag = "0";
                txtHInProcID.Text = "";
            }
        }
        /// <summary>
        /// The items of the Other drop-down forward to the same Sub_ methods as the toolbar
        /// actions; close, reopen, void and unvoid are reached from here.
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

        /// <summary>
        /// Opens the hidden-column dialog for grdMain under the form Name, then reapplies the
        /// stored hidden columns with HideGridView after the dialog closes.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_GridView_Hide ofrm = new Gy_GridView_Hide();
            ofrm.KeyItem = this.Name;
            ofrm.oGrd = grdMain;
            ofrm.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, Name, Pub_Class.ClsPub.AppPath);
        }
    }
}
