/*
 * Edits one incoming-material inspection bill: header fields in gbUp, one inspection entry per
 * grdMain row, and read-only audit labels in the footer. BillOld holds the stored bill being shown
 * and BillNew is rebuilt on every save, while BillStatus (Browse, Add, Edit) decides through
 * Sub_OperStatus which toolbar buttons work and whether the header and grid accept input. After
 * Load, timer1 either shows a bill or opens a new one, and the first/previous/next/last buttons
 * reposition BillOld and redisplay it through Sub_ShowBill. Sub_SaveBill reads the controls into
 * BillNew and stores it with AddBill or ModifyBill; Sub_ShowBill reverses that mapping. Check,
 * close, void and their undo actions each test a right through Security_Log, then a rule in
 * Xt_BaseBillFun, then call BillOld and reload. Printing and preview load a Grid++ template and
 * fill it from the header controls and grdMain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using SQLHelper;
using BLL;
using DAL;
using Model;
using System.Drawing;
using gregn6Lib;

namespace WorkM
{
    public partial class QC_POStockInCheckBill : Form
    {
        #region 窗体变量定义
        /// <summary>
        /// Set to true after a successful save, check, uncheck, close, reopen, void or unvoid, and
        /// also when a delete fails; nothing in this class reads it back.
        /// </summary>
        public Boolean BillChange;
        /// <summary>
        /// Replaced by a fresh instance at the start of every save and in Sub_AddBill; its BillType
        /// also feeds bill-number generation in Sub_AddBill and Sub_CopyBill.
        /// </summary>
        public ClsQC_POStockInCheckBill BillNew = new ClsQC_POStockInCheckBill();
        /// <summary>
        /// The bill currently displayed: its omodel.HInterID is the key for show, delete and every
        /// status action, and the navigation methods reposition it.
        /// </summary>
        public ClsQC_POStockInCheckBill BillOld = new ClsQC_POStockInCheckBill();
        /// <summary>
        /// Read by Sub_OperStatus to set buttons, and by Sub_SaveBill to choose between AddBill and
        /// ModifyBill; Sub_SaveBill also handles an sRed value, treating it like Edit.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;

        public long KeyID = 0;  //经过我封装之后，KeyId没有用了，

        /// <summary>
        /// grdMain column indexes, 0 to 25, matching the 26 columns set in initGrid; initGrid,
        /// Sub_ShowBill, Sub_SaveBill and Sub_GridKey all index through these names, so a column
        /// change has to keep them in step. HTagCol is hidden and receives "*" on rows loaded from
        /// a stored bill.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        /// <summary>
        /// The class ID column decides whether a row is an entry: IsNullRow and the save loop both
        /// test it, so a row whose ID is 0 is dropped on save.
        /// </summary>
        public const short HQCCheckClassIDCol = 2;
        public const short HQCCheckClassNameCol = 3;
        public const short HQCCheckClassNumberCol = 4;
        public const short HQCCheckItemIDCol = 5;
        public const short HQCCheckItemNameCol = 6;
        public const short HQCCheckItemNumberCol = 7;
        public const short HQCStdCol = 8;
        public const short HQCRelValueCol = 9;
        public const short HResultCol = 10;
        public const short HProcCheckEmpCol = 11;
        public const short HProcCheckEmpNameCol = 12;
        public const short HProcCheckEmpNumberCol = 13;
        public const short HProcCheckTimeCol = 14;
        public const short HRemarkCol = 15;
        public const short HSourceInterIDCol = 16;
        public const short HSourceEntryIDCol = 17;
        public const short HSourceBillNoCol = 18;
        public const short HSourceBillTypeCol = 19;
        public const short HRelationQtyCol = 20;
        public const short HRelationMoneyCol = 21;
        public const short HCloseManCol = 22;
        public const short HEntryCloseDateCol = 23;
        public const short HCloseTypeCol = 24;
        /// <summary>
        /// Last column; written by Sub_ShowBill but never read on save, where HEntryID is rebuilt
        /// from the row position instead.
        /// </summary>
        public const short HEntryIDCol = 25;


        /// <summary>
        /// Passed as sBillName to the template dialog in set_Click, dy_Click and yl_Click, so all
        /// three list the same print templates.
        /// </summary>
        public const string ModName = "7503";
        /// <summary>
        /// Becomes the window title and lblCaption text in Load, and is passed to the template
        /// dialog as sBillModel.
        /// </summary>
        public const string ModCaption = "来料检验单";//（报表名称）
        /// <summary>
        ///  自定义权限名称
        /// </summary>
        public const string ModRightName = "QC_POStockInCheckBill";
        /// <summary>
        /// The rights append a suffix to ModRightName, e.g. "QC_POStockInCheckBill_Edit". This edit
        /// right is checked by both Sub_SaveBill and Sub_DeleteBill.
        /// </summary>
        public const string ModRightNameEdit = ModRightName + "_Edit"; //编辑权限
        /// <summary>
        /// Checked by both Sub_CheckBill and Sub_AbandonCheck.
        /// </summary>
        public const string ModRightNameCheck = ModRightName + "_Check";//检核权限
        /// <summary>
        /// Checked by both Sub_CloseBill and Sub_Cancel, the reopen action.
        /// </summary>
        public const string ModRightNameClose = ModRightName + "_Close";//关闭权限
        /// <summary>
        /// Checked by Sub_Cancelltion and Sub_AbandonCancelltion, the void and unvoid actions, not
        /// by delete.
        /// </summary>
        public const string ModRightNameDelete = ModRightName + "_Delete";//作废权限
        public const string ModRightNameMoney = ModRightName + "_Money";//查看价格权限
        public const string ModRightNameQty = ModRightName + "_Qty";
        
        /// <summary>
        /// True only in Add and Edit (set in Sub_OperStatus); Sub_GridKey and grdMain_CellLeave
        /// return at once while it is false, and it is handed to AllowEdit in CellBeginEdit.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// Links grdMain to the grdSum footer row; Load assigns its grids and serial column, so
        /// anything that uses it (initGrid, SetSumGrid, AddRow, DelRow) has to run after Load.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();

        /// <summary>
        /// The text box hosting the cell being edited. Its KeyDown handler is attached in
        /// EditingControlShowing and removed in CellEndEdit, so only one handler is attached at a
        /// time even though the grid can reuse the same editor.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Rebuilt by Sub_SetReport on every print or preview, so the event handlers of an earlier
        /// report are never carried over.
        /// </summary>
        private GridppReport Report;
        #endregion
        public QC_POStockInCheckBill()
        {
            InitializeComponent();
            // Each handler resets its box's Tag (the stored ID) to "0" when the text is cleared,
            // so Sub_SaveBill, which reads the Tag, stores no ID for a blank field.
            this.txtHSupID.TextChanged += new System.EventHandler(this.txtHSupID_TextChanged);
            this.txtHMaterID.TextChanged += new System.EventHandler(this.txtHMaterID_TextChanged);
            this.txtHFirstCheckEmp.TextChanged += new System.EventHandler(this.txtHFirstCheckEmp_TextChanged);
        }
        #region 单据编辑
        public void Sub_ClearBill()
        {
            // Clears the header group through the shared helper; the footer labels live in panel2
            // outside gbUp, so they are reset one by one below.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            //初始化表头
            txtHMaker.Text = ClsPub.CurUserName;
            // Blank footer labels make Sub_OperStatus treat the form as an unchecked, open,
            // unvoided bill, because it reads these labels rather than the model.
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            // Rebuilds grdMain's columns and headers, which discards any entry rows.
            initGrid();
        }
        /// <summary>
        /// Puts the shown bill into Edit after checks that run on a fresh copy from the store, so a
        /// bill checked or closed elsewhere since it was displayed is still refused. The edit right
        /// itself is only tested when saving.
        /// </summary>
        private void Sub_EditBill()
        {
            string sReturnInfo = "";
            // Reloads BillOld by its HInterID; on failure the form stays in its current status.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo))
            {
                System.Windows.Forms.MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A non-empty HChecker means the bill has been checked.
            if (BillOld.omodel.HChecker != "")
            {
                System.Windows.Forms.MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // HBillStatus 0 or 1 may be edited; 2 or higher is refused.
            if (BillOld.omodel.HBillStatus > 1)
            {
                System.Windows.Forms.MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }

            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sReturnInfo))
            {
                System.Windows.Forms.MessageBox.Show(sReturnInfo + "，不允许修改", "提示");
                return;
            }

            // Only after all three checks pass does the status change; Sub_OperStatus then unlocks
            // the header and grid.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number stays locked in Edit, unlike Add, where it is enabled for typing.
            txtHBillNo.Enabled = false;
        }
        /// <summary>
        /// Deletes the shown bill after the edit-right check, the same fresh reload and rules as
        /// Sub_EditBill, and a confirmation, then moves to a neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameEdit, 1, true,ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo))
            {
                System.Windows.Forms.MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                System.Windows.Forms.MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                System.Windows.Forms.MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }

            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sReturnInfo))
            {
                System.Windows.Forms.MessageBox.Show(sReturnInfo + "，不允许删除", "提示");
                return;
            }
            if (System.Windows.Forms.MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // A failed delete also sets BillChange before the message, then leaves the form
                // unchanged.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    System.Windows.Forms.MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }

                System.Windows.Forms.MessageBox.Show("删除成功", "提示");
                // The empty instance has HInterID 0. Sub_Next searches from the deleted number
                // still in txtHBillNo, and if nothing follows, Sub_Prev tries the one before; e.g.
                // deleting the last bill in the sequence shows its predecessor.
                BillOld = new ClsQC_POStockInCheckBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    // Neither neighbour exists, so the form is cleared; status is set to Browse
                    // below, leaving an empty read-only form.
                    Sub_ClearBill();
                }
                BillStatus = ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }
        #endregion
        #region Grid操作
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's column widths under the form Name; mrlk_Click restores the default
            // layout under the same key.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row add and delete go through oSumGrid, which holds grdMain; the buttons are enabled
            // only in Add and Edit.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        /// <summary>
        /// In Add or Edit, after confirmation, unsaved input is dropped by loading the first stored
        /// bill, which opens a new bill when none exist. Cancelling the prompt or calling this in
        /// Browse changes nothing.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (System.Windows.Forms.MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
                else
                {
                    return;
                }
            }
        }
        #endregion
        #region 窗体操作
        /// <summary>
        /// Draws a gray line along the bottom edge of each footer value label on panel2, at y = Top
        /// + Height. E.g. txtHMaker at (71,13), 98 by 15, gets a line from (71,28) to (169,28).
        /// </summary>
        private void QC_POStockInCheckBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics oGraphics = panel2.CreateGraphics();
            System.Drawing.Pen oPen = new System.Drawing.Pen(Color.Gray);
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
        /// <summary>
        /// Empty; timer1_Tick calls it before the first bill is shown.
        /// </summary>
        private void Sub_ControlLocation()
        {
        }
        /// <summary>
        /// Binds oSumGrid to grdMain and grdSum, with HSnoCol as the serial column. The designer
        /// also routes the form's Click to this handler, and repeating these assignments gives the
        /// same state.
        /// </summary>
        private void QC_POStockInCheckBill_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = QC_POStockInCheckBill.HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;

        }
        /// <summary>
        /// Starts from a fresh BillOld so the search does not depend on the shown bill; with no
        /// stored bills it opens a new one instead.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsQC_POStockInCheckBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        /// <summary>
        /// Searches relative to the number in txtHBillNo. BillStatus becomes Browse even when no
        /// earlier bill exists, but buttons are only refreshed through Sub_ShowBill when one is
        /// found.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }

        }
        /// <summary>
        /// Same as Sub_Prev, searching forward from the number in txtHBillNo.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Like Sub_First but toward the end; with no stored bills it leaves the form as it is
        /// rather than opening a new bill.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsQC_POStockInCheckBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        #endregion
        #region 表头操作
        /// <summary>
        /// Checks the shown bill: right check, then Fun_AllowCheckBill on BillOld as it is, then
        /// CheckBill by HInterID. On success Sub_ShowBill reloads, and the filled checker label
        /// switches the buttons to allow only uncheck.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true,ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";

            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sReturnInfo))
            {
                System.Windows.Forms.MessageBox.Show(sReturnInfo + "，不允许审核", "提示");
                return;
            }

            // ClsPub.sExeReturnInfo is a shared field that every save, navigation and status call
            // writes to, so the reason shown is the one from this call.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }

            System.Windows.Forms.MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Unchecks under the same right as checking; success empties the checker, which re-enables
        /// edit, delete and check in Sub_OperStatus.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true,ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";

            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sReturnInfo))
            {
                System.Windows.Forms.MessageBox.Show(sReturnInfo + "，不允许反审核", "提示");
                return;
            }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            System.Windows.Forms.MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Closes the bill; after reload the filled close-man label makes Sub_OperStatus disable
        /// check, uncheck, edit and delete and show the Closed image.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true,ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";

            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sReturnInfo))
            {
                System.Windows.Forms.MessageBox.Show(sReturnInfo + "，不允许关闭", "提示");
                return;
            }

            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }

            System.Windows.Forms.MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Reopens a closed bill through CancelClose, under the close right; reached from the 反关闭
        /// menu item.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true,ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";

            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sReturnInfo))
            {
                System.Windows.Forms.MessageBox.Show(sReturnInfo + "，不允许恢复", "提示");
                return;
            }

            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            System.Windows.Forms.MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Voids the bill under the delete right; after reload the filled void-man label makes
        /// Sub_OperStatus show the Deleted image and disable editing.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true,ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";

            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sReturnInfo))
            {
                System.Windows.Forms.MessageBox.Show(sReturnInfo + "，不允许作废", "提示");
                return;
            }
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            System.Windows.Forms.MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Reverses a void under the same right, again through a rule check before the call.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true,ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";

            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sReturnInfo))
            {
                System.Windows.Forms.MessageBox.Show(sReturnInfo + "，不允许恢复正常", "提示");
                return;
            }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            System.Windows.Forms.MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");

        }
        #endregion
        #region ToolStrip控制
        /// <summary>
        /// Each toolbar handler forwards to one Sub_ method; the button states from Sub_OperStatus
        /// decide which ones are clickable.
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
        /// <summary>
        /// Same action as the 关闭 menu item.
        /// </summary>
        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }
        /// <summary>
        /// Same action as the 反关闭 menu item.
        /// </summary>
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
            this.Close();
        }

        #endregion
        #region 窗体控制
        /// <summary>
        /// Only the header group is enabled or disabled; the grid stays enabled and just changes
        /// colour, since its editing is gated by grdStatus and AllowEdit instead.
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
        /// Turns the shown bill into a new one: header and grid content stay, a new number is
        /// issued and the audit labels are reset. BillOld keeps its HInterID, but in Add status
        /// Sub_SaveBill does not copy it and calls AddBill, so a separate bill is stored.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // Passes false as the last argument, where Sub_AddBill passes true.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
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

        }
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        /// <summary>
        /// One-shot start-up step. The timer starts enabled in the designer and switches itself off
        /// first, so this body runs once, after Load. A caller that sets BillStatus to Browse (with
        /// BillOld) before showing the form gets that bill shown; any other status opens a new
        /// bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                // Sub_AddBill does not refresh the footer sums, so that is done here after the
                // empty grid is built.
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }
        private void QC_POStockInCheckBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sets the status to Add before storing the column layout under the form Name.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);    //保存列宽相关数据
        }

        /// <summary>
        /// Starts a blank bill: fresh BillNew and BillOld (HInterID 0), Add status, cleared header
        /// and grid, and a generated number the user may overwrite, since uniqueness is only
        /// checked on save.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsQC_POStockInCheckBill();
            BillOld = new ClsQC_POStockInCheckBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            // Buttons are set before clearing; Sub_ClearBill does not touch BillStatus, so the Add
            // layout holds.
            Sub_OperStatus();

            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        /// <summary>
        /// Sets the toolbar and input state from BillStatus. In Browse the branches read the footer
        /// labels (checker, close man, void man), so those labels must already be filled, as
        /// Sub_ShowBill does before calling here.
        /// </summary>
        public void Sub_OperStatus()
        {

            switch (BillStatus)
            {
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
                    // Checker blank means unchecked: check, edit and delete are allowed. A bill
                    // with a close man but no checker also lands here.
                    if (this.txtHChecker.Text.Trim() == "")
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
                        // Checked and not closed: only uncheck is allowed, with the Checked image.
                        // Checked and closed goes to the else branch, which blocks every status
                        // action and shows the Closed image.
                        if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // Image.FromFile throws when the file under AppPath/Pic is missing, so
                            // these images must be installed with the program.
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
                    }
                    // Applied after the branches above, so a voided bill always shows the Deleted
                    // image and cannot be edited, deleted, checked or unchecked, whatever its
                    // check and close state; navigation, new and preview stay enabled.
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
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse locks the header and sets grdStatus false, which Sub_GridKey and
                    // CellLeave test.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add and Edit set the same state: navigation, new, edit, delete, preview and
                // check are off; row add and delete, save and abandon are on; the header unlocks
                // and grdStatus becomes true.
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
                    grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    Sub_LrtextStatus(true);
                    break;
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
                    grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    Sub_LrtextStatus(true);
                    break;
            }

        }
        /// <summary>
        /// Shows the stored bill that BillOld's HInterID names, the inverse of Sub_SaveBill. Each
        /// entry goes back to the grid row its HEntryID came from (row HEntryID - 1), so saving
        /// the bill again gives the same entry IDs.
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsGy_Supplier_View oSupV = new ClsGy_Supplier_View();
            ClsGy_Material_View oMaterV = new ClsGy_Material_View();
            ClsGy_Employee_View oEmpV = new ClsGy_Employee_View();
            ClsGy_QCCheckClass_View oClassV = new ClsGy_QCCheckClass_View();
            ClsGy_QCCheckItem_View oItemV = new ClsGy_QCCheckItem_View();
            // Reloads from the store each time, so status changes made by the calls above are
            // displayed; on failure the form keeps its old contents.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                System.Windows.Forms.MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing first means any field whose lookup fails below stays blank rather than
            // keeping the previous bill's value.
            Sub_ClearBill();
            // The Text holds the display name and the Tag holds the ID that Sub_SaveBill reads
            // back.
            if (oSupV.GetInfoByID(BillOld.omodel.HSupID))
            {
                txtHSupID.Text = oSupV.oModel.HName;
                txtHSupID.Tag = oSupV.oModel.HItemID.ToString();
            }
            if (oMaterV.GetInfoByID(BillOld.omodel.HMaterID))
            {
                // For the material both Text and Tag hold the item ID, the same as after
                // cmdHMaterID_Click.
                txtHMaterID.Text = oMaterV.oModel.HItemID.ToString();
                txtHMaterID.Tag = oMaterV.oModel.HItemID.ToString();
            }
            if (oEmpV.GetInfoByID(BillOld.omodel.HFirstCheckEmp))
            {
                txtHFirstCheckEmp.Text = oEmpV.oModel.HName;
                txtHFirstCheckEmp.Tag = oEmpV.oModel.HItemID.ToString();
            }
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHInStockQty.Text = BillOld.omodel.HInStockQty.ToString();
            txtHCheckQty.Text = BillOld.omodel.HCheckQty.ToString();
            txtHRightQty.Text = BillOld.omodel.HRightQty.ToString();
            txtHBadQty.Text = BillOld.omodel.HBadQty.ToString();
            txtHCheckerResult.Text = BillOld.omodel.HCheckerResult;
            txtHSteelStoveNo.Text = BillOld.omodel.HSteelStoveNo;
            txtHSteelCompReport.Text = BillOld.omodel.HSteelCompReport;
            txtHAspect.Text = BillOld.omodel.HAspect;
            txtHSize.Text = BillOld.omodel.HSize;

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

            foreach (ClsQC_POStockInCheckBillSub Detail in BillOld.DetailColl)
            {
                // HEntryID is 1-based. E.g. HEntryID 3 gives i = 2, and rows are added until
                // RowCount - 1 > 2, i.e. four rows, leaving one blank row after it. Entries 1 and
                // 3 without 2 leave row 1 empty.
                int i = (int)Detail.HEntryID - 1;
                // One empty row always stays at the bottom of the grid.
                while (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                // Marks the row as coming from the stored bill, in the hidden tag column.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HQCCheckClassIDCol].Value = Detail.HQCCheckClassID.ToString();
                // The ID column is always written; number and name only when the lookup finds the
                // record.
                if (oClassV.GetInfoByID(Detail.HQCCheckClassID))
                {
                    grdMain.Rows[i].Cells[HQCCheckClassNumberCol].Value = oClassV.oModel.HNumber;
                    grdMain.Rows[i].Cells[HQCCheckClassNameCol].Value = oClassV.oModel.HName;
                }
                grdMain.Rows[i].Cells[HQCCheckItemIDCol].Value = Detail.HQCCheckItemID.ToString();
                if (oItemV.GetInfoByID(Detail.HQCCheckItemID))
                {
                    grdMain.Rows[i].Cells[HQCCheckItemNumberCol].Value = oItemV.oModel.HNumber;
                    grdMain.Rows[i].Cells[HQCCheckItemNameCol].Value = oItemV.oModel.HName;
                }
                grdMain.Rows[i].Cells[HProcCheckEmpCol].Value = Detail.HProcCheckEmp.ToString();
                if (oEmpV.GetInfoByID(Detail.HProcCheckEmp))
                {
                    grdMain.Rows[i].Cells[HProcCheckEmpNumberCol].Value = oEmpV.oModel.HNumber;
                    grdMain.Rows[i].Cells[HProcCheckEmpNameCol].Value = oEmpV.oModel.HName;
                }
                // DateTime.MinValue stands for no check date and shows as a blank cell.
                grdMain.Rows[i].Cells[HProcCheckTimeCol].Value = Detail.HProcCheckTime == DateTime.MinValue ? "" : Detail.HProcCheckTime.ToShortDateString();
                grdMain.Rows[i].Cells[HQCStdCol].Value = Detail.HQCStd;
                grdMain.Rows[i].Cells[HQCRelValueCol].Value = Detail.HQCRelValue;
                grdMain.Rows[i].Cells[HResultCol].Value = Detail.HResult;
                grdMain.Rows[i].Cells[HRemarkCol].Value = Detail.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = Detail.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = Detail.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = Detail.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = Detail.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = Detail.HRelationQty.ToString();
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = Detail.HRelationMoney.ToString();
                grdMain.Rows[i].Cells[HCloseManCol].Value = Detail.HCloseMan;
                // The row close date is shown only when the row has a close man.
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = Detail.HCloseMan == "" ? "" : Detail.HEntryCloseDate.ToString();
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = Detail.HCloseType.ToString();
                grdMain.Rows[i].Cells[HEntryIDCol].Value = Detail.HEntryID.ToString();
            }
            // The footer sums are refreshed after all rows are placed.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Last, because the button states are read from the footer labels set above.
            Sub_OperStatus();
        }
        /// <summary>
        /// Three rules must hold before saving: a non-blank bill number, no duplicate number, and
        /// at least one entry row.
        /// </summary>
        private Boolean Sub_AllowSave()
        {
            if (ClsPub.isStrNull(txtHBillNo.Text) == "")    //判断单据号是不是空
            {
                System.Windows.Forms.MessageBox.Show("单据号不能为空！", "提示");
                txtHBillNo.Focus();
                return false;
            }
            // The uniqueness check gets the status and the current HInterID along with the trimmed
            // number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                System.Windows.Forms.MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            Boolean Boo_True = false;
            // Stops at the first row whose class ID column is filled; IsNullRow tests the same
            // column the save loop uses.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    Boo_True = true;
                    break;
                }
            }
            if (Boo_True == false)
            {
                System.Windows.Forms.MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }
        #endregion
        #region 单据存盘
        /// <summary>
        /// Saves the form as BillNew. Returns false on a missing right, a failed rule, a closed
        /// period or a failed store call; on success Add returns to Browse and reloads the stored
        /// bill.
        /// </summary>
        private Boolean Sub_SaveBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameEdit, 1, true,ClsPub.CurUserName))
            {
                return false;
            }

            // A fresh instance means an Add save carries HInterID 0 and no details from any
            // earlier attempt.
            BillNew = new ClsQC_POStockInCheckBill();
            // Moves focus to the caption label before values are read, so focus is no longer on a
            // grid cell or header box while they are collected.
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            // Edit and sRed keep the stored key so ModifyBill updates that bill; Add leaves it 0.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;   //保存的时候，新单据体赋值旧单据内码
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.sRed)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;   //保存的时候，新单据体赋值旧单据内码
            }

            string sReturnInfo = "";
            //年月期间
            int iHYear = 0;
            int iHPeriod = 0;
            // Derives year and period from the bill date; a date the helper rejects stops the save
            // with its message.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iHYear, ref iHPeriod, ref sReturnInfo))
            {
                System.Windows.Forms.MessageBox.Show(sReturnInfo, "提示");
                return false;
            }


            // 进行自定义表头数据保存
            BillNew.omodel.HYear = iHYear;
            BillNew.omodel.HPeriod = iHPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;

            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
     
            // The IDs come from the Tags, not the visible text; a cleared box has Tag "0" from its
            // TextChanged handler.
            BillNew.omodel.HSupID = ClsPub.isLong(txtHSupID.Tag);
            // Quantities are parsed from the text boxes as long values.
            BillNew.omodel.HInStockQty = ClsPub.isLong(txtHInStockQty.Text);
            BillNew.omodel.HCheckQty = ClsPub.isLong(txtHCheckQty.Text);
            BillNew.omodel.HRightQty = ClsPub.isLong(txtHRightQty.Text);
            BillNew.omodel.HBadQty = ClsPub.isLong(txtHBadQty.Text);
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HFirstCheckEmp = ClsPub.isLong(txtHFirstCheckEmp.Tag);
            BillNew.omodel.HCheckerResult = ClsPub.isStrNull(txtHCheckerResult.Text);
            BillNew.omodel.HSteelStoveNo = ClsPub.isStrNull(txtHSteelStoveNo.Text);
            BillNew.omodel.HSteelCompReport = ClsPub.isStrNull(txtHSteelCompReport.Text);
            BillNew.omodel.HAspect = ClsPub.isStrNull(txtHAspect.Text);
            BillNew.omodel.HSize = ClsPub.isStrNull(txtHSize.Text);


            // Each grid row with a non-zero class ID becomes one entry whose HEntryID is its row
            // index plus one. E.g. rows 0 and 2 filled give entries 1 and 3, and Sub_ShowBill puts
            // them back in rows 0 and 2.
            BillNew.DetailColl = new List<ClsQC_POStockInCheckBillSub>();
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HQCCheckClassIDCol].Value) != 0) //判断是哪个项目内码
                {
                    ClsQC_POStockInCheckBillSub Detail = new ClsQC_POStockInCheckBillSub();
                    Detail.HEntryID = i + 1;
                    Detail.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HRemarkCol].Value);
                    Detail.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HSourceInterIDCol].Value);
                    Detail.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HSourceEntryIDCol].Value);
                    Detail.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HSourceBillTypeCol].Value);
                    Detail.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HSourceBillNoCol].Value);
                    Detail.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HRelationQtyCol].Value);
                    Detail.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HRelationMoneyCol].Value);
                    Detail.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HCloseManCol].Value);
                    Detail.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HEntryCloseDateCol].Value);
                    Detail.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HCloseTypeCol].Value);
                    Detail.HQCCheckClassID = ClsPub.isLong(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HQCCheckClassIDCol].Value);
                    Detail.HQCCheckItemID = ClsPub.isLong(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HQCCheckItemIDCol].Value);
                    Detail.HQCStd = ClsPub.isStrNull(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HQCStdCol].Value);
                    Detail.HQCRelValue = ClsPub.isStrNull(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HQCRelValueCol].Value);
                    Detail.HResult = ClsPub.isStrNull(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HResultCol].Value);
                    Detail.HProcCheckEmp = ClsPub.isLong(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HProcCheckEmpCol].Value);
                    Detail.HProcCheckTime = ClsPub.isDate(grdMain.Rows[i].Cells[QC_POStockInCheckBill.HProcCheckTimeCol].Value);

                    BillNew.DetailColl.Add(Detail);
                }
                //'endif  是否录入判断
            } //' endfor  grid循环
            bool Boo_Save;
            // The status picks insert or update; Edit and sRed both go through ModifyBill.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                // Add inserts; BillNew.omodel.HInterID is then copied to BillOld below to reload
                // the stored bill.
                Boo_Save = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                Boo_Save = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }

            // After a successful save, Add switches to Browse and reloads the bill from the store;
            // Edit switches to Browse without reloading; any other status, such as sRed, is left
            // unchanged.
            if (Boo_Save)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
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
                // On failure the status stays Add or Edit, so the user's input remains editable
                // for another try.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        #endregion
        #region Grid
        private void initGrid()
        {
            // 26 columns, matching the constants 0 to 25; the shared helper then applies per-form
            // settings keyed by the form Name.
            grdMain.ColumnCount = 26;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            //'grid列名
            grdMain.Columns[HQCCheckClassIDCol].HeaderText = "检验项目类别ID";
            grdMain.Columns[HQCCheckClassNameCol].HeaderText = "检验项目类别";
            grdMain.Columns[HQCCheckClassNumberCol].HeaderText = "检验项目类别代码";
            grdMain.Columns[HQCCheckItemIDCol].HeaderText = "检验项目ID";
            grdMain.Columns[HQCCheckItemNameCol].HeaderText = "检验项目";
            grdMain.Columns[HQCCheckItemNumberCol].HeaderText = "检验项目代码";
            grdMain.Columns[HQCStdCol].HeaderText = "检验标准";
            grdMain.Columns[HQCRelValueCol].HeaderText = "检验数据";
            grdMain.Columns[HResultCol].HeaderText = "结论";
            grdMain.Columns[HProcCheckEmpCol].HeaderText = "检测员ID";
            grdMain.Columns[HProcCheckEmpNameCol].HeaderText = "检测员";
            grdMain.Columns[HProcCheckEmpNumberCol].HeaderText = "检测员代码";
            grdMain.Columns[HProcCheckTimeCol].HeaderText = "检测日期";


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
            
            
           
            // The tag, ID and code columns are hidden; the visible name columns show the values F7
            // fills.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HQCCheckClassIDCol].Visible = false;
            grdMain.Columns[HQCCheckClassNumberCol].Visible = false;
            grdMain.Columns[HQCCheckItemIDCol].Visible = false;
            grdMain.Columns[HQCCheckItemNumberCol].Visible = false;
            grdMain.Columns[HProcCheckEmpCol].Visible = false;
            grdMain.Columns[HProcCheckEmpNumberCol].Visible = false;
            // Builds a comma-separated index list from the constants; with the current values it
            // is "3,6,8,9,10,12,14,15".
            string sList = "" + HQCCheckClassNameCol + 
                    "," + HQCCheckItemNameCol + 
                    "," + HQCStdCol + 
                    "," + HQCRelValueCol + 
                    "," + HResultCol + 
                    "," + HProcCheckEmpNameCol + 
                    "," + HProcCheckTimeCol + 
                    "," + HRemarkCol;
            // The result column index, here "10", passed to initGridLast as the print/sum column.
            string sPrintSumCol = ((int)(HResultCol)).ToString();
            Xt_BaseBillFun.initGridLast(sList, sPrintSumCol, oSumGrid);

        }
        /// <summary>
        /// Empty; grdMain_CellEndEdit calls it after each edit.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
        }
        /// <summary>
        /// Accepts every row, so the row check in grdMain_CellLeave never triggers.
        /// </summary>
        private Boolean CheckGridRow(int Row)
        {
            return true;
        }
        /// <summary>
        /// Handles keys typed in a grid editor; only works in Add or Edit. F7 on a name column
        /// opens a selector that fills that row's ID, code and name cells.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_QCCheckItem_View oGoods = new ClsGy_QCCheckItem_View();
            ClsGy_QCCheckClass_View oClsGy_QCCheckClass_View = new ClsGy_QCCheckClass_View();
            if (!grdStatus)
            {
                return;
            }
            // Flags the sum grid as being edited once a key is handled in edit mode.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    //F7
                    switch (sCol)
                    {
                        case QC_POStockInCheckBill.HQCCheckItemNameCol:

                            ClsBaseSelect.SetGridByQCCheckItem(grdMain, sRow, QC_POStockInCheckBill.HQCCheckItemIDCol, QC_POStockInCheckBill.HQCCheckItemNumberCol, QC_POStockInCheckBill.HQCCheckItemNameCol);
                            // The open editor's text is replaced with the chosen name; otherwise,
                            // when the edit ends, the editor's typed text would be committed over
                            // the name the selector wrote.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[QC_POStockInCheckBill.HQCCheckItemNameCol].Value);
                            break;
                        case QC_POStockInCheckBill.HQCCheckClassNameCol:

                            ClsBaseSelect.SetGridByQCCheckClass(grdMain, sRow, QC_POStockInCheckBill.HQCCheckClassIDCol, QC_POStockInCheckBill.HQCCheckClassNumberCol, QC_POStockInCheckBill.HQCCheckClassNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[QC_POStockInCheckBill.HQCCheckClassNameCol].Value);
                            break;
                        case QC_POStockInCheckBill.HProcCheckEmpNameCol:
                            ClsBaseSelect.SetGridByEmp(grdMain, sRow, QC_POStockInCheckBill.HProcCheckEmpCol, QC_POStockInCheckBill.HProcCheckEmpNumberCol, QC_POStockInCheckBill.HProcCheckEmpNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[QC_POStockInCheckBill.HProcCheckEmpNameCol].Value);
                            break;
                            
                    }
                    break;
                // F6 is accepted but does nothing.
                case (int)Keys.F6:
                    //F6
                    break;
            }
        }
        /// <summary>
        /// A row counts as empty when its check class ID column is empty, the same rule
        /// Sub_SaveBill uses to skip rows.
        /// </summary>
        private Boolean IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, QC_POStockInCheckBill.HQCCheckClassIDCol, grdMain);
        }
        /// <summary>
        /// The edit is cancelled when AllowEdit returns true for grdStatus, the sum grid and this
        /// column, so a true result here means the cell is locked.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Keeps the footer sum row aligned with the scrolled grid and redisplays the current row.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        /// <summary>
        /// Detaching here lets EditingControlShowing attach a single handler next time, since the
        /// grid can hand out the same editor again.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (!(EditingControl == null))
            {
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            }
            
        }
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
            
            
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Only text cells get the key handler; other editor types are ignored.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(grdMain.CurrentCell == null))
            {
                if ((e.Control is DataGridViewTextBoxEditingControl))
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the raw KeyValue; Sub_GridKey compares it with Keys.F7 and Keys.F6 cast to
            // int.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        #endregion
        #region 报表事件代码
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// The template is chosen per ModName. Preview runs only when the dialog returns OK.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            // The template dialog lists templates for ModName; preview uses the chosen sOpenTmp.
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
            if (oTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        /// <summary>
        /// Copies header values into report fields by name; a template lacking any of these fields
        /// throws, caught here as a header print error. The "生产资源" field receives the supplier
        /// name.
        /// </summary>
        private void ReportBeforePostRecord() //' 填充显示表头数据
        {
            try
            {
                Report.FieldByName("单据号").AsString = txtHBillNo.Text;
                Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
                Report.FieldByName("生产资源").AsString = txtHSupID.Text;
                Report.FieldByName("表头备注").AsString = txtHRemark.Text;
                Report.FieldByName("制单人").AsString = txtHMaker.Text;
                Report.FieldByName("审核人").AsString = txtHChecker.Text;
                Report.FieldByName("审核日期").AsString = txtHCheckDate.Text;

            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!" + "表头：" + ex.Message);
            }
        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new GridppReport();
            // The template is read from AppPath/PrintTmp with the selected name plus ".grf".
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // Both handlers are attached to the new report only, so each print fills header and
            // rows once.
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// Fills the report rows from grdMain through Utility.FillRecordToReport, passing the
        /// item-ID column index; a failure is shown as a body print error.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            //设置ReportDataTable的时候,字段名称指的是表体数据源的字段名称
            //具体请看Utility.FillRecordToReport方法,
            try
            {
                DataTable oDataTable = new DataTable();
                Utility.FillRecordToReport(Report, grdMain, oDataTable, QC_POStockInCheckBill.HQCCheckItemIDCol);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!" + "表体：" + ex.Message);
            }
        }
        /// <summary>
        /// Only opens the template dialog; no print follows.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
        }

        /// <summary>
        /// Same path as preview, but prints instead of previewing.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
            if (oTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oTmp.sOpenTmp);
                Report.Print(true);
            }
        }
        #endregion
        #region 窗体功能
        /// <summary>
        /// Empty; FillSelectData passes each queried table here with its running index.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }
        /// <summary>
        /// Empty; FillSelectData2 passes each queried table here.
        /// </summary>
        private void Sub_WriteInForm2(DataTable oTable, int i)
        {
        }
        /// <summary>
        /// Picks a supplier: name into Text, ID into Tag. A cancelled pick leaves the previous
        /// values, unlike the material and employee pickers, which clear them.
        /// </summary>
        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            ClsGy_Supplier_View oDepV = new ClsGy_Supplier_View();
            if (oDepV.RefreshView())
            {
                txtHSupID.Text = oDepV.oModel.HName;
                txtHSupID.Tag = oDepV.oModel.HItemID.ToString();
            }
        }
        /// <summary>
        /// Blanking the text drops the ID too, so a save stores 0 for the supplier.
        /// </summary>
        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            if (txtHSupID.Text.Trim() == "")
            {
                txtHSupID.Tag = "0";
            }
        }

        /// <summary>
        /// Both Text and Tag get the item ID; a cancelled pick clears the field and sets Tag to
        /// "0".
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            ClsGy_Material_View oDepV = new ClsGy_Material_View();
            if (oDepV.RefreshView())
            {
                txtHMaterID.Text = oDepV.oModel.HItemID.ToString();
                txtHMaterID.Tag = oDepV.oModel.HItemID.ToString();
            }
            else
            {
                txtHMaterID.Text = "";
                txtHMaterID.Tag = "0";
            }
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
            }
        }


        /// <summary>
        /// Picks the first inspector; a cancelled pick clears both name and ID.
        /// </summary>
        private void cmdHFirstCheckEmp_Click(object sender, EventArgs e)
        {
            ClsGy_Employee_View oEmpV = new ClsGy_Employee_View();
            if (oEmpV.RefreshView())
            {
                txtHFirstCheckEmp.Text = oEmpV.oModel.HName;
                txtHFirstCheckEmp.Tag = oEmpV.oModel.HItemID.ToString();
            }
            else
            {
                txtHFirstCheckEmp.Text = "";
                txtHFirstCheckEmp.Tag = "0";
            }
        }

        private void txtHFirstCheckEmp_TextChanged(object sender, EventArgs e)
        {
            if (txtHFirstCheckEmp.Text.Trim() == "")
            {
                txtHFirstCheckEmp.Tag = "0";
            }
        }
        #endregion

        /// <summary>
        /// Lets the user choose hidden columns for this form, then reapplies the stored setting to
        /// grdMain.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_GridView_Hide frm = new Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name,ClsPub.AppPath);
        }

        /// <summary>
        /// The menu items call the same methods as the toolbar buttons, so the same rights and
        /// rules apply.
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

        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Runs after a click in the grid, when a current row exists; ShowStockQty has no body.
        /// </summary>
        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (grdMain.CurrentRow == null) return;
            ShowStockQty(grdMain.CurrentRow.Index);
        }

        private void ShowStockQty(int sRow)
        {
        }

        private void redblue_Click(object sender, EventArgs e)
        {
            Sub_ChangeSourceBill();
        }

        /// <summary>
        /// In Add or Edit, after confirmation, throws away the input and starts a new bill; in
        /// Browse nothing happens.
        /// </summary>
        private void Sub_ChangeSourceBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (System.Windows.Forms.MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
                Sub_AddBill();
            }

        }

        /// <summary>
        /// Opens the production-order selection with a blank filter and fills the grid from the
        /// rows chosen.
        /// </summary>
        private void cmdHICMOBillNo_Click(object sender, EventArgs e)
        {
            Cls_S_Sc_ICMOList oSelect = new Cls_S_Sc_ICMOList();
            string sqlIn = "   ";
            if (oSelect.Refresh(sqlIn))
            {
                FillSelectData(oSelect.oBillSelectColl);
            }

        }

        /// <summary>
        /// Rebuilds the grid from selected source rows. Changelock is raised while rows are added
        /// and lowered before the sums are refreshed.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet DataSetTmp;
            var oCn = new ClsCN();
            oSumGrid.Changelock = true;
            // initGrid removes all existing entry rows before the selected ones are added.
            initGrid();
            int i = -1;
            foreach (BillSelect sM in oList)
            {
                // i advances for every selected item, including items of other types that add no
                // row.
                i = i + 1;
                if (sM.BillType == "3710")
                {
                        grdMain.Rows.Add();
                        //'执行刷新操作
                        System.Windows.Forms.Application.DoEvents();
                        // Reads the selected source line from the production-order view by its
                        // main and sub IDs.
                        DataSetTmp = oCn.RunProcReturn("select * from h_v_Sc_ICMOBillList where hmainid=" + sM.BillMainID + " and hsubid=" + sM.BillSubID, "h_v_Cg_POOrderBillList");
                        Sub_WriteInForm(DataSetTmp.Tables[0], i);
                        System.Windows.Forms.Application.DoEvents();
                    
                }

            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Same as FillSelectData, for items of type "3772" read from the process-exchange view.
        /// </summary>
        private void FillSelectData2(List<BillSelect> oList)
        {
            DataSet DataSetTmp;
            var oCn = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (BillSelect sM in oList)
            {
                i = i + 1;
                if (sM.BillType == "3772")
                {
                    grdMain.Rows.Add();
                    //'执行刷新操作
                    System.Windows.Forms.Application.DoEvents();
                    DataSetTmp = oCn.RunProcReturn("select * from h_v_Sc_ProcessExchangeList where hmainid=" + sM.BillMainID + " and hsubid=" + sM.BillSubID, "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm2(DataSetTmp.Tables[0], i);
                    System.Windows.Forms.Application.DoEvents();

                }

            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }


    }
}
