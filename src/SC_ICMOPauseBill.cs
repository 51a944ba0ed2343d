/*
 * Edits and browses one task pause record at a time. The header controls in gbUp are filled from
 * and saved to DAL bill objects: BillOld is the record on screen and BillNew is rebuilt from the
 * controls on each save. The caller sets BillStatus and BillOld before showing the form, and
 * timer1_Tick then shows that bill or opens a blank one. Each toolbar button routes to a Sub_*
 * method, which calls the DAL and, on success, updates the audit labels and calls Sub_OperStatus,
 * which enables buttons from BillStatus and those label texts. BillChange is set after each
 * successful change, and grdMain is driven through the shared oSumGrid helper.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BLL;
using DAL;
using DBUtility;
using Model;
using grproLib;
using Pub_Class;

namespace WorkM
{
    public partial class Sc_ICMOPauseBill : Form
    {
        /// <summary>
        /// Only builds the controls; no bill is loaded here, because loading is deferred to the
        /// first timer tick.
        /// </summary>
        public Sc_ICMOPauseBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Blanks every input inside gbUp through the shared helper. The audit labels live in
        /// panel2, outside gbUp, so they are reset one by one here.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // The current user is shown as maker so a new bill displays who creates it;
            // Sub_ShowBill later overwrites this with the stored maker.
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
            // Rebuilds the grid columns on every clear, so grdMain has its nine columns again
            // after each add or show.
            initGrid();
         }
        /// <summary>
        /// Reloads BillOld from the database by its HInterID before testing, so the check state
        /// comes from stored data rather than from the screen. A checked bill (non-empty HChecker)
        /// is refused and the form stays in its current status.
        /// </summary>
        private void Sub_EditBill()
        {
            string sError = "";
            // If the reload fails, only a message is shown and the status is left unchanged.
            if (!(BillOld.ShowBill(BillOld.omodel .HInterID , ref sError)))
            { MessageBox.Show("此单据有错误！", "提示"); return; }

            if (BillOld.omodel.HChecker  != "") { MessageBox.Show ("此单据已经被审核，不允许修改"  , "提示"); return ; }

           // Switching to Edit makes Sub_OperStatus unlock gbUp and enable save and abandon, while
           // navigation stays locked until the bill is saved or abandoned.
           BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // The updater label only shows the current user here; Sub_SaveBill does not copy it
            // into BillNew.
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number is locked while editing, so the number checked in Sub_AllowSave is
            // the one that was loaded.
            this.txtHBillNo.Enabled = false;
        }
        /// <summary>
        /// Reloads the bill and refuses if it is checked. After confirmation it deletes the bill
        /// and then moves the screen to a neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sError = "";
            if (!(BillOld.ShowBill(BillOld.omodel .HInterID , ref sError)))
            { MessageBox.Show("此单据有错误！", "提示"); return; }

            if (BillOld.omodel.HChecker  != "") { MessageBox.Show("此单据已经被审核，不允许审核", "提示"); return; }


            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The DAL writes its failure reason into the shared ClsPub.sExeReturnInfo, which
                // the message then shows.
                if (!(BillOld.DeleteBill(BillOld.omodel .HInterID , ref ClsPub.sExeReturnInfo)))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示"); return;
                }

                MessageBox.Show("删除成功", "提示");
                // BillOld is replaced before navigating, so the deleted bill's data is no longer
                // held; the ID tests below read whatever the navigation calls leave in this new
                // object.
                BillOld = new DAL.ClsSc_ICMOPauseBill();
                // txtHBillNo still holds the deleted bill's number, so the search starts from
                // where that bill was. Deleting a middle bill shows the next one; deleting the
                // last falls back to Sub_Prev; deleting the only bill leaves both IDs at zero, and
                // the form is cleared.
                Sub_Next();
                //当取下一个单据为空时,再取前一个单据
                if (BillOld.omodel .HInterID  == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel .HInterID  == 0)
                {
                    Sub_ClearBill();
                }
                // Whichever branch ran above, the form ends in Browse with buttons refreshed.
                BillStatus = ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }

        #region "表体按钮"

        /// <summary>
        /// Stores grdMain's current column layout under the form's name; mrlk restores the default
        /// layout from the same key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Adds a row through oSumGrid, which holds grdMain and grdSum after Load wires them in.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        /// <summary>
        /// Deletes the current row through the same helper.
        /// </summary>
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Resets grdMain to the helper's default column layout for this form name.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        #endregion "表体按钮"


        #region "表格事件"
        /// <summary>
        /// Passes the cell-leave event to the sum-grid helper.
        /// </summary>
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// Does nothing outside Add and Edit, because grdStatus is false in Browse. Otherwise it
        /// realigns the sum grid and runs the row check on the cell the helper last left.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row)) ;
        }
        #endregion

        /// <summary>
        /// Only acts in Add or Edit and only after the user confirms. It goes back to the first
        /// stored bill through Sub_First, which also sets Browse, or opens a blank new bill when
        /// none exists.
        /// </summary>
        private void Sub_AbandonBill()
        {//放弃当前单据编辑及增加
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        /// <summary>
        /// Draws a gray one-pixel underline under each of the ten audit labels, from the label's
        /// left edge to its right edge at its bottom. For example, txtHMaker at (71,13) with size
        /// 98x15 gets a line from (71,28) to (169,28).
        /// </summary>
        private void Sc_ICMOPauseBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws on panel2's own surface rather than on e.Graphics, so the label Locations,
            // which are relative to panel2, can be used directly as coordinates.
            System.Drawing.Graphics g = panel2.CreateGraphics();
            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Gray);
            p.Width = 1;
            g.DrawLine(p, new System.Drawing.Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new System.Drawing.Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            g.DrawLine(p, new System.Drawing.Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new System.Drawing.Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            g.DrawLine(p, new System.Drawing.Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new System.Drawing.Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            g.DrawLine(p, new System.Drawing.Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new System.Drawing.Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            g.DrawLine(p, new System.Drawing.Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new System.Drawing.Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            g.DrawLine(p, new System.Drawing.Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new System.Drawing.Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            g.DrawLine(p, new System.Drawing.Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new System.Drawing.Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            g.DrawLine(p, new System.Drawing.Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new System.Drawing.Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            g.DrawLine(p, new System.Drawing.Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new System.Drawing.Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            g.DrawLine(p, new System.Drawing.Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new System.Drawing.Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }

        /// <summary>
        /// Has no body; timer1_Tick calls it before the bill is shown.
        /// </summary>
        private void Sub_ControlLocation()
        {
        }
        /// <summary>
        /// Only prepares the screen: the date defaults to today and the grids are attached to
        /// oSumGrid. The bill itself is loaded by the first timer tick.
        /// </summary>
        private void Sc_ICMOPauseBill_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = DateTime.Today;
            // Tells the helper which column holds the row number (column 1), so it can renumber
            // rows.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Starts from a fresh BillOld and asks for the first stored bill. If one exists it is
        /// shown; otherwise a blank new bill is opened, so the form does not end up in Browse with
        /// nothing loaded.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ICMOPauseBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
                return;
            }

            Sub_AddBill();
        }

        /// <summary>
        /// Uses the number currently in txtHBillNo as the anchor. When no earlier bill exists, the
        /// screen and buttons stay as they were even though BillStatus now reads Browse.
        /// </summary>
        private void Sub_Prev()
        { //取前一个单据
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();
        }

        private void Sub_Next()
        { //取后一个单据
            // Same as Sub_Prev, searching forward from the number in txtHBillNo.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();
        }

        /// <summary>
        /// Like Sub_First, but with no fallback: if there is no bill, nothing is shown and no new
        /// bill is started.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ICMOPauseBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
        }

        /// <summary>
        /// On success it shows the current user and the check date now held by BillOld.omodel. The
        /// labels must be set before Sub_OperStatus, because that method picks the check branch
        /// from txtHChecker's text.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (BillOld.CheckBill(BillOld.omodel .HInterID , ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel .HCheckDate;
                Sub_OperStatus();
            }
            else
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        /// <summary>
        /// Clearing the checker labels before Sub_OperStatus puts the buttons back into the
        /// unchecked branch, so edit, delete and check become available again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (BillOld.AbandonCheck(BillOld.omodel .HInterID , ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        /// <summary>
        /// Filling txtHCloseMan makes Sub_OperStatus take the closed branch, where only restore,
        /// void and navigation remain.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(BillOld.omodel .HInterID , ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel .HCloseDate;
                Sub_OperStatus();
            }
            else
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        /// <summary>
        /// Clearing the close labels returns the bill to the checked-but-open branch, as long as
        /// the checker label is still filled.
        /// </summary>
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(BillOld.omodel .HInterID , ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        /// <summary>
        /// A non-empty txtHDeleteMan makes Sub_OperStatus apply the void override after the check
        /// branch.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel .HInterID , ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel .HDeleteDate;
                Sub_OperStatus();
            }
            else
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        /// <summary>
        /// Clearing the void labels removes the override; the buttons then follow the check and
        /// close state alone.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(BillOld.omodel .HInterID , ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        private void xz_Click(object sender, EventArgs e)
        {
            // Opens a new blank bill, discarding whatever the header shows.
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
            // The return value of Sub_SaveBill is not used here; messages are shown inside it.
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
            // The four navigation buttons (first, previous, next, last) are only enabled in
            // Browse, so these handlers do not run during Add or Edit.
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
            // Closing raises FormClosing, which stores the grid layout.
            Close();
        }

        private void Sc_ICMOPauseBill_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// gbUp contains every header input, so this one flag locks or unlocks the whole header at
        /// once; the grid's back colour shows which mode is active.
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

        /// <summary>
        /// The current header values are kept as the new bill's content. Only the number and the
        /// audit fields are reset. Because the status becomes Add, saving adds a new bill instead
        /// of changing the source bill.
        /// </summary>
        private void Sub_CopyBill()
        {
            // Sub_OperStatus runs first because Add status enables gbUp; a control inside a
            // disabled group cannot take the focus given at the end.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // A fresh number is generated for BillNew's bill type, so the copy does not reuse the
            // shown bill's number.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            // The make date is the server's date rather than the local clock.
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            //单据被审核者
            txtHChecker.Text = "";
            //关闭&取消关闭
            txtHCloseDate.Text = "";
            // The checker label is cleared so Sub_OperStatus treats the copy as unchecked once it
            // is saved.
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            //作废&取消作废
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
        /// This runs once after the form loads: the timer turns itself off on its first tick. The
        /// caller sets BillStatus and BillOld before the form is shown, so Browse status shows that
        /// bill and any other status opens a blank new bill. Because this is deferred, Load only
        /// has to wire up oSumGrid.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
                Sub_ShowBill();
            else
                Sub_AddBill();
            // Realigns the sum grid after the bill or blank bill has built the grid.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// The status is forced to Add before closing. The grid's column layout is then saved under
        /// the form name.
        /// </summary>
        private void Sc_ICMOPauseBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// Both bill objects are replaced, so BillOld's ID no longer points at the previously shown
        /// bill. Sub_OperStatus runs before the clear, so the header is enabled when the number box
        /// takes focus.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsSc_ICMOPauseBill();
            BillOld = new DAL.ClsSc_ICMOPauseBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        /// <summary>
        /// Sets which buttons work for the current BillStatus. In Browse, the check state is tested
        /// first (not checked, then checked but open, then closed). The void state is tested after
        /// that and overrides it: a voided bill allows only "restore to normal" and the navigation
        /// buttons. Add and Edit lock navigation, printing and status actions until the bill is
        /// saved or abandoned.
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
                    fz.Enabled = true;


                    // Decides from the label texts rather than from BillOld, so any caller that
                    // changes the check, close or void state must update these labels before
                    // calling this method.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        //没审核
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        //审
                        pic1.Visible = true;
                        // Loads the stamp picture from the Pic folder under the application path;
                        // the file must exist there, or Image.FromFile throws.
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
                        //关
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }

                    // For example, a checked and voided bill first gets check-reverse and close
                    // enabled by the branch above, and then this branch disables them and replaces
                    // the stamp with the void picture.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else
                    {//作废了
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
                        //作
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse status always locks the header group and switches the grid to the view
                    // colour.
                    Sub_LrtextStatus(false);
                    // With grdStatus false, the grid key, cell-leave and row-change handlers
                    // return at once.
                    grdStatus = false;
                    break;
                // Add allows only save, abandon, add row, delete row and exit, and unlocks the
                // header.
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

                    pic1.Visible = false;
                    pic1.Image = null;

                    break;
                // Enables the same buttons as Add; the two differ only in Sub_SaveBill, which
                // calls ModifyBill instead of AddBill in Edit.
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

                    //编辑
                    pic1.Visible = false;
                    pic1.Image = null;

                    break;
            }
        }
        //单据内容显示
        public void Sub_ShowBill()
        {
            // Resource and employee views translate stored IDs into names: the name goes into Text
            // and the numeric ID into Tag, which is what Sub_SaveBill reads back.
            DAL.ClsGy_Source_View Source_View = new ClsGy_Source_View();
            DAL.ClsK3_Employee_View Employee_View = new DAL.ClsK3_Employee_View();


            // On a failed load nothing is cleared, so the previous bill's content stays on screen.
            if (!(BillOld.ShowBill(BillOld.omodel .HInterID , ref ClsPub.sExeReturnInfo)))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing only after a successful load removes values left from the previous bill and
            // rebuilds the grid.
            Sub_ClearBill();

            // When the lookup fails the text is blanked, and txtHSourceID_TextChanged resets Tag
            // to "0".
            if (Source_View.GetInfoByID(BillOld.omodel.HSourceID))
            {
                txtHSourceID.Text = Source_View.omodel.HName;
                txtHSourceID.Tag = Source_View.omodel.HItemID.ToString();
            }
            else
            {
                txtHSourceID.Text = "";
            }


            // Same lookup for the employee; a failed lookup blanks the name, and its TextChanged
            // handler resets Tag and the worker number.
            if (Employee_View.GetInfoByID(BillOld.omodel.HWorkerID))
            {
                txtHWorkerID.Text = Employee_View.omodel.HName;
                txtHWorkerID.Tag = Employee_View.omodel.HItemID.ToString();
            }
            else
            {
                txtHWorkerID.Text = "";
            }

            // The stored dates go straight into the pickers, so they must fall within the pickers'
            // allowed range, or setting Value throws.
            dtpHDate.Value = BillOld.omodel.HDate;
            dtpHBeginDate.Value = BillOld.omodel.HBeginDate;
            dtpHEndDate.Value = BillOld.omodel.HEndDate;
            
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            // Numeric IDs are shown as text here; Sub_SaveBill parses them back with
            // ClsPub.isLong.
            txtHICMOInterID.Text = BillOld.omodel.HICMOInterID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            txtHSplitNO.Text = BillOld.omodel.HSplitNO;



            txtHWorkerNumber.Text = BillOld.omodel.HWorkerNumber;
            txtHPauseReason.Text = BillOld.omodel.HPauseReason;
            txtHReasonID.Text = BillOld.omodel.HReasonID.ToString();
            txtHSourceInterID.Text = BillOld.omodel.HSourceInterID.ToString();
            txtHSourceEntryID.Text = BillOld.omodel.HSourceEntryID.ToString();
            txtHSourceBillNo.Text = BillOld.omodel.HSourceBillNo;
            cmbHSourceBillType.Text = BillOld.omodel.HSourceBillType;

            txtHRelationInterID.Text = BillOld.omodel.HRelationInterID.ToString();
            txtHRelationEntryID.Text = BillOld.omodel.HRelationEntryID.ToString();
            txtHRelationBillNo.Text = BillOld.omodel.HRelationBillNo;

            txtHRemark.Text = BillOld.omodel.HRemark;
            //单据制作者
            txtHMaker.Text = BillOld.omodel.HMaker;
            txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            //单据被审核者
            txtHChecker.Text = BillOld.omodel.HChecker;
            txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            //关闭&取消关闭
            txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            txtHCloseDate.Text = BillOld.omodel.HCloseDate;

            //作废&取消作废
            txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;


            txtHUpDater.Text = BillOld.omodel.HUpDater;
            txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);    
            Sub_OperStatus();
        }
        /// <summary>
        /// The only save rule is a duplicate bill number test. It receives the trimmed number, the
        /// current status and BillOld's ID.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Builds a new BillNew from the header controls, then adds or modifies depending on
        /// BillStatus. A new bill is reloaded and shown after saving; an edited bill stays on
        /// screen as typed.
        /// </summary>
        private bool Sub_SaveBill()
        {
            Model.ClsSc_ICMOPauseBillSub oBillItem = new Model.ClsSc_ICMOPauseBillSub();
            // BillNew is rebuilt on each save, so no value from an earlier save attempt carries
            // over.
            BillNew = new DAL.ClsSc_ICMOPauseBill();
            // Moves focus away from the control being edited before the values are read.
            this.lblCaption.Focus();
            if (!(Sub_AllowSave())) return false;
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                // In Edit, the stored ID is carried over so ModifyBill updates the loaded bill; in
                // Add the new object's own ID is used.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            // Year and period come from the bill date: a bill dated in month 7 gets HPeriod 7 and
            // HYear equal to that date's year.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = this.txtHRemark.Text;
            BillNew.omodel.HBeginDate = dtpHBeginDate.Value;
            BillNew.omodel.HEndDate = dtpHEndDate.Value;
            BillNew.omodel.HICMOInterID = ClsPub.isLong(this.txtHICMOInterID.Text);
            BillNew.omodel.HICMOBillNo = this.txtHICMOBillNo.Text.Trim();
            BillNew.omodel.HSplitNO = this.txtHSplitNO.Text.Trim();
            // The resource and worker IDs come from the Tags, which the lookups and Sub_ShowBill
            // set and the TextChanged handlers reset to "0" when the text is cleared.
            BillNew.omodel.HSourceID = ClsPub.isLong(this.txtHSourceID.Tag);
            BillNew.omodel.HWorkerID = ClsPub.isLong(this.txtHWorkerID.Tag);
            BillNew.omodel.HWorkerNumber = this.txtHWorkerNumber.Text.Trim();
            BillNew.omodel.HPauseReason = this.txtHPauseReason.Text.Trim();
            BillNew.omodel.HReasonID = ClsPub.isLong(this.txtHReasonID.Text);
            BillNew.omodel.HSourceInterID = ClsPub.isLong(this.txtHSourceInterID.Text);
            BillNew.omodel.HSourceEntryID = ClsPub.isLong(this.txtHSourceEntryID.Text);
            BillNew.omodel.HSourceBillNo = this.txtHSourceBillNo.Text.Trim();
            BillNew.omodel.HSourceBillType = this.cmbHSourceBillType.Text.Trim();
            BillNew.omodel.HRelationInterID = ClsPub.isLong(this.txtHRelationInterID.Text);
            BillNew.omodel.HRelationEntryID = ClsPub.isLong(this.txtHRelationEntryID.Text);
            BillNew.omodel.HRelationBillNo = this.txtHRelationBillNo.Text.Trim();

            bool bState;
            // Add inserts a new record; any other status modifies the record with the carried-over
            // ID.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
                bState = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            else
                bState = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            if (bState)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    // Uses the ID that AddBill set on BillNew, so the saved bill is read back and
                    // shown in Browse status.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    // In Edit the status returns to Browse without reloading, so the screen keeps
                    // the values just saved.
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
        /// <summary>
        /// Sets nine columns, indexed by the constants HTagCol (0) through HRelationMoneyCol (8),
        /// then applies the stored layout for this form before the custom headers.
        /// </summary>
        private void initGrid()
        {
            this.grdMain.ColumnCount = 9;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            //自定义部分设置.

            this.grdMain.Columns[HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[HRemarkCol].HeaderText = "备注";
            this.grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            this.grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            this.grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            this.grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            this.grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";

            // HTagCol holds the "*" changed-row marker set by CheckGridCell, and it is hidden.
            this.grdMain.Columns[HTagCol].Visible = false;
            // Passes the remark and quantity column indexes, as strings, to the helper along with
            // oSumGrid.
            Xt_BaseBillFun.initGridLast(HRemarkCol.ToString(), HRelationQtyCol.ToString(), this.oSumGrid);
        }

        /// <summary>
        /// Has no body; CellEndEdit calls it with the edited row.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
        }
        /// <summary>
        /// Returns false for the row-number column, which needs no check. For any other column it
        /// marks the row with "*" in the hidden tag column, clears the helper's EditStatus and
        /// returns true.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int Row = oCell.Row;
            int Col = oCell.Col;
            if (Col == HSnoCol)
                //序号不需验证
                return false;
            grdMain.Rows[Row].Cells[HTagCol].Value = "*";
            this.oSumGrid.EditStatus = false;
            return true;
        }
        private bool IsNullRow(int Row)
        {
            // Delegates to the shared helper, passing the remark column and grdMain.
            return Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }
        /// <summary>
        /// Walks every column of the row, filling a Cell with the row and column index, and returns
        /// true for any row.
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            for (int j = 0; j < grdMain.ColumnCount; j++)
            {
                oCell.Row = Row;
                oCell.Col = j;
            }
            return true;
        }
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Keys are ignored outside Add and Edit; otherwise the helper's EditStatus is set
            // before the key is examined.
            if (!grdStatus) return;
            this.oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // F6 and F7 are recognised, but neither case does anything further.
                case (int)Keys.F6: //F6
                    break;
                case (int)Keys.F7: //F7
                    break;
            }

        }
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Returns early when no source bill type is chosen; otherwise nothing more happens.
            if (cmbHSourceBillType.Text.Trim() == "") { return; }
        }

        /// <summary>
        /// Has no body.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled whenever Xt_BaseBillFun.AllowEdit returns true for the current
            // column, given grdStatus and oSumGrid.
            int i = this.grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, i))
                e.Cancel = true;
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Realigns the sum grid after an edit, then runs the row hook for the edited row.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // DataGridView reuses its editing text box, so the KeyDown handler is detached here;
            // otherwise each later EditingControlShowing would attach another copy and a key press
            // would be handled several times.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row)) ;
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            // Only text-box editors are hooked, and the control is kept in EditingControl so
            // CellEndEdit can detach the same handler.
            if (grdMain.CurrentCell != null &&
                e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)(e.Control);
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key code with the current row and column to Sub_GridKey.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            // Realigns the sum grid so its columns stay under grdMain's after the row-header width
            // changes.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // After a scroll, realigns the sum grid and shows the current row again.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void yl_Click(object sender, EventArgs e)
        {
            // The template chooser is keyed by ModName and ModCaption. Only when the user confirms
            // is the chosen template loaded and previewed.
            Gy_OpenTmp OpenTmp = new Gy_OpenTmp();
            OpenTmp.sBillName = ModName;
            OpenTmp.sBillModel = ModCaption;
            OpenTmp.ShowDialog();
            if (OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(OpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        /// <summary>
        /// Fills the report's four header fields by name: bill number, date, an internal bill
        /// number taken from the source bill number box, and the header remark. The template must
        /// define these field names.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            // The date is written with DateTime.ToString, so its format follows the current
            // culture and includes the time.
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("内部单据号").AsString = txtHSourceBillNo.Text;
            Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;

        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built each time, so earlier event hooks do not pile up across
            // previews. The template is read from the PrintTmp folder under the application path,
            // with the .grf extension added.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // Supplies detail records from grdMain, using grdPrint and the remark column, as the
            // report asks for them.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HRemarkCol);
        }
        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
            // When RefreshView returns true, the chosen resource's name is shown and its ID stored
            // in Tag. Otherwise the text is cleared, and TextChanged then resets Tag to "0".
            DAL.ClsGy_Source_View oSource_View = new DAL.ClsGy_Source_View();
            oSource_View.WherePart = "";
            if (oSource_View.RefreshView())
            {
                txtHSourceID.Text = oSource_View.oModel.HName;
                txtHSourceID.Tag = oSource_View.oModel.HItemID.ToString();
            }
            else
            {
                txtHSourceID.Text = "";
            }
        }

        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
            // Keeps Tag in step with the text: clearing the resource name resets the ID to "0", so
            // a save writes 0 instead of a stale ID.
            if (txtHSourceID.Text.Trim() == "")
                txtHSourceID.Tag = "0";
        }

        private void cmdHWorkerID_Click(object sender, EventArgs e)
        {
            // Same picker pattern for the employee; a successful pick also fills the worker
            // number, and a failed one clears both name and number.
            DAL.ClsK3_Employee_View oEmployee_View = new DAL.ClsK3_Employee_View();
            oEmployee_View.WherePart = "";
            if (oEmployee_View.RefreshView())
            {
                txtHWorkerID.Text = oEmployee_View.oModel.HName;
                txtHWorkerID.Tag = oEmployee_View.oModel.HItemID.ToString();
                txtHWorkerNumber.Text = oEmployee_View.oModel.HNumber;
 
            }
            else
            {
                txtHWorkerID.Text = "";
                txtHWorkerNumber.Text = "";

            }
        }

        private void txtHWorkerID_TextChanged(object sender, EventArgs e)
        {
            // Clearing the employee name resets the ID to "0" and blanks the worker number, so all
            // three fields stay consistent.
            if (txtHWorkerID.Text.Trim() == "")
            {
                txtHWorkerID.Tag = "0";
                txtHWorkerNumber.Text = "";
            }
        }
         
    }
}
