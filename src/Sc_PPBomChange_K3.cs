/*
 * Provides an editing form for the bill type named by ModCaption. Each bill has a header with a
 * bill number and a date, plus detail lines in grdMain; each line ties a production task and its
 * product to one material entry with its quantities, warehouse, process and flags. Toolbar clicks
 * go to the Sub_ methods. These call BillOld (the bill on screen) or BillNew (the bill being
 * saved) to load, navigate, save, delete, audit, close and cancel, and then call Sub_OperStatus to
 * re-enable buttons from BillStatus and the footer labels. Lines enter the grid from a pick list,
 * through FillSelectData or FillSelectData2 and then Sub_WriteInForm, or from F7 lookups in
 * Sub_GridKey. Sub_SaveBill reads the cells back by the column constants. Load wires oSumGrid to
 * both grids, and the one-shot timer then shows a bill or starts a new one.
 */
using BLL;
using DAL;
using DBUtility;
using grproLib;
using Model;
using Pub_Class;
using SQLHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace WorkM
{
	public partial class Sc_PPBomChange_K3 : Form
	{
		/// <summary>
		/// Passed as sBillName to the print-template picker in yl_Click.
		/// </summary>
		public string ModName = "1002502";

		/// <summary>
		/// Becomes the window title and the caption label in Load, and is passed as sBillModel to
		/// the template picker.
		/// </summary>
		public string ModCaption = "生产投料变更单";

		/// <summary>
		/// Rebuilt at each save and filled from the form. It also supplies BillType for new bill
		/// numbers and runs the duplicate bill-number check.
		/// </summary>
		public ClsSc_PPBomChange_K3 BillNew = new ClsSc_PPBomChange_K3();

		/// <summary>
		/// Holds the bill on screen. Show, edit, delete and every status action use
		/// BillOld.omodel.HInterID. Sub_First, Sub_Last and Sub_AddBill replace it with a fresh
		/// instance, whose HInterID of 0 the delete path tests to tell that navigation found no
		/// bill.
		/// </summary>
		public ClsSc_PPBomChange_K3 BillOld = new ClsSc_PPBomChange_K3();

		/// <summary>
		/// Set to true after a save or a status action. This form never reads it; it is public, so
		/// a caller can read it after the form closes.
		/// </summary>
		public bool BillChange;

		/// <summary>
		/// Drives Sub_OperStatus: Browse locks the header and grid, while Add and Edit unlock them.
		/// The first timer tick also uses it to choose between showing BillOld and starting a new
		/// bill.
		/// </summary>
		public ClsPub.Enum_BillStatus BillStatus;

		/// <summary>
		/// Links grdMain to the totals strip grdSum, as wired in Load. It also carries the grid
		/// edit state that the helpers share: EditStatus, Changelock, OldCell and the row-number
		/// column NoCol.
		/// </summary>
		private ClsGridViewSum oSumGrid = new ClsGridViewSum();

		/// <summary>
		/// One calendar dialog reused for every F7 press on the send-date column; its sDate is
		/// preset from the cell before each showing.
		/// </summary>
		private FrmMonthCalendar oSelectDate = new FrmMonthCalendar();

		public long KeyID;

		/// <summary>
		/// True only in Add and Edit, as set by Sub_OperStatus. Sub_GridKey and grdMain_CellLeave
		/// do nothing while it is false, and it is also passed to the edit-permission check in
		/// grdMain_CellBeginEdit.
		/// </summary>
		public bool grdStatus = false;

		/// <summary>
		/// Each H...Col constant is a zero-based column index in grdMain, 58 columns in all
		/// (0..57), matching ColumnCount in initGrid.
		/// </summary>
		public const short HTagCol = 0;

		/// <summary>
		/// The row-number column; Load hands it to oSumGrid.NoCol.
		/// </summary>
		public const short HSnoCol = 1;

		public const short HICMOInterIDCol = 2;

		public const short HICMOInterBNCol = 3;

		/// <summary>
		/// Columns 4 to 10 describe the task's product and its production quantity. Sub_WriteInForm
		/// fills them from the source view, and Sub_ShowBill fills them from the saved detail,
		/// looking up names by ID.
		/// </summary>
		public const short HProductItemIDCol = 4;

		public const short HProductNumberCol = 5;

		public const short HProductNameCol = 6;

		public const short HProductModelCol = 7;

		public const short HProductUnitIDCol = 8;

		public const short HProductUnitNameCol = 9;

		public const short HAuxQtyCol = 10;

		/// <summary>
		/// Columns 11 to 14 identify the source line: its bill number, the main and entry IDs taken
		/// from hmainid and hsubid, and the change flag.
		/// </summary>
		public const short HPPBomBillNoCol = 11;

		public const short HPPBomInterIDCol = 12;

		public const short HPPBomEntryIDCol = 13;

		public const short HChangeFlagCol = 14;

		/// <summary>
		/// Columns 15 to 23 describe the material and its unit. The ID columns are hidden in
		/// initGrid, while the number and name columns stay visible.
		/// </summary>
		public const short HMaterIDCol = 15;

		public const short HMaterNumberCol = 16;

		public const short HMaterNameCol = 17;

		public const short HMaterModelCol = 18;

		public const short HMaterielTypeCol = 19;

		/// <summary>
		/// Per-unit usage. RowCount multiplies it by HAuxQtyCol after every cell edit.
		/// </summary>
		public const short HQtyScrapCol = 20;

		public const short HUnitIDCol = 21;

		public const short HUnitNumberCol = 22;

		public const short HUnitNameCol = 23;

		public const short HBOMInPutAuxQTYCol = 24;

		public const short HScrapCol = 25;

		public const short HAuxQtyLossCol = 26;

		public const short HRealScrapCol = 27;

		public const short HAuxQtyPickCol = 28;

		public const short HAuxQtyMustCol = 29;

		public const short HAuxStockQtyCol = 30;

		public const short HDisCardAuxQtyCol = 31;

		/// <summary>
		/// Holds a date. F7 in this column opens oSelectDate, and the chosen day is written back as
		/// a short date string.
		/// </summary>
		public const short HSendItemDateCol = 32;

		/// <summary>
		/// Columns 33 to 35 are the warehouse ID, number and name, filled by Sub_WriteInForm,
		/// Sub_ShowBill and the F7 warehouse lookup. Columns 36 to 38 are the bin ID, number and
		/// name.
		/// </summary>
		public const short HStockIDCol = 33;

		public const short HStockNumberCol = 34;

		public const short HStockNameCol = 35;

		public const short HSPIDCol = 36;

		public const short HSPNumberCol = 37;

		public const short HSPNameCol = 38;

		public const short HBatchNoCol = 39;

		public const short HBackFlushCol = 40;

		/// <summary>
		/// Process columns. Sub_ShowBill fills number and name by looking up FOPerID through
		/// ClsK3_Process_View.
		/// </summary>
		public const short HOPerIDCol = 41;

		public const short HOPerNumberCol = 42;

		public const short HOPerNameCol = 43;

		public const short HMachinePosCol = 44;

		public const short HMachinePosNumberCol = 45;

		public const short HMachinePosNameCol = 46;

		/// <summary>
		/// Columns 47 to 57 carry flags and extra fields; Sub_ShowBill writes them from the saved
		/// detail, mostly as strings.
		/// </summary>
		public const short HISForBidenCol = 47;

		public const short HISPrimaryCol = 48;

		public const short HUseStatusCol = 49;

		public const short HNoteCol = 50;

		public const short HAuxQtySupplyCol = 51;

		public const short HOperSNCol = 52;

		public const short HBomInterIDCol = 53;

		public const short HIsREPITEMCol = 54;

		public const short HPositionNoCol = 55;

		public const short HItemSizeCol = 56;

		public const short HItemSuiteCol = 57;

		/// <summary>
		/// Owns timer1, so Dispose releases the timer along with the form.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Each button field below is wired in InitializeComponent to the handler that carries its
		/// name plus _Click. Sub_OperStatus alone decides which buttons are enabled.
		/// </summary>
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

		/// <summary>
		/// The current bill number. Sub_Prev and Sub_Next use it as the navigation anchor and
		/// Sub_AllowSave checks it for duplicates. It is enabled only while adding or copying.
		/// </summary>
		private TextBox txtHBillNo;

		/// <summary>
		/// Hidden field whose Tag holds the department ID. It is reset to "0" when the text
		/// empties, and cmdSourceBillNo_Click uses it as the HDeptID filter.
		/// </summary>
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

		/// <summary>
		/// Enabled from construction. It switches itself off on its first tick, so its handler runs
		/// once.
		/// </summary>
		private Timer timer1;

		private ToolStripButton AddRow;

		private ToolStripButton DelRow;

		private ToolStripSeparator toolStripSeparator8;

		private DateTimePicker dtpHDate;

		private Label label9;

		private GroupBox gbUp;

		private Label label10;

		private ComboBox cmbSourceBillType;

		/// <summary>
		/// Hidden header material field: Text holds the number and Tag the ID. Its text is printed
		/// as the report field 业务员.
		/// </summary>
		private TextBox txtHMaterID;

		private Label label16;

		private Button cmdSourceBillNo;

		private TextBox textBox2;

		private Label label14;

		private ToolStripButton fz;

		private ToolStripSeparator toolStripSeparator9;

		private ToolStripButton tc;

		private TextBox txtHOrderBillNo;

		private Label label22;

		/// <summary>
		/// Hidden. Its text goes to the report field 表头备注.
		/// </summary>
		private TextBox txtHAuxQty;

		private Label label20;

		private ToolStripSeparator toolStripSeparator12;

		private ToolStripButton mrlk;

		private ToolStripSeparator toolStripSeparator11;

		private ToolStripButton bclk;

		private ToolStripSeparator toolStripSeparator10;

		/// <summary>
		/// Shows a stamp image for the checked, closed or cancelled state, loaded by
		/// Sub_OperStatus.
		/// </summary>
		private PictureBox pic1;

		private Label label5;

		private TextBox txtHUnitID;

		private Button cmdHUnitID;

		private Button cmdHDeptID;

		private Button cmdHMaterID;

		private Panel panel1;

		private Panel panel3;

		/// <summary>
		/// Holds one detail line per row, addressed by the H...Col constants. initGrid resets it to
		/// 20 rows and 58 columns.
		/// </summary>
		private DataGridView grdMain;

		/// <summary>
		/// Strip under grdMain that oSumGrid keeps aligned. SetSumGrid is called again after
		/// scrolling, width changes and edits.
		/// </summary>
		private DataGridView grdSum;

		/// <summary>
		/// Hidden grid used only to stage rows when the report fetches records.
		/// </summary>
		private DataGridView grdPrint;

		private TextBox txtHMaterModel;

		private Label label3;

		private TextBox txtHMaterName;

		private Label label1;

		private TextBox txtHICMOInterID;

		private Label label6;

		/// <summary>
		/// The text editor of the cell being edited, kept while its KeyDown is hooked and released
		/// at CellEndEdit.
		/// </summary>
		private DataGridViewTextBoxEditingControl EditingControl;

		/// <summary>
		/// Created anew for each preview in Sub_SetReport.
		/// </summary>
		private GridppReport Report;

		/// <summary>
		/// Only builds the controls. Data appears later: Load sets up the grids and the first timer
		/// tick shows or starts a bill.
		/// </summary>
		public Sc_PPBomChange_K3()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Releases components, which includes timer1, before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It builds the toolbar, the gbUp header group (where only the bill
		/// number and date are visible and the other fields are hidden), the panel2 audit footer,
		/// the three grids, and the event wiring that the rest of the form depends on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Sc_PPBomChange_K3));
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
			this.label2 = new Label();
			this.txtHBillNo = new TextBox();
			this.txtHDeptID = new TextBox();
			this.label4 = new Label();
			this.P1 = new Panel();
			this.pic1 = new PictureBox();
			this.gbUp = new GroupBox();
			this.txtHICMOInterID = new TextBox();
			this.label6 = new Label();
			this.txtHMaterModel = new TextBox();
			this.label3 = new Label();
			this.txtHMaterName = new TextBox();
			this.label1 = new Label();
			this.cmdHMaterID = new Button();
			this.cmdHUnitID = new Button();
			this.cmdHDeptID = new Button();
			this.label5 = new Label();
			this.txtHUnitID = new TextBox();
			this.txtHOrderBillNo = new TextBox();
			this.label22 = new Label();
			this.txtHAuxQty = new TextBox();
			this.label20 = new Label();
			this.txtHMaterID = new TextBox();
			this.label16 = new Label();
			this.cmdSourceBillNo = new Button();
			this.textBox2 = new TextBox();
			this.label14 = new Label();
			this.cmbSourceBillType = new ComboBox();
			this.label10 = new Label();
			this.dtpHDate = new DateTimePicker();
			this.label9 = new Label();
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
			((ISupportInitialize)this.pic1).BeginInit();
			this.gbUp.SuspendLayout();
			this.panel2.SuspendLayout();
			((ISupportInitialize)this.grdMain).BeginInit();
			((ISupportInitialize)this.grdSum).BeginInit();
			((ISupportInitialize)this.grdPrint).BeginInit();
			base.SuspendLayout();
			this.Tool.AutoSize = false;
			this.Tool.BackgroundImage = (Image)resources.GetObject("Tool.BackgroundImage");
			this.Tool.BackgroundImageLayout = ImageLayout.Stretch;
			this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
			this.Tool.Items.AddRange(new ToolStripItem[]
			{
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
				this.toolStripSeparator10
			});
			this.Tool.Location = new System.Drawing.Point(0, 0);
			this.Tool.Name = "Tool";
			this.Tool.Padding = new Padding(0);
			this.Tool.Size = new System.Drawing.Size(1017, 50);
			this.Tool.Stretch = true;
			this.Tool.TabIndex = 17;
			this.Tool.Text = "toolStrip1";
			this.yl.AutoSize = false;
			this.yl.Image = (Image)resources.GetObject("yl.Image");
			this.yl.ImageAlign = ContentAlignment.BottomCenter;
			this.yl.ImageScaling = ToolStripItemImageScaling.None;
			this.yl.ImageTransparentColor = Color.Magenta;
			this.yl.Name = "yl";
			this.yl.Size = new System.Drawing.Size(35, 47);
			this.yl.Text = "预览";
			this.yl.TextAlign = ContentAlignment.BottomCenter;
			this.yl.TextImageRelation = TextImageRelation.ImageAboveText;
			this.yl.Click += new EventHandler(this.yl_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
			this.xz.AutoSize = false;
			this.xz.Image = (Image)resources.GetObject("xz.Image");
			this.xz.ImageAlign = ContentAlignment.BottomCenter;
			this.xz.ImageScaling = ToolStripItemImageScaling.None;
			this.xz.ImageTransparentColor = Color.White;
			this.xz.Name = "xz";
			this.xz.Size = new System.Drawing.Size(35, 47);
			this.xz.Text = "新增";
			this.xz.TextAlign = ContentAlignment.BottomCenter;
			this.xz.TextImageRelation = TextImageRelation.ImageAboveText;
			this.xz.Click += new EventHandler(this.xz_Click);
			this.xg.AutoSize = false;
			this.xg.Image = (Image)resources.GetObject("xg.Image");
			this.xg.ImageAlign = ContentAlignment.BottomCenter;
			this.xg.ImageScaling = ToolStripItemImageScaling.None;
			this.xg.ImageTransparentColor = Color.Magenta;
			this.xg.Name = "xg";
			this.xg.Size = new System.Drawing.Size(35, 47);
			this.xg.Text = "修改";
			this.xg.TextAlign = ContentAlignment.BottomCenter;
			this.xg.TextImageRelation = TextImageRelation.ImageAboveText;
			this.xg.Click += new EventHandler(this.xg_Click);
			this.sc.AutoSize = false;
			this.sc.Image = (Image)resources.GetObject("sc.Image");
			this.sc.ImageAlign = ContentAlignment.BottomCenter;
			this.sc.ImageScaling = ToolStripItemImageScaling.None;
			this.sc.ImageTransparentColor = Color.Magenta;
			this.sc.Name = "sc";
			this.sc.Size = new System.Drawing.Size(35, 47);
			this.sc.Text = "删除";
			this.sc.TextAlign = ContentAlignment.BottomCenter;
			this.sc.TextImageRelation = TextImageRelation.ImageAboveText;
			this.sc.Click += new EventHandler(this.sc_Click);
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
			this.AddRow.AutoSize = false;
			this.AddRow.Image = (Image)resources.GetObject("AddRow.Image");
			this.AddRow.ImageAlign = ContentAlignment.BottomCenter;
			this.AddRow.ImageScaling = ToolStripItemImageScaling.None;
			this.AddRow.ImageTransparentColor = Color.Magenta;
			this.AddRow.Name = "AddRow";
			this.AddRow.Size = new System.Drawing.Size(35, 47);
			this.AddRow.Text = "增行";
			this.AddRow.TextAlign = ContentAlignment.BottomCenter;
			this.AddRow.TextImageRelation = TextImageRelation.ImageAboveText;
			this.AddRow.Click += new EventHandler(this.AddRow_Click);
			this.DelRow.AutoSize = false;
			this.DelRow.Image = (Image)resources.GetObject("DelRow.Image");
			this.DelRow.ImageAlign = ContentAlignment.BottomCenter;
			this.DelRow.ImageScaling = ToolStripItemImageScaling.None;
			this.DelRow.ImageTransparentColor = Color.Magenta;
			this.DelRow.Name = "DelRow";
			this.DelRow.Size = new System.Drawing.Size(35, 47);
			this.DelRow.Text = "删行";
			this.DelRow.TextAlign = ContentAlignment.BottomCenter;
			this.DelRow.TextImageRelation = TextImageRelation.ImageAboveText;
			this.DelRow.Click += new EventHandler(this.DelRow_Click);
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
			this.bc.AutoSize = false;
			this.bc.Image = (Image)resources.GetObject("bc.Image");
			this.bc.ImageAlign = ContentAlignment.BottomCenter;
			this.bc.ImageScaling = ToolStripItemImageScaling.None;
			this.bc.ImageTransparentColor = Color.Magenta;
			this.bc.Name = "bc";
			this.bc.Size = new System.Drawing.Size(35, 47);
			this.bc.Text = "保存";
			this.bc.TextAlign = ContentAlignment.BottomCenter;
			this.bc.TextImageRelation = TextImageRelation.ImageAboveText;
			this.bc.Click += new EventHandler(this.bc_Click);
			this.fq.AutoSize = false;
			this.fq.Image = (Image)resources.GetObject("fq.Image");
			this.fq.ImageAlign = ContentAlignment.BottomCenter;
			this.fq.ImageScaling = ToolStripItemImageScaling.None;
			this.fq.ImageTransparentColor = Color.Magenta;
			this.fq.Name = "fq";
			this.fq.Size = new System.Drawing.Size(35, 47);
			this.fq.Text = "放弃";
			this.fq.TextAlign = ContentAlignment.BottomCenter;
			this.fq.TextImageRelation = TextImageRelation.ImageAboveText;
			this.fq.Click += new EventHandler(this.fq_Click);
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
			this.sh.AutoSize = false;
			this.sh.Image = (Image)resources.GetObject("sh.Image");
			this.sh.ImageAlign = ContentAlignment.BottomCenter;
			this.sh.ImageScaling = ToolStripItemImageScaling.None;
			this.sh.ImageTransparentColor = Color.Magenta;
			this.sh.Name = "sh";
			this.sh.Size = new System.Drawing.Size(35, 47);
			this.sh.Text = "审核";
			this.sh.TextAlign = ContentAlignment.BottomCenter;
			this.sh.TextImageRelation = TextImageRelation.ImageAboveText;
			this.sh.Click += new EventHandler(this.sh_Click);
			this.qsh.AutoSize = false;
			this.qsh.Image = (Image)resources.GetObject("qsh.Image");
			this.qsh.ImageAlign = ContentAlignment.BottomCenter;
			this.qsh.ImageScaling = ToolStripItemImageScaling.None;
			this.qsh.ImageTransparentColor = Color.Magenta;
			this.qsh.Name = "qsh";
			this.qsh.Size = new System.Drawing.Size(35, 47);
			this.qsh.Text = "反审";
			this.qsh.TextAlign = ContentAlignment.BottomCenter;
			this.qsh.TextImageRelation = TextImageRelation.ImageAboveText;
			this.qsh.Click += new EventHandler(this.qsh_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
			this.gb.AutoSize = false;
			this.gb.Image = (Image)resources.GetObject("gb.Image");
			this.gb.ImageAlign = ContentAlignment.BottomCenter;
			this.gb.ImageScaling = ToolStripItemImageScaling.None;
			this.gb.ImageTransparentColor = Color.White;
			this.gb.Name = "gb";
			this.gb.Size = new System.Drawing.Size(35, 47);
			this.gb.Text = "变更";
			this.gb.TextAlign = ContentAlignment.BottomCenter;
			this.gb.TextImageRelation = TextImageRelation.ImageAboveText;
			this.gb.Click += new EventHandler(this.gb_Click);
			this.hf.AutoSize = false;
			this.hf.Image = (Image)resources.GetObject("hf.Image");
			this.hf.ImageAlign = ContentAlignment.BottomCenter;
			this.hf.ImageScaling = ToolStripItemImageScaling.None;
			this.hf.ImageTransparentColor = Color.White;
			this.hf.Name = "hf";
			this.hf.Size = new System.Drawing.Size(35, 47);
			this.hf.Text = "恢复";
			this.hf.TextAlign = ContentAlignment.BottomCenter;
			this.hf.TextImageRelation = TextImageRelation.ImageAboveText;
			this.hf.Click += new EventHandler(this.hf_Click);
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
			this.zf.AutoSize = false;
			this.zf.Image = (Image)resources.GetObject("zf.Image");
			this.zf.ImageAlign = ContentAlignment.BottomCenter;
			this.zf.ImageScaling = ToolStripItemImageScaling.None;
			this.zf.ImageTransparentColor = Color.Magenta;
			this.zf.Name = "zf";
			this.zf.Size = new System.Drawing.Size(35, 47);
			this.zf.Text = "作废";
			this.zf.TextAlign = ContentAlignment.BottomCenter;
			this.zf.TextImageRelation = TextImageRelation.ImageAboveText;
			this.zf.Click += new EventHandler(this.zf_Click);
			this.zc.AutoSize = false;
			this.zc.Image = (Image)resources.GetObject("zc.Image");
			this.zc.ImageAlign = ContentAlignment.BottomCenter;
			this.zc.ImageScaling = ToolStripItemImageScaling.None;
			this.zc.ImageTransparentColor = Color.Magenta;
			this.zc.Name = "zc";
			this.zc.Size = new System.Drawing.Size(35, 47);
			this.zc.Text = "正常";
			this.zc.TextAlign = ContentAlignment.BottomCenter;
			this.zc.TextImageRelation = TextImageRelation.ImageAboveText;
			this.zc.Click += new EventHandler(this.zc_Click);
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
			this.sz.AutoSize = false;
			this.sz.Image = (Image)resources.GetObject("sz.Image");
			this.sz.ImageAlign = ContentAlignment.BottomCenter;
			this.sz.ImageScaling = ToolStripItemImageScaling.None;
			this.sz.ImageTransparentColor = Color.White;
			this.sz.Name = "sz";
			this.sz.Size = new System.Drawing.Size(35, 47);
			this.sz.Text = "首张";
			this.sz.TextAlign = ContentAlignment.BottomCenter;
			this.sz.TextImageRelation = TextImageRelation.ImageAboveText;
			this.sz.Click += new EventHandler(this.sz_Click);
			this.syz.AutoSize = false;
			this.syz.Image = (Image)resources.GetObject("syz.Image");
			this.syz.ImageAlign = ContentAlignment.BottomCenter;
			this.syz.ImageScaling = ToolStripItemImageScaling.None;
			this.syz.ImageTransparentColor = Color.White;
			this.syz.Name = "syz";
			this.syz.Size = new System.Drawing.Size(35, 47);
			this.syz.Text = "上张";
			this.syz.TextAlign = ContentAlignment.BottomCenter;
			this.syz.TextImageRelation = TextImageRelation.ImageAboveText;
			this.syz.Click += new EventHandler(this.syz_Click);
			this.xyz.AutoSize = false;
			this.xyz.Image = (Image)resources.GetObject("xyz.Image");
			this.xyz.ImageAlign = ContentAlignment.BottomCenter;
			this.xyz.ImageScaling = ToolStripItemImageScaling.None;
			this.xyz.ImageTransparentColor = Color.White;
			this.xyz.Name = "xyz";
			this.xyz.Size = new System.Drawing.Size(35, 47);
			this.xyz.Text = "下张";
			this.xyz.TextAlign = ContentAlignment.BottomCenter;
			this.xyz.TextImageRelation = TextImageRelation.ImageAboveText;
			this.xyz.Click += new EventHandler(this.xyz_Click);
			this.mz.AutoSize = false;
			this.mz.Image = (Image)resources.GetObject("mz.Image");
			this.mz.ImageAlign = ContentAlignment.BottomCenter;
			this.mz.ImageScaling = ToolStripItemImageScaling.None;
			this.mz.ImageTransparentColor = Color.White;
			this.mz.Name = "mz";
			this.mz.Size = new System.Drawing.Size(35, 47);
			this.mz.Text = "末张";
			this.mz.TextAlign = ContentAlignment.BottomCenter;
			this.mz.TextImageRelation = TextImageRelation.ImageAboveText;
			this.mz.Click += new EventHandler(this.mz_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
			this.fz.AutoSize = false;
			this.fz.Image = (Image)resources.GetObject("fz.Image");
			this.fz.ImageAlign = ContentAlignment.BottomCenter;
			this.fz.ImageScaling = ToolStripItemImageScaling.None;
			this.fz.ImageTransparentColor = Color.White;
			this.fz.Name = "fz";
			this.fz.Size = new System.Drawing.Size(35, 47);
			this.fz.Text = "复制";
			this.fz.TextAlign = ContentAlignment.BottomCenter;
			this.fz.TextImageRelation = TextImageRelation.ImageAboveText;
			this.fz.Click += new EventHandler(this.fz_Click);
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
			this.tc.AutoSize = false;
			this.tc.Image = (Image)resources.GetObject("tc.Image");
			this.tc.ImageAlign = ContentAlignment.BottomCenter;
			this.tc.ImageScaling = ToolStripItemImageScaling.None;
			this.tc.ImageTransparentColor = Color.White;
			this.tc.Name = "tc";
			this.tc.Size = new System.Drawing.Size(35, 47);
			this.tc.Text = "退出";
			this.tc.TextAlign = ContentAlignment.BottomCenter;
			this.tc.TextImageRelation = TextImageRelation.ImageAboveText;
			this.tc.Click += new EventHandler(this.tc_Click);
			this.toolStripSeparator12.Alignment = ToolStripItemAlignment.Right;
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(6, 50);
			this.mrlk.Alignment = ToolStripItemAlignment.Right;
			this.mrlk.Image = (Image)resources.GetObject("mrlk.Image");
			this.mrlk.ImageAlign = ContentAlignment.BottomCenter;
			this.mrlk.ImageScaling = ToolStripItemImageScaling.None;
			this.mrlk.ImageTransparentColor = Color.White;
			this.mrlk.Name = "mrlk";
			this.mrlk.Size = new System.Drawing.Size(60, 47);
			this.mrlk.Text = "默认列宽";
			this.mrlk.TextAlign = ContentAlignment.BottomCenter;
			this.mrlk.TextImageRelation = TextImageRelation.ImageAboveText;
			this.mrlk.Click += new EventHandler(this.mrlk_Click);
			this.toolStripSeparator11.Alignment = ToolStripItemAlignment.Right;
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(6, 50);
			this.bclk.Alignment = ToolStripItemAlignment.Right;
			this.bclk.Image = (Image)resources.GetObject("bclk.Image");
			this.bclk.ImageAlign = ContentAlignment.BottomCenter;
			this.bclk.ImageScaling = ToolStripItemImageScaling.None;
			this.bclk.ImageTransparentColor = Color.White;
			this.bclk.Name = "bclk";
			this.bclk.Size = new System.Drawing.Size(60, 47);
			this.bclk.Text = "保存列宽";
			this.bclk.TextAlign = ContentAlignment.BottomCenter;
			this.bclk.TextImageRelation = TextImageRelation.ImageAboveText;
			this.bclk.Click += new EventHandler(this.bclk_Click);
			this.toolStripSeparator10.Alignment = ToolStripItemAlignment.Right;
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
			this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lblCaption.Location = new System.Drawing.Point(501, 12);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(206, 24);
			this.lblCaption.TabIndex = 18;
			this.lblCaption.Text = "单据编辑";
			this.label2.AutoSize = true;
			this.label2.ForeColor = Color.Black;
			this.label2.Location = new System.Drawing.Point(18, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 19;
			this.label2.Text = "单 据 号";
			this.txtHBillNo.BackColor = Color.Beige;
			this.txtHBillNo.ImeMode = ImeMode.NoControl;
			this.txtHBillNo.Location = new System.Drawing.Point(91, 21);
			this.txtHBillNo.Name = "txtHBillNo";
			this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
			this.txtHBillNo.TabIndex = 20;
			this.txtHDeptID.BackColor = Color.Beige;
			this.txtHDeptID.ImeMode = ImeMode.NoControl;
			this.txtHDeptID.Location = new System.Drawing.Point(667, 81);
			this.txtHDeptID.Name = "txtHDeptID";
			this.txtHDeptID.Size = new System.Drawing.Size(166, 21);
			this.txtHDeptID.TabIndex = 24;
			this.txtHDeptID.Tag = "0";
			this.txtHDeptID.Visible = false;
			this.txtHDeptID.TextChanged += new EventHandler(this.txtHDeptID_TextChanged);
			this.label4.AutoSize = true;
			this.label4.ForeColor = Color.Black;
			this.label4.Location = new System.Drawing.Point(593, 84);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 23;
			this.label4.Text = "生产车间";
			this.label4.Visible = false;
			this.P1.BackColor = Color.Lavender;
			this.P1.Controls.Add(this.pic1);
			this.P1.Controls.Add(this.lblCaption);
			this.P1.Controls.Add(this.gbUp);
			this.P1.Dock = DockStyle.Top;
			this.P1.Location = new System.Drawing.Point(41, 50);
			this.P1.Name = "P1";
			this.P1.Size = new System.Drawing.Size(937, 96);
			this.P1.TabIndex = 31;
			this.pic1.Location = new System.Drawing.Point(313, 3);
			this.pic1.Name = "pic1";
			this.pic1.Size = new System.Drawing.Size(78, 41);
			this.pic1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pic1.TabIndex = 36;
			this.pic1.TabStop = false;
			this.pic1.Visible = false;
			this.gbUp.BackColor = Color.Transparent;
			this.gbUp.Controls.Add(this.txtHICMOInterID);
			this.gbUp.Controls.Add(this.label6);
			this.gbUp.Controls.Add(this.txtHMaterModel);
			this.gbUp.Controls.Add(this.label3);
			this.gbUp.Controls.Add(this.txtHMaterName);
			this.gbUp.Controls.Add(this.label1);
			this.gbUp.Controls.Add(this.cmdHMaterID);
			this.gbUp.Controls.Add(this.cmdHUnitID);
			this.gbUp.Controls.Add(this.cmdHDeptID);
			this.gbUp.Controls.Add(this.label5);
			this.gbUp.Controls.Add(this.txtHUnitID);
			this.gbUp.Controls.Add(this.txtHOrderBillNo);
			this.gbUp.Controls.Add(this.label22);
			this.gbUp.Controls.Add(this.txtHAuxQty);
			this.gbUp.Controls.Add(this.label20);
			this.gbUp.Controls.Add(this.txtHMaterID);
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
			this.gbUp.Location = new System.Drawing.Point(14, 39);
			this.gbUp.Name = "gbUp";
			this.gbUp.Size = new System.Drawing.Size(892, 47);
			this.gbUp.TabIndex = 33;
			this.gbUp.TabStop = false;
			this.txtHICMOInterID.ImeMode = ImeMode.NoControl;
			this.txtHICMOInterID.Location = new System.Drawing.Point(108, 81);
			this.txtHICMOInterID.Name = "txtHICMOInterID";
			this.txtHICMOInterID.Size = new System.Drawing.Size(170, 21);
			this.txtHICMOInterID.TabIndex = 85;
			this.txtHICMOInterID.Visible = false;
			this.label6.AutoSize = true;
			this.label6.ForeColor = Color.Black;
			this.label6.Location = new System.Drawing.Point(16, 84);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(95, 12);
			this.label6.TabIndex = 84;
			this.label6.Text = "生产/委外订单号";
			this.label6.Visible = false;
			this.txtHMaterModel.ImeMode = ImeMode.NoControl;
			this.txtHMaterModel.Location = new System.Drawing.Point(667, 50);
			this.txtHMaterModel.Name = "txtHMaterModel";
			this.txtHMaterModel.Size = new System.Drawing.Size(187, 21);
			this.txtHMaterModel.TabIndex = 83;
			this.txtHMaterModel.Visible = false;
			this.label3.AutoSize = true;
			this.label3.ForeColor = Color.Black;
			this.label3.Location = new System.Drawing.Point(594, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 82;
			this.label3.Text = "规格型号";
			this.label3.Visible = false;
			this.txtHMaterName.ImeMode = ImeMode.NoControl;
			this.txtHMaterName.Location = new System.Drawing.Point(381, 51);
			this.txtHMaterName.Name = "txtHMaterName";
			this.txtHMaterName.Size = new System.Drawing.Size(187, 21);
			this.txtHMaterName.TabIndex = 81;
			this.txtHMaterName.Visible = false;
			this.label1.AutoSize = true;
			this.label1.ForeColor = Color.Black;
			this.label1.Location = new System.Drawing.Point(308, 54);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 80;
			this.label1.Text = "产品名称";
			this.label1.Visible = false;
			this.cmdHMaterID.BackColor = Color.Transparent;
			this.cmdHMaterID.Image = (Image)resources.GetObject("cmdHMaterID.Image");
			this.cmdHMaterID.ImageAlign = ContentAlignment.TopRight;
			this.cmdHMaterID.Location = new System.Drawing.Point(257, 49);
			this.cmdHMaterID.Name = "cmdHMaterID";
			this.cmdHMaterID.Size = new System.Drawing.Size(22, 22);
			this.cmdHMaterID.TabIndex = 79;
			this.cmdHMaterID.UseVisualStyleBackColor = false;
			this.cmdHMaterID.Visible = false;
			this.cmdHMaterID.Click += new EventHandler(this.cmdHMaterID_Click);
			this.cmdHUnitID.BackColor = Color.Transparent;
			this.cmdHUnitID.Image = (Image)resources.GetObject("cmdHUnitID.Image");
			this.cmdHUnitID.ImageAlign = ContentAlignment.TopRight;
			this.cmdHUnitID.Location = new System.Drawing.Point(551, 79);
			this.cmdHUnitID.Name = "cmdHUnitID";
			this.cmdHUnitID.Size = new System.Drawing.Size(22, 22);
			this.cmdHUnitID.TabIndex = 78;
			this.cmdHUnitID.UseVisualStyleBackColor = false;
			this.cmdHUnitID.Visible = false;
			this.cmdHUnitID.Click += new EventHandler(this.cmdHUnitID_Click);
			this.cmdHDeptID.BackColor = Color.Transparent;
			this.cmdHDeptID.Image = (Image)resources.GetObject("cmdHDeptID.Image");
			this.cmdHDeptID.ImageAlign = ContentAlignment.TopRight;
			this.cmdHDeptID.Location = new System.Drawing.Point(833, 79);
			this.cmdHDeptID.Name = "cmdHDeptID";
			this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
			this.cmdHDeptID.TabIndex = 77;
			this.cmdHDeptID.UseVisualStyleBackColor = false;
			this.cmdHDeptID.Visible = false;
			this.cmdHDeptID.Click += new EventHandler(this.cmdHDeptID_Click_1);
			this.label5.AutoSize = true;
			this.label5.ForeColor = Color.Black;
			this.label5.Location = new System.Drawing.Point(310, 83);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 62;
			this.label5.Text = "单    位";
			this.label5.Visible = false;
			this.txtHUnitID.BackColor = Color.Beige;
			this.txtHUnitID.ImeMode = ImeMode.NoControl;
			this.txtHUnitID.Location = new System.Drawing.Point(384, 80);
			this.txtHUnitID.Name = "txtHUnitID";
			this.txtHUnitID.Size = new System.Drawing.Size(166, 21);
			this.txtHUnitID.TabIndex = 63;
			this.txtHUnitID.Tag = "0";
			this.txtHUnitID.Visible = false;
			this.txtHOrderBillNo.ImeMode = ImeMode.NoControl;
			this.txtHOrderBillNo.Location = new System.Drawing.Point(667, 20);
			this.txtHOrderBillNo.Name = "txtHOrderBillNo";
			this.txtHOrderBillNo.Size = new System.Drawing.Size(187, 21);
			this.txtHOrderBillNo.TabIndex = 59;
			this.txtHOrderBillNo.Visible = false;
			this.label22.AutoSize = true;
			this.label22.ForeColor = Color.Black;
			this.label22.Location = new System.Drawing.Point(592, 23);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(65, 12);
			this.label22.TabIndex = 58;
			this.label22.Text = "销售订单号";
			this.label22.Visible = false;
			this.txtHAuxQty.ImeMode = ImeMode.NoControl;
			this.txtHAuxQty.Location = new System.Drawing.Point(91, 108);
			this.txtHAuxQty.Name = "txtHAuxQty";
			this.txtHAuxQty.Size = new System.Drawing.Size(187, 21);
			this.txtHAuxQty.TabIndex = 57;
			this.txtHAuxQty.Visible = false;
			this.label20.AutoSize = true;
			this.label20.ForeColor = Color.Black;
			this.label20.Location = new System.Drawing.Point(18, 111);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(53, 12);
			this.label20.TabIndex = 56;
			this.label20.Text = "生产数量";
			this.label20.Visible = false;
			this.txtHMaterID.ImeMode = ImeMode.NoControl;
			this.txtHMaterID.Location = new System.Drawing.Point(91, 48);
			this.txtHMaterID.Name = "txtHMaterID";
			this.txtHMaterID.Size = new System.Drawing.Size(166, 21);
			this.txtHMaterID.TabIndex = 44;
			this.txtHMaterID.Tag = "0";
			this.txtHMaterID.Visible = false;
			this.label16.AutoSize = true;
			this.label16.ForeColor = Color.Black;
			this.label16.Location = new System.Drawing.Point(18, 50);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(53, 12);
			this.label16.TabIndex = 43;
			this.label16.Text = "产品代码";
			this.label16.Visible = false;
			this.cmdSourceBillNo.Image = (Image)resources.GetObject("cmdSourceBillNo.Image");
			this.cmdSourceBillNo.ImageAlign = ContentAlignment.TopRight;
			this.cmdSourceBillNo.Location = new System.Drawing.Point(551, 152);
			this.cmdSourceBillNo.Name = "cmdSourceBillNo";
			this.cmdSourceBillNo.Size = new System.Drawing.Size(22, 22);
			this.cmdSourceBillNo.TabIndex = 42;
			this.cmdSourceBillNo.UseVisualStyleBackColor = true;
			this.cmdSourceBillNo.Visible = false;
			this.cmdSourceBillNo.Click += new EventHandler(this.cmdSourceBillNo_Click);
			this.textBox2.ImeMode = ImeMode.NoControl;
			this.textBox2.Location = new System.Drawing.Point(384, 153);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(166, 21);
			this.textBox2.TabIndex = 41;
			this.textBox2.Visible = false;
			this.label14.AutoSize = true;
			this.label14.ForeColor = Color.Black;
			this.label14.Location = new System.Drawing.Point(310, 155);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(53, 12);
			this.label14.TabIndex = 40;
			this.label14.Text = "选 单 号";
			this.label14.Visible = false;
			this.cmbSourceBillType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSourceBillType.FormattingEnabled = true;
			this.cmbSourceBillType.ImeMode = ImeMode.NoControl;
			this.cmbSourceBillType.Items.AddRange(new object[]
			{
				"生产派工单",
				"手工录入"
			});
			this.cmbSourceBillType.Location = new System.Drawing.Point(91, 151);
			this.cmbSourceBillType.Name = "cmbSourceBillType";
			this.cmbSourceBillType.Size = new System.Drawing.Size(187, 20);
			this.cmbSourceBillType.TabIndex = 36;
			this.cmbSourceBillType.Visible = false;
			this.label10.AutoSize = true;
			this.label10.ForeColor = Color.Black;
			this.label10.Location = new System.Drawing.Point(17, 155);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(53, 12);
			this.label10.TabIndex = 35;
			this.label10.Text = "源单类型";
			this.label10.Visible = false;
			this.dtpHDate.Format = DateTimePickerFormat.Short;
			this.dtpHDate.ImeMode = ImeMode.NoControl;
			this.dtpHDate.Location = new System.Drawing.Point(384, 21);
			this.dtpHDate.Name = "dtpHDate";
			this.dtpHDate.Size = new System.Drawing.Size(184, 21);
			this.dtpHDate.TabIndex = 32;
			this.label9.AutoSize = true;
			this.label9.ForeColor = Color.Black;
			this.label9.Location = new System.Drawing.Point(309, 24);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(53, 12);
			this.label9.TabIndex = 31;
			this.label9.Text = "日    期";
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
			this.panel2.Location = new System.Drawing.Point(41, 649);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(937, 93);
			this.panel2.TabIndex = 32;
			this.txtHDeleteDate.BackColor = Color.Transparent;
			this.txtHDeleteDate.ForeColor = SystemColors.ControlDarkDark;
			this.txtHDeleteDate.Location = new System.Drawing.Point(725, 47);
			this.txtHDeleteDate.Name = "txtHDeleteDate";
			this.txtHDeleteDate.Size = new System.Drawing.Size(98, 15);
			this.txtHDeleteDate.TabIndex = 19;
			this.label25.AutoSize = true;
			this.label25.BackColor = Color.Transparent;
			this.label25.ForeColor = SystemColors.ControlDarkDark;
			this.label25.Location = new System.Drawing.Point(666, 50);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(53, 12);
			this.label25.TabIndex = 18;
			this.label25.Text = "作废日期";
			this.txtHDeleteMan.BackColor = Color.Transparent;
			this.txtHDeleteMan.ForeColor = SystemColors.ControlDarkDark;
			this.txtHDeleteMan.Location = new System.Drawing.Point(725, 12);
			this.txtHDeleteMan.Name = "txtHDeleteMan";
			this.txtHDeleteMan.Size = new System.Drawing.Size(98, 15);
			this.txtHDeleteMan.TabIndex = 17;
			this.label27.AutoSize = true;
			this.label27.BackColor = Color.Transparent;
			this.label27.ForeColor = SystemColors.ControlDarkDark;
			this.label27.Location = new System.Drawing.Point(666, 12);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(41, 12);
			this.label27.TabIndex = 16;
			this.label27.Text = "作废人";
			this.txtHUpDateDate.BackColor = Color.Transparent;
			this.txtHUpDateDate.ForeColor = SystemColors.ControlDarkDark;
			this.txtHUpDateDate.Location = new System.Drawing.Point(562, 47);
			this.txtHUpDateDate.Name = "txtHUpDateDate";
			this.txtHUpDateDate.Size = new System.Drawing.Size(98, 15);
			this.txtHUpDateDate.TabIndex = 15;
			this.label23.AutoSize = true;
			this.label23.BackColor = Color.Transparent;
			this.label23.ForeColor = SystemColors.ControlDarkDark;
			this.label23.Location = new System.Drawing.Point(503, 47);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(53, 12);
			this.label23.TabIndex = 14;
			this.label23.Text = "修改日期";
			this.txtHUpDater.BackColor = Color.Transparent;
			this.txtHUpDater.ForeColor = SystemColors.ControlDarkDark;
			this.txtHUpDater.Location = new System.Drawing.Point(562, 12);
			this.txtHUpDater.Name = "txtHUpDater";
			this.txtHUpDater.Size = new System.Drawing.Size(98, 15);
			this.txtHUpDater.TabIndex = 13;
			this.label21.AutoSize = true;
			this.label21.BackColor = Color.Transparent;
			this.label21.ForeColor = SystemColors.ControlDarkDark;
			this.label21.Location = new System.Drawing.Point(503, 12);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(41, 12);
			this.label21.TabIndex = 12;
			this.label21.Text = "修改人";
			this.txtHCloseDate.BackColor = Color.Transparent;
			this.txtHCloseDate.ForeColor = SystemColors.ControlDarkDark;
			this.txtHCloseDate.Location = new System.Drawing.Point(397, 47);
			this.txtHCloseDate.Name = "txtHCloseDate";
			this.txtHCloseDate.Size = new System.Drawing.Size(98, 15);
			this.txtHCloseDate.TabIndex = 11;
			this.label19.AutoSize = true;
			this.label19.BackColor = Color.Transparent;
			this.label19.ForeColor = SystemColors.ControlDarkDark;
			this.label19.Location = new System.Drawing.Point(338, 50);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(53, 12);
			this.label19.TabIndex = 10;
			this.label19.Text = "关闭日期";
			this.txtHCloseMan.BackColor = Color.Transparent;
			this.txtHCloseMan.ForeColor = SystemColors.ControlDarkDark;
			this.txtHCloseMan.Location = new System.Drawing.Point(396, 13);
			this.txtHCloseMan.Name = "txtHCloseMan";
			this.txtHCloseMan.Size = new System.Drawing.Size(98, 15);
			this.txtHCloseMan.TabIndex = 9;
			this.label17.AutoSize = true;
			this.label17.BackColor = Color.Transparent;
			this.label17.ForeColor = SystemColors.ControlDarkDark;
			this.label17.Location = new System.Drawing.Point(338, 16);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(41, 12);
			this.label17.TabIndex = 8;
			this.label17.Text = "关闭人";
			this.txtHCheckDate.BackColor = Color.Transparent;
			this.txtHCheckDate.ForeColor = SystemColors.ControlDarkDark;
			this.txtHCheckDate.Location = new System.Drawing.Point(234, 47);
			this.txtHCheckDate.Name = "txtHCheckDate";
			this.txtHCheckDate.Size = new System.Drawing.Size(98, 15);
			this.txtHCheckDate.TabIndex = 7;
			this.label15.AutoSize = true;
			this.label15.BackColor = Color.Transparent;
			this.label15.ForeColor = SystemColors.ControlDarkDark;
			this.label15.Location = new System.Drawing.Point(175, 50);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(53, 12);
			this.label15.TabIndex = 6;
			this.label15.Text = "审核日期";
			this.txtHChecker.BackColor = Color.Transparent;
			this.txtHChecker.ForeColor = SystemColors.ControlDarkDark;
			this.txtHChecker.Location = new System.Drawing.Point(234, 13);
			this.txtHChecker.Name = "txtHChecker";
			this.txtHChecker.Size = new System.Drawing.Size(98, 15);
			this.txtHChecker.TabIndex = 5;
			this.label13.AutoSize = true;
			this.label13.BackColor = Color.Transparent;
			this.label13.ForeColor = SystemColors.ControlDarkDark;
			this.label13.Location = new System.Drawing.Point(175, 16);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(41, 12);
			this.label13.TabIndex = 4;
			this.label13.Text = "审核人";
			this.txtHMakeDate.BackColor = Color.Transparent;
			this.txtHMakeDate.ForeColor = SystemColors.ControlDarkDark;
			this.txtHMakeDate.Location = new System.Drawing.Point(71, 47);
			this.txtHMakeDate.Name = "txtHMakeDate";
			this.txtHMakeDate.Size = new System.Drawing.Size(98, 15);
			this.txtHMakeDate.TabIndex = 3;
			this.label11.AutoSize = true;
			this.label11.BackColor = Color.Transparent;
			this.label11.ForeColor = SystemColors.ControlDarkDark;
			this.label11.Location = new System.Drawing.Point(12, 50);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(53, 12);
			this.label11.TabIndex = 2;
			this.label11.Text = "制单日期";
			this.txtHMaker.BackColor = Color.Transparent;
			this.txtHMaker.ForeColor = SystemColors.ControlDarkDark;
			this.txtHMaker.Location = new System.Drawing.Point(71, 13);
			this.txtHMaker.Name = "txtHMaker";
			this.txtHMaker.Size = new System.Drawing.Size(98, 15);
			this.txtHMaker.TabIndex = 1;
			this.label8.AutoSize = true;
			this.label8.BackColor = Color.Transparent;
			this.label8.ForeColor = SystemColors.ControlDarkDark;
			this.label8.Location = new System.Drawing.Point(12, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(41, 12);
			this.label8.TabIndex = 0;
			this.label8.Text = "制单人";
			this.timer1.Enabled = true;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			this.panel1.Dock = DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 50);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(41, 692);
			this.panel1.TabIndex = 33;
			this.panel3.Dock = DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(978, 50);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(39, 692);
			this.panel3.TabIndex = 34;
			this.grdMain.AllowUserToAddRows = false;
			this.grdMain.AllowUserToDeleteRows = false;
			this.grdMain.BackgroundColor = Color.WhiteSmoke;
			this.grdMain.BorderStyle = BorderStyle.Fixed3D;
			this.grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdMain.Dock = DockStyle.Fill;
			this.grdMain.ImeMode = ImeMode.NoControl;
			this.grdMain.Location = new System.Drawing.Point(41, 146);
			this.grdMain.Name = "grdMain";
			this.grdMain.ReadOnly = true;
			this.grdMain.RowHeadersWidth = 30;
			this.grdMain.RowTemplate.Height = 23;
			this.grdMain.Size = new System.Drawing.Size(937, 484);
			this.grdMain.TabIndex = 44;
			this.grdMain.Scroll += new ScrollEventHandler(this.grdMain_Scroll);
			this.grdMain.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
			this.grdMain.CellLeave += new DataGridViewCellEventHandler(this.grdMain_CellLeave);
			this.grdMain.CellEndEdit += new DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
			this.grdMain.RowHeadersWidthChanged += new EventHandler(this.grdMain_RowHeadersWidthChanged);
			this.grdMain.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
			this.grdMain.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
			this.grdSum.AllowUserToAddRows = false;
			this.grdSum.AllowUserToDeleteRows = false;
			this.grdSum.BackgroundColor = Color.Khaki;
			this.grdSum.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdSum.Dock = DockStyle.Bottom;
			this.grdSum.Location = new System.Drawing.Point(41, 630);
			this.grdSum.Name = "grdSum";
			this.grdSum.ReadOnly = true;
			this.grdSum.RowTemplate.Height = 23;
			this.grdSum.ScrollBars = ScrollBars.None;
			this.grdSum.Size = new System.Drawing.Size(937, 19);
			this.grdSum.TabIndex = 45;
			this.grdPrint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdPrint.Location = new System.Drawing.Point(809, 543);
			this.grdPrint.Name = "grdPrint";
			this.grdPrint.RowTemplate.Height = 23;
			this.grdPrint.Size = new System.Drawing.Size(25, 24);
			this.grdPrint.TabIndex = 46;
			this.grdPrint.Visible = false;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Lavender;
			base.ClientSize = new System.Drawing.Size(1017, 742);
			base.Controls.Add(this.grdMain);
			base.Controls.Add(this.grdSum);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.P1);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.Tool);
			base.Controls.Add(this.grdPrint);
			this.ForeColor = Color.Black;
			base.KeyPreview = true;
			base.Name = "Sc_PPBomChange_K3";
			this.Text = "单据编辑";
			base.WindowState = FormWindowState.Maximized;
			base.Load += new EventHandler(this.Sc_PPBomChange_K3_Load);
			base.Paint += new PaintEventHandler(this.Sc_PPBomChange_K3_Paint);
			base.FormClosing += new FormClosingEventHandler(this.Sc_PPBomChange_K3_FormClosing);
			base.Resize += new EventHandler(this.Sc_PPBomChange_K3_Resize);
			this.Tool.ResumeLayout(false);
			this.Tool.PerformLayout();
			this.P1.ResumeLayout(false);
			((ISupportInitialize)this.pic1).EndInit();
			this.gbUp.ResumeLayout(false);
			this.gbUp.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((ISupportInitialize)this.grdMain).EndInit();
			((ISupportInitialize)this.grdSum).EndInit();
			((ISupportInitialize)this.grdPrint).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Resets the form to a blank bill: it clears the header controls in gbUp, shows the
		/// current user as maker, empties the other footer labels, and rebuilds grdMain through
		/// initGrid.
		/// </summary>
		public void Sub_ClearBill()
		{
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
			// initGrid sets 20 rows and 58 columns again, so every line shown before is dropped
			// here.
			this.initGrid();
		}

		/// <summary>
		/// Reloads the bill by HInterID before deciding, so the audit test uses the stored HChecker
		/// rather than the label. An audited bill cannot be edited.
		/// </summary>
		private void Sub_EditBill()
		{
			string sError = "";
			// On a load failure the reason returned in sError is not shown; a fixed message
			// appears and the mode is unchanged.
			if (!this.BillOld.ShowBill(this.BillOld.omodel.HInterID, ref sError))
			{
				MessageBox.Show("此单据有错误！", "提示");
				return;
			}
			if (this.BillOld.omodel.HChecker != "")
			{
				MessageBox.Show("此单据已经被审核，不允许修改", "提示");
				return;
			}
			// Edit unlocks the header and grid. HInterID stays in BillOld, and Sub_SaveBill copies
			// it to BillNew so that the save modifies this bill.
			this.BillStatus = ClsPub.Enum_BillStatus.Edit;
			this.Sub_OperStatus();
			this.txtHUpDater.Text = ClsPub.CurUserName;
			// The bill number cannot change in Edit, since it identifies the bill for navigation.
			this.txtHBillNo.Enabled = false;
		}

		/// <summary>
		/// Reloads the bill, refuses audited bills, asks for confirmation, then deletes by HInterID
		/// and moves to a neighbouring bill.
		/// </summary>
		private void Sub_DeleteBill()
		{
			string sError = "";
			if (!this.BillOld.ShowBill(this.BillOld.omodel.HInterID, ref sError))
			{
				MessageBox.Show("此单据有错误！", "提示");
				return;
			}
			if (this.BillOld.omodel.HChecker != "")
			{
				MessageBox.Show("此单据已经被审核，不允许审核", "提示");
				return;
			}
			if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				// On failure the reason from ClsPub.sExeReturnInfo is shown and the bill stays on
				// screen.
				if (!this.BillOld.DeleteBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
				{
					this.BillChange = true;
					MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
				}
				else
				{
					MessageBox.Show("删除成功", "提示");
					// The fresh BillOld has HInterID 0, while txtHBillNo still holds the deleted
					// number, so Sub_Next looks past it. If nothing follows, HInterID is still 0
					// and Sub_Prev tries the bill before; if that also fails, the form is cleared.
					// Deleting the last bill shows the one before it, and deleting the only bill
					// leaves a blank form.
					this.BillOld = new ClsSc_PPBomChange_K3();
					this.Sub_Next();
					if (this.BillOld.omodel.HInterID == 0L)
					{
						this.Sub_Prev();
					}
					if (this.BillOld.omodel.HInterID == 0L)
					{
						this.Sub_ClearBill();
					}
					// After a delete the form is always put back into Browse, whichever branch
					// ran.
					this.BillStatus = ClsPub.Enum_BillStatus.Browse;
					this.Sub_OperStatus();
				}
			}
		}

		/// <summary>
		/// Stores the current grdMain column widths under the form's Name; mrlk_Click restores
		/// defaults under the same key.
		/// </summary>
		private void bclk_Click(object sender, EventArgs e)
		{
			Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
		}

		/// <summary>
		/// Row insertion goes through oSumGrid, which holds grdMain and grdSum together.
		/// </summary>
		private void AddRow_Click(object sender, EventArgs e)
		{
			Xt_BaseBillFun.AddRow(this.oSumGrid);
		}

		private void DelRow_Click(object sender, EventArgs e)
		{
			Xt_BaseBillFun.DelRow(this.oSumGrid);
		}

		private void mrlk_Click(object sender, EventArgs e)
		{
			Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
		}

		private void grdMain_LeaveCell(object sender, EventArgs e)
		{
			this.oSumGrid.LeaveCell();
		}

		private void grdMain_RowColChange(object sender, EventArgs e)
		{
			if (!this.grdStatus)
			{
				return;
			}
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
			if (!this.CheckGridRow(this.oSumGrid.OldCell.Row))
			{
			}
		}

		/// <summary>
		/// Acts only in Add or Edit. After the user confirms, Sub_First discards the edits by
		/// reloading the first bill, or starts a new bill when none exists.
		/// </summary>
		private void Sub_AbandonBill()
		{
			if (this.BillStatus == ClsPub.Enum_BillStatus.Add || this.BillStatus == ClsPub.Enum_BillStatus.Edit)
			{
				if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					this.Sub_First();
				}
			}
		}

		/// <summary>
		/// Draws a gray underline under each footer label on panel2, from the label's left edge to
		/// its right edge along its bottom. For txtHMaker at (71,13) with size 98x15, the line runs
		/// from (71,28) to (169,28).
		/// </summary>
		private void Sc_PPBomChange_K3_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = this.panel2.CreateGraphics();
			Pen bPen = new Pen(Color.Gray);
			bPen.Width = 1f;
			g.DrawLine(bPen, new System.Drawing.Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new System.Drawing.Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
			g.DrawLine(bPen, new System.Drawing.Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new System.Drawing.Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
			g.DrawLine(bPen, new System.Drawing.Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new System.Drawing.Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
			g.DrawLine(bPen, new System.Drawing.Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new System.Drawing.Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
			g.DrawLine(bPen, new System.Drawing.Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new System.Drawing.Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
			g.DrawLine(bPen, new System.Drawing.Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new System.Drawing.Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
			g.DrawLine(bPen, new System.Drawing.Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new System.Drawing.Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
			g.DrawLine(bPen, new System.Drawing.Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new System.Drawing.Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
			g.DrawLine(bPen, new System.Drawing.Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new System.Drawing.Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
			g.DrawLine(bPen, new System.Drawing.Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new System.Drawing.Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
		}

		private void Sub_ControlLocation()
		{
		}

		/// <summary>
		/// Must run before initGrid: initGridLast receives oSumGrid, which needs grdMain, grdSum
		/// and the row-number column set here. The first timer tick, which calls initGrid, comes
		/// after Load.
		/// </summary>
		private void Sc_PPBomChange_K3_Load(object sender, EventArgs e)
		{
			this.dtpHDate.Value = DateTime.Today;
			this.oSumGrid.NoCol = HSnoCol;
			this.oSumGrid.ogrdMain = this.grdMain;
			this.oSumGrid.oGridsum = this.grdSum;
			this.Text = this.ModCaption;
			this.lblCaption.Text = this.ModCaption;
		}

		/// <summary>
		/// Builds a fresh BillOld and shows the first bill. If none exists it starts a new bill, so
		/// the form is not left without a bill.
		/// </summary>
		private void Sub_First()
		{
			this.BillStatus = ClsPub.Enum_BillStatus.Browse;
			this.BillOld = new ClsSc_PPBomChange_K3();
			if (this.BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
			{
				this.Sub_ShowBill();
				return;
			}
			this.Sub_AddBill();
		}

		/// <summary>
		/// Keeps BillOld and searches from the number in txtHBillNo. When GetPrevousBill returns
		/// false, the displayed bill stays.
		/// </summary>
		private void Sub_Prev()
		{
			this.BillStatus = ClsPub.Enum_BillStatus.Browse;
			if (this.BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
			{
				this.Sub_ShowBill();
			}
		}

		/// <summary>
		/// Same as Sub_Prev, in the other direction, through GetNextBill.
		/// </summary>
		private void Sub_Next()
		{
			this.BillStatus = ClsPub.Enum_BillStatus.Browse;
			if (this.BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
			{
				this.Sub_ShowBill();
			}
		}

		/// <summary>
		/// Like Sub_First but with no fallback; if GetLastBill fails, the screen is left as it was.
		/// </summary>
		private void Sub_Last()
		{
			this.BillStatus = ClsPub.Enum_BillStatus.Browse;
			this.BillOld = new ClsSc_PPBomChange_K3();
			if (this.BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
			{
				this.Sub_ShowBill();
			}
		}

		/// <summary>
		/// Audits through CheckBill_K3. The footer labels are set before Sub_OperStatus because its
		/// Browse branch chooses the buttons and the stamp from those label texts.
		/// </summary>
		private void Sub_CheckBill()
		{
			if (this.BillOld.CheckBill_K3(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
			{
				this.BillChange = true;
				this.txtHChecker.Text = ClsPub.CurUserName;
				this.txtHCheckDate.Text = this.BillOld.omodel.HCheckDate;
				this.Sub_OperStatus();
				return;
			}
			MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
		}

		/// <summary>
		/// Clears the checker labels first, so Sub_OperStatus afterwards takes its branch from the
		/// empty checker text.
		/// </summary>
		private void Sub_AbandonCheck()
		{
			if (this.BillOld.AbandonCheck_K3(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
			{
				this.BillChange = true;
				this.txtHChecker.Text = "";
				this.txtHCheckDate.Text = "";
				this.Sub_OperStatus();
				return;
			}
			MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
		}

		/// <summary>
		/// Runs ChangeBill_K3 and, on success, fills the close labels. With a close name present,
		/// Sub_OperStatus takes its last branch, where only hf (restore) stays on among the status
		/// buttons and Closed.jpg is shown.
		/// </summary>
		private void Sub_ChangeBill()
		{
			if (this.BillOld.ChangeBill_K3(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
			{
				this.BillChange = true;
				this.txtHCloseMan.Text = ClsPub.CurUserName;
				this.txtHCloseDate.Text = this.BillOld.omodel.HCloseDate;
				this.Sub_OperStatus();
				return;
			}
			MessageBox.Show("变更失败!原因:" + ClsPub.sExeReturnInfo, "提示");
		}

		/// <summary>
		/// Same label handling as Sub_ChangeBill, through CloseBill.
		/// </summary>
		private void Sub_CloseBill()
		{
			if (this.BillOld.CloseBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
			{
				this.BillChange = true;
				this.txtHCloseMan.Text = ClsPub.CurUserName;
				this.txtHCloseDate.Text = this.BillOld.omodel.HCloseDate;
				this.Sub_OperStatus();
				return;
			}
			MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
		}

		/// <summary>
		/// Reverses close or change through CancelClose. With the close labels empty,
		/// Sub_OperStatus falls back to its audited branch.
		/// </summary>
		private void Sub_Cancel()
		{
			if (this.BillOld.CancelClose(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
			{
				this.BillChange = true;
				this.txtHCloseMan.Text = "";
				this.txtHCloseDate.Text = "";
				this.Sub_OperStatus();
				return;
			}
			MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
		}

		/// <summary>
		/// Cancels the bill. The filled delete labels make Sub_OperStatus disable editing and
		/// status buttons except zc, and show Deleted.jpg.
		/// </summary>
		private void Sub_Cancelltion()
		{
			if (this.BillOld.Cancelltion(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
			{
				this.BillChange = true;
				this.txtHDeleteMan.Text = ClsPub.CurUserName;
				this.txtHDeleteDate.Text = this.BillOld.omodel.HDeleteDate;
				this.Sub_OperStatus();
				return;
			}
			MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
		}

		/// <summary>
		/// Reverses cancellation through AbandonCancelltion and empties the delete labels.
		/// </summary>
		private void Sub_AbandonCancelltion()
		{
			if (this.BillOld.AbandonCancelltion(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
			{
				this.BillChange = true;
				this.txtHDeleteMan.Text = "";
				this.txtHDeleteDate.Text = "";
				this.Sub_OperStatus();
				return;
			}
			MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
		}

		/// <summary>
		/// Each toolbar handler from here forwards to one Sub_ method.
		/// </summary>
		private void xz_Click(object sender, EventArgs e)
		{
			this.Sub_AddBill();
		}

		private void xg_Click(object sender, EventArgs e)
		{
			this.Sub_EditBill();
		}

		private void sc_Click(object sender, EventArgs e)
		{
			this.Sub_DeleteBill();
		}

		private void bc_Click(object sender, EventArgs e)
		{
			this.Sub_SaveBill();
		}

		private void fq_Click(object sender, EventArgs e)
		{
			this.Sub_AbandonBill();
		}

		private void sh_Click(object sender, EventArgs e)
		{
			this.Sub_CheckBill();
		}

		private void qsh_Click(object sender, EventArgs e)
		{
			this.Sub_AbandonCheck();
		}

		private void gb_Click(object sender, EventArgs e)
		{
			this.Sub_ChangeBill();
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
		/// Closing raises FormClosing, which saves the column widths.
		/// </summary>
		private void tc_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void Sc_PPBomChange_K3_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Enables or disables the whole header group and colours the grid background with
		/// ClsPub.EditColor or ClsPub.ViewColor. Grid key handling is gated separately by
		/// grdStatus.
		/// </summary>
		private void Sub_LrtextStatus(bool TextEnabled)
		{
			if (TextEnabled)
			{
				this.gbUp.Enabled = true;
				this.grdMain.BackColor = ClsPub.EditColor;
				return;
			}
			this.gbUp.Enabled = false;
			this.grdMain.BackColor = ClsPub.ViewColor;
		}

		/// <summary>
		/// Keeps the header and lines on screen and switches to Add with a number from
		/// ClsPub.CreateBillCode. The maker is the current user, the make date comes from the
		/// server, and the audit labels are emptied. BillOld is not replaced, but Sub_SaveBill
		/// copies HInterID only in Edit, so the copy is saved as a new bill.
		/// </summary>
		private void Sub_CopyBill()
		{
			this.BillStatus = ClsPub.Enum_BillStatus.Add;
			this.Sub_OperStatus();
			this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
			this.txtHBillNo.Enabled = true;
			this.txtHBillNo.Focus();
			this.txtHMaker.Text = ClsPub.CurUserName;
			this.txtHMakeDate.Text = ClsPub.GetServerDate(-1L);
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
			this.Sub_CopyBill();
		}

		/// <summary>
		/// Runs once, because the tick switches its own timer off. To open an existing bill,
		/// BillStatus must be Browse and BillOld.omodel.HInterID must be set before this first
		/// tick; any other status starts a new bill.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			this.timer1.Enabled = false;
			this.Sub_ControlLocation();
			if (this.BillStatus == ClsPub.Enum_BillStatus.Browse)
			{
				this.Sub_ShowBill();
			}
			else
			{
				this.Sub_AddBill();
			}
			// Aligns the totals strip once the grid holds its final rows.
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
		}

		/// <summary>
		/// Saves grdMain's column widths under the form's Name on every close, as bclk does.
		/// </summary>
		private void Sc_PPBomChange_K3_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.BillStatus = ClsPub.Enum_BillStatus.Add;
			Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
		}

		/// <summary>
		/// Replaces both bill objects, enters Add, clears the form, and takes the next number from
		/// get_MaxBillNo_K3 over a ClsCNK3 connection. Sub_OperStatus runs before Sub_ClearBill
		/// here, and in Add mode it does not read the labels that Sub_ClearBill resets.
		/// </summary>
		private void Sub_AddBill()
		{
			this.BillNew = new ClsSc_PPBomChange_K3();
			this.BillOld = new ClsSc_PPBomChange_K3();
			this.BillStatus = ClsPub.Enum_BillStatus.Add;
			this.Sub_OperStatus();
			this.Sub_ClearBill();
			ClsCNK3 cn = new ClsCNK3();
			// The bill number stays editable and takes focus, and Sub_AllowSave rejects it at save
			// time if it is already used.
			this.txtHBillNo.Text = Xt_BaseBillFun.get_MaxBillNo_K3(this.BillNew.BillType, cn);
			this.txtHBillNo.Enabled = true;
			this.txtHBillNo.Focus();
		}

		/// <summary>
		/// Sets every toolbar button's Enabled state, plus grdStatus and the stamp image, from
		/// BillStatus. In Browse it also reads the footer label texts, so callers update those
		/// labels before calling it.
		/// </summary>
		public void Sub_OperStatus()
		{
			switch (this.BillStatus)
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
				// Browse chooses one of three branches from the footer labels. Checker text "0"
				// allows audit, edit and delete. Otherwise, an empty close name allows unaudit and
				// change and shows Checked.jpg. Any other case allows only restore and shows
				// Closed.jpg.
				if (this.txtHChecker.Text.Trim() == "0")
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
				else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "0")
				{
					this.sh.Enabled = false;
					this.qsh.Enabled = true;
					this.gb.Enabled = true;
					this.hf.Enabled = false;
					this.xg.Enabled = false;
					this.sc.Enabled = false;
					this.pic1.Visible = true;
					// The stamp images are read from the Pic folder under ClsPub.AppPath.
					// Image.FromFile throws when the file is missing, and nothing here catches it.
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
				// A filled cancel name overrides whatever the branch above enabled, turning off
				// edit, save and every status button except zc.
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
					this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
				}
				// Browse locks the header and grid and clears grdStatus, whichever branch ran.
				this.Sub_LrtextStatus(false);
				this.grdStatus = false;
				return;
			// Add unlocks editing, turns off navigation and status buttons, and keeps only tc
			// among the browse actions.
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
				this.Sub_LrtextStatus(true);
				this.grdStatus = true;
				this.fz.Enabled = false;
				this.pic1.Visible = false;
				this.pic1.Image = null;
				return;
			// Edit leaves the switch and falls through to the shared edit-mode block below,
			// which matches the add case.
			case ClsPub.Enum_BillStatus.Edit:
				break;
			case ClsPub.Enum_BillStatus.enum_Logout:
				return;
			default:
				return;
			}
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
		}

		/// <summary>
		/// Reloads BillOld by HInterID, clears the form, fills the header, then writes one grid row
		/// per detail. IDs are turned into numbers and names through the view lookups.
		/// </summary>
		public void Sub_ShowBill()
		{
			ClsK3_Employee_View omodel_emp = new ClsK3_Employee_View();
			ClsK3_Material_View omodel_item = new ClsK3_Material_View();
			ClsK3_Department_View omodel_dept = new ClsK3_Department_View();
			ClsGy_Group_View omodel_gp = new ClsGy_Group_View();
			ClsK3_Unit_View omodel_unit = new ClsK3_Unit_View();
			ClsGy_Source_View omodel_so = new ClsGy_Source_View();
			ClsK3_Warehouse_View omodel_wh = new ClsK3_Warehouse_View();
			ClsK3_Process_View omodel_pro = new ClsK3_Process_View();
			// On a load failure the reason is shown and the previous screen content is kept, since
			// the clearing comes after this check.
			if (!this.BillOld.ShowBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
			{
				MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
				return;
			}
			this.Sub_ClearBill();
			this.dtpHDate.Value = this.BillOld.omodel.HDate;
			this.txtHBillNo.Text = this.BillOld.omodel.HBillNo;
			this.txtHChecker.Text = this.BillOld.omodel.HChecker;
			this.txtHCheckDate.Text = this.BillOld.omodel.HCheckDate;
			// initGrid leaves 20 rows, and a row is added whenever r reaches RowCount - 1, so the
			// last row stays free. With 20 rows, the detail at r = 19 first grows the grid to 21
			// and then fills row 19, leaving row 20 blank.
			int r = 0;
			foreach (ClsSc_PPBomChangeSub_K3 oDetail in this.BillOld.DetailColl)
			{
				if (r >= this.grdMain.RowCount - 1)
				{
					this.grdMain.Rows.Add();
				}
				this.grdMain.Rows[r].Cells[HTagCol].Value = "*";
				this.grdMain.Rows[r].Cells[HProductItemIDCol].Value = oDetail.FProductItemID.ToString();
				// omodel_item is reused for the product and later the material. Each GetInfoByID
				// overwrites its omodel, so the values are read right after each call.
				if (omodel_item.GetInfoByID(oDetail.FProductItemID))
				{
					this.grdMain.Rows[r].Cells[HProductNumberCol].Value = omodel_item.omodel.HNumber;
					this.grdMain.Rows[r].Cells[HProductNameCol].Value = omodel_item.omodel.HName;
					this.grdMain.Rows[r].Cells[HProductModelCol].Value = omodel_item.omodel.HModel;
				}
				else
				{
					this.grdMain.Rows[r].Cells[HProductNumberCol].Value = "";
					this.grdMain.Rows[r].Cells[HProductNameCol].Value = "";
					this.grdMain.Rows[r].Cells[HProductModelCol].Value = "";
				}
				this.grdMain.Rows[r].Cells[HProductUnitIDCol].Value = oDetail.FProductUnitID.ToString();
				if (omodel_unit.GetInfoByID(oDetail.FProductUnitID))
				{
					this.grdMain.Rows[r].Cells[HProductUnitNameCol].Value = omodel_unit.omodel.HName;
				}
				else
				{
					this.grdMain.Rows[r].Cells[22].Value = "";
				}
				this.grdMain.Rows[r].Cells[HMaterIDCol].Value = oDetail.FItemID.ToString();
				if (omodel_item.GetInfoByID(oDetail.FItemID))
				{
					this.grdMain.Rows[r].Cells[HMaterNumberCol].Value = omodel_item.omodel.HNumber;
					this.grdMain.Rows[r].Cells[HMaterNameCol].Value = omodel_item.omodel.HName;
					this.grdMain.Rows[r].Cells[HMaterModelCol].Value = omodel_item.omodel.HModel;
				}
				else
				{
					this.grdMain.Rows[r].Cells[HMaterNumberCol].Value = "";
					this.grdMain.Rows[r].Cells[HMaterNameCol].Value = "";
					this.grdMain.Rows[r].Cells[HMaterModelCol].Value = "";
				}
				// omodel_unit is likewise reused for the product unit and the material unit.
				this.grdMain.Rows[r].Cells[HUnitIDCol].Value = oDetail.FUnitID.ToString();
				if (omodel_unit.GetInfoByID(oDetail.FUnitID))
				{
					this.grdMain.Rows[r].Cells[HUnitNumberCol].Value = omodel_unit.omodel.HNumber;
					this.grdMain.Rows[r].Cells[HUnitNameCol].Value = omodel_unit.omodel.HName;
				}
				else
				{
					this.grdMain.Rows[r].Cells[HUnitNameCol].Value = "";
					this.grdMain.Rows[r].Cells[HUnitNumberCol].Value = "";
				}
				this.grdMain.Rows[r].Cells[HStockIDCol].Value = oDetail.FStockID.ToString();
				if (omodel_wh.GetInfoByID(oDetail.FStockID))
				{
					this.grdMain.Rows[r].Cells[HStockNumberCol].Value = omodel_wh.omodel.HNumber;
					this.grdMain.Rows[r].Cells[HStockNameCol].Value = omodel_wh.omodel.HName;
				}
				else
				{
					this.grdMain.Rows[r].Cells[HStockNumberCol].Value = "";
					this.grdMain.Rows[r].Cells[HStockNameCol].Value = "";
				}
				this.grdMain.Rows[r].Cells[HOPerIDCol].Value = oDetail.FOPerID.ToString();
				if (omodel_pro.GetInfoByID(oDetail.FOPerID))
				{
					this.grdMain.Rows[r].Cells[HOPerNumberCol].Value = omodel_pro.omodel.HNumber;
					this.grdMain.Rows[r].Cells[HOPerNameCol].Value = omodel_pro.omodel.HName;
				}
				else
				{
					this.grdMain.Rows[r].Cells[HOPerNumberCol].Value = "";
					this.grdMain.Rows[r].Cells[HOPerNameCol].Value = "";
				}
				// HProductItemIDCol and HProductUnitIDCol are written again here with the raw
				// values, replacing the strings written above. The last write to a cell is what
				// the grid holds.
				this.grdMain.Rows[r].Cells[HICMOInterIDCol].Value = oDetail.FICMOInterID;
				this.grdMain.Rows[r].Cells[HICMOInterBNCol].Value = oDetail.FICMOInterBN;
				this.grdMain.Rows[r].Cells[HProductItemIDCol].Value = oDetail.FProductItemID;
				this.grdMain.Rows[r].Cells[HProductUnitIDCol].Value = oDetail.FProductUnitID;
				this.grdMain.Rows[r].Cells[HAuxQtyCol].Value = oDetail.FAuxQty;
				this.grdMain.Rows[r].Cells[HPPBomBillNoCol].Value = oDetail.FPPBomBillNo;
				this.grdMain.Rows[r].Cells[HPPBomInterIDCol].Value = oDetail.FPPBomInterID;
				this.grdMain.Rows[r].Cells[HPPBomEntryIDCol].Value = oDetail.FPPBomEntryID;
				this.grdMain.Rows[r].Cells[HChangeFlagCol].Value = oDetail.FChangeFlag;
				this.grdMain.Rows[r].Cells[HMaterielTypeCol].Value = oDetail.FMaterielType.ToString();
				this.grdMain.Rows[r].Cells[HQtyScrapCol].Value = oDetail.FQtyScrap.ToString();
				this.grdMain.Rows[r].Cells[HBOMInPutAuxQTYCol].Value = oDetail.FBOMInPutAuxQTY.ToString();
				this.grdMain.Rows[r].Cells[HScrapCol].Value = oDetail.FScrap.ToString();
				this.grdMain.Rows[r].Cells[HAuxQtyLossCol].Value = oDetail.FAuxQtyLoss.ToString();
				this.grdMain.Rows[r].Cells[HRealScrapCol].Value = oDetail.FRealScrap.ToString();
				this.grdMain.Rows[r].Cells[HAuxQtyPickCol].Value = oDetail.FAuxQtyPick.ToString();
				this.grdMain.Rows[r].Cells[HAuxQtyMustCol].Value = oDetail.FAuxQtyMust.ToString();
				this.grdMain.Rows[r].Cells[HAuxStockQtyCol].Value = oDetail.FAuxStockQty.ToString();
				this.grdMain.Rows[r].Cells[HDisCardAuxQtyCol].Value = oDetail.FDisCardAuxQty.ToString();
				this.grdMain.Rows[r].Cells[HSendItemDateCol].Value = oDetail.FSendItemDate.ToString();
				this.grdMain.Rows[r].Cells[HBatchNoCol].Value = oDetail.FBatchNo;
				this.grdMain.Rows[r].Cells[HBackFlushCol].Value = oDetail.FBackFlush.ToString();
				this.grdMain.Rows[r].Cells[HISForBidenCol].Value = oDetail.FISForBiden.ToString();
				this.grdMain.Rows[r].Cells[HISPrimaryCol].Value = oDetail.FISPrimary.ToString();
				this.grdMain.Rows[r].Cells[HUseStatusCol].Value = oDetail.FUseStatus.ToString();
				this.grdMain.Rows[r].Cells[HNoteCol].Value = oDetail.FNote;
				this.grdMain.Rows[r].Cells[HAuxQtySupplyCol].Value = oDetail.FAuxQtySupply.ToString();
				this.grdMain.Rows[r].Cells[HOperSNCol].Value = oDetail.FOperSN.ToString();
				this.grdMain.Rows[r].Cells[HBomInterIDCol].Value = oDetail.FBomInterID.ToString();
				this.grdMain.Rows[r].Cells[HIsREPITEMCol].Value = oDetail.FIsREPITEM.ToString();
				this.grdMain.Rows[r].Cells[HPositionNoCol].Value = oDetail.FPositionNo;
				this.grdMain.Rows[r].Cells[HItemSizeCol].Value = oDetail.FItemSize;
				this.grdMain.Rows[r].Cells[HItemSuiteCol].Value = oDetail.FItemSuite;
				r++;
			}
			// Totals are realigned before Sub_OperStatus sets the Browse button states.
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
			this.Sub_OperStatus();
		}

		/// <summary>
		/// Asks IsExistBillNo about the trimmed number, passing BillStatus and BillOld's HInterID.
		/// It then requires at least one row that IsNullRow does not treat as empty; the first such
		/// row ends the scan.
		/// </summary>
		private bool Sub_AllowSave()
		{
			if (this.BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, this.BillOld.omodel.HInterID))
			{
				MessageBox.Show("单据号重复！", "提示");
				return false;
			}
			bool tagR = false;
			for (int r = 0; r < this.grdMain.RowCount; r++)
			{
				if (!this.IsNullRow(r))
				{
					tagR = true;
					break;
				}
			}
			if (!tagR)
			{
				MessageBox.Show("明细行不存在！", "提示");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds a fresh BillNew from the header and the grid rows. The first row that fails a
		/// check stops the save with a message and nothing is written. Otherwise the bill goes to
		/// AddBill or ModifyBill.
		/// </summary>
		private bool Sub_SaveBill()
		{
			ClsSc_PPBomChangeSub_K3 oDetail = new ClsSc_PPBomChangeSub_K3();
			this.BillNew = new ClsSc_PPBomChange_K3();
			if (!this.Sub_AllowSave())
			{
				return false;
			}
			// Only Edit carries over the existing HInterID. Add and copied bills leave it unset,
			// so they are created as new bills.
			if (this.BillStatus == ClsPub.Enum_BillStatus.Edit)
			{
				this.BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;
			}
			// Year and period come from the header date; a date in March gives HPeriod 3.
			this.BillNew.omodel.HYear = this.dtpHDate.Value.Year;
			this.BillNew.omodel.HPeriod = this.dtpHDate.Value.Month;
			this.BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
			this.BillNew.omodel.HDate = this.dtpHDate.Value;
			this.BillNew.DetailColl = new List<ClsSc_PPBomChangeSub_K3>();
			for (int i = 0; i <= this.grdMain.RowCount - 1; i++)
			{
				// Only rows with both a nonzero material ID (HMaterIDCol) and a nonzero task ID
				// (HICMOInterIDCol) are saved. Other rows are skipped without a message.
				if (ClsPub.isLong(this.grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0L && ClsPub.isLong(this.grdMain.Rows[i].Cells[HICMOInterIDCol].Value) != 0L)
				{
					ClsSc_PPBomChangeSub_K3 oDetailObject = new ClsSc_PPBomChangeSub_K3();
					// HEntryID is the grid index plus one, so skipped rows leave gaps: lines in
					// rows 0 and 2 are saved as entries 1 and 3.
					oDetailObject.HEntryID = i + 1;
					oDetailObject.FICMOInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HICMOInterIDCol].Value);
					oDetailObject.FICMOInterBN = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HICMOInterBNCol].Value);
					oDetailObject.FProductItemID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HProductItemIDCol].Value);
					oDetailObject.FProductUnitID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HProductUnitIDCol].Value);
					// The ClsPub.isLong, isDoule and isStrNull readers turn cell values, which may
					// be strings, numbers or empty, into the detail's types.
					oDetailObject.FAuxQty = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HAuxQtyCol].Value);
					oDetailObject.FPPBomBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HPPBomBillNoCol].Value);
					oDetailObject.FPPBomInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HPPBomInterIDCol].Value);
					oDetailObject.FPPBomEntryID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HPPBomEntryIDCol].Value);
					oDetailObject.FChangeFlag = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HChangeFlagCol].Value);
					oDetailObject.FItemID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HMaterIDCol].Value);
					oDetailObject.FUnitID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HUnitIDCol].Value);
					oDetailObject.FBomInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HBomInterIDCol].Value);
					oDetailObject.FMaterielType = ClsPub.isLong(this.grdMain.Rows[i].Cells[HMaterielTypeCol].Value);
					// The material type is always written as 371, whatever HMaterielTypeCol holds,
					// so every saved entry carries that type.
					if (oDetailObject.FMaterielType != 371L)
					{
						oDetailObject.FMaterielType = 371L;
					}
					oDetailObject.FQtyScrap = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HQtyScrapCol].Value);
					oDetailObject.FBOMInPutAuxQTY = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HBOMInPutAuxQTYCol].Value);
					oDetailObject.FAuxQtyPick = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HAuxQtyPickCol].Value);
					oDetailObject.FAuxQtyMust = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HAuxQtyMustCol].Value);
					oDetailObject.FAuxStockQty = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HAuxStockQtyCol].Value);
					oDetailObject.FDisCardAuxQty = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HDisCardAuxQtyCol].Value);
					oDetailObject.FSendItemDate = ClsPub.isDate(this.grdMain.Rows[i].Cells[HSendItemDateCol].Value);
					if (oDetailObject.FSendItemDate.Equals(null))
					{
						MessageBox.Show("第" + i.ToString() + "行物料计划发料日期为空", "提示");
						return false;
					}
					oDetailObject.FStockID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HStockIDCol].Value);
					// A row is refused when its HAuxStockQtyCol quantity is greater than its
					// HAuxQtyPickCol quantity. The row number in the message is the zero-based
					// grid index i, so the first grid row shows as 0.
					if (oDetailObject.FAuxStockQty > oDetailObject.FAuxQtyPick)
					{
						MessageBox.Show("第" + i.ToString() + "行物料应发数量小于已领数量", "提示");
						return false;
					}
					this.BillNew.DetailColl.Add(oDetailObject);
				}
			}
			bool tag;
			// Add creates the bill. Any other status modifies the bill whose HInterID was copied
			// above.
			if (this.BillStatus == ClsPub.Enum_BillStatus.Add)
			{
				tag = this.BillNew.AddBill(ref ClsPub.sExeReturnInfo);
			}
			else
			{
				tag = this.BillNew.ModifyBill(this.BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
			}
			if (tag)
			{
				this.BillChange = true;
				MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
				// After an add the form goes straight to a new blank bill. After an edit it
				// returns to Browse with the saved content still on screen.
				if (this.BillStatus == ClsPub.Enum_BillStatus.Add)
				{
					this.Sub_AddBill();
				}
				else if (this.BillStatus == ClsPub.Enum_BillStatus.Edit)
				{
					this.BillStatus = ClsPub.Enum_BillStatus.Browse;
				}
				this.Sub_OperStatus();
				return true;
			}
			// On failure the mode is unchanged, so the user can correct the lines and save again.
			MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
			return false;
		}

		/// <summary>
		/// Rebuilds grdMain to 20 rows and 58 columns, runs initGridFst with the form's Name, sets
		/// the headers, hides the ID columns, and hands the column list to initGridLast with
		/// oSumGrid.
		/// </summary>
		private void initGrid()
		{
			this.grdMain.RowCount = 20;
			// The count must cover the highest constant, HItemSuiteCol = 57.
			this.grdMain.ColumnCount = 58;
			Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);
			this.grdMain.Columns[HICMOInterBNCol].HeaderText = "生产任务单号";
			this.grdMain.Columns[HProductNumberCol].HeaderText = "产品代码";
			this.grdMain.Columns[HProductNameCol].HeaderText = "产品名称";
			this.grdMain.Columns[HProductModelCol].HeaderText = "产品规格";
			this.grdMain.Columns[HProductUnitNameCol].HeaderText = "生产单位";
			this.grdMain.Columns[HAuxQtyCol].HeaderText = "生产数量";
			this.grdMain.Columns[HPPBomBillNoCol].HeaderText = "投料单号";
			this.grdMain.Columns[HChangeFlagCol].HeaderText = "变更标记";
			this.grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
			this.grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
			this.grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
			this.grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
			this.grdMain.Columns[HUnitIDCol].HeaderText = "单位ID";
			this.grdMain.Columns[HUnitNumberCol].HeaderText = "单位代码";
			this.grdMain.Columns[HUnitNameCol].HeaderText = "单位名称";
			this.grdMain.Columns[HMaterielTypeCol].HeaderText = "子项类型";
			this.grdMain.Columns[HQtyScrapCol].HeaderText = "基本单位用量";
			this.grdMain.Columns[HBOMInPutAuxQTYCol].HeaderText = "标准用量";
			this.grdMain.Columns[HScrapCol].HeaderText = "损耗率(%)";
			this.grdMain.Columns[HAuxQtyLossCol].HeaderText = "损耗数量";
			this.grdMain.Columns[HRealScrapCol].HeaderText = "实际损耗率(%)";
			this.grdMain.Columns[HAuxQtyPickCol].HeaderText = "应发数量";
			this.grdMain.Columns[HAuxQtyMustCol].HeaderText = "计划投料数量";
			this.grdMain.Columns[HAuxStockQtyCol].HeaderText = "已领数量";
			this.grdMain.Columns[HDisCardAuxQtyCol].HeaderText = "报废数量";
			this.grdMain.Columns[HSnoCol].HeaderText = "序号";
			this.grdMain.Columns[HSendItemDateCol].HeaderText = "计划发料日期";
			this.grdMain.Columns[HStockIDCol].HeaderText = "仓库ID";
			this.grdMain.Columns[HStockNumberCol].HeaderText = "仓库代码";
			this.grdMain.Columns[HStockNameCol].HeaderText = "仓库";
			this.grdMain.Columns[HSPIDCol].HeaderText = "仓位ID";
			this.grdMain.Columns[HSPNumberCol].HeaderText = "仓位代码";
			this.grdMain.Columns[HSPNameCol].HeaderText = "仓位";
			this.grdMain.Columns[HBatchNoCol].HeaderText = "批号";
			this.grdMain.Columns[HBackFlushCol].HeaderText = "倒冲";
			this.grdMain.Columns[HOPerIDCol].HeaderText = "工序ID";
			this.grdMain.Columns[HOPerNumberCol].HeaderText = "工序代码";
			this.grdMain.Columns[HOPerNameCol].HeaderText = "工序";
			this.grdMain.Columns[HMachinePosCol].HeaderText = "工位ID";
			this.grdMain.Columns[HMachinePosNumberCol].HeaderText = "工位代码";
			this.grdMain.Columns[HMachinePosNameCol].HeaderText = "工位";
			this.grdMain.Columns[HISForBidenCol].HeaderText = "禁用";
			this.grdMain.Columns[HISPrimaryCol].HeaderText = "关键件";
			this.grdMain.Columns[HUseStatusCol].HeaderText = "使用状态";
			this.grdMain.Columns[HNoteCol].HeaderText = "备注";
			this.grdMain.Columns[HAuxQtySupplyCol].HeaderText = "补料数量";
			this.grdMain.Columns[HOperSNCol].HeaderText = "工序号";
			this.grdMain.Columns[HBomInterIDCol].HeaderText = "客户BOM编号";
			this.grdMain.Columns[HIsREPITEMCol].HeaderText = "存在替代关系";
			this.grdMain.Columns[HPositionNoCol].HeaderText = "位置号";
			this.grdMain.Columns[HItemSizeCol].HeaderText = "坯料尺寸";
			this.grdMain.Columns[HItemSuiteCol].HeaderText = "坯料数";
			// HTagCol holds the "*" row marker; it and the ID columns stay hidden but are still
			// read and written.
			this.grdMain.Columns[HTagCol].Visible = false;
			this.grdMain.Columns[HMaterIDCol].Visible = false;
			this.grdMain.Columns[HUnitIDCol].Visible = false;
			this.grdMain.Columns[HOPerIDCol].Visible = false;
			this.grdMain.Columns[HMachinePosCol].Visible = false;
			this.grdMain.Columns[HStockIDCol].Visible = false;
			this.grdMain.Columns[HSPIDCol].Visible = false;
			this.grdMain.Columns[HICMOInterIDCol].Visible = false;
			this.grdMain.Columns[HProductItemIDCol].Visible = false;
			this.grdMain.Columns[HProductUnitIDCol].Visible = false;
			this.grdMain.Columns[HPPBomInterIDCol].Visible = false;
			this.grdMain.Columns[HPPBomEntryIDCol].Visible = false;
			this.grdMain.Columns[HMaterielTypeCol].Visible = false;
			// The list is each index followed by a comma, here "16,39,34,20,29,32,11,". It is
			// passed as the first argument of initGridLast.
			string sCanEmptyCol = string.Concat(new string[]
			{
				HMaterNumberCol.ToString(),
				",",
				HBatchNoCol.ToString(),
				",",
				HStockNumberCol.ToString(),
				",",
				HQtyScrapCol.ToString(),
				",",
				HAuxQtyMustCol.ToString(),
				",",
				HSendItemDateCol.ToString(),
				",",
				HPPBomBillNoCol.ToString(),
				","
			});
			Xt_BaseBillFun.initGridLast(sCanEmptyCol, "", this.oSumGrid);
		}

		/// <summary>
		/// sTag selects the calculation, and only 0 is handled. grdMain_CellEndEdit calls it with 0
		/// for the row just edited.
		/// </summary>
		private void RowCount(int sRow, int sTag)
		{
			if (sTag == 0)
			{
				double dCount = 0.0;
				// Planned quantity is HQtyScrapCol (usage per unit) times HAuxQtyCol (production
				// quantity), e.g. 2.5 * 40 = 100. The same product overwrites HBOMInPutAuxQTYCol,
				// HAuxQtyPickCol and HAuxQtyMustCol, so any manual value there is lost after any
				// cell edit on the row. Empty or non-numeric cells give 0 through isDoule.
				dCount = ClsPub.isDoule(this.grdMain.Rows[sRow].Cells[HQtyScrapCol].Value) * ClsPub.isDoule(this.grdMain.Rows[sRow].Cells[HAuxQtyCol].Value);
				this.grdMain.Rows[sRow].Cells[HBOMInPutAuxQTYCol].Value = dCount.ToString();
				this.grdMain.Rows[sRow].Cells[HAuxQtyPickCol].Value = dCount.ToString();
				this.grdMain.Rows[sRow].Cells[HAuxQtyMustCol].Value = dCount.ToString();
			}
		}

		private void cmdHDeptID_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Keeps the Tag at "0" when the text is emptied, so ClsPub.isLong on it gives 0 in the
		/// HDeptID filter.
		/// </summary>
		private void txtHDeptID_TextChanged(object sender, EventArgs e)
		{
			if (this.txtHDeptID.Text.Length == 0)
			{
				this.txtHDeptID.Tag = "0";
			}
		}

		/// <summary>
		/// Returns false for the material number and unit ID columns without touching the row. For
		/// other columns it marks the row with "*" in HTagCol, clears oSumGrid.EditStatus and
		/// returns true.
		/// </summary>
		public bool CheckGridCell(Cell oCell)
		{
			int row = oCell.Row;
			int col = oCell.Col;
			if (col == HMaterNumberCol)
			{
				return false;
			}
			if (col == HUnitIDCol)
			{
				return false;
			}
			this.grdMain.Rows[row].Cells[HTagCol].Value = "*";
			this.oSumGrid.EditStatus = false;
			return true;
		}

		private bool IsNullRow(int Row)
		{
			// A row counts as empty based on HMaterIDCol, the hidden material ID.
			return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, this.grdMain);
		}

		private bool CheckGridRow(int Row)
		{
			Cell oCell = new Cell();
			int col = 0;
			for (col = 0; col < this.grdMain.ColumnCount; col++)
			{
				oCell.Row = Row;
				oCell.Col = col;
			}
			return true;
		}

		/// <summary>
		/// Called for each key pressed in a grid cell editor. It does nothing outside Add and Edit,
		/// and F7 opens a lookup chosen by column.
		/// </summary>
		private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
		{
			ClsGy_Process_View omodel_pro = new ClsGy_Process_View();
			ClsK3_Employee_View omodel_emp = new ClsK3_Employee_View();
			ClsK3_Material_View omodel_item = new ClsK3_Material_View();
			ClsK3_Unit_View omodel_unit = new ClsK3_Unit_View();
			ClsGy_Source_View omodel_so = new ClsGy_Source_View();
			if (!this.grdStatus)
			{
				return;
			}
			this.oSumGrid.EditStatus = true;
			// Every key other than F7 only marks the grid as being edited.
			if (sKeyCode != (int)Keys.F7)
			{
				return;
			}
			switch (sCol)
			{
			// When the picker returns, the material is re-read by HItemID and its unit is filled
			// from HUnitID. When the picker or the re-read fails, the material columns are emptied
			// and its ID is set to 0.
			case HMaterNumberCol:
				omodel_item.WherePart = "";
				if (omodel_item.RefreshView())
				{
					if (omodel_item.GetInfoByID(omodel_item.omodel.HItemID))
					{
						this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value = omodel_item.omodel.HItemID.ToString();
						this.grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = omodel_item.omodel.HNumber;
						this.grdMain.Rows[sRow].Cells[HMaterNameCol].Value = omodel_item.omodel.HName;
						if (omodel_unit.GetInfoByID(omodel_item.omodel.HUnitID))
						{
							this.grdMain.Rows[sRow].Cells[HUnitIDCol].Value = omodel_unit.omodel.HItemID.ToString();
							this.grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = omodel_unit.omodel.HNumber;
							this.grdMain.Rows[sRow].Cells[HUnitNameCol].Value = omodel_unit.omodel.HName;
						}
						else
						{
							this.grdMain.Rows[sRow].Cells[HUnitIDCol].Value = "";
							this.grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
							this.grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
						}
					}
					else
					{
						this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
						this.grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
						this.grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
						this.grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
						this.grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
						this.grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
					}
				}
				else
				{
					this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
					this.grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
					this.grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
					this.grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
				}
				break;
			// Fills the unit ID, number and name from the picked unit, or empties them when
			// nothing is picked.
			case HUnitNumberCol:
				omodel_unit.WherePart = "";
				if (omodel_unit.RefreshView())
				{
					this.grdMain.Rows[sRow].Cells[HUnitIDCol].Value = omodel_unit.oModel.HItemID.ToString();
					this.grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = omodel_unit.oModel.HNumber;
					this.grdMain.Rows[sRow].Cells[HUnitNameCol].Value = omodel_unit.oModel.HName;
				}
				else
				{
					this.grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
					this.grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
					this.grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
				}
				break;
			// Opens the source list with no filter; the picked lines replace the whole grid
			// through FillSelectData.
			case HPPBomBillNoCol:
			{
				Cls_S_K3_PPBomList oPPBomList = new Cls_S_K3_PPBomList();
				if (oPPBomList.Refresh(""))
				{
					this.FillSelectData(oPPBomList.oBillSelectColl);
				}
				break;
			}
			// After the lookup writes the cells, the live editor gets the new number too. The
			// editor's text is committed to the cell when editing ends, so without this the old
			// text would overwrite the lookup result.
			case HStockNumberCol:
				ClsBaseSelect_K3.SetGridByWareHouse_K3(this.grdMain, sRow, HStockIDCol, HStockNumberCol, HStockNameCol);
				oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HStockNumberCol].Value);
				break;
			// The date is written to the cell and to the editor for the same reason as the
			// warehouse number. If nothing is picked, both keep their text.
			case HSendItemDateCol:
				this.oSelectDate.sDate = ClsPub.isDate(this.grdMain.Rows[sRow].Cells[HSendItemDateCol].Value);
				this.oSelectDate.ShowDialog();
				if (this.oSelectDate.isSelected)
				{
					this.grdMain.Rows[sRow].Cells[HSendItemDateCol].Value = this.oSelectDate.MC1.SelectionStart.ToShortDateString();
					oEdit.Text = this.oSelectDate.MC1.SelectionStart.ToShortDateString();
				}
				break;
			}
		}

		/// <summary>
		/// Sets oSumGrid.Changelock during the fill and resets the grid. i counts every picked
		/// item, while rows are added and filled only for items whose BillType is "88". With three
		/// "88" items, rows 0 to 2 are filled and the grid grows to 23. If the middle item has
		/// another type, row 1 stays blank and row 2 holds the third item.
		/// </summary>
		private void FillSelectData(List<BillSelect> oList)
		{
			ClsCN cn = new ClsCN();
			this.oSumGrid.Changelock = true;
			this.initGrid();
			int i = -1;
			foreach (BillSelect oBillSelect in oList)
			{
				i++;
				if (oBillSelect.BillType == "88")
				{
					this.grdMain.Rows.Add();
					this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
					// The main and sub IDs go through ClsPub.isLong before being joined into the
					// query, so only numbers reach the SQL text.
					DataSet dsHead = cn.RunProcReturn(string.Concat(new object[]
					{
						"select * from h_v_K3_PPBomList  where hmainid=",
						ClsPub.isLong(oBillSelect.BillMainID),
						" and hsubid=",
						ClsPub.isLong(oBillSelect.BillSubID)
					}), "h_v_K3_PPBomList");
					this.Sub_WriteInForm(dsHead.Tables[0], i);
				}
			}
			this.oSumGrid.Changelock = false;
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
		}

		/// <summary>
		/// Copies the first row of the view result into grid row i, one view column per grid
		/// column. The view must supply every column named here, and an empty result makes Rows[0]
		/// throw IndexOutOfRangeException.
		/// </summary>
		private void Sub_WriteInForm(DataTable oTable, int i)
		{
			ClsK3_Material_View oUpdateModel = new ClsK3_Material_View();
			this.grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[0]["生产任务单内码"].ToString();
			this.grdMain.Rows[i].Cells[HICMOInterBNCol].Value = oTable.Rows[0]["任务单"].ToString();
			this.grdMain.Rows[i].Cells[HProductItemIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
			this.grdMain.Rows[i].Cells[HProductNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
			this.grdMain.Rows[i].Cells[HProductNameCol].Value = oTable.Rows[0]["产品"].ToString();
			this.grdMain.Rows[i].Cells[HProductModelCol].Value = oTable.Rows[0]["产品规格型号"].ToString();
			this.grdMain.Rows[i].Cells[HProductUnitIDCol].Value = oTable.Rows[0]["hunitid"].ToString();
			this.grdMain.Rows[i].Cells[HProductUnitNameCol].Value = oTable.Rows[0]["产品单位"].ToString();
			this.grdMain.Rows[i].Cells[HAuxQtyCol].Value = oTable.Rows[0]["生产数量"].ToString();
			this.grdMain.Rows[i].Cells[HPPBomBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
			this.grdMain.Rows[i].Cells[HPPBomInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
			this.grdMain.Rows[i].Cells[HPPBomEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
			// The change flag is stored as the char '0', and Sub_SaveBill later reads it back as a
			// string through ClsPub.isStrNull.
			this.grdMain.Rows[i].Cells[HChangeFlagCol].Value = '0';
			this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
			this.grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid2"].ToString();
			this.grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
			this.grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
			// A read-only cell opens no editor, so F7 cannot replace the material on lines taken
			// from a source bill.
			this.grdMain.Rows[i].Cells[HMaterNumberCol].ReadOnly = true;
			this.grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
			this.grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["hunitid2"].ToString();
			this.grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["单位代码"].ToString();
			this.grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["单位"].ToString();
			// Quantities, IDs and the date are stored as numbers and a date rather than strings,
			// and Sub_SaveBill reads either form through the ClsPub converters.
			this.grdMain.Rows[i].Cells[HBomInterIDCol].Value = ClsPub.isLong(oTable.Rows[0]["HBomInterID"]);
			this.grdMain.Rows[i].Cells[HMaterielTypeCol].Value = oTable.Rows[0]["HMaterielType"].ToString();
			this.grdMain.Rows[i].Cells[HQtyScrapCol].Value = ClsPub.isDoule(oTable.Rows[0]["HAuxQtyScrap"]);
			this.grdMain.Rows[i].Cells[HBOMInPutAuxQTYCol].Value = ClsPub.isDoule(oTable.Rows[0]["HBOMInPutAuxQTY"]);
			this.grdMain.Rows[i].Cells[HAuxQtyPickCol].Value = ClsPub.isDoule(oTable.Rows[0]["HAuxQtyPick"]);
			this.grdMain.Rows[i].Cells[HAuxQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["HAuxQtyMust"]);
			this.grdMain.Rows[i].Cells[HAuxStockQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["HAuxStockQty"]);
			this.grdMain.Rows[i].Cells[HDisCardAuxQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["HDiscardAuxQty"]);
			this.grdMain.Rows[i].Cells[HSendItemDateCol].Value = ClsPub.isDate(oTable.Rows[0]["HSendItemDate"]);
			this.grdMain.Rows[i].Cells[HStockIDCol].Value = oTable.Rows[0]["hstockid"].ToString();
			this.grdMain.Rows[i].Cells[HStockNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
			this.grdMain.Rows[i].Cells[HStockNameCol].Value = oTable.Rows[0]["仓库"].ToString();
		}

		/// <summary>
		/// Acts only when the source-type combo reads 生产派工单, filtering the list by the department
		/// ID held in txtHDeptID.Tag.
		/// </summary>
		private void cmdSourceBillNo_Click(object sender, EventArgs e)
		{
			if (this.cmbSourceBillType.Text.Trim() == "生产派工单")
			{
				string sWherePart = " and HDeptID=" + ClsPub.isLong(this.txtHDeptID.Tag).ToString();
				Cls_S_Sc_ICMOSortBill oSortBill = new Cls_S_Sc_ICMOSortBill();
				if (oSortBill.Refresh(sWherePart))
				{
					this.FillSelectData2(oSortBill.oBillSelectColl);
				}
			}
		}

		/// <summary>
		/// Same flow as FillSelectData, but it takes items of BillType "3708" from
		/// h_v_Sc_ICMOSortBillList. It reuses Sub_WriteInForm, so this view must expose the same
		/// column names.
		/// </summary>
		private void FillSelectData2(List<BillSelect> oList)
		{
			ClsCN cn = new ClsCN();
			this.oSumGrid.Changelock = true;
			this.initGrid();
			int i = -1;
			foreach (BillSelect oBillSelect in oList)
			{
				i++;
				if (oBillSelect.BillType == "3708")
				{
					this.grdMain.Rows.Add();
					this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
					DataSet dsHead = cn.RunProcReturn(string.Concat(new object[]
					{
						"select * from h_v_Sc_ICMOSortBillList where hmainid=",
						ClsPub.isLong(oBillSelect.BillMainID),
						" and hsubid=",
						ClsPub.isLong(oBillSelect.BillSubID)
					}), "h_v_Sc_ICMOSortBillList");
					this.Sub_WriteInForm(dsHead.Tables[0], i);
				}
			}
			this.oSumGrid.Changelock = false;
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
		}

		private void Sub_WriteInForm2(DataTable oTable, int i)
		{
		}

		/// <summary>
		/// A pick sets the text to the unit name and the Tag to its ID. Without a pick only the
		/// text is cleared.
		/// </summary>
		private void cmdHUnitID_Click(object sender, EventArgs e)
		{
			ClsK3_Unit_View omodel = new ClsK3_Unit_View();
			if (omodel.RefreshView())
			{
				this.txtHUnitID.Text = omodel.oModel.HName;
				this.txtHUnitID.Tag = omodel.oModel.HItemID.ToString();
				return;
			}
			this.txtHUnitID.Text = "";
		}

		/// <summary>
		/// Clearing the text on a cancelled pick raises TextChanged, which resets the Tag to "0".
		/// </summary>
		private void cmdHDeptID_Click_1(object sender, EventArgs e)
		{
			ClsK3_Department_View omodel = new ClsK3_Department_View();
			if (omodel.RefreshView())
			{
				this.txtHDeptID.Text = omodel.oModel.HName;
				this.txtHDeptID.Tag = omodel.oModel.HItemID.ToString();
				return;
			}
			this.txtHDeptID.Text = "";
		}

		/// <summary>
		/// A pick fills number, Tag ID and name. The model is filled only when GetInfoByID on that
		/// ID succeeds; without a pick all three texts are emptied.
		/// </summary>
		private void cmdHMaterID_Click(object sender, EventArgs e)
		{
			ClsK3_Material_View omodel = new ClsK3_Material_View();
			if (omodel.RefreshView())
			{
				this.txtHMaterID.Text = omodel.oModel.HNumber;
				this.txtHMaterID.Tag = omodel.oModel.HItemID.ToString();
				this.txtHMaterName.Text = omodel.oModel.HName;
				if (omodel.GetInfoByID(omodel.oModel.HItemID))
				{
					this.txtHMaterModel.Text = omodel.omodel.HModel;
					return;
				}
			}
			else
			{
				this.txtHMaterID.Text = "";
				this.txtHMaterName.Text = "";
				this.txtHMaterModel.Text = "";
			}
		}

		/// <summary>
		/// The edit is cancelled when Xt_BaseBillFun.AllowEdit returns true for grdStatus, oSumGrid
		/// and the current column.
		/// </summary>
		private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			int sCol = this.grdMain.CurrentCell.ColumnIndex;
			if (Xt_BaseBillFun.AllowEdit(this.grdStatus, this.oSumGrid, sCol))
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Realigns the totals, recomputes the row's quantities, then unhooks KeyDown. DataGridView
		/// reuses its editing controls, so without the unhook each edit would add another handler
		/// and F7 would run its lookup several times.
		/// </summary>
		private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
			this.RowCount(e.RowIndex, 0);
			if (this.EditingControl != null)
			{
				this.EditingControl.KeyDown -= new KeyEventHandler(this.EditingControl_KeyDown);
				this.EditingControl = null;
			}
		}

		/// <summary>
		/// Runs only in Add and Edit, realigning the totals as the current cell changes.
		/// </summary>
		private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			if (!this.grdStatus)
			{
				return;
			}
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
			if (!this.CheckGridRow(this.oSumGrid.OldCell.Row))
			{
			}
		}

		/// <summary>
		/// Column width changes move the grdSum columns with grdMain.
		/// </summary>
		private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
		}

		/// <summary>
		/// Only text-box editors are hooked, so F7 lookups work only in text columns.
		/// </summary>
		private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (this.grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
			{
				this.EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
				this.EditingControl.KeyDown += new KeyEventHandler(this.EditingControl_KeyDown);
			}
		}

		/// <summary>
		/// Forwards the key code (F7 is 118) with the current row and column to Sub_GridKey.
		/// </summary>
		private void EditingControl_KeyDown(object sender, KeyEventArgs e)
		{
			this.Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, this.EditingControl);
		}

		/// <summary>
		/// Row header width changes realign grdSum with grdMain.
		/// </summary>
		private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
		}

		/// <summary>
		/// Keeps the totals strip aligned with the scrolled grid and shows the current row again.
		/// </summary>
		private void grdMain_Scroll(object sender, ScrollEventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
			this.oSumGrid.DisplayCurRow();
		}

		/// <summary>
		/// Lets the user pick a print template for ModName. Only an OK result loads that template
		/// and opens the preview.
		/// </summary>
		private void yl_Click(object sender, EventArgs e)
		{
			Gy_OpenTmp onew = new Gy_OpenTmp();
			onew.sBillName = this.ModName;
			onew.sBillModel = this.ModCaption;
			onew.ShowDialog();
			if (onew.OKTag == ClsPub.Enum_OKTag.OK)
			{
				this.Sub_SetReport(onew.sOpenTmp);
				this.Report.PrintPreview(true);
			}
		}

		/// <summary>
		/// Fills the report's header fields by name from the header controls; each name has to
		/// exist in the loaded template.
		/// </summary>
		private void ReportBeforePostRecord()
		{
			this.Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
			this.Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
			this.Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
			this.Report.FieldByName("业务员").AsString = this.txtHMaterID.Text;
			this.Report.FieldByName("内部单据号").AsString = this.txtHOrderBillNo.Text;
			this.Report.FieldByName("表头备注").AsString = this.txtHAuxQty.Text;
		}

		/// <summary>
		/// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
		/// </summary>
		private void Sub_SetReport(string sOpenTmp)
		{
			// A new report object per preview means the event handlers attach to a fresh instance
			// and do not pile up across previews.
			Report = new GridppReport();
			// The template is read from the PrintTmp folder under ClsPub.AppPath as the picked
			// name plus .grf.
			Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
			Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
			Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
		}

		/// <summary>
		/// Called by the report when it asks for detail records.
		/// </summary>
		private void ReportFetchRecordByDataTable()
		{
			// Grid rows are copied to the report through grdPrint, using HMaterIDCol as the key
			// column.
			Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, HMaterIDCol);
		}
	}
}
