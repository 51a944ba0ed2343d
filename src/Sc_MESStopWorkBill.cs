/*
 * Edits the header of one stop-work record at a time and moves it through its states: new, edit,
 * save, check, close, void, their reversals, delete, copy, and first/previous/next/last browsing.
 * BillOld holds the record on screen, and its omodel.HInterID is the key that every DAL call uses.
 * Sub_SaveBill builds a fresh BillNew from the controls and either inserts or modifies it.
 * Sub_OperStatus uses BillStatus and the checker, close and void labels to decide which toolbar
 * buttons work, whether the header box is editable, and which stamp image shows, so state changes
 * set those first and call Sub_OperStatus afterwards. Lookup buttons put display text in a box and
 * the picked item ID in its Tag; TextChanged resets the Tag to "0" when the box is emptied, and
 * saving reads the IDs from the Tags.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Pub_Class;
using DBUtility;
using WarM;

namespace WorkM
{
    public partial class Sc_MESStopWorkBill : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to true after each successful save, check, close and void and after their reversals;
        /// this file only writes it, never reads it.
        /// </summary>
        public bool BillChange = false;
        public long KeyID = 0;
        /// <summary>
        /// Passed as sBillName to the print-template picker in yl_Click.
        /// </summary>
        public string ModName = "3789";
        /// <summary>
        /// Copied into the window title and lblCaption on load, and passed as sBillModel to the
        /// print-template picker.
        /// </summary>
        public string ModCaption = "停工单";
        /// <summary>
        /// Column indexes 0 to 8 of grdMain; initGrid sets ColumnCount to 9, so every constant here
        /// is a valid index.
        /// </summary>
        public new const Int16 HTagCol = 0;
        public new const Int16 HSnoCol = 1;
        public new const Int16 HRemarkCol = 2;
        public new const Int16 HSourceInterIDCol = 3;
        public new const Int16 HSourceEntryIDCol = 4;
        public new const Int16 HSourceBillNoCol = 5;
        public new const Int16 HSourceBillTypeCol = 6;
        public new const Int16 HRelationQtyCol = 7;
        public new const Int16 HRelationMoneyCol = 8;

        /// <summary>
        /// Rebuilt on every save and on Sub_AddBill; Sub_SaveBill writes through it and reads its
        /// HInterID back after an insert.
        /// </summary>
        public DAL.ClsSc_MESStopWorkBill BillNew = new DAL.ClsSc_MESStopWorkBill();
        /// <summary>
        /// The record currently shown. Navigation, show, check, close, void and delete all work on
        /// its omodel.HInterID, and several methods replace it with a new instance to drop the
        /// previous record.
        /// </summary>
        public DAL.ClsSc_MESStopWorkBill BillOld = new DAL.ClsSc_MESStopWorkBill();
        /// <summary>
        /// Drives Sub_OperStatus and the save branch. It is public, so it can be set to Browse
        /// before the first timer tick to make that tick show BillOld instead of starting a new
        /// record.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// True only in Add and Edit status. Grid key and cell-leave handlers return early while it
        /// is false, and it is passed to AllowEdit when a cell starts editing.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// Held from EditingControlShowing until CellEndEdit so that the KeyDown handler attached
        /// to the editor can be removed again.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Wraps grdMain and grdSum, which are attached in the Load handler, and is the object the
        /// shared Xt_BaseBillFun grid helpers work on.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        //报表对象
        private gregn6Lib.GridppReport Report;
        //单据权限
        public const string ModRightName = "Sc_MESStopWorkBill";
        public const string ModRightNameEdit = "Sc_MESStopWorkBill_Edit";//修改单据
        public const string ModRightNameCheck = "Sc_MESStopWorkBill_Check";//审核、反审核
        public const string ModRightNameClose = "Sc_MESStopWorkBill_Close";		//关闭、恢复
        public const string ModRightNameDelete = "Sc_MESStopWorkBill_Delete";  	//作废、恢复
        public const string ModRightNameMoney = "Sc_MESStopWorkBill_Money";		//成本
        public const string ModRightNameQty = "Sc_MESStopWorkBill_Qty";		//数量

        /// <summary>
        /// Only builds the controls. Grid wiring happens in Load, and the first record is shown or
        /// created on the first timer tick.
        /// </summary>
        public Sc_MESStopWorkBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties the header controls through the shared helper, then resets the audit labels in
        /// panel2 one by one, because they sit outside gbUp. The maker label becomes the current
        /// user instead of being blanked, and the grid columns are rebuilt.
        /// </summary>
        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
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
        /// 编辑单据
        /// </summary>
        private void Sub_EditBill()
        {
            // Reloads BillOld from storage before the check, so the checked test uses the stored
            // record rather than what the form last displayed.
            string sTip = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sTip))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A non-empty checker name means the record has been checked, and only unchecked
            // records may enter Edit.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            // The status is set before Sub_OperStatus because that method reads it to enable the
            // header box and the save and abandon buttons.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            this.txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number box stays disabled while editing, so the number cannot change on an
            // existing record.
            this.txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Reloads the record, refuses when it is checked, asks for confirmation, and deletes
            // by BillOld's HInterID.
            string sTip = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sTip))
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
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    // BillOld is replaced with an empty instance. Sub_Next and Sub_Prev then look
                    // for the neighbour of the number still shown in txtHBillNo, which is the
                    // deleted record's number.
                    this.BillOld = new DAL.ClsSc_MESStopWorkBill();
                    Sub_Next();
                    // An HInterID of 0 is taken to mean that no neighbour was loaded. The form
                    // tries the previous record next, then falls back to an empty form.
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // Browse is set after any clearing so that Sub_OperStatus disables the header
                    // box and enables navigation.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_OperStatus();
                }
            }
        }

        /// <summary>
        /// 保存列宽
        /// </summary>
        private void bclk_Click(object sender, System.EventArgs e)
        {
            // Stores grdMain column widths under the form's Name. FormClosing makes the same call
            // on every close, and mrlk restores the defaults kept under that name.
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        /// <summary>
        /// 增行
        /// </summary>
        private void AddRow_Click(object sender, System.EventArgs e)
        {
            // Row insertion goes through oSumGrid, which is bound to grdMain in the Load handler.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        /// <summary>
        /// 删行
        /// </summary>
        private void DelRow_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        /// <summary>
        /// 默认列宽
        /// </summary>
        private void mrlk_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }
        private void grdMain_LeaveCell(object sender, System.EventArgs e)
        {
            oSumGrid.LeaveCell();
        }
        private void grdMain_RowColChange(object sender, System.EventArgs e)
        {
            // Grid checks run only in Add or Edit status.
            if (grdStatus == false)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        /// <summary>
        /// 放弃单据
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Does nothing in Browse status. After confirmation it discards the input by reloading
            // the first record; Sub_First starts a new record instead when GetFirstBill returns
            // false.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// Draws a gray underline beneath each of the ten audit labels. The labels are children of
        /// panel2, so their Left and Top are panel2 coordinates, which is why the drawing uses
        /// panel2's Graphics.
        /// </summary>
        private void Sc_MESStopWorkBill_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics oGrap;
            Pen oPen = new Pen(Color.Gray);
            oPen.Width = 1;
            oGrap = this.panel2.CreateGraphics();
            // Example: txtHMaker at (71,13) with size 98x15 gets a line from (71,28) to (169,28),
            // along its bottom edge.
            oGrap.DrawLine(oPen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            oGrap.DrawLine(oPen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            oGrap.DrawLine(oPen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            oGrap.DrawLine(oPen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            oGrap.DrawLine(oPen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            oGrap.DrawLine(oPen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            oGrap.DrawLine(oPen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            oGrap.DrawLine(oPen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            oGrap.DrawLine(oPen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            oGrap.DrawLine(oPen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }
        /// <summary>
        /// Runs before the first timer tick shows or creates a record. It sets today's date and
        /// attaches both grids to oSumGrid so the helpers called later act on them.
        /// </summary>
        private void Sc_MESStopWorkBill_Load(object sender, System.EventArgs e)
        {
            this.dtpHDate.Value = DateTime.Today;
            //设置当前焦点行列
            this.oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// 第一项
        /// </summary>
        private void Sub_First()
        {
            // A new BillOld is created so that no state from the previous record is kept. If
            // GetFirstBill returns false, the form starts a new record instead.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_MESStopWorkBill();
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
        /// 到前一项
        /// </summary>
        private void Sub_Prev()
        {
            // Keeps the current BillOld and passes the displayed bill number as the reference
            // point. When the lookup returns false, nothing is redrawn.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 到下一项
        /// </summary>
        private void Sub_Next()
        {
            // Same as Sub_Prev but moves forward from the displayed number. Sub_DeleteBill relies
            // on this to step past a deleted record.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 最后一项
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Like Sub_First, it starts from a fresh BillOld, but it leaves the form as it is when
            // GetLastBill returns false.
            BillOld = new DAL.ClsSc_MESStopWorkBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 审核单据
        /// </summary>
        private void Sub_CheckBill()
        {
            // On success the checker label is filled before Sub_OperStatus runs, because that
            // method reads the label to switch to the checked buttons and the Checked stamp.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHChecker.Text = ClsPub.CurUserName;
                // The date comes from BillOld.omodel as it stands after CheckBill returns.
                this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }


        /// <summary>
        /// 反审核单据
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Clearing both labels before Sub_OperStatus makes Browse take the unchecked branch,
            // which re-enables check, edit and delete.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHChecker.Text = "";
                this.txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void Sub_CloseBill()
        {
            // A non-empty close name on a checked record sends Sub_OperStatus to the closed
            // branch, where only reopen is offered and the Closed stamp shows.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHCloseMan.Text = ClsPub.CurUserName;
                this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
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
            // Clearing the close labels returns a checked record to the branch that offers uncheck
            // and close.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHCloseMan.Text = "";
                this.txtHCloseDate.Text = "";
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
            // Once the void name is set, Sub_OperStatus disables edit, delete, check, close and
            // their reversals, and shows the Deleted stamp over any other stamp.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHDeleteMan.Text = ClsPub.CurUserName;
                this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 反作废
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Clearing the void labels lets Sub_OperStatus re-evaluate the check and close state
            // alone.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.txtHDeleteMan.Text = "";
                this.txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// The handlers from xz through mz each forward to one Sub_ method. Which of them can be
        /// clicked is decided in Sub_OperStatus.
        /// </summary>
        private void xz_Click(object sender, System.EventArgs e)
        {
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
            // Closing raises FormClosing, which saves the grid column widths.
            this.Close();
        }
        private void Sc_MESStopWorkBill_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Browse passes false and Add and Edit pass true. Disabling gbUp disables every header
        /// control inside it at once, and the grid background switches between the edit and view
        /// colors.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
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

        private void Sub_CopyBill()
        {
            // Everything in the header is kept. Only the bill number and the audit trail are
            // renewed, and the status becomes Add so the save inserts a new record.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            // Sub_OperStatus runs first so that gbUp is enabled; Focus on the bill number box only
            // works once its parent box is enabled.
            Sub_OperStatus();
            // A new bill number is created for the record type of BillNew, replacing the copied
            // number.
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);

            this.txtHBillNo.Enabled = true;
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

        private void fz_Click(object sender, System.EventArgs e)
        {
            Sub_CopyBill();
        }
        /// <summary>
        /// Runs once and must finish before any toolbar action is meaningful, because it leaves the
        /// form in either Browse or Add status.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer is switched off on its first tick, so this runs once, shortly after the
            // form has loaded. It shows BillOld if BillStatus is already Browse and otherwise
            // starts a new bill.
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            // Re-applies the sum-grid layout once the first record or empty form is in place.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void Sc_MESStopWorkBill_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The status is set to Add on every close, whatever state the form was in.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// Both DAL objects are replaced, so BillOld's HInterID no longer points at the previous
        /// record. The order matters: Sub_OperStatus enables the header box, the clear empties it,
        /// and only then is the new number written and focused.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsSc_MESStopWorkBill();
            BillOld = new DAL.ClsSc_MESStopWorkBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            this.Sub_ClearBill();
            // CreateBillCode returns the next number for BillNew's record type and reports
            // problems through sExeReturnInfo.
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }
        /// <summary>
        /// Maps BillStatus onto the toolbar, the header box, grdStatus and the stamp picture. There
        /// is no case for Copy, because Sub_CopyBill uses Add.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                #region 显示单据
                // Browse chooses among three cases from the audit labels. No checker means the
                // record can be checked, edited and deleted. A checker with no close name means it
                // can be unchecked or closed and shows the Checked stamp. A checker with a close
                // name means it can only be reopened and shows the Closed stamp.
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
                    // When the checker is empty, this branch is taken whatever the close name
                    // says, so the close state only affects checked records.
                    if (this.txtHChecker.Text.Trim() == "")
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
                    else
                        if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                        {
                            this.sh.Enabled = false;
                            this.qsh.Enabled = true;
                            this.gb.Enabled = true;
                            this.hf.Enabled = false;
                            this.xg.Enabled = false;
                            this.sc.Enabled = false;
                            this.pic1.Visible = true;
                            // Image.FromFile throws when the file is missing, so the Pic folder
                            // has to exist under AppPath for the checked, closed and voided
                            // states.
                            this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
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
                            this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                        }
                    // The void test runs after the check and close test and overrides it. A voided
                    // record keeps only new, print, copy, navigation, exit and unvoid enabled.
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
                        this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }

                    // In Browse the header box is always disabled, whatever the check, close or
                    // void state.
                    Sub_LrtextStatus(false);

                    grdStatus = false;
                    break;
                #endregion
                #region 增加单据
                // In Add, only row add and delete, save, abandon and exit are enabled. Navigation
                // is disabled, so the unsaved record cannot be left except by saving, abandoning
                // or closing the form.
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

                    grdStatus = true;
                    this.fz.Enabled = false;
                    //显示印章
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
                #endregion
                #region 修改单据
                // Edit enables the same buttons as Add. The two states differ only in
                // Sub_SaveBill, which inserts on Add and modifies on Edit.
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

                    grdStatus = true;
                    this.fz.Enabled = false;
                    //显示印章
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// 显示单据
        /// </summary>
        public void Sub_ShowBill()
        {
            // Reloads BillOld by its HInterID. On failure it shows the message and leaves the form
            // as it was, because Sub_ClearBill runs only after a successful load.
            DAL.ClsGy_Employee_View oEmployee = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View oDepartment = new DAL.ClsGy_Department_View();
            DAL.ClsGy_WorkCenter_View oWorkCenter = new DAL.ClsGy_WorkCenter_View();
            DAL.ClsGy_Customer_View oCustomer = new DAL.ClsGy_Customer_View();
            DAL.ClsGy_Material_View oMaterial = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_Supplier_View oSupplier = new DAL.ClsGy_Supplier_View();
            DAL.ClsGy_Warehouse_View oWarehouse = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_StockPlace_View oStockPlace = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oStockPlaceGroup = new DAL.ClsGy_StockPlaceGroup_View();
            DAL.ClsGy_Source_View ogy_source = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Process_View ogy_Process = new DAL.ClsGy_Process_View();
            DAL.ClsGy_Group_View ogy_Group = new DAL.ClsGy_Group_View();
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            // Each ID is resolved through its lookup object, which puts the display text in the
            // box and the item ID in Tag. When the lookup fails, the text is emptied.
            if (ogy_Process.GetInfoByID(BillOld.omodel.HProcID))
            {
                this.txtHProcID.Text = ogy_Process.omodel.HNumber;
                this.txtHProcID.Tag = ogy_Process.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHProcID.Text = "";
            }
            if (oMaterial.GetInfoByID(BillOld.omodel.HMaterID))
            {
                this.txtHMaterID.Text = oMaterial.omodel.HName;
                this.txtHMaterID.Tag = oMaterial.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHMaterID.Text = "";
            }
            if (ogy_source.GetInfoByID(BillOld.omodel.HSourceID))
            {
                // The resource box shows the item ID itself, in both Text and Tag.
                this.txtHSourceID.Text = ogy_source.omodel.HItemID.ToString();
                this.txtHSourceID.Tag = ogy_source.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHSourceID.Text = "";
            }
            if (oDepartment.GetInfoByID(BillOld.omodel.HDeptID))
            {
                this.txtHDeptID.Text = oDepartment.omodel.HName;
                this.txtHDeptID.Tag = oDepartment.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHDeptID.Text = "";
            }
            if (ogy_Group.GetInfoByID(BillOld.omodel.HGroupID))
            {
                this.txtHGroupID.Text = ogy_Group.omodel.HName;
                this.txtHGroupID.Tag = ogy_Group.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHGroupID.Text = "";
            }
            if (oEmployee.GetInfoByID(BillOld.omodel.HEmpID))
            {
                this.txtHEmpID.Text = oEmployee.omodel.HName;
                this.txtHEmpID.Tag = oEmployee.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHEmpID.Text = "";
            }
            // The plain values are copied directly from the loaded model.
            this.dtpHStopEndWorkTime.Value = BillOld.omodel.HStopEndWorkTime;
            this.txtHBarCodeMaker.Text = BillOld.omodel.HBarCodeMaker;
            this.dtpHStopBeginWorkTime.Value = BillOld.omodel.HStopBeginWorkTime;
            this.dtpHDate.Value = BillOld.omodel.HDate;
            this.dtpHBarCodeMakeDate.Value = BillOld.omodel.HBarCodeMakeDate;
            this.txtHBillNo.Text = BillOld.omodel.HBillNo;
            this.txtHICMOInterID.Text = BillOld.omodel.HICMOInterID.ToString();
            this.txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            this.txtHBarCode.Text = BillOld.omodel.HBarCode;
            // The process box text is replaced here by the stored ID number. Tag keeps whatever
            // the lookup above set, and saving reads Tag.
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
            this.cmbHStopReason.Text = BillOld.omodel.HStopReason;
            this.cmbHReportType.Text = BillOld.omodel.HReportType;
            // The audit labels are filled before Sub_OperStatus because its Browse branch decides
            // buttons and stamps from them.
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
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            // Called last so that the buttons and the stamp match the labels just loaded.
            Sub_OperStatus();
        }

        /// <summary>
        /// 判断是否符合保存条件
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {
            // The only save check is a duplicate bill number test. It passes the trimmed number
            // together with the current status and BillOld's HInterID.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }


        /// <summary>
        /// 保存单据
        /// </summary>
        /// <returns></returns>
        private bool Sub_SaveBill()
        {
            Model.ClsSc_MESStopWorkBillSub oModelSub = new Model.ClsSc_MESStopWorkBillSub();
            // A fresh BillNew is built on every save, so no value from a previous save carries
            // over.
            BillNew = new DAL.ClsSc_MESStopWorkBill();
            lblCaption.Focus();
            int i;
            if (!Sub_AllowSave())
            {
                return false;
            }
            // Edit and Copy reuse BillOld's HInterID so the update targets the same record. In
            // Add, the fresh BillNew keeps its own HInterID.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else
                if (BillStatus == ClsPub.Enum_BillStatus.Copy)
                {
                    BillNew.omodel.HInterID = BillOld.omodel.HInterID;
                }
            bool bSave;
            string sTip = "";
            int iYear = 0;
            int iPeriod = 0;

            // Fun_AllowYearPeriod returns the year and period for the bill date through its ref
            // parameters. When it refuses the date, saving stops with its message.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sTip))
            {
                MessageBox.Show(sTip, "提示");
                return false;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = this.dtpHDate.Value;
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            // Linked record IDs and numbers come from the text boxes. Master-data IDs further down
            // come from each box's Tag, which the lookup buttons and TextChanged handlers keep in
            // step.
            BillNew.omodel.HICMOInterID = ClsPub.isLong(this.txtHICMOInterID.Text);
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(this.txtHICMOBillNo.Text);
            BillNew.omodel.HProcPlanInterID = ClsPub.isLong(this.txtHProcPlanInterID.Text);
            BillNew.omodel.HProcPlanEntryID = ClsPub.isLong(this.txtHProcPlanEntryID.Text);
            BillNew.omodel.HProcPlanBillNo = ClsPub.isStrNull(this.txtHProcPlanBillNo.Text);
            BillNew.omodel.HProcExchInterID = ClsPub.isLong(this.txtHProcExchInterID.Text);
            BillNew.omodel.HProcExchEntryID = ClsPub.isLong(this.txtHProcExchEntryID.Text);
            BillNew.omodel.HProcExchBillNo = ClsPub.isStrNull(this.txtHProcExchBillNo.Text);
            // Example: if the material box is cleared, its TextChanged handler sets Tag to "0",
            // and HMaterID is saved from that "0".
            BillNew.omodel.HMaterID = ClsPub.isLong(this.txtHMaterID.Tag);
            BillNew.omodel.HProcID = ClsPub.isLong(this.txtHProcID.Tag);
            BillNew.omodel.HICMOQty = ClsPub.isLong(this.txtHICMOQty.Text);
            BillNew.omodel.HPlanQty = ClsPub.isLong(this.txtHPlanQty.Text);
            BillNew.omodel.HSourceID = ClsPub.isLong(this.txtHSourceID.Tag);
            BillNew.omodel.HGroupID = ClsPub.isLong(this.txtHGroupID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(this.txtHEmpID.Tag);
            BillNew.omodel.HReportType = ClsPub.isStrNull(this.cmbHReportType.Text);
            BillNew.omodel.HStopReason = ClsPub.isStrNull(this.cmbHStopReason.Text);
            BillNew.omodel.HBarCode = ClsPub.isStrNull(this.txtHBarCode.Text);
            BillNew.omodel.HBarCodeMaker = ClsPub.isStrNull(this.txtHBarCodeMaker.Text);
            BillNew.omodel.HStopEndWorkTime = this.dtpHStopEndWorkTime.Value;
            BillNew.omodel.HStopBeginWorkTime = this.dtpHStopBeginWorkTime.Value;
            BillNew.omodel.HBarCodeMakeDate = this.dtpHBarCodeMakeDate.Value;
            BillNew.omodel.HAddr = ClsPub.isStrNull(this.txtHAddr.Text);
            // Only Add inserts a record. Any other status, including Edit and Copy,
            // goes to ModifyBill with the HInterID set above.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
                bSave = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            else
                bSave = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            // After an insert the form switches to Browse, takes the HInterID left in BillNew by
            // AddBill, and reloads the record through Sub_ShowBill. After an edit it only switches
            // to Browse and keeps the values already on screen.
            if (bSave)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                //存盘后处理
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else
                    if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure BillStatus is left unchanged, so the form stays editable for a retry.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        /// <summary>
        /// 表格结构初始化函数
        /// </summary>
        private void initGrid()
        {
            // Nine columns match the constants 0 to 8. Headers are set after initGridFst and
            // before initGridLast.
            this.grdMain.ColumnCount = 9;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            // Column 0 holds the change marker that CheckGridCell writes, and it stays hidden.
            grdMain.Columns[HTagCol].Visible = false;
            // The remark and quantity columns are passed as text; with the constants above they
            // become "2" and "7".
            DBUtility.Xt_BaseBillFun.initGridLast(HRemarkCol.ToString(), HRelationQtyCol.ToString(), oSumGrid);

        }
        /// <summary>
        /// 总计、总页数
        /// </summary>
        /// <param name="sRow">行数</param>
        private void RowCount(int sRow, int sTag)
        {
        }

        /// <summary>
        /// 检查数据是否正确
        /// </summary>
        /// <param name="oCell">列</param>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            // Rejects edits to the sequence-number column. For any other column it marks the row
            // as changed. Example: a cell at row 3, column 2 sets row 3, column 0 to "*" and
            // returns true.
            int sRow = oCell.Row;
            int sCol = oCell.Col;

            if (sCol == HSnoCol)
            {
                return false;
            }
            //修改标记可修改行为星号
            this.grdMain.Rows[sRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;

        }
        
        /// <summary>
        /// 判断是否为空行
        /// </summary>
        /// <param name="Row">行</param>
        private bool IsNullRow(int Row)
        {
            // Delegates to the shared helper for grdMain.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, 2, grdMain);
        }
        /// <summary>
        /// 检查row行的数据是否满足进入下一行的条件,若不满足给出相应的提示并返回false
        /// </summary>
        /// <param name="Row">行</param>
        /// <returns>若为空行，或输入数据合法则返回true</returns>
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            //检查各列数据是否合法
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Keys are ignored in Browse. In Add or Edit each key press sets oSumGrid.EditStatus
            // to true.
            if (grdStatus == false)
            {
                return;
            }
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    {
                        switch (sCol)
                        {
                            default: break;
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// 付值函数
        /// </summary>
        /// <param name="oTable"></param>
        /// <param name="iPos"></param>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Only row 0 of the result is read and i is not used. An empty result table makes
            // Rows[0] throw.
            this.txtHICMOInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            this.txtHICMOBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }

        /// <summary>
        /// 付值函数
        /// </summary>
        /// <param name="oTable"></param>
        /// <param name="iPos"></param>
        private void Sub_WriteInForm1(DataTable oTable, int i)
        {
            // Same as Sub_WriteInForm but for the second picker; it also reads the hsubid column
            // into the entry ID box.
            this.txtHProcPlanInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            this.txtHProcPlanEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            this.txtHProcPlanBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }

        /// <summary>
        /// 付值函数
        /// </summary>
        /// <param name="oTable"></param>
        /// <param name="iPos"></param>
        private void Sub_WriteInForm2(DataTable oTable, int i)
        {
            // Same pattern for the third picker, filling its three ID and number boxes from row 0.
            this.txtHProcExchInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            this.txtHProcExchEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            this.txtHProcExchBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }

        private void grdMain_CellBeginEdit(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            // A true result from AllowEdit sets e.Cancel, which blocks the edit.
            int FCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid,FCol))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // The KeyDown handler is removed at the end of each edit. DataGridView reuses its
            // editing control, so leaving the handler attached would make the next edit add a
            // second one and run Sub_GridKey twice per key.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (grdStatus == false)
            {
                return;
            }
            // Refreshes the sum grid only while editing; in Browse the handler returns early.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Width changes in grdMain are mirrored to grdSum through the shared helper so the two
            // grids stay aligned.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors get the key hook, and only while a current cell exists.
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
            // Passes the raw key value with the current row and column, which Sub_GridKey checks
            // against F7.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // After a scroll the sum grid is re-laid out and the current row is shown again.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void yl_Click(object sender, System.EventArgs e)
        {
            // Opens the template picker for this form's ModName and ModCaption. The report is
            // built and previewed only when the picker returns OK.
            BLL.Gy_OpenTmp oFrm = new BLL.Gy_OpenTmp();
            oFrm.sBillName = ModName;
            oFrm.sBillModel = this.ModCaption;
            oFrm.ShowDialog();
            if (oFrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oFrm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        /// <summary>
        /// 数据装入报表前的处理
        /// </summary>
        private void ReportBeforePostRecord()
        {
            //给表头控件赋值
            Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = this.txtHICMOInterID.Text;
            Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created for each preview, so event handlers never accumulate
            // on an old one. Example: a template named A loads from AppPath/PrintTmp/A.grf.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        //把表格中的数据装载进报表中
        private void ReportFetchRecordByDataTable()
        {
            // Grid rows are copied into the report through grdPrint, with HRemarkCol passed along.
            BLL.Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint, HRemarkCol);
        }

        /// <summary>
        /// The lookup buttons share one pattern. When RefreshView returns true, the box gets text
        /// and the picked item ID in Tag; otherwise both are cleared and Tag becomes "0". For
        /// material, the item ID is also used as the text.
        /// </summary>
        private void cmdHMaterID_Click(object sender, System.EventArgs e)
        {
            DAL.ClsGy_Material_View obj = new DAL.ClsGy_Material_View();
            if (obj.RefreshView())
            {
                this.txtHMaterID.Text = obj.oModel.HItemID.ToString();
                this.txtHMaterID.Tag = obj.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHMaterID.Text = "";
                this.txtHMaterID.Tag = "0";
            }
        }

        /// <summary>
        /// The TextChanged handlers share one pattern: emptying or blanking a box resets its Tag to
        /// "0", so saving never keeps an ID the user has erased.
        /// </summary>
        private void txtHMaterID_TextChanged(object sender, System.EventArgs e)
        {
            if (this.txtHMaterID.Text.Trim() == "")
            {
                this.txtHMaterID.Tag = "0";
            }
        }

        /// <summary>
        /// Puts the department name in the box and its item ID in Tag.
        /// </summary>
        private void cmdHDeptID_Click(object sender, System.EventArgs e)
        {
            DAL.ClsGy_Department_View obj = new DAL.ClsGy_Department_View();
            if (obj.RefreshView())
            {
                this.txtHDeptID.Text = obj.oModel.HName;
                this.txtHDeptID.Tag = obj.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHDeptID.Text = "";
                this.txtHDeptID.Tag = "0";
            }
        }

        private void txtHDeptID_TextChanged(object sender, System.EventArgs e)
        {
            if (this.txtHDeptID.Text.Trim() == "")
            {
                this.txtHDeptID.Tag = "0";
            }
        }

        /// <summary>
        /// Same pattern for the process, showing its name.
        /// </summary>
        private void cmdHProcID_Click(object sender, System.EventArgs e)
        {
            DAL.ClsGy_Process_View obj = new DAL.ClsGy_Process_View();
            if (obj.RefreshView())
            {
                this.txtHProcID.Text = obj.oModel.HName;
                this.txtHProcID.Tag = obj.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHProcID.Text = "";
                this.txtHProcID.Tag = "0";
            }
        }

        private void txtHprocID_TextChanged(object sender, System.EventArgs e)
        {
            if (this.txtHProcID.Text.Trim() == "")
            {
                this.txtHProcID.Tag = "0";
            }
        }

        /// <summary>
        /// Same pattern for the group.
        /// </summary>
        private void cmdHGroupID_Click(object sender, System.EventArgs e)
        {
            DAL.ClsGy_Group_View obj = new DAL.ClsGy_Group_View();
            if (obj.RefreshView())
            {
                this.txtHGroupID.Text = obj.oModel.HName;
                this.txtHGroupID.Tag = obj.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHGroupID.Text = "";
                this.txtHGroupID.Tag = "0";
            }
        }

        private void txtHGroupID_TextChanged(object sender, System.EventArgs e)
        {
            if (this.txtHGroupID.Text.Trim() == "")
            {
                this.txtHGroupID.Tag = "0";
            }
        }

        /// <summary>
        /// Same pattern for the resource. Here the name is shown, while Sub_ShowBill shows the item
        /// ID.
        /// </summary>
        private void cmdHSourceID_Click(object sender, System.EventArgs e)
        {
            DAL.ClsGy_Source_View obj = new DAL.ClsGy_Source_View();
            if (obj.RefreshView())
            {
                this.txtHSourceID.Text = obj.oModel.HName;
                this.txtHSourceID.Tag = obj.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHSourceID.Text = "";
                this.txtHSourceID.Tag = "0";
            }
        }

        private void txtHSourceID_TextChanged(object sender, System.EventArgs e)
        {
            if (this.txtHSourceID.Text.Trim() == "")
            {
                this.txtHSourceID.Tag = "0";
            }
        }

        /// <summary>
        /// Same pattern for the employee.
        /// </summary>
        private void cmdHEmpID_Click(object sender, System.EventArgs e)
        {
            DAL.ClsGy_Employee_View obj = new DAL.ClsGy_Employee_View();
            if (obj.RefreshView())
            {
                this.txtHEmpID.Text = obj.oModel.HName;
                this.txtHEmpID.Tag = obj.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHEmpID.Text = "";
                this.txtHEmpID.Tag = "0";
            }
        }

        private void txtHEmpID_TextChanged(object sender, System.EventArgs e)
        {
            if (this.txtHEmpID.Text.Trim() == "")
            {
                this.txtHEmpID.Tag = "0";
            }
        }
        private void cmdHProcPlanBillNo_Click(object sender, EventArgs e)
        {
            // Passes the same three-space string as the other two pickers. When Refresh returns
            // true, the selections go to FillSelectData1.
            DAL.Cls_S_Sc_ProcessPlan obj = new DAL.Cls_S_Sc_ProcessPlan();
            string str = "   ";
            if (obj.Refresh(str))
            {
                FillSelectData1(obj.oBillSelectColl);
            }
        }

        private void cmdHProcExchBillNo_Click(object sender, EventArgs e)
        {
            // Same as above, for the picker whose selections go to FillSelectData2.
            DAL.Cls_S_Sc_ProcessExchange obj = new DAL.Cls_S_Sc_ProcessExchange();
            string str = "   ";
            if (obj.Refresh(str))
            {
                FillSelectData2(obj.oBillSelectColl);
            }
        }
        private void cmdHICMOBillNo_Click(object sender, EventArgs e)
        {
            // Same as above, for the picker whose selections go to FillSelectData.
            DAL.Cls_S_Sc_ICMOList obj = new DAL.Cls_S_Sc_ICMOList();
            string str = "   ";
            if (obj.Refresh(str))
            {
                FillSelectData(obj.oBillSelectColl);
            }
        }
        /// <summary>
        /// Locks oSumGrid change handling while it rebuilds the grid. For each selected entry of
        /// the matching type, it adds an empty row to grdMain and fetches that entry's row by main
        /// and sub ID. Each match overwrites the header boxes, so with two matching selections the
        /// grid gets two rows and the boxes show the second one.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet tempDataSet;
            SQLHelper.ClsCN cnDataBase = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int curRow = -1;
            foreach (BillSelect oModel in oList)
            {
                // curRow counts every selected entry, matching or not, but Sub_WriteInForm does
                // not use it.
                curRow++;
                if (oModel.BillType == "3710")
                {
                    grdMain.Rows.Add();
                    // DoEvents lets the form repaint between the per-entry queries.
                    Application.DoEvents();
                    tempDataSet = cnDataBase.RunProcReturn("select * from h_v_Sc_ICMOBillList where hmainid=" + ClsPub.isLong(oModel.BillMainID) + " and hsubid=" + ClsPub.isLong(oModel.BillSubID), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm(tempDataSet.Tables[0], curRow);
                    Application.DoEvents();
                }

            }
            // The lock is released only after the loop, then the sum grid is re-laid out once.
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Same flow as FillSelectData for a different entry type and view. It also fills the entry
        /// ID box.
        /// </summary>
        private void FillSelectData1(List<BillSelect> oList)
        {
            DataSet tempDataSet;
            SQLHelper.ClsCN cnDataBase = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int curRow = -1;
            foreach (BillSelect oModel in oList)
            {
                curRow++;
                if (oModel.BillType == "3715")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    tempDataSet = cnDataBase.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hmainid=" + ClsPub.isLong(oModel.BillMainID) + " and hsubid=" + ClsPub.isLong(oModel.BillSubID), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm1(tempDataSet.Tables[0], curRow);
                    Application.DoEvents();
                }

            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Same flow again for a third entry type, filling the three ID and number boxes of that
        /// source.
        /// </summary>
        private void FillSelectData2(List<BillSelect> oList)
        {
            DataSet tempDataSet;
            SQLHelper.ClsCN cnDataBase = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int curRow = -1;
            foreach (BillSelect oModel in oList)
            {
                curRow++;
                if (oModel.BillType == "3772")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    tempDataSet = cnDataBase.RunProcReturn("select * from h_v_Sc_ProcessExchangeList where hmainid=" + ClsPub.isLong(oModel.BillMainID) + " and hsubid=" + ClsPub.isLong(oModel.BillSubID), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm2(tempDataSet.Tables[0], curRow);
                    Application.DoEvents();
                }

            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void txtHBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the barcode box records the current user as the scanner. The scan
            // date picker is not changed.
            if (e.KeyCode == Keys.Return)
            {
                this.txtHBarCodeMaker.Text = ClsPub.CurUserName;
            }
        }



        
    }
}
