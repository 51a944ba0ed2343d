/*
 * Edits one begin-work bill in a Windows Forms window. Header fields in gbUp are loaded from a
 * DAL.ClsSc_MESBeginWorkBill model and written back to one, and toolbar buttons drive add, edit,
 * save, copy, check, close, cancel, their reversals, and first/previous/next/last navigation.
 * BillOld holds the record on screen, keyed by omodel.HInterID, while BillNew is rebuilt from the
 * controls on each save. BillStatus (Browse, Add or Edit) and the audit labels in panel2 decide
 * what Sub_OperStatus enables. Lookup buttons put a display value in a text box and the item ID in
 * its Tag, and saving reads the IDs back from those Tags. A one-shot timer tick loads the first
 * screen, and grdMain feeds both the ClsGridViewSum helper and the detail records of the print
 * template.
 */
namespace WorkM
{
    using BLL;
    using DAL;
    using DBUtility;
    using gregn6Lib;
    using Model;
    using Pub_Class;
    using SQLHelper;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Sc_MESBeginWorkBill : Form
    {
        /// <summary>
        /// Column indexes into grdMain. In index order they are tag 0, number 1, remark 2, source
        /// inter ID 3, source entry ID 4, source bill number 5, source type 6, relation quantity 7
        /// and relation money 8, so the declarations are not listed in index order. initGrid sets
        /// ColumnCount to 9 so that indexes 0 through 8 all exist.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HRemarkCol = 2;
        public const short HSourceBillNoCol = 5;
        public const short HSourceBillTypeCol = 6;
        public const short HSourceEntryIDCol = 4;
        public const short HSourceInterIDCol = 3;
        public const short HRelationQtyCol = 7;
        public const short HRelationMoneyCol = 8;
        /// <summary>
        /// ModRightName is also assigned to the form's Name in InitializeComponent. Name is the key
        /// that initGridFst, SaveGrid and DefaultGridView receive, so renaming this constant
        /// changes which stored grid layout is used.
        /// </summary>
        public const string ModRightName = "Sc_MESBeginWorkBill";
        public const string ModRightNameEdit = "Sc_MESBeginWorkBill_Edit";
        public const string ModRightNameCheck = "Sc_MESBeginWorkBill_Check";
        public const string ModRightNameClose = "Sc_MESBeginWorkBill_Close";
        public const string ModRightNameDelete = "Sc_MESBeginWorkBill_Delete";
        public const string ModRightNameMoney = "Sc_MESBeginWorkBill_Money";
        public const string ModRightNameQty = "Sc_MESBeginWorkBill_Qty";
        private IContainer components = null;
        /// <summary>
        /// Holds the text box that the grid shows while a cell is in edit mode.
        /// grdMain_EditingControlShowing sets it and attaches a KeyDown handler, and
        /// grdMain_CellEndEdit detaches that handler and clears the field. DataGridView reuses its
        /// editing control, so without the detach each new edit would stack one more handler on the
        /// same control.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Public flag that the save, delete and status-change paths set to true. This class never
        /// resets it or reads it.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Callers may set this before the form is shown. timer1_Tick shows the bill BillOld points
        /// at when the status is Browse and starts a new bill for any other value. Sub_SaveBill
        /// also reads it to choose between AddBill and ModifyBill.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// BillOld.omodel.HInterID is the key for every status call, for ShowBill and for delete.
        /// BillNew is replaced at the start of each save and filled only from the controls, so it
        /// never carries values loaded from the database.
        /// </summary>
        public DAL.ClsSc_MESBeginWorkBill BillNew = new DAL.ClsSc_MESBeginWorkBill();
        public DAL.ClsSc_MESBeginWorkBill BillOld = new DAL.ClsSc_MESBeginWorkBill();
        /// <summary>
        /// The Load handler binds this helper to grdMain, grdSum and the number column. SetSumGrid
        /// is called with it after each grid layout change and each data load, and Changelock is
        /// held on it while selected lines are being filled in.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        private ToolStrip Tool;
        private ToolStripButton AddRow;
        private ToolStripButton bc;
        private ToolStripButton bclk;
        private Button cmdHDeptID;
        private Button cmdHEmpID;
        private Button cmdHGroupID;
        private Button cmdHICMOBillNo;
        private Button cmdHMaterID;
        private Button cmdHProcExchBillNo;
        private Button cmdHProcID;
        private Button cmdHProcPlanBillNo;
        private Button cmdHSourceID;
        private ComboBox cmbHReportType;
        private ToolStripButton DelRow;
        private ToolStripButton fq;
        private ToolStripButton fz;
        private ToolStripButton gb;
        private ToolStripButton hf;
        /// <summary>
        /// On Load, ModCaption becomes the window title and the caption label. yl_Click passes
        /// ModName and ModCaption to the template picker.
        /// </summary>
        public string ModCaption = "开工单";
        public string ModName = "3787";
        private ToolStripButton mrlk;
        private ToolStripButton mz;
        private Panel P1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private PictureBox pic1;
        private ToolStripButton qsh;
        private ToolStripButton sc;
        private ToolStripButton sh;
        private ToolStripButton sz;
        private ToolStripButton syz;
        private ToolStripButton tc;
        private Timer timer1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private TextBox txtHAddr;
        private TextBox txtHBarCode;
        private TextBox txtHBarCodeMaker;
        private TextBox txtHBillNo;
        private Label txtHChecker;
        private Label txtHCheckDate;
        private Label txtHCloseDate;
        private Label txtHCloseMan;
        private Label txtHDeleteDate;
        private Label txtHDeleteMan;
        private TextBox txtHDeptID;
        private TextBox txtHEmpID;
        private TextBox txtHGroupID;
        private Label txtHMaker;
        private Label txtHMakeDate;
        private TextBox txtHMaterID;
        private TextBox txtHProcID;
        private TextBox txtHProcPlanBillNo;
        private TextBox txtHRemark;
        private TextBox txtHSourceID;
        private Label txtHUpDateDate;
        private Label txtHUpDater;
        private ToolStripButton xg;
        private ToolStripButton xyz;
        private ToolStripButton xz;
        private ToolStripButton yl;
        private ToolStripButton zc;
        private ToolStripButton zf;
        private DateTimePicker dtpHBarCodeMakeDate;
        private DateTimePicker dtpHBeginWorkTime;
        private DateTimePicker dtpHDate;
        private DataGridView grdMain;
        private DataGridView grdPrint;
        private DataGridView grdSum;
        private GroupBox gbUp;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label3;
        private Label label30;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label37;
        private Label label38;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label lblCaption;
        private GridppReport Report;
        private TextBox txtHICMOBillNo;
        private TextBox txtHICMOInterID;
        private TextBox txtHICMOQty;
        private TextBox txtHPlanQty;
        private TextBox txtHProcExchBillNo;
        private TextBox txtHProcExchEntryID;
        private TextBox txtHProcExchInterID;
        private TextBox txtHProcPlanEntryID;
        private TextBox txtHProcPlanInterID;
        /// <summary>
        /// True only in Add and Edit, as set by Sub_OperStatus. Cell-leave checks, key forwarding
        /// and the edit permission test all read it.
        /// </summary>
        public bool grdStatus = false;
        public long KeyID = 0L;

        /// <summary>
        /// Only builds the controls. The first bill is loaded later by timer1_Tick.
        /// </summary>
        public Sc_MESBeginWorkBill()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The components container owns timer1, so disposing it stops and frees the timer before
        /// the base Form cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires every control. Each toolbar button's Click goes to a one-line
        /// handler that calls the matching Sub_ method. grdMain is hidden, read-only and 10 pixels
        /// high, but its events still feed oSumGrid. The six lookup text boxes get TextChanged
        /// handlers at the end, so emptying any of them resets its Tag to "0". cmbHReportType is a
        /// DropDownList, so its text can only be one of its three items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Sc_MESBeginWorkBill));
            this.Tool = new ToolStrip();
            this.yl = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.xz = new ToolStripButton();
            this.xg = new ToolStripButton();
            this.sc = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.AddRow = new ToolStripButton();
            this.DelRow = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.bc = new ToolStripButton();
            this.fq = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.sh = new ToolStripButton();
            this.qsh = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.gb = new ToolStripButton();
            this.hf = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.zf = new ToolStripButton();
            this.zc = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.sz = new ToolStripButton();
            this.syz = new ToolStripButton();
            this.xyz = new ToolStripButton();
            this.mz = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.fz = new ToolStripButton();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.tc = new ToolStripButton();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.mrlk = new ToolStripButton();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.bclk = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.lblCaption = new Label();
            this.P1 = new Panel();
            this.gbUp = new GroupBox();
            this.cmdHICMOBillNo = new Button();
            this.cmdHProcPlanBillNo = new Button();
            this.cmdHProcExchBillNo = new Button();
            this.txtHProcExchBillNo = new TextBox();
            this.label30 = new Label();
            this.txtHProcExchEntryID = new TextBox();
            this.label29 = new Label();
            this.txtHProcExchInterID = new TextBox();
            this.label12 = new Label();
            this.dtpHBarCodeMakeDate = new DateTimePicker();
            this.label10 = new Label();
            this.txtHBarCodeMaker = new TextBox();
            this.label7 = new Label();
            this.cmbHReportType = new ComboBox();
            this.cmdHEmpID = new Button();
            this.cmdHGroupID = new Button();
            this.cmdHProcID = new Button();
            this.cmdHDeptID = new Button();
            this.cmdHSourceID = new Button();
            this.txtHAddr = new TextBox();
            this.txtHEmpID = new TextBox();
            this.txtHSourceID = new TextBox();
            this.txtHGroupID = new TextBox();
            this.txtHDeptID = new TextBox();
            this.label38 = new Label();
            this.label37 = new Label();
            this.label35 = new Label();
            this.label34 = new Label();
            this.label33 = new Label();
            this.label32 = new Label();
            this.txtHMaterID = new TextBox();
            this.txtHICMOQty = new TextBox();
            this.txtHPlanQty = new TextBox();
            this.txtHProcID = new TextBox();
            this.label28 = new Label();
            this.label26 = new Label();
            this.label24 = new Label();
            this.label22 = new Label();
            this.dtpHBeginWorkTime = new DateTimePicker();
            this.label14 = new Label();
            this.txtHBarCode = new TextBox();
            this.txtHProcPlanBillNo = new TextBox();
            this.txtHProcPlanEntryID = new TextBox();
            this.txtHProcPlanInterID = new TextBox();
            this.txtHICMOBillNo = new TextBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.txtHRemark = new TextBox();
            this.label20 = new Label();
            this.txtHICMOInterID = new TextBox();
            this.label16 = new Label();
            this.cmdHMaterID = new Button();
            this.dtpHDate = new DateTimePicker();
            this.label9 = new Label();
            this.label2 = new Label();
            this.txtHBillNo = new TextBox();
            this.panel4 = new Panel();
            this.pic1 = new PictureBox();
            this.panel2 = new Panel();
            this.txtHDeleteDate = new Label();
            this.label25 = new Label();
            this.txtHDeleteMan = new Label();
            this.label27 = new Label();
            this.txtHUpDateDate = new Label();
            this.label23 = new Label();
            this.txtHUpDater = new Label();
            this.label21 = new Label();
            this.txtHCloseDate = new Label();
            this.label19 = new Label();
            this.txtHCloseMan = new Label();
            this.label17 = new Label();
            this.txtHCheckDate = new Label();
            this.label15 = new Label();
            this.txtHChecker = new Label();
            this.label13 = new Label();
            this.txtHMakeDate = new Label();
            this.label11 = new Label();
            this.txtHMaker = new Label();
            this.label8 = new Label();
            this.timer1 = new Timer(this.components);
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.grdMain = new DataGridView();
            this.grdSum = new DataGridView();
            this.grdPrint = new DataGridView();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            this.gbUp.SuspendLayout();
            this.panel4.SuspendLayout();
            ((ISupportInitialize)this.pic1).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.grdMain).BeginInit();
            ((ISupportInitialize)this.grdSum).BeginInit();
            ((ISupportInitialize)this.grdPrint).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = (Image)resources.GetObject("Tool.BackgroundImage");
            this.Tool.BackgroundImageLayout = ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new Size(22, 22);
            this.Tool.Items.AddRange(new ToolStripItem[] {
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
            this.Tool.Location = new Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new Padding(0);
            this.Tool.Size = new Size(1017, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = (Image)resources.GetObject("yl.Image");
            this.yl.ImageAlign = ContentAlignment.BottomCenter;
            this.yl.ImageScaling = ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new Size(35, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = TextImageRelation.ImageAboveText;
            this.yl.Click += new EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 50);
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = (Image)resources.GetObject("xz.Image");
            this.xz.ImageAlign = ContentAlignment.BottomCenter;
            this.xz.ImageScaling = ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = Color.White;
            this.xz.Name = "xz";
            this.xz.Size = new Size(35, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xz.Click += new EventHandler(this.xz_Click);
            // 
            // xg
            // 
            this.xg.AutoSize = false;
            this.xg.Image = (Image)resources.GetObject("xg.Image");
            this.xg.ImageAlign = ContentAlignment.BottomCenter;
            this.xg.ImageScaling = ToolStripItemImageScaling.None;
            this.xg.ImageTransparentColor = Color.Magenta;
            this.xg.Name = "xg";
            this.xg.Size = new Size(35, 47);
            this.xg.Text = "修改";
            this.xg.TextAlign = ContentAlignment.BottomCenter;
            this.xg.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xg.Click += new EventHandler(this.xg_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = (Image)resources.GetObject("sc.Image");
            this.sc.ImageAlign = ContentAlignment.BottomCenter;
            this.sc.ImageScaling = ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new Size(35, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sc.Click += new EventHandler(this.sc_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 50);
            // 
            // AddRow
            // 
            this.AddRow.AutoSize = false;
            this.AddRow.Image = (Image)resources.GetObject("AddRow.Image");
            this.AddRow.ImageAlign = ContentAlignment.BottomCenter;
            this.AddRow.ImageScaling = ToolStripItemImageScaling.None;
            this.AddRow.ImageTransparentColor = Color.Magenta;
            this.AddRow.Name = "AddRow";
            this.AddRow.Size = new Size(35, 47);
            this.AddRow.Text = "增行";
            this.AddRow.TextAlign = ContentAlignment.BottomCenter;
            this.AddRow.TextImageRelation = TextImageRelation.ImageAboveText;
            this.AddRow.Click += new EventHandler(this.AddRow_Click);
            // 
            // DelRow
            // 
            this.DelRow.AutoSize = false;
            this.DelRow.Image = (Image)resources.GetObject("DelRow.Image");
            this.DelRow.ImageAlign = ContentAlignment.BottomCenter;
            this.DelRow.ImageScaling = ToolStripItemImageScaling.None;
            this.DelRow.ImageTransparentColor = Color.Magenta;
            this.DelRow.Name = "DelRow";
            this.DelRow.Size = new Size(35, 47);
            this.DelRow.Text = "删行";
            this.DelRow.TextAlign = ContentAlignment.BottomCenter;
            this.DelRow.TextImageRelation = TextImageRelation.ImageAboveText;
            this.DelRow.Click += new EventHandler(this.DelRow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 50);
            // 
            // bc
            // 
            this.bc.AutoSize = false;
            this.bc.Image = (Image)resources.GetObject("bc.Image");
            this.bc.ImageAlign = ContentAlignment.BottomCenter;
            this.bc.ImageScaling = ToolStripItemImageScaling.None;
            this.bc.ImageTransparentColor = Color.Magenta;
            this.bc.Name = "bc";
            this.bc.Size = new Size(35, 47);
            this.bc.Text = "保存";
            this.bc.TextAlign = ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bc.Click += new EventHandler(this.bc_Click);
            // 
            // fq
            // 
            this.fq.AutoSize = false;
            this.fq.Image = (Image)resources.GetObject("fq.Image");
            this.fq.ImageAlign = ContentAlignment.BottomCenter;
            this.fq.ImageScaling = ToolStripItemImageScaling.None;
            this.fq.ImageTransparentColor = Color.Magenta;
            this.fq.Name = "fq";
            this.fq.Size = new Size(35, 47);
            this.fq.Text = "放弃";
            this.fq.TextAlign = ContentAlignment.BottomCenter;
            this.fq.TextImageRelation = TextImageRelation.ImageAboveText;
            this.fq.Click += new EventHandler(this.fq_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 50);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = (Image)resources.GetObject("sh.Image");
            this.sh.ImageAlign = ContentAlignment.BottomCenter;
            this.sh.ImageScaling = ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new Size(35, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sh.Click += new EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = (Image)resources.GetObject("qsh.Image");
            this.qsh.ImageAlign = ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new Size(35, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = TextImageRelation.ImageAboveText;
            this.qsh.Click += new EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 50);
            // 
            // gb
            // 
            this.gb.AutoSize = false;
            this.gb.Image = (Image)resources.GetObject("gb.Image");
            this.gb.ImageAlign = ContentAlignment.BottomCenter;
            this.gb.ImageScaling = ToolStripItemImageScaling.None;
            this.gb.ImageTransparentColor = Color.White;
            this.gb.Name = "gb";
            this.gb.Size = new Size(35, 47);
            this.gb.Text = "关闭";
            this.gb.TextAlign = ContentAlignment.BottomCenter;
            this.gb.TextImageRelation = TextImageRelation.ImageAboveText;
            this.gb.Click += new EventHandler(this.gb_Click);
            // 
            // hf
            // 
            this.hf.AutoSize = false;
            this.hf.Image = (Image)resources.GetObject("hf.Image");
            this.hf.ImageAlign = ContentAlignment.BottomCenter;
            this.hf.ImageScaling = ToolStripItemImageScaling.None;
            this.hf.ImageTransparentColor = Color.White;
            this.hf.Name = "hf";
            this.hf.Size = new Size(35, 47);
            this.hf.Text = "恢复";
            this.hf.TextAlign = ContentAlignment.BottomCenter;
            this.hf.TextImageRelation = TextImageRelation.ImageAboveText;
            this.hf.Click += new EventHandler(this.hf_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 50);
            // 
            // zf
            // 
            this.zf.AutoSize = false;
            this.zf.Image = (Image)resources.GetObject("zf.Image");
            this.zf.ImageAlign = ContentAlignment.BottomCenter;
            this.zf.ImageScaling = ToolStripItemImageScaling.None;
            this.zf.ImageTransparentColor = Color.Magenta;
            this.zf.Name = "zf";
            this.zf.Size = new Size(35, 47);
            this.zf.Text = "作废";
            this.zf.TextAlign = ContentAlignment.BottomCenter;
            this.zf.TextImageRelation = TextImageRelation.ImageAboveText;
            this.zf.Click += new EventHandler(this.zf_Click);
            // 
            // zc
            // 
            this.zc.AutoSize = false;
            this.zc.Image = (Image)resources.GetObject("zc.Image");
            this.zc.ImageAlign = ContentAlignment.BottomCenter;
            this.zc.ImageScaling = ToolStripItemImageScaling.None;
            this.zc.ImageTransparentColor = Color.Magenta;
            this.zc.Name = "zc";
            this.zc.Size = new Size(35, 47);
            this.zc.Text = "正常";
            this.zc.TextAlign = ContentAlignment.BottomCenter;
            this.zc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.zc.Click += new EventHandler(this.zc_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 50);
            // 
            // sz
            // 
            this.sz.AutoSize = false;
            this.sz.Image = (Image)resources.GetObject("sz.Image");
            this.sz.ImageAlign = ContentAlignment.BottomCenter;
            this.sz.ImageScaling = ToolStripItemImageScaling.None;
            this.sz.ImageTransparentColor = Color.White;
            this.sz.Name = "sz";
            this.sz.Size = new Size(35, 47);
            this.sz.Text = "首张";
            this.sz.TextAlign = ContentAlignment.BottomCenter;
            this.sz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sz.Click += new EventHandler(this.sz_Click);
            // 
            // syz
            // 
            this.syz.AutoSize = false;
            this.syz.Image = (Image)resources.GetObject("syz.Image");
            this.syz.ImageAlign = ContentAlignment.BottomCenter;
            this.syz.ImageScaling = ToolStripItemImageScaling.None;
            this.syz.ImageTransparentColor = Color.White;
            this.syz.Name = "syz";
            this.syz.Size = new Size(35, 47);
            this.syz.Text = "上张";
            this.syz.TextAlign = ContentAlignment.BottomCenter;
            this.syz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.syz.Click += new EventHandler(this.syz_Click);
            // 
            // xyz
            // 
            this.xyz.AutoSize = false;
            this.xyz.Image = (Image)resources.GetObject("xyz.Image");
            this.xyz.ImageAlign = ContentAlignment.BottomCenter;
            this.xyz.ImageScaling = ToolStripItemImageScaling.None;
            this.xyz.ImageTransparentColor = Color.White;
            this.xyz.Name = "xyz";
            this.xyz.Size = new Size(35, 47);
            this.xyz.Text = "下张";
            this.xyz.TextAlign = ContentAlignment.BottomCenter;
            this.xyz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xyz.Click += new EventHandler(this.xyz_Click);
            // 
            // mz
            // 
            this.mz.AutoSize = false;
            this.mz.Image = (Image)resources.GetObject("mz.Image");
            this.mz.ImageAlign = ContentAlignment.BottomCenter;
            this.mz.ImageScaling = ToolStripItemImageScaling.None;
            this.mz.ImageTransparentColor = Color.White;
            this.mz.Name = "mz";
            this.mz.Size = new Size(35, 47);
            this.mz.Text = "末张";
            this.mz.TextAlign = ContentAlignment.BottomCenter;
            this.mz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.mz.Click += new EventHandler(this.mz_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 50);
            // 
            // fz
            // 
            this.fz.AutoSize = false;
            this.fz.Image = (Image)resources.GetObject("fz.Image");
            this.fz.ImageAlign = ContentAlignment.BottomCenter;
            this.fz.ImageScaling = ToolStripItemImageScaling.None;
            this.fz.ImageTransparentColor = Color.White;
            this.fz.Name = "fz";
            this.fz.Size = new Size(35, 47);
            this.fz.Text = "复制";
            this.fz.TextAlign = ContentAlignment.BottomCenter;
            this.fz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.fz.Click += new EventHandler(this.fz_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = (Image)resources.GetObject("tc.Image");
            this.tc.ImageAlign = ContentAlignment.BottomCenter;
            this.tc.ImageScaling = ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new Size(35, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tc.Click += new EventHandler(this.tc_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = ToolStripItemAlignment.Right;
            this.mrlk.Image = (Image)resources.GetObject("mrlk.Image");
            this.mrlk.ImageAlign = ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new Size(60, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.mrlk.Click += new EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = ToolStripItemAlignment.Right;
            this.bclk.Image = (Image)resources.GetObject("bclk.Image");
            this.bclk.ImageAlign = ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new Size(60, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bclk.Click += new EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 50);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new Font("宋体", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new Point(457, 18);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(118, 24);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // P1
            // 
            this.P1.BackColor = Color.Lavender;
            this.P1.Controls.Add(this.gbUp);
            this.P1.Controls.Add(this.panel4);
            this.P1.Dock = DockStyle.Fill;
            this.P1.Location = new Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new Size(937, 692);
            this.P1.TabIndex = 31;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = Color.Transparent;
            this.gbUp.Controls.Add(this.cmdHICMOBillNo);
            this.gbUp.Controls.Add(this.cmdHProcPlanBillNo);
            this.gbUp.Controls.Add(this.cmdHProcExchBillNo);
            this.gbUp.Controls.Add(this.txtHProcExchBillNo);
            this.gbUp.Controls.Add(this.label30);
            this.gbUp.Controls.Add(this.txtHProcExchEntryID);
            this.gbUp.Controls.Add(this.label29);
            this.gbUp.Controls.Add(this.txtHProcExchInterID);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.dtpHBarCodeMakeDate);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.txtHBarCodeMaker);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.cmbHReportType);
            this.gbUp.Controls.Add(this.cmdHEmpID);
            this.gbUp.Controls.Add(this.cmdHGroupID);
            this.gbUp.Controls.Add(this.cmdHProcID);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.cmdHSourceID);
            this.gbUp.Controls.Add(this.txtHAddr);
            this.gbUp.Controls.Add(this.txtHEmpID);
            this.gbUp.Controls.Add(this.txtHSourceID);
            this.gbUp.Controls.Add(this.txtHGroupID);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label38);
            this.gbUp.Controls.Add(this.label37);
            this.gbUp.Controls.Add(this.label35);
            this.gbUp.Controls.Add(this.label34);
            this.gbUp.Controls.Add(this.label33);
            this.gbUp.Controls.Add(this.label32);
            this.gbUp.Controls.Add(this.txtHMaterID);
            this.gbUp.Controls.Add(this.txtHICMOQty);
            this.gbUp.Controls.Add(this.txtHPlanQty);
            this.gbUp.Controls.Add(this.txtHProcID);
            this.gbUp.Controls.Add(this.label28);
            this.gbUp.Controls.Add(this.label26);
            this.gbUp.Controls.Add(this.label24);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.dtpHBeginWorkTime);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.txtHBarCode);
            this.gbUp.Controls.Add(this.txtHProcPlanBillNo);
            this.gbUp.Controls.Add(this.txtHProcPlanEntryID);
            this.gbUp.Controls.Add(this.txtHProcPlanInterID);
            this.gbUp.Controls.Add(this.txtHICMOBillNo);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.txtHICMOInterID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.cmdHMaterID);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Dock = DockStyle.Fill;
            this.gbUp.Location = new Point(0, 64);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new Size(937, 628);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // cmdHICMOBillNo
            // 
            this.cmdHICMOBillNo.Image = (Image)resources.GetObject("cmdHICMOBillNo.Image");
            this.cmdHICMOBillNo.ImageAlign = ContentAlignment.TopRight;
            this.cmdHICMOBillNo.Location = new Point(278, 104);
            this.cmdHICMOBillNo.Name = "cmdHICMOBillNo";
            this.cmdHICMOBillNo.Size = new Size(22, 22);
            this.cmdHICMOBillNo.TabIndex = 137;
            this.cmdHICMOBillNo.UseVisualStyleBackColor = true;
            this.cmdHICMOBillNo.Click += new EventHandler(this.cmdHICMOBillNo_Click);
            // 
            // cmdHProcPlanBillNo
            // 
            this.cmdHProcPlanBillNo.Image = (Image)resources.GetObject("cmdHProcPlanBillNo.Image");
            this.cmdHProcPlanBillNo.ImageAlign = ContentAlignment.TopRight;
            this.cmdHProcPlanBillNo.Location = new Point(278, 205);
            this.cmdHProcPlanBillNo.Name = "cmdHProcPlanBillNo";
            this.cmdHProcPlanBillNo.Size = new Size(22, 22);
            this.cmdHProcPlanBillNo.TabIndex = 136;
            this.cmdHProcPlanBillNo.UseVisualStyleBackColor = true;
            this.cmdHProcPlanBillNo.Click += new EventHandler(this.cmdHProcPlanBillNo_Click);
            // 
            // cmdHProcExchBillNo
            // 
            this.cmdHProcExchBillNo.Image = (Image)resources.GetObject("cmdHProcExchBillNo.Image");
            this.cmdHProcExchBillNo.ImageAlign = ContentAlignment.TopRight;
            this.cmdHProcExchBillNo.Location = new Point(893, 238);
            this.cmdHProcExchBillNo.Name = "cmdHProcExchBillNo";
            this.cmdHProcExchBillNo.Size = new Size(22, 22);
            this.cmdHProcExchBillNo.TabIndex = 135;
            this.cmdHProcExchBillNo.UseVisualStyleBackColor = true;
            this.cmdHProcExchBillNo.Click += new EventHandler(this.cmdHProcExchBillNo_Click);
            // 
            // txtHProcExchBillNo
            // 
            this.txtHProcExchBillNo.ImeMode = ImeMode.NoControl;
            this.txtHProcExchBillNo.Location = new Point(727, 237);
            this.txtHProcExchBillNo.Name = "txtHProcExchBillNo";
            this.txtHProcExchBillNo.Size = new Size(169, 21);
            this.txtHProcExchBillNo.TabIndex = 134;
            this.txtHProcExchBillNo.Tag = "0";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = Color.Black;
            this.label30.Location = new Point(642, 243);
            this.label30.Name = "label30";
            this.label30.Size = new Size(77, 12);
            this.label30.TabIndex = 133;
            this.label30.Text = "工序流转卡号";
            // 
            // txtHProcExchEntryID
            // 
            this.txtHProcExchEntryID.ImeMode = ImeMode.NoControl;
            this.txtHProcExchEntryID.Location = new Point(409, 271);
            this.txtHProcExchEntryID.Name = "txtHProcExchEntryID";
            this.txtHProcExchEntryID.Size = new Size(188, 21);
            this.txtHProcExchEntryID.TabIndex = 132;
            this.txtHProcExchEntryID.Tag = "0";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = Color.Black;
            this.label29.Location = new Point(306, 274);
            this.label29.Name = "label29";
            this.label29.Size = new Size(101, 12);
            this.label29.TabIndex = 131;
            this.label29.Text = "工序流转卡子内码";
            // 
            // txtHProcExchInterID
            // 
            this.txtHProcExchInterID.ImeMode = ImeMode.NoControl;
            this.txtHProcExchInterID.Location = new Point(112, 303);
            this.txtHProcExchInterID.Name = "txtHProcExchInterID";
            this.txtHProcExchInterID.Size = new Size(188, 21);
            this.txtHProcExchInterID.TabIndex = 130;
            this.txtHProcExchInterID.Tag = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Black;
            this.label12.Location = new Point(17, 306);
            this.label12.Name = "label12";
            this.label12.Size = new Size(89, 12);
            this.label12.TabIndex = 129;
            this.label12.Text = "工序流转卡内码";
            // 
            // dtpHBarCodeMakeDate
            // 
            this.dtpHBarCodeMakeDate.Format = DateTimePickerFormat.Short;
            this.dtpHBarCodeMakeDate.ImeMode = ImeMode.NoControl;
            this.dtpHBarCodeMakeDate.Location = new Point(409, 237);
            this.dtpHBarCodeMakeDate.Name = "dtpHBarCodeMakeDate";
            this.dtpHBarCodeMakeDate.Size = new Size(188, 21);
            this.dtpHBarCodeMakeDate.TabIndex = 128;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(334, 243);
            this.label10.Name = "label10";
            this.label10.Size = new Size(53, 12);
            this.label10.TabIndex = 127;
            this.label10.Text = "扫描日期";
            // 
            // txtHBarCodeMaker
            // 
            this.txtHBarCodeMaker.ImeMode = ImeMode.NoControl;
            this.txtHBarCodeMaker.Location = new Point(112, 268);
            this.txtHBarCodeMaker.Name = "txtHBarCodeMaker";
            this.txtHBarCodeMaker.Size = new Size(188, 21);
            this.txtHBarCodeMaker.TabIndex = 125;
            this.txtHBarCodeMaker.Tag = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(39, 275);
            this.label7.Name = "label7";
            this.label7.Size = new Size(53, 12);
            this.label7.TabIndex = 124;
            this.label7.Text = "扫 描 人";
            // 
            // cmbHReportType
            // 
            this.cmbHReportType.AutoCompleteCustomSource.AddRange(new string[] {
                "1条码扫描",
                "2机器汇报",
                "3手工录入"});
            this.cmbHReportType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbHReportType.FormattingEnabled = true;
            this.cmbHReportType.ImeMode = ImeMode.NoControl;
            this.cmbHReportType.Items.AddRange(new object[] {
                "条码扫描",
                "机器汇报",
                "手工录入"});
            this.cmbHReportType.Location = new Point(728, 172);
            this.cmbHReportType.Name = "cmbHReportType";
            this.cmbHReportType.Size = new Size(187, 20);
            this.cmbHReportType.TabIndex = 123;
            // 
            // cmdHEmpID
            // 
            this.cmdHEmpID.Image = (Image)resources.GetObject("cmdHEmpID.Image");
            this.cmdHEmpID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHEmpID.Location = new Point(893, 134);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new Size(22, 22);
            this.cmdHEmpID.TabIndex = 121;
            this.cmdHEmpID.UseVisualStyleBackColor = true;
            this.cmdHEmpID.Click += new EventHandler(this.cmdHEmpID_Click);
            // 
            // cmdHGroupID
            // 
            this.cmdHGroupID.Image = (Image)resources.GetObject("cmdHGroupID.Image");
            this.cmdHGroupID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHGroupID.Location = new Point(893, 71);
            this.cmdHGroupID.Name = "cmdHGroupID";
            this.cmdHGroupID.Size = new Size(22, 22);
            this.cmdHGroupID.TabIndex = 120;
            this.cmdHGroupID.UseVisualStyleBackColor = true;
            this.cmdHGroupID.Click += new EventHandler(this.cmdHGroupID_Click);
            // 
            // cmdHProcID
            // 
            this.cmdHProcID.Image = (Image)resources.GetObject("cmdHProcID.Image");
            this.cmdHProcID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHProcID.Location = new Point(575, 103);
            this.cmdHProcID.Name = "cmdHProcID";
            this.cmdHProcID.Size = new Size(22, 22);
            this.cmdHProcID.TabIndex = 119;
            this.cmdHProcID.UseVisualStyleBackColor = true;
            this.cmdHProcID.Click += new EventHandler(this.cmdHProcID_Click);
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.Image = (Image)resources.GetObject("cmdHDeptID.Image");
            this.cmdHDeptID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new Point(893, 35);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new Size(22, 22);
            this.cmdHDeptID.TabIndex = 118;
            this.cmdHDeptID.UseVisualStyleBackColor = true;
            this.cmdHDeptID.Click += new EventHandler(this.cmdHDeptID_Click);
            // 
            // cmdHSourceID
            // 
            this.cmdHSourceID.Image = (Image)resources.GetObject("cmdHSourceID.Image");
            this.cmdHSourceID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHSourceID.Location = new Point(893, 103);
            this.cmdHSourceID.Name = "cmdHSourceID";
            this.cmdHSourceID.Size = new Size(22, 22);
            this.cmdHSourceID.TabIndex = 117;
            this.cmdHSourceID.UseVisualStyleBackColor = true;
            this.cmdHSourceID.Click += new EventHandler(this.cmdHSourceID_Click);
            // 
            // txtHAddr
            // 
            this.txtHAddr.ImeMode = ImeMode.NoControl;
            this.txtHAddr.Location = new Point(727, 206);
            this.txtHAddr.Name = "txtHAddr";
            this.txtHAddr.Size = new Size(188, 21);
            this.txtHAddr.TabIndex = 111;
            this.txtHAddr.Tag = "0";
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.ImeMode = ImeMode.NoControl;
            this.txtHEmpID.Location = new Point(727, 135);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new Size(169, 21);
            this.txtHEmpID.TabIndex = 108;
            this.txtHEmpID.Tag = "0";
            // 
            // txtHSourceID
            // 
            this.txtHSourceID.ImeMode = ImeMode.NoControl;
            this.txtHSourceID.Location = new Point(727, 104);
            this.txtHSourceID.Name = "txtHSourceID";
            this.txtHSourceID.Size = new Size(169, 21);
            this.txtHSourceID.TabIndex = 107;
            this.txtHSourceID.Tag = "0";
            // 
            // txtHGroupID
            // 
            this.txtHGroupID.ImeMode = ImeMode.NoControl;
            this.txtHGroupID.Location = new Point(727, 70);
            this.txtHGroupID.Name = "txtHGroupID";
            this.txtHGroupID.Size = new Size(169, 21);
            this.txtHGroupID.TabIndex = 106;
            this.txtHGroupID.Tag = "0";
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.ImeMode = ImeMode.NoControl;
            this.txtHDeptID.Location = new Point(727, 35);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new Size(169, 21);
            this.txtHDeptID.TabIndex = 105;
            this.txtHDeptID.Tag = "0";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = Color.Black;
            this.label38.Location = new Point(666, 209);
            this.label38.Name = "label38";
            this.label38.Size = new Size(53, 12);
            this.label38.TabIndex = 101;
            this.label38.Text = "机器地址";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = Color.Black;
            this.label37.Location = new Point(666, 174);
            this.label37.Name = "label37";
            this.label37.Size = new Size(53, 12);
            this.label37.TabIndex = 100;
            this.label37.Text = "操作类型";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = Color.Black;
            this.label35.Location = new Point(666, 138);
            this.label35.Name = "label35";
            this.label35.Size = new Size(53, 12);
            this.label35.TabIndex = 98;
            this.label35.Text = "操 作 工";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = Color.Black;
            this.label34.Location = new Point(666, 107);
            this.label34.Name = "label34";
            this.label34.Size = new Size(53, 12);
            this.label34.TabIndex = 97;
            this.label34.Text = "生产资源";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = Color.Black;
            this.label33.Location = new Point(666, 73);
            this.label33.Name = "label33";
            this.label33.Size = new Size(53, 12);
            this.label33.TabIndex = 96;
            this.label33.Text = "生产班组";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = Color.Black;
            this.label32.Location = new Point(666, 38);
            this.label32.Name = "label32";
            this.label32.Size = new Size(53, 12);
            this.label32.TabIndex = 95;
            this.label32.Text = "生产车间";
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.ImeMode = ImeMode.NoControl;
            this.txtHMaterID.Location = new Point(409, 139);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new Size(166, 21);
            this.txtHMaterID.TabIndex = 91;
            this.txtHMaterID.Tag = "0";
            // 
            // txtHICMOQty
            // 
            this.txtHICMOQty.ImeMode = ImeMode.NoControl;
            this.txtHICMOQty.Location = new Point(409, 174);
            this.txtHICMOQty.Name = "txtHICMOQty";
            this.txtHICMOQty.Size = new Size(188, 21);
            this.txtHICMOQty.TabIndex = 90;
            this.txtHICMOQty.Tag = "0";
            // 
            // txtHPlanQty
            // 
            this.txtHPlanQty.ImeMode = ImeMode.NoControl;
            this.txtHPlanQty.Location = new Point(409, 209);
            this.txtHPlanQty.Name = "txtHPlanQty";
            this.txtHPlanQty.Size = new Size(188, 21);
            this.txtHPlanQty.TabIndex = 89;
            this.txtHPlanQty.Tag = "0";
            // 
            // txtHProcID
            // 
            this.txtHProcID.ImeMode = ImeMode.NoControl;
            this.txtHProcID.Location = new Point(409, 103);
            this.txtHProcID.Name = "txtHProcID";
            this.txtHProcID.Size = new Size(166, 21);
            this.txtHProcID.TabIndex = 85;
            this.txtHProcID.Tag = "0";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = Color.Black;
            this.label28.Location = new Point(334, 212);
            this.label28.Name = "label28";
            this.label28.Size = new Size(53, 12);
            this.label28.TabIndex = 81;
            this.label28.Text = "计划数量";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = Color.Black;
            this.label26.Location = new Point(334, 177);
            this.label26.Name = "label26";
            this.label26.Size = new Size(65, 12);
            this.label26.TabIndex = 80;
            this.label26.Text = "任务单数量";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = Color.Black;
            this.label24.Location = new Point(334, 142);
            this.label24.Name = "label24";
            this.label24.Size = new Size(53, 12);
            this.label24.TabIndex = 79;
            this.label24.Text = "物    料";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = Color.Black;
            this.label22.Location = new Point(334, 106);
            this.label22.Name = "label22";
            this.label22.Size = new Size(53, 12);
            this.label22.TabIndex = 78;
            this.label22.Text = "工    序";
            // 
            // dtpHBeginWorkTime
            // 
            this.dtpHBeginWorkTime.Format = DateTimePickerFormat.Short;
            this.dtpHBeginWorkTime.ImeMode = ImeMode.NoControl;
            this.dtpHBeginWorkTime.Location = new Point(409, 71);
            this.dtpHBeginWorkTime.Name = "dtpHBeginWorkTime";
            this.dtpHBeginWorkTime.Size = new Size(188, 21);
            this.dtpHBeginWorkTime.TabIndex = 76;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = Color.Black;
            this.label14.Location = new Point(331, 73);
            this.label14.Name = "label14";
            this.label14.Size = new Size(53, 12);
            this.label14.TabIndex = 74;
            this.label14.Text = "开工时间";
            // 
            // txtHBarCode
            // 
            this.txtHBarCode.ImeMode = ImeMode.NoControl;
            this.txtHBarCode.Location = new Point(112, 241);
            this.txtHBarCode.Name = "txtHBarCode";
            this.txtHBarCode.Size = new Size(188, 21);
            this.txtHBarCode.TabIndex = 70;
            this.txtHBarCode.Tag = "0";
            this.txtHBarCode.KeyDown += new KeyEventHandler(this.txtHBarCode_KeyDown);
            // 
            // txtHProcPlanBillNo
            // 
            this.txtHProcPlanBillNo.ImeMode = ImeMode.NoControl;
            this.txtHProcPlanBillNo.Location = new Point(112, 206);
            this.txtHProcPlanBillNo.Name = "txtHProcPlanBillNo";
            this.txtHProcPlanBillNo.Size = new Size(165, 21);
            this.txtHProcPlanBillNo.TabIndex = 69;
            this.txtHProcPlanBillNo.Tag = "0";
            // 
            // txtHProcPlanEntryID
            // 
            this.txtHProcPlanEntryID.ImeMode = ImeMode.NoControl;
            this.txtHProcPlanEntryID.Location = new Point(112, 171);
            this.txtHProcPlanEntryID.Name = "txtHProcPlanEntryID";
            this.txtHProcPlanEntryID.Size = new Size(188, 21);
            this.txtHProcPlanEntryID.TabIndex = 68;
            this.txtHProcPlanEntryID.Tag = "0";
            // 
            // txtHProcPlanInterID
            // 
            this.txtHProcPlanInterID.ImeMode = ImeMode.NoControl;
            this.txtHProcPlanInterID.Location = new Point(112, 138);
            this.txtHProcPlanInterID.Name = "txtHProcPlanInterID";
            this.txtHProcPlanInterID.Size = new Size(188, 21);
            this.txtHProcPlanInterID.TabIndex = 67;
            this.txtHProcPlanInterID.Tag = "0";
            // 
            // txtHICMOBillNo
            // 
            this.txtHICMOBillNo.ImeMode = ImeMode.NoControl;
            this.txtHICMOBillNo.Location = new Point(112, 104);
            this.txtHICMOBillNo.Name = "txtHICMOBillNo";
            this.txtHICMOBillNo.Size = new Size(165, 21);
            this.txtHICMOBillNo.TabIndex = 66;
            this.txtHICMOBillNo.Tag = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(27, 138);
            this.label6.Name = "label6";
            this.label6.Size = new Size(77, 12);
            this.label6.TabIndex = 62;
            this.label6.Text = "工序计划单ID";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(17, 174);
            this.label5.Name = "label5";
            this.label5.Size = new Size(89, 12);
            this.label5.TabIndex = 61;
            this.label5.Text = "工序计划单子ID";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(27, 211);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 12);
            this.label4.TabIndex = 60;
            this.label4.Text = "工序计划单号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(39, 244);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 59;
            this.label3.Text = "条 形 码";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(39, 107);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 58;
            this.label1.Text = "任务单号";
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = ImeMode.NoControl;
            this.txtHRemark.Location = new Point(112, 332);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new Size(803, 148);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = Color.Black;
            this.label20.Location = new Point(39, 370);
            this.label20.Name = "label20";
            this.label20.Size = new Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // txtHICMOInterID
            // 
            this.txtHICMOInterID.ImeMode = ImeMode.NoControl;
            this.txtHICMOInterID.Location = new Point(112, 71);
            this.txtHICMOInterID.Name = "txtHICMOInterID";
            this.txtHICMOInterID.Size = new Size(188, 21);
            this.txtHICMOInterID.TabIndex = 44;
            this.txtHICMOInterID.Tag = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = Color.Black;
            this.label16.Location = new Point(27, 73);
            this.label16.Name = "label16";
            this.label16.Size = new Size(65, 12);
            this.label16.TabIndex = 43;
            this.label16.Text = "任务单内码";
            // 
            // cmdHMaterID
            // 
            this.cmdHMaterID.Image = (Image)resources.GetObject("cmdHMaterID.Image");
            this.cmdHMaterID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHMaterID.Location = new Point(575, 139);
            this.cmdHMaterID.Name = "cmdHMaterID";
            this.cmdHMaterID.Size = new Size(22, 22);
            this.cmdHMaterID.TabIndex = 42;
            this.cmdHMaterID.UseVisualStyleBackColor = true;
            this.cmdHMaterID.Click += new EventHandler(this.cmdHMaterID_Click);
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = ImeMode.NoControl;
            this.dtpHDate.Location = new Point(409, 35);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new Size(188, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(334, 38);
            this.label9.Name = "label9";
            this.label9.Size = new Size(53, 12);
            this.label9.TabIndex = 31;
            this.label9.Text = "日    期";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(39, 35);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = Color.Beige;
            this.txtHBillNo.ImeMode = ImeMode.NoControl;
            this.txtHBillNo.Location = new Point(112, 35);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new Size(188, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblCaption);
            this.panel4.Controls.Add(this.pic1);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(937, 64);
            this.panel4.TabIndex = 37;
            // 
            // pic1
            // 
            this.pic1.Location = new Point(306, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new Size(78, 41);
            this.pic1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Lavender;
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
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(41, 649);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(937, 93);
            this.panel2.TabIndex = 32;
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = Color.Transparent;
            this.txtHDeleteDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new Point(725, 47);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new Size(98, 15);
            this.txtHDeleteDate.TabIndex = 19;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = Color.Transparent;
            this.label25.ForeColor = SystemColors.ControlDarkDark;
            this.label25.Location = new Point(666, 50);
            this.label25.Name = "label25";
            this.label25.Size = new Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "作废日期";
            // 
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = Color.Transparent;
            this.txtHDeleteMan.ForeColor = SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new Point(725, 12);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new Size(98, 15);
            this.txtHDeleteMan.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = Color.Transparent;
            this.label27.ForeColor = SystemColors.ControlDarkDark;
            this.label27.Location = new Point(666, 12);
            this.label27.Name = "label27";
            this.label27.Size = new Size(41, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "作废人";
            // 
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = Color.Transparent;
            this.txtHUpDateDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new Point(562, 47);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new Size(98, 15);
            this.txtHUpDateDate.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = Color.Transparent;
            this.label23.ForeColor = SystemColors.ControlDarkDark;
            this.label23.Location = new Point(503, 47);
            this.label23.Name = "label23";
            this.label23.Size = new Size(53, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            // 
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = Color.Transparent;
            this.txtHUpDater.ForeColor = SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new Point(562, 12);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new Size(98, 15);
            this.txtHUpDater.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = Color.Transparent;
            this.label21.ForeColor = SystemColors.ControlDarkDark;
            this.label21.Location = new Point(503, 12);
            this.label21.Name = "label21";
            this.label21.Size = new Size(41, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            // 
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = Color.Transparent;
            this.txtHCloseDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new Point(397, 47);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new Size(98, 15);
            this.txtHCloseDate.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.ForeColor = SystemColors.ControlDarkDark;
            this.label19.Location = new Point(338, 50);
            this.label19.Name = "label19";
            this.label19.Size = new Size(53, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            // 
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = Color.Transparent;
            this.txtHCloseMan.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new Point(396, 13);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new Size(98, 15);
            this.txtHCloseMan.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.Transparent;
            this.label17.ForeColor = SystemColors.ControlDarkDark;
            this.label17.Location = new Point(338, 16);
            this.label17.Name = "label17";
            this.label17.Size = new Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            // 
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = Color.Transparent;
            this.txtHCheckDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new Point(234, 47);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new Size(98, 15);
            this.txtHCheckDate.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.Transparent;
            this.label15.ForeColor = SystemColors.ControlDarkDark;
            this.label15.Location = new Point(175, 50);
            this.label15.Name = "label15";
            this.label15.Size = new Size(53, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            // 
            // txtHChecker
            // 
            this.txtHChecker.BackColor = Color.Transparent;
            this.txtHChecker.ForeColor = SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new Point(234, 13);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new Size(98, 15);
            this.txtHChecker.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.ForeColor = SystemColors.ControlDarkDark;
            this.label13.Location = new Point(175, 16);
            this.label13.Name = "label13";
            this.label13.Size = new Size(41, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            // 
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = Color.Transparent;
            this.txtHMakeDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new Point(71, 47);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new Size(98, 15);
            this.txtHMakeDate.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.ForeColor = SystemColors.ControlDarkDark;
            this.label11.Location = new Point(12, 50);
            this.label11.Name = "label11";
            this.label11.Size = new Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            // 
            // txtHMaker
            // 
            this.txtHMaker.BackColor = Color.Transparent;
            this.txtHMaker.ForeColor = SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new Point(71, 13);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new Size(98, 15);
            this.txtHMaker.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.ForeColor = SystemColors.ControlDarkDark;
            this.label8.Location = new Point(12, 16);
            this.label8.Name = "label8";
            this.label8.Size = new Size(41, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "制单人";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(41, 692);
            this.panel1.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Dock = DockStyle.Right;
            this.panel3.Location = new Point(978, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(39, 692);
            this.panel3.TabIndex = 34;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = Color.WhiteSmoke;
            this.grdMain.BorderStyle = BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = DockStyle.Bottom;
            this.grdMain.ImeMode = ImeMode.NoControl;
            this.grdMain.Location = new Point(41, 629);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new Size(937, 10);
            this.grdMain.TabIndex = 44;
            this.grdMain.Visible = false;
            this.grdMain.Scroll += new ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.CellEndEdit += new DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.RowHeadersWidthChanged += new EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = DockStyle.Bottom;
            this.grdSum.Location = new Point(41, 639);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = ScrollBars.None;
            this.grdSum.Size = new Size(937, 10);
            this.grdSum.TabIndex = 45;
            this.grdSum.Visible = false;
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new Point(809, 543);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new Size(25, 24);
            this.grdPrint.TabIndex = 46;
            this.grdPrint.Visible = false;
            // 
            // Sc_MESBeginWorkBill
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(1017, 742);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = Color.Black;
            this.KeyPreview = true;
            this.Name = ModRightName;
            this.Text = "开工单编辑";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.Sc_MESBeginWorkBill_Load);
            this.Paint += new PaintEventHandler(this.Sc_MESBeginWorkBill_Paint);
            this.FormClosing += new FormClosingEventHandler(this.Sc_MESBeginWorkBill_FormClosing);
            this.txtHMaterID.TextChanged += new EventHandler(this.txtHMaterID_TextChanged);
            this.txtHDeptID.TextChanged += new EventHandler(this.txtHDeptID_TextChanged);
            this.txtHProcID.TextChanged += new EventHandler(this.txtHprocID_TextChanged);
            this.txtHGroupID.TextChanged += new EventHandler(this.txtHGroupID_TextChanged);
            this.txtHSourceID.TextChanged += new EventHandler(this.txtHSourceID_TextChanged);
            this.txtHEmpID.TextChanged += new EventHandler(this.txtHEmpID_TextChanged);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((ISupportInitialize)this.pic1).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.grdMain).EndInit();
            ((ISupportInitialize)this.grdSum).EndInit();
            ((ISupportInitialize)this.grdPrint).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Adds a row through the shared bill helper using oSumGrid, which has held grdMain and
        /// grdSum since Load, instead of touching grdMain directly.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(this.oSumGrid);
        }

        /// <summary>
        /// Deletes the current row through the same shared helper and oSumGrid.
        /// </summary>
        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(this.oSumGrid);
        }

        private void bc_Click(object sender, EventArgs e)
        {
            this.Sub_SaveBill();
        }

        /// <summary>
        /// Stores grdMain's current column layout under this form's Name. FormClosing stores it the
        /// same way, and mrlk_Click brings back the default layout.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// Decides whether a cell edit counts. For any column other than the number column, the row
        /// is flagged in the hidden tag column and oSumGrid's EditStatus is cleared. Example: a
        /// Cell with Row 2 and Col 2 (remark) sets row 2, column 0 to "*" and returns true, while
        /// Col 1 returns false and leaves the row unmarked.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int row = oCell.Row;
            int col = oCell.Col;
            // Edits in the serial-number column are rejected.
            if (col == HSnoCol)
            {
                return false;
            }
            // The "*" in the hidden tag column is how a changed row is recognised later.
            this.grdMain.Rows[row].Cells[HTagCol].Value = "*";
            this.oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            for (int col = 0; col < this.grdMain.ColumnCount; col++)
            {
                oCell.Row = Row;
                oCell.Col = col;
            }
            return true;
        }

        private void RowCount(int sRow, int sTag)
        {
        }

        /// <summary>
        /// Passes the raw key value, the current row and column, and the editing text box to
        /// Sub_GridKey. It only fires while a text cell is in edit mode, because the handler exists
        /// only between EditingControlShowing and CellEndEdit.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            this.Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }

        /// <summary>
        /// A true result from AllowEdit cancels the edit, so a true from the helper means the edit
        /// is blocked. The column index comes from CurrentCell, not from the event arguments.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int columnIndex = this.grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(this.grdStatus, this.oSumGrid, columnIndex))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Refreshes the sums, runs RowCount for the edited row, and then unhooks KeyDown.
        /// Unhooking here means the next EditingControlShowing attaches exactly one handler.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.RowCount(e.RowIndex, 0);
            if (this.EditingControl != null)
            {
                this.EditingControl.KeyDown -= new KeyEventHandler(this.EditingControl_KeyDown);
                this.EditingControl = null;
            }
        }

        /// <summary>
        /// Only in Add or Edit: refreshes the sums and runs CheckGridRow on the row that oSumGrid
        /// recorded as the previous cell.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (this.grdStatus)
            {
                DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
                if (!this.CheckGridRow(this.oSumGrid.OldCell.Row))
                {
                }
            }
        }


        /// <summary>
        /// Column width, row header width and scroll changes all call SetSumGrid, so grdSum keeps
        /// following grdMain's current layout.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// Forwards keys only when the editor is a text box and a cell is current. Other editor
        /// types get no KeyDown hook.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    this.EditingControl = (DataGridViewTextBoxEditingControl) e.Control;
                    this.EditingControl.KeyDown += new KeyEventHandler(this.EditingControl_KeyDown);
                }
            }
        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            this.oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (this.grdStatus)
            {
                DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
                if (!this.CheckGridRow(this.oSumGrid.OldCell.Row))
                {
                }
            }
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// After refreshing the sums on scroll, the helper is also told to display the current row.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// Sets grdMain to nine columns and lets initGridFst apply the layout stored under this
        /// form's Name. It then sets the header captions, hides the tag column, and passes the
        /// remark and relation-quantity indexes to initGridLast. Sub_ClearBill calls it, and so
        /// does every FillSelectData variant before adding rows.
        /// </summary>
        private void initGrid()
        {
            this.grdMain.ColumnCount = 9;
            DBUtility.Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);
            this.grdMain.Columns[HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[HRemarkCol].HeaderText = "备注";
            this.grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            this.grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            this.grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            this.grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            this.grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            // The tag column is hidden. CheckGridCell writes "*" into it to mark a
            // changed row.
            this.grdMain.Columns[HTagCol].Visible = false;
            // The indexes are passed as text: colWidth becomes "2" and colNameList becomes "7".
            string colWidth = HRemarkCol.ToString();
            string colNameList = HRelationQtyCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(colWidth, colNameList, this.oSumGrid);
        }

        private bool IsNullRow(int Row)
        {
            // A row counts as empty by looking at the remark column.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, this.grdMain);
        }

        /// <summary>
        /// Restores the default column layout stored for this form's Name, the counterpart of
        /// bclk_Click.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            this.Sub_DeleteBill();
        }

        private void xz_Click(object sender, EventArgs e)
        {
            this.Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {
            this.Sub_EditBill();
        }

        private void fq_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void gb_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void hf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void zf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, EventArgs e)
        {
            this.Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)
        {
            this.Sub_Prev();
        }

        private void xyz_Click(object sender, EventArgs e)
        {
            this.Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)
        {
            this.Sub_Last();
        }

        /// <summary>
        /// Close raises FormClosing, which saves the grid layout before the window goes away.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fz_Click(object sender, EventArgs e)
        {
            this.Sub_CopyBill();
        }

        /// <summary>
        /// On every repaint of the form, draws a one-pixel gray line along the bottom edge of each
        /// of the ten audit labels in panel2. The lines use a Graphics object created from panel2,
        /// so the label coordinates line up with that panel.
        /// </summary>
        private void Sc_MESBeginWorkBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = this.panel2.CreateGraphics();
            Pen pen = new Pen(Color.Gray);
            pen.Width = 1f;
            Label[] underlined = new Label[] { this.txtHMaker, this.txtHMakeDate, this.txtHChecker, this.txtHCheckDate, this.txtHCloseMan, this.txtHCloseDate, this.txtHDeleteMan, this.txtHDeleteDate, this.txtHUpDater, this.txtHUpDateDate };
            foreach (Label label in underlined)
            {
                graphics.DrawLine(pen, new Point(label.Left, label.Bottom), new Point(label.Right, label.Bottom));
            }
        }

        private void Sub_ControlLocation()
        {
        }

        private void Sc_MESBeginWorkBill_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the bill date to today and binds oSumGrid to both grids and the number column. The
        /// bill itself is loaded by timer1_Tick after this, so the bindings exist before that first
        /// SetSumGrid call.
        /// </summary>
        private void Sc_MESBeginWorkBill_Load(object sender, EventArgs e)
        {
            this.dtpHDate.Value = DateTime.Today;
            this.oSumGrid.NoCol = HSnoCol;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            base.Text = this.ModCaption;
            this.lblCaption.Text = this.ModCaption;
        }

        /// <summary>
        /// Does nothing in Browse. In Add or Edit, if the user confirms, the unsaved input is
        /// dropped by loading the first bill. Sub_First in turn starts a new blank bill when none
        /// exists.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if ((this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add) || (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.Sub_First();
                }
            }
        }

        /// <summary>
        /// Reopens a closed bill by the key on screen. On success the close labels are blanked
        /// before Sub_OperStatus runs, because that method reads txtHCloseMan to choose the
        /// checked-but-open button set. On failure the reason comes from the shared sExeReturnInfo.
        /// </summary>
        private void Sub_Cancel()
        {
            if (this.BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHCloseMan.Text = "";
                this.txtHCloseDate.Text = "";
                this.Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Cancels the bill by its key. On success the current user's name goes into txtHDeleteMan
        /// and the date comes from BillOld.omodel.HDeleteDate. A non-empty txtHDeleteMan is what
        /// makes Sub_OperStatus switch to the cancelled button set and stamp.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (this.BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
                this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                this.Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Undoes cancellation. Clearing txtHDeleteMan before Sub_OperStatus turns the cancel
        /// button back on and lets the check and close state decide the other buttons again.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (this.BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHDeleteMan.Text = "";
                this.txtHDeleteDate.Text = "";
                this.Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Removes the check. Clearing txtHChecker matters because Sub_OperStatus treats an empty
        /// checker label as unchecked and re-enables check, edit and delete.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (this.BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHChecker.Text = "";
                this.txtHCheckDate.Text = "";
                this.Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Starts a blank bill. Both bill objects are replaced, so the key later read from
        /// BillOld.omodel is whatever a new model holds. The Add button set is applied, the header
        /// and grid are cleared, and a new number for BillNew.BillType is put in the number box,
        /// which is left enabled and focused.
        /// </summary>
        private void Sub_AddBill()
        {
            this.BillNew = new DAL.ClsSc_MESBeginWorkBill();
            this.BillOld = new DAL.ClsSc_MESBeginWorkBill();
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            this.Sub_OperStatus();
            this.Sub_ClearBill();
            this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }

        /// <summary>
        /// Checks the bill by its key. On success the current user is shown as checker and the date
        /// is taken from BillOld.omodel.HCheckDate. With txtHChecker filled, Sub_OperStatus turns
        /// off edit and delete and offers uncheck and close.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (this.BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHChecker.Text = Pub_Class.ClsPub.CurUserName;
                this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                this.Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Blanks all header controls in gbUp through the shared helper, presets the maker label to
        /// the current user, empties the other nine audit labels, and rebuilds the grid columns.
        /// Sub_ShowBill calls this first, so any field it does not refill stays blank.
        /// </summary>
        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
            this.initGrid();
        }

        /// <summary>
        /// Closes the bill by its key. Close is only enabled for a checked, open bill. Filling
        /// txtHCloseMan sends Sub_OperStatus to its closed branch, where reopen is the only status
        /// action left on.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (this.BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                this.txtHCloseMan.Text =Pub_Class.ClsPub.CurUserName;
                this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                this.Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Copies the bill on screen. All header values stay, but the status becomes Add, a new
        /// bill number is issued, and the audit labels are reset with the make date taken from the
        /// server. BillOld is not touched, and saving in Add calls AddBill, so the copy is stored
        /// as a new record.
        /// </summary>
        private void Sub_CopyBill()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            this.Sub_OperStatus();
            this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate(-1L);
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
        }

        /// <summary>
        /// Reloads the current bill to read its stored checker, and refuses to delete a checked
        /// bill. Otherwise the user confirms and the DAL deletes the bill by HInterID. After a
        /// delete, BillOld is replaced and the form moves to the next bill, then the previous one,
        /// counting from the number still shown in txtHBillNo. The form always ends in Browse.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sReturnMsg = "";
            if (!this.BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnMsg))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
            }
            else if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // On failure the reason shown is the DAL's message in sExeReturnInfo.
                if (!this.BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    this.BillOld = new DAL.ClsSc_MESBeginWorkBill();
                    this.Sub_Next();
                    // The code treats HInterID 0 as no bill loaded, so it falls back to the
                    // previous bill.
                    if (BillOld.omodel.HInterID == 0L)
                    {
                        this.Sub_Prev();
                    }
                    // Still 0 after both tries means no neighbouring bill exists, so the screen is
                    // cleared instead.
                    if (BillOld.omodel.HInterID == 0L)
                    {
                        this.Sub_ClearBill();
                    }
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    this.Sub_OperStatus();
                }
            }
        }

        /// <summary>
        /// Reloads the bill by its key before deciding, so the checker tested is the stored one,
        /// not the label's text. A checked bill cannot be edited. When editing is allowed, the bill
        /// number box is disabled to keep the number fixed, and the current user is shown as
        /// updater.
        /// </summary>
        private void Sub_EditBill()
        {
            string sReturnMsg = "";
            if (!this.BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnMsg))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
            }
            else
            {
                this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
                this.Sub_OperStatus();
                this.txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
                this.txtHBillNo.Enabled = false;
            }
        }

        /// <summary>
        /// Replaces BillOld and loads the first bill. When no bill exists it falls back to
        /// Sub_AddBill, so this path never ends on an empty Browse screen.
        /// </summary>
        private void Sub_First()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            this.BillOld = new DAL.ClsSc_MESBeginWorkBill();
            if (this.BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
            }
        }

        /// <summary>
        /// Enabling or disabling gbUp locks or unlocks all header inputs at once. The grid
        /// background switches between the shared edit and view colors.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                this.grdMain.BackColor = Pub_Class.ClsPub.ViewColor;
            }
        }

        /// <summary>
        /// Unlike Sub_First and Sub_Last, this keeps the existing BillOld and searches relative to
        /// the bill number shown in txtHBillNo. The screen is redrawn only when a bill is found,
        /// but the status is set to Browse either way.
        /// </summary>
        private void Sub_Next()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (this.BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// Like Sub_First but with no fallback: when no bill is found, nothing on screen changes
        /// apart from the status field.
        /// </summary>
        private void Sub_Last()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            this.BillOld = new DAL.ClsSc_MESBeginWorkBill();
            if (this.BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// Turns BillStatus and the audit labels on screen into the enabled toolbar buttons, the
        /// stamp image in pic1, the header lock and grdStatus. It reads label texts, not the model,
        /// so callers must update txtHChecker, txtHCloseMan and txtHDeleteMan before calling it.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (this.BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.Browse:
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
                    // Unchecked: check, edit and delete are available, uncheck, close and reopen
                    // are not, and no stamp is shown.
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
                    else if ((this.txtHCloseMan.Text.Trim() == "") && (this.txtHChecker.Text.Trim() != ""))
                    {
                        // Checked but not closed: uncheck and close are on, edit and delete are
                        // off, and the Checked image is loaded from the Pic folder under the app
                        // path.
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.gb.Enabled = true;
                        this.hf.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + @"/Pic/Checked.jpg");
                    }
                    else
                    {
                        // Checked and closed: reopen is the only status action on, and the Closed
                        // image is shown.
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.gb.Enabled = false;
                        this.hf.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + @"/Pic/Closed.jpg");
                    }
                    // The cancel test runs after the check and close branches and overrides them.
                    // A cancelled bill only allows undoing the cancel, whatever its check or close
                    // state, and the Deleted image replaces any stamp set above.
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
                        this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + @"/Pic/Deleted.jpg");
                    }
                    // Browse always locks the header and turns grid editing off.
                    this.Sub_LrtextStatus(false);
                    this.grdStatus = false;
                    break;

                // Add and Edit enable the same buttons: save, discard, add row, delete row and
                // exit are on, while preview, new, edit, delete, copy, navigation and every status
                // action are off. The header is unlocked and the stamp is hidden.
                case Pub_Class.ClsPub.Enum_BillStatus.Add:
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
                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;

                // Same set as Add. Only Sub_SaveBill treats the two differently.
                case Pub_Class.ClsPub.Enum_BillStatus.Edit:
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
                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
            }
        }

        /// <summary>
        /// Mirrors Sub_Next in the other direction: it searches from the shown bill number and
        /// redraws only on success.
        /// </summary>
        private void Sub_Prev()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (this.BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        /// <summary>
        /// Reloads BillOld by its HInterID. On failure the DAL message is shown and the screen is
        /// left as it was. On success the screen is cleared and every field is filled from omodel.
        /// Each reference field gets display text plus its item ID in the Tag, and Sub_SaveBill
        /// reads that ID back. The audit labels are filled before the final Sub_OperStatus call
        /// because that method reads them.
        /// </summary>
        public void Sub_ShowBill()
        {
            DAL.ClsGy_Employee_View view18_Emp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View view3_Dep = new DAL.ClsGy_Department_View();
            DAL.ClsGy_WorkCenter_View view = new DAL.ClsGy_WorkCenter_View();
            DAL.ClsGy_Customer_View view4_Cus = new DAL.ClsGy_Customer_View();
            DAL.ClsGy_Material_View oMaterialView = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View view2_Unit = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_Supplier_View view10_Supplier = new DAL.ClsGy_Supplier_View();
            DAL.ClsGy_Warehouse_View view6_WH = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_StockPlace_View view7_SP = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View view8_SPG = new DAL.ClsGy_StockPlaceGroup_View();
            DAL.ClsGy_Source_View view9 = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Process_View view13 = new DAL.ClsGy_Process_View();
            DAL.ClsGy_Group_View view17 = new DAL.ClsGy_Group_View();
            if (!this.BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
            else
            {
                this.Sub_ClearBill();
                if (view13.GetInfoByID(this.BillOld.omodel.HProcID))
                {
                    this.txtHProcID.Text = view13.omodel.HNumber;
                    this.txtHProcID.Tag = view13.omodel.HItemID.ToString();
                }
                else
                {
                    // Only the text is cleared here: txtHprocID_TextChanged sets the Tag to "0"
                    // whenever the box becomes empty.
                    this.txtHProcID.Text = "";
                }
                if (oMaterialView.GetInfoByID(this.BillOld.omodel.HMaterID))
                {
                    this.txtHMaterID.Text = oMaterialView.omodel.HName;
                    this.txtHMaterID.Tag = oMaterialView.omodel.HItemID.ToString();
                }
                else
                {
                    this.txtHMaterID.Text = "";
                }
                // Source shows its item ID both as text and as Tag, not a name.
                if (view9.GetInfoByID(this.BillOld.omodel.HSourceID))
                {
                    this.txtHSourceID.Text = view9.omodel.HItemID.ToString();
                    this.txtHSourceID.Tag = view9.omodel.HItemID.ToString();
                }
                else
                {
                    this.txtHSourceID.Text = "";
                }
                if (view3_Dep.GetInfoByID(this.BillOld.omodel.HDeptID))
                {
                    this.txtHDeptID.Text = view3_Dep.omodel.HName;
                    this.txtHDeptID.Tag = view3_Dep.omodel.HItemID.ToString();
                }
                else
                {
                    this.txtHDeptID.Text = "";
                }
                if (view17.GetInfoByID(BillOld.omodel.HGroupID))
                {
                    txtHGroupID.Text = view17.omodel.HName;
                    txtHGroupID.Tag = view17.omodel.HItemID.ToString();
                }
                else
                {
                    txtHGroupID.Text = "";
                }
                if (view18_Emp.GetInfoByID(BillOld.omodel.HEmpID))
                {
                    txtHEmpID.Text = view18_Emp.omodel.HName;
                    txtHEmpID.Tag = view18_Emp.omodel.HItemID.ToString();
                }
                else
                {
                    txtHEmpID.Text = "";
                }
                txtHBarCodeMaker.Text = BillOld.omodel.HBarCodeMaker;
                dtpHBeginWorkTime.Value = BillOld.omodel.HBeginWorkTime;
                dtpHDate.Value = BillOld.omodel.HDate;
                dtpHBarCodeMakeDate.Value = BillOld.omodel.HBarCodeMakeDate;
                this.txtHBillNo.Text = BillOld.omodel.HBillNo;
                txtHICMOInterID.Text = BillOld.omodel.HICMOInterID.ToString();
                txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
                txtHBarCode.Text = BillOld.omodel.HBarCode;
                txtHProcID.Text = BillOld.omodel.HProcID.ToString();
                this.txtHRemark.Text = BillOld.omodel.HRemark;
                txtHAddr.Text = BillOld.omodel.HAddr;
                txtHProcPlanInterID.Text = BillOld.omodel.HProcPlanInterID.ToString();
                txtHProcPlanBillNo.Text = BillOld.omodel.HProcPlanBillNo;
                txtHProcPlanEntryID.Text = BillOld.omodel.HProcPlanEntryID.ToString();
                txtHProcExchInterID.Text = BillOld.omodel.HProcExchInterID.ToString();
                txtHProcExchEntryID.Text = BillOld.omodel.HProcExchEntryID.ToString();
                txtHProcExchBillNo.Text = BillOld.omodel.HProcExchBillNo;
                txtHICMOQty.Text= BillOld.omodel.HICMOQty.ToString();
                txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
                // The stored report type is matched against the three DropDownList items by text.
                cmbHReportType.Text=BillOld.omodel.HReportType;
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
                // Sums are refreshed after the grid was rebuilt by Sub_ClearBill, and the button
                // state is applied last.
                DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
                this.Sub_OperStatus();
            }
        }

        /// <summary>
        /// Builds a fresh BillNew from the controls. The number must not already be in use, and the
        /// bill date must map to an allowed year and period. It then inserts in Add or updates
        /// otherwise. After a successful Add, BillOld takes the HInterID found in BillNew after
        /// AddBill and the bill is reloaded, so the screen shows what was stored. Returns false on
        /// any refusal or failure.
        /// </summary>
        private bool Sub_SaveBill()
        {
            Model.ClsSc_MESBeginWorkBillSub sub = new Model.ClsSc_MESBeginWorkBillSub();
            this.BillNew = new DAL.ClsSc_MESBeginWorkBill();
            this.lblCaption.Focus();
            if (!this.Sub_AllowSave())
            {
                return false;
            }
            // Edit keeps the loaded key so that ModifyBill targets the same record. In Add the key
            // stays at its fresh value.
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Bill_false)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            int year = 0;
            int period = 0;
            string str = "";
            // The helper fills the year and period for the bill date, or on refusal fills the
            // message that is shown.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref year, ref period, ref str))
            {
                MessageBox.Show(str, "提示");
                return false;
            }
            BillNew.omodel.HYear = year;
            BillNew.omodel.HPeriod = period;
            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = this.dtpHDate.Value;
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();


            // Source-document keys, lines and quantities are converted from their box text with
            // isLong, and bill numbers go through isStrNull.
            BillNew.omodel.HICMOInterID = Pub_Class.ClsPub.isLong(txtHICMOInterID.Text);
            BillNew.omodel.HICMOBillNo = Pub_Class.ClsPub.isStrNull(txtHICMOBillNo.Text);
            BillNew.omodel.HProcPlanInterID = Pub_Class.ClsPub.isLong(txtHProcPlanInterID.Text);
            BillNew.omodel.HProcPlanEntryID = Pub_Class.ClsPub.isLong(txtHProcPlanEntryID.Text);
            BillNew.omodel.HProcPlanBillNo = Pub_Class.ClsPub.isStrNull(txtHProcPlanBillNo.Text);
            BillNew.omodel.HProcExchInterID = Pub_Class.ClsPub.isLong(txtHProcExchInterID.Text);
            BillNew.omodel.HProcExchEntryID = Pub_Class.ClsPub.isLong(txtHProcExchEntryID.Text);
            BillNew.omodel.HProcExchBillNo = Pub_Class.ClsPub.isStrNull(txtHProcExchBillNo.Text);
            // These come from Tags, not texts: the text may show a name, while the Tag holds the
            // item ID set by a lookup button or by Sub_ShowBill.
            BillNew.omodel.HMaterID = Pub_Class.ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HProcID=Pub_Class.ClsPub.isLong(txtHProcID.Tag);
            BillNew.omodel.HICMOQty = Pub_Class.ClsPub.isLong(txtHICMOQty.Text);
            BillNew.omodel.HPlanQty = Pub_Class.ClsPub.isLong(txtHPlanQty.Text);
            BillNew.omodel.HSourceID= Pub_Class.ClsPub.isLong(txtHSourceID.Tag);
            BillNew.omodel.HGroupID = Pub_Class.ClsPub.isLong(txtHGroupID.Tag);
            BillNew.omodel.HDeptID = Pub_Class.ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HEmpID = Pub_Class.ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HReportType = Pub_Class.ClsPub.isStrNull(cmbHReportType.Text);
            BillNew.omodel.HBarCode= Pub_Class.ClsPub.isStrNull(txtHBarCode.Text);
            BillNew.omodel.HBarCodeMaker= Pub_Class.ClsPub.isStrNull(txtHBarCodeMaker.Text);
            BillNew.omodel.HBeginWorkTime = dtpHBeginWorkTime.Value;
            BillNew.omodel.HBarCodeMakeDate = dtpHBarCodeMakeDate.Value;

            BillNew.omodel.HAddr = Pub_Class.ClsPub.isStrNull(txtHAddr.Text);

            // Only Add inserts. Every other status goes through ModifyBill with the ID copied
            // above.
            bool flag;
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                flag = this.BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                flag= this.BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }

            // After Add, the status goes to Browse and the bill is reloaded by its new key. After
            // Edit, only the status changes, so the screen keeps the values as typed.
            if (flag)
            {
                this.BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
                {
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    this.Sub_ShowBill();
                }
                else if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                {
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                }
                this.Sub_OperStatus();
                return true;
            }
            MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            return false;
        }

        /// <summary>
        /// The number, status and loaded key all go to IsExistBillNo. A true result blocks the save
        /// with a duplicate-number message.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (this.BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, this.BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the chosen ICMO lines into the header. For each selection whose BillType is
        /// "3710", a grid row is added and the view line matching its main and sub ID is written
        /// out by Sub_WriteInForm. With several picks, the last one's values remain. Changelock
        /// stays on for the whole fill and is released before the sums are refreshed.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet set;
            ClsCN scn = new ClsCN();
            this.oSumGrid.Changelock = true;
            this.initGrid();
            int row = -1;
            foreach (BillSelect select in oList)
            {
                row++;
                if (select.BillType == "3710")
                {
                    this.grdMain.Rows.Add();
                    // DoEvents lets the window repaint between the row add and the query and
                    // between lines.
                    Application.DoEvents();
                    // One line of h_v_Sc_ICMOBillList is selected by the main and sub ID of the
                    // pick.
                    set = scn.RunProcReturn("select * from h_v_Sc_ICMOBillList where hmainid=" + select.BillMainID + " and hsubid=" + select.BillSubID, "h_v_Cg_POOrderBillList");
                    this.Sub_WriteInForm(set.Tables[0], row);
                    Application.DoEvents();
                }
            }
            this.oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// Same pattern as FillSelectData for BillType "3715", reading h_v_Sc_ProcessPlanList and
        /// filling the process plan key, line and number.
        /// </summary>
        private void FillSelectData1(List<BillSelect> oList)
        {
            DataSet set;
            ClsCN scn = new ClsCN();
            this.oSumGrid.Changelock = true;
            this.initGrid();
            int row = -1;
            foreach (BillSelect select in oList)
            {
                row++;
                if (select.BillType == "3715")
                {
                    this.grdMain.Rows.Add();
                    Application.DoEvents();
                    set = scn.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hmainid=" + select.BillMainID + " and hsubid=" + select.BillSubID, "h_v_Cg_POOrderBillList");
                    this.Sub_WriteInForm1(set.Tables[0], row);
                    Application.DoEvents();
                }
            }
            this.oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// Same pattern for BillType "3772", reading h_v_Sc_ProcessExchangeList and filling the
        /// process exchange key, line and number.
        /// </summary>
        private void FillSelectData2(List<BillSelect> oList)
        {
            DataSet set;
            ClsCN scn = new ClsCN();
            this.oSumGrid.Changelock = true;
            this.initGrid();
            int row = -1;
            foreach (BillSelect select in oList)
            {
                row++;
                if (select.BillType == "3772")
                {
                    this.grdMain.Rows.Add();
                    Application.DoEvents();
                    set = scn.RunProcReturn("select * from h_v_Sc_ProcessExchangeList where hmainid=" + select.BillMainID + " and hsubid=" + select.BillSubID, "h_v_Cg_POOrderBillList");
                    this.Sub_WriteInForm2(set.Tables[0], row);
                    Application.DoEvents();
                }
            }
            this.oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// Acts only while grdStatus is true. It marks oSumGrid as being edited and then tests for
        /// F7, with a switch on the column, or for F6.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            if (this.grdStatus)
            {
                this.oSumGrid.EditStatus = true;
                if (sKeyCode == (int)Keys.F7)
                {
                    switch (sCol)
                    {
                        case HSnoCol:
                            break;
                    }
                }
                else if (sKeyCode == (int)Keys.F6)
                {
                }
            }
        }

        /// <summary>
        /// Copies hmainid and the bill-number column from row 0 of the query result into the ICMO
        /// key and number boxes.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            this.txtHICMOInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            this.txtHICMOBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }

        /// <summary>
        /// Copies main ID, sub ID and bill number from row 0 into the process plan boxes.
        /// </summary>
        private void Sub_WriteInForm1(DataTable oTable, int i)
        {
            this.txtHProcPlanInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            this.txtHProcPlanEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            this.txtHProcPlanBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }

        /// <summary>
        /// Copies main ID, sub ID and bill number from row 0 into the process exchange boxes.
        /// </summary>
        private void Sub_WriteInForm2(DataTable oTable, int i)
        {
            this.txtHProcExchInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            this.txtHProcExchEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            this.txtHProcExchBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }

        /// <summary>
        /// On every close the status is set to Add and grdMain's column layout is saved under this
        /// form's Name.
        /// </summary>
        private void Sc_MESBeginWorkBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// Runs once, because the timer disables itself first. It then shows the bill BillOld
        /// points at when BillStatus is Browse, or starts a new bill for any other status, and
        /// refreshes the sums.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.Sub_ControlLocation();
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// Opens the template picker for ModName. Only when the user confirms with OK is a report
        /// built from the chosen template and previewed.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp tmp = new BLL.Gy_OpenTmp();
            tmp.sBillName = this.ModName;
            tmp.sBillModel = this.ModCaption;
            tmp.ShowDialog();
            if (tmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                this.Sub_SetReport(tmp.sOpenTmp);
                this.Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// Copies five header values from the controls into named report fields as strings. The
        /// date is converted with DateTime.ToString in the current culture.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            this.Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            this.Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            this.Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            this.Report.FieldByName("业务员").AsString = this.txtHICMOInterID.Text;
            this.Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new GridppReport();
            // Templates are .grf files in the PrintTmp folder under the app path, named after the
            // picked template.
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // The printed detail rows come from grdMain through grdPrint, and HRemarkCol is
            // passed on as the column argument.
            BLL.Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, HRemarkCol);
        }

        /// <summary>
        /// Opens the material picker. On a pick, both the text and the Tag get the item ID. When
        /// nothing is picked, both are reset, the Tag to "0", so a save stores 0.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Material_View view = new DAL.ClsGy_Material_View();
            if (view.RefreshView())
            {
                this.txtHMaterID.Text = view.oModel.HItemID.ToString();
                this.txtHMaterID.Tag = view.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHMaterID.Text = "";
                this.txtHMaterID.Tag = "0";
            }
        }

        /// <summary>
        /// Keeps the Tag in step with the text. Once the box is emptied its ID becomes "0", so
        /// clearing a lookup by hand removes the reference when the bill is saved. The department,
        /// process, group, source and employee boxes follow the same rule.
        /// </summary>
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHMaterID.Text.Trim() == "")
            {
                this.txtHMaterID.Tag = "0";
            }
        }

        /// <summary>
        /// Same picker pattern as material, except that the text shows the department name while
        /// the Tag keeps the ID.
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Department_View view = new DAL.ClsGy_Department_View();
            if (view.RefreshView())
            {
                this.txtHDeptID.Text = view.oModel.HName;
                this.txtHDeptID.Tag = view.oModel.HItemID.ToString();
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

        /// <summary>
        /// The process, group, source and employee lookups follow the department pattern: the name
        /// as text, the ID as Tag, and both reset when nothing is picked.
        /// </summary>
        private void cmdHProcID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Process_View view = new DAL.ClsGy_Process_View();
            if (view.RefreshView())
            {
                this.txtHProcID.Text = view.oModel.HName;
                this.txtHProcID.Tag = view.oModel.HItemID.ToString();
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
            DAL.ClsGy_Group_View view = new DAL.ClsGy_Group_View();
            if (view.RefreshView())
            {
                this.txtHGroupID.Text = view.oModel.HName;
                this.txtHGroupID.Tag = view.oModel.HItemID.ToString();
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
            DAL.ClsGy_Source_View view = new DAL.ClsGy_Source_View();
            if (view.RefreshView())
            {
                this.txtHSourceID.Text = view.oModel.HName;
                this.txtHSourceID.Tag = view.oModel.HItemID.ToString();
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
            DAL.ClsGy_Employee_View view = new DAL.ClsGy_Employee_View();
            if (view.RefreshView())
            {
                this.txtHEmpID.Text = view.oModel.HName;
                this.txtHEmpID.Tag = view.oModel.HItemID.ToString();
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

        /// <summary>
        /// Opens the process plan selector with a tag of three spaces. When it returns true, the
        /// picked lines are written to the header through FillSelectData1.
        /// </summary>
        private void cmdHProcPlanBillNo_Click(object sender, EventArgs e)
        {
            DAL.Cls_S_Sc_ProcessPlan plan = new DAL.Cls_S_Sc_ProcessPlan();
            string tag = "   ";
            if (plan.Refresh(tag))
            {
                this.FillSelectData1(plan.oBillSelectColl);
            }
        }

        /// <summary>
        /// Process exchange selector. Its picks go through FillSelectData2.
        /// </summary>
        private void cmdHProcExchBillNo_Click(object sender, EventArgs e)
        {
            DAL.Cls_S_Sc_ProcessExchange exchange = new DAL.Cls_S_Sc_ProcessExchange();
            string tag = "   ";
            if (exchange.Refresh(tag))
            {
                this.FillSelectData2(exchange.oBillSelectColl);
            }
        }

        /// <summary>
        /// ICMO selector. Its picks go through FillSelectData.
        /// </summary>
        private void cmdHICMOBillNo_Click(object sender, EventArgs e)
        {
            DAL.Cls_S_Sc_ICMOList list = new DAL.Cls_S_Sc_ICMOList();
            string tag = "   ";
            if (list.Refresh(tag))
            {
                this.FillSelectData(list.oBillSelectColl);
            }
        }

        /// <summary>
        /// Pressing Enter in the barcode box records the current user as the scanner. The barcode
        /// text is left as typed.
        /// </summary>
        private void txtHBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtHBarCodeMaker.Text = Pub_Class.ClsPub.CurUserName;
            }
        }
    }
}
