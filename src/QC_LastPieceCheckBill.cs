/*
 * A Windows Forms editor for one kind of inspection sheet. It has a header group of text boxes, a
 * 26-column detail grid (grdMain), a totals strip (grdSum) and a footer of labels for who made,
 * checked, closed, voided and last changed the sheet. Toolbar and menu clicks go to Sub_ methods
 * that act on BillOld, the stored sheet being shown; on save, Sub_SaveBill builds BillNew from the
 * controls. BillStatus (Browse, Add or Edit) is the shared state that Sub_OperStatus turns into
 * enabled buttons, locked or unlocked inputs and the stamp image. Load links oSumGrid to the
 * grids, then the timer's single tick shows a sheet or starts a new one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Pub_Class;
using gregn6Lib;
using DBUtility;
using BLL;
using DAL;
using Model;
using System.Data.OleDb;
namespace WorkM
{
    public partial class QC_LastPieceCheckBill : Form
    {
        #region 表格列号定义
        /// <summary>
        /// Column indexes of grdMain. initGrid sets ColumnCount to 26, so indexes 0 to 25 all
        /// exist. Show and save address cells only through these constants, so changing one moves
        /// that field in both directions.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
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
        /// Sub_ShowBill fills this column from the stored entry. Sub_SaveBill does not read it
        /// back: it derives HEntryID from the row position.
        /// </summary>
        public const short HEntryIDCol = 25;


        #endregion
        #region 变量定义
        public bool BillChange;
        /// <summary>
        /// Passed to the template dialog as sBillName when choosing a print layout. The value is
        /// used as given.
        /// </summary>
        public const string ModName = "7501";
        public const string ModCaption = "产品入库检验单";
        public const string ModRightName = "QC_LastPieceCheckBill";
        /// <summary>
        /// Security_Log is checked against this right name before both saving and deleting.
        /// </summary>
        public const string ModRightNameEdit = "QC_LastPieceCheckBill_Edit";
        public const string ModRightNameCheck = "QC_LastPieceCheckBill_Check";
        public const string ModRightNameClose = "QC_LastPieceCheckBill_Close";
        public const string ModRightNameDelete = "QC_LastPieceCheckBill_Delete";
        public const string ModRightNameMoney = "QC_LastPieceCheckBill_Money";
        public const string ModRightNameQty = "QC_LastPieceCheckBill_Qty";
        #endregion 变量定义
        #region 数据定义
        /// <summary>
        /// Built fresh inside Sub_SaveBill from the current controls and grid rows. Sub_AddBill and
        /// Sub_CopyBill also use it for its BillType when they generate a new bill number.
        /// </summary>
        public ClsQC_LastPieceCheckBill BillNew = new ClsQC_LastPieceCheckBill();
        /// <summary>
        /// The sheet currently loaded. Its omodel.HInterID is the key that show, edit, delete,
        /// check, close and void all pass to the database layer. Replacing it with a new object
        /// drops that key.
        /// </summary>
        public ClsQC_LastPieceCheckBill BillOld = new ClsQC_LastPieceCheckBill();
        /// <summary>
        /// Drives Sub_OperStatus. Browse means read-only navigation; Add and Edit unlock the header
        /// and grid. The timer's first tick also reads it to choose between showing a sheet and
        /// starting a new one.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID; 
        /// <summary>
        /// True only in Add and Edit state, as set by Sub_OperStatus. Sub_GridKey,
        /// grdMain_CellLeave and the cell-edit check read it to decide whether grid editing is
        /// live.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// Ties grdMain to the totals grid grdSum. The Load handler wires it, setting its NoCol to
        /// the sequence column. Row add and delete, the column edit rule and the totals refresh all
        /// go through it.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Replaced with a new report object each time Sub_SetReport runs. The two report callbacks
        /// read this field, so it must be set before Print or PrintPreview is called.
        /// </summary>
        private GridppReport Report;

        #endregion 数据定义

        /// <summary>
        /// The TextChanged handlers are attached here in code, after InitializeComponent has
        /// created the boxes. Each one resets the box's Tag to "0" once its text is blank, so a
        /// cleared lookup saves as ID 0.
        /// </summary>
        public QC_LastPieceCheckBill()
        {
            InitializeComponent();
            this.txtHSourceID.TextChanged += new System.EventHandler(this.txtHSourceID_TextChanged);
            this.txtHMaterID.TextChanged += new System.EventHandler(this.txtHMaterID_TextChanged);
            this.txtHFirstCheckEmp.TextChanged += new System.EventHandler(this.txtHFirstCheckEmp_TextChanged);
            this.txtHCheckDept.TextChanged += new System.EventHandler(this.txtHCheckDept_TextChanged);
            this.txtHCheckDept2.TextChanged += new System.EventHandler(this.txtHCheckDept2_TextChanged);
            this.txtHCusID.TextChanged += new System.EventHandler(this.txtHCusID_TextChanged);
            this.txtHProdAreaID.TextChanged += new System.EventHandler(this.txtHProdAreaID_TextChanged);
            this.txtHProdTypeID.TextChanged += new System.EventHandler(this.txtHProdTypeID_TextChanged);
            this.txtHRoutingInterID.TextChanged += new System.EventHandler(this.txtHRoutingInterID_TextChanged);
            this.txtHDrawingDireID.TextChanged += new System.EventHandler(this.txtHDrawingDireID_TextChanged);
            this.txtHPackTypeID.TextChanged += new System.EventHandler(this.txtHPackTypeID_TextChanged);
        }

        #region 主工具条
        public void Sub_ClearBill()
        {
            // Clears the header controls inside gbUp through the shared helper. It then resets the
            // footer labels, stamping the current user as maker, and rebuilds the grid from
            // nothing.
            Xt_BaseBillFun.Sub_ClearBill(gbUp );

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
            // initGrid resets the column count and headers, so every detail row shown before is
            // gone after this call.
            initGrid();

        }
        private void Sub_EditBill()
        {
            string ExeReturnInfo = "";
            // Reloads the stored sheet first, so the checks below test the database state rather
            // than what is on screen. The reloaded values are not pushed to the controls.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ExeReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // Any non-empty checker name blocks editing, whatever the bill status is.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Only status values 0 and 1 pass. For example, a stored HBillStatus of 2 stops the
            // edit here, before the shared rule check runs.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref ExeReturnInfo))
            {
                MessageBox.Show(ExeReturnInfo + "，不允许修改", "提示");
                return;
            }
            // Switching to Edit keeps BillOld, so Sub_SaveBill can copy its HInterID and call
            // ModifyBill instead of AddBill.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();

            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number is locked in Edit state. It is only unlocked again by Sub_AddBill or
            // Sub_CopyBill.
            txtHBillNo.Enabled = false;


        }

        private void Sub_DeleteBill()
        {
            // Delete is gated by the edit right name, not by ModRightNameDelete, which the void
            // actions use.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ExeReturnInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ExeReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref ExeReturnInfo))
            {
                MessageBox.Show(ExeReturnInfo + "，不允许删除", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // The reason text comes back through the shared ClsPub.sExeReturnInfo, not through the
            // local ExeReturnInfo used by the checks above.
            if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            MessageBox.Show("删除成功", "提示");
            // After a delete, a fresh BillOld is used for navigation. txtHBillNo still holds the
            // deleted sheet's number, so Sub_Next looks for the sheet after it, then Sub_Prev
            // looks for the one before it.
            BillOld = new ClsQC_LastPieceCheckBill();
            Sub_Next();
            // When neither neighbour loads, HInterID is still the fresh object's value. The test
            // against 0 then leads to clearing the form.
            if (BillOld.omodel.HInterID == 0)
            {
                Sub_Prev();
            }
            if (BillOld.omodel.HInterID == 0)
            {
                Sub_ClearBill();
            }
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            Sub_OperStatus();
        }
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's current column layout under this form's Name. mrlk restores the
            // default for the same key.
            Xt_BaseBillFun.SaveGrid(grdMain,this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row add and delete go through oSumGrid, which holds grdMain, so the sequence column
            // and totals are handled by the shared helper.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }


        private void mrlk_Click(object sender, EventArgs e)
        {
            // Resets grdMain columns to the default layout kept for this form's Name.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }




        private void Sub_AbandonBill()
        {
            // Only Add and Edit state ask. On OK, Sub_First loads the first stored sheet, or
            // starts a new one if none exist, instead of going back to the sheet that was being
            // edited.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                    DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        private void QC_LastPieceCheckBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws on panel2's surface, so coordinates are relative to panel2, where all ten
            // footer labels live.
            Graphics g = this.panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            // Each line runs along the bottom edge of a label, from Left to Left + Width at Top +
            // Height. For txtHMaker at (71, 13) with size 98 x 15, that is from (71, 28) to (169,
            // 28).
            g.DrawLine(p, new Point(this.txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(this.txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new Point(this.txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(p, new Point(this.txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(this.txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new Point(this.txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(p, new Point(this.txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new Point(this.txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(p, new Point(this.txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new Point(this.txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(p, new Point(this.txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(this.txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new Point(this.txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

      

        private void Sub_ControlLocation()
        {
         
        }

        private void QC_LastPieceCheckBill_Load(object sender, EventArgs e)
        {
            // oSumGrid must be linked to both grids here, before the timer's first tick calls
            // Sub_AddBill or Sub_ShowBill, because both use it.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// When no sheet exists, a new sheet is started, so the form never sits in Browse state with
        /// nothing loaded.
        /// </summary>
        private void Sub_First()
        {
            // BillOld is replaced before GetFirstBill, so nothing from the previously shown sheet
            // is carried into the lookup.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsQC_LastPieceCheckBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
                return;
            }
            else
            {
                Sub_AddBill();
                return;
            }

        }
        /// <summary>
        /// If there is no previous sheet, the state is still set to Browse, but the display and
        /// button states are left as they were.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // The current bill number on screen is the anchor for finding the previous sheet.
            // BillOld is not reset here, so a failed lookup leaves the shown sheet's key in place.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
                return;
            }
            else
            {
                return;
            }
        }
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Same anchor rule as Sub_Prev, moving forward from txtHBillNo's text.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
                return;
            }
            else
            {
                return;
            }

        }

        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Unlike Sub_First, finding no sheet here does not start a new one. The form keeps
            // showing whatever it showed, now marked Browse.
            BillOld = new ClsQC_LastPieceCheckBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
                return;
            }
            else
            {
                return;
            }
        }

        private void Sub_CheckBill()
        {
            // The check and uncheck actions share the same pattern: a right check, a rule check
            // through Xt_BaseBillFun, the database call on BillOld's key, then a reload.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ExeReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref ExeReturnInfo))
            {
                MessageBox.Show(ExeReturnInfo + "，不允许审核", "提示");
                return;
            }
            // On failure the reason is shown and nothing on screen changes, since the reload below
            // is skipped.
            if (!BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            // Reloading refreshes the checker label. Sub_OperStatus then switches buttons and the
            // stamp image from that label.
            Sub_ShowBill();
        }
        private void Sub_AbandonCheck()
        {
            // Unchecking needs the same check right as checking.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ExeReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref ExeReturnInfo))
            {
                MessageBox.Show(ExeReturnInfo + "，不允许反审核", "提示");
                return;
            }
            if (!BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }

        private void Sub_CloseBill()
        {
            // Close and reopen (Sub_Cancel) both need ModRightNameClose.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ExeReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref ExeReturnInfo))
            {
                MessageBox.Show(ExeReturnInfo + "，不允许关闭", "提示");
                return;
            }
            if (!BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }


        private void Sub_Cancel()
        {
            // Reverses a close. The right used is the close right, and the rule check is
            // Fun_AllowCancelBill.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ExeReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref ExeReturnInfo))
            {
                MessageBox.Show(ExeReturnInfo + "，不允许恢复", "提示");
                return;
            }
            if (!BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }

        private void Sub_Cancelltion()
        {
            // Voiding needs ModRightNameDelete. After the reload, a non-empty delete-man label
            // makes Sub_OperStatus lock all edit and state buttons.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ExeReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref ExeReturnInfo))
            {
                MessageBox.Show(ExeReturnInfo + "，不允许作废", "提示");
                return;
            }
            if (!BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }
        private void Sub_AbandonCancelltion()
        {
            // Restores a voided sheet under the same delete right. The reload clears the void
            // stamp if the delete-man label comes back empty.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string ExeReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref ExeReturnInfo))
            {
                MessageBox.Show(ExeReturnInfo + "，不允许恢复正常", "提示");
                return;
            }
            if (!BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }

        /// <summary>
        /// The toolbar handlers below each forward to one Sub_ method. Button enabling in
        /// Sub_OperStatus is what keeps them from running in the wrong state.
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

        /// <summary>
        /// Navigation buttons are enabled only in Browse state. That prevents leaving an unsaved
        /// sheet by moving to another one.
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
        /// Closing the form goes through the normal Close path, with no prompt about unsaved input.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion 主工具条

        #region 表头操作
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enables or disables the whole header group at once. The grid's own editability is
            // governed separately by grdStatus; only its back colour changes here.
            if (TextEnabled == true)
            {
                gbUp.Enabled = true;
                this.grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                this.grdMain.BackColor = ClsPub.ViewColor;
            }

        }
        
        private void Sub_CopyBill()
        {
            // Unlike Sub_AddBill, this keeps BillOld and leaves the header and grid content alone.
            // The on-screen sheet becomes the start of a new one with a freshly generated number.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // Called with false here and with true in Sub_AddBill. The flag's effect lies inside
            // CreateBillCode.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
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

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first, so this body runs only once after the form starts.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // In Browse state the sheet named by BillOld's key is shown. Any other state starts a
            // fresh sheet and then refreshes the totals grid.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        private void QC_LastPieceCheckBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the grid column layout under the form's Name as the form closes, after setting
            // the state to Add.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so BillOld's key is dropped and a later save takes
            // the AddBill path.
            BillNew = new ClsQC_LastPieceCheckBill();
            BillOld = new ClsQC_LastPieceCheckBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // The number is generated after Sub_ClearBill, because clearing the header group would
            // otherwise wipe it.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }


        /// <summary>
        /// The Browse branch decides from the footer labels, so it must run after they hold the
        /// loaded sheet's values. A non-empty delete man overrides the checked and closed states,
        /// disabling all edit and state buttons and replacing the image with the voided one.
        /// </summary>
        public void Sub_OperStatus()
        {
            // Only the three states below are handled. Any other BillStatus value leaves the
            // buttons as they were.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:

                    {
                        yl.Enabled = true;
                        xz.Enabled = true;
                        // These are set again inside the checker branches below. The values here
                        // only survive when no later branch overrides them.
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
                        tc.Enabled =  true;

                        // An empty checker always takes this branch, even if a close man is set,
                        // so the closed stamp can only appear on a checked sheet.
                        if (this.txtHChecker.Text.Trim() == "")
                        {
                            sh.Enabled = true ;
                            qsh.Enabled =false;
                            xg.Enabled = true;
                            sc.Enabled = true;
                            pic1.Visible = false;
                            pic1.Image = null ;

                            
                        }
                        else
                        {
                            // The checker is known to be non-empty here, so only the close man
                            // decides: empty gives the checked stamp and allows uncheck.
                            if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                            {
                                sh.Enabled = false ;
                                qsh.Enabled = true ;
                                xg.Enabled = false ;
                                sc.Enabled = false ;
                                pic1.Visible = true;
                                pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                               
                            }
                            else
                            {
                                // A checked and closed sheet can neither be unchecked nor edited
                                // here. It has to be reopened through the menu first.
                                sh.Enabled=false ;
                                qsh.Enabled = false ;
                                xg.Enabled = false ;
                                sc.Enabled = false ;
                                pic1.Visible = true;
                                pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                            }

                        }
                        // This test runs after the checker branches, so a void overrides both the
                        // checked and closed results.
                        if (this.txtHDeleteMan.Text.Trim() == "")
                        {

                        }
                        else
                        {
                            xg.Enabled = false;
                            sc.Enabled = false;
                            AddRow.Enabled =false ;
                            DelRow.Enabled =false ;
                            bc.Enabled = false;
                            fq.Enabled = false;
                            sh.Enabled = false  ;
                            qsh.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");

                        }
                        // Browse always ends with the header locked and grdStatus false, whichever
                        // stamp was chosen.
                        Sub_LrtextStatus(false);
                        grdStatus = false;
                    }
                    break;
                // Add and Edit set identical button states. Only Sub_SaveBill distinguishes them,
                // when choosing AddBill or ModifyBill.
                case ClsPub.Enum_BillStatus.Add:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true ;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    sz.Enabled = false ;
                    syz.Enabled = false ;
                    xyz.Enabled = false ;
                    mz.Enabled = false ;
                    tc.Enabled = true ;
                    Sub_LrtextStatus(true);
                    
                    grdStatus = true;
                    this.pic1.Visible=false ;
                    this.pic1.Image = null;
                    
                    break;
                // Same layout as Add. Navigation, preview, check and delete are all off until the
                // sheet is saved or abandoned.
                case ClsPub.Enum_BillStatus.Edit:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true ;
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
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    
                    break;


            }

        }
        #endregion 单据操作

        #region 单据显示
        /// <summary>
        /// Shows the stored sheet that BillOld's HInterID names, the inverse of Sub_SaveBill. Each
        /// entry goes back to the grid row its HEntryID came from (row HEntryID - 1), so saving
        /// the sheet again gives the same entry IDs.
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsGy_Source_View oSourceView = new ClsGy_Source_View();
            ClsGy_Material_View oMaterView = new ClsGy_Material_View();
            ClsGy_Employee_View oEmpView = new ClsGy_Employee_View();
            ClsGy_Department_View oDeptView = new ClsGy_Department_View();
            ClsGy_Customer_View oCusView = new ClsGy_Customer_View();
            ClsGy_AreaSet_View oAreaView = new ClsGy_AreaSet_View();
            ClsGy_PackType_View oPackView = new ClsGy_PackType_View();
            ClsGy_QCCheckClass_View oClassView = new ClsGy_QCCheckClass_View();
            ClsGy_QCCheckItem_View oItemView = new ClsGy_QCCheckItem_View();
            // On failure the message is shown and the controls keep their previous content, since
            // the clearing step below has not run yet.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing rebuilds the grid and resets the footer, so every value below lands on a
            // blank form.
            Sub_ClearBill();
            // Each lookup is optional. When an ID is not found, that box stays blank and its Tag
            // keeps the value Sub_ClearBill left.
            if (oSourceView.GetInfoByID(BillOld.omodel.HSourceID))
            {
                this.txtHSourceID.Text = oSourceView.oModel.HName;
                this.txtHSourceID.Tag = oSourceView.oModel.HItemID.ToString();
            }
            if (oMaterView.GetInfoByID(BillOld.omodel.HMaterID))
            {
                // The material box shows the numeric ID itself rather than a name, matching what
                // cmdHMaterID_Click writes.
                this.txtHMaterID.Text = oMaterView.oModel.HItemID.ToString();
                this.txtHMaterID.Tag = oMaterView.oModel.HItemID.ToString();
            }
            if (oEmpView.GetInfoByID(BillOld.omodel.HFirstCheckEmp))
            {
                this.txtHFirstCheckEmp.Text = oEmpView.oModel.HName;
                this.txtHFirstCheckEmp.Tag = oEmpView.oModel.HItemID.ToString();
            }
            if (oDeptView.GetInfoByID(BillOld.omodel.HCheckDept))
            {
                // Both department boxes show the numeric ID, as their pickers do. The department
                // name goes to the result boxes only when picked, not when shown.
                this.txtHCheckDept.Text = oDeptView.oModel.HItemID.ToString();
                this.txtHCheckDept.Tag = oDeptView.oModel.HItemID.ToString();
            }
            if (oDeptView.GetInfoByID(BillOld.omodel.HCheckDept2))
            {
                this.txtHCheckDept2.Text = oDeptView.oModel.HItemID.ToString();
                this.txtHCheckDept2.Tag = oDeptView.oModel.HItemID.ToString();
            }
            if (oCusView.GetInfoByID(BillOld.omodel.HCusID))
            {
                this.txtHCusID.Text = oCusView.oModel.HName;
                this.txtHCusID.Tag = oCusView.oModel.HItemID.ToString();
            }
            if (oAreaView.GetInfoByID(BillOld.omodel.HProdAreaID))
            {
                this.txtHProdAreaID.Text = oAreaView.oModel.HName;
                this.txtHProdAreaID.Tag = oAreaView.oModel.HItemID.ToString();
            }
            if (oPackView.GetInfoByID(BillOld.omodel.HPackTypeID))
            {
                this.txtHPackTypeID.Text = oPackView.oModel.HName;
                this.txtHPackTypeID.Tag = oPackView.oModel.HItemID.ToString();
            }
            // These two have no picker; their IDs are kept in Tag as Sub_SaveBill reads them.
            this.txtHProdTypeID.Tag = BillOld.omodel.HProdTypeID.ToString();
            this.txtHRoutingInterID.Tag = BillOld.omodel.HRoutingInterID.ToString();
            this.txtHBillNo.Text = BillOld.omodel.HBillNo;
            this.dtpHDate.Value = BillOld.omodel.HDate;
            this.txtHRemark.Text = BillOld.omodel.HRemark;
            // The production order ID and number are shown as stored text. Neither has a Tag, and
            // save parses them straight from Text.
            this.txtHICMOInterID.Text = BillOld.omodel.HICMOInterID.ToString();
            this.txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            this.txtHInStockQty.Text = BillOld.omodel.HInStockQty.ToString();
            this.txtHCheckQty.Text = BillOld.omodel.HCheckQty.ToString();
            this.txtHRightQty.Text = BillOld.omodel.HRightQty.ToString();
            this.txtHBadQty.Text = BillOld.omodel.HBadQty.ToString();
            this.txtHCheckerResult.Text = BillOld.omodel.HCheckerResult;
            this.txtHCheckDeptResult.Text = BillOld.omodel.HCheckDeptResult;
            this.txtHCheckDeptResult2.Text = BillOld.omodel.HCheckDeptResult2;
            this.txtHBarCode.Text = BillOld.omodel.HBarCode;
            this.txtHStoveBatchNo.Text = BillOld.omodel.HStoveBatchNo;
            this.txtHSortBillNo.Text = BillOld.omodel.HSortBillNo;
            this.txtHContrctBatchNo.Text = BillOld.omodel.HContrctBatchNo;
            this.txtHDrawingDireID.Text = BillOld.omodel.HDrawingDireID;

            // The footer labels are filled last among the header values. Sub_OperStatus, called at
            // the end, reads the checker, close man and delete man from them.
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

            // Entries are placed by their HEntryID, not by their order in DetailColl, so stored
            // gaps show as empty rows.
            foreach (ClsQC_LastPieceCheckBillSub oSubModel in BillOld.DetailColl)
            {
                // For example, HEntryID 3 gives row index 2. If the grid has 1 row, rows are added
                // until RowCount is 4: rows 0 to 2, plus the blank row kept at the bottom.
                int i = (int)oSubModel.HEntryID - 1;
                // One empty row always stays at the bottom of the grid.
                while (i >= this.grdMain.RowCount - 1)
                {
                    this.grdMain.Rows.Add();
                }
                this.grdMain[HTagCol, i].Value = "*";
                this.grdMain[HQCCheckClassIDCol, i].Value = oSubModel.HQCCheckClassID.ToString();
                if (oClassView.GetInfoByID(oSubModel.HQCCheckClassID))
                {
                    this.grdMain[HQCCheckClassNumberCol, i].Value = oClassView.oModel.HNumber;
                    this.grdMain[HQCCheckClassNameCol, i].Value = oClassView.oModel.HName;
                }
                this.grdMain[HQCCheckItemIDCol, i].Value = oSubModel.HQCCheckItemID.ToString();
                if (oItemView.GetInfoByID(oSubModel.HQCCheckItemID))
                {
                    this.grdMain[HQCCheckItemNumberCol, i].Value = oItemView.oModel.HNumber;
                    this.grdMain[HQCCheckItemNameCol, i].Value = oItemView.oModel.HName;
                }
                this.grdMain[HProcCheckEmpCol, i].Value = oSubModel.HProcCheckEmp.ToString();
                if (oEmpView.GetInfoByID(oSubModel.HProcCheckEmp))
                {
                    this.grdMain[HProcCheckEmpNumberCol, i].Value = oEmpView.oModel.HNumber;
                    this.grdMain[HProcCheckEmpNameCol, i].Value = oEmpView.oModel.HName;
                }
                // DateTime.MinValue stands for a missing check time and shows as an empty cell.
                // Otherwise only the short date is kept.
                this.grdMain[HProcCheckTimeCol, i].Value = oSubModel.HProcCheckTime == DateTime.MinValue ? "" : oSubModel.HProcCheckTime.ToShortDateString();
                this.grdMain[HQCStdCol, i].Value = oSubModel.HQCStd;
                this.grdMain[HQCRelValueCol, i].Value = oSubModel.HQCRelValue;
                this.grdMain[HResultCol, i].Value = oSubModel.HResult;
                this.grdMain[HRemarkCol, i].Value = oSubModel.HRemark;
                this.grdMain[HSourceInterIDCol, i].Value = oSubModel.HSourceInterID.ToString();
                this.grdMain[HSourceEntryIDCol, i].Value = oSubModel.HSourceEntryID.ToString();
                this.grdMain[HSourceBillNoCol, i].Value = oSubModel.HSourceBillNo;
                this.grdMain[HSourceBillTypeCol, i].Value = oSubModel.HSourceBillType;
                this.grdMain[HRelationQtyCol, i].Value = oSubModel.HRelationQty.ToString();
                this.grdMain[HRelationMoneyCol, i].Value = oSubModel.HRelationMoney.ToString();
                this.grdMain[HCloseManCol, i].Value = oSubModel.HCloseMan;
                // The close date is shown only when the row has a close man. Otherwise it stays
                // blank even though a date value exists.
                this.grdMain[HEntryCloseDateCol, i].Value = oSubModel.HCloseMan == "" ? "" : oSubModel.HEntryCloseDate.ToString();
                this.grdMain[HCloseTypeCol, i].Value = oSubModel.HCloseType.ToString();
                this.grdMain[HEntryIDCol, i].Value = oSubModel.HEntryID.ToString();
            }
            // Totals are recomputed after all rows are placed.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Last, because the button states are read from the footer labels set above.
            Sub_OperStatus();
        }
        #endregion

        #region 单据仓库保存
        private bool Sub_AllowSave()
        {
            // Three checks, in order: a bill number is present, that number is not taken by
            // another sheet, and at least one detail row is filled.
            if (ClsPub.isStrNull(txtHBillNo.Text) == "")
            {
                MessageBox.Show("单据号不能为空！", "提示");
                txtHBillNo.Focus();
                return false;

            }
            // BillStatus and BillOld's key go to the duplicate check alongside the number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            bool IsExistRow = false;
            // A row counts as filled when IsNullRow says its check-class ID cell is not empty. The
            // save loop uses the same column to pick rows.
            for (int i = 0; i < this.grdMain.RowCount; i++)

            {

                if (!IsNullRow(i))
                {
                    IsExistRow = true;
                    break;
                }
            }

            if (!IsExistRow)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }

        private bool Sub_SaveBill()
        {
            // Saving needs the edit right in both Add and Edit state.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return false;
            }
            // A new BillNew each time means no values or detail rows linger from an earlier failed
            // save.
            BillNew = new ClsQC_LastPieceCheckBill();
            lblCaption.Focus();
            if (!Sub_AllowSave()) return false;
            // Edit and Opposite states carry BillOld's key over, so ModifyBill updates that sheet.
            // Add leaves the key as the new object has it.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Opposite)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            string ExeReturnInfo = "";
            int HYear = 0;
            int HPeriod = 0;
            // The sheet date must fall in a period the shared rule allows. It fills HYear and
            // HPeriod; otherwise the save stops with its message.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref HYear, ref HPeriod, ref ExeReturnInfo))
            {
                MessageBox.Show(ExeReturnInfo, "提示");
                return false;
            }
            BillNew.omodel.HYear = HYear;
            BillNew.omodel.HPeriod = HPeriod;

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Lookup fields are saved from Tag, which holds the picked ID, not from the visible
            // text. A blank box saves as 0 through the TextChanged reset.
            BillNew.omodel.HSourceID = ClsPub.isLong(txtHSourceID.Tag);
            BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOInterID.Text);
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);
            // The four quantities are parsed from free text with ClsPub.isLong.
            BillNew.omodel.HInStockQty = ClsPub.isLong(txtHInStockQty.Text);
            BillNew.omodel.HCheckQty = ClsPub.isLong(txtHCheckQty.Text);
            BillNew.omodel.HRightQty = ClsPub.isLong(txtHRightQty.Text);
            BillNew.omodel.HBadQty = ClsPub.isLong(txtHBadQty.Text);
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HFirstCheckEmp = ClsPub.isLong(txtHFirstCheckEmp.Tag);
            BillNew.omodel.HCheckerResult = ClsPub.isStrNull(txtHCheckerResult.Text);
            BillNew.omodel.HCheckDept = ClsPub.isLong(txtHCheckDept.Tag);
            BillNew.omodel.HCheckDeptResult = ClsPub.isStrNull(txtHCheckDeptResult.Text);
            BillNew.omodel.HCheckDept2 = ClsPub.isLong(txtHCheckDept2.Tag);
            BillNew.omodel.HCheckDeptResult2 = ClsPub.isStrNull(txtHCheckDeptResult2.Text);
            BillNew.omodel.HBarCode = ClsPub.isStrNull(txtHBarCode.Text);
            BillNew.omodel.HStoveBatchNo = ClsPub.isStrNull(txtHStoveBatchNo.Text);
            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HSortBillNo = ClsPub.isStrNull(txtHSortBillNo.Text);
            BillNew.omodel.HContrctBatchNo = ClsPub.isStrNull(txtHContrctBatchNo.Text);
            BillNew.omodel.HProdAreaID = ClsPub.isLong(txtHProdAreaID.Tag);
            BillNew.omodel.HProdTypeID = ClsPub.isLong(txtHProdTypeID.Tag);
            BillNew.omodel.HRoutingInterID = ClsPub.isLong(txtHRoutingInterID.Tag);
            // The drawing direction is saved from Text as a string, unlike the other lookups that
            // save their Tag.
            BillNew.omodel.HDrawingDireID = ClsPub.isStrNull(txtHDrawingDireID.Text);
            BillNew.omodel.HPackTypeID = ClsPub.isLong(txtHPackTypeID.Tag);
            // Only rows with a non-zero check-class ID become entries. Empty and partly filled
            // rows without a class are dropped silently.
            BillNew.DetailColl = new List<ClsQC_LastPieceCheckBillSub>();
            for (int i = 0; i <= this.grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(this.grdMain[HQCCheckClassIDCol, i].Value) != 0)
                {
                    ClsQC_LastPieceCheckBillSub oSubModel = new ClsQC_LastPieceCheckBillSub();
                    // The entry ID is the 1-based row position. Filled rows 0 and 2 save as
                    // entries 1 and 3, and Sub_ShowBill puts them back in the same rows.
                    oSubModel.HEntryID = i + 1;
                    oSubModel.HRemark = ClsPub.isStrNull(this.grdMain[HRemarkCol, i].Value);
                    oSubModel.HSourceInterID = ClsPub.isLong(this.grdMain[HSourceInterIDCol, i].Value);
                    oSubModel.HSourceEntryID = ClsPub.isLong(this.grdMain[HSourceEntryIDCol, i].Value);
                    oSubModel.HSourceBillType = ClsPub.isStrNull(this.grdMain[HSourceBillTypeCol, i].Value);
                    oSubModel.HSourceBillNo = ClsPub.isStrNull(this.grdMain[HSourceBillNoCol, i].Value);
                    oSubModel.HRelationQty = ClsPub.isDoule(this.grdMain[HRelationQtyCol, i].Value);
                    oSubModel.HRelationMoney = ClsPub.isDoule(this.grdMain[HRelationMoneyCol, i].Value);
                    oSubModel.HCloseMan = ClsPub.isStrNull(this.grdMain[HCloseManCol, i].Value);
                    oSubModel.HEntryCloseDate = ClsPub.isDate(this.grdMain[HEntryCloseDateCol, i].Value);
                    oSubModel.HCloseType = ClsPub.isBool(this.grdMain[HCloseTypeCol, i].Value);
                    oSubModel.HQCCheckClassID = ClsPub.isLong(this.grdMain[HQCCheckClassIDCol, i].Value);
                    oSubModel.HQCCheckItemID = ClsPub.isLong(this.grdMain[HQCCheckItemIDCol, i].Value);
                    oSubModel.HQCStd = ClsPub.isStrNull(this.grdMain[HQCStdCol, i].Value);
                    oSubModel.HQCRelValue = ClsPub.isStrNull(this.grdMain[HQCRelValueCol, i].Value);
                    oSubModel.HResult = ClsPub.isStrNull(this.grdMain[HResultCol, i].Value);
                    oSubModel.HProcCheckEmp = ClsPub.isLong(this.grdMain[HProcCheckEmpCol, i].Value);
                    oSubModel.HProcCheckTime = ClsPub.isDate(this.grdMain[HProcCheckTimeCol, i].Value);
                    BillNew.DetailColl.Add(oSubModel);
                }
                
            }

            // BillStatus here is still the pre-save state, since it is switched to Browse only
            // after a successful write.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                if (!BillNew.AddBill(ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    return false;
                }
            }
            else
            {
                if (!BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    return false;
                }
            }
            // Set only after a successful database write.
            BillChange = true;

            MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");


            // After an insert, BillNew's key is copied into BillOld, so Sub_ShowBill reloads the
            // sheet just saved. After an edit the form only returns to Browse without reloading, so
            // footer fields keep their on-screen values.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                this.BillStatus = ClsPub.Enum_BillStatus.Browse;

                BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                Sub_ShowBill();
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            }
           
            Sub_OperStatus();
            return true;
        }

        #endregion 单据仓库保存
        #region 明细表操作
        private void initGrid()
        { 
            // The 26 columns match the column constants 0 to 25. initGridFst runs next, before
            // headers and visibility are set.
            grdMain.ColumnCount = 26;
            // Called with this form's Name, the same key bclk, mrlk and the hide-column dialog use
            // for saved layouts.
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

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
            grdMain.Columns[HSourceBillNoCol ].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol ].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HCloseManCol ].HeaderText = "行关闭人";
            grdMain.Columns[HEntryCloseDateCol ].HeaderText = "关闭时间";
            grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";


            //隐藏列
            grdMain.Columns[HTagCol].Visible = false;
            // ID and number columns are hidden. The user sees names, while show and save still
            // read and write the hidden IDs.
            grdMain.Columns[HQCCheckClassIDCol].Visible = false;
            grdMain.Columns[HQCCheckClassNumberCol].Visible = false;
            grdMain.Columns[HQCCheckItemIDCol].Visible = false;
            grdMain.Columns[HQCCheckItemNumberCol].Visible = false;
            grdMain.Columns[HProcCheckEmpCol].Visible = false;
            grdMain.Columns[HProcCheckEmpNumberCol].Visible = false;

            // Builds a comma list of column indexes from the constants. With the current values
            // this is "3,6,8,9,10,12,14,15".
            string sAllowCol = HQCCheckClassNameCol.ToString() + "," + HQCCheckItemNameCol.ToString() + "," + HQCStdCol.ToString() + ","
                        + HQCRelValueCol.ToString() + "," + HResultCol.ToString() + "," + HProcCheckEmpNameCol.ToString() + ","
                        + HProcCheckTimeCol.ToString() + "," + HRemarkCol.ToString();
            // The list goes to initGridLast together with HResultCol and oSumGrid.
            Xt_BaseBillFun.initGridLast(sAllowCol, HResultCol.ToString(), oSumGrid);

        }
        private void RowCount(int sRow, int sTag)
        {


        }

        private bool CheckGridRow(int Row)
        {
            Cell c = new Cell();

            return true;
        }
        /// <summary>
        /// Handles keys pressed in the grid's text editor. Only F7 on the three name columns does
        /// anything.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_QCCheckItem_View oItemView = new ClsGy_QCCheckItem_View();
            ClsGy_QCCheckClass_View oClassView = new ClsGy_QCCheckClass_View();
            // In Browse state grdStatus is false, so key presses in the editor are ignored.
            if (!this.grdStatus)
            {
                return;
            }
            // Set before the switch, so any key that reaches this point marks oSumGrid as being
            // edited, even keys with no case below.
            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            {
                // F7 opens a picker for the row's check item, check class or employee. The picker
                // fills that row's ID, number and name cells.
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HQCCheckItemNameCol :
                            ClsBaseSelect.SetGridByQCCheckItem(grdMain, sRow, HQCCheckItemIDCol, HQCCheckItemNumberCol, HQCCheckItemNameCol);
                              // The open editor still holds the typed text. Copying the picked
                              // name into it keeps the edit, when it ends, from writing the typed
                              // text over the picker's result.
                              oEdit.Text =  ClsPub.isStrNull(grdMain[HQCCheckItemNameCol, sRow].Value);
                            break;
                        case HQCCheckClassNameCol :
                            ClsBaseSelect.SetGridByQCCheckClass(grdMain, sRow, HQCCheckClassIDCol, HQCCheckClassNumberCol, HQCCheckClassNameCol);
                              oEdit.Text =  ClsPub.isStrNull(grdMain[HQCCheckClassNameCol, sRow].Value);
                            break;
                        case HProcCheckEmpNameCol :
                            ClsBaseSelect.SetGridByEmp(grdMain, sRow, HProcCheckEmpCol, HProcCheckEmpNumberCol, HProcCheckEmpNameCol);
                              oEdit.Text =  ClsPub.isStrNull(grdMain[HProcCheckEmpNameCol, sRow].Value);
                            break;

                    }
                    break;

            }

        }
        private bool IsNullRow(int Row)
        {

            // The check-class ID column is the one that decides whether a row is empty.
            return Xt_BaseBillFun.IsNullRow(Row, QC_LastPieceCheckBill.HQCCheckClassIDCol, grdMain);
        }
        #endregion 明细表操作

        #region 列属性
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int sCol;
            sCol = grdMain.CurrentCell.ColumnIndex;
            // The edit is cancelled whenever AllowEdit returns true for the current column, given
            // grdStatus and oSumGrid.
            if (Xt_BaseBillFun.AllowEdit(grdStatus, this.oSumGrid, sCol))
            {
                e.Cancel = true;
                return;
            }

          
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling, column width and row-header width changes all call SetSumGrid again, so
            // grdSum follows grdMain's current layout.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // DataGridView reuses its editing control. Removing the handler here stops a second
            // KeyDown handler being added the next time a cell is edited.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Only runs in Add or Edit state; it refreshes the totals before the row check.
            if (!grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;
            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion 列属性

        #region 表格编辑事件
        /// <summary>
        /// The text editor currently open in grdMain, if any. It is set in EditingControlShowing
        /// and cleared in CellEndEdit.
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl = null;
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                // Only text-box cells get the key hook. Other editor types never reach
                // Sub_GridKey.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the current row and column, plus the editor, so Sub_GridKey can write a
            // picked name back into it.
            Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        #endregion 表格编辑事件
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }
        #region 打印
        private void yl_Click(object sender, EventArgs e)
        {
            // Preview only runs when a template is chosen with OK; cancelling the dialog does
            // nothing.
            Gy_OpenTmp oForm = new Gy_OpenTmp();
            oForm.sBillName = ModName;
            oForm.sBillModel = ModCaption;
            oForm.ShowDialog();
            if (oForm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oForm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        private void ReportBeforePostRecord()
        {
            try
            {
                // Header fields are matched by name in the template. A template without one of
                // these fields throws, and the error is shown in a message box rather than
                // rethrown.
                Report.FieldByName("单据号").AsString = txtHBillNo.Text;
                // The full DateTime ToString is used, so the printed date includes the time part
                // in the current culture's format.
                Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
                Report.FieldByName("生产资源").AsString = txtHSourceID.Text;
                Report.FieldByName("表头备注").AsString = txtHRemark.Text;
                Report.FieldByName("制单人").AsString = txtHMaker.Text;
                Report.FieldByName("审核人").AsString = txtHChecker.Text;
                Report.FieldByName("审核日期").AsString = txtHCheckDate.Text;
            }
            catch (System.Exception err)
            {
                MessageBox.Show("打印失败!表头：" + err.Message);
            }
        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object each call means handlers from an earlier template are not
            // carried over.
            Report = new GridppReport();
            // Templates are looked up under PrintTmp in the application folder, by the name the
            // dialog returned, plus the .grf extension.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            try
            {
                System.Data.DataTable MyTable = new System.Data.DataTable();
                // Rows are copied from grdMain through the shared utility, with 5 passed as given.
                // Errors are shown and not rethrown.
                BLL.Utility.FillRecordToReport(Report, grdMain, MyTable, 5);
            }
            catch (System.Exception err)
            {
                MessageBox.Show("打印失败!表体：" + err.Message);
            }

        }



        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template dialog for managing layouts only. Its OK result is not used.
            Gy_OpenTmp oForm = new Gy_OpenTmp();
            oForm.sBillName = ModName;
            oForm.sBillModel = ModCaption;
            oForm.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oForm = new Gy_OpenTmp();
            oForm.sBillName = ModName;
            oForm.sBillModel = ModCaption;
            oForm.ShowDialog();
            if (oForm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oForm.sOpenTmp);
                // Same flow as preview, but sends the report straight to print.
                Report.Print(true);
            }

        }
        #endregion


        #region 单据选单列表
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Only the first row of the result is read, and the row index parameter is not used.
            // It fills just the production order ID and number in the header.
            txtHICMOInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHICMOBillNo.Text = oTable.Rows[0]["单据号"].ToString();

        }
        private void Sub_WriteInForm2(DataTable oTable, int i)
        {

        }
        #endregion 

        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
            ClsGy_Source_View oView = new ClsGy_Source_View();
            // Cancelling this picker leaves the source box as it was, unlike the other pickers,
            // which clear their box.
            if (oView.RefreshView() == true)
            {
                this.txtHSourceID.Text = oView.oModel.HName;
                this.txtHSourceID.Tag = oView.oModel.HItemID.ToString();
            }
        }

        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
            // Blank text resets Tag to "0". Text edited by hand to something non-blank keeps
            // whatever ID Tag already held.
            if (this.txtHSourceID.Text.Trim() == "")
            {
                this.txtHSourceID.Tag = "0";
            }
        }


        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            ClsGy_Material_View oView = new ClsGy_Material_View();
            if (oView.RefreshView() == true)
            {
                // Shows the picked material's ID in the box instead of a name, as Sub_ShowBill
                // does.
                this.txtHMaterID.Text = oView.oModel.HItemID.ToString();
                this.txtHMaterID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                // Cancelling clears both Text and Tag. The TextChanged handler would set Tag to
                // "0" as well.
                this.txtHMaterID.Text = "";
                this.txtHMaterID.Tag = "0";
            }
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHMaterID.Text.Trim() == "")
            {
                this.txtHMaterID.Tag = "0";
            }
        }

        private void cmdHFirstCheckEmp_Click(object sender, EventArgs e)
        {
            ClsGy_Employee_View oView = new ClsGy_Employee_View();
            if (oView.RefreshView() == true)
            {
                this.txtHFirstCheckEmp.Text = oView.oModel.HName;
                this.txtHFirstCheckEmp.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHFirstCheckEmp.Text = "";
                this.txtHFirstCheckEmp.Tag = "0";
            }
        }

        private void txtHFirstCheckEmp_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHFirstCheckEmp.Text.Trim() == "")
            {
                this.txtHFirstCheckEmp.Tag = "0";
            }
        }

        private void cmdHCheckDept_Click(object sender, EventArgs e)
        {
            ClsGy_Department_View oView = new ClsGy_Department_View();
            if (oView.RefreshView() == true)
            {
                // The picked department's name goes to the result box beside it, while the
                // department box itself shows the ID.
                this.txtHCheckDept.Text = oView.oModel.HItemID.ToString();
                this.txtHCheckDept.Tag = oView.oModel.HItemID.ToString();
                this.txtHCheckDeptResult.Text = oView.oModel.HName;
            }
            else
            {
                this.txtHCheckDept.Text = "";
                this.txtHCheckDept.Tag = "0";
                this.txtHCheckDeptResult.Text = "";
            }
        }

        private void txtHCheckDept_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHCheckDept.Text.Trim() == "")
            {
                this.txtHCheckDept.Tag = "0";
            }
        }

        private void cmdHCheckDept2_Click(object sender, EventArgs e)
        {
            ClsGy_Department_View oView = new ClsGy_Department_View();
            if (oView.RefreshView() == true)
            {
                this.txtHCheckDept2.Text = oView.oModel.HItemID.ToString();
                this.txtHCheckDept2.Tag = oView.oModel.HItemID.ToString();
                this.txtHCheckDeptResult2.Text = oView.oModel.HName;
            }
            else
            {
                this.txtHCheckDept2.Text = "";
                this.txtHCheckDept2.Tag = "0";
                this.txtHCheckDeptResult2.Text = "";
            }
        }

        private void txtHCheckDept2_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHCheckDept2.Text.Trim() == "")
            {
                this.txtHCheckDept2.Tag = "0";
            }
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            ClsGy_Customer_View oView = new ClsGy_Customer_View();
            if (oView.RefreshView() == true)
            {
                this.txtHCusID.Text = oView.oModel.HName;
                this.txtHCusID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHCusID.Text = "";
                this.txtHCusID.Tag = "0";
            }
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            // Same blank-resets-Tag rule as the other lookup boxes.
            if (this.txtHCusID.Text.Trim()=="")
            {
                this.txtHCusID.Tag="0";
            }
        }

        private void cmdHProdAreaID_Click(object sender, EventArgs e)
        {
            ClsGy_AreaSet_View oView = new ClsGy_AreaSet_View();
            if (oView.RefreshView() == true)
            {
                this.txtHProdAreaID.Text = oView.oModel.HName;
                this.txtHProdAreaID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHProdAreaID.Text = "";
                this.txtHProdAreaID.Tag = "0";
            }
        }

        private void txtHProdAreaID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHProdAreaID.Text.Trim()=="")
            {
                this.txtHProdAreaID.Tag="0";
            }
             
        }

        private void cmdHProdTypeID_Click(object sender, EventArgs e)
        {

        }

        private void txtHProdTypeID_TextChanged(object sender, EventArgs e)
        {
            // Sub_ShowBill sets only this box's Tag, so after loading it looks empty while still
            // holding an ID. Typing and then clearing it resets Tag to "0".
            if (this.txtHProdTypeID.Text.Trim()=="")
            {
                this.txtHProdTypeID.Tag="0";
            }
        }

        private void cmdHRoutingInterID_Click(object sender, EventArgs e)
        {

        }

        private void txtHRoutingInterID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHRoutingInterID.Text.Trim()=="")
            {
                this.txtHRoutingInterID.Tag="0";
            }
        }

        private void cmdHDrawingDireID_Click(object sender, EventArgs e)
        {

        }

        private void txtHDrawingDireID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHDrawingDireID.Text.Trim()=="")
            {
                this.txtHDrawingDireID.Tag="0";
            }
        }

        private void cmdHPackTypeID_Click(object sender, EventArgs e)
        {
            // Picking fills the name and ID; cancelling clears both, so a cancel also removes an
            // existing pack type.
            ClsGy_PackType_View oView = new ClsGy_PackType_View();
            if (oView.RefreshView() == true)
            {
                this.txtHPackTypeID.Text = oView.oModel.HName;
                this.txtHPackTypeID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHPackTypeID.Text = "";
                this.txtHPackTypeID.Tag = "0";
            }
        }

        private void txtHPackTypeID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHPackTypeID.Text.Trim()=="")
            {
                this.txtHPackTypeID.Tag="0";
            }
        }

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog edits the hidden-column settings for this form's Name and grid.
            BLL.Gy_GridView_Hide ogrd = new Gy_GridView_Hide();
            ogrd.KeyItem = this.Name;
            ogrd.oGrd = this.grdMain;
            ogrd.ShowDialog();

            // Runs after the dialog closes, applying the saved hidden-column settings to grdMain.
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
          // The menu items forward to the same Sub_ methods as the toolbar, so rights and rule
          // checks are identical either way.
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

        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            // A click outside any row leaves CurrentRow null, so nothing is called.
            if (this.grdMain.CurrentRow == null) return;
            ShowStockQty(this.grdMain.CurrentRow.Index);
        }
        private void ShowStockQty(int sRow)
        {
            return ;
        }
        private void redblue_Click(object sender, EventArgs e)
        {
            Sub_ChangeSourceBill();
        }

        /// <summary>
        /// In Add or Edit state, confirming discards the current input and starts a new sheet. In
        /// Browse state nothing happens.
        /// </summary>
        private void Sub_ChangeSourceBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel)
                    == DialogResult.Cancel)
                {
                    return;
                }
                Sub_AddBill();
            }
        }

        private void cmdHICMOBillNo_Click(object sender, EventArgs e)
        {
            // Passes a blank filter to the production order list. Only a confirmed selection is
            // handed on to FillSelectData.
            Cls_S_Sc_ICMOList oBill = new Cls_S_Sc_ICMOList();
            string sWhere = "   ";
            if (oBill.Refresh(sWhere))
            {
                FillSelectData(oBill.oBillSelectColl);
            }
          
        }
        private void FillSelectData(List<BillSelect> oList)
        {
             DataSet s = new DataSet();
            SQLHelper.ClsCN SQLCN = new SQLHelper.ClsCN();
            // Changelock stays true while rows are added and is released before the totals refresh
            // at the end.
            this.oSumGrid.Changelock = true;
          
            // initGrid empties the detail grid first, so any rows already entered are discarded.
            this.initGrid();
            int iRows = -1;
            foreach (BillSelect oSelect in oList)
            {
                iRows++;


                //加载生产任务单
                if (oSelect.BillType == "3710")
                {
                    // Only selections whose BillType is "3710" add a row and load data. Others
                    // still advance iRows.
                    this.grdMain.Rows.Add();
                    // DoEvents lets the window repaint between the row add and the database query.
                    Application.DoEvents();
                    // The query text is built by joining the selection's main and sub IDs into the
                    // WHERE clause.
                    s = SQLCN.RunProcReturn("select * from h_v_Sc_ICMOBillList where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm(s.Tables[0], iRows);
                    Application.DoEvents();
                }

            }
            this.oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void FillSelectData2(List<BillSelect> oList)
        {
            DataSet s = new DataSet();
            SQLHelper.ClsCN SQLCN = new SQLHelper.ClsCN();
            this.oSumGrid.Changelock = true;
          
            this.initGrid();
            int iRows = -1;
            foreach (BillSelect oSelect in oList)
            {
                iRows++;


                // Same shape as FillSelectData for selections of type "3772", but Sub_WriteInForm2
                // writes nothing, so only an empty row is added per selection.
                if (oSelect.BillType == "3772")
                {
                    this.grdMain.Rows.Add();
                    Application.DoEvents();
                    s = SQLCN.RunProcReturn("select * from h_v_Sc_ProcessExchangeList where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm2(s.Tables[0], iRows);
                    Application.DoEvents();
                }

            }
            this.oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
    }
}
