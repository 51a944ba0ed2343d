/*
 * Edits one mould processing report bill at a time. The header sits in gbUp, the detail lines in
 * grdMain with totals shown in grdSum, and the audit labels in panel2. BillOld holds the bill
 * being browsed and is reloaded from the database by Sub_ShowBill; Sub_SaveBill builds a fresh
 * BillNew from the screen and either inserts or modifies it. BillStatus (Browse, Add, Edit) is the
 * shared state: each action sets it, then Sub_OperStatus enables toolbar buttons and input areas
 * to match. timer1 fires once after the form appears and either shows BillOld or starts a new
 * bill, while the grid editor's KeyDown hook makes F7 open lookup pickers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DBUtility;
using System.Data;
using SQLHelper;
using Pub_Class;
using grproLib;
using DAL;
using Model;
using System.Drawing;
using System.Data.SqlClient;
using Pub_Control;
namespace PayM
{
    public partial class Sc_MouldReportBill : Form
    {
        //'模具加工汇报单
        public const short HTagCol = 0;
        /// <summary>
        /// Column indices are chained, each one past the previous, starting from HTagCol = 0, so
        /// inserting or removing a constant shifts every later column. The chain ends at
        /// HCloseTypeCol = 51, which is why initGrid sets 52 columns; the two must change together.
        /// </summary>
        public const short HSnoCol = HTagCol + 1;

        /// <summary>
        /// The material group (indices 2 to 5) holds the mould picked from the mould view: the
        /// hidden ID, then the code, name and model shown to the user.
        /// </summary>
        public const short HMaterIDCol = HSnoCol + 1;
        public const short HMaterNumberCol = HMaterIDCol + 1;
        public const short HMaterNameCol = HMaterNumberCol + 1;
        public const short HMaterModelCol = HMaterNameCol + 1;

        /// <summary>
        /// The property and secondary unit groups (indices 6 to 12) are all hidden by initGrid, but
        /// Sub_ShowBill still fills them and Sub_SaveBill still reads them.
        /// </summary>
        public const short HPropertyIDCol = HMaterModelCol + 1;
        public const short HPropertyNumberCol = HPropertyIDCol + 1;
        public const short HPropertyNameCol = HPropertyNumberCol + 1;

        public const short HSecUnitIDCol = HPropertyNameCol + 1;
        public const short HSecUnitNumberCol = HSecUnitIDCol + 1;
        public const short HSecUnitNameCol = HSecUnitNumberCol + 1;
        public const short HSecUnitRateCol = HSecUnitNameCol + 1;

        /// <summary>
        /// Unit ID, code and name take 13 to 15, followed by the batch at 16.
        /// </summary>
        public const short HUnitIDCol = HSecUnitRateCol + 1;
        public const short HUnitNumberCol = HUnitIDCol + 1;
        public const short HUnitNameCol = HUnitNumberCol + 1;

        public const short HBatchNoCol = HUnitNameCol + 1;

        /// <summary>
        /// Process columns take 17 to 19; Sub_SaveBill refuses any kept row whose process ID is 0.
        /// </summary>
        public const short HProcIDCol = HBatchNoCol + 1;        
        public const short HProcNumberCol = HProcIDCol + 1;        
        public const short HProcNameCol = HProcNumberCol + 1;

        public const short HDesignLifeCol = HProcNameCol + 1;
        public const short HLeaveLifeCol = HDesignLifeCol + 1;

        /// <summary>
        /// Employee columns take 22 to 24 and production resource 25 to 27. Each group stores the
        /// hidden ID next to the code and name that the F7 pickers fill.
        /// </summary>
        public const short HEmpIDCol = HLeaveLifeCol + 1;
        public const short HEmpNumberCol = HEmpIDCol + 1;
        public const short HEmpNameCol = HEmpNumberCol + 1;

        public const short HSourceIDCol = HEmpNameCol + 1;
        public const short HSourceNumberCol = HSourceIDCol + 1;
        public const short HSourceNameCol = HSourceNumberCol + 1;
        /// <summary>
        /// Actual start and end dates (28, 29) are shown in short date form and picked with a date
        /// selector on F7. Work time at 30 must be above zero before a row can be saved.
        /// </summary>
        public const short HRelBeginDateCol = HSourceNameCol + 1;
        public const short HRelEndDateCol = HRelBeginDateCol + 1;
        public const short HTimesCol = HRelEndDateCol + 1;

        /// <summary>
        /// Quantity (31) and money (37) are the columns totalled in grdSum. RowCount writes money
        /// as price (36) times quantity after every cell edit.
        /// </summary>
        public const short HQtyCol = HTimesCol + 1;
        public const short HCheckQtyCol = HQtyCol + 1;
        public const short HBadCountCol = HCheckQtyCol + 1;
        public const short HWasterQtyCol = HBadCountCol + 1;

        public const short HWasterQty2Col = HWasterQtyCol + 1;
        public const short HPriceCol = HWasterQty2Col + 1;
        public const short HMoneyCol = HPriceCol + 1;

        public const short HCheckEmpIDCol = HMoneyCol + 1;
        public const short HCheckEmpNumberCol = HCheckEmpIDCol + 1;
        public const short HCheckEmpNameCol = HCheckEmpNumberCol + 1;

        /// <summary>
        /// HEntryIDCol (41) is hidden. On save the entry ID is set from the row position plus one,
        /// not read back from this cell.
        /// </summary>
        public const short HEntryIDCol = HCheckEmpNameCol + 1;
        public const short HRemarkCol = HEntryIDCol + 1;

        /// <summary>
        /// Source link columns (43 to 48) carry the plan entry a line came from and pass between
        /// the grid and the detail model unchanged.
        /// </summary>
        public const short HSourceInterIDCol = HRemarkCol + 1;
        public const short HSourceEntryIDCol = HSourceInterIDCol + 1;
        public const short HSourceBillNoCol = HSourceEntryIDCol + 1;
        public const short HSourceBillTypeCol = HSourceBillNoCol + 1;
        public const short HRelationQtyCol = HSourceBillTypeCol + 1;
        public const short HRelationMoneyCol = HRelationQtyCol + 1;

        /// <summary>
        /// Line close columns end the chain; Sub_ShowBill shows the close date only when a closer
        /// is recorded.
        /// </summary>
        public const short HCloseManCol = HRelationMoneyCol + 1;
        public const short HEntryCloseDateCol = HCloseManCol + 1;
        public const short HCloseTypeCol = HEntryCloseDateCol + 1;

        /// <summary>
        /// ModName and ModCaption go to the print template dialog to choose templates for this bill
        /// kind; ModCaption also becomes the form and header title on Load.
        /// </summary>
        public const string ModName = "3805";
        public const string ModCaption = "模具加工汇报单";
        public const string ModRightName = "Sc_MouldReportBill";
        /// <summary>
        /// Permission keys passed to ClsPub.Security_Log: Edit gates editing, Check gates check and
        /// uncheck, Close gates close and reopen, and Delete gates delete, void and unvoid.
        /// </summary>
        public const string ModRightNameEdit = "Sc_MouldReportBill_Edit";
        public const string ModRightNameCheck = "Sc_MouldReportBill_Check";
        public const string ModRightNameClose = "Sc_MouldReportBill_Close";
        public const string ModRightNameDelete = "Sc_MouldReportBill_Delete";
        public const string ModRightNameMoney = "Sc_MouldReportBill_Money";
        public const string ModRightNameQty = "Sc_MouldReportBill_Qty";
        /// <summary>
        /// BillNew is rebuilt from the screen by every save. BillOld is the bill being browsed and
        /// supplies the HInterID used for reloads, edits and status changes.
        /// </summary>
        public ClsSc_MouldReportBill BillNew = new ClsSc_MouldReportBill();
        public ClsSc_MouldReportBill BillOld = new ClsSc_MouldReportBill();
        /// <summary>
        /// Set to true after a successful save, check, close, void or reversal of these, and after
        /// any confirmed delete, whether it succeeded or failed.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Drives Sub_OperStatus and decides between insert and modify in Sub_SaveBill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// True only in Add and Edit. It gates F7 lookups and cell-leave handling, and it is passed
        /// to Xt_BaseBillFun.AllowEdit when a cell starts editing.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// The text box editor currently open in grdMain. It is hooked for KeyDown in
        /// grdMain_EditingControlShowing and unhooked in grdMain_CellEndEdit.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Ties grdMain to grdSum once the Load handler has wired them, and carries the edit and
        /// lock flags used during grid work.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Created anew for each print or preview by Sub_SetReport.
        /// </summary>
        private GridppReport Report;

        public Sc_MouldReportBill()
        {
            // Only builds the controls; grid wiring happens in Load, and the first bill is shown
            // on the first timer tick.
            InitializeComponent();
        }

        /// <summary>
        /// Resets the screen to an empty bill. Header inputs are cleared through
        /// Xt_BaseBillFun.Sub_ClearBill and the audit labels are blanked, except the maker, which
        /// becomes the current user; initGrid then rebuilds the grid columns. Sub_ShowBill calls
        /// this before filling, so any lookup that finds nothing leaves the field as cleared here.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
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
            this.initGrid();  
        }

        /// <summary>
        /// Switches to Edit only after the permission check and a fresh reload of BillOld from the
        /// database. The checker and status tested below are therefore the stored values, not what
        /// the screen shows.
        /// </summary>
        private void Sub_EditBill()
        {
            if (!ClsPub.Security_Log(Sc_MouldReportBill.ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExeReturnInfo = "";
            if (!this.BillOld.ShowBill(this.BillOld.omodel.HInterID, ref sExeReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if (this.BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
            }
            else if (this.BillOld.omodel.HBillStatus > 1)
            {
                // Any stored status above 1 blocks editing; checked bills have already been
                // refused by the test before this one.
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
            }
            else if (Xt_BaseBillFun.Fun_AllowEditBill(this.BillOld, ref sExeReturnInfo))
            {
                // Sub_OperStatus opens the inputs and the save and abandon buttons. The updater
                // label shows the current user, and the bill number box is locked so the number
                // cannot change during an edit.
                this.BillStatus = ClsPub.Enum_BillStatus.Edit;
                this.Sub_OperStatus();
                this.txtHUpDater.Text = ClsPub.CurUserName;
                this.txtHBillNo.Enabled = false;
            }
            else
            {
                MessageBox.Show(sExeReturnInfo + "，不允许修改", "提示");
            }
        }

        /// <summary>
        /// Deletes BillOld after the same permission, checker and status tests as editing, plus a
        /// rule check and a confirmation, then moves to a neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (!ClsPub.Security_Log(Sc_MouldReportBill.ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExeReturnInfo = "";
            if (!this.BillOld.ShowBill(this.BillOld.omodel.HInterID, ref sExeReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if (this.BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
            }
            else if (this.BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
            }
            else if (Xt_BaseBillFun.Fun_AllowDeleteBill(this.BillOld, ref sExeReturnInfo))
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    if (!this.BillOld.DeleteBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        this.BillChange = true;
                        MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    }
                    else
                    {
                        this.BillChange = true;
                        MessageBox.Show("删除成功", "提示");
                        // A fresh BillOld is taken before moving, and Sub_Next uses the deleted
                        // bill's number, still in txtHBillNo, as its anchor. If no later bill is
                        // found, HInterID stays 0 and Sub_Prev is tried; if that also finds
                        // nothing, the screen is cleared. For example, deleting the last of three
                        // bills lands on the second.
                        this.BillOld = new ClsSc_MouldReportBill();
                        this.Sub_Next();
                        if (this.BillOld.omodel.HInterID == 0L)
                        {
                            this.Sub_Prev();
                        }
                        if (this.BillOld.omodel.HInterID == 0L)
                        {
                            this.Sub_ClearBill();
                        }
                        this.BillStatus = ClsPub.Enum_BillStatus.Browse;
                        this.Sub_OperStatus();
                    }
                }
            }
            else
            {
                MessageBox.Show(sExeReturnInfo + "，不允许删除", "提示");
            }
        }

        /// <summary>
        /// Stores the current grdMain column layout under the form's Name; the same call runs when
        /// the form closes.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row add and delete act on grdMain through the oSumGrid helper rather than on the
            // grid directly.
            Xt_BaseBillFun.AddRow(this.oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(this.oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default column layout for grdMain under this form's Name.
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        /// <summary>
        /// Only Add or Edit asks for confirmation; in Browse the button does nothing. Confirming
        /// jumps to the first stored bill, or to a new bill if GetFirstBill fails, not back to the
        /// bill that was being edited.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if ((this.BillStatus == ClsPub.Enum_BillStatus.Add) || (this.BillStatus == ClsPub.Enum_BillStatus.Edit))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.Sub_First();
                }
            }
        }

        /// <summary>
        /// Draws a gray one-pixel underline beneath each of the ten audit value labels in panel2,
        /// along the label's bottom edge. For example, txtHMaker at (71, 13), sized 98 by 15, gets
        /// a line from (71, 28) to (169, 28). The drawing goes through panel2.CreateGraphics on
        /// every form paint.
        /// </summary>
        private void Sc_MouldReportBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = this.panel2.CreateGraphics();
            Pen Pen1 = new Pen(Color.Gray);
            Pen1.Width = 1f;
            graphics.DrawLine(Pen1, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            graphics.DrawLine(Pen1, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            graphics.DrawLine(Pen1, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            graphics.DrawLine(Pen1, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            graphics.DrawLine(Pen1, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            graphics.DrawLine(Pen1, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            graphics.DrawLine(Pen1, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            graphics.DrawLine(Pen1, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            graphics.DrawLine(Pen1, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            graphics.DrawLine(Pen1, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Wires oSumGrid to grdMain and grdSum, with HSnoCol as its number column, so later
        /// SetSumGrid calls from the timer, scroll and edit handlers have both grids.
        /// </summary>
        private void Sc_MouldReportBill_Load(object sender, EventArgs e)
        {
            this.oSumGrid.NoCol = HSnoCol;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;

            this.Text = Sc_MouldReportBill.ModCaption;
            this.lblCaption.Text = Sc_MouldReportBill.ModCaption;
        }

        /// <summary>
        /// Starts from a fresh BillOld. If GetFirstBill fails, the form switches to Add with a new
        /// bill number instead of showing an empty browse screen.
        /// </summary>
        private void Sub_First()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            this.BillOld = new ClsSc_MouldReportBill();
            if (this.BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
            }
        }

        /// <summary>
        /// Uses the bill number currently in txtHBillNo as the anchor and reuses BillOld; if no
        /// earlier bill is returned, the screen keeps showing the current one.
        /// </summary>
        private void Sub_Prev()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (this.BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// Same anchor rule as Sub_Prev, moving forward; if nothing is found, the current bill
        /// stays on screen.
        /// </summary>
        private void Sub_Next()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (this.BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// Unlike Sub_First, a failed GetLastBill leaves the screen as it is and does not start a
        /// new bill.
        /// </summary>
        private void Sub_Last()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            this.BillOld = new ClsSc_MouldReportBill();
            if (this.BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// Check, uncheck, close, reopen, void and unvoid share one pattern. Each runs a permission
        /// check, then an Xt_BaseBillFun.Fun_Allow* rule that fills sExeReturnInfo with the refusal
        /// reason, then the database call on BillOld's HInterID, and finally Sub_ShowBill to reload
        /// the stored audit fields.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (ClsPub.Security_Log(Sc_MouldReportBill.ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                string sExeReturnInfo = "";
                // The rule's refusal text is shown with a suffix saying checking is not allowed,
                // and nothing is written.
                if (!Xt_BaseBillFun.Fun_AllowCheckBill(this.BillOld, ref sExeReturnInfo))
                {
                    MessageBox.Show(sExeReturnInfo + "，不允许审核", "提示");
                }
                else if (this.BillOld.CheckBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    // Reloading after success is what refreshes the checker label, which
                    // Sub_OperStatus then reads to switch the stamp and buttons.
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Uncheck is guarded by the same Check permission as checking.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (ClsPub.Security_Log(Sc_MouldReportBill.ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                string sExeReturnInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(this.BillOld, ref sExeReturnInfo))
                {
                    MessageBox.Show(sExeReturnInfo + "，不允许反审核", "提示");
                }
                else if (this.BillOld.AbandonCheck(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Closing needs the Close permission; after reload, a closer in the labels makes
        /// Sub_OperStatus show the closed stamp and disable the check actions.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (ClsPub.Security_Log(Sc_MouldReportBill.ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                string sExeReturnInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowCloseBill(this.BillOld, ref sExeReturnInfo))
                {
                    MessageBox.Show(sExeReturnInfo + "，不允许关闭", "提示");
                }
                else if (this.BillOld.CloseBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Reopening a closed bill also needs the Close permission.
        /// </summary>
        private void Sub_Cancel()
        {
            if (ClsPub.Security_Log(Sc_MouldReportBill.ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                string sExeReturnInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowCancelBill(this.BillOld, ref sExeReturnInfo))
                {
                    MessageBox.Show(sExeReturnInfo + "，不允许恢复", "提示");
                }
                else if (this.BillOld.CancelClose(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Voiding and its reversal are both guarded by the Delete permission.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (ClsPub.Security_Log(Sc_MouldReportBill.ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                string sExeReturnInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(this.BillOld, ref sExeReturnInfo))
                {
                    MessageBox.Show(sExeReturnInfo + "，不允许作废", "提示");
                }
                else if (this.BillOld.Cancelltion(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Restores a voided bill. On success the reload refreshes the delete-man label that
        /// Sub_OperStatus tests for the void stamp.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (ClsPub.Security_Log(Sc_MouldReportBill.ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                string sExeReturnInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(this.BillOld, ref sExeReturnInfo))
                {
                    MessageBox.Show(sExeReturnInfo + "，不允许恢复正常", "提示");
                }
                else if (this.BillOld.AbandonCancelltion(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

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

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Switches the header group between enabled and disabled and sets the grid background to
        /// the edit or view colour. Grid editing itself is governed by grdStatus, not by this
        /// method.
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

        /// <summary>
        /// Copies the bill shown on screen into a new one. Header and grid values stay; a new bill
        /// number is issued and the audit labels are cleared. Because the status becomes Add,
        /// saving inserts a new record and leaves the source bill unchanged.
        /// </summary>
        private void Sub_CopyBill()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Add;
            this.Sub_OperStatus();
            // The new number comes from BillNew's bill type. BillOld still points at the source
            // bill, and its HInterID is what Sub_AllowSave passes to the duplicate number check.
            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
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
        }

        private void Sub_MesBill()
        {
            MessageBox.Show("已完成");
        }

        private void fz_Click(object sender, EventArgs e)
        {
            this.Sub_CopyBill();
        }

        private void xx_Click(object sender, EventArgs e)
        {
            this.Sub_MesBill();
        }

        /// <summary>
        /// Runs once, because the first tick disables the timer, so it acts as a deferred start
        /// after the form is shown. BillStatus decides the path: Browse shows the bill whose
        /// HInterID BillOld carries, and any other status starts a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.Sub_ControlLocation();
            if (this.BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                this.Sub_ShowBill();
            }
            else
            {
                // Only the new-bill path refreshes totals here; Sub_ShowBill already calls
                // SetSumGrid itself.
                this.Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            }
        }

        /// <summary>
        /// Saves the grdMain layout when the form closes, the same call as the save-width button.
        /// </summary>
        private void Sc_MouldReportBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }


        /// <summary>
        /// Starts a blank bill. Both bill objects are replaced and the status becomes Add so the
        /// inputs open. The screen is then cleared, and a new number from ClsPub.CreateBillCode is
        /// placed in the number box, which stays editable and takes focus.
        /// </summary>
        private void Sub_AddBill()
        {
            this.BillNew = new ClsSc_MouldReportBill();
            this.BillOld = new ClsSc_MouldReportBill();
            this.BillStatus = ClsPub.Enum_BillStatus.Add;
            this.Sub_OperStatus();
            this.Sub_ClearBill();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }

        /// <summary>
        /// Sets the toolbar, input areas and status stamp from BillStatus. In Browse it reads the
        /// audit labels rather than BillOld, so Sub_ShowBill must have filled them first.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (this.BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:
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
                    // Unchecked bill: check, edit and delete are allowed, uncheck is not, and no
                    // stamp is shown.
                    if ((this.txtHChecker.Text.Trim() == ""))
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        this.pic1.Visible = false ;
                        this.pic1.Image = null;
                    }
                    else if ((this.txtHCloseMan.Text.Trim() == "") & (this.txtHChecker.Text.Trim() != ""))
                    {
                        // Checked but not closed: only uncheck is offered, and the checked stamp
                        // image is loaded from the Pic folder under the application path.
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image =Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg") ;
                    }
                    else
                    {
                        // Reached only when the bill is both checked and closed: no check actions
                        // are available and the closed stamp is shown.
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // A void overrides the branches above. Edit, row, save and check buttons are
                    // all turned off, and the deleted stamp replaces any other stamp.
                    if ((this.txtHDeleteMan.Text.Trim() != ""))
                    {
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;
                        this.fq.Enabled = false;
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse always locks the header and sets grdStatus to false, which stops F7
                    // lookups and the cell-leave handling.
                    this.Sub_LrtextStatus(false);
                    this.grdStatus = false;
                    break;
                // Add and Edit set the same controls. Navigation, new, edit, delete, preview and
                // copy are off; rows, save and abandon are on; the stamp is hidden.
                case ClsPub.Enum_BillStatus.Add:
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
                case ClsPub.Enum_BillStatus.Edit:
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
        /// 显示单据
        /// </summary>
        public void Sub_ShowBill()
        {
            // These lookup views turn stored IDs into codes and names, and one instance of each
            // kind is reused for all rows.
            ClsGy_Employee_View frmGy_Employee_View = new ClsGy_Employee_View();
            ClsIF_Group_View frmIF_Group_View = new ClsIF_Group_View();
            ClsIF_Department_View frmIF_Department_View = new ClsIF_Department_View();
            ClsIF_Mould_View frmIF_Mould_View = new ClsIF_Mould_View();
            ClsGy_Property_View frmGy_Property_View = new ClsGy_Property_View();
            ClsIF_Unit_View frmIF_Unit_View = new ClsIF_Unit_View();
            ClsGy_Source_View frmGy_Source_View = new ClsGy_Source_View();
            ClsIF_Process_View frmIF_Process_View = new ClsIF_Process_View();
            // Reloads BillOld from the database by its own HInterID. On failure the message is
            // shown and the screen is left untouched.
            if (!this.BillOld.ShowBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing first resets the header, labels and grid, so a lookup below that finds
            // nothing leaves that field as cleared.
            this.Sub_ClearBill();
            // Each header ID is resolved to a name for display, and the ID itself goes into the
            // Tag, which is what Sub_SaveBill reads back.
            if (frmIF_Department_View.GetInfoByID(this.BillOld.omodel.HDeptID))
            {
                this.txtHDeptID.Text = frmIF_Department_View.omodel.HName;
                this.txtHDeptID.Tag = frmIF_Department_View.omodel.HItemID.ToString();
            }
            if (frmIF_Group_View.GetInfoByID(this.BillOld.omodel.HGroupID))
            {
                this.txtHGroupID.Text = frmIF_Group_View.omodel.HName;
                this.txtHGroupID.Tag = frmIF_Group_View.omodel.HItemID.ToString();
            }
            if (frmIF_Mould_View.GetInfoByID(this.BillOld.omodel.HMouldID))
            {
                this.txtHMouldID.Text = frmIF_Mould_View.omodel.HName;
                this.txtHMouldID.Tag = frmIF_Mould_View.omodel.HItemID.ToString();
            }
            // Audit labels are copied as stored; Sub_OperStatus at the end reads them to choose
            // the buttons and the stamp.
            this.txtHBillNo.Text = this.BillOld.omodel.HBillNo;
            this.dtpHDate.Value = this.BillOld.omodel.HDate;
            this.txtHRemark.Text = this.BillOld.omodel.HRemark;
            this.txtHSumTimes.Text = this.BillOld.omodel.HSumTimes.ToString();
            this.txtHExplanation.Text = this.BillOld.omodel.HExplanation;
            this.txtHInnerBillNo.Text = this.BillOld.omodel.HInnerBillNo;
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

            int i = 0;
            foreach (ClsSc_MouldReportBillSub DetailColl in this.BillOld.DetailColl)
            {
                // A row is added whenever i reaches the last existing row, which keeps one spare
                // row below the data. For example, starting with one row and two details, i = 0
                // adds a row (two rows) and i = 1 adds another (three rows), so the last row stays
                // empty.
                if (i >= this.grdMain.RowCount - 1)
                {
                    this.grdMain.Rows.Add();
                }
                DataGridViewRow oRow = this.grdMain.Rows[i];
                oRow.Cells[HTagCol].Value = "*";
                // Each ID is written even when its lookup fails, in which case the code and name
                // cells stay empty.
                oRow.Cells[HMaterIDCol].Value = DetailColl.HMaterID.ToString();
                // The detail's material ID is resolved through the mould view, the same view the
                // F7 picker uses on the material code column.
                if (frmIF_Mould_View.GetInfoByID(DetailColl.HMaterID))
                {
                    oRow.Cells[HMaterNumberCol].Value = frmIF_Mould_View.omodel.HNumber;
                    oRow.Cells[HMaterNameCol].Value = frmIF_Mould_View.omodel.HName;
                    oRow.Cells[HMaterModelCol].Value = frmIF_Mould_View.omodel.HModel;
                }
                oRow.Cells[HPropertyIDCol].Value = DetailColl.HPropertyID.ToString();
                if (frmGy_Property_View.GetInfoByID(DetailColl.HPropertyID))
                {
                    oRow.Cells[HPropertyNumberCol].Value = frmGy_Property_View.omodel.HNumber;
                    oRow.Cells[HPropertyNameCol].Value = frmGy_Property_View.omodel.HName;
                }
                oRow.Cells[HSecUnitIDCol].Value = DetailColl.HSecUnitID.ToString();
                if (frmIF_Unit_View.GetInfoByID(DetailColl.HSecUnitID))
                {
                    oRow.Cells[HSecUnitNumberCol].Value = frmIF_Unit_View.omodel.HNumber;
                    oRow.Cells[HSecUnitNameCol].Value = frmIF_Unit_View.omodel.HName;
                }
                oRow.Cells[HSecUnitRateCol].Value = DetailColl.HSecUnitRate.ToString();
                oRow.Cells[HUnitIDCol].Value = DetailColl.HUnitID.ToString();
                if (frmIF_Unit_View.GetInfoByID(DetailColl.HUnitID))
                {
                    oRow.Cells[HUnitNumberCol].Value = frmIF_Unit_View.omodel.HNumber;
                    oRow.Cells[HUnitNameCol].Value = frmIF_Unit_View.omodel.HName;
                }
                oRow.Cells[HBatchNoCol].Value = DetailColl.HBatchNo;
                oRow.Cells[HProcIDCol].Value = DetailColl.HProcID.ToString();
                if (frmIF_Process_View.GetInfoByID(DetailColl.HProcID))
                {
                    oRow.Cells[HProcNumberCol].Value = frmIF_Process_View.omodel.HNumber;
                    oRow.Cells[HProcNameCol].Value = frmIF_Process_View.omodel.HName;
                }
                oRow.Cells[HDesignLifeCol].Value = DetailColl.HDesignLife.ToString();
                oRow.Cells[HLeaveLifeCol].Value = DetailColl.HLeaveLife.ToString();
                oRow.Cells[HEmpIDCol].Value = DetailColl.HEmpID.ToString();
                if (frmGy_Employee_View.GetInfoByID(DetailColl.HEmpID))
                {
                    oRow.Cells[HEmpNumberCol].Value = frmGy_Employee_View.omodel.HNumber;
                    oRow.Cells[HEmpNameCol].Value = frmGy_Employee_View.omodel.HName;
                }
                oRow.Cells[HSourceIDCol].Value = DetailColl.HSourceID.ToString();
                if (frmGy_Source_View.GetInfoByID(DetailColl.HSourceID))
                {
                    oRow.Cells[HSourceNumberCol].Value = frmGy_Source_View.omodel.HNumber;
                    oRow.Cells[HSourceNameCol].Value = frmGy_Source_View.omodel.HName;
                }
                // Dates are shown in short form, so any time of day stored on the detail is not
                // displayed, and saving reads back only the date.
                oRow.Cells[HRelBeginDateCol].Value = DetailColl.HRelBeginDate.ToShortDateString();
                oRow.Cells[HRelEndDateCol].Value = DetailColl.HRelEndDate.ToShortDateString();
                oRow.Cells[HTimesCol].Value = DetailColl.HTimes.ToString();
                oRow.Cells[HQtyCol].Value = DetailColl.HQty.ToString();
                oRow.Cells[HCheckQtyCol].Value = DetailColl.HCheckQty.ToString();
                oRow.Cells[HBadCountCol].Value = DetailColl.HBadCount.ToString();
                oRow.Cells[HWasterQtyCol].Value = DetailColl.HWasterQty.ToString();
                oRow.Cells[HWasterQty2Col].Value = DetailColl.HWasterQty2.ToString();
                oRow.Cells[HPriceCol].Value = DetailColl.HPrice.ToString();
                oRow.Cells[HMoneyCol].Value = DetailColl.HMoney.ToString();
                oRow.Cells[HCheckEmpIDCol].Value = DetailColl.HCheckEmpID.ToString();
                if (frmGy_Employee_View.GetInfoByID(DetailColl.HCheckEmpID))
                {
                    oRow.Cells[HCheckEmpNumberCol].Value = frmGy_Employee_View.omodel.HNumber;
                    oRow.Cells[HCheckEmpNameCol].Value = frmGy_Employee_View.omodel.HName;
                }
                oRow.Cells[HEntryIDCol].Value = DetailColl.HEntryID.ToString();
                oRow.Cells[HRemarkCol].Value = DetailColl.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = DetailColl.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = DetailColl.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = DetailColl.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = DetailColl.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = DetailColl.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = DetailColl.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = DetailColl.HCloseMan;
                // The close date is left blank when no closer is recorded, so an unclosed line
                // does not show a default date.
                oRow.Cells[HEntryCloseDateCol].Value = DetailColl.HCloseMan == "" ? "" : DetailColl.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = DetailColl.HCloseType;
                i++;
            }
            // Totals are refreshed once after all rows are written, and the buttons then follow
            // the freshly loaded audit labels.
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.Sub_OperStatus();
        }

        /// <summary>
        /// Header rules checked before a save. A workshop must be chosen, meaning its Tag ID is not
        /// 0, and the bill number must not already exist; the status and BillOld's HInterID are
        /// passed with the number to the duplicate check.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (ClsPub.isLong(this.txtHDeptID.Tag) == 0L)
            {
                MessageBox.Show("生产车间没有选择！", "提示");
                return false;
            }
            if (this.BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, this.BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            for (int i = 0; i < this.grdMain.RowCount; i++)
            {
                if (!this.IsNullRow(i))
                    break;
            }
            return true;
        }

        /// <summary>
        /// Builds BillNew from the screen and stores it. The order matters: header rules, then the
        /// year and period for the bill date, then header fields, then detail rows. Any of these
        /// steps can stop the save with a message before anything is written.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsSc_MouldReportBillSub DetailColl;
            this.BillNew = new ClsSc_MouldReportBill();
            lblCaption.Focus();
            if (!this.Sub_AllowSave())
            {
                return false;
            }
            if (this.BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                this.BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;
            }
            if (this.BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                this.BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;
            }
            string sExeReturnInfo = "";
            int refYear = 0;
            int refPeriod = 0;
            // Xt_BaseBillFun.Fun_AllowYearPeriod maps the bill date to a year and period. If it
            // refuses the date, its message is shown and nothing is saved.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref refYear, ref refPeriod, ref sExeReturnInfo))
            {
                MessageBox.Show(sExeReturnInfo, "提示");
                return false;
            }
            this.BillNew.omodel.HYear = refYear;
            this.BillNew.omodel.HPeriod = refPeriod;
            this.BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            this.BillNew.omodel.HDate = this.dtpHDate.Value;
            this.BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            // Header IDs come from each lookup box's Tag, not its text; a cleared box holds Tag
            // "0" through its TextChanged handler.
            this.BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);

            this.BillNew.omodel.HGroupID = ClsPub.isLong(this.txtHGroupID.Tag);
            this.BillNew.omodel.HMouldID = ClsPub.isLong(this.txtHMouldID.Tag);
            // Total work time is read as a whole number through ClsPub.isLong.
            this.BillNew.omodel.HSumTimes = ClsPub.isLong(this.txtHSumTimes.Text);
            this.BillNew.omodel.HExplanation = ClsPub.isStrNull(this.txtHExplanation.Text);
            this.BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(this.txtHInnerBillNo.Text);
            this.BillNew.DetailColl = new List<ClsSc_MouldReportBillSub>();
            for (int i = 0; i <= (this.grdMain.RowCount - 1); i++)
            {
                // Rows with no material ID are skipped, so blank rows and the spare row are not
                // saved.
                if (!(ClsPub.isLong(this.grdMain.Rows[i].Cells[HMaterIDCol].Value) == 0))   
                    {
                       DetailColl = new ClsSc_MouldReportBillSub();
                    // The entry ID is the grid position plus one. With a blank row between two
                    // lines, the saved entries are 1 and 3, not 1 and 2.
                    DetailColl.HEntryID = i + 1;
                    DetailColl.HRemark = ClsPub.isStrNull (this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HRemarkCol].Value);
                    DetailColl.HSourceInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HSourceInterIDCol].Value);
                    DetailColl.HSourceEntryID = ClsPub.isLong(this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HSourceEntryIDCol].Value);
                    DetailColl.HSourceBillType = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HSourceBillTypeCol].Value);
                    DetailColl.HSourceBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HSourceBillNoCol].Value);
                    DetailColl.HRelationQty = ClsPub.isDoule(this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HRelationQtyCol].Value);
                    DetailColl.HRelationMoney = ClsPub.isDoule(this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HRelationMoneyCol].Value);
                    DetailColl.HCloseMan = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HCloseManCol].Value);
                    DetailColl.HEntryCloseDate = ClsPub.isDate(this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HEntryCloseDateCol].Value);
                    DetailColl.HCloseType = ClsPub.isBool(this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HCloseTypeCol].Value);

                    DetailColl.HMaterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    DetailColl.HPropertyID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    DetailColl.HSecUnitID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    DetailColl.HSecUnitRate = ClsPub.isSingle(this.grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    DetailColl.HUnitID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    DetailColl.HSourceID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceIDCol].Value);
                    DetailColl.HEmpID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HEmpIDCol].Value);
                    DetailColl.HBatchNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    // The quantity is checked before the remaining fields are read, so a row with
                    // zero or empty quantity stops the whole save here.
                    DetailColl.HQty = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HQtyCol].Value);
                    if (DetailColl.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实做数量必须大于0！");
                        return false;
                    }
                    DetailColl.HPrice = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HPriceCol].Value);
                    DetailColl.HMoney = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HMoneyCol].Value);
                    DetailColl.HDesignLife = ClsPub.isLong(this.grdMain.Rows[i].Cells[HDesignLifeCol].Value);
                    DetailColl.HLeaveLife = ClsPub.isLong(this.grdMain.Rows[i].Cells[HLeaveLifeCol].Value);
                    DetailColl.HRelBeginDate = ClsPub.isDate(this.grdMain.Rows[i].Cells[HRelBeginDateCol].Value);
                    DetailColl.HRelEndDate = ClsPub.isDate(this.grdMain.Rows[i].Cells[HRelEndDateCol].Value);
                    DetailColl.HCheckQty = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HCheckQtyCol].Value);
                    DetailColl.HTimes = ClsPub.isLong(this.grdMain.Rows[i].Cells[HTimesCol].Value);
                    // Work time, like quantity, must be positive; the message gives the 1-based
                    // grid row.
                    if (DetailColl.HTimes <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实做时间必须大于0！");
                        return false;
                    }
                    DetailColl.HBadCount = ClsPub.isLong(this.grdMain.Rows[i].Cells[HBadCountCol].Value);
                    DetailColl.HWasterQty = ClsPub.isLong(this.grdMain.Rows[i].Cells[HWasterQtyCol].Value);
                    DetailColl.HWasterQty2 = ClsPub.isLong(this.grdMain.Rows[i].Cells[HWasterQty2Col].Value);
                    DetailColl.HCheckEmpID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HCheckEmpIDCol].Value);
                    DetailColl.HProcID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HProcIDCol].Value);
                    // A line without a process stops the save. The checks run row by row, so the
                    // first failing row is the one reported.
                    if (DetailColl.HProcID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，工序没有选择！");
                        return false;
                    }
                    this.BillNew.DetailColl.Add(DetailColl);
                }
            }
            bool RefBool;
            // Only Add inserts a record. Every other status, including Edit, goes
            // through ModifyBill.
            if (this.BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                RefBool = this.BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                RefBool = this.BillNew.ModifyBill(this.BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (RefBool)
            {
                // After a successful store the form returns to Browse.
                this.BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                if (this.BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    this.BillStatus = ClsPub.Enum_BillStatus.Browse;
                    // A new bill is reloaded by the ID that BillNew holds after AddBill, so the
                    // maker and dates come back from the database. An edited bill is not reloaded,
                    // and its buttons follow the labels already on screen.
                    this.BillOld.omodel.HInterID = this.BillNew.omodel.HInterID;
                    this.Sub_ShowBill();
                }
                else if (this.BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    this.BillStatus = ClsPub.Enum_BillStatus.Browse;
                }
                //'刷新单据状态为浏览状态。
                this.Sub_OperStatus();
                return true;
            }
            MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return false;
        }

        /// <summary>
        /// Rebuilds grdMain's columns in order: the count, the stored widths, the headers, the
        /// hidden ID and helper columns, and finally the editable and summed column lists for the
        /// shared helper.
        /// </summary>
        private void initGrid()
        {
            // 52 covers indices 0 to HCloseTypeCol (51); adding a column constant requires raising
            // this count.
            this.grdMain.ColumnCount = 52;
            //'设置默认列宽
            Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);

            this.grdMain.Columns[HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[HMaterIDCol].HeaderText = "模具ID";
            this.grdMain.Columns[HMaterNumberCol].HeaderText = "模具代码";

            this.grdMain.Columns[HMaterNameCol].HeaderText = "模具名称";
            this.grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            this.grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";

            this.grdMain.Columns[HUnitNameCol].HeaderText = "计量单位名称";
            this.grdMain.Columns[HBatchNoCol].HeaderText = "批次";
           
            this.grdMain.Columns[HProcIDCol].HeaderText = "工序代码";
            this.grdMain.Columns[HProcNumberCol].HeaderText = "工序代码";
            this.grdMain.Columns[HProcNameCol].HeaderText = "工序名称";

            this.grdMain.Columns[Sc_MouldReportBill.HDesignLifeCol].HeaderText = "设计寿命";
            this.grdMain.Columns[Sc_MouldReportBill.HLeaveLifeCol].HeaderText = "剩余寿命";
            this.grdMain.Columns[HEmpNumberCol].HeaderText = "操作工代码";
            this.grdMain.Columns[HEmpNameCol].HeaderText = "操作工名字";
            this.grdMain.Columns[HSourceNumberCol].HeaderText = "生产资源代码";
            this.grdMain.Columns[HSourceNameCol].HeaderText = "生产资源名字";
            this.grdMain.Columns[HRelBeginDateCol].HeaderText = "实际开工时间";
            this.grdMain.Columns[HRelEndDateCol].HeaderText = "实际完工时间";
            this.grdMain.Columns[HTimesCol].HeaderText = "实做时间";
            this.grdMain.Columns[Sc_MouldReportBill.HQtyCol].HeaderText = "实做数量";
            this.grdMain.Columns[HCheckQtyCol].HeaderText = "合格数量";

            this.grdMain.Columns[HBadCountCol].HeaderText = "不良品数";
            this.grdMain.Columns[HWasterQtyCol].HeaderText = "因工报废数量";
            this.grdMain.Columns[HWasterQty2Col].HeaderText = "因料报废数量";
            this.grdMain.Columns[HPriceCol].HeaderText = "工序工价";

            this.grdMain.Columns[HMoneyCol].HeaderText = "计件金额";
            this.grdMain.Columns[HCheckEmpNumberCol].HeaderText = "检验员代码";

            this.grdMain.Columns[HCheckEmpNameCol].HeaderText = "检验员";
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
            //'隐藏主内码列
            this.grdMain.Columns[HTagCol].Visible = false;
            this.grdMain.Columns[HEntryIDCol].Visible = false;
            this.grdMain.Columns[HMaterIDCol].Visible = false;
            this.grdMain.Columns[HUnitIDCol].Visible = false;
            this.grdMain.Columns[HPropertyIDCol ].Visible = false;
            this.grdMain.Columns[HEmpIDCol].Visible = false;
            this.grdMain.Columns[HSourceIDCol ].Visible = false;
            this.grdMain.Columns[HCheckEmpIDCol].Visible = false;

            this.grdMain.Columns[Sc_MouldReportBill.HPropertyIDCol].Visible = false;
            this.grdMain.Columns[Sc_MouldReportBill.HPropertyNumberCol].Visible = false;
            this.grdMain.Columns[Sc_MouldReportBill.HPropertyNameCol].Visible = false;
            this.grdMain.Columns[Sc_MouldReportBill.HSecUnitIDCol].Visible = false;
            this.grdMain.Columns[Sc_MouldReportBill.HSecUnitNumberCol].Visible = false;
            this.grdMain.Columns[Sc_MouldReportBill.HSecUnitNameCol].Visible = false;
            this.grdMain.Columns[Sc_MouldReportBill.HSecUnitRateCol].Visible = false;

            this.grdMain.Columns[HCheckEmpIDCol].Visible = false;
            this.grdMain.Columns[HProcIDCol].Visible = false;
            // The editable column list is built by joining the column constants with commas, so it
            // begins "3,7,10,12,14,31,36,37,16".
            string strArray;
            //'设置行次控件
            strArray = HMaterNumberCol + "," + HPropertyNumberCol + "," + HSecUnitNumberCol + "," + HSecUnitRateCol + "," + HUnitNumberCol + "," + HQtyCol + "," + HPriceCol + "," + HMoneyCol + "," + HBatchNoCol + "," + HRelBeginDateCol + "," + HRelEndDateCol + "," + HCheckQtyCol + "," + HBadCountCol + "," + HDesignLifeCol + "," + HLeaveLifeCol + "," + HEmpNumberCol + "," + HTimesCol + "," + HWasterQtyCol + "," + HWasterQty2Col + "," + HCheckEmpNumberCol + "," + HSourceNumberCol + "," + HProcNumberCol + "," + HRemarkCol;
            //'设置合计控件
            string headSumCols;
            // The sum list comes out as "0,31,37": the tag column, quantity and money.
            headSumCols = HTagCol + "," + HQtyCol + "," + HMoneyCol;
            //'设置合计控件对齐方式
            Xt_BaseBillFun.initGridLast(strArray, headSumCols, this.oSumGrid);

        }

        /// <summary>
        /// Recalculates a row's money after a cell edit. Only sTag 0 does anything, and
        /// grdMain_CellEndEdit always passes 0, so money is recomputed whichever column was edited.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)
            {
                double RefDouble = 0;
                // The amount is price times quantity. For example, a price of 2.5 and a quantity
                // of 40 store "100". A zero or empty price blanks the amount instead of storing 0.
                if (!((ClsPub.isDoule(this.grdMain.Rows[sRow].Cells[HPriceCol].Value) == 0) & (ClsPub.isDoule(this.grdMain.Rows[sRow].Cells[HPriceCol].Value) == 0)))
                {
                    //'如果【加工费】不为0,计件金额=实做数量*加工费
                    RefDouble = (ClsPub.isDoule(this.grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(this.grdMain.Rows[sRow].Cells[HQtyCol].Value));
                    this.grdMain.Rows[sRow].Cells[HMoneyCol].Value = RefDouble.ToString();
                }
                else
                {
                    this.grdMain.Rows[sRow].Cells[HMoneyCol].Value = "";
                }
            }
        }

        /// <summary>
        /// Clears oSumGrid's edit flag and accepts every cell; the row and column it reads do not
        /// change the result.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            //'得到当前行和列
            int RowIndex = oCell.Row;
            int ColIndex = oCell.Col;
            this.oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell SourceCell = new Pub_Class.Cell();
            return true;
        }

        /// <summary>
        /// Handles keys typed in the grid editor. In Browse (grdStatus false) nothing happens;
        /// otherwise the edit flag is raised, and only F7 acts, opening the picker for the current
        /// column.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Employee_View frmGy_Employee_View = new ClsGy_Employee_View();
            ClsIF_Group_View frmIF_Group_View = new ClsIF_Group_View();
            ClsIF_Department_View frmIF_Department_View = new ClsIF_Department_View();
            ClsIF_Mould_View frmIF_Mould_View = new ClsIF_Mould_View();
            ClsGy_Property_View frmGy_Property_View = new ClsGy_Property_View();
            ClsIF_Unit_View frmIF_Unit_View = new ClsIF_Unit_View();
            ClsGy_Source_View frmGy_Source_View = new ClsGy_Source_View();
            ClsIF_Process_View frmIF_Process_View = new ClsIF_Process_View();
            if (!grdStatus)
                return;
            this.oSumGrid.EditStatus = true;
            //'如果没按的是F7，则退出。其他情况下，如果当前按的列未找到，则也是退出。
            switch (sKeyCode)
            {
                // Other keys, and F7 on a column without a case below,
                // leave the row untouched.
                case (int)Keys.F7:
                    //'F7
                    switch (sCol)
                    {
                        // Each picker case writes the ID, code and name together on accept and
                        // clears all three on cancel, so a row never pairs a code from one item
                        // with the ID of another. Setting EditingControl.Text keeps the chosen
                        // code in the editor; otherwise the editor would write the typed text back
                        // into the cell when the edit ends.
                        case Sc_MouldReportBill.HPropertyNumberCol :
                            frmGy_Property_View.WherePart = "";
                            if (frmGy_Property_View.RefreshView())
                            {
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HPropertyIDCol].Value = frmGy_Property_View.oModel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HPropertyNumberCol].Value = frmGy_Property_View.oModel.HNumber;
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HPropertyNameCol].Value = frmGy_Property_View.oModel.HName;
                                EditingControl.Text = frmGy_Property_View.oModel.HNumber;
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HPropertyIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HPropertyNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HPropertyNameCol].Value = "";
                            }
                            break;
                        case Sc_MouldReportBill.HMaterNumberCol :
                            frmIF_Mould_View.WherePart = "";
                            if (frmIF_Mould_View.RefreshView())
                            {
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HMaterIDCol].Value = frmIF_Mould_View.oModel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HMaterNumberCol].Value = frmIF_Mould_View.oModel.HNumber;
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HMaterNameCol].Value = frmIF_Mould_View.oModel.HName;
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HMaterModelCol].Value = frmIF_Mould_View.oModel.HModel;
                                EditingControl.Text = frmIF_Mould_View.oModel.HNumber;
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HMaterIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HMaterNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HMaterNameCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HMaterModelCol].Value = "";
                            }
                            break;
                        case Sc_MouldReportBill.HSecUnitNumberCol :
                            // Unit columns hand off to ClsBaseSelect_InterFace.SetGridByUnit with
                            // their own ID, code and name columns, then copy the resulting code
                            // into the editor.
                            BLL.ClsBaseSelect_InterFace.SetGridByUnit(this.grdMain, sRow, Sc_MouldReportBill.HSecUnitIDCol, Sc_MouldReportBill.HSecUnitNumberCol, Sc_MouldReportBill.HSecUnitNameCol);
                            EditingControl.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HSecUnitNumberCol].Value);
                            break;
                        case Sc_MouldReportBill.HUnitNumberCol :
                            BLL.ClsBaseSelect_InterFace.SetGridByUnit(this.grdMain, sRow, Sc_MouldReportBill.HUnitIDCol, Sc_MouldReportBill.HUnitNumberCol, Sc_MouldReportBill.HUnitNameCol);
                            EditingControl.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HUnitNumberCol].Value);
                            break;
                        case Sc_MouldReportBill.HProcNumberCol:
                            frmIF_Process_View.WherePart = "";
                            if (frmIF_Process_View.RefreshView())
                            {
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HProcIDCol].Value = frmIF_Process_View.oModel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HProcNumberCol].Value = frmIF_Process_View.oModel.HNumber;
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HProcNameCol].Value = frmIF_Process_View.oModel.HName;
                                EditingControl.Text = frmIF_Process_View.oModel.HNumber;
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HProcIDCol ].Value = 0;
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HProcNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HProcNameCol].Value = "";
                            }
                            break;
                        case Sc_MouldReportBill.HEmpNumberCol:
                            frmGy_Employee_View.WherePart = "";
                            if (frmGy_Employee_View.RefreshView())
                            {
                                // The employee case looks up the picked ID again and fills the row
                                // from that record; if the lookup fails, the row is cleared as on
                                // cancel.
                                if (frmGy_Employee_View.GetInfoByID(frmGy_Employee_View.oModel.HItemID))
                                {
                                    this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HEmpIDCol].Value = frmGy_Employee_View.omodel.HItemID.ToString();
                                    this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HEmpNumberCol].Value = frmGy_Employee_View.omodel.HNumber;
                                    this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HEmpNameCol].Value = frmGy_Employee_View.omodel.HName;
                                    oEdit.Text = frmGy_Employee_View.omodel.HNumber;
                                }
                                else
                                {
                                    this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HEmpIDCol].Value = 0;
                                    this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HEmpNumberCol].Value = "";
                                    this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HEmpNameCol].Value = "";
                                }
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HEmpIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[HEmpNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HEmpNameCol].Value = "";
                            }
                            break;
                        case Sc_MouldReportBill.HCheckEmpNumberCol:
                            frmGy_Employee_View.WherePart = "";
                            if (frmGy_Employee_View.RefreshView())
                            {
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HCheckEmpIDCol].Value = frmGy_Employee_View.oModel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HCheckEmpNumberCol].Value = frmGy_Employee_View.oModel.HNumber;
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HCheckEmpNameCol].Value = frmGy_Employee_View.oModel.HName;
                                EditingControl.Text = frmGy_Employee_View.oModel.HNumber;
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HCheckEmpIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HCheckEmpNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HCheckEmpNameCol].Value = "";
                            }
                            break;
                        case Sc_MouldReportBill.HSourceNumberCol:
                            frmGy_Source_View.WherePart = "";
                            if (frmGy_Source_View.RefreshView())
                            {
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HSourceIDCol].Value = frmGy_Source_View.oModel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HSourceNumberCol].Value = frmGy_Source_View.oModel.HNumber;
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HSourceNameCol].Value = frmGy_Source_View.oModel.HName;
                                EditingControl.Text = frmGy_Source_View.oModel.HNumber;
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HSourceIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HSourceNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HSourceNameCol].Value = "";
                            }
                            break;
                        // Date columns open a date selector that writes the cell, and the editor
                        // text is then synced to the new value.
                        case Sc_MouldReportBill.HRelBeginDateCol :
                            BLL.ClsPub_BLL.Sub_SelectDate(this.grdMain, sRow, Sc_MouldReportBill.HRelBeginDateCol);
                            EditingControl.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HRelBeginDateCol].Value);
                            break;
                        case Sc_MouldReportBill.HRelEndDateCol :
                            BLL.ClsPub_BLL.Sub_SelectDate(this.grdMain, sRow, Sc_MouldReportBill.HRelEndDateCol);
                            EditingControl.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[Sc_MouldReportBill.HRelEndDateCol].Value);
                            break;
                    }
                    break;
            }
        }

        private bool IsNullRow(int Row)
        {
            return true;
        }

        /// <summary>
        /// The edit is cancelled whenever Xt_BaseBillFun.AllowEdit returns true for grdStatus and
        /// the current column, so a true result here means editing is blocked.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
           int ColIndex=this.grdMain.CurrentCell.ColumnIndex  ;
            if (Xt_BaseBillFun.AllowEdit(this .grdStatus ,this.oSumGrid,ColIndex))
            {     e.Cancel = true;           }
        }

        /// <summary>
        /// Keeps grdSum in line with grdMain while scrolling, then lets oSumGrid redisplay the
        /// current row.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            //处理显示当前行
            this.oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// After an edit, the totals refresh, the row's money is recomputed and the KeyDown hook is
        /// removed. DataGridView can reuse one editor control for later cells, so without the
        /// removal each edit would add another handler, and a single F7 press would open the picker
        /// several times.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(this.EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
             
                // Totals are refreshed on leaving a cell only while a bill is being added or
                // edited.
                if (this.grdStatus)
                {
                       Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
                    if (!this.CheckGridRow(this.oSumGrid .OldCell.Row ))
                    { }
               }
        }
        /// <summary>
        /// Column width changes are passed on to the sum grid layout.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box editors are hooked; the stored field is what Sub_GridKey writes picker
            // results into.
            if ((this.grdMain.CurrentCell != null) && (e.Control is DataGridViewTextBoxEditingControl))
            {
                this.EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                this.EditingControl.KeyDown += new KeyEventHandler(this.EditingControl_KeyDown);
            }
        }

        /// <summary>
        /// Forwards each key, with the current row and column index, to Sub_GridKey.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            this.Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// Print preview opens the template dialog for this bill kind; only an OK result loads the
        /// chosen template and shows the preview.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp OpenTmp = new BLL.Gy_OpenTmp();
            OpenTmp.sBillName = Sc_MouldReportBill.ModName;
            OpenTmp.sBillModel = Sc_MouldReportBill.ModCaption;
            OpenTmp.ShowDialog();
            if (OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                this.Sub_SetReport(OpenTmp.sOpenTmp);
                //'打印预览，拉出预览窗口
                this.Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// Fills the report header fields from the screen. The date uses DateTime.ToString, so it
        /// includes the time of day.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            this.Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            this.Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            this.Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            this.Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new GridppReport();
            // The template path is AppPath/PrintTmp/<name>.grf, so a chosen name "A" loads
            // PrintTmp/A.grf. Each call builds a new report object, so handlers are never attached
            // twice to the same one.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// Supplies the detail records from grdMain, with grdPrint as a helper grid and HEmpIDCol
        /// passed as the column argument.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            BLL.Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint, HEmpIDCol);
        }

        /// <summary>
        /// Opens the template dialog for this bill kind without printing anything.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp OpenTmp = new BLL.Gy_OpenTmp();
            OpenTmp.sBillName = Sc_MouldReportBill.ModName;
            OpenTmp.sBillModel = Sc_MouldReportBill.ModCaption;
            OpenTmp.ShowDialog();
        }

        /// <summary>
        /// Same steps as preview, but prints directly once a template is chosen.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp OpenTmp = new BLL.Gy_OpenTmp();
            OpenTmp.sBillName = Sc_MouldReportBill.ModName;
            OpenTmp.sBillModel = Sc_MouldReportBill.ModCaption;
            OpenTmp.ShowDialog();
            if (OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                this.Sub_SetReport(OpenTmp.sOpenTmp);
                //'直接打印
                this.Report.Print(true);
            }
        }

        /// <summary>
        /// Only the plan bill source type, the first item in cmbSourceBillType, fetches lines; the
        /// manual entry choice does nothing here. When the selection form reports success, its
        /// chosen lines fill the grid.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (this.cmbSourceBillType.Text.Trim() == "模具加工计划单")
            {
               string sExeReturnInfo = "";
                Cls_S_Sc_MouldPlanBill RefForm = new Cls_S_Sc_MouldPlanBill();
                if (RefForm.Refresh(sExeReturnInfo))
                {
                   FillSelectData(RefForm.oBillSelectColl);

                }
            }
        }

        /// <summary>
        /// Replaces the grid content with lines from the selected plan entries. Changelock is held
        /// during the fill and released before the totals are refreshed.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            ClsCN SqlH = new ClsCN();
            DataSet refReader;
            oSumGrid.Changelock = true;
            initGrid();
            // oListRow counts only accepted entries, so rows are filled 0, 1, 2 in selection
            // order, and entries of other types take no row.
            int oListRow = -1;
            //为每一行单据赋值
            foreach (BillSelect oBill in oList)
            {
                // Only entries whose BillType is "3808" are read; all others are skipped.
                if ((oBill.BillType == "3808"))
                {
                    oListRow = oListRow + 1;
                    this.grdMain.Rows.Add(1);
                    //开始读数据
                    Application.DoEvents();
                    // Reads the plan view for one main and sub ID pair. Sub_WriteInForm uses the
                    // first row, so the pair must return at least one row.
                    refReader = SqlH.RunProcReturn("select * from h_v_Sc_MouldPlanBillList where hmainid=" + oBill.BillMainID + " and hsubid=" + oBill.BillSubID, "h_v_Sc_MouldPlanBillList");
                    Sub_WriteInForm(refReader.Tables[0], oListRow);
                    Application.DoEvents();
                }

            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);

        }

        /// <summary>
        /// Writes one plan line into grid row i and sets the header workshop and group from it, so
        /// with several selections the last one wins. Work time is not filled, so Sub_SaveBill
        /// refuses these rows until a positive time is entered. Quantity starts at the plan
        /// quantity, and money is taken as stored rather than recomputed.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            //填充表头
            this.txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString ();
            this.txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            this.txtHGroupID.Tag = oTable.Rows[0]["HGroupID"].ToString();
            this.txtHGroupID.Text = oTable.Rows[0]["班组"].ToString();
            //填充表体
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HTagCol].Value = "*";
            this.grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString ();
            this.grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();          
            this.grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            this.grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HBatchNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["批次"]);
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();
            this.grdMain.Rows[i].Cells[HProcNumberCol].Value = ClsPub.isStrNull(oTable.Rows[0]["工序代码"]);
            this.grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[0]["HProcID"].ToString();
            this.grdMain.Rows[i].Cells[HProcNameCol].Value = ClsPub.isStrNull(oTable.Rows[0]["工序名称"]);
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HDesignLifeCol].Value = ClsPub.isLong(oTable.Rows[0]["设计寿命"]);
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HLeaveLifeCol].Value = ClsPub.isLong(oTable.Rows[0]["剩余寿命"]);
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HEmpIDCol].Value = oTable.Rows[0]["HEmpID"].ToString();
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HEmpNumberCol].Value = oTable.Rows[0]["操作工代码"].ToString();
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HEmpNameCol].Value = oTable.Rows[0]["操作工名字"].ToString();
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HSourceIDCol].Value = oTable.Rows[0]["HSourceID"].ToString();
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HSourceNumberCol].Value = oTable.Rows[0]["生产资源代码"].ToString();
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HSourceNameCol].Value = oTable.Rows[0]["生产资源名字"].ToString();
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["计划数量"]);
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HPriceCol].Value = ClsPub.isDoule( oTable.Rows[0]["工序工价"]) ;
            this.grdMain.Rows[i].Cells[Sc_MouldReportBill.HMoneyCol].Value = ClsPub.isDoule(oTable.Rows[0]["计件金额"]);
        }
        
        /// <summary>
        /// Group picker: accepting writes the name and ID. Cancelling clears the text, which resets
        /// the Tag to "0" through txtHGroupID_TextChanged.
        /// </summary>
        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            ClsIF_Group_View frmIF_Group_View = new ClsIF_Group_View();
            if (frmIF_Group_View.RefreshView())
            {
                this.txtHGroupID.Text = frmIF_Group_View.oModel.HName;
                this.txtHGroupID.Tag = frmIF_Group_View.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHGroupID.Text = "";
            }
        }

        /// <summary>
        /// An empty group box always carries Tag "0", so a name that is deleted saves as no group.
        /// </summary>
        private void txtHGroupID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHGroupID.Text.Trim() == "")
            {
                this.txtHGroupID.Tag = "0";
            }
        }

        /// <summary>
        /// Workshop picker, following the same pattern; a cleared workshop makes Sub_AllowSave
        /// refuse the save.
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsIF_Department_View frmIF_Department_View = new ClsIF_Department_View();
            if (frmIF_Department_View.RefreshView())
            {
                this.txtHDeptID.Text = frmIF_Department_View.oModel.HName;
                this.txtHDeptID.Tag = frmIF_Department_View.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHDeptID.Text = "";
            }
        }

        /// <summary>
        /// Resetting the Tag here is what Sub_AllowSave relies on to detect a missing workshop.
        /// </summary>
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHDeptID.Text.Trim() == "")
            {
                this.txtHDeptID.Tag = "0";
            }
        }
        /// <summary>
        /// Entries in the other drop-down reuse the same actions as the toolbar: close, reopen,
        /// check, uncheck, void and unvoid.
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
  
            this.Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
       
            this.Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
      
            this.Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
       
            this.Sub_AbandonCheck();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        
            this.Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
       
            this.Sub_AbandonCancelltion();
        }

        /// <summary>
        /// Opens the column hiding dialog for grdMain under this form's Name, then applies the
        /// saved hidden columns using the application path.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide frmShow = new BLL.Gy_GridView_Hide();
            frmShow.KeyItem = this.Name;
            frmShow.oGrd = this.grdMain;
            frmShow.ShowDialog();
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }
        /// <summary>
        /// Header mould picker, following the same pattern as workshop and group; its Tag becomes
        /// HMouldID on save.
        /// </summary>
        private void cmdHMouldID_Click(object sender, EventArgs e)
        {
            ClsIF_Mould_View frmIF_Mould_View = new ClsIF_Mould_View();
            if (frmIF_Mould_View.RefreshView())
            {
                this.txtHMouldID.Text = frmIF_Mould_View.oModel.HName;
                this.txtHMouldID.Tag = frmIF_Mould_View.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHMouldID.Text = "";
            }
        }

        /// <summary>
        /// Empty mould text resets the Tag to "0", which saves as no mould.
        /// </summary>
        private void txtHMouldID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHMouldID.Text.Trim() == "")
            {
                this.txtHMouldID.Tag = "0";
            }
        }
    }
}
