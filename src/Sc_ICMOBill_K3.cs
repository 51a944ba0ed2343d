/*
 * Edits one production task bill at a time (ModCaption) and keeps the window's state in
 * BillStatus: Browse locks the header group, while Add and Edit unlock it. BillOld holds the bill
 * on screen, found by omodel.HInterID. The navigation methods load it, and Sub_ShowBill reads it
 * again and fills every control. Saving builds BillNew from the controls, and only a new bill is
 * written. Sub_OperStatus turns BillStatus and the checker, closer and deleter labels into toolbar
 * and stamp state, so any change to those labels must come before it is called. Each lookup box
 * keeps a name or code in Text and the chosen ID in Tag, and a Tag of "0" means nothing is chosen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using System.Data.SqlClient;
using Pub_Class;
using grproLib;
using DAL;

 namespace WorkM
{
    public partial class Sc_ICMOBill_K3 : Form
    {
        /// <summary>
        /// Column indices in grdMain. initGrid sets ColumnCount to 9, so these cover indices 0 to
        /// 8.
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
        /// Passed as text both to the bill-number procedure and, as sBillName, to the
        /// print-template dialog.
        /// </summary>
        public string ModName = "85";
        public string ModCaption = "生产任务单";

        /// <summary>
        /// Set to true after a successful check, uncheck, close, restore, cancel, restore from
        /// cancel or save, and after any delete attempt, whether it succeeds or fails.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Starts at the enum's default value. timer1_Tick shows BillOld only when this is Browse
        /// at the first tick; any other value starts a new bill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus = new ClsPub.Enum_BillStatus();
        /// <summary>
        /// Filled from the controls by Sub_SaveBill, which replaces it with a fresh object on every
        /// save.
        /// </summary>
        public DAL.ClsSc_ICMOBill_K3 BillNew = new ClsSc_ICMOBill_K3();
        /// <summary>
        /// The bill on screen. Every action (check, close, delete and so on) passes its
        /// omodel.HInterID.
        /// </summary>
        public DAL.ClsSc_ICMOBill_K3 BillOld = new ClsSc_ICMOBill_K3();
        public long KeyID = new long();
        /// <summary>
        /// True only in Add and Edit. While it is false, key handling and the cell-leave sum
        /// refresh in grdMain do nothing.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// Linked to grdMain and grdSum in the Load handler, with HSnoCol as its sequence column.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// The text editor of the cell being edited. It is kept from EditingControlShowing until
        /// CellEndEdit so that the same KeyDown handler can be removed again.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Created anew by Sub_SetReport for each preview; the two report callbacks read it.
        /// </summary>
        private GridppReport Report;

        public Sc_ICMOBill_K3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties the header group through the shared helper, puts the current user in the maker
        /// label, blanks every other audit label and rebuilds the grid columns. Sub_AddBill and
        /// Sub_ShowBill both call it before filling the form, and so does a delete that leaves no
        /// bill to show.
        /// </summary>
        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);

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
            initGrid();
        }

        /// <summary>
        /// Reads the bill again before editing. If that fails, the status stays as it was and
        /// nothing is unlocked.
        /// </summary>
        private void Sub_EditBill() { 
            string sRet = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sRet))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // The bill number cannot be changed while editing; Sub_AddBill and Sub_CopyBill enable
            // the box again.
            txtHBillNo.Enabled = false;
        }

        private void Sub_DeleteBill()
        {
            string sRet = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sRet))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A bill with any checker name is refused before the confirmation is asked.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // BillChange becomes true on both outcomes, so a caller reading it sees that a
                // delete was tried.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;

                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // The code treats an HInterID of 0 as no bill loaded; the next two checks
                    // depend on that.
                    BillOld = new ClsSc_ICMOBill_K3();

                    // Looks for a bill after the deleted one's number, which is still in
                    // txtHBillNo. If there is none, it looks for one before it. If that also finds
                    // none, the form is cleared. Either way the form ends in Browse.
                    Sub_Next();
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
            }
        }

        /// <summary>
        /// Saves grdMain's column widths under the form's Name; mrlk_Click and FormClosing use the
        /// same key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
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

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus) return;
            {
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        /// <summary>
        /// Acts only in Add or Edit. Confirming reloads the first bill, which overwrites everything
        /// typed. If there is no bill at all, Sub_First starts a new one.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// Underlines each audit label in panel2 with a 1-pixel gray line drawn along its bottom
        /// edge. The Graphics is taken from panel2 on every paint of the form.
        /// </summary>
        private void Sc_ICMOBill_K3_Paint(object sender, PaintEventArgs e)
        {
            Graphics g;
            g = this.panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;

            // Example: txtHMaker sits at (71,13) with size 98x15, so its line runs from (71,28) to
            // (169,28).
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
        /// Only sets up the date, the sum-grid links and the caption. The first bill is shown or
        /// started later, in timer1_Tick.
        /// </summary>
        private void Sc_ICMOBill_K3_Load(object sender, EventArgs e)
        {
            this.dtpHDate.Value = DateTime.Today;


            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Starts from a fresh bill object. If no first bill exists, it starts a new bill instead
        /// of leaving the form empty.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_ICMOBill_K3();
            if (!BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_AddBill();
                return;
            }
            Sub_ShowBill();
        }

        /// <summary>
        /// Looks for the bill before the number now in txtHBillNo. BillStatus becomes Browse before
        /// the lookup; when no bill is found, nothing on screen changes.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (!BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                return;
            }
            Sub_ShowBill();
        }

        /// <summary>
        /// Same as Sub_Prev, but looks for the bill after the current number.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (!BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                return;

            }
            Sub_ShowBill();
        }

        /// <summary>
        /// Starts from a fresh bill object. If no last bill is found, the function returns without
        /// redrawing.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_ICMOBill_K3();
            if (!BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                return;
            }
            Sub_ShowBill();
        }

        /// <summary>
        /// On success, the checker label gets the current user and the date comes from BillOld's
        /// model. These are set before Sub_OperStatus because that method reads the label to pick
        /// the buttons and the stamp.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                // With a checker set and no closer, Sub_OperStatus shows the checked stamp and
                // enables uncheck and close.
                Sub_OperStatus();
                return;
            }
            MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return;
        }

        /// <summary>
        /// Clearing both labels sends Sub_OperStatus back to the unchecked branch, where edit,
        /// delete and check are enabled again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
                return;
            }
            MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return;
        }

        /// <summary>
        /// Filling the closer label moves Sub_OperStatus into its closed branch, where only restore
        /// stays enabled among those actions.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
                return;
            }
            MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return;
        }

        /// <summary>
        /// Clearing the closer labels returns the bill to the checked-but-open state in
        /// Sub_OperStatus.
        /// </summary>
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
                return;
            }
            MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return;
        }

        /// <summary>
        /// A deleter name makes Sub_OperStatus disable nearly every action and show the deleted
        /// stamp, whatever the check or close state.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
                return;
            }
            MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return;
        }

        /// <summary>
        /// Clearing the deleter labels removes that override, so the check and close labels decide
        /// the buttons again.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
                return;
            }
            MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return;
        }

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
        /// Closing raises FormClosing, which saves the grid column widths.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Sc_ICMOBill_K3_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Locks or unlocks the whole header group at once and colours grdMain with the shared edit
        /// or view colour.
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
        /// Unlike Sub_AddBill, this does not clear the header, so the shown bill's values stay and
        /// are saved as a new bill. Only the number and the audit labels are replaced.
        /// </summary>
        private void Sub_CopyBill()
        {
            SQLHelper.ClsCNK3 clscn = new SQLHelper.ClsCNK3();

            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // The new number is the first cell of the first row the procedure returns.
            DataSet ds = clscn.RunProcReturn("exec HX_GetICBillNo 1," + ModName.ToString(), "t_billcodeby");
            txtHBillNo.Text = ds.Tables[0].Rows[0][0].ToString().Trim();
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            // The make date comes from the server through ClsPub.GetServerDate rather than from
            // the local clock.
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
        /// The timer is enabled in the designer and switches itself off here, so this body runs
        /// once, after Load, when the caller has had the chance to set BillStatus and BillOld.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();

            // Browse shows the bill whose HInterID is already in BillOld; any other status starts
            // a new bill with a fresh number.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Column widths are saved on every close, just as with the save-widths button.
        /// </summary>
        private void Sc_ICMOBill_K3_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Both bill objects are replaced, so BillOld.omodel.HInterID no longer points at the
        /// previously shown bill. Sub_OperStatus runs before Sub_ClearBill, and the Add state does
        /// not read the audit labels, so that order is harmless.
        /// </summary>
        private void Sub_AddBill()
        {
            SQLHelper.ClsCNK3 clscn = new SQLHelper.ClsCNK3();

            BillNew = new ClsSc_ICMOBill_K3();
            BillOld = new ClsSc_ICMOBill_K3();

            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // If the procedure returns no row, Rows[0] throws and the number box is left as
            // Sub_ClearBill made it.
            DataSet ds = clscn.RunProcReturn("exec HX_GetICBillNo 1," + ModName.ToString(), "t_billcodeby");
            txtHBillNo.Text = ds.Tables[0].Rows[0][0].ToString().Trim();
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// Browse first sets a common baseline of buttons. It then narrows them by the checker and
        /// closer labels, and after that the deleter label overrides everything. Add and Edit set
        /// identical states.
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

                    // A bill with no checker goes here even if it has a closer name, because only
                    // the checker label is tested first.
                    if (txtHChecker.Text.Trim() == "")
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
                    else
                    {
                        // Image.FromFile throws if the stamp picture is missing under AppPath/Pic.
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            gb.Enabled = true;
                            hf.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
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
                    }
                    // Runs after the check and close branches, so for a deleted bill it disables
                    // what they enabled and replaces their stamp.
                    if (txtHDeleteMan.Text.Trim() == "")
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
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
               
                    // In Browse, the header is locked and grid editing is gated off.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;

                // The navigation, check, close, delete and copy actions are all disabled until the
                // bill is saved or abandoned; only exit stays enabled alongside save, abandon and
                // the row buttons.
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
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }

        /// <summary>
        /// The form is cleared only after the bill has been read, so a failed read leaves the old
        /// values in place. The audit labels are filled before Sub_OperStatus, which reads them.
        /// </summary>
        public void Sub_ShowBill()
        {
            DAL.ClsGy_ICBomBill_K3 oBom = new ClsGy_ICBomBill_K3();
            DAL.ClsK3_Material_View oMater = new ClsK3_Material_View();
            string sRet = "";

            // The bill is read again by its inter ID. If it can no longer be read, the form keeps
            // what it shows.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sRet))
            {
                MessageBox.Show(sRet, "提示");
                return;
            }
            Sub_ClearBill();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
            dtpHBeginDate.Value = BillOld.omodel.HBeginDate;
            dtpHEndDate.Value = BillOld.omodel.HEndDate;

            // Each base record shows its name, with its ID in Tag. One that is not found leaves
            // the box as Sub_ClearBill left it.
            Sub_ShowBase(txtHEmpID, new ClsK3_Employee_View(), BillOld.omodel.HEmpID);
            Sub_ShowBase(txtHDeptID, new ClsK3_Department_View(), BillOld.omodel.HDeptID);
            Sub_ShowBase(txtHCenterID, new ClsGy_WorkCenter_View(), BillOld.omodel.HCenterID);
            Sub_ShowBase(txtHCusID, new ClsK3_Customer_View(), BillOld.omodel.HCusID);
            Sub_ShowBase(txtHUnitID, new ClsK3_Unit_View(), BillOld.omodel.HUnitID);
            // The product box shows the code; name and model sit beside it.
            if (oMater.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = oMater.omodel.HNumber;
                txtHMaterID.Tag = oMater.omodel.HItemID.ToString();
                txtHMaterName.Text = oMater.omodel.HName;
                txtHMaterModel.Text = oMater.omodel.HModel;
            }
            // The BOM box shows the BOM bill's number, with its inter ID in Tag.
            if (oBom.ShowBill(BillOld.omodel.HBomID, ref sRet))
            {
                txtHBomID.Text = oBom.omodel.HBillNo;
                txtHBomID.Tag = oBom.omodel.HInterID.ToString();
            }
            // The routing has no lookup here: its raw ID is both the text and the Tag, and a zero
            // ID leaves the box empty.
            if (BillOld.omodel.HRoutingInterID != 0)
            {
                txtHRoutingInterID.Text = BillOld.omodel.HRoutingInterID.ToString();
                txtHRoutingInterID.Tag = BillOld.omodel.HRoutingInterID.ToString();
            }
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            txtHReadyQty.Text = BillOld.omodel.HReadyQty.ToString();
            txtHLevNum.Text = BillOld.omodel.HLevNum.ToString();
            // The source ID boxes show the sales-order inter and entry IDs. Sub_SaveBill parses
            // them back from the text.
            txtHSourceInterID.Text = BillOld.omodel.HSeOrderInterID.ToString();
            txtHSourceEntryID.Text = BillOld.omodel.HSeOrderEntryID.ToString();
            txtHSeOrderBillNo.Text = BillOld.omodel.HSeOrderBillNo;
            txtHRemark.Text = BillOld.omodel.HRemark;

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

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// A lookup box shows the found row's name with its ID in Tag; a row not found leaves the
        /// box empty.
        /// </summary>
        private void Sub_ShowBase(TextBox txt, DAL.ClsGy_Base_View oView, long lngID)
        {
            // Any view that derives from ClsGy_Base_View can be passed in, which is how
            // Sub_ShowBill reuses this for five kinds of record.
            if (oView.GetInfoByID(lngID))
            {
                txt.Text = oView.omodel.HName;
                txt.Tag = oView.omodel.HItemID.ToString();
            }
        }

        /// <summary>
        /// Checks in order and stops at the first failure. Workshop, product and unit must have a
        /// non-zero Tag, and the planned quantity must not parse to 0. Planner, work centre,
        /// customer, BOM and routing are optional.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("生产车间没有选择！", "提示");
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
            if (ClsPub.isDoule(txtHPlanQty.Text.Trim()) == 0)
            {
                MessageBox.Show("计划数量不能为0！", "提示");
                return false;
            }
            // The duplicate check also receives the status and BillOld's inter ID, along with the
            // trimmed number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }

        private bool Sub_SaveBill()
        {
            BillNew = new ClsSc_ICMOBill_K3();

            // The control being typed in loses focus before any values are read.
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;

            // Year and period come from the bill date; for example, a date in March gives HPeriod
            // 3.
            BillNew.omodel.HYear = dtpHDate.Value.Year;

            BillNew.omodel.HPeriod = dtpHDate.Value.Month;

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();


            #region
           

            BillNew.omodel.HDate = dtpHDate.Value;

            BillNew.omodel.HPlanBeginDate = this.dtpHPlanBeginDate.Value;

            BillNew.omodel.HPlanEndDate = this.dtpHPlanEndDate.Value;

            BillNew.omodel.HBeginDate = this.dtpHBeginDate.Value;

            BillNew.omodel.HEndDate = this.dtpHEndDate.Value;


            // IDs are read from each box's Tag, not its text. The matching number fields are sent
            // empty.
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HEmpNumber = "";
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HDeptNumber = "";
            BillNew.omodel.HCenterID = ClsPub.isLong(txtHCenterID.Tag);
            BillNew.omodel.HCenterNumber = "";
            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HCusNumber = "";
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HMaterNumber = "";
            BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag);
            BillNew.omodel.HUnitNumber = "";
            BillNew.omodel.HBomID = ClsPub.isLong(txtHBomID.Tag);
            BillNew.omodel.HBomNumber = "";
            BillNew.omodel.HRoutingInterID = ClsPub.isLong(txtHRoutingInterID.Tag);
            BillNew.omodel.HPlanQty = ClsPub.isDoule(this.txtHPlanQty.Text);
            BillNew.omodel.HReadyQty = ClsPub.isDoule(this.txtHReadyQty.Text);
            BillNew.omodel.HLevNum = ClsPub.isInt(txtHLevNum.Text);
            BillNew.omodel.HSeOrderInterID = ClsPub.isLong(this.txtHSourceInterID.Text);

            BillNew.omodel.HSeOrderEntryID = ClsPub.isLong(this.txtHSourceEntryID.Text);


            BillNew.omodel.HSeOrderBillNo = txtHSeOrderBillNo.Text.Trim();

            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            
            #endregion


            bool Check;

            // Only Add writes anything. In any other status a notice is shown, Check stays false
            // and the save-failure message follows.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                Check = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                MessageBox.Show("暂时不支持修改功能!请到金蝶中修改单据", "提示");
                Check = false;
            }

            if (Check)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");

                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    // Takes the inter ID from BillNew after AddBill and reloads the saved bill, so
                    // what is shown is what was stored.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else
                {
                    if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                    {
                        BillStatus = ClsPub.Enum_BillStatus.Browse;
                    }
                }
                Sub_OperStatus();
               
                return true;
            }
            MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return false;


        }

        private void initGrid()
        {
            // Sets nine columns before the shared initialiser runs, so that the column constants
            // are valid indices.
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
            // HTagCol holds only the row-changed mark and is kept hidden.
            grdMain.Columns[HTagCol].Visible =false;
            // The column indices are passed as strings.
            Xt_BaseBillFun.initGridLast(HRemarkCol.ToString(), HRelationQtyCol.ToString(), oSumGrid);
        }

        private void RowCount(int sRow, int sTag)
        {
        }

        public bool CheckGridCell(Cell oCell)
        {
            int nRow = oCell.Row;
            int nCol = oCell.Col;
           
            // The sequence column cannot be edited by key handling; every other cell marks its row
            // with "*" in the hidden HTagCol.
            if (nCol == HSnoCol)
            {
                return false;
            }
            grdMain.Rows[nRow].Cells[HTagCol].Value = "*";
            // Resets the flag that Sub_GridKey sets to true when a key is pressed in a cell
            // editor.
            oSumGrid.EditStatus = false;
              
            return true;
        }

        /// <summary>
        /// A row counts as empty by what the shared helper finds in the remark column.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }

        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Col = i;
                oCell.Row = Row;
            }

            return true;
        }

        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Ignores keys in Browse.
            if (!grdStatus) return;
            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            {
                // No column has a handler for F6 or F7 yet.
                case (int)Keys.F6:
                    switch (sCol)//vkF6
                    {

                        default:
                            break;
                    }
                    break;
                case (int)Keys.F7:
                    switch (sCol)
                    {

                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

       

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (cmbSourceBillType.Text.Trim() == "")
            {
            }
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {

        }

        /// <summary>
        /// Editing is cancelled whenever AllowEdit returns true for the current column, given
        /// grdStatus and oSumGrid.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int c = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, c))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            {
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
                RowCount(e.RowIndex, 0);
            }
            if (EditingControl != null)
            {
                // The handler is removed when editing ends, so the next EditingControlShowing adds
                // exactly one handler again.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        /// <summary>
        /// The sum grid is refreshed only in Add and Edit.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus) return;
           
            {
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        /// <summary>
        /// The sum grid is refreshed every time a grdMain column is resized.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid); 
        }

        /// <summary>
        /// Only text-box editors are hooked, so F6 and F7 reach Sub_GridKey only from text cells.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        /// <summary>
        /// Passes the key code and the current row and column to Sub_GridKey.
        /// </summary>
        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Refreshes the sum grid and then has it show the current row.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid); 
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// Previews only when a template is picked and the dialog returns OK. ModName and
        /// ModCaption tell the dialog which templates to offer.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp fOpenTmp = new BLL.Gy_OpenTmp();

            fOpenTmp.sBillName = ModName;
            fOpenTmp.sBillModel = ModCaption;
            fOpenTmp.ShowDialog();
            if (fOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(fOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// Fills the report's header fields from the on-screen boxes. The department and planner
        /// fields get the shown names, and the date uses DateTime.ToString in the current culture.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("内部单据号").AsString = txtHSeOrderBillNo.Text ;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;

        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new GridppReport();
            // Example: the template name A loads AppPath/PrintTmp/A.grf.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// Detail records come from grdMain through grdPrint, with the remark column passed to the
        /// shared filler.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HRemarkCol);
        }

  
        /// <summary>
        /// Opens the employee picker. A pick fills the name and puts the ID in Tag; a cancelled or
        /// failed pick clears both, so Sub_SaveBill sends 0.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Employee_View oView = new ClsK3_Employee_View();

            if (oView.RefreshView())
            {
                txtHEmpID.Text = oView.oModel.HName;
                txtHEmpID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
                txtHEmpID.Tag = "0";
            }
        }

        /// <summary>
        /// Emptying the box by hand resets Tag to "0". Typed text without a pick leaves the earlier
        /// Tag in place.
        /// </summary>
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }

        /// <summary>
        /// The workshop picker follows the employee pattern. Its Tag is required by Sub_AllowSave.
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Department_View oView = new ClsK3_Department_View();

            if (oView.RefreshView())
            {
                txtHDeptID.Text = oView.oModel.HName;
                txtHDeptID.Tag = oView.oModel.HItemID.ToString();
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

        /// <summary>
        /// The work-centre picker follows the same pattern. This field is optional when saving.
        /// </summary>
        private void cmdHCenterID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_WorkCenter_View oView = new ClsGy_WorkCenter_View();

            if (oView.RefreshView())
            {
                txtHCenterID.Text = oView.oModel.HName;
                txtHCenterID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                txtHCenterID.Text = "";
                txtHCenterID.Tag = "0";
            }
        }

        private void txtHCenterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHCenterID.Text.Trim() == "")
            {
                txtHCenterID.Tag = "0";
            }
        }

        /// <summary>
        /// The customer picker follows the same pattern. This field is optional when saving.
        /// </summary>
        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Customer_View oView = new ClsK3_Customer_View();

            if (oView.RefreshView())
            {
                txtHCusID.Text = oView.oModel.HName;
                txtHCusID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                txtHCusID.Text = "";
                txtHCusID.Tag = "0";
            }
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            if (txtHCusID.Text.Trim() == "")
            {
                txtHCusID.Tag = "0";
            }
        }

        /// <summary>
        /// Takes the picked material's ID, reads the material again by that ID to show its code,
        /// name and model, and then fills the unit from the material's own unit ID.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Material_View oView = new ClsK3_Material_View();
            DAL.ClsK3_Unit_View oUnitview = new ClsK3_Unit_View();

            if (oView.RefreshView())
            {
                txtHMaterID.Tag = oView.omodel.HItemID.ToString();
                if (oView.GetInfoByID(oView.omodel.HItemID))
                {
                    txtHMaterID.Text = oView.omodel.HNumber;
                    txtHMaterName.Text = oView.omodel.HName;
                    txtHMaterModel.Text = oView.omodel.HModel;

                    if (oUnitview.GetInfoByID(oView.omodel.HUnitID))
                    {
                        txtHUnitID.Tag = oUnitview.omodel.HItemID.ToString();
                        txtHUnitID.Text = oUnitview.omodel.HName;
                    }
                    else
                    {
                        // Only the text is cleared. Because the text changes,
                        // txtHUnitID_TextChanged resets the Tag to "0" unless the box was already
                        // empty.
                        txtHUnitID.Text = "";
                    }
                }
                else
                {
                    txtHMaterID.Text = "";
                    txtHMaterName.Text = "";
                    txtHMaterModel.Text = "";
                    txtHUnitID.Text = "";
                }
            }
            else
            {
                // Clearing the code box through its TextChanged handler also resets the material
                // Tag to "0", provided the box held text before.
                txtHMaterID.Text = "";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        /// <summary>
        /// Emptying the product code also empties the name and model boxes, which are read-only and
        /// depend on it.
        /// </summary>
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        /// <summary>
        /// A unit picked here can differ from the material's unit filled in by cmdHMaterID_Click;
        /// the later choice wins.
        /// </summary>
        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Unit_View oView = new ClsK3_Unit_View();

            if (oView.RefreshView())
            {
                txtHUnitID.Text = oView.oModel.HName;
                txtHUnitID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                txtHUnitID.Text = "";
                txtHUnitID.Tag = "0";
            }
        }

        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            if (txtHUnitID.Text.Trim() == "")
            {
                txtHUnitID.Tag = "0";
            }
        }

        private void cmdHRoutingInterID_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The routing Tag drops to "0" when the box is emptied, and Sub_SaveBill then sends a
        /// routing ID of 0.
        /// </summary>
        private void txtHRoutingInterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHRoutingInterID.Text.Trim() == "")
            {
                txtHRoutingInterID.Tag = "0";
            }
        }

        private void cmdHBomID_Click(object sender, EventArgs e)
        {

        }

        private void txtHBomID_TextChanged(object sender, EventArgs e)
        {
            if (txtHBomID.Text.Trim() == "")
            {
                txtHBomID.Tag = "0";
            }
        }

        private void txtHMainBomID_TextChanged(object sender, EventArgs e)
        {
            if (txtHMainBomID.Text.Trim() == "")
            {
                txtHMainBomID.Tag = "0";
            }
        }




    }
}
