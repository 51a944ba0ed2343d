/*
 * Runs a single-bill editor over DAL.ClsSc_ICMOBill_K3. It browses bills, creates, copies, edits,
 * saves and deletes them, moves them through check, close and void states, and previews a print.
 * BillStatus is the shared mode switch: every action sets it and then calls Sub_OperStatus. That
 * method enables the buttons and header group from the mode and, in Browse, from the footer labels
 * that Sub_ShowBill or a state action has just filled. BillOld holds the bill read back from the
 * database. Sub_SaveBill builds BillNew fresh from the controls, taking each lookup ID from a text
 * box's Tag rather than its text. A one-shot timer tick after load either shows BillOld or starts
 * a new bill, and oSumGrid keeps the detail grid and its totals grid in step.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SQLHelper;
using DBUtility;
using Pub_Class;
using DAL;
using System.Collections.Generic;

namespace WorkM
{
    public partial class Sc_RepairICMOBill_K3 : Form
    {
        /// <summary>
        /// Column indexes of grdMain, 0 to 8. initGrid sets ColumnCount to 9 so that index 8
        /// (HRelationMoneyCol) is the last column. Changing one index means changing the headers
        /// and helper calls in initGrid, CheckGridCell and IsNullRow with it.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HRemarkCol = 2;
        public const short HSourceInterIDCol = 3;
        public const short HSourceEntryIDCol = 4;
        public const short HSourceBillNoCol = 5;
        public const short HSourceBillTypeCol = 6;
        public const short HRelationQtyCol = 7;
        public const short HRelationMoneyCol = 8;

        /// <summary>
        /// Passed to the HX_GetICBillNo procedure when a number is fetched, and to the template
        /// picker as the bill name. ModCaption becomes the window title and the caption label on
        /// load.
        /// </summary>
        public string ModName = "85";
        public string ModCaption = "返修任务单";

        /// <summary>
        /// Rebuilt at the start of each Sub_SaveBill and filled only from the controls, so nothing
        /// from an earlier save carries over into AddBill or ModifyBill.
        /// </summary>
        public DAL.ClsSc_ICMOBill_K3 BillNew = new DAL.ClsSc_ICMOBill_K3();
        /// <summary>
        /// The bill currently read from the database. Its omodel.HInterID is the key that show,
        /// edit, delete, check, close and void all pass to the DAL.
        /// </summary>
        public DAL.ClsSc_ICMOBill_K3 BillOld = new DAL.ClsSc_ICMOBill_K3();

        /// <summary>
        /// Set to true after each successful save, check, uncheck, close, reopen, void or unvoid.
        /// </summary>
        public bool BillChange = false;
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;    //单据状态，BillNew： 新增或修改状态，包括保存按钮操作时间； BillOld：查询状态
        public Int64 KeyID = 0;

        /// <summary>
        /// Wraps grdMain and its totals grid grdSum. Load wires both grids in, and the grid
        /// handlers call SetSumGrid through it after edits, scrolls and width changes.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// True only in Add and Edit mode, as set by Sub_OperStatus. The cell-leave, row-change and
        /// key handlers return early while it is false.
        /// </summary>
        public bool grdStatus;

        /// <summary>
        /// Created anew by Sub_SetReport for each preview. It exists only after a template has been
        /// chosen in yl_Click.
        /// </summary>
        private grproLib.GridppReport Report;

        public Sc_RepairICMOBill_K3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the header controls and the footer audit labels, then rebuilds the grid columns.
        /// Sub_AddBill uses it for a blank bill, and Sub_ShowBill uses it before refilling from
        /// BillOld.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // A cleared bill shows the current user as maker. Sub_ShowBill then overwrites this
            // with the stored maker.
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
            // Rebuilding the grid here also empties any detail rows left from the previous bill.
            initGrid();
        }

        /// <summary>
        /// Reads the bill again before switching to Edit, so a bill that can no longer be read
        /// stays in its current mode with a message.
        /// </summary>
        private void Sub_EditBill()
        {
            string sReturn = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturn))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // The bill number stays locked in Edit. Only Sub_AddBill and Sub_CopyBill enable the
            // box.
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Deletion needs a bill that can be read again and whose HChecker is empty. It also asks
        /// for OK before calling DeleteBill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sReturn = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturn))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            //检测能否修改
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The failure text comes back through the shared ClsPub.sExeReturnInfo string,
                // which the other bill actions fill the same way.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                MessageBox.Show("删除成功", "提示");

                // A fresh BillOld is used for the moves that follow. Sub_Next and Sub_Prev pass
                // the number still shown in txtHBillNo, which is the deleted bill's number.
                BillOld = new DAL.ClsSc_ICMOBill_K3();
                Sub_Next();
                // An HInterID of 0 counts as "nothing found": try the next bill, then the previous
                // one, and clear the form when neither turns one up.
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                // The form ends in Browse even when it was cleared, so the buttons match a viewed
                // bill rather than a new one.
                BillStatus = ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }

        #region grid
        /// <summary>
        /// Stores grdMain's column layout under the form's Name. mrlk_Click restores the default
        /// layout under the same key, and FormClosing saves it again.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain,this.Name);
        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// Like grdMain_CellLeave, this only realigns the totals grid while grdStatus is true.
        /// CheckGridRow returns true for any row.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (grdStatus == false)
            {
                return;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        #endregion

        /// <summary>
        /// Only Add and Edit ask for confirmation. On OK the form jumps to the first bill, which
        /// also drops the unsaved edits because Sub_First reloads BillOld.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if ((BillStatus == ClsPub.Enum_BillStatus.Add) || (BillStatus == ClsPub.Enum_BillStatus.Edit))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// Underlines each of the ten footer value labels on panel2 along its bottom edge. For
        /// example, txtHMaker at (71,13) with size 98x15 gets a line from (71,28) to (169,28).
        /// </summary>
        private void Sc_RepairICMOBill_K3_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = this.panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            g.DrawLine(p, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            g.DrawLine(p, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            g.DrawLine(p, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            g.DrawLine(p, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            g.DrawLine(p, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            g.DrawLine(p, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            g.DrawLine(p, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            g.DrawLine(p, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            g.DrawLine(p, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            g.DrawLine(p, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Points oSumGrid at both grids before the timer tick shows or adds a bill. NoCol 1 is the
        /// same index as HSnoCol, the sequence column.
        /// </summary>
        private void Sc_RepairICMOBill_K3_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = System.DateTime.Today;
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = this.ModCaption;
            this.lblCaption.Text = this.ModCaption;
        }

        /// <summary>
        /// Starts from a fresh BillOld, so the search does not depend on the bill shown before.
        /// When GetFirstBill returns false, the form opens a new bill instead.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ICMOBill_K3();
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
        /// Keeps the current BillOld and passes the number in txtHBillNo. When GetPrevousBill
        /// returns false the shown bill stays, with BillStatus already set to Browse.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Like Sub_First, but a false result from GetLastBill leaves the form unchanged rather
        /// than adding a bill.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ICMOBill_K3();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// On success only the footer labels change. Sub_OperStatus then reads txtHChecker to
        /// enable uncheck and close, so the labels must be set before that call.
        /// </summary>
        private void Sub_CheckBill()
        {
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

        /// <summary>
        /// Clearing txtHChecker before Sub_OperStatus takes the Browse branch back to the unchecked
        /// state, re-enabling check, modify and delete.
        /// </summary>
        private void Sub_AbandonCheck()
        {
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
        /// Filling txtHCloseMan moves Sub_OperStatus into its closed branch, where only reopen
        /// stays enabled among the state buttons.
        /// </summary>
        private void Sub_CloseBill()
        {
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
        /// Emptying the close labels lets Sub_OperStatus fall back to the checked-but-open branch,
        /// since txtHChecker is still filled.
        /// </summary>
        private void Sub_Cancel()
        {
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
        /// A filled txtHDeleteMan makes Sub_OperStatus disable modify, delete and all check and
        /// close buttons, whatever the check state.
        /// </summary>
        private void Sub_Cancelltion()
        {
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
        /// Emptying the void labels restores the buttons chosen by the check and close state in
        /// Sub_OperStatus.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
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

        #region 菜单事件
        /// <summary>
        /// The toolbar handlers below each forward to one Sub_ method. Button enabling in
        /// Sub_OperStatus decides which of them can fire in each mode.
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
        #endregion

        /// <summary>
        /// Closing raises FormClosing, which saves the grid column layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Sc_RepairICMOBill_K3_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// True unlocks the whole header group and gives the grid the edit color. False locks the
        /// group and uses the view color.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled == true)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = ClsPub.EditColor; ;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        /// <summary>
        /// Switches to Add without clearing the header, so the shown bill's fields become the new
        /// bill's values. Only the number and footer are replaced. BillOld is kept, so its HInterID
        /// still reaches IsExistBillNo at save time.
        /// </summary>
        private void Sub_CopyBill()
        {
            ClsCNK3 oCN = new ClsCNK3();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // The procedure's first cell of the first row is taken as the next bill number.
            // ModName selects which numbering the procedure uses.
            DataSet oDS = oCN.RunProcReturn("exec HX_GetICBillNo 1," + this.ModName.ToString(), "t_billcodeby");

            txtHBillNo.Text = oDS.Tables[0].Rows[0][0].ToString().Trim();
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            // The copy gets the current user as maker and a date from the server. All other audit
            // labels are emptied so Sub_OperStatus treats it as unchecked.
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

        /// <summary>
        /// The timer is enabled in the layout with the default 100 ms interval. Turning it off
        /// first makes this body run once, after the form has appeared.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            // The caller sets BillStatus before showing the form. Browse shows the current
            // BillOld, and any other status starts a new bill.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();   //显示单据
            }
            else
            {
                Sub_AddBill();
            }
            // Realigns the totals grid after the bill or the blank grid is in place.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Saves grdMain's column layout under the form's Name on every close, the same key used by
        /// the column-width buttons.
        /// </summary>
        private void Sc_RepairICMOBill_K3_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            // BillStatus is set to Add just before this save.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Both bill objects are replaced so no key from a previous bill remains. The mode is
        /// switched before clearing, so the header is already enabled when the number is filled in.
        /// </summary>
        private void Sub_AddBill()
        {
            ClsCNK3 oCN = new ClsCNK3();

            BillNew = new DAL.ClsSc_ICMOBill_K3();
            BillOld = new DAL.ClsSc_ICMOBill_K3();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            Sub_ClearBill();
            // Same numbering call as Sub_CopyBill. Rows[0][0] is read without a check, so the
            // procedure is expected to return at least one row.
            DataSet oDS = oCN.RunProcReturn("exec HX_GetICBillNo 1," + this.ModName.ToString(), "t_billcodeby");
            
            txtHBillNo.Text = oDS.Tables[0].Rows[0][0].ToString().Trim();

            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// Sets every toolbar button for the current BillStatus. In Browse it also picks the stamp
        /// image from the footer labels, so callers fill those labels before calling it. The Add
        /// and Edit branches set identical states.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:     //浏览状态               
                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false;
                    bc.Enabled = false;
                    fq.Enabled = false;
                    sz.Enabled = true;
                    syz.Enabled = true;
                    xyz.Enabled = true;
                    mz.Enabled = true;
                    tc.Enabled = true;
                    fz.Enabled = true;
                    // The three-way test runs in order: no checker means unchecked; checker
                    // without closer means checked; anything else means closed. A closer with no
                    // checker therefore also lands in the closed branch.
                    if (txtHChecker.Text.Trim() == "") //未审核
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;

                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if ((txtHCloseMan.Text.Trim() == "") && (txtHChecker.Text.Trim() != ""))    //审核未关闭
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;

                        pic1.Visible = true;
                        // Stamp images are read from the Pic folder under ClsPub.AppPath each time
                        // this branch runs.
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;

                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }

                    // The void test runs after the check and close test and overrides it. For
                    // example, checker filled, closer empty and txtHDeleteMan filled first shows
                    // Checked.jpg, then switches to Deleted.jpg and disables uncheck and close.
                    if (txtHDeleteMan.Text.Trim() == "")  //未作废
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else
                    {
                        zf.Enabled = false;
                        zc.Enabled = true;
                        //单据状态
                        xg.Enabled = false;
                        sc.Enabled = false;
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse always locks the header and sets grdStatus false, which stops the
                    // grid handlers that test grdStatus.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add and Edit lock navigation, copy and every state action, leaving only save,
                // abandon, row add and delete, and exit.
                case ClsPub.Enum_BillStatus.Add:   //新增状态
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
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

                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.Edit:     //修改状态
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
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

                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }

        /// <summary>
        /// Reads the bill again by its HInterID and shows it. A bill that can no longer be read
        /// leaves the form as it is.
        /// </summary>
        public void Sub_ShowBill()
        {
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsGy_ICBomBill_K3 oBOM = new DAL.ClsGy_ICBomBill_K3();
            string sReturn = "";

            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturn))
            {
                MessageBox.Show(sReturn, "提示");
                return;
            }
            // Clearing happens only after a successful read and before filling. A lookup that then
            // finds nothing leaves its box empty rather than showing the previous bill's value.
            Sub_ClearBill();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
            dtpHBeginDate.Value = BillOld.omodel.HBeginDate;
            dtpHEndDate.Value = BillOld.omodel.HEndDate;

            // Each lookup shows the name and keeps the ID in Tag, which is what Sub_SaveBill reads
            // back.
            Sub_ShowBase(txtHEmpID, new DAL.ClsIF_Employee_View(), BillOld.omodel.HEmpID);
            Sub_ShowBase(txtHDeptID, new DAL.ClsIF_Department_View(), BillOld.omodel.HDeptID);
            Sub_ShowBase(txtHCenterID, new DAL.ClsGy_WorkCenter_View(), BillOld.omodel.HCenterID);
            Sub_ShowBase(txtHCusID, new DAL.ClsIF_Customer_View(), BillOld.omodel.HCusID);
            Sub_ShowBase(txtHUnitID, new DAL.ClsIF_Unit_View(), BillOld.omodel.HUnitID);
            // The product box shows the code, with name and model beside it.
            if (oMater.GetInfoByID(BillOld.omodel.HMaterID))
            {
                this.txtHMaterID.Text = oMater.omodel.HNumber;
                this.txtHMaterID.Tag = oMater.omodel.HItemID.ToString();
                this.txtHMaterName.Text = oMater.omodel.HName;
                this.txtHMaterModel.Text = oMater.omodel.HModel;
            }
            // The BOM box shows the BOM bill number, with its HInterID in Tag.
            if (oBOM.ShowBill(BillOld.omodel.HBomID, ref sReturn))
            {
                txtHBomID.Text = oBOM.omodel.HBillNo;
                txtHBomID.Tag = oBOM.omodel.HInterID.ToString();
            }
            // The routing box shows the raw ID as both text and Tag, and only when it is nonzero.
            if (BillOld.omodel.HRoutingInterID != 0)
            {
                txtHRoutingInterID.Text = BillOld.omodel.HRoutingInterID.ToString();
                txtHRoutingInterID.Tag = BillOld.omodel.HRoutingInterID.ToString();
            }
            this.txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            this.txtHReadyQty.Text = BillOld.omodel.HReadyQty.ToString();
            this.txtHLevNum.Text = BillOld.omodel.HLevNum.ToString();
            // The hidden source boxes carry the HSeOrder fields. Sub_SaveBill writes them back to
            // the same HSeOrder fields, so this mapping must stay symmetric.
            this.txtHSourceInterID.Text = BillOld.omodel.HSeOrderInterID.ToString();
            this.txtHSourceEntryID.Text = BillOld.omodel.HSeOrderEntryID.ToString();
            this.txtHSourceBillNo.Text = BillOld.omodel.HSeOrderBillNo;
            this.txtHRemark.Text = BillOld.omodel.HRemark;
            this.cmbHStockType.Text = BillOld.omodel.HStockType;
            this.txtHBatchNo.Text = BillOld.omodel.HBatchNo;

            // The footer labels are filled last because Sub_OperStatus, called at the end, decides
            // the Browse buttons and stamp from them.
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

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// A lookup box shows the found row's name with its ID in Tag; a row not found leaves the
        /// box empty.
        /// </summary>
        private void Sub_ShowBase(TextBox txt, DAL.ClsGy_Base_View oView, long lngID)
        {
            // Only a found row changes the box. Sub_ShowBill clears first so an ID of 0 or a
            // missing row leaves the box empty.
            if (oView.GetInfoByID(lngID))
            {
                txt.Text = oView.omodel.HName;
                txt.Tag = oView.omodel.HItemID.ToString();
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with its message: department, BOM,
        /// product, unit, plan quantity, then a duplicate number. The ID checks read Tag, which the
        /// TextChanged handlers reset to "0" whenever a box is emptied.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("生产车间没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHBomID.Tag) == 0)
            {
                MessageBox.Show("生产BOM不能为空！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHUnitID.Tag) == 0)
            {
                MessageBox.Show("计量单位没有选择！", "提示");
                return false;
            }
            // A plan quantity of "0" or an empty box converts to 0 and blocks the save.
            if (ClsPub.isDoule(txtHPlanQty.Text.Trim()) == 0)
            {
                MessageBox.Show("计划数量不能为0！", "提示");
                return false;
            }
            // BillStatus and BillOld's HInterID are passed along with the trimmed number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates, copies every control into a fresh BillNew, then calls AddBill or ModifyBill
        /// by mode. On success an added bill is reloaded for browsing, while an edited bill just
        /// returns to Browse with the form as typed.
        /// </summary>
        private bool Sub_SaveBill()
        {
            BillNew = new DAL.ClsSc_ICMOBill_K3();
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            // Only Edit carries the existing key into BillNew. ModifyBill is then called with it.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            // Year and period both come from the bill date. A date in the third month gives
            // HPeriod 3 with that date's year in HYear.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;

            BillNew.omodel.HPlanBeginDate = this.dtpHPlanBeginDate.Value;
            BillNew.omodel.HPlanEndDate = this.dtpHPlanEndDate.Value;
            BillNew.omodel.HBeginDate = this.dtpHBeginDate.Value;
            BillNew.omodel.HEndDate = this.dtpHEndDate.Value;

            // IDs come from each box's Tag via isLong, and the matching Number fields are sent
            // empty. A box whose Tag is still "0" sends 0.
            BillNew.omodel.HEmpID = ClsPub.isLong(this.txtHEmpID.Tag);
            BillNew.omodel.HEmpNumber = "";
            BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);
            BillNew.omodel.HDeptNumber = "";
            BillNew.omodel.HCenterID = ClsPub.isLong(this.txtHCenterID.Tag);
            BillNew.omodel.HCenterNumber = "";
            BillNew.omodel.HCusID = ClsPub.isLong(this.txtHCusID.Tag);
            BillNew.omodel.HCusNumber = "";
            BillNew.omodel.HMaterID = ClsPub.isLong(this.txtHMaterID.Tag);
            BillNew.omodel.HMaterNumber = "";
            BillNew.omodel.HUnitID = ClsPub.isLong(this.txtHUnitID.Tag);
            BillNew.omodel.HUnitNumber = "";
            BillNew.omodel.HBomID = ClsPub.isLong(this.txtHBomID.Tag);
            BillNew.omodel.HBomNumber = "";

            BillNew.omodel.HRoutingInterID = ClsPub.isLong(this.txtHRoutingInterID.Tag);
            BillNew.omodel.HPlanQty = ClsPub.isDoule(this.txtHPlanQty.Text);
            BillNew.omodel.HReadyQty = ClsPub.isDoule(this.txtHReadyQty.Text);
            BillNew.omodel.HLevNum = ClsPub.isInt(this.txtHLevNum.Text);
            // The hidden source boxes are written to the HSeOrder fields, mirroring Sub_ShowBill.
            BillNew.omodel.HSeOrderInterID = ClsPub.isLong(this.txtHSourceInterID.Text);
            BillNew.omodel.HSeOrderEntryID = ClsPub.isLong(this.txtHSourceEntryID.Text);
            BillNew.omodel.HSeOrderBillNo = this.txtHSourceBillNo.Text.Trim();
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            BillNew.omodel.HType = "1055";
            BillNew.omodel.HStockType = this.cmbHStockType.Text.Trim();
            BillNew.omodel.HBatchNo = this.txtHBatchNo.Text.Trim();
            // The cost object is looked up from the chosen product's ID, using BillOld only as the
            // object that performs the lookup.
            BillNew.omodel.HCostObjID = BillOld.GetCostObjByHMaterID(BillNew.omodel.HMaterID);
            bool bReturn;
            // Add inserts and Edit modifies. Any other BillStatus also goes to ModifyBill.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                bReturn = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bReturn = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (bReturn)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    // After an add, BillOld takes the HInterID held by BillNew after AddBill, and
                    // Sub_ShowBill reads that bill back in Browse mode.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    // An edit only switches mode. The controls are not read back from the
                    // database.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        #region grid事件
        /// <summary>
        /// Builds the nine grid columns in the order of the index constants. The stored layout for
        /// this form's Name is applied by initGridFst before the headers are set.
        /// </summary>
        private void initGrid()
        {
            this.grdMain.ColumnCount = 9;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            this.grdMain.Columns[HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[HRemarkCol].HeaderText = "备注";
            this.grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            this.grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            this.grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            this.grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            this.grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";

            // The tag column stays hidden. CheckGridCell writes "*" into it to mark a row as
            // touched.
            this.grdMain.Columns[HTagCol].Visible = false;
            string sRe = HRemarkCol.ToString();
            string sBa = HRelationQtyCol.ToString();
            // The remark and relation-quantity indexes are handed over as strings, giving "2" and
            // "7".
            DBUtility.Xt_BaseBillFun.initGridLast(sRe, sBa, oSumGrid);
        }


        private void RowCount(int sRow, int sTag)
        {
        }
        //===================================================================
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            // The sequence column cannot be edited: it returns false there. Any other column marks
            // the row's hidden tag cell with "*", clears EditStatus and returns true.
            int iRow = oCell.Row;
            int iCol = oCell.Col;

            if (iCol == HSnoCol)
            {
                return false;
            }
            grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        /// <summary>
        /// A row counts as empty or not by its remark column, HRemarkCol.
        /// </summary>
        private bool IsNullRow(int Row)  //判断是否空行
        {
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }

        /// <summary>
        /// The loop only fills oCell with each column index, and the method returns true for any
        /// row.
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            int i;
            for (i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }

        /// <summary>
        /// Ignored unless grdStatus is true. In Add or Edit mode it sets EditStatus before looking
        /// at the key.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            if (!grdStatus)
                return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)System.Windows.Forms.Keys.F6:
                    switch (sCol)
                    {
                        case 1: break;
                    }
                    break;
                case (int)System.Windows.Forms.Keys.F7:
                    break;
            }
        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Only the customer-complaint source type opens a selector. The other two choices in
            // cmbSourceBillType do nothing here.
            if (this.cmbSourceBillType.Text.Trim() == "客户投诉处理单")
            {
                DAL.Cls_S_Crm_CusAppealDisposeBill oBill = new DAL.Cls_S_Crm_CusAppealDisposeBill();
                // Limits the selector to source lines whose linked quantity is still below their
                // quantity.
                string sWhere = " and 关联数量<数量  ";
                if (oBill.Refresh(sWhere))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid, then for each selected line of the matching type adds a grid row and
        /// copies that line into the header. With two such selections the grid gets two rows and
        /// the header ends up showing the second line's product, quantity and source.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet ods;
            ClsCN oCN = new ClsCN();
            // Changelock stays true for the whole fill and is cleared before the totals are
            // realigned.
            oSumGrid.Changelock = true;
            initGrid();

            //先为第一个赋值
            int i = -1;
            foreach (BillSelect o in oList)
            {
                i++;
                // Selections with any other BillType are skipped, though i still counts them.
                if (o.BillType == "3032")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();

                    // The source line is read from the list view by its main and sub IDs, each
                    // passed through isLong first.
                    ods = oCN.RunProcReturn("select * from h_v_Crm_CusAppealDisposeBillList where hmainid=" + ClsPub.isLong(o.BillMainID) + " and hsubid=" + ClsPub.isLong(o.BillSubID), "h_v_Crm_CusAppealDisposeBillList");
                    Sub_WriteInForm(ods.Tables[0], i);
                    Application.DoEvents();
                }
            }

            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Writes header fields only, reading row 0 of oTable, so oTable must hold at least one
        /// row. The product code, unit, quantity, batch and hidden source keys are taken as found.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            DAL.ClsGy_ICBomBill_K3 oBOM = new DAL.ClsGy_ICBomBill_K3();
            long HBomID = 0;
            string HBomNumber = "";

            // Tag is set before Text, so the TextChanged handler sees a filled code and leaves
            // this Tag alone.
            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            txtHMaterID.Text = oTable.Rows[0]["产品代码"].ToString();
            txtHMaterName.Text = oTable.Rows[0]["产品名称"].ToString();
            txtHMaterModel.Text = oTable.Rows[0]["规格型号"].ToString();

            txtHUnitID.Tag = oTable.Rows[0]["HUnitID"].ToString();
            txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();

            // The plan quantity is the source line's full quantity.
            txtHPlanQty.Text = oTable.Rows[0]["数量"].ToString();
            txtHSourceInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHSourceEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            txtHSourceBillNo.Text = oTable.Rows[0]["单据号"].ToString();
            txtHBatchNo.Text = oTable.Rows[0]["批次"].ToString();
            // The BOM is picked from the product. When none is found the BOM Tag becomes "0", and
            // a later save stops at the BOM check in Sub_AllowSave.
            if (oBOM.Get_BOMIDByMaterID(ClsPub.isLong(oTable.Rows[0]["HMaterID"]), ref HBomID, ref HBomNumber))
            {
                txtHBomID.Tag = HBomID.ToString();
                txtHBomID.Text = HBomNumber;
            }
            else
            {
                txtHBomID.Tag = "0";
                txtHBomID.Text = "";
            }
        }

        /// <summary>
        /// The edit is cancelled whenever AllowEdit returns true, with the mode, the grid wrapper
        /// and the current column as its inputs.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = this.grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Realigns the totals grid, then detaches the key handler added in
        /// grdMain_EditingControlShowing. The grid hands out its editing control again on the next
        /// edit, so the handler would otherwise be attached more than once.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);

            if (EditingControl != null)
            {
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            }
        }

        /// <summary>
        /// Outside Add and Edit nothing happens. Otherwise the totals grid is realigned, and
        /// CheckGridRow returns true for the row left.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (grdStatus == false)
            {
                return;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Only text-box editors get the key handler. The reference is kept in EditingControl so
        /// grdMain_CellEndEdit can remove it.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if ((e.Control as DataGridViewTextBoxEditingControl) != null)
                {
                    EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        /// <summary>
        /// Holds the editing control while a cell edit is open, and null otherwise.
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Passes the key, the current row and the current column to Sub_GridKey.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Realigns the totals grid to the scrolled columns and has oSumGrid show the current row.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #endregion

        /// <summary>
        /// The picker receives ModName and ModCaption. The preview runs only when it returns OK,
        /// with sOpenTmp naming the template to load.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp fOpenTmp = new BLL.Gy_OpenTmp();
            fOpenTmp.sBillName = ModName;
            fOpenTmp.sBillModel = ModCaption;
            fOpenTmp.ShowDialog();
            if (fOpenTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(fOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
     
        /// <summary>
        /// Fills the report header fields by name from the form. These names must exist in the
        /// chosen template, and the date is sent as the DateTime's default string.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("内部单据号").AsString = txtHSeOrderBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object per preview means the two handlers are attached once to each
            // object. The file path is AppPath/PrintTmp/ plus the template name plus .grf.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// Detail records are copied from grdMain, with grdPrint and 2 passed to the same utility.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 2);
        }

        /// <summary>
        /// A selection sets both the name and the ID. A cancelled or failed lookup clears both, so
        /// the department, centre, customer and unit buttons below behave the same way.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Employee_View oView = new DAL.ClsIF_Employee_View();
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

        /// <summary>
        /// An emptied box resets Tag to "0", so save sees no employee. Typed text that is not empty
        /// leaves Tag unchanged, and the earlier ID stays.
        /// </summary>
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHEmpID.Text.Trim() == "")
            {
                this.txtHEmpID.Tag = "0";
            }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Department_View oView = new DAL.ClsIF_Department_View();
            if (oView.RefreshView())
            {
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

        private void cmdHCenterID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_WorkCenter_View oView = new DAL.ClsGy_WorkCenter_View();
            if (oView.RefreshView())
            {
                this.txtHCenterID.Text = oView.oModel.HName;
                this.txtHCenterID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHCenterID.Text = "";
                this.txtHCenterID.Tag = "0";
            }
        }

        private void txtHCenterID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHCenterID.Text.Trim() == "")
            {
                this.txtHCenterID.Tag = "0";
            }
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Customer_View oView = new DAL.ClsIF_Customer_View();
            if (oView.RefreshView())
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
            if (this.txtHCusID.Text.Trim() == "")
            {
                this.txtHCusID.Tag = "0";
            }
        }

        /// <summary>
        /// Picks a product, then fills its code, name and model. It also sets a default BOM from
        /// the product and the unit from the product's HUnitID.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Material_View oView = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View oView1 = new DAL.ClsIF_Unit_View();

            DAL.ClsGy_ICBomBill_K3 oBOM = new DAL.ClsGy_ICBomBill_K3();
            long HBomID = 0;
            string HBomNumber = "";

            if (oView.RefreshView())
            {
                // Tag is set before the detail lookup, so Tag already holds the new ID even if
                // GetInfoByID then fails and the text boxes are cleared.
                this.txtHMaterID.Tag = oView.omodel.HItemID.ToString();
                if (oView.GetInfoByID(oView.omodel.HItemID))
                {
                    this.txtHMaterID.Text = oView.omodel.HNumber;
                    this.txtHMaterName.Text = oView.omodel.HName;
                    this.txtHMaterModel.Text = oView.omodel.HModel;

                    if (oBOM.Get_BOMIDByMaterID(oView.omodel.HItemID, ref HBomID, ref HBomNumber))
                    {
                        txtHBomID.Tag = HBomID.ToString();
                        txtHBomID.Text = HBomNumber;
                    }
                    else
                    {
                        txtHBomID.Tag = "0";
                        txtHBomID.Text = "";
                    }

                    // When the unit is not found only its text is cleared. txtHUnitID_TextChanged
                    // then resets its Tag to "0".
                    if (oView1.GetInfoByID(oView.omodel.HUnitID))
                    {
                        this.txtHUnitID.Tag = oView1.omodel.HItemID.ToString();
                        this.txtHUnitID.Text = oView1.omodel.HName;
                    }
                    else
                    {
                        this.txtHUnitID.Text = "";
                    }
                }
                else
                {
                    this.txtHMaterID.Text = "";
                    this.txtHMaterName.Text = "";
                    this.txtHMaterModel.Text = "";
                    this.txtHUnitID.Text = "";
                }
            }
            else
            {
                // Clearing the code text fires txtHMaterID_TextChanged, which resets the product
                // Tag. That handler runs only if the text actually changes.
                this.txtHMaterID.Text = "";
                this.txtHMaterName.Text = "";
                this.txtHMaterModel.Text = "";
            }
        }

        /// <summary>
        /// An emptied product code also clears the name and model, since both only describe the
        /// chosen product.
        /// </summary>
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHMaterID.Text.Trim() == "")
            {
                this.txtHMaterID.Tag = "0";
                this.txtHMaterName.Text = "";
                this.txtHMaterModel.Text = "";
            }
        }

        /// <summary>
        /// Unlike cmdHMaterID_Click, this sets the unit alone and leaves the product and BOM as
        /// they are.
        /// </summary>
        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Unit_View oView = new DAL.ClsIF_Unit_View();
            if (oView.RefreshView())
            {
                this.txtHUnitID.Text = oView.oModel.HName;
                this.txtHUnitID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHUnitID.Text = "";
                this.txtHUnitID.Tag = "0";
            }
        }

        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHUnitID.Text.Trim() == "")
            {
                this.txtHUnitID.Tag = "0";
            }
        }

        private void cmdHRoutingInterID_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The routing Tag is what Sub_SaveBill sends as HRoutingInterID. An empty box therefore
        /// saves 0.
        /// </summary>
        private void txtHRoutingInterID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHRoutingInterID.Text.Trim() == "")
            {
                this.txtHRoutingInterID.Tag = "0";
            }
        }

        private void cmdHBomID_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With the text emptied, Tag "0" makes Sub_AllowSave stop at the BOM check.
        /// </summary>
        private void txtHBomID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHBomID.Text.Trim() == "")
            {
                this.txtHBomID.Tag = "0";
            }
        }

        private void txtHMainBomID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHMainBomID.Text.Trim() == "")
            {
                this.txtHMainBomID.Tag = "0";
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
        }     

        private void cmdHMainBomID_Click(object sender, EventArgs e)
        {
        }
    }
}
