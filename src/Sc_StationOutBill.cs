/*
 * Edits a single station-out record. The header fields in gbUp are loaded from and written to a
 * DAL.ClsSc_StationOutBill object, and the toolbar drives browse, add, edit, save, audit, close,
 * void, copy, navigation and print preview. Two bill objects are kept: BillOld holds the record on
 * screen and supplies HInterID to every state-changing call, while BillNew is rebuilt whenever a
 * bill is added or saved. BillStatus (Browse, Add or Edit) is read by Sub_OperStatus, which
 * enables buttons, opens or locks the header and grid, and picks the stamp image. Nothing is
 * loaded until the first timer tick after Load, which shows BillOld in Browse status and otherwise
 * starts a new bill. Lookup buttons put a display value in a text box and the item ID in its Tag;
 * save reads the IDs from the Tags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using System.Data.SqlClient;
using DBUtility;
using SQLHelper;
using System.Linq.Expressions;
using DAL;
using Model;
using BLL;

namespace WorkM
{
    public partial class Sc_StationOutBill : Form
    {
        /// <summary>
        /// Builds the designer layout, then attaches one TextChanged handler for each of the six
        /// lookup boxes. Each handler resets its box's Tag to "0" when the box is emptied, so a
        /// cleared lookup is saved as ID 0.
        /// </summary>
        public Sc_StationOutBill()
        {
            InitializeComponent();
            // These handlers are wired here rather than in the designer file, so they are live for
            // the whole life of the form, including while Sub_ShowBill fills the boxes.
            this.txtHMaterID.TextChanged += new System.EventHandler(this.txtHMaterID_TextChanged);
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            this.txtHProcID.TextChanged += new System.EventHandler(this.txtHprocID_TextChanged);
            this.txtHGroupID.TextChanged += new System.EventHandler(this.txtHGroupID_TextChanged);
            this.txtHSourceID.TextChanged += new System.EventHandler(this.txtHSourceID_TextChanged);
            this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
        }

        #region  常量定义

        /// <summary>
        /// 模块编号
        /// </summary>
        public string ModName = "3791";
        /// <summary>
        /// 模块名称
        /// </summary>
        public string ModCaption = "出站记录表";

        /// <summary>
        /// 宏常量 - 表头列数
        /// </summary>
        public const short HTagCol = 0;
        /// <summary>
        /// Column indexes into grdMain. initGrid sets ColumnCount to 9, so every index must stay
        /// within 0 to 8. Load also hands HSnoCol to oSumGrid.NoCol.
        /// </summary>
        public const short HSnoCol = 1;
        public const short HRemarkCol = 2;
        public const short HSourceInterIDCol = 3;
        public const short HSourceEntryIDCol = 4;
        public const short HSourceBillNoCol = 5;
        public const short HSourceBillTypeCol = 6;
        public const short HRelationQtyCol = 7;
        public const short HRelationMoneyCol = 8;
        /// <summary>
        /// 宏常量 - 模块名称
        /// </summary>
        public const string ModRightName = "Sc_StationOutBill";
        /// <summary>
        /// The per-action right names are ModRightName followed by a suffix for edit, check, close,
        /// delete, money and quantity.
        /// </summary>
        public const string ModRightNameEdit = "Sc_StationOutBill_Edit";
        public const string ModRightNameCheck = "Sc_StationOutBill_Check";
        public const string ModRightNameClose = "Sc_StationOutBill_Close";
        public const string ModRightNameDelete = "Sc_StationOutBill_Delete";
        public const string ModRightNameMoney = "Sc_StationOutBill_Money";
        public const string ModRightNameQty = "Sc_StationOutBill_Qty";

        #endregion  常量定义

        #region 定义

        /// <summary>
        /// The object a save fills and passes to AddBill or ModifyBill. Sub_SaveBill and
        /// Sub_AddBill replace it with a fresh instance before use, so no field survives from an
        /// earlier save.
        /// </summary>
        public DAL.ClsSc_StationOutBill BillNew = new DAL.ClsSc_StationOutBill();
        /// <summary>
        /// The record currently shown. Its omodel.HInterID is the key for ShowBill, navigation,
        /// delete, check, close and void. Sub_First, Sub_Last, Sub_AddBill and a successful delete
        /// replace it with an empty instance.
        /// </summary>
        public DAL.ClsSc_StationOutBill BillOld = new DAL.ClsSc_StationOutBill();
        /// <summary>
        /// Set to true after each successful save, check, close, void or reversal of these, and
        /// also after a failed delete.
        /// </summary>
        public Boolean BillChange;
        /// <summary>
        /// 当前单据状态
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus = ClsPub.Enum_BillStatus.None;
        /// <summary>
        /// 单据内码关键字
        /// </summary>
        public long KeyID;
        /// <summary>
        /// 表体是否允许编辑
        /// </summary>
        public bool grdStatus;

        /// <summary>
        /// Ties grdMain to the totals grid grdSum; the links are set in Load. It also carries the
        /// old cell, the edit flag and the Changelock flag that the fill methods raise while adding
        /// rows.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// The text editor of the grid cell being edited. It is held so that CellEndEdit can detach
        /// the KeyDown handler that EditingControlShowing attached.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Created anew by Sub_SetReport on each confirmed preview. It stays null until the first
        /// preview.
        /// </summary>
        private gregn6Lib.GridppReport Report;

        #endregion 定义

        #region 自定义函数区
        /// <summary>
        /// 清空单据数据
        /// </summary>
        public void Sub_ClearBill()
        {
            //清空界面数据
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            // The maker shows the current user on a blank bill. When Sub_ShowBill calls this
            // method it then overwrites the maker with the stored one.
            txtHMaker.Text = ClsPub.CurUserName;

            // The audit labels sit in panel2, not in the gbUp group passed to the shared clear
            // above, so they are blanked one by one here.
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            // Rebuilds the grid headers and the totals-grid setup each time the bill is cleared,
            // so a cleared screen has the same nine-column layout as a new bill.
            initGrid();
        }
        /// <summary>
        /// 编辑单据
        /// </summary>
        private void Sub_EditBill()
        {
            // The record is reloaded before the audit check, so the check sees the stored state
            // and not what the screen loaded earlier. If the reload fails, the form stays in its
            // current status.
            string strCaption = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref strCaption))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // An empty HChecker means the bill is unaudited; any other value blocks editing and
            // leaves the status unchanged.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Sub_OperStatus opens gbUp and the grid for input and disables navigation until the
            // bill is saved or abandoned.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();

            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number stays locked in Edit status; only Sub_AddBill and Sub_CopyBill
            // enable it.
            txtHBillNo.Enabled = false;
        }
        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Same reload and audit test as editing. An audited bill is never deleted and the user
            // is not asked to confirm.
            string strCaption = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref strCaption))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }


            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The failure reason comes back in the shared ClsPub.sExeReturnInfo string, which
                // the other DAL calls in this form overwrite as well.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    // After deletion BillOld becomes an empty object, so navigation runs from the
                    // number still in txtHBillNo. If a later bill exists it is shown. Otherwise
                    // HInterID is still 0 and the previous bill is tried. If both fail, the screen
                    // is cleared. For example, deleting the last bill shows the one before it, and
                    // deleting the only bill leaves a blank screen.
                    BillOld = new DAL.ClsSc_StationOutBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // This is set again here because Sub_ClearBill alone does not change the
                    // status, and Sub_OperStatus must apply the browse layout in every one of the
                    // three outcomes.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_OperStatus();
                }
            }
        }

        /// <summary>
        /// Stores the current column widths of grdMain under this form's name. The default-width
        /// button, and reopening through initGrid, read the same key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Row insertion and removal are delegated to the shared helper through oSumGrid. These
        /// buttons are enabled only in Add and Edit.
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
        /// Restores the default grid layout recorded for this form name.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            // Row checks run only while the grid is editable, that is in Add or Edit.
            if (!grdStatus)
                return;

            // Aligns the totals grid with grdMain before the row check runs on the cell that was
            // just left.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!CheckGridRow(oSumGrid.OldCell.Row))
                return;
        }

        /// <summary>
        /// 放弃单据
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Only unsaved Add or Edit work asks for confirmation. Accepting returns to the
            // first bill, or to a blank new bill when none exists.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                // Cancelling the prompt keeps the Add or Edit status and leaves the typed values
                // untouched. In Browse status the button does nothing.
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// Draws a gray one-pixel underline along the bottom edge of each of the ten audit labels.
        /// The Graphics object comes from panel2, so the points use panel2 coordinates. For
        /// example, txtHMaker at (71,13) with size 98×15 gets a line from (71,28) to (169,28).
        /// </summary>
        private void Sc_StationOutBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics graph = panel2.CreateGraphics();
            Pen aPen = new Pen(Color.Gray);
            aPen.Width = (float)1.0;
            graph.DrawLine(aPen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            graph.DrawLine(aPen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            graph.DrawLine(aPen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            graph.DrawLine(aPen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            graph.DrawLine(aPen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            graph.DrawLine(aPen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            graph.DrawLine(aPen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            graph.DrawLine(aPen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            graph.DrawLine(aPen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            graph.DrawLine(aPen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        /// <summary>
        /// 重设窗体控件的位置
        /// </summary>
        private void Sub_ControlLocation()
        {
        }

        private void Sc_StationOutBill_Load(object sender, EventArgs e)
        {
            // Only a starting value. The timer tick that follows either loads a stored date or
            // keeps today for a new bill.
            this.dtpHDate.Value = System.DateTime.Today;
            // The sum grid links are set here so that SetSumGrid in the first timer tick has both
            // grids.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;

            // The window title and the large caption label both show ModCaption.
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// 移动到首张
        /// </summary>
        private void Sub_First()
        {
            // The status is set to Browse before loading, so the Sub_OperStatus call inside
            // Sub_ShowBill applies the browse layout. With no bill at all, the form falls back to
            // a new blank bill in Add status.
            BillStatus = ClsPub.Enum_BillStatus.Browse;

            BillOld = new DAL.ClsSc_StationOutBill();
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
        /// 移动到上一张
        /// </summary>
        private void Sub_Prev()
        {
            // The number in txtHBillNo is the anchor for the search. If no earlier bill exists,
            // BillOld and the screen stay as they are, but BillStatus is already Browse.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }

        }
        /// <summary>
        /// 移动到下一张
        /// </summary>
        private void Sub_Next()
        {
            // Mirrors Sub_Prev with the following bill. Sub_DeleteBill also relies on it to leave
            // HInterID at 0 when nothing follows.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 移动最后一张
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Starts from an empty object, like Sub_First. If no bill is found, nothing is
            // redrawn.
            BillOld = new DAL.ClsSc_StationOutBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 审核
        /// </summary>
        private void Sub_CheckBill()
        {
            // On success, the labels are updated from the current user and from BillOld's model.
            // Sub_OperStatus then runs again; the Browse branch now sees a non-empty checker and
            // swaps check for uncheck and close, and shows the Checked stamp.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate.ToString();
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 弃审
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Clearing both checker labels lets Sub_OperStatus return to the unaudited branch,
            // which enables check, edit and delete again.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 关闭单据
        /// </summary>
        private void Sub_CloseBill()
        {
            // Close is enabled only for a checked, unclosed bill. Filling txtHCloseMan moves
            // Sub_OperStatus into its closed branch, which leaves only restore enabled and shows
            // the Closed stamp.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 恢复
        /// </summary>
        private void Sub_Cancel()
        {
            // Blanking the close labels sends Sub_OperStatus back to the checked branch, because
            // the checker label is still filled.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 作废
        /// </summary>
        private void Sub_Cancelltion()
        {
            // A filled txtHDeleteMan makes Sub_OperStatus disable editing, auditing and closing
            // whatever the other labels hold. Only the normal button and navigation remain, and
            // the Deleted stamp is shown.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// 正常
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Blanking the void labels lets the check and close labels decide the button layout
            // again.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// The toolbar handlers only forward to the Sub_ methods. Which of them can fire at a given
        /// moment is set by the Enabled flags in Sub_OperStatus.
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
            this.Close();
        }


        private void Sc_StationOutBill_Resize(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 设置编辑状态
        /// </summary>
        /// <param name="TextEnabled"></param>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Disabling the gbUp group disables every header input inside it at once. The grid
            // background switches between the shared edit and view colours so the mode is visible.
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
        /// <summary>
        /// 复制单据
        /// </summary>
        private void Sub_CopyBill()
        {

            // Keeps every header value on screen and only assigns a fresh bill number and blanks
            // the audit trail. BillOld is left pointing at the source bill. The save that follows
            // takes the Add path, because the status is Add.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // The number is generated from BillNew's BillType. The final true argument is the same
            // one Sub_AddBill uses.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

            txtHMaker.Text = ClsPub.CurUserName;
            // The make date comes from the server date helper, not from the local clock.
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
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

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer disables itself first, so this body runs exactly once, shortly after the
            // form is shown.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // BillStatus and BillOld are public, so a caller can set Browse and a record key
            // before showing the form. Left at the default None, the form opens on a new bill
            // instead.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            // Runs last, after the header and the grid exist, so the totals grid is laid out
            // against the final grid.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sc_StationOutBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add; //这句是为了避免单据状态为Edit时，会弹出提示对话框的问题。Browse状态或Add状态不会弹出对话框。
            // Column widths are stored every time the form closes, so the next open restores the
            // user's layout.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// 新增单据
        /// </summary>
        private void Sub_AddBill()
        {
            // Both objects are replaced so that nothing from the previously shown record reaches
            // the new bill or the duplicate-number check.
            BillNew = new DAL.ClsSc_StationOutBill();
            BillOld = new DAL.ClsSc_StationOutBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            // Sub_OperStatus opens the inputs first. The clear then empties them, and the number
            // is generated afterwards so the clear cannot wipe it.
            Sub_OperStatus();
            Sub_ClearBill();

            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

        }
        /// <summary>
        /// 设置表单、表体状态
        /// </summary>
        public void Sub_OperStatus()
        {
            // Only Browse, Add and Edit have cases, so for any other status, such as None, the
            // buttons keep their previous state.
            switch (BillStatus)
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
                    // The browse layout has three stages based on the audit labels. With no
                    // checker, check, edit and delete are enabled. With a checker but no close
                    // man, uncheck and close are enabled and the Checked stamp shows. With both
                    // filled, only restore is enabled and the Closed stamp shows.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = false;
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.gb.Enabled = true;
                        this.hf.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        // The stamp images are loaded from the Pic folder under ClsPub.AppPath, so
                        // Checked.jpg, Closed.jpg and Deleted.jpg must exist there.
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // The void test runs after the audit stages and overrides them. For example, a
                    // checked, unclosed bill with a delete man first gets uncheck and close
                    // enabled, then has them disabled here, which leaves only normal, navigation,
                    // copy and preview.
                    if (txtHDeleteMan.Text.Trim() == "")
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
                    // The browse status always locks the header and sets grdStatus to false, so
                    // the grid's key and row checks are skipped.
                    Sub_LrtextStatus(false);
                    this.grdStatus = false;
                    break;
                // Add and Edit share one layout: save, abandon, add row, delete row and exit are
                // enabled, and navigation, auditing and copy are off until the bill is saved or
                // abandoned.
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
                    this.gb.Enabled = false;
                    this.hf.Enabled = false;
                    this.zf.Enabled = false;
                    this.zc.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    Sub_LrtextStatus(true);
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
                    this.gb.Enabled = false;
                    this.hf.Enabled = false;
                    this.zf.Enabled = false;
                    this.zc.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    Sub_LrtextStatus(true);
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
            DAL.ClsGy_Employee_View oClsEm = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View oClsDm = new DAL.ClsGy_Department_View();
            DAL.ClsGy_WorkCenter_View oClsWc = new DAL.ClsGy_WorkCenter_View();
            DAL.ClsGy_Customer_View oClsCu = new DAL.ClsGy_Customer_View();
            DAL.ClsGy_Material_View oClsMt = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oClsUt = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_Supplier_View oClsSp = new DAL.ClsGy_Supplier_View();
            DAL.ClsGy_Warehouse_View oClsWh = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_StockPlace_View oClsSpl = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oClsSpg = new DAL.ClsGy_StockPlaceGroup_View();
            DAL.ClsGy_Source_View oClsSr = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Process_View oClsPo = new DAL.ClsGy_Process_View();
            DAL.ClsGy_Group_View oClsGo = new DAL.ClsGy_Group_View();
            // Everything is reloaded by BillOld's key. If the load fails, the message is shown and
            // the previous screen content stays.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            //清空界面数据
            Sub_ClearBill();


            // The process lookup puts the item number in Text and the ID in Tag. Further down,
            // Text is replaced by the stored process ID, so the Tag set here is the value a save
            // reads.
            if (oClsPo.GetInfoByID(BillOld.omodel.HProcID))
            {
                this.txtHProcID.Text = oClsPo.omodel.HNumber;
                this.txtHProcID.Tag = oClsPo.omodel.HItemID.ToString();
            }
            else
            {
                // Only Text is cleared when a lookup finds nothing. If the box held text before,
                // its TextChanged handler then resets the Tag to "0".
                this.txtHProcID.Text = "";
            }

            if (oClsMt.GetInfoByID(BillOld.omodel.HMaterID))
            {
                this.txtHMaterID.Text = oClsMt.omodel.HName;
                this.txtHMaterID.Tag = oClsMt.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHMaterID.Text = "";
            }

            // The source box shows the item ID itself as text, not a name.
            if (oClsSr.GetInfoByID(BillOld.omodel.HSourceID))
            {
                this.txtHSourceID.Text = oClsSr.omodel.HItemID.ToString();
                this.txtHSourceID.Tag = oClsSr.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHSourceID.Text = "";
            }

            if (oClsDm.GetInfoByID(BillOld.omodel.HDeptID))
            {
                this.txtHDeptID.Text = oClsDm.omodel.HName;
                this.txtHDeptID.Tag = oClsDm.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHDeptID.Text = "";
            }

            if (oClsGo.GetInfoByID(BillOld.omodel.HGroupID))
            {
                this.txtHGroupID.Text = oClsGo.omodel.HName;
                this.txtHGroupID.Tag = oClsGo.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHGroupID.Text = "";
            }

            if (oClsEm.GetInfoByID(BillOld.omodel.HEmpID))
            {
                this.txtHEmpID.Text = oClsEm.omodel.HName;
                this.txtHEmpID.Tag = oClsEm.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHEmpID.Text = "";
            }
            // The scan operator is plain text stored with the bill and is not resolved through a
            // lookup.
            this.txtHBarCodeMaker.Text = BillOld.omodel.HBarCodeMaker;

            dtpHStationOutTime.Value = BillOld.omodel.HStationOutTime;
            dtpHDate.Value = BillOld.omodel.HDate;
            dtpHBarCodeMakeDate.Value = BillOld.omodel.HBarCodeMakeDate;
            this.txtHBillNo.Text = BillOld.omodel.HBillNo;
            // Numeric keys are shown as text here and converted back with ClsPub.isLong when the
            // bill is saved.
            this.txtHICMOInterID.Text = BillOld.omodel.HICMOInterID.ToString();
            this.txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            this.txtHBarCode.Text = BillOld.omodel.HBarCode;

            // This overwrites the process number shown by the lookup above with the stored process
            // ID; the Tag keeps the ID either way.
            this.txtHProcID.Text = BillOld.omodel.HProcID.ToString();
            this.txtHRemark.Text = BillOld.omodel.HRemark;
            this.txtHAddr.Text = BillOld.omodel.HAddr;
            this.txtHProcPlanInterID.Text = BillOld.omodel.HProcPlanInterID.ToString();
            this.txtHProcPlanBillNo.Text = BillOld.omodel.HProcPlanBillNo;
            this.txtHProcPlanEntryID.Text = BillOld.omodel.HProcPlanEntryID.ToString();
            this.txtHProcExchInterID.Text = BillOld.omodel.HProcExchInterID.ToString();
            this.txtHProcExchEntryID.Text = BillOld.omodel.HProcExchEntryID.ToString();
            this.txtHProcExchBillNo.Text = BillOld.omodel.HProcExchBillNo;

            this.txtHICMOQty.Text = BillOld.omodel.HICMOQty.ToString();
            this.txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            this.cmbHReportType.Text = BillOld.omodel.HReportType;
            // The audit labels must be filled before Sub_OperStatus runs below, because its browse
            // branch reads them to pick the buttons and the stamp.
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
            //初始化
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();

        }

        /// <summary>
        /// 保存单据前判断
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {
            // The trimmed number is sent with the status and BillOld's key, and any true result
            // blocks the save before anything is written.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }

        private bool Sub_SaveBill()
        {
            Model.ClsSc_StationOutBillSub omodelSub = new Model.ClsSc_StationOutBillSub();
            // A fresh object per save means no value from a previous attempt can leak into this
            // one.
            BillNew = new DAL.ClsSc_StationOutBill();
            this.lblCaption.Focus();

            if (!Sub_AllowSave())
                return false;

            // Only Edit carries the stored ID over. In Add status, BillNew keeps
            // the ID its constructor gave it, and AddBill is called instead of ModifyBill.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;

            int iYear = 0;
            int iPeriod = 0;
            string strPeriodDate = "";
            // The bill date must fall in a period the helper accepts. Otherwise strPeriodDate
            // carries the message and the save stops before any field is filled.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref strPeriodDate))
            {
                MessageBox.Show(strPeriodDate, "提示");
                return false;
            }

            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;

            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();

            // Text keys pass through ClsPub.isLong, and free-text fields pass through
            // ClsPub.isStrNull, before they reach the model.
            BillNew.omodel.HICMOInterID = ClsPub.isLong(this.txtHICMOInterID.Text);
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(this.txtHICMOBillNo.Text);

            BillNew.omodel.HProcPlanInterID = ClsPub.isLong(this.txtHProcPlanInterID.Text);
            BillNew.omodel.HProcPlanEntryID = ClsPub.isLong(this.txtHProcPlanEntryID.Text);
            BillNew.omodel.HProcPlanBillNo = ClsPub.isStrNull(this.txtHProcPlanBillNo.Text);

            BillNew.omodel.HProcExchInterID = ClsPub.isLong(this.txtHProcExchInterID.Text);
            BillNew.omodel.HProcExchEntryID = ClsPub.isLong(this.txtHProcExchEntryID.Text);
            BillNew.omodel.HProcExchBillNo = ClsPub.isStrNull(this.txtHProcExchBillNo.Text);

            // Lookup IDs come from the Tags, not from the visible text, which may be a name or a
            // number. For example, a department box showing a name with Tag "12" saves HDeptID as
            // 12.
            BillNew.omodel.HMaterID = ClsPub.isLong(this.txtHMaterID.Tag);
            BillNew.omodel.HProcID = ClsPub.isLong(this.txtHProcID.Tag);
            BillNew.omodel.HICMOQty = ClsPub.isLong(this.txtHICMOQty.Text);
            BillNew.omodel.HPlanQty = ClsPub.isLong(this.txtHPlanQty.Text);
            BillNew.omodel.HSourceID = ClsPub.isLong(this.txtHSourceID.Tag);
            BillNew.omodel.HGroupID = ClsPub.isLong(this.txtHGroupID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(this.txtHEmpID.Tag);
            BillNew.omodel.HReportType = ClsPub.isStrNull(this.cmbHReportType.Text);
            BillNew.omodel.HBarCode = ClsPub.isStrNull(this.txtHBarCode.Text);
            BillNew.omodel.HBarCodeMaker = ClsPub.isStrNull(this.txtHBarCodeMaker.Text);
            BillNew.omodel.HStationOutTime = dtpHStationOutTime.Value;
            BillNew.omodel.HBarCodeMakeDate = dtpHBarCodeMakeDate.Value;
            BillNew.omodel.HAddr = ClsPub.isStrNull(this.txtHAddr.Text);

            bool bSuccess;
            // The Add path inserts a new record. Any other status reaches ModifyBill with the key
            // copied from BillOld above.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                bSuccess = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bSuccess = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }


            if (bSuccess)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");

                // After an insert, BillOld takes the key now held by BillNew and the bill is
                // reloaded, so the screen shows the stored values. After an edit, the typed values
                // stay on screen and the status simply returns to Browse.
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


                // This runs for both paths, so the saved bill is shown read-only with the browse
                // buttons.
                Sub_OperStatus();

                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        /// <summary>
        /// 初始化单据表体网格
        /// </summary>

        private void initGrid()
        {

            // Nine columns match the index constants 0 to 8. The shared first-stage helper is
            // keyed by the form name, the same key used to save and restore column widths.
            this.grdMain.ColumnCount = 9;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";

            // HTagCol carries the edit marker that CheckGridCell writes and is never shown.
            grdMain.Columns[HTagCol].Visible = false;

            // The values 2 and 7 reach initGridLast as the strings "2" and "7". They equal
            // HRemarkCol and HRelationQtyCol.
            string xx, icol; short sx;
            sx = (short)2;
            xx = sx.ToString();
            sx = (short)7;
            icol = sx.ToString();
            Xt_BaseBillFun.initGridLast(xx, icol, oSumGrid);
        }

        private void RowCount(int sRow, int sTag)
        {
        }
        /// <summary>
        /// 检查指定的表体的某一列
        /// </summary>
        public Boolean CheckGridCell(Cell oCell)
        {
            // For example, a check on row 3 of the remark column writes "*" into row 3 of the
            // hidden tag column and returns true. A check on the number column returns false
            // before any row is marked.
            int i = oCell.Row;
            int j = oCell.Col;
            switch (j)
            {
                // A check on the row-number column always returns false.
                case HSnoCol:
                    return false;
                case HRemarkCol:
                    break;
                default:
                    break;
            }
            
            // A "*" in the hidden HTagCol marks the row as edited.
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            // This clears the edit flag that Sub_GridKey raises on each keypress, once the cell
            // has been accepted.
            oSumGrid.EditStatus = false;

            return true;
        }
        /// <summary>
        /// 判断指定表行是否空行
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {
            // Whether a row is empty is judged from the remark column.
            return Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }
        /// <summary>
        /// 检查表行中主体部分的数据，不允许为空
        /// </summary>
        private Boolean CheckGridRow(int Row)
        {

            // Returns true for every row, so the callers that return early on a false result never
            // take that branch.
            Cell oCell = new Cell();
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }

        /// <summary>
        /// 表体网格的键盘事件
        /// </summary>
        /// <param name="sKeyCode"></param>
        /// <param name="sRow"></param>
        /// <param name="sCol"></param>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Keys are ignored unless the grid is editable. Any key in Add or Edit status raises
            // the edit flag, and the switch has no key cases.
            if (!grdStatus)
                return;

            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
            }
        }
        /// <summary>
        /// 写入对方单据
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {

            // Reads only row 0 of the query result, so the table must hold at least one row. When
            // several items are selected, each later one overwrites these boxes and the last one
            // wins.
            txtHICMOInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHICMOBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }
        /// <summary>
        /// 写入对方工序计划单单据
        /// </summary>
        private void Sub_WriteInForm1(DataTable oTable, int i)
        {

            // Same pattern for the process plan: the main ID, the entry ID and the bill number are
            // copied from row 0.
            txtHProcPlanInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHProcPlanEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            txtHProcPlanBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }
        /// <summary>
        /// 写入对方工序流转卡单据
        /// </summary>
        private void Sub_WriteInForm2(DataTable oTable, int i)
        {
            // Same pattern for the process transfer card, using the same three column names as the
            // plan view.
            txtHProcExchInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHProcExchEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            txtHProcExchBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }
        #endregion 自定义函数区


        #region GRID自定义函数区
        /// <summary>
        /// 重写网格开始编辑事件
        /// 此处可以控制单元格在编辑状态，还是查看状态
        /// 该函数处理的是用户通过鼠标直接在表体的列单元格中点击进入编辑状态的情况，用的不是很多
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // A true result from AllowEdit cancels the edit, so the cell stays read-only. The
            // shared helper makes that decision from grdStatus and the column index.
            int myCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, myCol))
            {
                e.Cancel = true;//表示禁止编辑单元格
            }
        }
        /// <summary>
        /// 重写网格单元格结束编辑事件
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The KeyDown handler is detached and the reference dropped here, so a handler never
            // builds up on an editing control that the grid hands out again for a later cell.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            }

        }
        /// <summary>
        /// 重写网格单元格失去焦点事件
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Checks run only while the grid is editable; in Browse status leaving a cell does
            // nothing.
            if (!grdStatus)
                return;

            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!CheckGridRow(oSumGrid.OldCell.Row))
                return;
        }
        /// <summary>
        /// 重写网格列宽变化的事件
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors get the key handler. Other editor types are left alone, and
            // EditingControl keeps its previous value.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += EditingControl_KeyDown;
                }
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key value with the current row and column to Sub_GridKey, which acts
            // only when grdStatus is true.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Keeps the totals grid scrolled in step with grdMain and redraws the current row after
        /// each scroll.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #endregion GRID自定义函数区


        private void yl_Click(object sender, EventArgs e)
        {
            // The template picker is shown modally with this module's number and caption. A report
            // is built and previewed only when the picker returns OK.
            Gy_OpenTmp mForm = new Gy_OpenTmp();
            mForm.sBillName = ModName;
            mForm.sBillModel = ModCaption;
            mForm.ShowDialog();
            if (mForm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(mForm.sOpenTmp);
                this.Report.PrintPreview(true);
            }
        }
        private void ReportBeforePostRecord()
        {
            // Header fields are filled by name from the screen values. Each name must exist in the
            // chosen template: the salesperson field receives the task-order internal ID text, and
            // the header remark receives the remark box.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHICMOInterID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            // Templates are read from the PrintTmp folder under the application path, as the
            // chosen name plus ".grf".
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail rows are filled from grdMain through the hidden grdPrint grid, with
            // HRemarkCol passed to the helper.
            BLL.Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, HRemarkCol);
        }

        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Material_View oView = new DAL.ClsGy_Material_View();
            if (oView.RefreshView())
            {
                // The material box receives the item ID as text, not the name that Sub_ShowBill
                // displays. Cancelling the lookup blanks the box and resets its Tag to "0".
                this.txtHMaterID.Text = oView.oModel.HItemID.ToString();
                this.txtHMaterID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHMaterID.Text = "";
                this.txtHMaterID.Tag = "0";
            }
        }


        /// <summary>
        /// The Tag is reset only when the box becomes blank. Typing other text keeps the old Tag.
        /// For example, with Tag "12", typing "abc" still saves material ID 12.
        /// </summary>
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHMaterID.Text.Trim() == "")
            {
                this.txtHMaterID.Tag = "0";
            }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Department_View oView = new DAL.ClsGy_Department_View();
            if (oView.RefreshView())
            {
                // The department lookup shows the name and keeps the ID in Tag. A cancelled lookup
                // clears both.
                this.txtHDeptID.Text = oView.oModel.HName;
                this.txtHDeptID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHDeptID.Text = "";
                this.txtHDeptID.Tag = "0";
            }
        }


        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHDeptID.Text.Trim() == "")
            {
                this.txtHDeptID.Tag = "0";
            }
        }

        private void cmdHProcID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Process_View oView = new DAL.ClsGy_Process_View();
            if (oView.RefreshView())
            {
                // The lookup shows the process name. After a reload, the same box shows the stored
                // process ID instead.
                this.txtHProcID.Text = oView.oModel.HName;
                this.txtHProcID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHProcID.Text = "";
                this.txtHProcID.Tag = "0";
            }
        }


        private void txtHprocID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHProcID.Text.Trim() == "")
            {
                this.txtHProcID.Tag = "0";
            }
        }

        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Group_View oView = new DAL.ClsGy_Group_View();
            if (oView.RefreshView())
            {
                this.txtHGroupID.Text = oView.oModel.HName;
                this.txtHGroupID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHGroupID.Text = "";
                this.txtHGroupID.Tag = "0";
            }
        }


        private void txtHGroupID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHGroupID.Text.Trim() == "")
            {
                this.txtHGroupID.Tag = "0";
            }
        }

        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Source_View oView = new DAL.ClsGy_Source_View();
            if (oView.RefreshView())
            {
                // The lookup shows the source name, while Sub_ShowBill shows the source ID in the
                // same box. The Tag holds the ID in both cases.
                this.txtHSourceID.Text = oView.oModel.HName;
                this.txtHSourceID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHSourceID.Text = "";
                this.txtHSourceID.Tag = "0";
            }
        }


        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHSourceID.Text.Trim() == "")
            {
                this.txtHSourceID.Tag = "0";
            }
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Employee_View oView = new DAL.ClsGy_Employee_View();
            if (oView.RefreshView())
            {
                this.txtHEmpID.Text = oView.oModel.HName;
                this.txtHEmpID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHEmpID.Text = "";
                this.txtHEmpID.Tag = "0";
            }
        }


        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHEmpID.Text.Trim() == "")
            {
                this.txtHEmpID.Tag = "0";
            }
        }

        private void cmdHProcPlanBillNo_Click(object sender, EventArgs e)
        {
            //工序计划单
            DAL.Cls_S_Sc_ProcessPlan oClsq = new DAL.Cls_S_Sc_ProcessPlan();
            // The filter passed to Refresh is a string of three spaces. The header is filled only
            // when Refresh returns true.
            string cFilter = "   ";
            if (oClsq.Refresh(cFilter))
            {
                //加载数据
                FillSelectData1(oClsq.oBillSelectColl);
            }
        }

        private void cmdHProcExchBillNo_Click(object sender, EventArgs e)
        {
            //工序流转卡
            DAL.Cls_S_Sc_ProcessExchange oClsq = new DAL.Cls_S_Sc_ProcessExchange();
            string cFilter = "   ";
            if (oClsq.Refresh(cFilter))
            {
                //加载数据
                FillSelectData2(oClsq.oBillSelectColl);
            }
        }

        private void cmdHICMOBillNo_Click(object sender, EventArgs e)
        {
            //任务单
            DAL.Cls_S_Sc_ICMOList oClsq = new DAL.Cls_S_Sc_ICMOList();
            string cFilter = "   ";
            if (oClsq.Refresh(cFilter))
            {
                //加载数据
                FillSelectData(oClsq.oBillSelectColl);
            }
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="oList"></param>
        private void FillSelectData(List<BillSelect> oList)
        {
            // The grid is rebuilt and Changelock is held true while rows are added, then released
            // before the single SetSumGrid at the end. The counter i counts every selected item,
            // including those skipped because their BillType does not match.
            DataSet ds;
            ClsCN oCn = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (BillSelect oItem in oList)
            {
                i++;
                if (oItem.BillType == "3710")
                {
                    // Each matching item adds one empty grid row. DoEvents lets the window process
                    // pending messages before and after each query.
                    this.grdMain.Rows.Add();
                    Application.DoEvents();
                    // Both keys pass through ClsPub.isLong before being joined into the query
                    // text, so they arrive as numbers. For example, BillMainID "105" and BillSubID
                    // "2" give "where hmainid=105 and hsubid=2".
                    ds = oCn.RunProcReturn("select * from h_v_Sc_ICMOBillList where hmainid=" + ClsPub.isLong(oItem.BillMainID) + " and hsubid=" + ClsPub.isLong(oItem.BillSubID), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm(ds.Tables[0], i);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="oList"></param>
        private void FillSelectData1(List<BillSelect> oList)
        {
            // Same flow as FillSelectData, for the process plan view and the items whose type
            // matches its code.
            DataSet ds;
            ClsCN oCn = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (BillSelect oItem in oList)
            {
                i++;
                if (oItem.BillType == "3715")
                {
                    this.grdMain.Rows.Add();
                    Application.DoEvents();
                    ds = oCn.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hmainid=" + ClsPub.isLong(oItem.BillMainID) + " and hsubid=" + ClsPub.isLong(oItem.BillSubID), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm1(ds.Tables[0], i);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="oList"></param>
        private void FillSelectData2(List<BillSelect> oList)
        {
            // Same flow again, for the process transfer view and the items whose type matches its
            // code.
            DataSet ds;
            ClsCN oCn = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (BillSelect oItem in oList)
            {
                i++;
                if (oItem.BillType == "3772")
                {
                    this.grdMain.Rows.Add();
                    Application.DoEvents();
                    ds = oCn.RunProcReturn("select * from h_v_Sc_ProcessExchangeList where hmainid=" + ClsPub.isLong(oItem.BillMainID) + " and hsubid=" + ClsPub.isLong(oItem.BillSubID), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm2(ds.Tables[0], i);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void txtHBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the barcode box only stamps the current user as the scanner.
            // Nothing else is looked up from the code.
            if (e.KeyCode == Keys.Return)
            {
                txtHBarCodeMaker.Text = ClsPub.CurUserName;
            }
        }
    }
}
