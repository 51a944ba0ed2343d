/*
 * Drives a single-record editor for the header of a production bill held in DAL.ClsSc_ICMOBill.
 * BillOld holds the bill on screen, BillNew is rebuilt from the controls on each save, and
 * BillStatus (Browse, Add or Edit) decides which toolbar buttons and inputs are live. After Load
 * wires oSumGrid to grdMain and grdSum, the first timer1 tick either shows BillOld or starts a new
 * bill. The status actions call BillOld with its HInterID and, on success, fill or blank the audit
 * labels in panel2 and rerun Sub_OperStatus, which reads those labels back. Lookup buttons put a
 * name in a text box and the id, as a string, in its Tag, and that Tag is what Sub_AllowSave
 * checks and Sub_SaveBill stores.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Pub_Class;
using System.Data.SqlClient;
using DBUtility;
using grproLib;

namespace WorkM
{
    public partial class Sc_ICMOBill : Form
    {
        /// <summary>
        /// Column indices 0 to 8 of grdMain, one for each of the nine columns initGrid creates;
        /// HTagCol is hidden, and CheckGridCell writes "*" into it for a row whose cell passes the
        /// check.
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

        public Sc_ICMOBill()
        {
            InitializeComponent();
        }

        #region 单据操作
        public void Sub_ClearBill()
        {
            // Xt_BaseBillFun.Sub_ClearBill clears the controls inside gbUp, the audit labels are
            // blanked except the maker, which gets the current user, and initGrid rebuilds the
            // grid columns. Sub_ShowBill calls this before filling, so any field it does not fill
            // stays as cleared here.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            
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
        private void Sub_EditBill()
        {
            // BillOld is reloaded by its HInterID before switching to Edit, so the approval test
            // reads the stored state rather than the screen; a failed load or a nonblank HChecker
            // leaves the form in Browse with a message.
            string ReturnInfo = "";

            if (!BillOld.ShowBill(BillOld.omodel.HInterID,ref ReturnInfo))
            {
                MessageBox.Show("此单据有错误！","提示");
                return;
            }

            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number is locked during Edit, though Sub_AllowSave still checks it for
            // duplicates.
            txtHBillNo.Enabled = false;       
        }
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's column widths under the form's Name; mrlk_Click passes the same
            // Name to Xt_BaseBillFun.DefaultGridView.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row buttons act on oSumGrid, which Load bound to grdMain; Sub_OperStatus enables
            // them only in Add and Edit.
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
            // grdStatus is false in Browse, so grid events do nothing unless the bill is in Add or
            // Edit.
            if (grdStatus == false)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
                return;
            }
        }
        private void Sub_AbandonBill()
        {
            // Acts only while adding or editing, and fq is disabled in Browse anyway. On OK it
            // calls Sub_First, which shows the first bill, or opens a new one when none exists,
            // rather than the bill that was being edited; Cancel keeps the unsaved input.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        #endregion
        private void Sc_ICMOBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel gray underline under each of the ten audit labels in panel2, from
            // the label's left edge to its right edge at its bottom. For example, txtHMaker at
            // (71,13) with size 98x15 gets a line from (71,28) to (169,28). It draws on panel2
            // through CreateGraphics whenever the form itself paints.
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
        }
        private void Sub_ControlLocation()
        {
        }
        private void Sc_ICMOBill_Load(object sender, EventArgs e)
        {
            // oSumGrid must be wired here, with column 1 (HSnoCol) as its number column, before
            // the first timer1 tick reaches initGrid and SetSumGrid, both of which use oSumGrid.
            // ModCaption supplies both the window title and lblCaption.
            dtpHDate.Value=System.DateTime.Today;

            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
       
        private void Sub_First()
        {
            // BillOld is replaced before asking for the first bill, so navigation starts from a
            // fresh model. When no bill is found, the form falls into Add through Sub_AddBill
            // instead of staying empty.
            BillStatus = ClsPub.Enum_BillStatus.Browse;

            BillOld = new DAL.ClsSc_ICMOBill();
            if (BillOld.GetFirstBill(ref  ClsPub.sExeReturnInfo))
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
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Previous and next are found relative to the bill number in txtHBillNo. When there is
            // no such bill, the current one stays on screen, but the status is still set to Browse.
            if (BillOld.GetPrevousBill(ref  ClsPub.sExeReturnInfo,txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Next()
        {
            // Mirrors Sub_Prev in the other direction, keyed on the bill number now in txtHBillNo
            // and reusing the current BillOld.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref  ClsPub.sExeReturnInfo,txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Last()
        {
            // Unlike Sub_First there is no fallback: when no bill is found, the form keeps what it
            // shows, but BillStatus is already Browse.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ICMOBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_CheckBill()
        {
            // Approves the bill identified by BillOld.omodel.HInterID. On success the checker
            // label gets the current user and the date is read from BillOld.omodel after the call;
            // Sub_OperStatus then moves the buttons to the approved set because it reads
            // txtHChecker. On failure ClsPub.sExeReturnInfo holds the reason shown.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                // BillChange is a public flag set to true after each status change that the store
                // accepts.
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
        private void Sub_CloseBill()
        {
            // Same pattern as Sub_CheckBill for closing. With txtHChecker filled, a filled
            // txtHCloseMan moves Sub_OperStatus into its closed branch, which enables hf.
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
            // Reopens a closed bill. Blanking both close labels sends Sub_OperStatus back to the
            // approved-but-open branch, provided txtHChecker is still filled.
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
            // Voids the bill. A filled txtHDeleteMan makes Sub_OperStatus disable xg, sc, the row
            // and save buttons, and sh, qsh, gb, hf and zf, leaving zc enabled.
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
            // Undoes the void; with the delete labels blank, Sub_OperStatus sets button states
            // again from the checker and close labels alone.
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
            // The Click handlers from here to tc_Click only forward to the Sub_ methods; which of
            // them can fire is set by Sub_OperStatus through each button's Enabled.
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
            // Close raises FormClosing, which saves grdMain's column widths.
            Close();  
        }

        private void Sc_ICMOBill_Resize(object sender, EventArgs e)
        {
        }
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Switches the whole header group box at once and colours grdMain with
            // ClsPub.EditColor or ClsPub.ViewColor, so the mode shows on the grid.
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
            // Starts a new bill from the one on screen: the header controls keep their values, and
            // only the bill number, maker, make date and audit labels are reset. BillOld is not
            // replaced, but because BillStatus is Add, Sub_SaveBill calls AddBill, so a new record
            // is written and the source bill stays as it was.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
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
            // The tick disables timer1 before anything else, so the work below happens once per
            // enabling; InitializeComponent enables it with its default interval. BillStatus at
            // that moment picks the path: Browse shows the bill whose HInterID is already in
            // BillOld.omodel, and any other status starts a new bill.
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
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sc_ICMOBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            // Saves grdMain's column widths under the form name on each close, whatever the bill
            // state, so widths persist without pressing bclk.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        #region 单据操作
        private void Sub_AddBill()
        {
            // Both BillNew and BillOld are replaced, so BillOld.omodel.HInterID no longer points
            // at the bill shown before. Sub_OperStatus runs before Sub_ClearBill, which changes
            // only values and not Enabled states. ClsPub.CreateBillCode proposes a number for
            // BillNew.BillType, and the box stays editable.
            BillNew = new DAL.ClsSc_ICMOBill();
            BillOld = new DAL.ClsSc_ICMOBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        /// <summary>
        /// Enables toolbar buttons for the current BillStatus. In Browse the state comes only from
        /// the audit label texts (checker, close man, delete man), so those labels must be filled
        /// before this is called.
        /// </summary>
        public void Sub_OperStatus()
        {
            // Add and Edit produce identical button sets; only Browse depends on the bill's audit
            // state.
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
                    // Precedence in Browse: not approved, then approved but open, then closed. The
                    // closed branch is reached only when both checker and close man are set.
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
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;                       
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        // The stamp image is loaded from the Pic folder under ClsPub.AppPath;
                        // Image.FromFile throws when the file cannot be found.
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
                    // Void status is tested after the approval chain and overrides it. For
                    // example, with both checker and delete man filled, the approved branch first
                    // enables qsh and gb, then this branch disables them again and replaces the
                    // picture with Deleted.jpg.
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
                    // In Browse the header group is disabled and grdStatus goes false, so the grid
                    // event handlers return early.
                    Sub_LrtextStatus(false);
                    
                    grdStatus = false;
                    break;
                // With navigation, copy and the status buttons off in Add, the bill can be left
                // from the toolbar only through bc, fq or tc.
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
                // Edit sets the same states as Add; the difference lies in Sub_SaveBill, which
                // calls ModifyBill instead of AddBill.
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
        public void Sub_ShowBill()
        {
            // Loads BillOld by its HInterID, clears the form, then turns each stored id into
            // display text through a view object. Employee, department, work center, customer and
            // unit get their name, and the material gets its number, name and model. Each resolved
            // id goes back into its control's Tag as a string, the form the save path reads. On a
            // failed load the message in ClsPub.sExeReturnInfo is shown and the form is left as it
            // was.
            DAL.ClsK3_Employee_View EmployeeView = new DAL.ClsK3_Employee_View();
            DAL.ClsK3_Department_View DeptView = new DAL.ClsK3_Department_View();
            DAL.ClsGy_WorkCenter_View WorkCenterView = new DAL.ClsGy_WorkCenter_View();
            DAL.ClsK3_Customer_View CustomerView = new DAL.ClsK3_Customer_View();
            DAL.ClsK3_Material_View MaterView = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View UnitView = new DAL.ClsK3_Unit_View(); 

            if (BillOld.ShowBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
            {
                Sub_ClearBill();
                if (EmployeeView.GetInfoByID(BillOld.omodel.HEmpID))
                {
                    txtHEmpID.Text = EmployeeView.omodel.HName;
                    txtHEmpID.Tag = EmployeeView.omodel.HItemID.ToString();
                }
                else
                {
                    // Only Text is cleared when an id is not found; the Tag keeps whatever
                    // Sub_ClearBill left, and txtHEmpID_TextChanged resets it to "0" only if the
                    // text actually changes to blank. The other lookups below follow the same
                    // pattern.
                    txtHEmpID.Text = "";
                }
                if (DeptView.GetInfoByID(BillOld.omodel.HDeptID))
                {
                    txtHDeptID.Text = DeptView.omodel.HName;
                    txtHDeptID.Tag = DeptView.omodel.HItemID.ToString();
                }
                else
                {
                    txtHDeptID.Text = "";
                }
                if (WorkCenterView.GetInfoByID(BillOld.omodel.HCenterID))
                {
                    txtHCenterID.Text = WorkCenterView.omodel.HName;
                    txtHCenterID.Tag = WorkCenterView.omodel.HItemID.ToString();
                }
                else
                {
                    txtHCenterID.Text = "";
                }
                if (CustomerView.GetInfoByID(BillOld.omodel.HCusID))
                {
                    txtHCusID.Text = CustomerView.omodel.HName;
                    txtHCusID.Tag = CustomerView.omodel.HItemID.ToString();
                }
                else
                {
                    txtHCusID.Text = "";
                }
                if (MaterView.GetInfoByID(BillOld.omodel.HMaterID))
                {
                    // The material box shows the code (HNumber), while the name and model go to
                    // the two read-only boxes beside it.
                    txtHMaterID.Text = MaterView.omodel.HNumber;
                    txtHMaterID.Tag = MaterView.omodel.HItemID.ToString();
                    txtHMaterName.Text = MaterView.omodel.HName;
                    txtHMaterModel.Text = MaterView.omodel.HModel;
                }
                else
                {
                    txtHMaterID.Text = "";
                    txtHMaterName.Text = "";
                    txtHMaterModel.Text = "";
                }
                if (UnitView.GetInfoByID(BillOld.omodel.HUnitID))
                {
                    txtHUnitID.Text = UnitView.omodel.HName;
                    txtHUnitID.Tag = UnitView.omodel.HItemID.ToString();
                }
                else
                {
                    txtHUnitID.Text = "";
                }

                dtpHDate.Value = BillOld.omodel.HDate;
                dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
                dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
                dtpHBeginDate.Value = BillOld.omodel.HBeginDate;
                dtpHEndDate.Value = BillOld.omodel.HEndDate;
                txtHBillNo.Text = BillOld.omodel.HBillNo;
                txtHRemark.Text = BillOld.omodel.HRemark;
                txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
                txtHReadyQty.Text = BillOld.omodel.HReadyQty.ToString();
                txtHLevNum.Text = BillOld.omodel.HLevNum.ToString();
                // txtHSourceInterID and txtHSourceEntryID show HSeOrderInterID and
                // HSeOrderEntryID; Sub_SaveBill reads them back from Text rather than Tag.
                txtHSourceInterID.Text = BillOld.omodel.HSeOrderInterID.ToString();
                txtHSourceEntryID.Text = BillOld.omodel.HSeOrderEntryID.ToString();
                txtHSeOrderBillNo.Text = BillOld.omodel.HSeOrderBillNo;
               
                // The audit labels are filled last because Sub_OperStatus, called just below, sets
                // button states from them.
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
            else
            {
                MessageBox.Show(ClsPub.sExeReturnInfo,"提示");
            }
        }
        private bool Sub_AllowSave()
        {
            // Checks run in a fixed order and stop at the first failure with a message.
            // Department, work center, material and unit need a nonzero id in Tag, the plan
            // quantity must not read as 0, and the bill number must not clash; employee and
            // customer may stay empty. For example, a department picked and then erased leaves Tag
            // "0" through txtHDeptID_TextChanged, so isLong gives 0 and the save stops at the
            // first check.
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("生产车间没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHCenterID.Tag) == 0)
            {
                MessageBox.Show("工作中心没有选择！", "提示");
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

            // IsExistBillNo receives the trimmed number together with BillStatus and
            // BillOld.omodel.HInterID; in Add the id is whatever BillOld holds, which after
            // Sub_AddBill is a fresh model.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            return true;
        }
        private bool Sub_SaveBill()
        {
            Model.ClsSc_ICMOBillSub subModel = new Model.ClsSc_ICMOBillSub();
            // A fresh BillNew is built from the controls and written with AddBill or ModifyBill
            // according to BillStatus. On failure the reason is shown and false is returned with
            // the form still in Add or Edit, so the user can correct the input and save again.
            BillNew = new DAL.ClsSc_ICMOBill();
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }

            // Only Edit carries the existing HInterID over, so ModifyBill targets the record that
            // was loaded; in Add the new model keeps its own value.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            // Year and period come from the bill date: a bill dated in March stores HPeriod 3 and
            // that date's year in HYear.
            BillNew.omodel.HYear = Convert.ToInt64(dtpHDate.Value.Year);
            BillNew.omodel.HPeriod = Convert.ToInt64(dtpHDate.Value.Month);
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HPlanBeginDate = dtpHPlanBeginDate.Value;
            BillNew.omodel.HPlanEndDate = dtpHPlanEndDate.Value;
            BillNew.omodel.HBeginDate = dtpHBeginDate.Value;
            BillNew.omodel.HEndDate = dtpHEndDate.Value;

            // Each reference is stored as the id parsed from its control's Tag, and the matching
            // number fields are stored empty.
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
            // Quantities and the level are parsed from Text with ClsPub.isDoule and ClsPub.isInt;
            // txtHReadyQty and txtHLevNum are read-only, so they give back what Sub_ShowBill put
            // there.
            BillNew.omodel.HPlanQty = ClsPub.isDoule(txtHPlanQty.Text);
            BillNew.omodel.HReadyQty = ClsPub.isDoule(txtHReadyQty.Text);
            BillNew.omodel.HLevNum = ClsPub.isInt(txtHLevNum.Text);
            BillNew.omodel.HSeOrderInterID = ClsPub.isLong(txtHSourceInterID.Text);
            BillNew.omodel.HSeOrderEntryID = ClsPub.isLong(txtHSourceEntryID.Text);
            BillNew.omodel.HSeOrderBillNo = txtHSeOrderBillNo.Text.Trim();

            BillNew.omodel.HRemark = txtHRemark.Text.Trim();

            bool sFlag;
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                sFlag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                sFlag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (sFlag)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an Add, the new id is copied into BillOld and the record is reloaded from
                // the store, so the form shows what was actually saved. This relies on AddBill
                // having filled BillNew.omodel.HInterID. After an Edit the form only switches to
                // Browse without reloading.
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
                // Running Sub_OperStatus after the switch to Browse returns the toolbar to the
                // browse set and disables the header group.
                Sub_OperStatus();
                return true;
            }
            MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return false;
        }

        #endregion

        private void initGrid()
        {
            // Sizes grdMain to nine columns and lets Xt_BaseBillFun.initGridFst prepare it for
            // this form's Name. It then sets the headers, hides HTagCol and passes HRemarkCol and
            // HRelationQtyCol as the strings "2" and "7" to initGridLast along with oSumGrid.
            grdMain.ColumnCount = 9;
            Xt_BaseBillFun.initGridFst(grdMain,this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            
            grdMain.Columns[HTagCol].Visible = false;
            
            string strCol, strLastCol;
            strCol = HRemarkCol.ToString();
            strLastCol = HRelationQtyCol.ToString();
            Xt_BaseBillFun.initGridLast(strCol, strLastCol, oSumGrid);

        }
        private void RowCount(int sRow, int sTag)
        {
        }
        //单据体行校验
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            // An edit in the serial-number column is rejected. For any other column, "*" goes into
            // the hidden HTagCol cell of that row and oSumGrid.EditStatus is set back to false,
            // the reverse of what Sub_GridKey sets on a key press.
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
        private bool IsNullRow(int Row)
        {
            // Delegates the empty-row test to Xt_BaseBillFun.IsNullRow, with HRemarkCol as the
            // column it is given.
            return Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell CurCell = new Pub_Class.Cell();
            int j = 0;
            for (j = 0; j < grdMain.ColumnCount; j++)
            {
                CurCell.Row = Row;
                CurCell.Col = j;
            }
            return true;
        }
        //表格录入Key处理
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Key presses mark oSumGrid as being edited only while grdStatus is true, that is in
            // Add or Edit.
            if (grdStatus == false)
            {
                return;
            }
            oSumGrid.EditStatus = true;
        }
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (cmbSourceBillType.Text.Trim() == "")
            {
                return;
            }
        }

        private void Sub_WriteInForm(System.Data.DataTable oTable, int i)
        {
        }
        private void grdMain_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            int curCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, curCol))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // Detaching KeyDown here pairs with the attach in grdMain_EditingControlShowing. The
            // grid reuses its text editing control, so without this each new edit would add one
            // more handler and a single key would reach Sub_GridKey several times.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }

        }
       
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Returns at once in Browse; otherwise it refreshes oSumGrid and checks the row
            // recorded in oSumGrid.OldCell.
            if (grdStatus == false)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
                return;
            }

        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// The text box the grid is editing with at the moment, kept so its KeyDown handler can be
        /// removed in grdMain_CellEndEdit; null between edits.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl = null;

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors are hooked; other editor types, and the case with no current
            // cell, get no key handling.
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown +=
                   new KeyEventHandler(EditingControl_KeyDown);
            }

        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // The row and column come from the grid's current cell at the moment of the key press.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // After each scroll, oSumGrid is refreshed and asked to show the current row again.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #region 报表
        private void yl_Click(object sender, EventArgs e)
        {

            // Lets the user pick a print template through BLL.Gy_OpenTmp, identified by ModName
            // and ModCaption. Only when the dialog returns OK is the template applied by
            // Sub_SetReport and previewed; cancelling does nothing.
            BLL.Gy_OpenTmp  frmOpenTmp = new BLL.Gy_OpenTmp();

            frmOpenTmp.sBillName = this.ModName;
            frmOpenTmp.sBillModel = this.ModCaption;
            frmOpenTmp.ShowDialog();
            if (frmOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frmOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }          
        }
        private void ReportBeforePostRecord()
        {
            // Header values are copied into named report fields as displayed text, so lookup
            // fields print names rather than ids, and the date prints in the default string form
            // of dtpHDate.Value.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("内部单据号").AsString = txtHSeOrderBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        private void ReportFetchRecordByDataTable()
        {
            // The detail records come from grdMain through Utility.FillRecordToReport, with the
            // hidden grdPrint passed as its second grid.
            Utility.FillRecordToReport(Report, grdMain, grdPrint, 2);
        }
        #endregion

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            // Lookup pattern shared by the buttons below: when RefreshView returns true, the name
            // goes to Text and the id to Tag as a string; otherwise Text is cleared and Tag set to
            // "0".
            DAL.ClsK3_Employee_View occPublicView = new DAL.ClsK3_Employee_View();
            if (occPublicView.RefreshView())
            {
                txtHEmpID.Text = occPublicView.oModel.HName;
                txtHEmpID.Tag = occPublicView.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
                txtHEmpID.Tag = "0";
            }

        }
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            // Keeps the rule that blank text means Tag "0", so a name deleted by hand counts as
            // not chosen and is saved as id 0. Typing a name does not set Tag; only the lookup
            // button does.
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }

        }
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // The department is required by Sub_AllowSave, so a cancelled pick here, which leaves
            // Tag "0", blocks saving until one is chosen.
            DAL.ClsK3_Department_View occPublicView = new DAL.ClsK3_Department_View();
            if (occPublicView.RefreshView())
            {
                txtHDeptID.Text = occPublicView.oModel.HName;
                txtHDeptID.Tag = occPublicView.oModel.HItemID.ToString();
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
        private void cmdHCenterID_Click(object sender, EventArgs e)
        {
            // The work center is also required by Sub_AllowSave, with the same effect for a
            // cancelled pick.
            DAL.ClsGy_WorkCenter_View occPublicView = new DAL.ClsGy_WorkCenter_View();
            if (occPublicView.RefreshView())
            {
                txtHCenterID.Text = occPublicView.oModel.HName;
                txtHCenterID.Tag = occPublicView.oModel.HItemID.ToString();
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
        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            // The customer is not checked by Sub_AllowSave; an empty pick saves HCusID as 0.
            DAL.ClsK3_Customer_View occPublicView = new DAL.ClsK3_Customer_View();
            if (occPublicView.RefreshView())
            {
                txtHCusID.Text = occPublicView.oModel.HName;
                txtHCusID.Tag = occPublicView.oModel.HItemID.ToString();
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
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            // After a pick, Tag is set first from the view's id, then the material is reloaded by
            // that id to get its number, name, model and default unit, which also fills
            // txtHUnitID. If the reload fails, the texts are cleared and Tag keeps the id until
            // txtHMaterID_TextChanged resets it when the text turns blank. A cancelled pick clears
            // the three material boxes but leaves the unit as it was.
            DAL.ClsK3_Material_View occPublicView = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View UnitView = new DAL.ClsK3_Unit_View();
            if (occPublicView.RefreshView())
            {
                txtHMaterID.Tag = occPublicView.omodel.HItemID.ToString();
                if (occPublicView.GetInfoByID(occPublicView.omodel.HItemID))
                {
                    txtHMaterID.Text = occPublicView.omodel.HNumber;
                    txtHMaterName.Text = occPublicView.omodel.HName;
                    txtHMaterModel.Text = occPublicView.omodel.HModel;
                    // The unit follows the material's HUnitID, and the user can still change it
                    // with cmdHUnitID.
                    if (UnitView.GetInfoByID(occPublicView.omodel.HUnitID))
                    {
                        txtHUnitID.Tag = UnitView.omodel.HItemID.ToString();
                        txtHUnitID.Text = UnitView.omodel.HName;
                    }
                    else
                    {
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
                txtHMaterID.Text = "";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
        }
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            // Clearing the code also clears the name and model, so a blanked code leaves no stale
            // name or model beside it.
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
        }
        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            // The unit is required by Sub_AllowSave, so a cancelled pick here blocks saving.
            DAL.ClsK3_Unit_View occPublicView = new DAL.ClsK3_Unit_View();
            if (occPublicView.RefreshView())
            {
                txtHUnitID.Text = occPublicView.oModel.HName;
                txtHUnitID.Tag = occPublicView.oModel.HItemID.ToString();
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
        private void txtHRoutingInterID_TextChanged(object sender, EventArgs e)
        {
            // Same blank-means-zero rule for the routing box, whose Tag Sub_SaveBill stores as
            // HRoutingInterID.
            if (txtHRoutingInterID.Text.Trim() == "")
            {
                txtHRoutingInterID.Tag = "0";
            }
        }
        #region 定义私变量
        /// <summary>
        /// ModName and ModCaption identify this module to the template picker in yl_Click, and
        /// ModCaption is also the window title set in Load.
        /// </summary>
        public string ModName = "3710";
        public string ModCaption = "生产任务单";
        /// <summary>
        /// BillNew is replaced on each save and by Sub_AddBill; BillOld is the bill on screen,
        /// whose omodel.HInterID Sub_ShowBill, Sub_EditBill and the status actions use.
        /// </summary>
        public DAL.ClsSc_ICMOBill BillNew = new DAL.ClsSc_ICMOBill();
        public DAL.ClsSc_ICMOBill BillOld = new DAL.ClsSc_ICMOBill();
        public bool BillChange;
        /// <summary>
        /// BillStatus drives Sub_OperStatus and chooses between AddBill and ModifyBill in
        /// Sub_SaveBill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID = 0;
        /// <summary>
        /// Sub_OperStatus sets this true in Add and Edit and false in Browse; the grid key and
        /// cell-leave handlers return early while it is false.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// Pairs grdMain with grdSum once Load has run, and is the object the row buttons and the
        /// SetSumGrid calls work on.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// The print object previewed in yl_Click and filled by ReportBeforePostRecord and
        /// ReportFetchRecordByDataTable.
        /// </summary>
        private grproLib.GridppReport Report;
        #endregion
    }
}
