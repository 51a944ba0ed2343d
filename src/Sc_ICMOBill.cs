/*
 * Runs a maximised form that browses, creates, copies, edits, saves, deletes, audits, closes and
 * voids production-order header records, one record at a time. BillOld holds the record on screen
 * and is reloaded from its HInterID by ShowBill. BillNew is rebuilt from the controls on every
 * save and sent to AddBill or ModifyBill. BillStatus (Browse, Add or Edit) drives Sub_OperStatus,
 * which sets the toolbar buttons and the editable header from that status and from the audit
 * labels in the bottom panel. Loading waits for the first timer1 tick, which shows the bill or
 * starts a new one. Each lookup button stores the chosen item's ID in its text box's Tag, and
 * saving reads those Tags back as numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using gregn6Lib;
using grdes6Lib;
using Pub_Class;
using System.Windows.Forms;
using Pub_Control;
using BLL;
using System.Threading;

namespace WorkM
{
    public partial class Sc_ICMOBill : Form
    {
        #region 定义字段
        /// <summary>
        /// ModName and ModCaption are handed to the print template picker in yl_Click and dy_Click,
        /// and ModCaption also becomes the window title and the caption label on load.
        /// </summary>
        public string ModName = "3710";
        public string ModCaption = "生产任务单";

        /// <summary>
        /// Replaced with a new instance by Sub_AddBill and at the start of every save. It is then
        /// filled from the controls and persisted, and it also supplies the bill type for new
        /// numbers and the duplicate-number check.
        /// </summary>
        public DAL.ClsSc_ICMOBill BillNew = new DAL.ClsSc_ICMOBill();                                           //点击新增按钮时产生的临时新类
        /// <summary>
        /// Navigation and ShowBill load into this instance, and every audit, close, void and delete
        /// call passes its omodel.HInterID, so it must always describe the record shown on screen.
        /// </summary>
        public DAL.ClsSc_ICMOBill BillOld = new DAL.ClsSc_ICMOBill();                                            //当前显示类
        /// <summary>
        /// Set to true after each successful save, delete, audit, close, void or reversal; no code
        /// in this class sets it back to false.
        /// </summary>
        public bool BillChange;                                    //单据变动标志
        /// <summary>
        /// Sub_OperStatus reads this status to enable the buttons, and Sub_SaveBill reads it to
        /// choose AddBill or ModifyBill. Every navigation routine sets it to Browse first.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;                  //单据状态 (新增 修改 查看)
        /// <summary>
        /// Couples grdMain with the summary grid grdSum. Sc_ICMOBill_Load wires both grids and the
        /// serial-number column into it before any grid handler uses it.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();

        /// <summary>
        /// Column positions in grdMain. initGrid sets ColumnCount to 9, so the indices 0 to 8
        /// declared here fill the grid exactly.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HRemarkCol = 2;

        /// <summary>
        /// Source-bill columns 3 to 6 and the relation quantity and money columns 7 and 8; initGrid
        /// gives each its header text.
        /// </summary>
        public const short HSourceInterIDCol = 3;
        public const short HSourceEntryIDCol = 4;
        public const short HSourceBillNoCol = 5;
        public const short HSourceBillTypeCol = 6;
        public const short HRelationQtyCol = 7;
        public const short HRelationMoneyCol = 8;

        public long KeyID = 0;
        /// <summary>
        /// True only while Sub_OperStatus has put the form into Add or Edit. The grid key,
        /// cell-leave and row-change handlers return at once when it is false.
        /// </summary>
        public bool grdStatus = false;

        /// <summary>
        /// Holds the text editor of the cell being edited. EditingControlShowing attaches the
        /// KeyDown handler to it and CellEndEdit detaches it.
        /// </summary>
        System.Windows.Forms.DataGridViewTextBoxEditingControl EditingControl;
        #endregion
        private System.ComponentModel.IContainer components = null;
        private GridppReport Report;
        private ToolStrip Tool;//工具栏
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton xz;
        private ToolStripButton xg;
        private ToolStripButton sc;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton bc;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton fq;
        private ToolStripButton sh;
        private ToolStripButton qsh;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton gb;
        private ToolStripButton hf;
        private ToolStripButton zf;
        private ToolStripButton zc;
        private ToolStripButton sz;
        private ToolStripButton syz;
        private ToolStripButton xyz;
        private ToolStripButton mz;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator6;
        private Label lblCaption; 
        private Label label2;
        private TextBox txtHBillNo;
        private TextBox txtHDeptID;
        private Label label4;       
        private Panel P1;
        private Panel panel2;
        private Label txtHMaker;
        private Label label8;
        private Label txtHUpDateDate;
        private Label label23;
        private Label txtHUpDater;
        private Label label21;
        private Label txtHCloseDate;
        private Label label19;
        private Label txtHCloseMan;
        private Label label17;
        private Label txtHCheckDate;
        private Label label15;
        private Label txtHChecker;
        private Label label13;
        private Label txtHMakeDate;
        private Label label11;
        private Label txtHDeleteDate;
        private Label label25;
        private Label txtHDeleteMan;
        private Label label27;

        private System.Windows.Forms.Timer timer1;

        private ToolStripButton AddRow;
        private ToolStripButton DelRow;
        private ToolStripSeparator toolStripSeparator8;
        private DateTimePicker dtpHDate;
        private Label label9;

        private GroupBox gbUp;
        private Label label10;

        private ComboBox cmbSourceBillType;
        private TextBox txtHEmpID;
        private Label label16;
        private Button cmdSourceBillNo;
        private TextBox textBox2;
        private Label label14;
        private ToolStripButton fz;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tc;
        private TextBox txtHSeOrderBillNo;
        private Label label22;    
        private TextBox txtHRemark;
        private Label label20;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator10;
        private PictureBox pic1;

        private Label label5;
        private TextBox txtHCenterID;
        private Button cmdHCenterID;
        private Button cmdHDeptID;
        private Button cmdHEmpID;
        private Panel panel1;
        private Panel panel3;
        private DataGridView grdMain;
        private DataGridView grdSum;
        private DataGridView grdPrint;
        private Label label12;
        private TextBox txtHPlanQty;
        private DateTimePicker dtpHPlanEndDate;
        private Label label7;
        private DateTimePicker dtpHPlanBeginDate;
        private Label label6;
        private DateTimePicker dtpHEndDate;
        private Label label3;
        private DateTimePicker dtpHBeginDate;
        private Label label1;
        private Button cmdHCusID;
        private Label label18;
        private TextBox txtHCusID;
        private TextBox txtHMaterName;
        private Button cmdHMaterID;
        private Label label24;
        private TextBox txtHMaterID;
        private Button cmdHUnitID;
        private Label label29;
        private TextBox txtHUnitID;
        private Label label28;
        private TextBox txtHMaterModel;
        private Label label26;
        private Button cmdHBomID;
        private Label label30;
        private TextBox txtHBomID;
        private Button button6;
        private Label label33;
        private TextBox textBox11;
        private Label label32;
        private TextBox txtHReadyQty;
        private Button cmdHRoutingInterID;
        private Label label31;
        private TextBox txtHRoutingInterID;
        private TextBox txtHSourceEntryID;
        private Label label36;
        private TextBox txtHSourceInterID;
        private Label label35;
        private TextBox txtHLevNum;
        private Label label34;
        private Panel panel4;
        private ToolStripButton dy;
        private Label label37;
        private TextBox txtHOrderProcNo;
        #region 生成代码
        public Sc_ICMOBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Resets the header through the shared helper, puts the current user in as maker, blanks
        /// every audit label and rebuilds the grid columns. Sub_ShowBill calls it before filling,
        /// so any field it does not refill stays blank.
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

            // Rebuilds the column count, headers and hidden tag column from scratch, so the grid
            // layout is reset every time a bill is cleared or shown.
            initGrid();
        }
        /// <summary>
        /// Reloads the record before the audit test, so the test reads the database state rather
        /// than what is on screen. An audited bill stays in Browse; any other bill switches the
        /// buttons to Edit.
        /// </summary>
        private void Sub_EditBill()
        {

            string rs = "";
            // A failed reload stops here with a message and leaves the form in its current status.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref rs))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A non-empty HChecker marks the bill as audited.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");

            }
            else
            {
                BillStatus = ClsPub.Enum_BillStatus.Edit;
                Sub_OperStatus();
                txtHUpDater.Text = ClsPub.CurUserName;

                // The bill number is locked in Edit. Sub_AllowSave still checks it for duplicates,
                // passing Edit status and the bill's own HInterID.
                txtHBillNo.Enabled = false;
            }

        }
        /// <summary>
        /// Reloads the record, refuses audited bills, asks for confirmation, deletes by HInterID
        /// and then shows a neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string ReturnInfo = "";

            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ReturnInfo))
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
                // On failure the reason text is left in ClsPub.sExeReturnInfo and shown to the
                // user, and the form stays on the bill it was showing.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("删除失败,原因:"+ClsPub.sExeReturnInfo,"提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功","提示");
                // After this line the record is a fresh instance with no ID loaded, but txtHBillNo
                // still holds the deleted bill's number. Sub_Next searches after that number. If
                // nothing is found, the zero check falls through to Sub_Prev, and if that also
                // finds nothing the form is cleared. For example, deleting the last of three bills
                // finds no next bill and then shows the second bill.
                BillOld = new DAL.ClsSc_ICMOBill();              
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {                   
                    Sub_ClearBill();
                }
                // The status ends in Browse whichever neighbour was found, so the buttons always
                // return to browse mode.
                BillStatus = ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        
        }
        /// <summary>
        /// Sends grdMain and the form name to the shared SaveGrid helper behind the
        /// save-column-width button.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Adding and deleting rows go through the sum-grid wrapper, so grdSum stays in step
            // with grdMain.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
 
        }
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Sends grdMain and the form name to the shared DefaultGridView helper behind the
            // default-column-width button.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();

        }
        /// <summary>
        /// Acts only in Add or Edit. It realigns the summary grid and then checks the row that the
        /// cursor has just left, using oSumGrid.OldCell.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;
            }

        }
        /// <summary>
        /// Does nothing in Browse. In Add or Edit it asks for confirmation and then calls
        /// Sub_First, which reloads the first bill and discards the typed values. If no bill
        /// exists, Sub_First starts a new blank one instead.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                return;
            }

            if (BillStatus == ClsPub.Enum_BillStatus.Edit || BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                                  MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }



        }
      
        /// <summary>
        /// Draws a one-pixel grey underline along the bottom edge of each audit value label in
        /// panel2. For txtHMaker (Left 95, Top 16, Width 131, Height 19), the line runs from (95,
        /// 35) to (226, 35).
        /// </summary>
        private void Sc_ICMOBill_Paint(object sender, PaintEventArgs e)
        {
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
       
        /// <summary>
        /// Prepares defaults only. The bill date is set to today, the sum grid is tied to grdMain,
        /// grdSum and the serial-number column, and the captions are set. The record itself is
        /// loaded later, on the first timer1 tick.
        /// </summary>
        private void Sc_ICMOBill_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = DateTime.Today;

            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Starts from a fresh record and asks for the first bill. When none exists, such as on an
        /// empty table, the form drops into a new bill, so Sub_AbandonBill and an empty database
        /// both end in Add.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ICMOBill();

            if (!BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_AddBill();

            }
            else
            {
                Sub_ShowBill();

            }


        }
        /// <summary>
        /// Uses the number in txtHBillNo as its anchor. When there is no earlier bill, the status
        /// is still set to Browse but the controls and buttons are not refreshed.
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
        /// Mirrors Sub_Prev, moving forward from the number in txtHBillNo.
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
        /// Unlike Sub_First, this does not start a new bill when no bill is found; it returns with
        /// BillOld already replaced and the screen unchanged.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ICMOBill();

            if (!BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                return;
            }
            Sub_ShowBill();


        }
        /// <summary>
        /// On success the whole record is reloaded, so the audit labels come from the database, and
        /// Sub_OperStatus, called at the end of Sub_ShowBill, moves the buttons into the audited
        /// state.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Clears the two audit labels on screen instead of reloading. Sub_OperStatus decides the
        /// state from txtHChecker, so the labels must be cleared before that call for the buttons
        /// to return to the unaudited state.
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
        /// On success the record is reloaded so the close labels are filled and the Closed image
        /// appears.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }


        }
        /// <summary>
        /// Clears only the close labels. The checker label is still set, so Sub_OperStatus lands in
        /// the audited-but-open branch and enables reverse-audit and close again.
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
        /// On success the record is reloaded, so txtHDeleteMan is filled and Sub_OperStatus applies
        /// the voided state.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Clears the void labels on screen, then recomputes the buttons from the remaining audit
        /// and close labels.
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
      
        /// <summary>
        /// Each toolbar handler calls exactly one Sub_ routine; the button texts in
        /// InitializeComponent name the actions, such as 新增 for new.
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

  
        /// <summary>
        /// Closing the form raises FormClosing, which saves the grid layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void Sc_ICMOBill_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Locks or unlocks every header control together by enabling gbUp, and colours the grid
        /// with the shared edit or view colour.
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
        /// The copy keeps the displayed bill's header values and its BillOld ID until the save.
        /// After an Add save, BillOld.omodel.HInterID is overwritten with the new bill's ID.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            // Copying keeps every header field of the displayed bill, issues a new number and
            // resets the audit labels. Because BillStatus is Add, the save goes through AddBill
            // and creates a separate bill.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            // The new number stays editable and takes focus, as it does in Sub_AddBill.
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();



            txtHMaker.Text = ClsPub.CurUserName;
            // Unlike Sub_AddBill, which leaves the make date blank, a copy takes its make date
            // from the server through GetServerDate.
            txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate(-1);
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
        /// timer1 is enabled at design time. The first statement switches it off, so this body runs
        /// only once after the form is shown. BillOld and BillStatus are public, so whatever they
        /// hold at that moment decides whether an existing bill is shown or a new bill is started.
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
            }



            // The grids are realigned after loading, because grdSum's columns must track grdMain's
            // widths.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Every close sets the status to Add and writes the layout of grdMain under the form name
        /// through SaveGrid.
        /// </summary>
        private void Sc_ICMOBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #endregion

        #region 单据操作函数
        //新增编辑清空单据
        private void Sub_AddBill()
        {
            // Both instances are replaced, so BillOld no longer carries the previous bill's ID.
            // The duplicate-number check in Sub_AllowSave receives that ID.
            BillNew = new DAL.ClsSc_ICMOBill();
            BillOld = new DAL.ClsSc_ICMOBill();

            BillStatus = ClsPub.Enum_BillStatus.Add;
            // Switches the buttons to Add before clearing. The Add branch of Sub_OperStatus does
            // not read the audit labels, so clearing them afterwards does not change the result.
            Sub_OperStatus();



            Sub_ClearBill();

            // A new number is generated for BillNew's bill type; any failure reason goes to
            // ClsPub.sExeReturnInfo.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);

            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

        }

        /// <summary>
        /// Maps BillStatus to button states. In Browse, the audit labels select one of three
        /// exclusive states: unaudited when the checker is blank, audited but open when the checker
        /// is set and the closer blank, and closed otherwise. The void test then overrides these.
        /// For example, checker set, closer blank and voider set first enables reverse-audit and
        /// close and loads Checked.jpg, then the void branch disables both and swaps in
        /// Deleted.jpg.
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
                    //审核关闭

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
                        // The status images are loaded from the Pic folder under ClsPub.AppPath
                        // each time this state is applied.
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


                    // Runs after the audit branches, so a voided bill overrides them all. Only the
                    // restore-from-void button stays available among the change actions.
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

                    // Browse always locks the header and clears grdStatus, so the grid handlers
                    // stop reacting.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;

                // Add and Edit set identical button states: navigation, printing, audit, void and
                // copy are off, while save, abandon and the row buttons are on.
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
        //显示单据
        public void Sub_ShowBill()
        {


            // Six lookup views turn the stored IDs back into display names; each one writes a name
            // into Text and an ID into Tag.
            DAL.ClsIF_Employee_View o1 = new DAL.ClsIF_Employee_View();
            DAL.ClsIF_Department_View o2 = new DAL.ClsIF_Department_View();
            DAL.ClsIF_WorkCenter_View o3 = new DAL.ClsIF_WorkCenter_View();
            DAL.ClsIF_Customer_View o4 = new DAL.ClsIF_Customer_View();
            DAL.ClsIF_Material_View o5 = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View o6 = new DAL.ClsIF_Unit_View();

            // Reloads by the current ID. On failure the reason is shown and the previous screen
            // contents stay.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }

            // Clearing first means any lookup that misses leaves its field blank. The maker label
            // set by the clear is overwritten further down.
            Sub_ClearBill();


            // When a lookup misses, only Text is cleared. Each TextChanged handler sets Tag to "0"
            // whenever the text becomes blank, so a missing reference then fails the Sub_AllowSave
            // checks.
            if (o1.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = o1.omodel.HName;
                txtHEmpID.Tag = o1.omodel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
            if (o2.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = o2.omodel.HName;
                txtHDeptID.Tag = o2.omodel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
            if (o3.GetInfoByID(BillOld.omodel.HCenterID))
            {
                txtHCenterID.Text = o3.omodel.HName;
                txtHCenterID.Tag = o3.omodel.HItemID.ToString();
            }
            else
            {
                txtHCenterID.Text = "";
            }
            if (o4.GetInfoByID(BillOld.omodel.HCusID))
            {
                txtHCusID.Text = o4.omodel.HName;
                txtHCusID.Tag = o4.omodel.HItemID.ToString();
            }
            else
            {
                txtHCusID.Text = "";
            }
            // For the material, the code goes into txtHMaterID (not the name), and the name and
            // model go into the two read-only boxes beside it.
            if (o5.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = o5.omodel.HNumber;
                txtHMaterID.Tag = o5.omodel.HItemID.ToString();
                txtHMaterName.Text = o5.omodel.HName;
                txtHMaterModel.Text = o5.omodel.HModel;
            }
            else
            {
                txtHMaterID.Text ="";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
            if (o6.GetInfoByID(BillOld.omodel.HUnitID))
            {
                txtHUnitID.Text = o6.omodel.HName;
                txtHUnitID.Tag = o6.omodel.HItemID.ToString();
            }
            else
            {
                txtHUnitID.Text = "";
            }
            // The BOM is looked up by its main ID through a parameter. When at least one row comes
            // back, Sub_WriteInForm takes the Tag and the shown bill number from the first row;
            // otherwise the BOM box stays as Sub_ClearBill left it.
            DataSet oBom = new SQLHelper.ClsCN().RunProcReturn("select * from h_v_IF_ICBomBillList where hmainid=@p0", "h_v_IF_ICBomBillList", ref ClsPub.sExeReturnInfo, BillOld.omodel.HBomID);
            if (oBom != null && oBom.Tables[0].Rows.Count > 0)
            {
                Sub_WriteInForm(oBom.Tables[0], 0);
            }
            // The routing ID is shown as the raw number in both Text and Tag; the box and its
            // button are hidden at design time.
            txtHRoutingInterID.Text = BillOld.omodel.HRoutingInterID.ToString();
            txtHRoutingInterID.Tag = BillOld.omodel.HRoutingInterID.ToString();

            dtpHDate.Value = BillOld.omodel.HDate;
            dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
            dtpHBeginDate.Value = BillOld.omodel.HBeginDate;
            dtpHEndDate.Value = BillOld.omodel.HEndDate;
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString(); ;
            txtHReadyQty.Text = BillOld.omodel.HReadyQty.ToString();
            txtHLevNum.Text = BillOld.omodel.HLevNum.ToString();
            // The source ID boxes show the sales-order inter and entry IDs, and Sub_SaveBill
            // writes these boxes back to the same two fields.
            txtHSourceInterID.Text = BillOld.omodel.HSeOrderInterID.ToString();
            txtHSourceEntryID.Text = BillOld.omodel.HSeOrderEntryID.ToString();
            txtHSeOrderBillNo.Text = BillOld.omodel.HSeOrderBillNo;
            
            txtHOrderProcNo.Text = BillOld.omodel.HOrderProcNo;
           
           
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

            // Sub_OperStatus runs last because it reads the audit labels filled just above.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            Sub_OperStatus();
            return;
        }
        //判断存储前条件
        private bool Sub_AllowSave()
        {
            // Checks run in order and stop at the first failure with a message: department, work
            // centre, material, unit, a non-zero plan quantity, BOM, then a unique bill number.
            // The employee and customer are not required. A Tag of "0" counts as not chosen.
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
            if (ClsPub.isLong(txtHBomID.Tag) == 0)
            {
                MessageBox.Show("生产BOM没有选择！", "提示");
                return false;
            }
            // The number is trimmed before the check, and the status and current BillOld ID are
            // passed along with it.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            return true;
        }
        //保存单据
        private bool Sub_SaveBill()
        {
            Model.ClsSc_ICMOBillSub omodelSub = new Model.ClsSc_ICMOBillSub();
            // A fresh instance on every attempt means no values from an earlier failed save
            // remain.
            BillNew = new DAL.ClsSc_ICMOBill();
            //焦点移动 用于修改grid
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            // The year and period come from the bill date; a bill dated in March is stored with
            // HPeriod 3.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;

            BillNew.omodel.HPlanBeginDate = dtpHPlanBeginDate.Value;
            BillNew.omodel.HPlanEndDate = dtpHPlanEndDate.Value;
            BillNew.omodel.HBeginDate = dtpHBeginDate.Value;
            BillNew.omodel.HEndDate = dtpHEndDate.Value;
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            // Only the IDs taken from the Tags are sent; every matching Number field is saved as
            // an empty string.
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
            BillNew.omodel.HPlanQty = ClsPub.isDoule(txtHPlanQty.Text);
            BillNew.omodel.HReadyQty = ClsPub.isDoule(txtHReadyQty.Text);
            BillNew.omodel.HLevNum = ClsPub.isInt(txtHLevNum.Text);
            // The source IDs are parsed from the Text of the read-only boxes, not from a Tag.
            BillNew.omodel.HSeOrderInterID = ClsPub.isLong(txtHSourceInterID.Text);
            BillNew.omodel.HSeOrderEntryID = ClsPub.isLong(txtHSourceEntryID.Text);
            BillNew.omodel.HSeOrderBillNo = txtHSeOrderBillNo.Text.Trim();        
            BillNew.omodel.HOrderProcNo = txtHOrderProcNo.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
 
  


            bool rs;

            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                rs = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                rs = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }


            // After an Add, the new ID is copied into BillOld and the record is reloaded from the
            // database. After an Edit, the status only returns to Browse and the controls keep
            // what was typed. Both paths end with Sub_OperStatus.
            if (rs)
            {

                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == ClsPub.Enum_BillStatus.Add)//保存后的跳转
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
                // The save button ignores the return value, so this message is the only feedback
                // when a save fails.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }




        }
   
        #endregion

        #region Grid设置
        /// <summary>
        /// Sets the column count before the shared first-step helper, then sets the headers and
        /// finally passes the remark and relation-quantity column indices to initGridLast as
        /// strings, in that order.
        /// </summary>
        private void initGrid()
        {
            grdMain.ColumnCount = 9;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            // HTagCol is the hidden change marker that CheckGridCell writes "*" into.
            grdMain.Columns[HTagCol].Visible = false;

            DBUtility.Xt_BaseBillFun.initGridLast(HRemarkCol.ToString(), HRelationQtyCol.ToString(), oSumGrid);

        }
        
        private void RowCount(int sRow, int sTag)
        {
        }
    
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int Row = oCell.Row;
            int col = oCell.Col;

            // The serial-number column is never edited by hand. Any other edited cell marks its
            // row as changed through HTagCol.
            if (col == HSnoCol)
            {
                return false;
            }

            grdMain.Rows[Row].Cells[HTagCol].Value = "*";
            // Clearing EditStatus ends the typing state that Sub_GridKey sets on each keystroke.
            oSumGrid.EditStatus = false;
            return true;
        }
        /// <summary>
        /// 检查某行是否是空行
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {
            // Whether a row counts as empty is decided by the shared helper, using the remark
            // column.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }

        /// <summary>
        /// 检查某行是否正确
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }
        /// <summary>
        /// Any key in the cell editor sets EditStatus, but only while the grid is editable.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {

            if (grdStatus == false)
            {
                return;
            }
            oSumGrid.EditStatus = true;
        }
        #endregion
        #region Grid事件
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The edit is cancelled when the shared AllowEdit helper returns true for the current grid
        /// status, sum grid and column.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int sCol = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, sCol))
            {
                e.Cancel = true;
            }
  
        }

        /// <summary>
        /// DataGridView reuses its editing control. Detaching KeyDown here keeps the next
        /// EditingControlShowing from attaching a second copy of the handler.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            RowCount(e.RowIndex, 0);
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

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;
            }



        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Only text-box editors are hooked; other editor types get no key handling.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell == null)
            {
                return;
            }
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                return;
            }
        }


        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // The row and column are read from the grid's current cell at the moment the key is
            // pressed.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Keeps grdSum aligned with grdMain's horizontal scroll and redisplays the current row.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #endregion
        #region 打印设置
        /// <summary>
        /// Opens the template picker modally. Only an OK result loads the chosen template and opens
        /// the preview, and the UI thread then sleeps for one second.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
                Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// Writes the bill number into the report field named 单据号. Any exception, such as a
        /// template without that field, is shown as a header print failure.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            try
            {
                Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!表头：" + ex.Message);
                return;
            }

        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new GridppReport();
            // The template file is AppPath/PrintTmp/<chosen name>.grf; choosing "A" loads
            // PrintTmp/A.grf.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // Each call creates a new GridppReport, so these handlers are attached once per report
            // and do not pile up across prints.
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            try
            {
                DataTable dt = new DataTable();
                
                // Passes an empty DataTable, grdMain and the remark column to the shared utility,
                // which supplies the detail records.
                Utility.FillRecordToReport_FstRow(Report, grdMain, dt,HRemarkCol);
            }
            catch (Exception ex)
            {

                MessageBox.Show("打印失败!" + ex.Message);
                return;
            }




        }
       #endregion

        /// <summary>
        /// Works like the preview path but sends the report to the printer.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.Print(true);
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Each lookup follows the same pattern. A true result from RefreshView copies the chosen
        /// name into Text and its ID into Tag; otherwise both are cleared and Tag becomes "0".
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Employee_View oFind = new DAL.ClsIF_Employee_View();
            if (oFind.RefreshView())
            {
              
                     txtHEmpID.Text = oFind.oModel.HName;
                     txtHEmpID.Tag = oFind.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
                txtHEmpID.Tag = "0";
            }
        }



        /// <summary>
        /// Only blank text resets the Tag; changing the text to some other value keeps the earlier
        /// ID.
        /// </summary>
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";

            }

        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Department_View oFind = new DAL.ClsIF_Department_View();
            if (oFind.RefreshView())
            {
                txtHDeptID.Text = oFind.oModel.HName;
                txtHDeptID.Tag = oFind.oModel.HItemID.ToString();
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
            DAL.ClsIF_WorkCenter_View oFind = new DAL.ClsIF_WorkCenter_View();
            if (oFind.RefreshView())
            {
                txtHCenterID.Text = oFind.oModel.HName;
                txtHCenterID.Tag = oFind.oModel.HItemID.ToString();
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
            DAL.ClsIF_Customer_View oFind = new DAL.ClsIF_Customer_View();
            if (oFind.RefreshView())
            {
                txtHCusID.Text = oFind.oModel.HName;
                txtHCusID.Tag = oFind.oModel.HItemID.ToString();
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
        /// The material picker returns an ID, then GetInfoByID loads the code, name and model. The
        /// unit is filled from the material's own unit when that lookup succeeds.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Material_View oFind = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View oFind2 = new DAL.ClsIF_Unit_View();
            if (oFind.RefreshViewForBig(""))
            {
                txtHMaterID.Tag = oFind.oModel.HItemID.ToString();
                if (oFind.GetInfoByID(oFind.oModel.HItemID))
                {
                    txtHMaterID.Text = oFind.omodel.HNumber;
                    txtHMaterName.Text = oFind.omodel.HName;
                    txtHMaterModel.Text = oFind.omodel.HModel;
                    if (oFind2.GetInfoByID(oFind.omodel.HUnitID))
                    {
                        txtHUnitID.Tag = oFind2.omodel.HItemID.ToString();
                        txtHUnitID.Text = oFind2.omodel.HName;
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

        /// <summary>
        /// Clearing the material code also blanks its name and model, because they are only
        /// meaningful together.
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

        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Unit_View oFind = new DAL.ClsIF_Unit_View();
            if (oFind.RefreshView())
            {
                txtHUnitID.Text = oFind.oModel.HName;
                txtHUnitID.Tag = oFind.oModel.HItemID.ToString();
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
            if (txtHRoutingInterID.Text.Trim() == "")
            {
                txtHRoutingInterID.Tag = "0";

            }

        }

        /// <summary>
        /// Refresh with an empty filter opens the BOM selection; when it returns true, the chosen
        /// entries are written into the form.
        /// </summary>
        private void cmdHBomID_Click(object sender, EventArgs e)
        {
            DAL.Cls_S_Gy_ICBomBill omodel = new DAL.Cls_S_Gy_ICBomBill();
            if (omodel.Refresh(""))
            {

                FillSelectData(omodel.oBillSelectColl);

            }
        }

        private void txtHBomID_TextChanged_1(object sender, EventArgs e)
        {
            if (txtHBomID.Text.Trim() == "")
            {
                txtHBomID.Tag = "0";

            }

        }
        /// <summary>
        /// Walks the selected entries, and only entries whose BillType is "3302" are queried by
        /// main and sub ID. Each match overwrites the BOM box, so with several matches the last one
        /// wins. j counts every entry, matched or not.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {

            DataSet mDataSet;
            SQLHelper.ClsCN o = new SQLHelper.ClsCN();

            int j = -1;

            foreach (DBUtility.BillSelect obill in oList)
            {
                j = j + 1;
                if (obill.BillType == "3302")
                {
                    // DoEvents lets the form repaint around each query.
                    Application.DoEvents();
                    mDataSet = o.RunProcReturn("select * from h_v_IF_ICBomBillList where hmainid=" + obill.BillMainID.ToString() + " and hsubid=" + obill.BillSubID.ToString(), "h_v_IF_ICBomBillList");
                    Sub_WriteInForm(mDataSet.Tables[0], j);
                    Application.DoEvents();
                }
            }

        }
        /// <summary>
        /// Needs at least one row, because it reads Rows[0]; Sub_ShowBill checks the count before
        /// calling. The Tag gets hmainid and the Text gets the 单据号 column.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            txtHBomID.Tag = oTable.Rows[0]["hmainid"].ToString(); ;
            txtHBomID.Text = oTable.Rows[0]["单据号"].ToString();
        }
        /// <summary>
        /// Disposes the designer container, which owns timer1, when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the toolbar, the header group box, the audit panel and three grids, and wires
        /// every handler. grdMain, grdSum and grdPrint start hidden and read-only where set, and
        /// timer1 starts enabled so its first tick loads the bill.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ICMOBill));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.xg = new System.Windows.Forms.ToolStripButton();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.AddRow = new System.Windows.Forms.ToolStripButton();
            this.DelRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bc = new System.Windows.Forms.ToolStripButton();
            this.fq = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.gb = new System.Windows.Forms.ToolStripButton();
            this.hf = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.zf = new System.Windows.Forms.ToolStripButton();
            this.zc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.sz = new System.Windows.Forms.ToolStripButton();
            this.syz = new System.Windows.Forms.ToolStripButton();
            this.xyz = new System.Windows.Forms.ToolStripButton();
            this.mz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.fz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.lblCaption = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtHOrderProcNo = new System.Windows.Forms.TextBox();
            this.txtHSourceEntryID = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtHSourceInterID = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtHLevNum = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtHReadyQty = new System.Windows.Forms.TextBox();
            this.cmdHRoutingInterID = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.txtHRoutingInterID = new System.Windows.Forms.TextBox();
            this.cmdHBomID = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.txtHBomID = new System.Windows.Forms.TextBox();
            this.cmdHUnitID = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.txtHUnitID = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtHMaterModel = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtHMaterName = new System.Windows.Forms.TextBox();
            this.cmdHMaterID = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.txtHMaterID = new System.Windows.Forms.TextBox();
            this.cmdHCusID = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHCusID = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtHPlanQty = new System.Windows.Forms.TextBox();
            this.dtpHPlanEndDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpHPlanBeginDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpHEndDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpHBeginDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdHEmpID = new System.Windows.Forms.Button();
            this.cmdHCenterID = new System.Windows.Forms.Button();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHCenterID = new System.Windows.Forms.TextBox();
            this.txtHSeOrderBillNo = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtHEmpID = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmdSourceBillNo = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbSourceBillType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpHDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtHDeleteDate = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtHDeleteMan = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtHUpDateDate = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtHUpDater = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtHCloseDate = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtHCloseMan = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtHCheckDate = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtHChecker = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtHMakeDate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHMaker = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            this.gbUp.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dy,
            this.yl,
            this.toolStripSeparator2,
            this.xz,
            this.xg,
            this.sc,
            this.toolStripSeparator8,
            this.AddRow,
            this.DelRow,
            this.toolStripSeparator4,
            this.bc,
            this.fq,
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
            this.toolStripSeparator1,
            this.gb,
            this.hf,
            this.toolStripSeparator7,
            this.zf,
            this.zc,
            this.toolStripSeparator6,
            this.sz,
            this.syz,
            this.xyz,
            this.mz,
            this.toolStripSeparator3,
            this.fz,
            this.toolStripSeparator9,
            this.tc,
            this.toolStripSeparator12,
            this.mrlk,
            this.toolStripSeparator11,
            this.bclk,
            this.toolStripSeparator10});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1356, 62);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(35, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Click += new System.EventHandler(this.dy_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(35, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 62);
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ((System.Drawing.Image)(resources.GetObject("xz.Image")));
            this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = System.Drawing.Color.White;
            this.xz.Name = "xz";
            this.xz.Size = new System.Drawing.Size(35, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // xg
            // 
            this.xg.AutoSize = false;
            this.xg.Image = ((System.Drawing.Image)(resources.GetObject("xg.Image")));
            this.xg.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xg.Name = "xg";
            this.xg.Size = new System.Drawing.Size(35, 47);
            this.xg.Text = "修改";
            this.xg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xg.Click += new System.EventHandler(this.xg_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(35, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Click += new System.EventHandler(this.sc_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 62);
            // 
            // AddRow
            // 
            this.AddRow.AutoSize = false;
            this.AddRow.Image = ((System.Drawing.Image)(resources.GetObject("AddRow.Image")));
            this.AddRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddRow.Name = "AddRow";
            this.AddRow.Size = new System.Drawing.Size(35, 47);
            this.AddRow.Text = "增行";
            this.AddRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddRow.Click += new System.EventHandler(this.AddRow_Click);
            // 
            // DelRow
            // 
            this.DelRow.AutoSize = false;
            this.DelRow.Image = ((System.Drawing.Image)(resources.GetObject("DelRow.Image")));
            this.DelRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DelRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelRow.Name = "DelRow";
            this.DelRow.Size = new System.Drawing.Size(35, 47);
            this.DelRow.Text = "删行";
            this.DelRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DelRow.Click += new System.EventHandler(this.DelRow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 62);
            // 
            // bc
            // 
            this.bc.AutoSize = false;
            this.bc.Image = ((System.Drawing.Image)(resources.GetObject("bc.Image")));
            this.bc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bc.Name = "bc";
            this.bc.Size = new System.Drawing.Size(35, 47);
            this.bc.Text = "保存";
            this.bc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bc.Click += new System.EventHandler(this.bc_Click);
            // 
            // fq
            // 
            this.fq.AutoSize = false;
            this.fq.Image = ((System.Drawing.Image)(resources.GetObject("fq.Image")));
            this.fq.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fq.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fq.Name = "fq";
            this.fq.Size = new System.Drawing.Size(35, 47);
            this.fq.Text = "放弃";
            this.fq.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fq.Click += new System.EventHandler(this.fq_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 62);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = ((System.Drawing.Image)(resources.GetObject("sh.Image")));
            this.sh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new System.Drawing.Size(35, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sh.Click += new System.EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = ((System.Drawing.Image)(resources.GetObject("qsh.Image")));
            this.qsh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new System.Drawing.Size(35, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 62);
            // 
            // gb
            // 
            this.gb.AutoSize = false;
            this.gb.Image = ((System.Drawing.Image)(resources.GetObject("gb.Image")));
            this.gb.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.gb.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.gb.ImageTransparentColor = System.Drawing.Color.White;
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(35, 47);
            this.gb.Text = "关闭";
            this.gb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.gb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.gb.Click += new System.EventHandler(this.gb_Click);
            // 
            // hf
            // 
            this.hf.AutoSize = false;
            this.hf.Image = ((System.Drawing.Image)(resources.GetObject("hf.Image")));
            this.hf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.hf.ImageTransparentColor = System.Drawing.Color.White;
            this.hf.Name = "hf";
            this.hf.Size = new System.Drawing.Size(35, 47);
            this.hf.Text = "恢复";
            this.hf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.hf.Click += new System.EventHandler(this.hf_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 62);
            // 
            // zf
            // 
            this.zf.AutoSize = false;
            this.zf.Image = ((System.Drawing.Image)(resources.GetObject("zf.Image")));
            this.zf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zf.Name = "zf";
            this.zf.Size = new System.Drawing.Size(35, 47);
            this.zf.Text = "作废";
            this.zf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.zf.Click += new System.EventHandler(this.zf_Click);
            // 
            // zc
            // 
            this.zc.AutoSize = false;
            this.zc.Image = ((System.Drawing.Image)(resources.GetObject("zc.Image")));
            this.zc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zc.Name = "zc";
            this.zc.Size = new System.Drawing.Size(35, 47);
            this.zc.Text = "正常";
            this.zc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.zc.Click += new System.EventHandler(this.zc_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 62);
            // 
            // sz
            // 
            this.sz.AutoSize = false;
            this.sz.Image = ((System.Drawing.Image)(resources.GetObject("sz.Image")));
            this.sz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sz.ImageTransparentColor = System.Drawing.Color.White;
            this.sz.Name = "sz";
            this.sz.Size = new System.Drawing.Size(35, 47);
            this.sz.Text = "首张";
            this.sz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sz.Click += new System.EventHandler(this.sz_Click);
            // 
            // syz
            // 
            this.syz.AutoSize = false;
            this.syz.Image = ((System.Drawing.Image)(resources.GetObject("syz.Image")));
            this.syz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.syz.ImageTransparentColor = System.Drawing.Color.White;
            this.syz.Name = "syz";
            this.syz.Size = new System.Drawing.Size(35, 47);
            this.syz.Text = "上张";
            this.syz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.syz.Click += new System.EventHandler(this.syz_Click);
            // 
            // xyz
            // 
            this.xyz.AutoSize = false;
            this.xyz.Image = ((System.Drawing.Image)(resources.GetObject("xyz.Image")));
            this.xyz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xyz.ImageTransparentColor = System.Drawing.Color.White;
            this.xyz.Name = "xyz";
            this.xyz.Size = new System.Drawing.Size(35, 47);
            this.xyz.Text = "下张";
            this.xyz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xyz.Click += new System.EventHandler(this.xyz_Click);
            // 
            // mz
            // 
            this.mz.AutoSize = false;
            this.mz.Image = ((System.Drawing.Image)(resources.GetObject("mz.Image")));
            this.mz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mz.ImageTransparentColor = System.Drawing.Color.White;
            this.mz.Name = "mz";
            this.mz.Size = new System.Drawing.Size(35, 47);
            this.mz.Text = "末张";
            this.mz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mz.Click += new System.EventHandler(this.mz_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 62);
            // 
            // fz
            // 
            this.fz.AutoSize = false;
            this.fz.Image = ((System.Drawing.Image)(resources.GetObject("fz.Image")));
            this.fz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fz.ImageTransparentColor = System.Drawing.Color.White;
            this.fz.Name = "fz";
            this.fz.Size = new System.Drawing.Size(35, 47);
            this.fz.Text = "复制";
            this.fz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fz.Click += new System.EventHandler(this.fz_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 62);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 62);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(73, 59);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 62);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(73, 59);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 62);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(609, 22);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(157, 30);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(52, 44);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 15);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(149, 44);
            this.txtHBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(249, 25);
            this.txtHBillNo.TabIndex = 20;
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(545, 91);
            this.txtHDeptID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(220, 25);
            this.txtHDeptID.TabIndex = 24;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(447, 95);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 23;
            this.label4.Text = "生产车间";
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Lavender;
            this.P1.Controls.Add(this.gbUp);
            this.P1.Controls.Add(this.panel4);
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.Location = new System.Drawing.Point(55, 62);
            this.P1.Margin = new System.Windows.Forms.Padding(4);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(1249, 866);
            this.P1.TabIndex = 31;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.label37);
            this.gbUp.Controls.Add(this.txtHOrderProcNo);
            this.gbUp.Controls.Add(this.txtHSourceEntryID);
            this.gbUp.Controls.Add(this.label36);
            this.gbUp.Controls.Add(this.txtHSourceInterID);
            this.gbUp.Controls.Add(this.label35);
            this.gbUp.Controls.Add(this.txtHLevNum);
            this.gbUp.Controls.Add(this.label34);
            this.gbUp.Controls.Add(this.button6);
            this.gbUp.Controls.Add(this.label33);
            this.gbUp.Controls.Add(this.textBox11);
            this.gbUp.Controls.Add(this.label32);
            this.gbUp.Controls.Add(this.txtHReadyQty);
            this.gbUp.Controls.Add(this.cmdHRoutingInterID);
            this.gbUp.Controls.Add(this.label31);
            this.gbUp.Controls.Add(this.txtHRoutingInterID);
            this.gbUp.Controls.Add(this.cmdHBomID);
            this.gbUp.Controls.Add(this.label30);
            this.gbUp.Controls.Add(this.txtHBomID);
            this.gbUp.Controls.Add(this.cmdHUnitID);
            this.gbUp.Controls.Add(this.label29);
            this.gbUp.Controls.Add(this.txtHUnitID);
            this.gbUp.Controls.Add(this.label28);
            this.gbUp.Controls.Add(this.txtHMaterModel);
            this.gbUp.Controls.Add(this.label26);
            this.gbUp.Controls.Add(this.txtHMaterName);
            this.gbUp.Controls.Add(this.cmdHMaterID);
            this.gbUp.Controls.Add(this.label24);
            this.gbUp.Controls.Add(this.txtHMaterID);
            this.gbUp.Controls.Add(this.cmdHCusID);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.txtHCusID);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.txtHPlanQty);
            this.gbUp.Controls.Add(this.dtpHPlanEndDate);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.dtpHPlanBeginDate);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.dtpHEndDate);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.dtpHBeginDate);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.cmdHEmpID);
            this.gbUp.Controls.Add(this.cmdHCenterID);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.txtHCenterID);
            this.gbUp.Controls.Add(this.txtHSeOrderBillNo);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.txtHEmpID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.cmdSourceBillNo);
            this.gbUp.Controls.Add(this.textBox2);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.cmbSourceBillType);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUp.Location = new System.Drawing.Point(0, 80);
            this.gbUp.Margin = new System.Windows.Forms.Padding(4);
            this.gbUp.Name = "gbUp";
            this.gbUp.Padding = new System.Windows.Forms.Padding(4);
            this.gbUp.Size = new System.Drawing.Size(1249, 786);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(827, 47);
            this.label37.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(82, 15);
            this.label37.TabIndex = 120;
            this.label37.Text = "订单跟踪号";
            // 
            // txtHOrderProcNo
            // 
            this.txtHOrderProcNo.BackColor = System.Drawing.Color.Beige;
            this.txtHOrderProcNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHOrderProcNo.Location = new System.Drawing.Point(925, 44);
            this.txtHOrderProcNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHOrderProcNo.Name = "txtHOrderProcNo";
            this.txtHOrderProcNo.Size = new System.Drawing.Size(220, 25);
            this.txtHOrderProcNo.TabIndex = 121;
            this.txtHOrderProcNo.Tag = "0";
            // 
            // txtHSourceEntryID
            // 
            this.txtHSourceEntryID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSourceEntryID.Location = new System.Drawing.Point(928, 378);
            this.txtHSourceEntryID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHSourceEntryID.Name = "txtHSourceEntryID";
            this.txtHSourceEntryID.ReadOnly = true;
            this.txtHSourceEntryID.Size = new System.Drawing.Size(249, 25);
            this.txtHSourceEntryID.TabIndex = 119;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Location = new System.Drawing.Point(827, 381);
            this.label36.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(82, 15);
            this.label36.TabIndex = 118;
            this.label36.Text = "源单子内码";
            // 
            // txtHSourceInterID
            // 
            this.txtHSourceInterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSourceInterID.Location = new System.Drawing.Point(545, 378);
            this.txtHSourceInterID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHSourceInterID.Name = "txtHSourceInterID";
            this.txtHSourceInterID.ReadOnly = true;
            this.txtHSourceInterID.Size = new System.Drawing.Size(249, 25);
            this.txtHSourceInterID.TabIndex = 117;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(431, 380);
            this.label35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(82, 15);
            this.label35.TabIndex = 116;
            this.label35.Text = "源单主内码";
            // 
            // txtHLevNum
            // 
            this.txtHLevNum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLevNum.Location = new System.Drawing.Point(149, 378);
            this.txtHLevNum.Margin = new System.Windows.Forms.Padding(4);
            this.txtHLevNum.Name = "txtHLevNum";
            this.txtHLevNum.ReadOnly = true;
            this.txtHLevNum.Size = new System.Drawing.Size(244, 25);
            this.txtHLevNum.TabIndex = 115;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(53, 381);
            this.label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(68, 15);
            this.label34.TabIndex = 114;
            this.label34.Text = "优 先 级";
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.Transparent;
            this.button6.Image = ((System.Drawing.Image)(resources.GetObject("button6.Image")));
            this.button6.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.button6.Location = new System.Drawing.Point(1147, 134);
            this.button6.Margin = new System.Windows.Forms.Padding(4);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(29, 28);
            this.button6.TabIndex = 113;
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Visible = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(827, 139);
            this.label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(67, 15);
            this.label33.TabIndex = 111;
            this.label33.Text = "生产类型";
            this.label33.Visible = false;
            // 
            // textBox11
            // 
            this.textBox11.BackColor = System.Drawing.Color.Beige;
            this.textBox11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox11.Location = new System.Drawing.Point(925, 135);
            this.textBox11.Margin = new System.Windows.Forms.Padding(4);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(220, 25);
            this.textBox11.TabIndex = 112;
            this.textBox11.Tag = "0";
            this.textBox11.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(827, 335);
            this.label32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(67, 15);
            this.label32.TabIndex = 109;
            this.label32.Text = "齐套数量";
            // 
            // txtHReadyQty
            // 
            this.txtHReadyQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHReadyQty.Location = new System.Drawing.Point(925, 331);
            this.txtHReadyQty.Margin = new System.Windows.Forms.Padding(4);
            this.txtHReadyQty.Name = "txtHReadyQty";
            this.txtHReadyQty.ReadOnly = true;
            this.txtHReadyQty.Size = new System.Drawing.Size(249, 25);
            this.txtHReadyQty.TabIndex = 110;
            this.txtHReadyQty.Tag = "0";
            // 
            // cmdHRoutingInterID
            // 
            this.cmdHRoutingInterID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHRoutingInterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHRoutingInterID.Image")));
            this.cmdHRoutingInterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHRoutingInterID.Location = new System.Drawing.Point(1149, 238);
            this.cmdHRoutingInterID.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHRoutingInterID.Name = "cmdHRoutingInterID";
            this.cmdHRoutingInterID.Size = new System.Drawing.Size(29, 28);
            this.cmdHRoutingInterID.TabIndex = 108;
            this.cmdHRoutingInterID.UseVisualStyleBackColor = false;
            this.cmdHRoutingInterID.Visible = false;
            this.cmdHRoutingInterID.Click += new System.EventHandler(this.cmdHRoutingInterID_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(827, 244);
            this.label31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(67, 15);
            this.label31.TabIndex = 106;
            this.label31.Text = "工艺路线";
            this.label31.Visible = false;
            // 
            // txtHRoutingInterID
            // 
            this.txtHRoutingInterID.BackColor = System.Drawing.Color.Beige;
            this.txtHRoutingInterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRoutingInterID.Location = new System.Drawing.Point(925, 240);
            this.txtHRoutingInterID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHRoutingInterID.Name = "txtHRoutingInterID";
            this.txtHRoutingInterID.Size = new System.Drawing.Size(220, 25);
            this.txtHRoutingInterID.TabIndex = 107;
            this.txtHRoutingInterID.Tag = "0";
            this.txtHRoutingInterID.Visible = false;
            this.txtHRoutingInterID.TextChanged += new System.EventHandler(this.txtHRoutingInterID_TextChanged);
            // 
            // cmdHBomID
            // 
            this.cmdHBomID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHBomID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBomID.Image")));
            this.cmdHBomID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBomID.Location = new System.Drawing.Point(767, 234);
            this.cmdHBomID.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHBomID.Name = "cmdHBomID";
            this.cmdHBomID.Size = new System.Drawing.Size(29, 28);
            this.cmdHBomID.TabIndex = 105;
            this.cmdHBomID.UseVisualStyleBackColor = false;
            this.cmdHBomID.Click += new System.EventHandler(this.cmdHBomID_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(445, 240);
            this.label30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(61, 15);
            this.label30.TabIndex = 103;
            this.label30.Text = "生产BOM";
            // 
            // txtHBomID
            // 
            this.txtHBomID.BackColor = System.Drawing.Color.Beige;
            this.txtHBomID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBomID.Location = new System.Drawing.Point(545, 236);
            this.txtHBomID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHBomID.Name = "txtHBomID";
            this.txtHBomID.Size = new System.Drawing.Size(220, 25);
            this.txtHBomID.TabIndex = 104;
            this.txtHBomID.Tag = "0";
            this.txtHBomID.TextChanged += new System.EventHandler(this.txtHBomID_TextChanged_1);
            // 
            // cmdHUnitID
            // 
            this.cmdHUnitID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHUnitID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHUnitID.Image")));
            this.cmdHUnitID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHUnitID.Location = new System.Drawing.Point(371, 230);
            this.cmdHUnitID.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHUnitID.Name = "cmdHUnitID";
            this.cmdHUnitID.Size = new System.Drawing.Size(29, 28);
            this.cmdHUnitID.TabIndex = 102;
            this.cmdHUnitID.UseVisualStyleBackColor = false;
            this.cmdHUnitID.Click += new System.EventHandler(this.cmdHUnitID_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(51, 236);
            this.label29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(67, 15);
            this.label29.TabIndex = 100;
            this.label29.Text = "计量单位";
            // 
            // txtHUnitID
            // 
            this.txtHUnitID.BackColor = System.Drawing.Color.Beige;
            this.txtHUnitID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHUnitID.Location = new System.Drawing.Point(149, 232);
            this.txtHUnitID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHUnitID.Name = "txtHUnitID";
            this.txtHUnitID.Size = new System.Drawing.Size(220, 25);
            this.txtHUnitID.TabIndex = 101;
            this.txtHUnitID.Tag = "0";
            this.txtHUnitID.TextChanged += new System.EventHandler(this.txtHUnitID_TextChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(827, 196);
            this.label28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(67, 15);
            this.label28.TabIndex = 99;
            this.label28.Text = "规格型号";
            // 
            // txtHMaterModel
            // 
            this.txtHMaterModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterModel.Location = new System.Drawing.Point(925, 192);
            this.txtHMaterModel.Margin = new System.Windows.Forms.Padding(4);
            this.txtHMaterModel.Name = "txtHMaterModel";
            this.txtHMaterModel.ReadOnly = true;
            this.txtHMaterModel.Size = new System.Drawing.Size(249, 25);
            this.txtHMaterModel.TabIndex = 98;
            this.txtHMaterModel.Tag = "0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(447, 192);
            this.label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(67, 15);
            this.label26.TabIndex = 97;
            this.label26.Text = "产品名称";
            // 
            // txtHMaterName
            // 
            this.txtHMaterName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterName.Location = new System.Drawing.Point(545, 189);
            this.txtHMaterName.Margin = new System.Windows.Forms.Padding(4);
            this.txtHMaterName.Name = "txtHMaterName";
            this.txtHMaterName.ReadOnly = true;
            this.txtHMaterName.Size = new System.Drawing.Size(249, 25);
            this.txtHMaterName.TabIndex = 96;
            this.txtHMaterName.Tag = "0";
            // 
            // cmdHMaterID
            // 
            this.cmdHMaterID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHMaterID.Image")));
            this.cmdHMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHMaterID.Location = new System.Drawing.Point(371, 182);
            this.cmdHMaterID.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHMaterID.Name = "cmdHMaterID";
            this.cmdHMaterID.Size = new System.Drawing.Size(29, 28);
            this.cmdHMaterID.TabIndex = 95;
            this.cmdHMaterID.UseVisualStyleBackColor = false;
            this.cmdHMaterID.Click += new System.EventHandler(this.cmdHMaterID_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(51, 189);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(67, 15);
            this.label24.TabIndex = 93;
            this.label24.Text = "产品代码";
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.BackColor = System.Drawing.Color.Beige;
            this.txtHMaterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterID.Location = new System.Drawing.Point(149, 185);
            this.txtHMaterID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new System.Drawing.Size(220, 25);
            this.txtHMaterID.TabIndex = 94;
            this.txtHMaterID.Tag = "0";
            this.txtHMaterID.TextChanged += new System.EventHandler(this.txtHMaterID_TextChanged);
            // 
            // cmdHCusID
            // 
            this.cmdHCusID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHCusID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCusID.Image")));
            this.cmdHCusID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHCusID.Location = new System.Drawing.Point(768, 135);
            this.cmdHCusID.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHCusID.Name = "cmdHCusID";
            this.cmdHCusID.Size = new System.Drawing.Size(29, 28);
            this.cmdHCusID.TabIndex = 92;
            this.cmdHCusID.UseVisualStyleBackColor = false;
            this.cmdHCusID.Click += new System.EventHandler(this.cmdHCusID_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(53, 141);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(69, 15);
            this.label18.TabIndex = 90;
            this.label18.Text = "客    户";
            // 
            // txtHCusID
            // 
            this.txtHCusID.BackColor = System.Drawing.SystemColors.Window;
            this.txtHCusID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusID.Location = new System.Drawing.Point(149, 138);
            this.txtHCusID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHCusID.Name = "txtHCusID";
            this.txtHCusID.Size = new System.Drawing.Size(616, 25);
            this.txtHCusID.TabIndex = 91;
            this.txtHCusID.Tag = "0";
            this.txtHCusID.TextChanged += new System.EventHandler(this.txtHCusID_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(827, 286);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 15);
            this.label12.TabIndex = 88;
            this.label12.Text = "计划数量";
            // 
            // txtHPlanQty
            // 
            this.txtHPlanQty.BackColor = System.Drawing.Color.Beige;
            this.txtHPlanQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHPlanQty.Location = new System.Drawing.Point(925, 282);
            this.txtHPlanQty.Margin = new System.Windows.Forms.Padding(4);
            this.txtHPlanQty.Name = "txtHPlanQty";
            this.txtHPlanQty.Size = new System.Drawing.Size(249, 25);
            this.txtHPlanQty.TabIndex = 89;
            this.txtHPlanQty.Tag = "0";
            // 
            // dtpHPlanEndDate
            // 
            this.dtpHPlanEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHPlanEndDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHPlanEndDate.Location = new System.Drawing.Point(545, 282);
            this.dtpHPlanEndDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHPlanEndDate.Name = "dtpHPlanEndDate";
            this.dtpHPlanEndDate.Size = new System.Drawing.Size(249, 25);
            this.dtpHPlanEndDate.TabIndex = 87;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(419, 286);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(97, 15);
            this.label7.TabIndex = 86;
            this.label7.Text = "计划完工日期";
            // 
            // dtpHPlanBeginDate
            // 
            this.dtpHPlanBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHPlanBeginDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHPlanBeginDate.Location = new System.Drawing.Point(149, 286);
            this.dtpHPlanBeginDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHPlanBeginDate.Name = "dtpHPlanBeginDate";
            this.dtpHPlanBeginDate.Size = new System.Drawing.Size(244, 25);
            this.dtpHPlanBeginDate.TabIndex = 85;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(39, 290);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 15);
            this.label6.TabIndex = 84;
            this.label6.Text = "计划开工日期";
            // 
            // dtpHEndDate
            // 
            this.dtpHEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEndDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHEndDate.Location = new System.Drawing.Point(545, 331);
            this.dtpHEndDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHEndDate.Name = "dtpHEndDate";
            this.dtpHEndDate.Size = new System.Drawing.Size(249, 25);
            this.dtpHEndDate.TabIndex = 83;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(419, 335);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 15);
            this.label3.TabIndex = 82;
            this.label3.Text = "最迟完工日期";
            // 
            // dtpHBeginDate
            // 
            this.dtpHBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBeginDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHBeginDate.Location = new System.Drawing.Point(149, 331);
            this.dtpHBeginDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHBeginDate.Name = "dtpHBeginDate";
            this.dtpHBeginDate.Size = new System.Drawing.Size(244, 25);
            this.dtpHBeginDate.TabIndex = 81;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(39, 335);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 15);
            this.label1.TabIndex = 80;
            this.label1.Text = "最迟开工日期";
            // 
            // cmdHEmpID
            // 
            this.cmdHEmpID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHEmpID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEmpID.Image")));
            this.cmdHEmpID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEmpID.Location = new System.Drawing.Point(371, 90);
            this.cmdHEmpID.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new System.Drawing.Size(29, 28);
            this.cmdHEmpID.TabIndex = 79;
            this.cmdHEmpID.UseVisualStyleBackColor = false;
            this.cmdHEmpID.Click += new System.EventHandler(this.cmdHEmpID_Click);
            // 
            // cmdHCenterID
            // 
            this.cmdHCenterID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHCenterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCenterID.Image")));
            this.cmdHCenterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHCenterID.Location = new System.Drawing.Point(1147, 88);
            this.cmdHCenterID.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHCenterID.Name = "cmdHCenterID";
            this.cmdHCenterID.Size = new System.Drawing.Size(29, 28);
            this.cmdHCenterID.TabIndex = 78;
            this.cmdHCenterID.UseVisualStyleBackColor = false;
            this.cmdHCenterID.Click += new System.EventHandler(this.cmdHCenterID_Click);
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(767, 89);
            this.cmdHDeptID.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(29, 28);
            this.cmdHDeptID.TabIndex = 77;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(827, 92);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 15);
            this.label5.TabIndex = 62;
            this.label5.Text = "工作中心";
            // 
            // txtHCenterID
            // 
            this.txtHCenterID.BackColor = System.Drawing.Color.Beige;
            this.txtHCenterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCenterID.Location = new System.Drawing.Point(925, 89);
            this.txtHCenterID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHCenterID.Name = "txtHCenterID";
            this.txtHCenterID.Size = new System.Drawing.Size(220, 25);
            this.txtHCenterID.TabIndex = 63;
            this.txtHCenterID.Tag = "0";
            this.txtHCenterID.TextChanged += new System.EventHandler(this.txtHCenterID_TextChanged);
            // 
            // txtHSeOrderBillNo
            // 
            this.txtHSeOrderBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSeOrderBillNo.Location = new System.Drawing.Point(925, 420);
            this.txtHSeOrderBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHSeOrderBillNo.Name = "txtHSeOrderBillNo";
            this.txtHSeOrderBillNo.ReadOnly = true;
            this.txtHSeOrderBillNo.Size = new System.Drawing.Size(252, 25);
            this.txtHSeOrderBillNo.TabIndex = 59;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(827, 429);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(82, 15);
            this.label22.TabIndex = 58;
            this.label22.Text = "销售订单号";
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(149, 469);
            this.txtHRemark.Margin = new System.Windows.Forms.Padding(4);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(1028, 130);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(52, 472);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(69, 15);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpID.Location = new System.Drawing.Point(149, 89);
            this.txtHEmpID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new System.Drawing.Size(220, 25);
            this.txtHEmpID.TabIndex = 44;
            this.txtHEmpID.Tag = "0";
            this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(52, 91);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 15);
            this.label16.TabIndex = 43;
            this.label16.Text = "计 划 员";
            // 
            // cmdSourceBillNo
            // 
            this.cmdSourceBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdSourceBillNo.Image")));
            this.cmdSourceBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdSourceBillNo.Location = new System.Drawing.Point(768, 425);
            this.cmdSourceBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSourceBillNo.Name = "cmdSourceBillNo";
            this.cmdSourceBillNo.Size = new System.Drawing.Size(29, 28);
            this.cmdSourceBillNo.TabIndex = 42;
            this.cmdSourceBillNo.UseVisualStyleBackColor = true;
            this.cmdSourceBillNo.Click += new System.EventHandler(this.cmdSourceBillNo_Click);
            // 
            // textBox2
            // 
            this.textBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox2.Location = new System.Drawing.Point(545, 426);
            this.textBox2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(220, 25);
            this.textBox2.TabIndex = 41;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(437, 431);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 15);
            this.label14.TabIndex = 40;
            this.label14.Text = "选 单 号";
            // 
            // cmbSourceBillType
            // 
            this.cmbSourceBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSourceBillType.FormattingEnabled = true;
            this.cmbSourceBillType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbSourceBillType.Items.AddRange(new object[] {
            "生产派工单",
            "手工录入"});
            this.cmbSourceBillType.Location = new System.Drawing.Point(149, 426);
            this.cmbSourceBillType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSourceBillType.Name = "cmbSourceBillType";
            this.cmbSourceBillType.Size = new System.Drawing.Size(244, 23);
            this.cmbSourceBillType.TabIndex = 36;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(51, 431);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 15);
            this.label10.TabIndex = 35;
            this.label10.Text = "源单类型";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(545, 44);
            this.dtpHDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(249, 25);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(445, 48);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 15);
            this.label9.TabIndex = 31;
            this.label9.Text = "日    期";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblCaption);
            this.panel4.Controls.Add(this.pic1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1249, 80);
            this.panel4.TabIndex = 37;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(408, 4);
            this.pic1.Margin = new System.Windows.Forms.Padding(4);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(104, 51);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Lavender;
            this.panel2.Controls.Add(this.txtHDeleteDate);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.txtHDeleteMan);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.txtHUpDateDate);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.txtHUpDater);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.txtHCloseDate);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.txtHCloseMan);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.txtHCheckDate);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txtHChecker);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtHMakeDate);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txtHMaker);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(55, 812);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1249, 116);
            this.panel2.TabIndex = 32;
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new System.Drawing.Point(967, 59);
            this.txtHDeleteDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new System.Drawing.Size(131, 19);
            this.txtHDeleteDate.TabIndex = 19;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label25.Location = new System.Drawing.Point(888, 62);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(67, 15);
            this.label25.TabIndex = 18;
            this.label25.Text = "作废日期";
            // 
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new System.Drawing.Point(967, 15);
            this.txtHDeleteMan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new System.Drawing.Size(131, 19);
            this.txtHDeleteMan.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label27.Location = new System.Drawing.Point(888, 15);
            this.label27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(52, 15);
            this.label27.TabIndex = 16;
            this.label27.Text = "作废人";
            // 
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDateDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new System.Drawing.Point(749, 59);
            this.txtHUpDateDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new System.Drawing.Size(131, 19);
            this.txtHUpDateDate.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label23.Location = new System.Drawing.Point(671, 59);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(67, 15);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            // 
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDater.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new System.Drawing.Point(749, 15);
            this.txtHUpDater.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new System.Drawing.Size(131, 19);
            this.txtHUpDater.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label21.Location = new System.Drawing.Point(671, 15);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(52, 15);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            // 
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new System.Drawing.Point(529, 59);
            this.txtHCloseDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new System.Drawing.Size(131, 19);
            this.txtHCloseDate.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label19.Location = new System.Drawing.Point(451, 62);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(67, 15);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            // 
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new System.Drawing.Point(528, 16);
            this.txtHCloseMan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new System.Drawing.Size(131, 19);
            this.txtHCloseMan.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label17.Location = new System.Drawing.Point(451, 20);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(52, 15);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            // 
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCheckDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new System.Drawing.Point(312, 59);
            this.txtHCheckDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new System.Drawing.Size(131, 19);
            this.txtHCheckDate.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label15.Location = new System.Drawing.Point(233, 62);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 15);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            // 
            // txtHChecker
            // 
            this.txtHChecker.BackColor = System.Drawing.Color.Transparent;
            this.txtHChecker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new System.Drawing.Point(312, 16);
            this.txtHChecker.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new System.Drawing.Size(131, 19);
            this.txtHChecker.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label13.Location = new System.Drawing.Point(233, 20);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(52, 15);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            // 
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHMakeDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new System.Drawing.Point(95, 59);
            this.txtHMakeDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new System.Drawing.Size(131, 19);
            this.txtHMakeDate.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label11.Location = new System.Drawing.Point(16, 62);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 15);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            // 
            // txtHMaker
            // 
            this.txtHMaker.BackColor = System.Drawing.Color.Transparent;
            this.txtHMaker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new System.Drawing.Point(95, 16);
            this.txtHMaker.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new System.Drawing.Size(131, 19);
            this.txtHMaker.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(16, 20);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 15);
            this.label8.TabIndex = 0;
            this.label8.Text = "制单人";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 62);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(55, 866);
            this.panel1.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(1304, 62);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(52, 866);
            this.panel3.TabIndex = 34;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdMain.Location = new System.Drawing.Point(55, 788);
            this.grdMain.Margin = new System.Windows.Forms.Padding(4);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1249, 12);
            this.grdMain.TabIndex = 44;
            this.grdMain.Visible = false;
            this.grdMain.RowHeadersWidthChanged += new System.EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            this.grdMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(55, 800);
            this.grdSum.Margin = new System.Windows.Forms.Padding(4);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowHeadersWidth = 51;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1249, 12);
            this.grdSum.TabIndex = 45;
            this.grdSum.Visible = false;
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(1079, 679);
            this.grdPrint.Margin = new System.Windows.Forms.Padding(4);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowHeadersWidth = 51;
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(33, 30);
            this.grdPrint.TabIndex = 46;
            this.grdPrint.Visible = false;
            // 
            // Sc_ICMOBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1356, 928);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Sc_ICMOBill";
            this.Text = "单据编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Sc_ICMOBill_FormClosing);
            this.Load += new System.EventHandler(this.Sc_ICMOBill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Sc_ICMOBill_Paint);
            this.Resize += new System.EventHandler(this.Sc_ICMOBill_Resize);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
