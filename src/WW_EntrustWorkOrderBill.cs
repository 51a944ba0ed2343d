/*
 * Edits, browses and prints 委外加工单 bills in a Windows Forms window: header fields sit in gbUp,
 * detail lines in grdMain, and audit names and dates in panel2. BillOld holds the bill read from
 * the store, and its HInterID is the key for every stored action. BillNew is rebuilt from the
 * controls on each save. BillStatus (Browse, Add, Edit, Copy) decides which buttons Sub_OperStatus
 * enables and which branch timer1_Tick, Sub_SaveBill and FillSelectData take. Load binds oSumGrid
 * to grdMain and grdSum, then timer1 fires once to show a bill, start a new one, or start one
 * filled from source lines. Each stored action runs a rights check, an allow check and the BLL
 * call, then reloads through Sub_ShowBill.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using gregn6Lib;
using BLL;
using DAL;
using DBUtility;

#endregion

namespace WorkM
{
    public partial class WW_EntrustWorkOrderBill : Form
    {
        #region 定义列名

        /// <summary>
        /// Column indexes into grdMain, which initGrid builds with 32 columns (0 to 31).
        /// Sub_SaveBill reads cells and Sub_ShowBill and the Sub_WriteInForm methods write cells
        /// through these constants, so renumbering one moves the data of that column in all of them
        /// at once.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HOrderBillNoCol = 2;
        public const short HMaterLenModelCol = 3;
        public const short HLeftMaterCol = 4;
        public const short HMaterQtyCol = 5;
        public const short HMaterNumberCol = 6;
        public const short HMaterNameCol = 7;
        public const short HMaterModelCol = 8;
        public const short HQtyCol = 9;
        public const short HEntrustTypeCol = 10;
        public const short HNextProcNameCol = 11;
        public const short HPriceCol = 12;
        public const short HOutQtyCol = 13;
        public const short HInQtyCol = 14;
        public const short HInDateCol = 15;
        public const short HBackDateCol = 16;
        public const short HBackSupDateCol = 17;
        public const short HWorkProcFlowCol = 18;
        public const short HRemarkCol = 19;
        public const short HSourceBillNoCol = 20;
        public const short HSourceBillTypeCol = 21;
        public const short HRelationQtyCol = 22;
        public const short HRelationMoneyCol = 23;
        public const short HCloseManCol = 24;
        public const short HEntryCloseDateCol = 25;
        public const short HCloseTypeCol = 26;
        /// <summary>
        /// Hidden column that Sub_ShowBill fills from the stored entry ID; Sub_SaveBill does not
        /// read it and numbers entries by grid row instead.
        /// </summary>
        public const short HEntryIDCol = 27;
        public const short HProcIDCol = 28;
        public const short HSourceInterIDCol = 29;
        public const short HSourceEntryIDCol = 30;
        /// <summary>
        /// Key column of a line: a row whose value here is 0 is skipped on save, counts as empty
        /// for IsNullRow, and is the key column handed to the print fill.
        /// </summary>
        public const short HMaterIDCol = 31; //加工产品

        #endregion

        /// <summary>
        /// Passed as sBillName to Gy_OpenTmp so the template chooser for preview, print and 板材
        /// lists the templates for this bill.
        /// </summary>
        public const string ModName = "1602";
        public const string ModRightName = "WW_EntrustWorkOrderBill"; //权限对象
        /// <summary>
        /// Each action checks its own right through ClsPub.Security_Log before anything else: Edit
        /// for Sub_EditBill, Check for check and uncheck, Close for close and reopen, Delete for
        /// delete, void and undo void.
        /// </summary>
        public const string ModRightNameEdit = "WW_EntrustWorkOrderBill_Edit"; //权限对象
        public const string ModRightNameCheck = "WW_EntrustWorkOrderBill_Check"; //权限对象
        public const string ModRightNameClose = "WW_EntrustWorkOrderBill_Close"; //权限对象
        public const string ModRightNameDelete = "WW_EntrustWorkOrderBill_Delete"; //权限对象
        public const string ModRightNameMoney = "WW_EntrustWorkOrderBill_Money"; //权限对象
        public const string ModRightNameQty = "WW_EntrustWorkOrderBill_Qty"; //权限对象
        public string ModCaption = "委外加工单";
        /// <summary>
        /// Set to true after each stored change (save, delete, check, uncheck, close, reopen, void,
        /// undo void), and also when a delete fails; no code in this class sets it back to false.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Set by the caller before the form shows so timer1_Tick can choose between showing
        /// BillOld, starting a copy-fill, or starting an empty bill; afterwards the Sub_ methods
        /// move it between Browse, Add and Edit.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// Replaced with a fresh object at the start of every save and then filled from the header
        /// controls and grid rows, so nothing entered earlier carries over into it.
        /// </summary>
        public ClsWW_EntrustWorkOrderBill BillNew = new ClsWW_EntrustWorkOrderBill();
        /// <summary>
        /// The bill being shown; its omodel.HInterID is the key passed to ShowBill, DeleteBill,
        /// CheckBill, CloseBill and the other stored calls. Navigation loads another bill into it,
        /// and Sub_AddBill replaces it with an empty one.
        /// </summary>
        public ClsWW_EntrustWorkOrderBill BillOld = new ClsWW_EntrustWorkOrderBill();
        public long KeyID; //确立该单据传递值
        /// <summary>
        /// Sub_OperStatus sets it true for Add and Edit and false for Browse; Sub_GridKey and
        /// grdMain_CellLeave return at once when it is false, and grdMain_CellBeginEdit hands it to
        /// AllowEdit.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// When true, grdMain_CellBeginEdit cancels editing on every column except HBackSupDateCol,
        /// on top of the AllowEdit check.
        /// </summary>
        public bool HEditFlag_Relation;
        /// <summary>
        /// Grid helper shared by initGrid, SetSumGrid, AddRow, DelRow and the edit events; it must
        /// be bound to grdMain and grdSum in the Load handler before timer1 first fires.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Comma-separated source main IDs, read only when the form opens in Copy status.
        /// </summary>
        public string sProcExchInterIDList = "";
        /// <summary>
        /// The text editor of the grdMain cell being edited. grdMain_EditingControlShowing hooks
        /// its KeyDown, and grdMain_CellEndEdit unhooks it and sets this back to null.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Rebuilt each time a template is opened for preview, print or 板材; the fetch and header
        /// handlers read whichever report is current.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        private ToolStrip Tool;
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
        private ToolStripButton sz;
        private ToolStripButton syz;
        private ToolStripButton xyz;
        private ToolStripButton mz;
        private Label lblCaption;
        private Label label2;
        private TextBox txtHBillNo;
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
        private Timer timer1;
        private ToolStripButton AddRow;
        private ToolStripButton DelRow;
        private ToolStripSeparator toolStripSeparator8;
        private DateTimePicker dtpHDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox gbUp;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.TextBox txtHRemark;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Button cmdHDeptID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.ToolStripButton @set;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.Button cmdHSupID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHSupID;
        private System.Windows.Forms.TextBox txtHDeptID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtHInnerBillNo;
        private System.Windows.Forms.ToolStripButton redblue;
        private System.Windows.Forms.ToolStripDropDownButton qt;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem 审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem 作废ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 撤销作废ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 隐藏列设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem 复制ToolStripMenuItem;
        private System.Windows.Forms.TextBox txtHOrderProcNO;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripButton jz;
        private System.Windows.Forms.Button cmdSourceBillNo;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView grdSendGoods;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bcai;


        public WW_EntrustWorkOrderBill()
        {
            InitializeComponent();
        }

       

        #region 清空单据上表单所有内容

        /// <summary>
        /// Empties the header group through Xt_BaseBillFun and resets the audit labels, putting the
        /// current user back as maker. initGrid then rebuilds grdMain, so every detail line on
        /// screen is lost; Sub_ShowBill calls this before it refills the form.
        /// </summary>
        public void Sub_ClearBill()
        {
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

        #endregion

        #region 修改一张单据

        /// <summary>
        /// The bill is re-read from the store first, so the checker and status tests use stored
        /// values. The number stays locked while editing.
        /// </summary>
        private void Sub_EditBill()
        {
            if (ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsgRetrun = "";
            // A failed reload stops the edit with the form unchanged; on success the checker and
            // status tests below see the stored values, not what the labels show.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsgRetrun) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            //不能修改已经被审核的单据
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            //已关闭或已删除的不能再做操作
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (Xt_BaseBillFun.Fun_AllowEditBill(
                BillOld, ref sMsgRetrun) == false)
            {
                MessageBox.Show(sMsgRetrun + "，不允许修改", "提示");
                return;
            }
            // Edit status unlocks the header and grid through Sub_OperStatus, but nothing is
            // written until Sub_SaveBill; Sub_AbandonBill drops the changes by reloading the first
            // bill.
            BillStatus = ClsPub.Enum_BillStatus.Edit; // 单据修改状态
            Sub_OperStatus(); // 按钮状态设置
            txtHUpDater.Text = ClsPub.CurUserName;
            // Sub_SaveBill in Edit status updates the row with BillOld's HInterID, so the bill
            // number stays fixed while editing.
            txtHBillNo.Enabled = false;
        }

        #endregion

        #region 删除一张单据

        /// <summary>
        /// Uses the same reload and guards as Sub_EditBill (rights, stored checker, HBillStatus
        /// above 1, Fun_AllowDeleteBill), then asks for confirmation before DeleteBill runs.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsgRetrun = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsgRetrun) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            //不能刪除已经被审核的单据
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            //已关闭或已删除的不能再做操作
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }

            if (Xt_BaseBillFun.Fun_AllowDeleteBill(
                BillOld, ref sMsgRetrun) == false)
            {
                MessageBox.Show(sMsgRetrun + "，不允许删除", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                {
                    // BillChange is set even though the delete failed.
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    //删除后显示下一张
                    BillOld = new ClsWW_EntrustWorkOrderBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // Browse is set here because Sub_ClearBill alone leaves BillStatus unchanged,
                    // and Sub_OperStatus then locks the cleared form.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_OperStatus();
                }
            }
        }

        #endregion

        #region 保存列宽

        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current grdMain column widths under this form's Name; mrlk_Click restores
            // the defaults and the FormClosing handler saves again on exit.
            Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }

        #endregion

        #region 增行

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row handling goes through oSumGrid, which holds grdMain, so the helper can keep the
            // sum grid in step with the added row.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        #endregion

        #region 删行

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        #endregion

        #region 默认列宽

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Puts grdMain's column widths back to their defaults for this form's Name.
            Xt_BaseBillFun.DefaultGridView(grdMain, Name);
        }

        #endregion

        #region 放弃一张单据

        /// <summary>
        /// Only Add or Edit asks anything. On OK it reloads the first bill, not the one that was
        /// being edited, and when the store holds no bill Sub_First starts a new empty one.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add ||
                BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        #endregion

        #region 画出分隔线

        /// <summary>
        /// Each pair of DrawLine calls draws a one-pixel gray line along the bottom edge of one
        /// audit label on panel2 (maker, make date, checker, check date, closer, close date,
        /// voider, void date, updater, update date). The lines are redrawn whenever the form
        /// paints.
        /// </summary>
        private void WW_EntrustWorkOrderBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            g.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height),
                new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height),
                new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));

            g.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height),
                new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height),
                new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));

            g.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height),
                new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height),
                new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));

            g.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height),
                new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height),
                new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));

            g.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height),
                new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height),
                new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        #endregion

        #region 设置控件位置

        /// <summary>
        /// 控件位置，大小设置
        /// </summary>
        private void Sub_ControlLocation()
        {
        }

        #endregion

        #region 基础功能调用

        #region 加载事件

        /// <summary>
        /// Binds the sum helper to both grids before timer1 fires. initGrid and SetSumGrid both go
        /// through oSumGrid. NoCol is the HSnoCol sequence column.
        /// </summary>
        private void WW_EntrustWorkOrderBill_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            // Both the window title and the caption label take ModCaption, replacing the texts set
            // in the designer.
            Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        #endregion

        #region 第一张

        /// <summary>
        /// Starts from a fresh BillOld. When GetFirstBill finds no bill at all, the form switches
        /// to a new bill, so it is not left in Browse with nothing loaded.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse; // 单据打开习惯处理
            BillOld = new ClsWW_EntrustWorkOrderBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo) == true)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        #endregion

        #region 上一张

        /// <summary>
        /// Steps back from the number shown in txtHBillNo. If nothing is found, BillOld and the
        /// display stay as they were, although BillStatus has been set to Browse; Sub_OperStatus
        /// runs only through Sub_ShowBill.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse; // 单据打开习惯处理
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
            {
                Sub_ShowBill();
            }
        }

        #endregion

        #region 下一张

        /// <summary>
        /// Mirror of Sub_Prev: steps forward from the number in txtHBillNo, and leaves the display
        /// as it is when no later bill is found.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse; // 单据打开习惯处理
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
            {
                Sub_ShowBill();
            }
        }

        #endregion

        #region 最后一张

        /// <summary>
        /// Unlike Sub_Prev and Sub_Next, this starts from a fresh BillOld, so it does not depend on
        /// the bill currently shown.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse; // 单据打开习惯处理
            BillOld = new ClsWW_EntrustWorkOrderBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo) == true)
            {
                Sub_ShowBill();
            }
        }

        #endregion

        #region 审核单据

        /// <summary>
        /// Checking needs the Check right and Fun_AllowCheckBill. On success Sub_ShowBill reloads
        /// the bill, the checker label fills, and Sub_OperStatus turns off edit and delete and
        /// shows the checked picture.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsgRetrun = "";
            if (Xt_BaseBillFun.Fun_AllowCheckBill(
                BillOld, ref sMsgRetrun) == false)
            {
                MessageBox.Show(sMsgRetrun + "，不允许审核", "提示");
                return;
            }

            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        #endregion

        #region 弃审单据

        /// <summary>
        /// Uncheck uses the same Check right as checking; on success the reload clears the checker
        /// label, and Sub_OperStatus enables edit and delete again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsgRetrun = "";
            if (Xt_BaseBillFun.Fun_AllowAbandonCheckBill(
                BillOld, ref sMsgRetrun) == false)
            {
                MessageBox.Show(sMsgRetrun + "，不允许反审核", "提示");
                return;
            }

            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        #endregion

        #region 关闭单据

        /// <summary>
        /// Closing needs the Close right and Fun_AllowCloseBill; after the reload a filled
        /// close-man label makes Sub_OperStatus show the closed picture and disable check and
        /// uncheck.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsgRetrun = "";
            if (Xt_BaseBillFun.Fun_AllowCloseBill(
                BillOld, ref sMsgRetrun) == false)
            {
                MessageBox.Show(sMsgRetrun + "，不允许关闭", "提示");
                return;
            }

            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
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
        /// Reopens a closed bill through CancelClose under the same Close right, then reloads it so
        /// the buttons follow the cleared close-man label.
        /// </summary>
        private void Sub_Cancel()
        {
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsgRetrun = "";
            if (Xt_BaseBillFun.Fun_AllowCancelBill(
                BillOld, ref sMsgRetrun) == false)
            {
                MessageBox.Show(sMsgRetrun + "，不允许恢复", "提示");
                return;
            }

            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        #endregion

        #region 作废单据

        /// <summary>
        /// Voiding uses the Delete right, not a right of its own; after the reload a filled
        /// void-man label makes Sub_OperStatus lock every editing button.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsgRetrun = "";
            if (Xt_BaseBillFun.Fun_AllowCancelltionBill(
                BillOld, ref sMsgRetrun) == false)
            {
                MessageBox.Show(sMsgRetrun + "，不允许作废", "提示");
                return;
            }

            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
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
        /// Undoes a void under the Delete right and Fun_AllowAbandonCancelltionBill, then reloads
        /// so the void picture and locks go away.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string sMsgRetrun = "";
            if (Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(
                BillOld, ref sMsgRetrun) == false)
            {
                MessageBox.Show(sMsgRetrun + "，不允许恢复正常", "提示");
                return;
            }

            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        #endregion

        #region 工具按钮调用

        private void xz_Click(object sender, EventArgs e)
        {
            // redblue is cleared before Sub_AddBill, so the initGrid run inside Sub_ClearBill
            // paints the grid with SetGridMain rather than the red scheme.
            redblue.Checked = false;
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
            // Closing raises FormClosing, which saves the grdMain column widths.
            Close();
        }

        //文本框的锁定,
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Locks or unlocks only the header group box; whether grid cells can be edited is
            // decided by grdStatus and AllowEdit, and here the grid just changes background color.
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
        /// Keeps the header and lines of the bill on screen and gives them a new bill number under
        /// Add status. Sub_SaveBill then inserts them as a new bill. The audit labels are reset
        /// with the current user as maker.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.Add; // 单据增加状态
            Sub_OperStatus(); // 按钮状态设置
            //控件部分
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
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

        #endregion

        #region 主窗口加载时调用

        /// <summary>
        /// Timer1 is enabled in the designer, so this runs after Load has bound oSumGrid. Turning
        /// the timer off first makes it run only once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            // Browse shows an existing bill. Copy starts a new bill and fills it from
            // sProcExchInterIDList. Any other status just starts an empty new bill.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Copy)
            {
                // Sub_AddBill resets both bill objects and the grid before any source lines are
                // written, and SetSumGrid lays out the sum row for the empty grid.
                Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(oSumGrid);

                if (this.sProcExchInterIDList.Trim() != "")
                {
                    Cls_S_Sc_ProcessExchangeBill oBillSource = new Cls_S_Sc_ProcessExchangeBill();
                    // Strips everything but digits and commas before the list goes into the in
                    // (...) clause; e.g. " 12, 34;x" trims to "12, 34;x" and becomes "12,34".
                    string sInterIDList = System.Text.RegularExpressions.Regex.Replace(sProcExchInterIDList.Trim(), "[^0-9,]", "");
                    // Only source lines flagged 委外标记=1 with no quantity yet linked to an
                    // outsourcing order (isnull(...,0)=0) are offered; cmdSourceBillNo_Click uses
                    // a looser filter.
                    string sWherePart = " and HmainID in ( " + sInterIDList + ") and  isnull(委外工单关联数量,0)=0   and  委外标记=1  ";
                    // Only when Refresh returns true are the entries of oBillSelectColl written
                    // into the grid; FillSelectData then sees BillStatus Add, because Sub_AddBill
                    // set it.
                    if (oBillSource.Refresh(sWherePart) == true)
                    {
                        FillSelectData(oBillSource.oBillSelectColl);
                    }
                }
            }
            else
            {
                Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        #endregion

        #region 关闭保存用户列设置

        private void WW_EntrustWorkOrderBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column widths are stored on every close, whatever the bill state; BillStatus is set
            // to Add just before SaveGrid runs.
            BillStatus = ClsPub.Enum_BillStatus.Add; // 退出时保存列宽
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        #endregion

        #region 新增一张单据

        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so BillOld's HInterID is 0 when IsExistBillNo runs
            // and Sub_SaveBill takes the insert branch.
            BillNew = new ClsWW_EntrustWorkOrderBill();
            BillOld = new ClsWW_EntrustWorkOrderBill();
            BillStatus = ClsPub.Enum_BillStatus.Add; // 单据增加状态
            // Sub_OperStatus runs before Sub_ClearBill, so the header is already unlocked when it
            // is emptied and the maker label is refilled.
            Sub_OperStatus(); // 按钮状态设置
            Sub_ClearBill();
            //控件部分
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        #endregion

        #region 不同状态下按钮状态设置过程

        /// <summary>
        /// Sets buttons, the status picture and the edit locks from BillStatus. Browse reads the
        /// checker, close-man and void-man labels, not BillOld, so the labels must be filled first,
        /// as Sub_ShowBill does. A status with no case here, such as Copy, leaves every button as
        /// it was.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse: //不同状态下按钮的状态
                {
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
                    // Red-ink toggling is possible only while a bill is being entered.
                    redblue.Enabled = false; //单据状态和操作状态下按钮设置是否可用
                    //判断现在是否是已经审核
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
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
                    //判断是否删除
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                    }
                    else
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
                    // Browse locks the header and blocks grid editing whatever the check state.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                }
                    break;
                // Add and Edit set the same buttons: new, edit, delete and navigation are off,
                // while row add, row delete, save and abandon are on, so only saving or abandoning
                // leaves the entry state.
                case ClsPub.Enum_BillStatus.Add: //不同状态下按钮的状态
                {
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
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    redblue.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                }
                    break;
                case ClsPub.Enum_BillStatus.Edit: //不同状态下按钮的状态
                {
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
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    redblue.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                }
                    break;
            }
        }

        #endregion

        #region 其它过程

        #region 判断是否允许保存---保存的合法性

        /// <summary>
        /// Runs its checks in order and stops at the first failure with a message: supplier picked,
        /// department picked, bill number not already used, and at least one line with a product.
        /// Sub_SaveBill calls it before building anything.
        /// </summary>
        private bool Sub_AllowSave()
        {
            // The designer sets the Tag of both pickers to "0", so a value that isLong reads as 0
            // means no supplier was picked.
            if (ClsPub.isLong(txtHSupID.Tag) == 0)
            {
                MessageBox.Show("外协供应商没有选择！", "提示");
                return false;
            }
            //部门参数不为空
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("申请部门没有选择！", "提示");
                return false;
            }
            // The number check also receives BillStatus and BillOld's HInterID, since an edited
            // bill keeps its own number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo,
                txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID) == true)
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            bool bIsValidSub = false;
            // The first row whose HMaterIDCol is filled ends the search; blank rows before or
            // after it do not block the save.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)
                {
                    bIsValidSub = true;
                    break;
                }
            }
            if (bIsValidSub == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }

            return true;
        }

        #endregion

        #region 保存单据

        private bool Sub_SaveBill()
        {
            // Rebuilds BillNew from the screen and writes it through AddBill for Add or ModifyBill
            // otherwise. After an insert it reloads the saved bill. It returns true only when the
            // store call succeeds.
            Model.ClsWW_EntrustWorkOrderBillSub omodelSub = new Model.ClsWW_EntrustWorkOrderBillSub();
            BillNew = new ClsWW_EntrustWorkOrderBill(); //刷新BillNew
            lblCaption.Focus(); //关闭每张单据上的保存按钮的默认按钮true，防止保存错单
            if (Sub_AllowSave() == false) return false;
            // Edit and Copy reuse the ID of the loaded bill. Add keeps the ID of the freshly
            // created BillNew.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (BillStatus == ClsPub.Enum_BillStatus.Copy)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            //主表
            int iYear = 0;
            int iPeriod = 0;
            string sMsgReturn = "";
            // The bill date must fall in a period Fun_AllowYearPeriod accepts; the year and period
            // it returns are stored on the header.
            if (Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sMsgReturn) == false)
            {
                MessageBox.Show(sMsgReturn, "提示");
                return false;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Department and supplier are saved from the pickers' Tag values; the names in the
            // boxes are not stored and are looked up again by Sub_ShowBill.
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HSupID = ClsPub.isLong(txtHSupID.Tag);
            BillNew.omodel.HOrderProcNO = ClsPub.isStrNull(txtHOrderProcNO.Text);
            
            // Lines are rebuilt from grdMain on each save, and rows with product ID 0 are skipped.
            BillNew.DetailColl = new System.Collections.Generic.List<Model.ClsWW_EntrustWorkOrderBillSub>();
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    Model.ClsWW_EntrustWorkOrderBillSub omodelBillEntrustWorkOrderBillSub =
                           new Model.ClsWW_EntrustWorkOrderBillSub();
                    // Entry IDs follow grid row positions, so skipped rows leave gaps: with
                    // products on rows 0 and 2 and row 1 empty, the saved entries are 1 and 3.
                    omodelBillEntrustWorkOrderBillSub.HEntryID = i + 1;
                    omodelBillEntrustWorkOrderBillSub.HRemark =
                        ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HSourceInterID =
                        ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HSourceEntryID =
                        ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HSourceBillType =
                        ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HSourceBillNo =
                        ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HRelationQty =
                        ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HRelationMoney =
                        ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HCloseMan =
                        ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HEntryCloseDate =
                        ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HCloseType =
                        ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HOrderBillNo =
                        ClsPub.isStrNull(grdMain.Rows[i].Cells[HOrderBillNoCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HLeftMater =
                        ClsPub.isStrNull(grdMain.Rows[i].Cells[HLeftMaterCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HMaterLenModel =
                        ClsPub.isStrNull(grdMain.Rows[i].Cells[HMaterLenModelCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HMaterQty =
                        ClsPub.isDoule(grdMain.Rows[i].Cells[HMaterQtyCol].Value);
                    // Only the product ID is saved; number, name and model come back from the
                    // material lookup in Sub_ShowBill.
                    omodelBillEntrustWorkOrderBillSub.HMaterID =  //加工产品
                        ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    
                    omodelBillEntrustWorkOrderBillSub.HProcID =
                        ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HQty =
                        ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HEntrustType =
                        ClsPub.isStrNull(grdMain.Rows[i].Cells[HEntrustTypeCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HNextProcName =
                        ClsPub.isStrNull(grdMain.Rows[i].Cells[HNextProcNameCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HPrice =
                        ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HOutQty =
                        ClsPub.isDoule(grdMain.Rows[i].Cells[HOutQtyCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HInQty =
                        ClsPub.isDoule(grdMain.Rows[i].Cells[HInQtyCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HInDate =
                        ClsPub.isDate(grdMain.Rows[i].Cells[HInDateCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HBackSupDate =
                        ClsPub.isDate(grdMain.Rows[i].Cells[HBackSupDateCol].Value);
                    omodelBillEntrustWorkOrderBillSub.HWorkProcFlow =
                        ClsPub.isStrNull(grdMain.Rows[i].Cells[HWorkProcFlowCol].Value);
                    BillNew.DetailColl.Add(omodelBillEntrustWorkOrderBillSub);
                }
            }
            bool iResult;
            // Only Add inserts. Every other status updates the bill with the ID set above.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                iResult = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                iResult = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (iResult == true)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse; //装载出来内容
                    // Copying BillNew's HInterID into BillOld lets Sub_ShowBill reload the bill
                    // just inserted; this relies on AddBill leaving the new ID in BillNew.omodel.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    // After an edit the screen is not reloaded, so the lines stay as entered and
                    // keep their grid positions; a save in Copy status leaves BillStatus
                    // unchanged.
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

        #endregion

        #region 显示单据

        /// <summary>
        /// Loads BillOld by its HInterID and shows it, the inverse of Sub_SaveBill. Department,
        /// supplier and product names are looked up again from the stored IDs.
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsIF_Department_View oDept = new ClsIF_Department_View();
            ClsIF_Supplier_View oSup = new ClsIF_Supplier_View();
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            // A failed load returns before anything is cleared, so the bill shown before stays on
            // screen.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Cleared only after a successful load; initGrid inside it rebuilds the grid, so rows
            // left from the previous bill do not remain.
            Sub_ClearBill();
            if (oDept.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = oDept.oModel.HName;
                txtHDeptID.Tag = oDept.oModel.HItemID.ToString();
            }
            else
            {
                // A stored ID with no matching department leaves the name box empty.
                txtHDeptID.Text = "";
            }
            if (oSup.GetInfoByID(BillOld.omodel.HSupID))
            {
                txtHSupID.Text = oSup.oModel.HName;
                txtHSupID.Tag = oSup.oModel.HItemID.ToString();
            }
            else
            {
                txtHSupID.Text = "";
            }
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHOrderProcNO.Text = BillOld.omodel.HOrderProcNO;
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
            // A row is added whenever i reaches the last row, so there is always at least one row
            // after the last filled line: e.g. with 3 rows and 3 lines, i = 2 adds a fourth row.
            int i = 0;
            foreach (Model.ClsWW_EntrustWorkOrderBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                // Gets the same "*" mark that the source fill puts on the rows it writes.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // If the product ID no longer matches a material, number, name and model stay
                // blank, but the ID cell is kept, so the line is still saved.
                if (oMater.GetInfoByID(oSub.HMaterID))
                {
                    oRow.Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    oRow.Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    oRow.Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                }
                oRow.Cells[HEntryIDCol].Value = oSub.HEntryID.ToString();
                oRow.Cells[HOrderBillNoCol].Value = oSub.HOrderBillNo;
                oRow.Cells[HMaterLenModelCol].Value = oSub.HMaterLenModel;
                oRow.Cells[HLeftMaterCol].Value = oSub.HLeftMater;
                oRow.Cells[HMaterQtyCol].Value = oSub.HMaterQty.ToString();
                oRow.Cells[HProcIDCol].Value = oSub.HProcID.ToString();
                oRow.Cells[HQtyCol].Value = oSub.HQty.ToString();
                oRow.Cells[HEntrustTypeCol].Value = oSub.HEntrustType;
                oRow.Cells[HNextProcNameCol].Value = oSub.HNextProcName;
                oRow.Cells[HPriceCol].Value = oSub.HPrice.ToString();
                oRow.Cells[HOutQtyCol].Value = oSub.HOutQty.ToString();
                oRow.Cells[HInQtyCol].Value = oSub.HInQty.ToString();
                // 未回厂、未回复的日期为空
                oRow.Cells[HInDateCol].Value = oSub.HInDate.Year > 1900 ? oSub.HInDate.ToShortDateString() : "";
                // Dates in year 1900 or earlier show as blank; the line close date below is always
                // formatted, even when it holds such a date.
                oRow.Cells[HBackSupDateCol].Value = oSub.HBackSupDate.Year > 1900 ? oSub.HBackSupDate.ToShortDateString() : "";
                oRow.Cells[HWorkProcFlowCol].Value = oSub.HWorkProcFlow;
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = oSub.HCloseMan;
                oRow.Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = oSub.HCloseType;
                i++;
            }
            // Totals are refreshed after all lines are written, and Sub_OperStatus runs after the
            // audit labels are filled, as its Browse branch requires.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        #endregion

        #region grid表格初始化

        /// <summary>
        /// 初始化Grid表格
        /// </summary> 
        private void initGrid()
        {
            //表体字段说明

            grdMain.ColumnCount = 32;
            // The 32 columns set just above cover indexes 0 to HMaterIDCol (31); initGridFst then
            // applies the shared setup for this form's Name before the headers are named.
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HOrderBillNoCol].HeaderText = "订单号";
            grdMain.Columns[HMaterLenModelCol].HeaderText = "料件尺寸";
            grdMain.Columns[HLeftMaterCol].HeaderText = "发料尺寸";
            grdMain.Columns[HMaterQtyCol].HeaderText = "数量（张）";
            grdMain.Columns[HMaterIDCol].HeaderText = "加工产品ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "料号";
            grdMain.Columns[HMaterNameCol].HeaderText = "名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HQtyCol].HeaderText = "生产数量（PCS）";
            grdMain.Columns[HEntrustTypeCol].HeaderText = "委外加工类型";
            grdMain.Columns[HNextProcNameCol].HeaderText = "下道工序";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HOutQtyCol].HeaderText = "实发数量";
            grdMain.Columns[HInQtyCol].HeaderText = "回厂数量";
            grdMain.Columns[HInDateCol].HeaderText = "回厂时间";
            grdMain.Columns[HBackSupDateCol].HeaderText = "供应商回复日期";
            grdMain.Columns[HWorkProcFlowCol].HeaderText = "产品工艺";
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

            // Hidden columns still carry the IDs, source links and close data that Sub_SaveBill
            // reads, so hiding them keeps their values.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;

            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HEntryCloseDateCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HProcIDCol].Visible = false;

            grdMain.Columns[HBackDateCol].Visible = false;
            string sTableReadOnly;
            // Both lists are comma-joined column indexes built by short-to-string concatenation:
            // this one is "12,9,4,13,17,3,5,15,19" and the number list is "9,5,13,14".
            // initGridLast reads them together with oSumGrid.
            sTableReadOnly = HPriceCol + "," //单价
                           + HQtyCol + "," //生产数量（PCS）
                           + HLeftMaterCol + "," //发料尺寸
                           + HOutQtyCol + "," //实发数量
                           + HBackSupDateCol + "," //供应商回复日期
                           + HMaterLenModelCol + "," //料件尺寸
                           + HMaterQtyCol + "," //数量（张）
                           + HInDateCol + "," //回厂时间
                           + HRemarkCol; //备注

            string sNumberCols = HQtyCol + "," //生产数量（PCS）
                                 + HMaterQtyCol + "," //数量（张）
                                 + HOutQtyCol + "," //实发数量
                                 + HInQtyCol; //回厂数量

            Xt_BaseBillFun.initGridLast(sTableReadOnly, sNumberCols, oSumGrid); //一次性设置

            //设置表格颜色

            if (redblue.Checked)
            {
                oSumGrid.SetGridRedMain();
            }
            else
            {
                oSumGrid.SetGridMain();
            }
        }

        #endregion

        #region 处理行序号--自动新行，自动编号

        /// <summary>
        /// 处理行序号--自动新行，自动编号
        /// </summary> 
        private void RowCount(int sRow, int sTag)
        {
        }

        #endregion

        #region 检查单元格是不是允许移出

        public bool CheckGridCell(Cell oCell)
        {
            // Returns false for the material number column; for any other column it clears
            // oSumGrid.EditStatus, which Sub_GridKey sets when a lookup key is pressed, and
            // returns true.
            int sRow = oCell.Row;
            int sCol = oCell.Col;
            if (sCol == HMaterNumberCol)
            {
                return false;
            }
            oSumGrid.EditStatus = false;

            return true;
        }

        #endregion
        #region 检查行是否已录完整

        /// <summary>
        /// 检查行是否已录完整\
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            int kk = 0;

            return true;
        }

        #endregion

        #region 选择了grdMain表格某列所要调用的过程

        /// <summary>
        /// Handles the lookup keys F7 and F6 inside a grid editor. Nothing
        /// happens unless the bill is in add or edit mode.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, System.Windows.Forms.DataGridViewTextBoxEditingControl oEdit)
        {
            // The material view is created before the grdStatus test, so it is built even when the
            // call returns at once.
            ClsIF_Material_View omodel = new ClsIF_Material_View();
            if (grdStatus == false) return;
            // Marks an editing step on oSumGrid; CheckGridCell clears the mark again.
            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            {
                // F7 on the material number opens the material picker with no filter. A pick fills
                // ID, number, name and model, and sets the editor text so the cell keeps the
                // picked number when editing ends.
                case (int)Keys.F7: //"F7"
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            omodel.WherePart = "";
                            if (omodel.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value =
                                    omodel.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value =
                                    omodel.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value =
                                    omodel.omodel.HName;
                                grdMain.Rows[sRow].Cells[HMaterModelCol].Value =
                                    omodel.omodel.HModel;
                                EditingControl.Text = omodel.omodel.HNumber;
                            }
                            else
                            {
                                // Cancelling the picker sets the product ID to 0, which makes the
                                // row count as empty on save and for IsNullRow.
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                            }
                            break;
                       
                        // F7 on a date column opens the date picker for that cell only, then
                        // copies the cell value into the editor so ending the edit does not bring
                        // back the old text.
                        case HInDateCol:

                            ClsPub_BLL.Sub_SelectDate(grdMain, sRow, HInDateCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HInDateCol].Value);
                            break;
                        case HBackSupDateCol:
                            ClsPub_BLL.Sub_SelectDate(grdMain, sRow, HBackSupDateCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HBackSupDateCol].Value);
                            break;
                    }
                    break;
                // F6 on a date column calls Sub_SelectDate_ALL, which also receives HMaterIDCol,
                // then syncs the editor text the same way as F7.
                case (int)Keys.F6: // F6 
                    switch (sCol)
                    {
                        case HInDateCol:
                            ClsPub_BLL.Sub_SelectDate_ALL(grdMain, sRow, HInDateCol, HMaterIDCol);                            
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HInDateCol].Value);
                            break;
                        case HBackSupDateCol:
                            ClsPub_BLL.Sub_SelectDate_ALL(grdMain, sRow, HBackSupDateCol, HMaterIDCol);                        
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HBackSupDateCol].Value);
                            break;
                    }
                    break;
            }
        }

        #endregion

        #region 判断当前行数据是否为空

        /// <summary>
        /// 判断当前行数据是否为空
        /// </summary> 
        private bool IsNullRow(int Row)
        {
            // A row is empty or not according to HMaterIDCol alone.
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }

        #endregion

        #region 能否编辑决定事项

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // AllowEdit returning true cancels the edit, so a true result means the edit is
            // blocked, e.g. in Browse where grdStatus is false.
            int iCurCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCurCol))
            {
                e.Cancel = true;
            }
            //已关联时只允许修改供应商回复日期
            if (HEditFlag_Relation)
            {
                if (!(e.ColumnIndex == HBackSupDateCol))
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region 关于grdMain的编辑事件

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling shifts the detail columns, so the sum grid is redrawn to line up and the
            // current row is shown again.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Restarts the hookup for the next edit: DataGridView reuses its editing control.
            // Without the unhook below, each edit would add one more KeyDown handler and a single
            // key would run Sub_GridKey several times.
            RowCount(e.RowIndex, 0); // 处理结束后的自动增加新行
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // In Browse the grid cannot be edited, so leaving a cell needs no total refresh.
            if (grdStatus == false) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                // Only text editors get the key hook, so F6 and F7 do nothing in any other kind of
                // cell editor.
                if ((e.Control is DataGridViewTextBoxEditingControl))
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Hands the key to Sub_GridKey with the current cell's row and column and the same
            // editor whose text the lookup updates.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex,
                EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        #endregion

        #region 预览

        private void yl_Click(object sender, EventArgs e)
        {
            // Lets the user pick a template for this bill; the report loads and previews only when
            // the dialog returns OK.
            Gy_OpenTmp f = new Gy_OpenTmp();
            f.sBillName = ModName;
            f.sBillModel = ModCaption;
            f.ShowDialog();
            if (f.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(f.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        //报表明细赋值
        private void ReportBeforePostRecord()
        {
            // Header values for the report come from the controls as shown, not from BillOld, so
            // unsaved edits print too; the 业务员 field gets the supplier name.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHSupID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail records come from grdMain through the hidden grdPrint, keyed on HMaterIDCol.
            Utility.FillRecordToReport(Report, grdMain, grdPrint, HMaterIDCol);
        }

        #endregion

        #region 功能：设置打印模版

        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template dialog on its own; its result is not read and nothing prints.
            Gy_OpenTmp f = new Gy_OpenTmp();
            f.sBillName = ModName;
            f.sBillModel = ModCaption;
            f.ShowDialog();
        }

        #region 打印

        private void dy_Click(object sender, EventArgs e)
        {
            // Same as preview but sends the report to the printer.
            Gy_OpenTmp f = new Gy_OpenTmp();
            f.sBillName = ModName;
            f.sBillModel = ModCaption;
            f.ShowDialog();
            if (f.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(f.sOpenTmp);
                Report.Print(true);
            }
        }

        #endregion

        #endregion

        #region 自动获取相关数据

        #region 获取选中清单

        /// <summary>
        /// Writes the chosen source lines into grdMain while oSumGrid.Changelock is set. Outside
        /// Edit, initGrid clears the grid first and lines go to rows 0, 1, 2 and so on. In Edit,
        /// lines are added after the last row with a product: with products on rows 0 to 2, the
        /// first line lands on row 3.
        /// </summary>
        private void FillSelectData(System.Collections.Generic.List<DBUtility.BillSelect> oList)
        {
            DataSet DetailSet;
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;
            if (BillStatus==ClsPub.Enum_BillStatus.Edit)
            {
            }
            else
            {
                initGrid();
            }
            int iRow = 0;
            int sRow = 0; 
            // sRow ends as the index of the last row with a product ID, or 0 when there is none.
            for (iRow = 0; iRow < grdMain.Rows.Count; iRow++)
            {
                if (ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value) != 0)
                {
                    sRow = iRow;
                }
            }
            // J counts selected lines from 0 and is the target row outside edit mode. Only a line
            // that adds a row advances J and sRow.
            int J = -1; //i从-1开始才是0
            foreach (DBUtility.BillSelect obillSelect in oList)
            {
                // Lines of bill type 9988 are read from h_v_WW_EntrustWorkOrderBill_Source by
                // their main and sub IDs; types 3772 and 3769 go to the process-exchange view
                // below, and any other type is skipped without adding a row or moving J.
                if (obillSelect.BillType == "9988") //订单生产	加工委外
                {
                    J = J + 1;
                    sRow = sRow + 1;
                    grdMain.Rows.Add();
                    // DoEvents lets the window repaint between lines while many source rows are
                    // fetched.
                    Application.DoEvents();
                    DetailSet = cn.RunProcReturn(
                        "select * from h_v_WW_EntrustWorkOrderBill_Source where hmainid=" +
                        obillSelect.BillMainID.ToString() + " and hsubid=" +
                        obillSelect.BillSubID.ToString(), "h_v_WW_EntrustWorkOrderBill_Source");
                    if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                    {
                        // In Edit the line goes to the newly appended row sRow; otherwise it goes
                        // to row J, counted from 0 on the cleared grid.
                        Sub_WriteInForm(DetailSet.Tables[0], sRow); //新增
                    }
                    else
                    {
                        Sub_WriteInForm(DetailSet.Tables[0], J);
                    }
                    Application.DoEvents();
                }
                else if (obillSelect.BillType == "3772" || obillSelect.BillType == "3769") //工序委外
                {
                    J = J + 1;
                    sRow = sRow + 1;
                    grdMain.Rows.Add();
                    grdMain.Rows[J].Cells[HTagCol].Value = "*"; //串选时添加按钮已勾选
                    // Reads the line from h_v_Sc_ProcessExchangeBillList by main and sub ID;
                    // Sub_WriteInFormByProcExch then asks a second procedure for the sizes and
                    // quantities.
                    DetailSet = cn.RunProcReturn(
                        "select * from h_v_Sc_ProcessExchangeBillList where hmainid=" +
                        obillSelect.BillMainID.ToString() + " and hsubid=" + 
                        obillSelect.BillSubID.ToString(), "h_v_Sc_ProcessExchangeBillList");
                    if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                    {
                        Sub_WriteInFormByProcExch(DetailSet.Tables[0], sRow);
                    }
                    else
                    {
                        Sub_WriteInFormByProcExch(DetailSet.Tables[0], J);
                    }
                }
            }
            // The lock is released only after every line is written, and the totals are then
            // refreshed once.
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Fills row i from the first row of a process-exchange source line. It copies product,
        /// order track number, source links and HProcID, then runs h_p_WW_EntrustWorkOrderBill with
        /// the source main and sub IDs for the sizes and quantities.
        /// </summary>
        private void Sub_WriteInFormByProcExch(DataTable oTable, int i)
        {
            DAL.ClsIF_Material_View omodel = new DAL.ClsIF_Material_View();
             grdMain.Rows[i].Cells[HTagCol].Value = "*"; //串选时添加按钮已勾选
            grdMain.Rows[i].Cells[HOrderBillNoCol].Value = oTable.Rows[0]["订单跟踪号"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品"].ToString();
            // The process flow column takes the source bill's header remark.
            grdMain.Rows[i].Cells[HWorkProcFlowCol].Value = oTable.Rows[0]["表头备注"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["HSUBID"].ToString();
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["HMainID"].ToString();
            grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[0]["HProcID"].ToString();

            //查询工单明细, 给表格赋值
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            // The source IDs are read back from the cells just written and joined into the exec
            // text as the procedure's two arguments.
            DataSet ds = cn.RunProcReturn("exec  h_p_WW_EntrustWorkOrderBill " +
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value.ToString()
                + "," + grdMain.Rows[i].Cells[HSourceEntryIDCol].Value.ToString(),
                "h_p_WW_EntrustWorkOrderBill");
            // With no result, the size and quantity cells stay empty, but the row already has a
            // product ID, so it still counts as a line and is saved.
            if (ds == null || ds.Tables[0].Rows.Count == 0) return;
            grdMain.Rows[i].Cells[HMaterLenModelCol].Value = ds.Tables[0].Rows[0]["下料尺寸"].ToString();
            grdMain.Rows[i].Cells[HMaterQtyCol].Value = ds.Tables[0].Rows[0]["数量（张）"].ToString();
            grdMain.Rows[i].Cells[HQtyCol].Value = ds.Tables[0].Rows[0]["生产数量"].ToString();
            grdMain.Rows[i].Cells[HEntrustTypeCol].Value = ds.Tables[0].Rows[0]["委外加工类型"].ToString();
            grdMain.Rows[i].Cells[HNextProcNameCol].Value = ds.Tables[0].Rows[0]["下道工序"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = ds.Tables[0].Rows[0]["规格型号"].ToString();
            // Both the model column and the issue-size column take the same 规格型号 value.
            grdMain.Rows[i].Cells[HLeftMaterCol].Value = ds.Tables[0].Rows[0]["规格型号"].ToString();
        }

        /// <summary>
        /// Fills row i from the first row of a 9988 source line; every value, including sizes and
        /// quantities, comes straight from the view, and HProcIDCol is not set.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            grdMain.Rows[i].Cells[HTagCol].Value = "*"; //串选时添加按钮已勾选
            grdMain.Rows[i].Cells[HOrderBillNoCol].Value = oTable.Rows[0]["订单跟踪号"].ToString();
            grdMain.Rows[i].Cells[HMaterLenModelCol].Value = oTable.Rows[0]["下料尺寸"].ToString();
            grdMain.Rows[i].Cells[HMaterQtyCol].Value = oTable.Rows[0]["数量（张）"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["料号"].ToString();
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["名称"].ToString();
            grdMain.Rows[i].Cells[HQtyCol].Value = oTable.Rows[0]["生产数量"].ToString();
            grdMain.Rows[i].Cells[HEntrustTypeCol].Value = oTable.Rows[0]["委外加工类型"].ToString();
            grdMain.Rows[i].Cells[HNextProcNameCol].Value = oTable.Rows[0]["下道工序"].ToString();
            grdMain.Rows[i].Cells[HWorkProcFlowCol].Value = oTable.Rows[0]["工艺流程"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["HSUBID"].ToString();
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["HMainID"].ToString();
        }

        #endregion

        #endregion

        #region 红字、蓝字

        private void redblue_Click(object sender, EventArgs e)
        {
            // Only flips the toggle; the grid color changes at the next initGrid, which runs when
            // a bill is shown, cleared or added.
            if (redblue.Checked == true)
            {
                redblue.Checked = false;
            }
            else
            {
                redblue.Checked = true;
            }
        }

        #endregion

        #region 其他按钮操作

        //反审核
        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The 其他 menu entries call the same Sub_ methods as the toolbar, so rights and allow
            // checks are the same.
            Sub_AbandonCheck();
        }

        //关闭
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        //审核
        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        //反关闭
        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        //作废
        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        //撤销作废
        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        //列设置
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After the dialog closes, HideGridView applies the hidden-column settings stored
            // under this form's Name to grdMain.
            Gy_GridView_Hide f = new Gy_GridView_Hide();
            f.KeyItem = this.Name;
            f.oGrd = grdMain;
            f.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        #endregion

        #region 部门直接输入问题

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsIF_Department_View View = new ClsIF_Department_View();
            // A pick stores the department ID in Tag, which Sub_AllowSave and Sub_SaveBill read;
            // cancelling only clears the name text.
            if (View.RefreshView() == true)
            {
                txtHDeptID.Tag = View.oModel.HItemID;
                txtHDeptID.Text = View.oModel.HName;
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // Any typing in the department box goes through Sub_ClearText.
            ClsPub_BLL.Sub_ClearText(txtHDeptID);
        }

        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            // Same pattern as the department picker; after a pick SetProcCommPrice is called.
            ClsIF_Supplier_View View = new ClsIF_Supplier_View();
            if (View.RefreshView() == true)
            {
                txtHSupID.Tag = View.oModel.HItemID;
                txtHSupID.Text = View.oModel.HName;
                SetProcCommPrice();
            }
            else
            {
                txtHSupID.Text = "";
            }
        }

        private void SetProcCommPrice()
        {
        }

        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHSupID);
        }

        #endregion

        private void jz_Click(object sender, EventArgs e)
        {
            // Runs h_p_MES_ReadyEntrustWorkBillList before the selection, then offers lines from
            // Cls_S_WW_EntrustWorkOrderBill with a blank extra filter and fills the grid with what
            // Refresh returns.
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            cn.RunProc("exec h_p_MES_ReadyEntrustWorkBillList ");
            Cls_S_WW_EntrustWorkOrderBill oBillSource = new Cls_S_WW_EntrustWorkOrderBill();
            String sWherePart = "   ";
            if (oBillSource.Refresh(sWherePart) == true)
            {
                FillSelectData(oBillSource.oBillSelectColl);
            }
        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            // Two procedures run before the selection opens. The filter then offers flagged lines
            // whose linked quantity is still below the production quantity and whose HStatus is
            // not 5 or 6, so partly linked lines can be picked again, unlike the timer1_Tick copy
            // path.
            cn.RunProc("exec  h_p_SC_ProcExchBillDateBack ");
            cn.RunProc("exec  h_p_Sc_ProcExchOrderNoSet ");
            Cls_S_Sc_ProcessExchangeBill oBillSource = new Cls_S_Sc_ProcessExchangeBill();
            String sWherePart = " and  isnull(委外工单关联数量,0)<生产数量   and  委外标记=1  and HStatus not in (5,6)  ";
            if (oBillSource.Refresh(sWherePart) == true)
            {
                FillSelectData(oBillSource.oBillSelectColl);
            }
        }
        
        /// <summary>
        /// 板材发料: lists on its own page the sheet sizes and sheet counts of the bill's lines and
        /// prints that list to the supplier with the chosen template.
        /// </summary>
        private void bcai_Click(object sender, EventArgs e)
        {
            DataTable oTable = new DataTable();
            // The six columns are number, name, order number, part size, issue size and sheet
            // count; the table's columns take the grid headers' texts, e.g. 料号, 名称, 订单号, 料件尺寸,
            // 发料尺寸, 数量（张）.
            short[] iCols = { HMaterNumberCol, HMaterNameCol, HOrderBillNoCol, HMaterLenModelCol, HLeftMaterCol, HMaterQtyCol };
            foreach (short iCol in iCols)
            {
                oTable.Columns.Add(grdMain.Columns[iCol].HeaderText);
            }
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                // Rows without a product ID are left out of the list.
                if (IsNullRow(i) == false)
                {
                    DataRow oRow = oTable.NewRow();
                    for (int j = 0; j < iCols.Length; j++)
                    {
                        oRow[j] = ClsPub.isStrNull(grdMain.Rows[i].Cells[iCols[j]].Value);
                    }
                    oTable.Rows.Add(oRow);
                }
            }
            // The list is shown on the 板材发料 page before the template dialog opens, so it is
            // visible whether or not the user prints.
            grdSendGoods.DataSource = oTable;
            tabControl1.SelectedTab = tabPage2;
            Gy_OpenTmp f = new Gy_OpenTmp();
            f.sBillName = ModName;
            f.sBillModel = ModCaption;
            f.ShowDialog();
            if (f.OKTag == ClsPub.Enum_OKTag.OK)
            {
                // Unlike Sub_SetReport, this hooks the ...2 handlers, so the report gets only the
                // supplier header and the rows of grdSendGoods.
                Report = new gregn6Lib.GridppReport();
                Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + f.sOpenTmp + ".grf");
                Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord2);
                Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable2);
                Report.Print(true);
            }
        }

        private void ReportBeforePostRecord2()
        {
            // The only header field this template gets is the supplier name as shown in the box.
            Report.FieldByName("供应商").AsString = txtHSupID.Text; 
        }

        private void ReportFetchRecordByDataTable2()
        {
            System.Data.DataTable oTempTable = new System.Data.DataTable();
            // Records come from grdSendGoods through an empty scratch table, keyed on column 0,
            // the number column that comes first in iCols.
            Utility.FillRecordToReport(Report, grdSendGoods, oTempTable, 0);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container (which holds timer1) only when called
            // from Dispose, then lets the base form release the controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WW_EntrustWorkOrderBill));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.set = new System.Windows.Forms.ToolStripButton();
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
            this.sz = new System.Windows.Forms.ToolStripButton();
            this.syz = new System.Windows.Forms.ToolStripButton();
            this.xyz = new System.Windows.Forms.ToolStripButton();
            this.mz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.redblue = new System.Windows.Forms.ToolStripButton();
            this.qt = new System.Windows.Forms.ToolStripDropDownButton();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.撤销作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.隐藏列设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jz = new System.Windows.Forms.ToolStripButton();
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
            this.P1 = new System.Windows.Forms.Panel();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.cmdSourceBillNo = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtHOrderProcNO = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdHSupID = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHSupID = new System.Windows.Forms.TextBox();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHInnerBillNo = new System.Windows.Forms.TextBox();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpHDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grdSendGoods = new System.Windows.Forms.DataGridView();
            this.bcai = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.gbUp.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSendGoods)).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.set,
            this.dy,
            this.yl,
            this.toolStripSeparator7,
            this.bcai,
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
            this.sz,
            this.syz,
            this.xyz,
            this.mz,
            this.toolStripSeparator3,
            this.redblue,
            this.qt,
            this.jz,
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
            // set
            // 
            this.set.AutoSize = false;
            this.set.Image = ((System.Drawing.Image)(resources.GetObject("set.Image")));
            this.set.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.set.ImageTransparentColor = System.Drawing.Color.White;
            this.set.Name = "set";
            this.set.Size = new System.Drawing.Size(35, 47);
            this.set.Text = "设置";
            this.set.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.set.Click += new System.EventHandler(this.set_Click);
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
            this.sh.Visible = false;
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
            this.qsh.Visible = false;
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 62);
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
            // redblue
            // 
            this.redblue.AutoSize = false;
            this.redblue.Image = ((System.Drawing.Image)(resources.GetObject("redblue.Image")));
            this.redblue.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.redblue.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.redblue.ImageTransparentColor = System.Drawing.Color.White;
            this.redblue.Name = "redblue";
            this.redblue.Size = new System.Drawing.Size(35, 47);
            this.redblue.Text = "红字";
            this.redblue.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.redblue.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.redblue.Visible = false;
            this.redblue.Click += new System.EventHandler(this.redblue_Click);
            // 
            // qt
            // 
            this.qt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关闭ToolStripMenuItem,
            this.反关闭ToolStripMenuItem,
            this.toolStripSeparator15,
            this.审核ToolStripMenuItem,
            this.反审核ToolStripMenuItem,
            this.toolStripSeparator14,
            this.作废ToolStripMenuItem,
            this.撤销作废ToolStripMenuItem,
            this.toolStripSeparator6,
            this.复制ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.隐藏列设置ToolStripMenuItem});
            this.qt.Image = ((System.Drawing.Image)(resources.GetObject("qt.Image")));
            this.qt.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qt.ImageTransparentColor = System.Drawing.Color.White;
            this.qt.Name = "qt";
            this.qt.Size = new System.Drawing.Size(52, 59);
            this.qt.Text = "其他";
            this.qt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qt.Visible = false;
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(153, 24);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // 反关闭ToolStripMenuItem
            // 
            this.反关闭ToolStripMenuItem.Name = "反关闭ToolStripMenuItem";
            this.反关闭ToolStripMenuItem.Size = new System.Drawing.Size(153, 24);
            this.反关闭ToolStripMenuItem.Text = "反关闭";
            this.反关闭ToolStripMenuItem.Click += new System.EventHandler(this.反关闭ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(150, 6);
            // 
            // 审核ToolStripMenuItem
            // 
            this.审核ToolStripMenuItem.Name = "审核ToolStripMenuItem";
            this.审核ToolStripMenuItem.Size = new System.Drawing.Size(153, 24);
            this.审核ToolStripMenuItem.Text = "审核";
            this.审核ToolStripMenuItem.Click += new System.EventHandler(this.审核ToolStripMenuItem_Click);
            // 
            // 反审核ToolStripMenuItem
            // 
            this.反审核ToolStripMenuItem.Name = "反审核ToolStripMenuItem";
            this.反审核ToolStripMenuItem.Size = new System.Drawing.Size(153, 24);
            this.反审核ToolStripMenuItem.Text = "反审核";
            this.反审核ToolStripMenuItem.Click += new System.EventHandler(this.反审核ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(150, 6);
            // 
            // 作废ToolStripMenuItem
            // 
            this.作废ToolStripMenuItem.Name = "作废ToolStripMenuItem";
            this.作废ToolStripMenuItem.Size = new System.Drawing.Size(153, 24);
            this.作废ToolStripMenuItem.Text = "作废";
            this.作废ToolStripMenuItem.Click += new System.EventHandler(this.作废ToolStripMenuItem_Click);
            // 
            // 撤销作废ToolStripMenuItem
            // 
            this.撤销作废ToolStripMenuItem.Name = "撤销作废ToolStripMenuItem";
            this.撤销作废ToolStripMenuItem.Size = new System.Drawing.Size(153, 24);
            this.撤销作废ToolStripMenuItem.Text = "撤销作废";
            this.撤销作废ToolStripMenuItem.Click += new System.EventHandler(this.撤销作废ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(150, 6);
            // 
            // 复制ToolStripMenuItem
            // 
            this.复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
            this.复制ToolStripMenuItem.Size = new System.Drawing.Size(153, 24);
            this.复制ToolStripMenuItem.Text = "复制";
            this.复制ToolStripMenuItem.Click += new System.EventHandler(this.fz_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(150, 6);
            // 
            // 隐藏列设置ToolStripMenuItem
            // 
            this.隐藏列设置ToolStripMenuItem.Name = "隐藏列设置ToolStripMenuItem";
            this.隐藏列设置ToolStripMenuItem.Size = new System.Drawing.Size(153, 24);
            this.隐藏列设置ToolStripMenuItem.Text = "隐藏列设置";
            this.隐藏列设置ToolStripMenuItem.Click += new System.EventHandler(this.隐藏列设置ToolStripMenuItem_Click);
            // 
            // jz
            // 
            this.jz.AutoSize = false;
            this.jz.Image = ((System.Drawing.Image)(resources.GetObject("jz.Image")));
            this.jz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.jz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.jz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jz.Name = "jz";
            this.jz.Size = new System.Drawing.Size(35, 47);
            this.jz.Text = "加载";
            this.jz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.jz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.jz.Visible = false;
            this.jz.Click += new System.EventHandler(this.jz_Click);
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
            this.lblCaption.Location = new System.Drawing.Point(668, 15);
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
            this.label2.Location = new System.Drawing.Point(41, 30);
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
            this.txtHBillNo.Location = new System.Drawing.Point(120, 25);
            this.txtHBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(249, 25);
            this.txtHBillNo.TabIndex = 20;
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Lavender;
            this.P1.Controls.Add(this.pic1);
            this.P1.Controls.Add(this.lblCaption);
            this.P1.Controls.Add(this.gbUp);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(55, 62);
            this.P1.Margin = new System.Windows.Forms.Padding(4);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(1249, 289);
            this.P1.TabIndex = 31;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(417, 4);
            this.pic1.Margin = new System.Windows.Forms.Padding(4);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(104, 51);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.cmdSourceBillNo);
            this.gbUp.Controls.Add(this.textBox2);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.txtHOrderProcNO);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.cmdHSupID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHSupID);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.txtHInnerBillNo);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Location = new System.Drawing.Point(19, 49);
            this.gbUp.Margin = new System.Windows.Forms.Padding(4);
            this.gbUp.Name = "gbUp";
            this.gbUp.Padding = new System.Windows.Forms.Padding(4);
            this.gbUp.Size = new System.Drawing.Size(1189, 232);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // cmdSourceBillNo
            // 
            this.cmdSourceBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdSourceBillNo.Image")));
            this.cmdSourceBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdSourceBillNo.Location = new System.Drawing.Point(721, 95);
            this.cmdSourceBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSourceBillNo.Name = "cmdSourceBillNo";
            this.cmdSourceBillNo.Size = new System.Drawing.Size(29, 28);
            this.cmdSourceBillNo.TabIndex = 118;
            this.cmdSourceBillNo.UseVisualStyleBackColor = true;
            this.cmdSourceBillNo.Click += new System.EventHandler(this.cmdSourceBillNo_Click);
            // 
            // textBox2
            // 
            this.textBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox2.Location = new System.Drawing.Point(499, 97);
            this.textBox2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(220, 25);
            this.textBox2.TabIndex = 117;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(411, 102);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(68, 15);
            this.label22.TabIndex = 116;
            this.label22.Text = "选 单 号";
            // 
            // txtHOrderProcNO
            // 
            this.txtHOrderProcNO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHOrderProcNO.Location = new System.Drawing.Point(120, 97);
            this.txtHOrderProcNO.Margin = new System.Windows.Forms.Padding(4);
            this.txtHOrderProcNO.Name = "txtHOrderProcNO";
            this.txtHOrderProcNO.Size = new System.Drawing.Size(249, 25);
            this.txtHOrderProcNO.TabIndex = 90;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(24, 102);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 15);
            this.label4.TabIndex = 89;
            this.label4.Text = "订单跟踪号";
            // 
            // cmdHSupID
            // 
            this.cmdHSupID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSupID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSupID.Image")));
            this.cmdHSupID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSupID.Location = new System.Drawing.Point(721, 62);
            this.cmdHSupID.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHSupID.Name = "cmdHSupID";
            this.cmdHSupID.Size = new System.Drawing.Size(29, 28);
            this.cmdHSupID.TabIndex = 88;
            this.cmdHSupID.UseVisualStyleBackColor = false;
            this.cmdHSupID.Click += new System.EventHandler(this.cmdHSupID_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(403, 69);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.TabIndex = 86;
            this.label1.Text = "外协供应商";
            // 
            // txtHSupID
            // 
            this.txtHSupID.BackColor = System.Drawing.Color.Beige;
            this.txtHSupID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSupID.Location = new System.Drawing.Point(500, 64);
            this.txtHSupID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHSupID.Name = "txtHSupID";
            this.txtHSupID.Size = new System.Drawing.Size(220, 25);
            this.txtHSupID.TabIndex = 87;
            this.txtHSupID.Tag = "0";
            this.txtHSupID.TextChanged += new System.EventHandler(this.txtHSupID_TextChanged);
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(120, 64);
            this.txtHDeptID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(220, 25);
            this.txtHDeptID.TabIndex = 85;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(41, 69);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 84;
            this.label3.Text = "申请部门";
            // 
            // txtHInnerBillNo
            // 
            this.txtHInnerBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHInnerBillNo.Location = new System.Drawing.Point(887, 25);
            this.txtHInnerBillNo.Margin = new System.Windows.Forms.Padding(4);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.Size = new System.Drawing.Size(249, 25);
            this.txtHInnerBillNo.TabIndex = 80;
            this.txtHInnerBillNo.Visible = false;
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(341, 62);
            this.cmdHDeptID.Margin = new System.Windows.Forms.Padding(4);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(29, 28);
            this.cmdHDeptID.TabIndex = 77;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(120, 130);
            this.txtHRemark.Margin = new System.Windows.Forms.Padding(4);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(1016, 94);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(41, 136);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(69, 15);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(791, 30);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 15);
            this.label10.TabIndex = 35;
            this.label10.Text = "内部单据号";
            this.label10.Visible = false;
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(500, 25);
            this.dtpHDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(249, 25);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(419, 30);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 15);
            this.label9.TabIndex = 31;
            this.label9.Text = "日    期";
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
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdMain.Location = new System.Drawing.Point(3, 3);
            this.grdMain.Margin = new System.Windows.Forms.Padding(4);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1235, 402);
            this.grdMain.TabIndex = 44;
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.RowHeadersWidthChanged += new System.EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(3, 405);
            this.grdSum.Margin = new System.Windows.Forms.Padding(4);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1235, 24);
            this.grdSum.TabIndex = 45;
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(1079, 679);
            this.grdPrint.Margin = new System.Windows.Forms.Padding(4);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(33, 30);
            this.grdPrint.TabIndex = 46;
            this.grdPrint.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(55, 351);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1249, 461);
            this.tabControl1.TabIndex = 47;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grdMain);
            this.tabPage1.Controls.Add(this.grdSum);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1241, 432);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "委外工单";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grdSendGoods);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1241, 432);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "板材发料";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grdSendGoods
            // 
            this.grdSendGoods.AllowUserToAddRows = false;
            this.grdSendGoods.AllowUserToDeleteRows = false;
            this.grdSendGoods.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdSendGoods.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdSendGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSendGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSendGoods.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdSendGoods.Location = new System.Drawing.Point(3, 3);
            this.grdSendGoods.Margin = new System.Windows.Forms.Padding(4);
            this.grdSendGoods.Name = "grdSendGoods";
            this.grdSendGoods.ReadOnly = true;
            this.grdSendGoods.RowHeadersWidth = 30;
            this.grdSendGoods.RowTemplate.Height = 23;
            this.grdSendGoods.Size = new System.Drawing.Size(1235, 426);
            this.grdSendGoods.TabIndex = 45;
            // 
            // bcai
            // 
            this.bcai.AutoSize = false;
            this.bcai.Image = ((System.Drawing.Image)(resources.GetObject("bcai.Image")));
            this.bcai.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bcai.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bcai.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bcai.Name = "bcai";
            this.bcai.Size = new System.Drawing.Size(35, 47);
            this.bcai.Text = "板材";
            this.bcai.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bcai.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bcai.Click += new System.EventHandler(this.bcai_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 62);
            // 
            // WW_EntrustWorkOrderBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1356, 928);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "WW_EntrustWorkOrderBill";
            this.Text = "委外加工单编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.WW_EntrustWorkOrderBill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WW_EntrustWorkOrderBill_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WW_EntrustWorkOrderBill_FormClosing);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSendGoods)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #endregion
    }
}
