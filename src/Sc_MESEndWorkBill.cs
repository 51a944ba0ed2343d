/*
 * Edits one production completion bill per screen. The header fields in gbUp are loaded from
 * BillOld's model and, on save, copied into a fresh BillNew model. The toolbar buttons route to
 * Sub_* methods that navigate, add, edit, save, check, close and void. BillStatus drives
 * Sub_OperStatus, which enables buttons and locks or unlocks gbUp; in Browse it also reads the
 * checker, closer and voider labels, so those must be filled first. Load binds oSumGrid to grdMain
 * and grdSum before timer1's first tick shows or starts a bill. Lookup fields keep the record ID
 * in Tag and the display text in Text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using gregn6Lib;
using Pub_Class;
using SQLHelper;
using DAL;
using DBUtility;
using System.Data;

#pragma warning disable 105

namespace WorkM
{
    /// <summary>
    /// 完工单
    /// </summary>
    public partial class Sc_MESEndWorkBill : Form
    {
        /// <summary>
        /// Only builds the controls; no bill is loaded here, because timer1 is enabled in the
        /// designer and its first tick does the loading.
        /// </summary>
        public Sc_MESEndWorkBill()
        {
            InitializeComponent();
        }

        //非核心变量
        public string ModName = "3788";
        /// <summary>
        /// Used as the window title and the caption label on Load, and passed with ModName to the
        /// print-template chooser in yl_Click.
        /// </summary>
        public string ModCaption = "完工单";
        /// <summary>
        /// Set to true by successful save, check, uncheck, close, restore, void and unvoid
        /// operations; it is never reset to false inside this form.
        /// </summary>
        public bool BillChange = false;
        public long KeyID;
        /// <summary>
        /// True only in Add and Edit (set by Sub_OperStatus); CellLeave, Sub_GridKey and the
        /// AllowEdit test read it so the grid handlers do nothing while browsing.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// Holds the grid's text editor only while a cell is being edited, so CellEndEdit can
        /// detach the KeyDown handler it attached; null at other times.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Rebuilt by Sub_SetReport for every preview; the BeforePostRecord and FetchRecord
        /// handlers read this field, so it must be assigned before PrintPreview runs.
        /// </summary>
        private GridppReport Report;

        /// <summary>
        /// 公共变量
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// Replaced by a new instance on Add and at the start of every save, so it only carries the
        /// values of the current write.
        /// </summary>
        public DAL.ClsSc_MESEndWorkBill BillNew = new ClsSc_MESEndWorkBill();
        /// <summary>
        /// The bill currently displayed; its omodel.HInterID is the key that ShowBill, edit,
        /// delete, check, close and void all act on.
        /// </summary>
        public DAL.ClsSc_MESEndWorkBill BillOld = new ClsSc_MESEndWorkBill();

        //表格编辑
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();

        #region"常量定义"

        /// <summary>
        /// Column indexes into grdMain, which initGrid builds with exactly nine columns, so valid
        /// indexes run 0 to 8; HTagCol is hidden and receives the "*" row marker from
        /// CheckGridCell.
        /// </summary>
        public const short HTagCol = 0;
        /// <summary>
        /// Also handed to oSumGrid.NoCol on Load, and CheckGridCell refuses any edit in this
        /// column.
        /// </summary>
        public const short HSnoCol = 1;
        public const short HRemarkCol = 2;
        public const short HSourceInterIDCol = 3;
        public const short HSourceEntryIDCol = 4;
        public const short HSourceBillNoCol = 5;
        public const short HSourceBillTypeCol = 6;
        public const short HRelationQtyCol = 7;
        public const short HRelationMoneyCol = 8;
        #endregion

        #region"权限"
        public const string ModRightName = "Sc_MESEndWorkBill";
        public const string ModRightNameEdit = "Sc_MESEndWorkBill_Edit";
        public const string ModRightNameCheck = "Sc_MESEndWorkBill_Check";
        public const string ModRightNameClose = "Sc_MESEndWorkBill_Close";
        public const string ModRightNameDelete = "Sc_MESEndWorkBill_Delete";
        public const string ModRightNameMoney = "Sc_MESEndWorkBill_Money";
        public const string ModRightNameQty = "Sc_MESEndWorkBill_Qty";
        #endregion

        #region"函数实现"

        //开新单
        public void Sub_ClearBill()
        {
            // Clears the whole header group, then resets the footer labels with the current user
            // as maker. Sub_ShowBill calls this too before overwriting every field, so the maker
            // text set here survives only for a new bill.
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
            // Rebuilding the grid here gives every new or displayed bill a fresh nine-column grid
            // with no rows.
            initGrid();
        }

        //修改单
        private void Sub_EditBill()
        {
            string sErr = "";

            // Re-reads BillOld by its HInterID before allowing the edit; if the reload fails, the
            // bill stays in Browse.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErr))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // The checked test uses HChecker from the reloaded model rather than the txtHChecker
            // label; any non-empty checker refuses the edit.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Edit keeps the existing number: txtHBillNo is disabled after the status switch, and
            // Sub_SaveBill copies BillOld's HInterID so ModifyBill updates this same record.
            this.BillStatus = ClsPub.Enum_BillStatus.Edit;
            this.Sub_OperStatus();
            this.txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }
        private void Sub_DeleteBill()
        {
            string sErr = "";

            // Delete repeats the reload and checked-bill refusal used by Sub_EditBill before
            // asking for confirmation.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErr))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            // Nothing is deleted unless the user answers OK; Cancel leaves the bill and status
            // unchanged.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    // A blank BillOld is installed before Sub_Next, which still searches from the
                    // deleted bill's number in txtHBillNo. The HInterID == 0 tests treat "still
                    // blank" as "no neighbour found". Example: deleting the last bill finds no
                    // next bill, so Sub_Prev shows the one before it; only if both fail is the
                    // form cleared.
                    BillOld = new DAL.ClsSc_MESEndWorkBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // The form returns to Browse whichever of the three outcomes occurred,
                    // including a cleared, empty form.
                    this.BillStatus = ClsPub.Enum_BillStatus.Browse;
                    this.Sub_OperStatus();
                }
            }
        }

        /// <summary>
        /// 保存列宽设置
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            // Column widths of grdMain are stored under this.Name; FormClosing calls the same
            // save, so widths also persist when the form closes.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// 根据配置增行
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row add and delete go through oSumGrid, which Load bound to grdMain and grdSum, so
            // the summary grid is handled by the same helper.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        /// <summary>
        /// 默认列宽
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores grdMain's default column widths for this form name.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        #region"表格控制"
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus)
                return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!CheckGridRow(oSumGrid.OldCell.Row))
                return;

        }
        #endregion

        /// <summary>
        /// 放弃单据
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Abandoning applies only to unsaved Add or Edit work. On OK it jumps to the first
            // bill, and Sub_First itself falls back to starting a new bill when no first bill is
            // returned; in Browse the button does nothing.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        #region"窗体定制"
        /// <summary>
        /// 窗体重绘
        /// </summary>
        private void Sc_MESEndWorkBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel gray underline beneath each footer label on panel2, from (Left,
            // Top+Height) to (Left+Width, Top+Height). Example: txtHMaker at (71,13) with size
            // 98×15 gets a line from (71,28) to (169,28).
            Graphics g = this.panel2.CreateGraphics();
            Pen mypen = new Pen(Color.Gray);
            mypen.Width = 1;

            g.DrawLine(mypen, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            g.DrawLine(mypen, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            g.DrawLine(mypen, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            g.DrawLine(mypen, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            g.DrawLine(mypen, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            g.DrawLine(mypen, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            g.DrawLine(mypen, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            g.DrawLine(mypen, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            g.DrawLine(mypen, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            g.DrawLine(mypen, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }
        #endregion

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void Sc_MESEndWorkBill_Load(object sender, EventArgs e)
        {
            // Defaults the bill date to today and binds oSumGrid to both grids with HSnoCol as its
            // number column. This must precede timer1's tick, whose SetSumGrid and initGrid calls
            // work through oSumGrid.
            dtpHDate.Value = DateTime.Today;
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        private void Sub_First()
        {
            // Starts from a blank BillOld. When GetFirstBill returns false, the form switches to a
            // new bill instead of showing an empty one.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_MESEndWorkBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        private void Sub_Prev()
        {
            // Reuses the current BillOld and searches from the displayed bill number. When no
            // previous bill is found, nothing is reloaded, although BillStatus has already become
            // Browse.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Next()
        {
            // Mirrors Sub_Prev in the other direction, again keyed on txtHBillNo.Text;
            // Sub_DeleteBill relies on this to find a neighbour after a delete.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Last()
        {
            // Like Sub_First it starts from a blank BillOld, but when GetLastBill returns false
            // there is no fallback to a new bill.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_MESEndWorkBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_CheckBill()
        {
            // The labels are written before Sub_OperStatus because its Browse branch decides from
            // txtHChecker and txtHCloseMan. Example: checker set and closer empty leads to uncheck
            // and close enabled, edit and delete disabled, and Checked.jpg shown. The check date
            // is read from BillOld.omodel.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        private void Sub_AbandonCheck()
        {
            // Clearing both checker labels sends Sub_OperStatus into its unchecked branch, which
            // re-enables check, edit and delete.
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
        private void Sub_CloseBill()
        {
            // With checker and closer both non-empty, Sub_OperStatus reaches its last branch,
            // where only restore (hf) stays enabled among the state buttons and Closed.jpg is
            // shown.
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
        private void Sub_Cancel()
        {
            // Clearing the closer labels returns the bill to the checked-but-open branch of
            // Sub_OperStatus.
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
        private void Sub_Cancelltion()
        {
            // A non-empty txtHDeleteMan makes Sub_OperStatus override whichever check/close branch
            // ran, disabling edit, delete and all check/close buttons and showing Deleted.jpg.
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
        private void Sub_AbandonCancelltion()
        {
            // Clearing the voider labels lets the normal check/close branch of Sub_OperStatus
            // decide the buttons again.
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
        private void xz_Click(object sender, EventArgs e)
        {
            // Each toolbar click handler only forwards to one Sub_* method; the enabled state set
            // by Sub_OperStatus decides which of them can be reached.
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
            // Close raises FormClosing, which saves the column widths.
            Close();
        }
        private void Sc_MESEndWorkBill_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 控制文本框状态
        /// </summary>
        /// <param name="TextEnabled"></param>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enabling or disabling gbUp switches every header input at once; the grid's color
            // follows from ClsPub's edit and view colors.
            if (TextEnabled)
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
            // Copying keeps every header value currently on screen and switches to Add. BillNew is
            // rebuilt in Sub_SaveBill and HInterID is copied only for Edit and BillRetry, so
            // saving the copy creates a new record rather than changing the source.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            // Only the bill number and the footer are regenerated; the maker date comes from
            // ClsPub.GetServerDate.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = ClsPub.GetServerDate(-1);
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
        /// 窗体加载完重绘
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this setup run only on the first tick.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // This runs after the form is shown. A caller that sets BillStatus to Browse and
            // sets BillOld's HInterID before showing the form gets that bill displayed. Any other
            // status starts a new bill.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            // The summary grid is laid out after the bill or blank form is in place.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sc_MESEndWorkBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Widths are saved on every close, whatever state the bill is in.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        private void Sub_AddBill()
        {
            // Both models are rebuilt, so BillOld.omodel.HInterID holds its default when
            // Sub_AllowSave runs its duplicate-number check for the new bill.
            BillNew = new DAL.ClsSc_MESEndWorkBill();
            BillOld = new DAL.ClsSc_MESEndWorkBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            Sub_ClearBill();
            // The number is generated after Sub_ClearBill because that call clears gbUp, which
            // contains txtHBillNo.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);

            txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }

        //设置操作权限
        public void Sub_OperStatus()
        {
            // Browse picks buttons from the footer labels in three steps: unchecked, checked but
            // open, or checked and closed. A void then overrides all three. Add and Edit ignore
            // the labels entirely.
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
                    fz.Enabled = true;

                    // Unchecked: check, edit and delete are allowed, and close or restore are not,
                    // so a bill must be checked before it can be closed.
                    if (this.txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;


                        xg.Enabled = true;
                        sc.Enabled = true;

                        this.pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                    {
                        // Checked but not closed: the bill is read-only, but it can be unchecked
                        // or closed.
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;

                        xg.Enabled = false;
                        sc.Enabled = false;

                        this.pic1.Visible = true;
                        // Image.FromFile throws FileNotFoundException if the picture is missing
                        // under AppPath/Pic; the same applies to Closed.jpg and Deleted.jpg.
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        // Reached only when the checker and the closer are both non-empty; restore
                        // is the only state action left.
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;

                        this.pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }

                    // Runs after the three-way test and wins over it. Example: a checked, open,
                    // voided bill first gets uncheck and close enabled, then this block disables
                    // them, leaving only navigation, new, copy, preview, exit and unvoid.
                    if (this.txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else
                    {
                        zf.Enabled = false;
                        zc.Enabled = true;

                        xg.Enabled = false;
                        sc.Enabled = false;
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;

                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;

                        this.pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse locks the header inputs and sets grdStatus to false, which makes
                    // the grid handlers return early.
                    Sub_LrtextStatus(false);
                    grdStatus = false;

                    break;
                // While adding, navigation, new, copy and all state actions are off, so the
                // unsaved bill can only be left through save, abandon or exit.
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
                    gb.Enabled = false;
                    hf.Enabled = false;

                    zf.Enabled = false;
                    zc.Enabled = false;

                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;

                    Sub_LrtextStatus(true);

                    grdStatus = true;

                    fz.Enabled = false;

                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
                // Edit enables exactly the same buttons as Add; the two states differ only in
                // txtHBillNo's enabled flag, set by the callers, and in which write method
                // Sub_SaveBill calls.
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
                    gb.Enabled = false;
                    hf.Enabled = false;

                    zf.Enabled = false;
                    zc.Enabled = false;

                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;

                    Sub_LrtextStatus(true);

                    grdStatus = true;

                    fz.Enabled = false;

                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
            }
        }
        //显示单据
        public void Sub_ShowBill()
        {
            // Lookup helpers that turn the stored IDs back into display text plus Tag IDs for the
            // lookup boxes.
            ClsGy_Employee_View oEmployee = new ClsGy_Employee_View();
            ClsGy_Department_View oDepartment = new ClsGy_Department_View();
            ClsGy_WorkCenter_View oWorkCenter = new ClsGy_WorkCenter_View();
            ClsGy_Customer_View oCustomer = new ClsGy_Customer_View();
            ClsGy_Material_View oMaterial = new ClsGy_Material_View();
            ClsGy_Unit_View oUnit = new ClsGy_Unit_View();
            ClsGy_Supplier_View oSupplier = new ClsGy_Supplier_View();
            ClsGy_Warehouse_View oWarehouse = new ClsGy_Warehouse_View();
            ClsGy_StockPlace_View oStockPlace = new ClsGy_StockPlace_View();
            ClsGy_StockPlaceGroup_View oStockPlaceGroup = new ClsGy_StockPlaceGroup_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            ClsGy_Process_View oProcess = new ClsGy_Process_View();
            ClsGy_Group_View oGroup = new ClsGy_Group_View();

            // Reloads by HInterID; on failure the message is shown and the form keeps whatever it
            // displayed before.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }

            //清除控制
            Sub_ClearBill();

            // Each lookup follows one pattern: if the record is found, Text gets its display value
            // and Tag its ID. Otherwise Text is cleared, and when that actually changes the text,
            // the TextChanged handler resets Tag to "0", so the reference saves as 0.
            if (oProcess.GetInfoByID(BillOld.omodel.HProcID))
            {
                txtHProcID.Text = oProcess.omodel.HNumber;
                txtHProcID.Tag = oProcess.omodel.HItemID.ToString();
            }
            else
            {
                txtHProcID.Text = "";
            }

            if (oMaterial.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = oMaterial.omodel.HName;
                txtHMaterID.Tag = oMaterial.omodel.HItemID.ToString();
            }
            else
            {
                txtHMaterID.Text = "";
            }

            if (oSource.GetInfoByID(BillOld.omodel.HSourceID))
            {
                txtHSourceID.Text = oSource.omodel.HItemID.ToString();
                txtHSourceID.Tag = oSource.omodel.HItemID.ToString();
            }
            else
            {
                txtHSourceID.Text = "";
            }

            if (oDepartment.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = oDepartment.omodel.HName;
                txtHDeptID.Tag = oDepartment.omodel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }

            if (oGroup.GetInfoByID(BillOld.omodel.HGroupID))
            {
                txtHGroupID.Text = oGroup.omodel.HName;
                txtHGroupID.Tag = oGroup.omodel.HItemID.ToString();
            }
            else
            {
                txtHGroupID.Text = "";
            }

            if (oEmployee.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = oEmployee.omodel.HName;
                txtHEmpID.Tag = oEmployee.omodel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }

            //单头
            txtHBarCodeMaker.Text = BillOld.omodel.HBarCodeMaker;
            // Assigning a DateTimePicker Value outside its MinDate–MaxDate range throws
            // ArgumentOutOfRangeException; the same holds for the other two pickers below.
            dtpHEndWorkTime.Value = BillOld.omodel.HEndWorkTime;
            dtpHDate.Value = BillOld.omodel.HDate;
            dtpHBarCodeMakeDate.Value = BillOld.omodel.HBarCodeMakeDate;
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            txtHICMOInterID.Text = BillOld.omodel.HICMOInterID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            txtHBarCode.Text = BillOld.omodel.HBarCode;
            txtHProcID.Text = BillOld.omodel.HProcID.ToString();
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHAddr.Text = BillOld.omodel.HAddr;
            txtHProcPlanInterID.Text = BillOld.omodel.HProcPlanInterID.ToString();
            txtHProcPlanBillNo.Text = BillOld.omodel.HProcPlanBillNo;
            txtHProcPlanEntryID.Text = BillOld.omodel.HProcPlanEntryID.ToString();
            txtHProcExchInterID.Text = BillOld.omodel.HProcExchInterID.ToString();
            txtHProcExchEntryID.Text = BillOld.omodel.HProcExchEntryID.ToString();
            txtHProcExchBillNo.Text = BillOld.omodel.HProcExchBillNo;
            txtHICMOQty.Text = BillOld.omodel.HICMOQty.ToString();
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            txtHQty.Text = BillOld.omodel.HQty.ToString();
            txtHBadCount.Text = BillOld.omodel.HBadCount.ToString();
            txtHWasterQty.Text = BillOld.omodel.HWasterQty.ToString();
            txtHWasterQty2.Text = BillOld.omodel.HWasterQty2.ToString();
            txtHSelfBadCount.Text = BillOld.omodel.HSelfBadCount.ToString();
            txtHPieceQty.Text = BillOld.omodel.HPieceQty.ToString();
            cmbHReportType.Text = BillOld.omodel.HReportType;
            // The footer labels are filled before Sub_OperStatus runs at the end, because its
            // Browse branch reads them.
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

            // Sub_ShowBill never sets BillStatus itself; each caller (navigation, timer1, and the
            // save after Add) sets Browse first so Sub_OperStatus takes the Browse branch.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// 允许保存
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {

            //检查单据号
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), this.BillStatus, BillOld.omodel.HInterID))
            {
                // IsExistBillNo receives the trimmed number, BillStatus and BillOld's HInterID; a
                // true answer stops the save before anything is written.
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        private bool Sub_SaveBill()
        {
            Model.ClsSc_MESEndWorkBillSub omSub = new Model.ClsSc_MESEndWorkBillSub();
            // A fresh model for each attempt, so no value left from an earlier failed save reaches
            // AddBill or ModifyBill.
            BillNew = new DAL.ClsSc_MESEndWorkBill();

            this.lblCaption.Focus();
          

            // The duplicate-number test runs before the accounting period test, so a repeated
            // number is reported first.
            if (!Sub_AllowSave())
            {
                return false;
            }

            // Only Edit and BillRetry carry the existing HInterID; for Add it stays at the model's
            // default until AddBill runs.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (BillStatus == ClsPub.Enum_BillStatus.BillRetry)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;


            bool bOk;
            string strErr = "";
            int iYear = 0;
            int iPeriod = 0;
            // The bill date must map to an allowed year and period; the two values returned are
            // stored on the model, and a refusal shows strErr and aborts.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref strErr))
            {
                MessageBox.Show(strErr, "提示");
                return false;
            }

            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();

            // Reference IDs and quantities typed into text boxes go through ClsPub.isLong, and
            // reference numbers through isStrNull.
            BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOInterID.Text);
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);
            BillNew.omodel.HProcPlanInterID = ClsPub.isLong(txtHProcPlanInterID.Text);
            BillNew.omodel.HProcPlanEntryID = ClsPub.isLong(txtHProcPlanEntryID.Text);
            BillNew.omodel.HProcPlanBillNo = ClsPub.isStrNull(txtHProcPlanBillNo.Text);
            BillNew.omodel.HProcExchInterID = ClsPub.isLong(txtHProcExchInterID.Text);
            BillNew.omodel.HProcExchEntryID = ClsPub.isLong(txtHProcExchEntryID.Text);
            BillNew.omodel.HProcExchBillNo = ClsPub.isStrNull(txtHProcExchBillNo.Text);
            // Lookup fields save the ID held in Tag, not the visible text. Example: after picking
            // a department, Text holds its name and Tag holds "12", so 12 is saved. Editing the
            // text without emptying it leaves Tag unchanged.
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HProcID = ClsPub.isLong(txtHProcID.Tag);
            BillNew.omodel.HICMOQty = ClsPub.isLong(txtHICMOQty.Text);
            BillNew.omodel.HPlanQty = ClsPub.isLong(txtHPlanQty.Text);
            BillNew.omodel.HSourceID = ClsPub.isLong(txtHSourceID.Tag);
            BillNew.omodel.HGroupID = ClsPub.isLong(txtHGroupID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HQty = ClsPub.isLong(txtHQty.Text);
            BillNew.omodel.HBadCount = ClsPub.isLong(txtHBadCount.Text);
            BillNew.omodel.HWasterQty = ClsPub.isLong(txtHWasterQty.Text);
            BillNew.omodel.HWasterQty2 = ClsPub.isLong(txtHWasterQty2.Text);
            BillNew.omodel.HSelfBadCount = ClsPub.isLong(txtHSelfBadCount.Text);
            BillNew.omodel.HPieceQty = ClsPub.isLong(txtHPieceQty.Text);

            // The report type is stored as the combo box's displayed item text.
            BillNew.omodel.HReportType = ClsPub.isStrNull(cmbHReportType.Text);
            
            BillNew.omodel.HBarCode = ClsPub.isStrNull(txtHBarCode.Text);
            BillNew.omodel.HBarCodeMaker = ClsPub.isStrNull(txtHBarCodeMaker.Text);
            BillNew.omodel.HEndWorkTime = dtpHEndWorkTime.Value;
            BillNew.omodel.HBarCodeMakeDate = dtpHBarCodeMakeDate.Value;
            BillNew.omodel.HAddr = ClsPub.isStrNull(txtHAddr.Text);


            // Add inserts a record; every other status updates the record identified by the
            // HInterID copied above.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                bOk = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bOk = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (bOk)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an Add, BillOld is pointed at the new HInterID and the bill is reloaded,
                // so footer values come from the stored record. After an Edit, only the status
                // changes and the screen values stay as typed.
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

                // Refreshes the buttons for the new Browse state; on the Add path this repeats
                // what Sub_ShowBill already did.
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
        /// 单据行处理
        /// </summary>
        #region"表格编辑"

        private void initGrid()
        {
            // Nine columns match the index constants 0 to 8. Headers are set after initGridFst,
            // and the tag column is hidden before initGridLast.
            grdMain.ColumnCount = 9;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            

            //主表隐藏行
            grdMain.Columns[HTagCol].Visible = false;

            string sColInt, sColMoney;
            // The integer and money decimal-format codes are passed to initGridLast as strings of
            // their Int16 enum values.
            sColInt = ((Int16)ClsPub.Enum_dec.Int).ToString();
            sColMoney = ((Int16)ClsPub.Enum_dec.Money).ToString();
            Xt_BaseBillFun.initGridLast(sColInt, sColMoney, oSumGrid);
        }
        private void RowCount(int sRow, int sTag)
        {
           
        }

        /// <summary>
        /// 对单体单元格数据进行检验是否符合输入要求
        /// </summary>
        /// <param name="oCell"></param>
        public bool CheckGridCell(Cell oCell)
        {
            // The number column always fails the check. Any other column marks its row with "*" in
            // the hidden tag column and resets EditStatus. Example: finishing a remark edit on row
            // 2 puts "*" in row 2, column 0.
            int sRow = oCell.Row;
            int sCol = oCell.Col;

            switch (sCol)
            {
                case HSnoCol:
                    return false;
                case HRemarkCol:
                    break;
                default:
                    break;
            }



            grdMain.Rows[sRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        /// <summary>
        /// 判断该行是否为空
        /// </summary>
        /// <param name="Row"></param>
        private Boolean IsNullRow(int Row)
        {
            // Whether a row counts as empty is decided by Xt_BaseBillFun using the remark column.
            return Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }

        /// <summary>
        /// 对整单的行进行校验 ,并记录行内容是否完整
        /// </summary>
        /// <param name="Row">行号</param>
        /// <returns></returns>
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell(); //当前检查列
            int sCol;
            for (sCol = 0; sCol <= grdMain.ColumnCount - 1; sCol++)
            {
                oCell.Row = Row;
                oCell.Col = sCol;
            }
            return true;


        }

        /// <summary>
        /// 保存KEYDOWN EVENT
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {

            //Grid editbox KeyDown事件
            //Form里的KeyPreview属性设置为true

            if (!grdStatus)
                return;

            // In Add or Edit, any key pressed in a cell editor sets EditStatus to true;
            // CheckGridCell sets it back to false.
            oSumGrid.EditStatus = true;
        }
        #endregion

        #region"表格回调函数"
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Only row 0 of the query result is read; if no row matched, Rows[0] throws
            // IndexOutOfRangeException.
            this.txtHICMOInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            this.txtHICMOBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }

        private void Sub_WriteInForm1(DataTable oTable, int i) 
        {
            // Besides the main ID and number, the plan picker also fills the entry ID from hsubid.
            this.txtHProcPlanInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            this.txtHProcPlanEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            this.txtHProcPlanBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }

        private void Sub_WriteInForm2(DataTable oTable, int i)
        {
            // Fills the exchange-card fields the same way as the process plan, from row 0 of the
            // result.
            this.txtHProcExchInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            this.txtHProcExchEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            this.txtHProcExchBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }

        #endregion

        #region"表格事件"
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled whenever Xt_BaseBillFun.AllowEdit returns true for grdStatus,
            // oSumGrid and this column.
            int sColIndex = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, sColIndex))
                e.Cancel = true;


        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The KeyDown handler added in EditingControlShowing is removed here. DataGridView
            // reuses its editing control, so without this each later edit would stack another
            // handler and call Sub_GridKey several times.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        //离开单元格
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            //离开单元格
            if (!grdStatus)
                return;

            // Ignored in Browse; otherwise the summary grid is refreshed before the row that was
            // left is checked.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!CheckGridRow(oSumGrid.OldCell.Row))
                return;


        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Width, row-header and scroll changes in grdMain all re-run SetSumGrid.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        //Add KeyDown EVENT HANDLER WHEN GRID EDIT
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors get the KeyDown hook; the editor is stored so CellEndEdit can
            // detach exactly this handler.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key value together with the current row, the current column and the
            // stored editor.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling also asks oSumGrid to display the current row.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #endregion

        #region"BAR CODE"
        private void yl_Click(object sender, EventArgs e)
        {
            // The template chooser receives ModName and ModCaption; previewing happens only when
            // it returns OK, after Sub_SetReport has loaded the chosen template.
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = this.ModName;
            oOpenTmp.sBillModel = this.ModCaption;
            oOpenTmp.ShowDialog();
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpenTmp.sOpenTmp);

                Report.PrintPreview(true);

            }
        }
        private void ReportBeforePostRecord()
        {
            // Header fields are looked up by name in the loaded template and filled from the form
            // controls at the moment the report posts its record.
            Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = this.txtHDeptID.Text ;
            Report.FieldByName("业务员").AsString = this.txtHICMOInterID.Text;
            Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;

        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object per preview, loaded from AppPath/PrintTmp/<name>.grf; for
            // example, template name "T1" loads AppPath + "/PrintTmp/T1.grf". Both handlers are
            // attached before PrintPreview.
            Report = new GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
           
            // Detail records come from grdMain through grdPrint, with HRemarkCol passed to the
            // utility.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HRemarkCol);

        }

        #endregion
        #region"F7"
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            // Lookup buttons share one pattern: when RefreshView returns true, the choice is
            // copied into Text and Tag; when it returns false, the box is cleared and Tag reset to
            // "0", dropping any earlier choice.
            DAL.ClsGy_Material_View oMaterial = new DAL.ClsGy_Material_View();
            if (oMaterial.RefreshView())
            {
                txtHMaterID.Text = oMaterial.oModel.HItemID.ToString();
                txtHMaterID.Tag = oMaterial.oModel.HItemID.ToString();
            }
            else
            {
                txtHMaterID.Text = "";
                txtHMaterID.Tag = "0";
            }
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            // Emptying a lookup box by hand resets Tag to "0", so the previously picked ID is not
            // saved; any non-empty text keeps the old Tag.
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
            }
        }
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // Department lookup: the name goes to Text and the ID to Tag, as in the shared
            // pattern.
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            if (oDept.RefreshView())
            {
                txtHDeptID.Text = oDept.oModel.HName;
                txtHDeptID.Tag = oDept.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
                txtHDeptID.Tag = "0";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }
        private void cmdHProcID_Click(object sender, EventArgs e)
        {
            // Process lookup: the name goes to Text and the ID to Tag.
            DAL.ClsGy_Process_View oEmp = new DAL.ClsGy_Process_View();
            if (oEmp.RefreshView())
            {
                txtHProcID.Text = oEmp.oModel.HName;
                txtHProcID.Tag = oEmp.oModel.HItemID.ToString();
            }
            else
            {
                txtHProcID.Text = "";
                txtHProcID.Tag = "0";
            }
        }

        private void txtHprocID_TextChanged(object sender, EventArgs e)
        {
            if (txtHProcID.Text.Trim() == "")
            {
                txtHProcID.Tag = "0";
            }
        }
        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            // Group lookup: the name goes to Text and the ID to Tag.
            DAL.ClsGy_Group_View oCus = new DAL.ClsGy_Group_View();
            if (oCus.RefreshView())
            {
                txtHGroupID.Text = oCus.oModel.HName;
                txtHGroupID.Tag = oCus.oModel.HItemID.ToString();
            }
            else
            {
                txtHGroupID.Text = "";
                txtHGroupID.Tag = "0";
            }
            
        }

        private void txtHGroupID_TextChanged(object sender, EventArgs e)
        {
            if (txtHGroupID.Text.Trim() == "")
            {
                txtHGroupID.Tag = "0";
            }
        }
        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
            // Source lookup: the name goes to Text and the ID to Tag.
            DAL.ClsGy_Source_View oSource = new DAL.ClsGy_Source_View();
            if (oSource.RefreshView())
            {
                txtHSourceID.Text = oSource.oModel.HName;
                txtHSourceID.Tag = oSource.oModel.HItemID.ToString();
            }
            else
            {
                txtHSourceID.Text = "";
                txtHSourceID.Tag = "0";
            }

        }

        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
            if (txtHSourceID.Text.Trim() == "")
            {
                txtHSourceID.Tag = "0";
            }
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            // Employee lookup: the name goes to Text and the ID to Tag.
            DAL.ClsGy_Employee_View oEmployee = new DAL.ClsGy_Employee_View();
            if (oEmployee.RefreshView())
            {
                txtHEmpID.Text = oEmployee.oModel.HName;
                txtHEmpID.Tag = oEmployee.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
                txtHEmpID.Tag = "0";
            }

        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }
        private void cmdHProcPlanBillNo_Click(object sender, EventArgs e)
        {
            // The reference picker is refreshed with a three-space main ID; when it returns true,
            // its selected entries are handed to FillSelectData1.
            DAL.Cls_S_Sc_ProcessPlan m_BillRefer = new Cls_S_Sc_ProcessPlan();
            string sBillMainID = "   ";

            if (m_BillRefer.Refresh(sBillMainID))
            {
                FillSelectData1(m_BillRefer.oBillSelectColl);
            }
        }
        private void cmdHProcExchBillNo_Click(object sender, EventArgs e)
        {
            // The same picker pattern for exchange cards, feeding FillSelectData2.
            DAL.Cls_S_Sc_ProcessExchange m_BillRefer = new Cls_S_Sc_ProcessExchange();
            string sBillMainID = "   ";

            if (m_BillRefer.Refresh(sBillMainID))
            {
                FillSelectData2(m_BillRefer.oBillSelectColl);
            }
        }
        private void cmdHICMOBillNo_Click(object sender, EventArgs e)
        {
            // The same picker pattern for production task lists, feeding FillSelectData.
            DAL.Cls_S_Sc_ICMOList m_BillRefer = new Cls_S_Sc_ICMOList();
            string sBillMainID = "   ";

            if (m_BillRefer.Refresh(sBillMainID))
            {
                FillSelectData(m_BillRefer.oBillSelectColl);
            }
        }
        #endregion
        #region"引用单据"

        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {

            DataSet dsSelect = new DataSet();
            ClsCN cn = new ClsCN();
            
            // Changelock stays true while the grid is rebuilt and filled, and is released before
            // SetSumGrid runs.
            oSumGrid.Changelock = true;
            initGrid();
            // iRowIndex counts every selected entry, including skipped ones. Each matching entry
            // overwrites the header fields, so the last match wins. Example: three entries where
            // the second has another BillType add two grid rows, iRowIndex ends at 2, and the
            // fields show the third entry.
            int iRowIndex = -1;
            foreach (DBUtility.BillSelect oBill in oList)
            {
                iRowIndex = iRowIndex + 1;
                if (oBill.BillType == "3710")
                {
                    grdMain.Rows.Add();
                    // DoEvents lets pending window messages run between rows while the selection
                    // is processed.
                    Application.DoEvents();

                    // The query is built from the entry's main and sub IDs after isLong
                    // conversion, and its first table is passed to Sub_WriteInForm.
                    dsSelect = cn.RunProcReturn("select * from h_v_Sc_ICMOBillList where hmainid=" + ClsPub.isLong(oBill.BillMainID) + " and hsubid=" + ClsPub.isLong(oBill.BillSubID), "h_v_Cg_POOrderBillList");

                    Sub_WriteInForm(dsSelect.Tables[0], iRowIndex);
                    Application.DoEvents();
                }
            }

            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }
        private void FillSelectData1(List<DBUtility.BillSelect> oList)
        {

            DataSet dsSelect = new DataSet();
            ClsCN cn = new ClsCN();

            oSumGrid.Changelock = true;
            initGrid();
            int iRowIndex = -1;
            foreach (DBUtility.BillSelect oBill in oList)
            {
                iRowIndex = iRowIndex + 1;
                // Only entries whose BillType equals "3715" are used; their main ID, sub ID and
                // number fill the process plan fields.
                if (oBill.BillType == "3715")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();

                    dsSelect = cn.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hmainid=" + ClsPub.isLong(oBill.BillMainID) + " and hsubid=" + ClsPub.isLong(oBill.BillSubID), "h_v_Cg_POOrderBillList");

                    Sub_WriteInForm1(dsSelect.Tables[0], iRowIndex);
                    Application.DoEvents();
                }
            }

            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }
        private void FillSelectData2(List<DBUtility.BillSelect> oList)
        {

            DataSet dsSelect = new DataSet();
            ClsCN cn = new ClsCN();

            oSumGrid.Changelock = true;
            initGrid();
            int iRowIndex = -1;
            foreach (DBUtility.BillSelect oBill in oList)
            {
                iRowIndex = iRowIndex + 1;
                // Only entries whose BillType equals "3772" are used; their main ID, sub ID and
                // number fill the exchange-card fields.
                if (oBill.BillType == "3772")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();

                    dsSelect = cn.RunProcReturn("select * from h_v_Sc_ProcessExchangeList where hmainid=" + ClsPub.isLong(oBill.BillMainID) + " and hsubid=" + ClsPub.isLong(oBill.BillSubID), "h_v_Cg_POOrderBillList");

                    Sub_WriteInForm2(dsSelect.Tables[0], iRowIndex);
                    Application.DoEvents();
                }
            }

            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }
        #endregion

        private void txtHBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the barcode box records the current user as the scanning person;
            // the barcode text itself is not looked up here, and other keys do nothing.
            if (e.KeyCode == Keys.Enter)
            {
                this.txtHBarCodeMaker.Text = ClsPub.CurUserName;
                
            }
        }

        #endregion

    }


}
