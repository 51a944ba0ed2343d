/*
 * Shows a product's work-instruction pictures on a maximized screen, on top of a bill-editing form
 * for DAL.ClsSc_MESBeginWorkBill. After the form starts, a one-shot timer starts a blank bill and
 * fills the task order, batch and product fields from public fields the opener set. The operator
 * picks a folder, and the full-height buttons at the left and right step through its files in a
 * picture box; each picture is copied into memory so the file is not held open. Behind this,
 * BillOld holds the loaded record whose HInterID keys every show, check, close and void call, and
 * BillNew is rebuilt on each save. BillStatus (Browse, Add, Edit) decides through Sub_OperStatus
 * which buttons and header fields are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Pub_Class;
using DAL;
using Model;
using DBUtility;
using gregn6Lib;

namespace WorkM
{
    public class Sc_MESNowWorkBill_Fast : Form
    {
        #region 定义变量

    //主表格
        //MESBeginWorkBillMain
    //以下列名字依次与表MESBeginWorkBillMain相对
        public const short HTagCol = 0;//标记
        /// <summary>
        /// The main-grid indexes run without gaps from HTagCol = 0 to HRelationMoneyCol = 51 in the
        /// column order of MESBeginWorkBillMain, so a column added in the middle shifts every later
        /// constant. Process, product, operator, group, resource, reason and checker each take an
        /// ID, number and name triple.
        /// </summary>
        public const short HSnoCol = 1;//序号
        public const short HProcIDCol = 2;//工序ID
        public const short HProcNumberCol = 3;//工序
        public const short HProcNameCol = 4;//工序名称
        public const short HMaterIDCol = 5;//产品ID
        public const short HMaterNumberCol = 6;//产品代码
        public const short HMaterNameCol = 7;//产品名称
        public const short HEmpIDCol = 8;//操作员ID
        public const short HEmpNumberCol = 9;//操作员
        public const short HEmpNameCol = 10;//操作员名称
        public const short HGroupIDCol = 11;//班组ID
        public const short HGroupNumberCol = 12;//班组
        public const short HGroupNameCol = 13;//班组名称
        public const short HSourceIDCol = 14;//资源ID
        public const short HSourceNumberCol = 15;//资源
        public const short HSourceNameCol = 16;//资源名称
        public const short HBadBarCodeCol = 17;//不合格条码
        public const short HBadReasonIDCol = 18;//不合格原因ID
        public const short HBadReasonNumberCol = 19;//不合格原因
        public const short HBadReasonNameCol = 20;//不合格原因名称
        public const short HBadCountCol = 21;//不合格数量
        public const short HBadPrirceCol = 22;//不合格单价
        public const short HBadMoneyCol = 23;//不合格金额
        public const short HCheckEmpIDCol = 24;//检验人ID
        public const short HCheckEmpNumberCol = 25;//检验人
        public const short HCheckEmpNameCol = 26;//检验人名称
        public const short HICMOInterIDCol = 27;//任务单内码
        public const short HICMOBillNoCol = 28;//任务单
        public const short HWWOrderInterIDCol = 29;//委外订单内码
        public const short HWWOrderEntryIDCol = 30;//委外订单子ID
        public const short HWWOrderBillNoCol = 31;//委外订单
        public const short HSeOrderInterIDCol = 32;//销售订单内码
        public const short HSeOrderEntryIDCol = 33;//销售订单子ID
        public const short HSeOrderBillNoCol = 34;//销售订单
        public const short HProcExchInterIDCol = 35;//工序流转卡内码
        public const short HProcExchEntryIDCol = 36;//工序流转卡子ID
        public const short HProcExchBillNoCol = 37;//工序流转卡
        public const short HProcExchReportInterIDCol = 38;//工序流转卡汇报单内码
        public const short HProcExchReportEntryIDCol = 39;//工序流转卡汇报单子ID
        public const short HProcExchReportBillNoCol = 40;//工序流转卡汇报单
        public const short HEntryIDCol = 41;//子ID
        public const short HCloseManCol = 42;//行关闭人
        public const short HEntryCloseDateCol = 43;//行关闭日期
        public const short HCloseTypeCol = 44;//行状态
        public const short HRemarkCol = 45;//备注
        public const short HSourceInterIDCol = 46;//源单内码
        public const short HSourceEntryIDCol = 47;//源单子ID
        public const short HSourceBillNoCol = 48;//源单单号
        public const short HSourceBillTypeCol = 49;//源单单据类型
        public const short HRelationQtyCol = 50;//关联数量
        public const short HRelationMoneyCol = 51;//关联金额

        //附表格
    //以下列名字依次与表MESBeginWorkSecBillMain相对
        public const short SecHTagCol = 0;//标记
        /// <summary>
        /// The secondary-grid indexes likewise run 0 to 14 with no gaps and end in the four
        /// source-bill columns: inner ID, entry ID, bill type and bill number.
        /// </summary>
        public const short SecHSnoCol = 1;//序号
        public const short SecHMaterIDCol = 2;//物料ID
        public const short SecHMaterNumberCol = 3;//物料
        public const short SecHMaterNameCol = 4;//物料名称
        public const short SecHMaterModelCol = 5;//物料型号
        public const short SecHBarCodeCol = 6;//条码
        public const short SecHQtyCol = 7;//数量
        public const short SecHWhIDCol = 8;//发料仓库ID
        public const short SecHWhNumberCol = 9;//发料仓库
        public const short SecHWhNameCol = 10;//发料仓库名称
        public const short SecHSourceInterIDCol = 11;//源单内码
        public const short SecHSourceEntryIDCol = 12;//源单子ID
        public const short SecHSourceBillTypeCol = 13;//源单单据类型
        public const short SecHSourceBillNoCol = 14;//源单单据号

        //主表字段名称
        public const string ModName = "3787";
        /// <summary>
        /// The Load handler uses this as both the window title and the caption label, replacing the
        /// designer's placeholder text.
        /// </summary>
        public string ModCaption = "工位指导书";
        /// <summary>
        /// These are permission names passed to ClsPub.Security_Log, and one name can guard a pair
        /// of actions: the Check name covers check and uncheck, Close covers close and restore, and
        /// Delete covers void and undo-void.
        /// </summary>
        public const string ModRightName = "Sc_MESBeginWorkBill";
        public const string ModRightNameEdit = "Sc_MESBeginWorkBill_Edit";
        public const string ModRightNameCheck = "Sc_MESBeginWorkBill_Check";
        public const string ModRightNameClose = "Sc_MESBeginWorkBill_Close";
        public const string ModRightNameDelete = "Sc_MESBeginWorkBill_Delete";
        public const string ModRightNameMoney = "Sc_MESBeginWorkBill_Money";
        public const string ModRightNameQty = "Sc_MESBeginWorkBill_Qty";

        /// <summary>
        /// Owns timer1 and timer2, which are created with this container, so disposing it in
        /// Dispose also releases both timers.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton xz;
        private System.Windows.Forms.ToolStripButton xg;
        private System.Windows.Forms.ToolStripButton sc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton bc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton fq;
        private System.Windows.Forms.ToolStripButton sh;
        private System.Windows.Forms.ToolStripButton qsh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

        private System.Windows.Forms.ToolStripButton sz;
        private System.Windows.Forms.ToolStripButton syz;
        private System.Windows.Forms.ToolStripButton xyz;
        private System.Windows.Forms.ToolStripButton mz;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel P1;
        private PictureBox pic1;
        /// <summary>
        /// Enabled at design time with the default interval; its handler switches it off on the
        /// first tick, so the header fill runs only once after the message loop starts.
        /// </summary>
        private Timer timer1;
        private ToolStripButton AddRow;//增行
        private ToolStripButton DelRow;//删行
        private ToolStripSeparator toolStripSeparator8;
        private GroupBox gbUp;
        private ToolStripButton redblue;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator12;
        private Label label30;
        private TextBox txtHProcExchBillNo;
        private Label label18;
        private TextBox txtHProcExchEntryID;
        private Label label29;
        private Label label12;
        private TextBox txtHProcExchInterID;
        private Label label6;
        private Label label3;
        private TextBox txtHProcExchReportEntryID;
        private TextBox txtHProcExchReportInterID;
        private Label label7;
        private TextBox txtHSumTimes;
        private Label label16;
        private TextBox txtHInStockQty;
        private Label label32;
        private TextBox txtHExplanation;
        private Button cmdHUnitID;
        private Label label26;
        private TextBox txtHUnitID;
        private Button cmdHMaterID;
        private Label label14;
        private TextBox txtHMaterID;
        private Label label1;
        private TextBox txtHICMOBillNo;
        private TextBox txtHRemark;
        private Label label20;
        private DateTimePicker dtpHDate;
        private Label label9;
        private Label label4;
        private TextBox txtHBillNo;
        private DataGridView grdPrint;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton mrlk;
        private Label label22;
        private TextBox txtHInnerBillNo;
        private Panel panel1;
        private Panel panel3;
        private Button cmbBack;
        private Button cmdNext;
        private Button cmdSM;
        private Button cmdHProcID;
        private Label label33;
        private TextBox txtHProcID;
        private Button cmdHGroupID;
        private Label label34;
        private TextBox txtHGroupID;
        private Button cmdHWorkEmpID;
        private Label label35;
        private TextBox txtHWorkEmpID;
        private Button cmdHSourceID;
        private Label label37;
        private TextBox txtHSourceID;
        private Label label38;
        private TextBox txtHTimes;
        private DateTimePicker dtpHRelEndDate;
        private Label label36;
        private DateTimePicker dtpHRelBeginDate;
        private Label label31;
        private Label label42;
        private TextBox txtHBatchNo;
        private Label label43;
        private TextBox txtHModel;
        private TextBox txtHWorkEmpNo;
        private TextBox txtHProcNo;
        private Label label45;
        private Label label46;
        /// <summary>
        /// Ticks every 500 ms from the start, and its handler has an empty body.
        /// </summary>
        private Timer timer2;
        private Label label47;
        private DateTimePicker dtpHPlanEndDate;
        private Label label48;
        private DateTimePicker dtpHPlanBeginDate;
        private Label label49;
        private Label label50;
        private Button cmdHDeptID;
        private TextBox txtHDeptID;
        private TextBox txtHName;
        private Label label51;
        private ToolStripDropDownButton qt;
        private ToolStripMenuItem 关闭ToolStripMenuItem;
        private ToolStripMenuItem 反关闭ToolStripMenuItem;
        private ToolStripMenuItem 作废ToolStripMenuItem;
        private ToolStripMenuItem 撤销作废ToolStripMenuItem;
        private ToolStripMenuItem 审核ToolStripMenuItem;
        private ToolStripMenuItem 反审核ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 隐藏列设置ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem 复制单据ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tm;
        private Label label2;
        private TextBox txtHBeginWorkTime;
        private Button cmdHICMOBillNo;
        private ToolStripButton Select;
        private ToolStripButton Back;
        private ToolStripButton Next;
        private PictureBox pictureBox1;

        /// <summary>
        /// Sub_SaveBill replaces this with a fresh object at the start of each save, so values from
        /// an earlier attempt do not carry into the next one.
        /// </summary>
        public DAL.ClsSc_MESBeginWorkBill BillNew = new DAL.ClsSc_MESBeginWorkBill();
        /// <summary>
        /// Holds the record on screen. Its omodel.HInterID is the key that Sub_ShowBill and every
        /// status routine pass on, and moving to the first or last bill replaces it with a fresh
        /// object first.
        /// </summary>
        public DAL.ClsSc_MESBeginWorkBill BillOld = new DAL.ClsSc_MESBeginWorkBill();
        /// <summary>
        /// Set true after any successful save or status change; nothing in this form sets it back
        /// to false.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Sub_OperStatus reads this to enable buttons, Sub_AllowSave passes it to the bill-number
        /// check, and Sub_SaveBill picks AddBill or ModifyBill by it.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// Sub_OperStatus sets this true in Add and Edit and false in Browse.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// FillSelectData holds its Changelock flag true while selected rows are written and clears
        /// it afterwards.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        private ToolStripButton set;
        private ToolStripButton dy;
        public long HICMOInterID = 0;
        /// <summary>
        /// HICMOBillNo, HMaterID and HBatchNo are inputs from the opener. timer1_Tick copies them
        /// into the header after Sub_AddBill has cleared it, so they must be set before the form
        /// starts running.
        /// </summary>
        public string HICMOBillNo = "";
        public long HMaterID = 0;
        public string HBatchNo = "";
        /// <summary>
        /// Equals ImagePaths.Count after a folder with files is chosen and is 0 otherwise. nowCount
        /// is the index of the shown picture and stays within 0 to ImageCount - 1 whenever
        /// ImageCount is above zero.
        /// </summary>
        private int ImageCount;
        /// <summary>
        /// Null until the first Select_Click builds it. The navigation handlers read it only when
        /// nowCount &lt; ImageCount, and ImageCount is 0 until then, so the null list is never
        /// indexed.
        /// </summary>
        private List<string> ImagePaths;
        private int nowCount = 0;
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Releases the designer container, and with it both timers, before the base form disposes
        /// its child controls.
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
        /// Builds the layout. The toolbar shows only the folder-select and exit buttons and two
        /// separators. Full-height previous and next buttons dock left and right, header panel P1
        /// docks on top and pictureBox1 fills the rest. Inside gbUp, only the task order, batch,
        /// product code, product name and model fields fit in its 93-pixel height; the other lookup
        /// controls are hidden and placed below it. KeyPreview is on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_MESNowWorkBill_Fast));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.set = new System.Windows.Forms.ToolStripButton();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.Select = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Back = new System.Windows.Forms.ToolStripButton();
            this.Next = new System.Windows.Forms.ToolStripButton();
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
            this.tm = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.redblue = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.qt = new System.Windows.Forms.ToolStripDropDownButton();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.撤销作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.隐藏列设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.lblCaption = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.cmdHWorkEmpID = new System.Windows.Forms.Button();
            this.cmdHProcID = new System.Windows.Forms.Button();
            this.cmdHICMOBillNo = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHBeginWorkTime = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtHName = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.dtpHPlanEndDate = new System.Windows.Forms.DateTimePicker();
            this.label48 = new System.Windows.Forms.Label();
            this.dtpHPlanBeginDate = new System.Windows.Forms.DateTimePicker();
            this.label49 = new System.Windows.Forms.Label();
            this.txtHWorkEmpNo = new System.Windows.Forms.TextBox();
            this.txtHProcNo = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtHModel = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtHBatchNo = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtHTimes = new System.Windows.Forms.TextBox();
            this.dtpHRelEndDate = new System.Windows.Forms.DateTimePicker();
            this.label36 = new System.Windows.Forms.Label();
            this.dtpHRelBeginDate = new System.Windows.Forms.DateTimePicker();
            this.label31 = new System.Windows.Forms.Label();
            this.cmdHSourceID = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.txtHSourceID = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtHWorkEmpID = new System.Windows.Forms.TextBox();
            this.cmdHGroupID = new System.Windows.Forms.Button();
            this.txtHGroupID = new System.Windows.Forms.TextBox();
            this.cmdSM = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.txtHProcID = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtHProcExchBillNo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHSumTimes = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtHInStockQty = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtHExplanation = new System.Windows.Forms.TextBox();
            this.cmdHUnitID = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.txtHUnitID = new System.Windows.Forms.TextBox();
            this.cmdHMaterID = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.txtHMaterID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHICMOBillNo = new System.Windows.Forms.TextBox();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.dtpHDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHProcExchEntryID = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtHProcExchInterID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHProcExchReportEntryID = new System.Windows.Forms.TextBox();
            this.txtHProcExchReportInterID = new System.Windows.Forms.TextBox();
            this.txtHInnerBillNo = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbBack = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdNext = new System.Windows.Forms.Button();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.gbUp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            this.Select,
            this.toolStripSeparator2,
            this.Back,
            this.Next,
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
            this.tm,
            this.toolStripSeparator6,
            this.redblue,
            this.toolStripSeparator3,
            this.qt,
            this.toolStripSeparator9,
            this.tc,
            this.toolStripSeparator12,
            this.toolStripSeparator13,
            this.mrlk,
            this.toolStripSeparator11,
            this.bclk,
            this.toolStripSeparator10});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1008, 50);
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
            this.set.Visible = false;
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
            this.dy.Visible = false;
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
            this.yl.Visible = false;
            // 
            // Select
            // 
            this.Select.AutoSize = false;
            this.Select.Image = ((System.Drawing.Image)(resources.GetObject("Select.Image")));
            this.Select.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Select.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Select.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Select.Name = "Select";
            this.Select.Size = new System.Drawing.Size(35, 47);
            this.Select.Text = "选择";
            this.Select.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Select.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Select.Click += new System.EventHandler(this.Select_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator2.Visible = false;
            // 
            // Back
            // 
            this.Back.AutoSize = false;
            this.Back.Image = ((System.Drawing.Image)(resources.GetObject("Back.Image")));
            this.Back.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Back.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Back.ImageTransparentColor = System.Drawing.Color.White;
            this.Back.Name = "Back";
            this.Back.Size = new System.Drawing.Size(35, 47);
            this.Back.Text = "上张";
            this.Back.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Back.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Back.Visible = false;
            // 
            // Next
            // 
            this.Next.AutoSize = false;
            this.Next.Image = ((System.Drawing.Image)(resources.GetObject("Next.Image")));
            this.Next.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Next.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Next.ImageTransparentColor = System.Drawing.Color.White;
            this.Next.Name = "Next";
            this.Next.Size = new System.Drawing.Size(35, 47);
            this.Next.Text = "下张";
            this.Next.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Next.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Next.Visible = false;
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
            this.xz.Visible = false;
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
            this.xg.Visible = false;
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
            this.sc.Visible = false;
            this.sc.Click += new System.EventHandler(this.sc_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator8.Visible = false;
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
            this.AddRow.Visible = false;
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
            this.DelRow.Visible = false;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator4.Visible = false;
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
            this.bc.Visible = false;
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
            this.fq.Visible = false;
            this.fq.Click += new System.EventHandler(this.fq_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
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
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator1.Visible = false;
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
            this.sz.Visible = false;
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
            this.syz.Visible = false;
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
            this.xyz.Visible = false;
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
            this.mz.Visible = false;
            this.mz.Click += new System.EventHandler(this.mz_Click);
            // 
            // tm
            // 
            this.tm.AutoSize = false;
            this.tm.Image = ((System.Drawing.Image)(resources.GetObject("tm.Image")));
            this.tm.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tm.Name = "tm";
            this.tm.Size = new System.Drawing.Size(35, 47);
            this.tm.Text = "条码";
            this.tm.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tm.Visible = false;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator6.Visible = false;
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
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator3.Visible = false;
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
            this.toolStripMenuItem1,
            this.隐藏列设置ToolStripMenuItem,
            this.复制单据ToolStripMenuItem});
            this.qt.Image = ((System.Drawing.Image)(resources.GetObject("qt.Image")));
            this.qt.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qt.ImageTransparentColor = System.Drawing.Color.White;
            this.qt.Name = "qt";
            this.qt.Size = new System.Drawing.Size(45, 47);
            this.qt.Text = "其他";
            this.qt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qt.Visible = false;
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // 反关闭ToolStripMenuItem
            // 
            this.反关闭ToolStripMenuItem.Name = "反关闭ToolStripMenuItem";
            this.反关闭ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.反关闭ToolStripMenuItem.Text = "反关闭";
            this.反关闭ToolStripMenuItem.Click += new System.EventHandler(this.反关闭ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(133, 6);
            // 
            // 审核ToolStripMenuItem
            // 
            this.审核ToolStripMenuItem.Name = "审核ToolStripMenuItem";
            this.审核ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.审核ToolStripMenuItem.Text = "审核";
            this.审核ToolStripMenuItem.Click += new System.EventHandler(this.审核ToolStripMenuItem_Click);
            // 
            // 反审核ToolStripMenuItem
            // 
            this.反审核ToolStripMenuItem.Name = "反审核ToolStripMenuItem";
            this.反审核ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.反审核ToolStripMenuItem.Text = "反审核";
            this.反审核ToolStripMenuItem.Click += new System.EventHandler(this.反审核ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(133, 6);
            // 
            // 作废ToolStripMenuItem
            // 
            this.作废ToolStripMenuItem.Name = "作废ToolStripMenuItem";
            this.作废ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.作废ToolStripMenuItem.Text = "作废";
            this.作废ToolStripMenuItem.Click += new System.EventHandler(this.作废ToolStripMenuItem_Click);
            // 
            // 撤销作废ToolStripMenuItem
            // 
            this.撤销作废ToolStripMenuItem.Name = "撤销作废ToolStripMenuItem";
            this.撤销作废ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.撤销作废ToolStripMenuItem.Text = "撤销作废";
            this.撤销作废ToolStripMenuItem.Click += new System.EventHandler(this.撤销作废ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 6);
            // 
            // 隐藏列设置ToolStripMenuItem
            // 
            this.隐藏列设置ToolStripMenuItem.Name = "隐藏列设置ToolStripMenuItem";
            this.隐藏列设置ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.隐藏列设置ToolStripMenuItem.Text = "隐藏列设置";
            this.隐藏列设置ToolStripMenuItem.Click += new System.EventHandler(this.隐藏列设置ToolStripMenuItem_Click);
            // 
            // 复制单据ToolStripMenuItem
            // 
            this.复制单据ToolStripMenuItem.Name = "复制单据ToolStripMenuItem";
            this.复制单据ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.复制单据ToolStripMenuItem.Text = "复制单据";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator9.Visible = false;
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
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator12.Visible = false;
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator13.Visible = false;
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(60, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Visible = false;
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator11.Visible = false;
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(60, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Visible = false;
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(928, 25);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Lavender;
            this.P1.Controls.Add(this.lblCaption);
            this.P1.Controls.Add(this.pic1);
            this.P1.Controls.Add(this.gbUp);
            this.P1.Controls.Add(this.label18);
            this.P1.Controls.Add(this.txtHProcExchEntryID);
            this.P1.Controls.Add(this.label29);
            this.P1.Controls.Add(this.label12);
            this.P1.Controls.Add(this.txtHProcExchInterID);
            this.P1.Controls.Add(this.label6);
            this.P1.Controls.Add(this.label3);
            this.P1.Controls.Add(this.txtHProcExchReportEntryID);
            this.P1.Controls.Add(this.txtHProcExchReportInterID);
            this.P1.Controls.Add(this.txtHInnerBillNo);
            this.P1.Controls.Add(this.label22);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(928, 127);
            this.P1.TabIndex = 31;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(313, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(66, 30);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.cmdHWorkEmpID);
            this.gbUp.Controls.Add(this.cmdHProcID);
            this.gbUp.Controls.Add(this.cmdHICMOBillNo);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHBeginWorkTime);
            this.gbUp.Controls.Add(this.label34);
            this.gbUp.Controls.Add(this.txtHName);
            this.gbUp.Controls.Add(this.label51);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label50);
            this.gbUp.Controls.Add(this.dtpHPlanEndDate);
            this.gbUp.Controls.Add(this.label48);
            this.gbUp.Controls.Add(this.dtpHPlanBeginDate);
            this.gbUp.Controls.Add(this.label49);
            this.gbUp.Controls.Add(this.txtHWorkEmpNo);
            this.gbUp.Controls.Add(this.txtHProcNo);
            this.gbUp.Controls.Add(this.label45);
            this.gbUp.Controls.Add(this.label46);
            this.gbUp.Controls.Add(this.label43);
            this.gbUp.Controls.Add(this.txtHModel);
            this.gbUp.Controls.Add(this.label42);
            this.gbUp.Controls.Add(this.txtHBatchNo);
            this.gbUp.Controls.Add(this.label38);
            this.gbUp.Controls.Add(this.txtHTimes);
            this.gbUp.Controls.Add(this.dtpHRelEndDate);
            this.gbUp.Controls.Add(this.label36);
            this.gbUp.Controls.Add(this.dtpHRelBeginDate);
            this.gbUp.Controls.Add(this.label31);
            this.gbUp.Controls.Add(this.cmdHSourceID);
            this.gbUp.Controls.Add(this.label37);
            this.gbUp.Controls.Add(this.txtHSourceID);
            this.gbUp.Controls.Add(this.label35);
            this.gbUp.Controls.Add(this.txtHWorkEmpID);
            this.gbUp.Controls.Add(this.cmdHGroupID);
            this.gbUp.Controls.Add(this.txtHGroupID);
            this.gbUp.Controls.Add(this.cmdSM);
            this.gbUp.Controls.Add(this.label33);
            this.gbUp.Controls.Add(this.txtHProcID);
            this.gbUp.Controls.Add(this.label30);
            this.gbUp.Controls.Add(this.txtHProcExchBillNo);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.txtHSumTimes);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.txtHInStockQty);
            this.gbUp.Controls.Add(this.label32);
            this.gbUp.Controls.Add(this.txtHExplanation);
            this.gbUp.Controls.Add(this.cmdHUnitID);
            this.gbUp.Controls.Add(this.label26);
            this.gbUp.Controls.Add(this.txtHUnitID);
            this.gbUp.Controls.Add(this.cmdHMaterID);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.txtHMaterID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHICMOBillNo);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label47);
            this.gbUp.Location = new System.Drawing.Point(3, 27);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(927, 93);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // cmdHWorkEmpID
            // 
            this.cmdHWorkEmpID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHWorkEmpID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHWorkEmpID.Image")));
            this.cmdHWorkEmpID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHWorkEmpID.Location = new System.Drawing.Point(278, 281);
            this.cmdHWorkEmpID.Name = "cmdHWorkEmpID";
            this.cmdHWorkEmpID.Size = new System.Drawing.Size(29, 28);
            this.cmdHWorkEmpID.TabIndex = 326;
            this.cmdHWorkEmpID.UseVisualStyleBackColor = false;
            this.cmdHWorkEmpID.Visible = false;
            this.cmdHWorkEmpID.Click += new System.EventHandler(this.cmdHWorkEmpID_Click);
            // 
            // cmdHProcID
            // 
            this.cmdHProcID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHProcID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHProcID.Image")));
            this.cmdHProcID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHProcID.Location = new System.Drawing.Point(278, 238);
            this.cmdHProcID.Name = "cmdHProcID";
            this.cmdHProcID.Size = new System.Drawing.Size(29, 28);
            this.cmdHProcID.TabIndex = 319;
            this.cmdHProcID.UseVisualStyleBackColor = false;
            this.cmdHProcID.Visible = false;
            this.cmdHProcID.Click += new System.EventHandler(this.cmdHProcID_Click);
            // 
            // cmdHICMOBillNo
            // 
            this.cmdHICMOBillNo.BackColor = System.Drawing.Color.Transparent;
            this.cmdHICMOBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdHICMOBillNo.Image")));
            this.cmdHICMOBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHICMOBillNo.Location = new System.Drawing.Point(307, 14);
            this.cmdHICMOBillNo.Name = "cmdHICMOBillNo";
            this.cmdHICMOBillNo.Size = new System.Drawing.Size(29, 28);
            this.cmdHICMOBillNo.TabIndex = 371;
            this.cmdHICMOBillNo.UseVisualStyleBackColor = false;
            this.cmdHICMOBillNo.Visible = false;
            this.cmdHICMOBillNo.Click += new System.EventHandler(this.cmdHICMOBillNo_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(311, 333);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 369;
            this.label2.Text = "开工时间";
            this.label2.Visible = false;
            // 
            // txtHBeginWorkTime
            // 
            this.txtHBeginWorkTime.BackColor = System.Drawing.SystemColors.Window;
            this.txtHBeginWorkTime.Enabled = false;
            this.txtHBeginWorkTime.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHBeginWorkTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBeginWorkTime.Location = new System.Drawing.Point(388, 326);
            this.txtHBeginWorkTime.Name = "txtHBeginWorkTime";
            this.txtHBeginWorkTime.Size = new System.Drawing.Size(209, 26);
            this.txtHBeginWorkTime.TabIndex = 370;
            this.txtHBeginWorkTime.Tag = "0";
            this.txtHBeginWorkTime.Visible = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(607, 287);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(72, 16);
            this.label34.TabIndex = 321;
            this.label34.Text = "生产班组";
            this.label34.Visible = false;
            // 
            // txtHName
            // 
            this.txtHName.BackColor = System.Drawing.SystemColors.Window;
            this.txtHName.Enabled = false;
            this.txtHName.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHName.Location = new System.Drawing.Point(388, 56);
            this.txtHName.Name = "txtHName";
            this.txtHName.ReadOnly = true;
            this.txtHName.Size = new System.Drawing.Size(209, 26);
            this.txtHName.TabIndex = 368;
            this.txtHName.Tag = "0";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label51.ForeColor = System.Drawing.Color.Black;
            this.label51.Location = new System.Drawing.Point(313, 62);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(72, 16);
            this.label51.TabIndex = 367;
            this.label51.Text = "产品名称";
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(278, 325);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(29, 28);
            this.cmdHDeptID.TabIndex = 366;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Visible = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(94, 326);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(194, 26);
            this.txtHDeptID.TabIndex = 365;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.Visible = false;
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label50.ForeColor = System.Drawing.Color.Black;
            this.label50.Location = new System.Drawing.Point(16, 329);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(72, 16);
            this.label50.TabIndex = 364;
            this.label50.Text = "工    段";
            this.label50.Visible = false;
            // 
            // dtpHPlanEndDate
            // 
            this.dtpHPlanEndDate.Enabled = false;
            this.dtpHPlanEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHPlanEndDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHPlanEndDate.Location = new System.Drawing.Point(700, 560);
            this.dtpHPlanEndDate.Name = "dtpHPlanEndDate";
            this.dtpHPlanEndDate.Size = new System.Drawing.Size(184, 21);
            this.dtpHPlanEndDate.TabIndex = 363;
            this.dtpHPlanEndDate.Visible = false;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Enabled = false;
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.Location = new System.Drawing.Point(621, 564);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(77, 12);
            this.label48.TabIndex = 362;
            this.label48.Text = "计划完工日期";
            this.label48.Visible = false;
            // 
            // dtpHPlanBeginDate
            // 
            this.dtpHPlanBeginDate.Enabled = false;
            this.dtpHPlanBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHPlanBeginDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHPlanBeginDate.Location = new System.Drawing.Point(412, 560);
            this.dtpHPlanBeginDate.Name = "dtpHPlanBeginDate";
            this.dtpHPlanBeginDate.Size = new System.Drawing.Size(184, 21);
            this.dtpHPlanBeginDate.TabIndex = 361;
            this.dtpHPlanBeginDate.Visible = false;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Enabled = false;
            this.label49.ForeColor = System.Drawing.Color.Black;
            this.label49.Location = new System.Drawing.Point(331, 564);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(77, 12);
            this.label49.TabIndex = 360;
            this.label49.Text = "计划开工日期";
            this.label49.Visible = false;
            // 
            // txtHWorkEmpNo
            // 
            this.txtHWorkEmpNo.BackColor = System.Drawing.Color.Beige;
            this.txtHWorkEmpNo.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHWorkEmpNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWorkEmpNo.Location = new System.Drawing.Point(94, 282);
            this.txtHWorkEmpNo.Name = "txtHWorkEmpNo";
            this.txtHWorkEmpNo.Size = new System.Drawing.Size(194, 26);
            this.txtHWorkEmpNo.TabIndex = 357;
            this.txtHWorkEmpNo.Tag = "0";
            this.txtHWorkEmpNo.Visible = false;
            this.txtHWorkEmpNo.TextChanged += new System.EventHandler(this.txtHWorkEmpNo_TextChanged);
            this.txtHWorkEmpNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHWorkEmpNo_KeyDown);
            // 
            // txtHProcNo
            // 
            this.txtHProcNo.BackColor = System.Drawing.Color.Beige;
            this.txtHProcNo.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHProcNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcNo.Location = new System.Drawing.Point(94, 239);
            this.txtHProcNo.Name = "txtHProcNo";
            this.txtHProcNo.Size = new System.Drawing.Size(194, 26);
            this.txtHProcNo.TabIndex = 356;
            this.txtHProcNo.Tag = "0";
            this.txtHProcNo.Visible = false;
            this.txtHProcNo.TextChanged += new System.EventHandler(this.txtHProcNo_TextChanged);
            this.txtHProcNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHProcNo_KeyDown);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label45.ForeColor = System.Drawing.Color.Black;
            this.label45.Location = new System.Drawing.Point(313, 287);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(72, 16);
            this.label45.TabIndex = 355;
            this.label45.Text = "操 作 员";
            this.label45.Visible = false;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.Location = new System.Drawing.Point(313, 244);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(72, 16);
            this.label46.TabIndex = 354;
            this.label46.Text = "工 序 名";
            this.label46.Visible = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Location = new System.Drawing.Point(611, 62);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(72, 16);
            this.label43.TabIndex = 352;
            this.label43.Text = "规格型号";
            // 
            // txtHModel
            // 
            this.txtHModel.BackColor = System.Drawing.SystemColors.Window;
            this.txtHModel.Enabled = false;
            this.txtHModel.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHModel.Location = new System.Drawing.Point(684, 56);
            this.txtHModel.Name = "txtHModel";
            this.txtHModel.ReadOnly = true;
            this.txtHModel.Size = new System.Drawing.Size(237, 26);
            this.txtHModel.TabIndex = 353;
            this.txtHModel.Tag = "0";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(314, 20);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(72, 16);
            this.label42.TabIndex = 348;
            this.label42.Text = "批    号";
            // 
            // txtHBatchNo
            // 
            this.txtHBatchNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtHBatchNo.Enabled = false;
            this.txtHBatchNo.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHBatchNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBatchNo.Location = new System.Drawing.Point(388, 16);
            this.txtHBatchNo.Name = "txtHBatchNo";
            this.txtHBatchNo.Size = new System.Drawing.Size(209, 26);
            this.txtHBatchNo.TabIndex = 349;
            this.txtHBatchNo.Tag = "0";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Enabled = false;
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(623, 457);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(53, 12);
            this.label38.TabIndex = 342;
            this.label38.Text = "实做时间";
            this.label38.Visible = false;
            // 
            // txtHTimes
            // 
            this.txtHTimes.BackColor = System.Drawing.SystemColors.Window;
            this.txtHTimes.Enabled = false;
            this.txtHTimes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHTimes.Location = new System.Drawing.Point(696, 453);
            this.txtHTimes.Name = "txtHTimes";
            this.txtHTimes.Size = new System.Drawing.Size(188, 21);
            this.txtHTimes.TabIndex = 343;
            this.txtHTimes.Tag = "0";
            this.txtHTimes.Visible = false;
            // 
            // dtpHRelEndDate
            // 
            this.dtpHRelEndDate.Enabled = false;
            this.dtpHRelEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHRelEndDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHRelEndDate.Location = new System.Drawing.Point(407, 452);
            this.dtpHRelEndDate.Name = "dtpHRelEndDate";
            this.dtpHRelEndDate.Size = new System.Drawing.Size(184, 21);
            this.dtpHRelEndDate.TabIndex = 341;
            this.dtpHRelEndDate.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Enabled = false;
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Location = new System.Drawing.Point(328, 456);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(77, 12);
            this.label36.TabIndex = 340;
            this.label36.Text = "实际完工日期";
            this.label36.Visible = false;
            // 
            // dtpHRelBeginDate
            // 
            this.dtpHRelBeginDate.Enabled = false;
            this.dtpHRelBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHRelBeginDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHRelBeginDate.Location = new System.Drawing.Point(119, 452);
            this.dtpHRelBeginDate.Name = "dtpHRelBeginDate";
            this.dtpHRelBeginDate.Size = new System.Drawing.Size(184, 21);
            this.dtpHRelBeginDate.TabIndex = 339;
            this.dtpHRelBeginDate.Visible = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Enabled = false;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(38, 456);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(77, 12);
            this.label31.TabIndex = 338;
            this.label31.Text = "实际开工日期";
            this.label31.Visible = false;
            // 
            // cmdHSourceID
            // 
            this.cmdHSourceID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSourceID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSourceID.Image")));
            this.cmdHSourceID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSourceID.Location = new System.Drawing.Point(892, 238);
            this.cmdHSourceID.Name = "cmdHSourceID";
            this.cmdHSourceID.Size = new System.Drawing.Size(29, 28);
            this.cmdHSourceID.TabIndex = 332;
            this.cmdHSourceID.UseVisualStyleBackColor = false;
            this.cmdHSourceID.Visible = false;
            this.cmdHSourceID.Click += new System.EventHandler(this.cmdHSourceID_Click);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(605, 244);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(72, 16);
            this.label37.TabIndex = 330;
            this.label37.Text = "生产资源";
            this.label37.Visible = false;
            // 
            // txtHSourceID
            // 
            this.txtHSourceID.BackColor = System.Drawing.Color.Beige;
            this.txtHSourceID.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHSourceID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSourceID.Location = new System.Drawing.Point(685, 239);
            this.txtHSourceID.Name = "txtHSourceID";
            this.txtHSourceID.Size = new System.Drawing.Size(209, 26);
            this.txtHSourceID.TabIndex = 331;
            this.txtHSourceID.Tag = "0";
            this.txtHSourceID.Visible = false;
            this.txtHSourceID.TextChanged += new System.EventHandler(this.txtHSourceID_TextChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(16, 287);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(72, 16);
            this.label35.TabIndex = 324;
            this.label35.Text = "工    号";
            this.label35.Visible = false;
            // 
            // txtHWorkEmpID
            // 
            this.txtHWorkEmpID.BackColor = System.Drawing.SystemColors.Window;
            this.txtHWorkEmpID.Enabled = false;
            this.txtHWorkEmpID.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHWorkEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWorkEmpID.Location = new System.Drawing.Point(387, 284);
            this.txtHWorkEmpID.Name = "txtHWorkEmpID";
            this.txtHWorkEmpID.ReadOnly = true;
            this.txtHWorkEmpID.Size = new System.Drawing.Size(208, 26);
            this.txtHWorkEmpID.TabIndex = 3;
            this.txtHWorkEmpID.Tag = "0";
            this.txtHWorkEmpID.Visible = false;
            this.txtHWorkEmpID.TextChanged += new System.EventHandler(this.txtHWorkEmpID_TextChanged);
            // 
            // cmdHGroupID
            // 
            this.cmdHGroupID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHGroupID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHGroupID.Image")));
            this.cmdHGroupID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHGroupID.Location = new System.Drawing.Point(892, 282);
            this.cmdHGroupID.Name = "cmdHGroupID";
            this.cmdHGroupID.Size = new System.Drawing.Size(29, 28);
            this.cmdHGroupID.TabIndex = 323;
            this.cmdHGroupID.UseVisualStyleBackColor = false;
            this.cmdHGroupID.Visible = false;
            this.cmdHGroupID.Click += new System.EventHandler(this.cmdHGroupID_Click);
            // 
            // txtHGroupID
            // 
            this.txtHGroupID.BackColor = System.Drawing.Color.Beige;
            this.txtHGroupID.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHGroupID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHGroupID.Location = new System.Drawing.Point(685, 282);
            this.txtHGroupID.Name = "txtHGroupID";
            this.txtHGroupID.Size = new System.Drawing.Size(209, 26);
            this.txtHGroupID.TabIndex = 322;
            this.txtHGroupID.Tag = "0";
            this.txtHGroupID.Visible = false;
            this.txtHGroupID.TextChanged += new System.EventHandler(this.txtHGroupID_TextChanged);
            // 
            // cmdSM
            // 
            this.cmdSM.Location = new System.Drawing.Point(3, -22);
            this.cmdSM.Name = "cmdSM";
            this.cmdSM.Size = new System.Drawing.Size(75, 24);
            this.cmdSM.TabIndex = 320;
            this.cmdSM.Text = "扫码";
            this.cmdSM.UseVisualStyleBackColor = true;
            this.cmdSM.Visible = false;
            this.cmdSM.Click += new System.EventHandler(this.cmdSM_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(16, 244);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(72, 16);
            this.label33.TabIndex = 317;
            this.label33.Text = "工 序 号";
            this.label33.Visible = false;
            // 
            // txtHProcID
            // 
            this.txtHProcID.BackColor = System.Drawing.SystemColors.Window;
            this.txtHProcID.Enabled = false;
            this.txtHProcID.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHProcID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcID.Location = new System.Drawing.Point(388, 241);
            this.txtHProcID.Name = "txtHProcID";
            this.txtHProcID.ReadOnly = true;
            this.txtHProcID.Size = new System.Drawing.Size(208, 26);
            this.txtHProcID.TabIndex = 2;
            this.txtHProcID.Tag = "0";
            this.txtHProcID.Visible = false;
            this.txtHProcID.TextChanged += new System.EventHandler(this.txtHProcID_TextChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(797, 69);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(72, 16);
            this.label30.TabIndex = 309;
            this.label30.Text = "流转卡号";
            this.label30.Visible = false;
            // 
            // txtHProcExchBillNo
            // 
            this.txtHProcExchBillNo.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHProcExchBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcExchBillNo.Location = new System.Drawing.Point(875, 65);
            this.txtHProcExchBillNo.Name = "txtHProcExchBillNo";
            this.txtHProcExchBillNo.Size = new System.Drawing.Size(213, 26);
            this.txtHProcExchBillNo.TabIndex = 1;
            this.txtHProcExchBillNo.Tag = "0";
            this.txtHProcExchBillNo.Visible = false;
            this.txtHProcExchBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHProcExchBillNo_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Enabled = false;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(601, 402);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 303;
            this.label7.Text = "总工作时间";
            this.label7.Visible = false;
            // 
            // txtHSumTimes
            // 
            this.txtHSumTimes.BackColor = System.Drawing.SystemColors.Window;
            this.txtHSumTimes.Enabled = false;
            this.txtHSumTimes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSumTimes.Location = new System.Drawing.Point(674, 398);
            this.txtHSumTimes.Name = "txtHSumTimes";
            this.txtHSumTimes.Size = new System.Drawing.Size(188, 21);
            this.txtHSumTimes.TabIndex = 304;
            this.txtHSumTimes.Tag = "0";
            this.txtHSumTimes.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Enabled = false;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(316, 403);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 301;
            this.label16.Text = "入库数量";
            this.label16.Visible = false;
            // 
            // txtHInStockQty
            // 
            this.txtHInStockQty.BackColor = System.Drawing.SystemColors.Window;
            this.txtHInStockQty.Enabled = false;
            this.txtHInStockQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHInStockQty.Location = new System.Drawing.Point(385, 399);
            this.txtHInStockQty.Name = "txtHInStockQty";
            this.txtHInStockQty.Size = new System.Drawing.Size(188, 21);
            this.txtHInStockQty.TabIndex = 302;
            this.txtHInStockQty.Tag = "0";
            this.txtHInStockQty.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Enabled = false;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(50, 510);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(53, 12);
            this.label32.TabIndex = 283;
            this.label32.Text = "摘    要";
            this.label32.Visible = false;
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.BackColor = System.Drawing.SystemColors.Window;
            this.txtHExplanation.Enabled = false;
            this.txtHExplanation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExplanation.Location = new System.Drawing.Point(119, 506);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new System.Drawing.Size(765, 21);
            this.txtHExplanation.TabIndex = 284;
            this.txtHExplanation.Tag = "0";
            this.txtHExplanation.Visible = false;
            // 
            // cmdHUnitID
            // 
            this.cmdHUnitID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHUnitID.Enabled = false;
            this.cmdHUnitID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHUnitID.Image")));
            this.cmdHUnitID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHUnitID.Location = new System.Drawing.Point(551, 371);
            this.cmdHUnitID.Name = "cmdHUnitID";
            this.cmdHUnitID.Size = new System.Drawing.Size(22, 22);
            this.cmdHUnitID.TabIndex = 274;
            this.cmdHUnitID.UseVisualStyleBackColor = false;
            this.cmdHUnitID.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Enabled = false;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(316, 376);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 272;
            this.label26.Text = "单    位";
            this.label26.Visible = false;
            // 
            // txtHUnitID
            // 
            this.txtHUnitID.BackColor = System.Drawing.Color.Beige;
            this.txtHUnitID.Enabled = false;
            this.txtHUnitID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHUnitID.Location = new System.Drawing.Point(385, 372);
            this.txtHUnitID.Name = "txtHUnitID";
            this.txtHUnitID.Size = new System.Drawing.Size(166, 21);
            this.txtHUnitID.TabIndex = 273;
            this.txtHUnitID.Tag = "0";
            this.txtHUnitID.Visible = false;
            // 
            // cmdHMaterID
            // 
            this.cmdHMaterID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHMaterID.Enabled = false;
            this.cmdHMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHMaterID.Image")));
            this.cmdHMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHMaterID.Location = new System.Drawing.Point(307, 39);
            this.cmdHMaterID.Name = "cmdHMaterID";
            this.cmdHMaterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHMaterID.TabIndex = 269;
            this.cmdHMaterID.UseVisualStyleBackColor = false;
            this.cmdHMaterID.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(16, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 16);
            this.label14.TabIndex = 267;
            this.label14.Text = "产    品";
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.BackColor = System.Drawing.SystemColors.Window;
            this.txtHMaterID.Enabled = false;
            this.txtHMaterID.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHMaterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterID.Location = new System.Drawing.Point(94, 56);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.ReadOnly = true;
            this.txtHMaterID.Size = new System.Drawing.Size(213, 26);
            this.txtHMaterID.TabIndex = 268;
            this.txtHMaterID.Tag = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(19, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 265;
            this.label1.Text = "任务单号";
            // 
            // txtHICMOBillNo
            // 
            this.txtHICMOBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHICMOBillNo.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHICMOBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHICMOBillNo.Location = new System.Drawing.Point(94, 15);
            this.txtHICMOBillNo.Name = "txtHICMOBillNo";
            this.txtHICMOBillNo.Size = new System.Drawing.Size(213, 26);
            this.txtHICMOBillNo.TabIndex = 266;
            this.txtHICMOBillNo.Tag = "0";
            this.txtHICMOBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHICMOBillNo_KeyDown);
            // 
            // txtHRemark
            // 
            this.txtHRemark.Enabled = false;
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(119, 533);
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(765, 21);
            this.txtHRemark.TabIndex = 264;
            this.txtHRemark.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Enabled = false;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(50, 537);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 263;
            this.label20.Text = "备    注";
            this.label20.Visible = false;
            // 
            // dtpHDate
            // 
            this.dtpHDate.Enabled = false;
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(104, 397);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(184, 21);
            this.dtpHDate.TabIndex = 256;
            this.dtpHDate.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Enabled = false;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(35, 401);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 255;
            this.label9.Text = "日    期";
            this.label9.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(35, 374);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 251;
            this.label4.Text = "单 据 号";
            this.label4.Visible = false;
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.Enabled = false;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(104, 370);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBillNo.TabIndex = 252;
            this.txtHBillNo.Visible = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label47.Location = new System.Drawing.Point(-6, 95);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(1360, 17);
            this.label47.TabIndex = 359;
            this.label47.Text = "————————————————————————————————————————————————————————————————————————————————————————————————————————";
            this.label47.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(592, 10);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 94;
            this.label18.Text = "摘    要";
            this.label18.Visible = false;
            // 
            // txtHProcExchEntryID
            // 
            this.txtHProcExchEntryID.BackColor = System.Drawing.SystemColors.Window;
            this.txtHProcExchEntryID.Enabled = false;
            this.txtHProcExchEntryID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcExchEntryID.Location = new System.Drawing.Point(698, 6);
            this.txtHProcExchEntryID.Name = "txtHProcExchEntryID";
            this.txtHProcExchEntryID.Size = new System.Drawing.Size(188, 21);
            this.txtHProcExchEntryID.TabIndex = 312;
            this.txtHProcExchEntryID.Tag = "0";
            this.txtHProcExchEntryID.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(598, 11);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(89, 12);
            this.label29.TabIndex = 311;
            this.label29.Text = "工序流转卡子ID";
            this.label29.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(615, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 313;
            this.label12.Text = "工序流转卡ID";
            this.label12.Visible = false;
            // 
            // txtHProcExchInterID
            // 
            this.txtHProcExchInterID.BackColor = System.Drawing.SystemColors.Window;
            this.txtHProcExchInterID.Enabled = false;
            this.txtHProcExchInterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcExchInterID.Location = new System.Drawing.Point(704, 6);
            this.txtHProcExchInterID.Name = "txtHProcExchInterID";
            this.txtHProcExchInterID.Size = new System.Drawing.Size(188, 21);
            this.txtHProcExchInterID.TabIndex = 314;
            this.txtHProcExchInterID.Tag = "0";
            this.txtHProcExchInterID.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(619, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 24);
            this.label6.TabIndex = 305;
            this.label6.Text = "工序流转卡\r\n汇报单子ID";
            this.label6.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(629, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 24);
            this.label3.TabIndex = 307;
            this.label3.Text = "工序流转卡\r\n汇报单ID";
            this.label3.Visible = false;
            // 
            // txtHProcExchReportEntryID
            // 
            this.txtHProcExchReportEntryID.BackColor = System.Drawing.SystemColors.Window;
            this.txtHProcExchReportEntryID.Enabled = false;
            this.txtHProcExchReportEntryID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcExchReportEntryID.Location = new System.Drawing.Point(698, 2);
            this.txtHProcExchReportEntryID.Name = "txtHProcExchReportEntryID";
            this.txtHProcExchReportEntryID.Size = new System.Drawing.Size(188, 21);
            this.txtHProcExchReportEntryID.TabIndex = 306;
            this.txtHProcExchReportEntryID.Tag = "0";
            this.txtHProcExchReportEntryID.Visible = false;
            // 
            // txtHProcExchReportInterID
            // 
            this.txtHProcExchReportInterID.BackColor = System.Drawing.SystemColors.Window;
            this.txtHProcExchReportInterID.Enabled = false;
            this.txtHProcExchReportInterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcExchReportInterID.Location = new System.Drawing.Point(709, 6);
            this.txtHProcExchReportInterID.Name = "txtHProcExchReportInterID";
            this.txtHProcExchReportInterID.Size = new System.Drawing.Size(188, 21);
            this.txtHProcExchReportInterID.TabIndex = 308;
            this.txtHProcExchReportInterID.Tag = "0";
            this.txtHProcExchReportInterID.Visible = false;
            // 
            // txtHInnerBillNo
            // 
            this.txtHInnerBillNo.Enabled = false;
            this.txtHInnerBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHInnerBillNo.Location = new System.Drawing.Point(701, 7);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHInnerBillNo.TabIndex = 254;
            this.txtHInnerBillNo.Tag = "0";
            this.txtHInnerBillNo.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(617, 12);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 253;
            this.label22.Text = "内部单据号";
            this.label22.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbBack);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(41, 679);
            this.panel1.TabIndex = 33;
            // 
            // cmbBack
            // 
            this.cmbBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbBack.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbBack.Location = new System.Drawing.Point(0, 0);
            this.cmbBack.Name = "cmbBack";
            this.cmbBack.Size = new System.Drawing.Size(41, 679);
            this.cmbBack.TabIndex = 1;
            this.cmbBack.Text = "上    一    张";
            this.cmbBack.UseVisualStyleBackColor = true;
            this.cmbBack.Click += new System.EventHandler(this.cmbBack_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmdNext);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(969, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(39, 679);
            this.panel3.TabIndex = 34;
            // 
            // cmdNext
            // 
            this.cmdNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdNext.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdNext.Location = new System.Drawing.Point(0, 0);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(39, 679);
            this.cmdNext.TabIndex = 0;
            this.cmdNext.Text = "下    一    张";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(809, 543);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(25, 24);
            this.grdPrint.TabIndex = 46;
            this.grdPrint.Visible = false;
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(41, 177);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(928, 552);
            this.pictureBox1.TabIndex = 316;
            this.pictureBox1.TabStop = false;
            // 
            // Sc_MESNowWorkBill_Fast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Name = "Sc_MESNowWorkBill_Fast";
            this.Text = "工位指导书";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Sc_MESNowWorkBill_Fast_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Sc_MESNowWorkBill_Fast_FormClosing);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Only builds the controls. The header values arrive later, through the public fields and
        /// timer1_Tick.
        /// </summary>
        public Sc_MESNowWorkBill_Fast()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clearing is handed to the shared Xt_BaseBillFun helper with gbUp as the container.
        /// Sub_AddBill and Sub_ShowBill both call this before they write any field.
        /// </summary>
        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
        }

        /// <summary>
        /// Only sets the captions here; the header fill waits for the first tick of timer1.
        /// </summary>
        private void Sc_MESNowWorkBill_Fast_Load(object sender, EventArgs e)
        {
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;

        }

        //第一张 
        private void Sub_First()
        {
            // Browse is set before the lookup. When there is no first bill, the method falls back
            // to Sub_AddBill, which replaces the status with Add and enables input.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_MESBeginWorkBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        //上一张 
        private void Sub_Prev()
        {
            // Uses the bill number on screen as the anchor for GetPrevousBill. If there is no
            // earlier bill, nothing is redrawn and the current display stays.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        //下一张 
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Works like Sub_Prev in the other direction: it anchors on txtHBillNo.Text, and on a
            // miss the screen stays as it is.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        //最后一张 
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Unlike Sub_First there is no fallback here. If no bill exists, the fresh BillOld
            // stays empty and the screen is not redrawn.
            BillOld = new DAL.ClsSc_MESBeginWorkBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        //审核单据
        private void Sub_CheckBill()
        {
            // Every status routine runs the same steps in order: a permission check under a right
            // name, a rule check on BillOld that fills StrErr, then the DAL call keyed by
            // BillOld.omodel.HInterID. Only success sets BillChange and reloads the bill, so the
            // new status shows on screen.
            if (!ClsPub.Security_Log(ModRightNameCheck, ClsPub.Enum_FunctionType.None, true, ClsPub.CurUserName))
            {
                return;
            }
            string StrErr = "";

            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref StrErr))
            {
                MessageBox.Show(StrErr + "，不允许审核", "提示");
                return;
            }

            // On failure the DAL's message in ClsPub.sExeReturnInfo is shown, and the bill on
            // screen is left unchanged.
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

        //反审核单据
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, ClsPub.Enum_FunctionType.None, true, ClsPub.CurUserName))
            {
                return;
            }
            string StrErr = "";

            // Only the bill's HChecker is passed, not the whole bill. Any refusal shows a fixed
            // message saying the operator differs from the checker, and StrErr is not displayed.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref StrErr))
            {
                MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                return;
            }


            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");

            }
        }

        //关闭 
        private void Sub_CloseBill()
        {
            // Close and restore share the Close right, so a user allowed to close a bill may also
            // restore it.
            if (!ClsPub.Security_Log(ModRightNameClose, ClsPub.Enum_FunctionType.None, true, ClsPub.CurUserName))
            {
                return;
            }
            string StrErr = "";


            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref StrErr))
            {
                MessageBox.Show(StrErr + "，不允许关闭", "提示");
                return;
            }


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

        //恢复
        private void Sub_Cancel()
        {
            // Restoring undoes a close through CancelClose, after Fun_AllowCancelBill approves it.
            if (!ClsPub.Security_Log(ModRightNameClose, ClsPub.Enum_FunctionType.None, true, ClsPub.CurUserName))
            {
                return;
            }
            string StrErr = "";


            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref StrErr))
            {
                MessageBox.Show(StrErr + "，不允许恢复", "提示");
                return;
            }

            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");

            }
        }

        // 作废
        private void Sub_Cancelltion()
        {
            // Void and undo-void are both guarded by the Delete right rather than a right of their
            // own.
            if (!ClsPub.Security_Log(ModRightNameDelete, ClsPub.Enum_FunctionType.None, true, ClsPub.CurUserName))
            {
                return;
            }
            string StrErr = "";

            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref StrErr))
            {
                MessageBox.Show(StrErr + "，不允许作废", "提示");
                return;
            }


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

        // 撤销作废
        private void Sub_AbandonCancelltion()
        {
            // Mirrors Sub_Cancelltion, with Fun_AllowAbandonCancelltionBill as the rule check and
            // AbandonCancelltion as the DAL call.
            if (!ClsPub.Security_Log(ModRightNameDelete, ClsPub.Enum_FunctionType.None, true, ClsPub.CurUserName))
            {
                return;
            }
            string StrErr = "";

            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref StrErr))
            {
                MessageBox.Show(StrErr + "，不允许恢复正常", "提示");
                return;
            }


            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");

            }
        }

        //新增单据 
        private void xz_Click(object sender, EventArgs e)
        {
            // Unchecks redblue before Sub_AddBill, so the toggle does not carry over from the
            // previous bill into the new one.
            redblue.Checked = false;
            Sub_AddBill();
        }
        //修改单据 
        private void xg_Click(object sender, EventArgs e)
        {
        }

        //删除单据 
        private void sc_Click(object sender, EventArgs e)
        {
        }

        //保存单据 
        private void bc_Click(object sender, EventArgs e)
        {
        }

        //放弃 
        private void fq_Click(object sender, EventArgs e)
        {
        }

        //审核单据
        private void sh_Click(object sender, EventArgs e)
        {
        }

        //弃审单据
        private void qsh_Click(object sender, EventArgs e)
        {
        }
        //改变分组 
        private void gb_Click(object sender, EventArgs e)
        {
        }
        //拆分合并
        private void hf_Click(object sender, EventArgs e)
        {
        }
        //作废
        private void zf_Click(object sender, EventArgs e)
        {

        }
        //作废为初始状态
        private void zc_Click(object sender, EventArgs e)
        {

        }

        //首张
        private void sz_Click(object sender, EventArgs e)
        {
        }
        //上张
        private void syz_Click(object sender, EventArgs e)
        {
        }
        //下张
        private void xyz_Click(object sender, EventArgs e)
        {
        }
        //末张
        private void mz_Click(object sender, EventArgs e)
        {
        }

        //退出 
        private void tc_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, whose handler sets BillStatus to Add.
            this.Close();

        }
        //取消录入状态
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Toggling gbUp enables or disables every control inside it at once. Fields outside
            // the group box, such as P1's hidden ID boxes, are not affected.
            if (TextEnabled == true)
            {
                gbUp.Enabled = true;
            }
            else
            {
                gbUp.Enabled = false;
            }
        }
        //参照拷贝单据
        private void Sub_CopyBill()
        {
            // Unlike Sub_AddBill, this does not clear gbUp. The header on screen stays, and only a
            // new bill number is drawn, so the shown bill becomes the starting point of a new one.
            BillStatus = ClsPub.Enum_BillStatus.Add;


            Sub_OperStatus();
            //取新的单据号码
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);

            // txtHBillNo is disabled in the designer layout, so enabling it here lets the user
            // edit the generated number.
            txtHBillNo.Enabled = true;

        }
        //复制单据
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Switched off first so the fill runs only once. Left on, it would clear and refill
            // the header on every tick, about every 100 ms at the default interval.
            timer1.Enabled = false;
            ClsK3_Material_View LocalMaterial = new ClsK3_Material_View();
            // Sub_AddBill clears gbUp, so the opener's values must be written after this call, not
            // before it.
            Sub_AddBill();
            txtHICMOBillNo.Text = HICMOBillNo;
            txtHBatchNo.Text  = HBatchNo;
            // If HMaterID matches no material, for example when the opener left it at 0, the
            // product code, name and model stay blank. Only the text is filled here;
            // txtHMaterID.Tag, which Sub_AllowSave checks, is not set.
            if (LocalMaterial.GetInfoByID(HMaterID))
            {
                txtHMaterID.Text   = LocalMaterial.omodel.HNumber  ;
                txtHName.Text      = LocalMaterial.omodel.HName    ;
                txtHModel.Text     = LocalMaterial.omodel.HModel   ;      
            }
        }

        //窗体关闭时更改状态
        private void Sc_MESNowWorkBill_Fast_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaves the public BillStatus at Add once the form closes; the close itself is never
            // cancelled here.
            BillStatus = ClsPub.Enum_BillStatus.Add;
        }

        #region 操作单据的方法
        //增加单据
        private void Sub_AddBill()
        {
            // The order matters. Sub_OperStatus enables gbUp first, and focus cannot move into a
            // disabled group, so the Focus call on the task-order box must come after it.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            //设置单据操作状态
            Sub_OperStatus();
            //清空原有Grid内容
            Sub_ClearBill();

            txtHICMOBillNo.Focus();
        }

        //更改单据操作状态
        public void Sub_OperStatus()
        {
            // Add and Edit set identical states. Browse disables the header group and the save,
            // cancel and row buttons; it leaves sh and qsh as they were, while Add and Edit
            // disable both. Any other status value changes nothing.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:
                    dy.Enabled = true;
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
                    redblue.Enabled = false;
                    Sub_LrtextStatus(false);
                    this.grdStatus = false;

                    break;
                case ClsPub.Enum_BillStatus.Add:
                    dy.Enabled = false;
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
                    this.grdStatus = true;
                    redblue.Enabled = true;
                    // Hides and clears the status picture, so a mark from a loaded bill does not
                    // remain on a new or edited one.
                    pic1.Visible = false;//关闭状态
                    pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.Edit:
                    dy.Enabled = false;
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
                    this.grdStatus = true;
                    redblue.Enabled = true;
                    pic1.Visible = false;//关闭状态
                    pic1.Image = null;
                    break;

            }

        }

        //显示单据
        public void Sub_ShowBill()
        {
            // Reloads BillOld from the database by its current HInterID, so callers must set that
            // ID first; Sub_SaveBill copies it in after an add. On failure the message is shown
            // and the screen is not cleared.
            ClsK3_Department_View LocalDepartment = new ClsK3_Department_View();
            ClsGy_Group_View LocalGroup = new ClsGy_Group_View();
            ClsK3_Unit_View LocalUnit = new ClsK3_Unit_View();
            ClsK3_Process_View LocalProcess = new ClsK3_Process_View();
            ClsK3_Material_View LocalMaterial = new ClsK3_Material_View();
            ClsK3_Employee_View LocalEmployee = new ClsK3_Employee_View();
            ClsGy_Source_View LocalSource = new ClsGy_Source_View();
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }

            // Clearing comes after a successful load, so the old display stays intact when the
            // load fails.
            Sub_ClearBill();//清除原有数据
            // Each lookup writes the item's ID into Tag and its name into Text. On a miss only
            // Text is blanked. For department, process, resource, employee and group, the
            // TextChanged handlers then set Tag to "0", but only if the text actually changed.
            if ( LocalDepartment.GetInfoByID(BillOld.omodel.HDeptID) )
            {
                txtHDeptID.Tag = LocalDepartment.omodel.HItemID.ToString().Trim();
                txtHDeptID.Text = LocalDepartment.omodel.HName;
            }
            else
            {
                txtHDeptID.Text = "";
            }
            // The material fills its code here and its name and model beside it. txtHMaterID has
            // no TextChanged handler, so a miss leaves its Tag as the clear left it.
            if (LocalMaterial.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Tag = LocalMaterial.omodel.HItemID.ToString().Trim();
                txtHMaterID.Text = LocalMaterial.omodel.HNumber;
                txtHName.Text = LocalMaterial.omodel.HName;
                txtHModel.Text = LocalMaterial.omodel.HModel;
            }
            else
            {
                txtHMaterID.Text = "";
                txtHName.Text = "";
                txtHModel.Text = "";
            }
            if (LocalProcess.GetInfoByID(BillOld.omodel.HProcID))
            {
                txtHProcID.Tag = LocalProcess.omodel.HItemID.ToString().Trim();
                txtHProcID.Text = LocalProcess.omodel.HName;
            }
            else
            {
                txtHProcID.Text = "";
            }
            if (LocalSource.GetInfoByID(BillOld.omodel.HSourceID))
            {
                txtHSourceID.Tag = LocalSource.omodel.HItemID.ToString().Trim();
                txtHSourceID.Text = LocalSource.omodel.HName;
            }
            else
            {
                txtHSourceID.Text = "";
            }
           
            if (LocalEmployee.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHWorkEmpID.Tag = LocalEmployee.omodel.HItemID.ToString().Trim();
                txtHWorkEmpID.Text = LocalEmployee.omodel.HName;
            }
            else
            {
                txtHWorkEmpID.Text = "";
            }
            if (LocalGroup.GetInfoByID(BillOld.omodel.HGroupID))
            {
                txtHGroupID.Tag = LocalGroup.omodel.HItemID.ToString().Trim();
                txtHGroupID.Text = LocalGroup.omodel.HName;
            }
            else
            {
                txtHGroupID.Text = "";
            }

            dtpHDate.Value = BillOld.omodel.HDate;
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            txtHRemark.Text = BillOld.omodel.HRemark;
            // The task order's inner ID is kept in Tag, and Sub_SaveBill reads it back through
            // ClsPub.isLong.
            txtHICMOBillNo.Tag = BillOld.omodel.HICMOInterID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            txtHBatchNo.Text = BillOld.omodel.HBatchNo;
            // The start time round-trips through text: Sub_SaveBill turns it back into a date with
            // ClsPub.isDate.
            txtHBeginWorkTime.Text = BillOld.omodel.HBeginWorkTime.ToString();
        }

        //判断是否允许保存
        private bool Sub_AllowSave()
        {
    //主表保存验证
            
            //编号判断
            if (ClsPub.isLong(txtHProcID.Tag) == 0)
            {
                // Both required lookups are checked on Tag, not on Text, so a name in the box
                // without a lookup ID still fails. Tag may hold "0", 0 or an ID string, and
                // ClsPub.isLong reads each of them.
                MessageBox.Show("工序没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }

            //单据号重复判断
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                // A duplicate bill number stops the save here, before the accounting year and
                // period are checked. The status and BillOld's HInterID are passed along with the
                // trimmed number.
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

            return true;
        }

        //单据保存
        private bool Sub_SaveBill()
        {
            // The steps run in order: a fresh BillNew, validation, year and period from the date,
            // the header copy, then AddBill or ModifyBill. Any failed step shows a message and
            // returns false with BillStatus unchanged, so the user can correct the input and save
            // again.
            Model.ClsSc_MESBeginWorkBillSub LocalSub = new Model.ClsSc_MESBeginWorkBillSub();
            BillNew = new DAL.ClsSc_MESBeginWorkBill();

            // Moves focus off the current input box before the field values are read.
            lblCaption.Focus();
            if (!Sub_AllowSave()) return false;
            
            // An edit writes back to the existing record by keeping its internal ID. A new
            // bill leaves HInterID for AddBill to assign.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }


            #region 单据头
            //检验会计年度，会计期间
            bool flag = false;
            string StrErr = "";
            int Year = 0;
            int Period = 0;
            // Turns the bill date into the accounting year and period stored on the bill. A date
            // it refuses comes back with a reason in StrErr, and the save stops.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value,ref Year,ref Period,ref  StrErr) )
            {
                MessageBox.Show(StrErr, "提示");
                return false;
            }

            BillNew.omodel.HYear = Year;
            BillNew.omodel.HPeriod = Period;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOBillNo.Tag);
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HGroupID = ClsPub.isLong(txtHGroupID.Tag);
            BillNew.omodel.HSourceID = ClsPub.isLong(txtHSourceID.Tag);
            BillNew.omodel.HProcID = ClsPub.isLong(txtHProcID.Tag);
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HBatchNo = ClsPub.isStrNull(txtHBatchNo.Text);
            BillNew.omodel.HBeginWorkTime = ClsPub.isDate(txtHBeginWorkTime.Text);
            // The barcode date is always stamped with the fixed 1900-01-01 value rather than taken
            // from any field.
            BillNew.omodel.HBarCodeMakeDate = ClsPub.isDate("1900-01-01");
            #endregion

            //成功则返回True，否则返回False
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                flag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                // This branch runs in every status other than Add and passes the ID copied from
                // BillOld above.
                flag = BillNew.ModifyBill((BillNew.omodel.HInterID), ref ClsPub.sExeReturnInfo);
            }

            if (flag)
            {
                BillChange = true;
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    // Copies the ID that AddBill assigned, so Sub_ShowBill reloads the record just
                    // saved instead of the one shown before.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID; 
                    Sub_ShowBill();
                }
                else if(BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_ShowBill();
                }


                // Called after the status change, so the toolbar and header reflect Browse.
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

        #region 数据验证

        /// <summary>
        /// If the picker closes without a choice, the text is blanked, and txtHDeptID_TextChanged
        /// then resets Tag to "0".
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsK3_Department_View Frm = new ClsK3_Department_View();
            if (Frm.RefreshView())
            {
                txtHDeptID.Text = Frm.oModel.HName;
                txtHDeptID.Tag = Frm.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // Keeps Tag in step with the text, so an emptied box does not carry a stale ID into
            // Sub_SaveBill.
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }

        }
        #endregion

        #region DataGrid的表格的数据查找


        /// <summary>
        /// For each selected item of bill type "3710", queries h_v_K3_ICMOBillList by main and sub
        /// ID and hands the result to Sub_WriteInForm_SM. Both IDs go through ClsPub.isLong first,
        /// so only numbers reach the SQL text. i counts every item, skipped ones included, so it
        /// matches the item's position in oList.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet ds;
            SQLHelper.ClsCN oClsCN = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;
            int i = -1;
            foreach (BillSelect oItem in oList)
            {
                i++;
                if (oItem.BillType == "3710")
                {
                    ds = oClsCN.RunProcReturn("select * from h_v_K3_ICMOBillList where hmainid=" + ClsPub.isLong(oItem.BillMainID) + " and hsubid=" + ClsPub.isLong(oItem.BillSubID), "h_v_K3_ICMOBillList");
                    Sub_WriteInForm_SM(ds.Tables[0], i);
                }
                
            }
            oSumGrid.Changelock = false;
            
        }

        #endregion

        private void yc_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each item in the 其他 drop-down forwards to one status routine; the drop-down button
        /// itself is hidden in the layout.
        /// </summary>
        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #region 工序
        /// <summary>
        /// A chosen process fills the number box, the name box and the ID Tag together. A cancelled
        /// picker blanks all three and sets Tag to the integer 0, which ClsPub.isLong reads the
        /// same as "0".
        /// </summary>
        private void cmdHProcID_Click(object sender, EventArgs e)
        {
            ClsK3_Process_View Frm = new ClsK3_Process_View();
            if (Frm.RefreshView())
            {
                txtHProcNo.Text = Frm.oModel.HNumber;
                txtHProcID.Text = Frm.oModel.HName;
                txtHProcID.Tag = Frm.oModel.HItemID.ToString();
            }
            else
            {
                txtHProcNo.Text = "";
                txtHProcID.Text = "";
                txtHProcID.Tag = 0;
            }
        }
        #endregion

        /// <summary>
        /// Resets the ID whenever the name is blanked, including the chained blanking from
        /// txtHProcNo_TextChanged.
        /// </summary>
        private void txtHProcID_TextChanged(object sender, EventArgs e)
        {
            if (txtHProcID.Text.Trim() == "")
            {
                txtHProcID.Tag = "0";
            }
        }

        private void cmdSM_Click(object sender, EventArgs e)
        {
        }

        private void Sub_WriteInForm_SM(DataTable oTable,int i)
        {
        }

        private void Sub_WriteInForm_SM2(DataTable oTable, int i)
        {
   
        }

        /// <summary>
        /// Follows the same pattern as the process picker, but there is no separate number box.
        /// </summary>
        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            ClsK3_Group_View Frm = new ClsK3_Group_View();
            if (Frm.RefreshView())
            {
                txtHGroupID.Text = Frm.oModel.HName;
                txtHGroupID.Tag = Frm.oModel.HItemID.ToString();
            }
            else
            {
                txtHGroupID.Text = "";
                txtHGroupID.Tag = 0;
            }
        }

        private void txtHGroupID_TextChanged(object sender, EventArgs e)
        {
            if (txtHGroupID.Text.Trim() == "")
            {
                txtHGroupID.Tag = "0";
            }
        }

        #region 员工
        /// <summary>
        /// Follows the same pattern for the operator: a cancelled picker blanks the name and sets
        /// Tag to 0.
        /// </summary>
        private void cmdHWorkEmpID_Click(object sender, EventArgs e)
        {
            ClsK3_Employee_View Frm = new ClsK3_Employee_View();
            if (Frm.RefreshView())
            {
                txtHWorkEmpID.Text = Frm.oModel.HName;
                txtHWorkEmpID.Tag = Frm.oModel.HItemID.ToString();
            }
            else
            {
                txtHWorkEmpID.Text = "";
                txtHWorkEmpID.Tag = 0;
            }
        }
        #endregion

        /// <summary>
        /// Drops the operator ID when the name box empties. This also catches the chain from
        /// txtHWorkEmpNo_TextChanged.
        /// </summary>
        private void txtHWorkEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHWorkEmpID.Text.Trim() == "")
            {
                txtHWorkEmpID.Tag = "0";
            }
        }

        #region 资源
        /// <summary>
        /// A resource picker that closes without a choice blanks the name and sets Tag to 0.
        /// </summary>
        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
            ClsGy_Source_View Frm = new ClsGy_Source_View();
            if (Frm.RefreshView())
            {
                txtHSourceID.Text = Frm.oModel.HName;
                txtHSourceID.Tag = Frm.oModel.HItemID.ToString();
            }
            else
            {
                txtHSourceID.Text = "";
                txtHSourceID.Tag = 0;
            }
        }
        #endregion

        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
            if (txtHSourceID.Text.Trim() == "")
            {
                txtHSourceID.Tag = "0";
            }
        }

        /// <summary>
        /// Only Enter acts. Single quotes in the card number are doubled before it goes into the
        /// SQL literal, so a quote cannot end the string early. TOP 1 returns at most one row, so
        /// the loop runs zero or one time.
        /// </summary>
        private void txtHProcExchBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                if (txtHProcExchBillNo.Text.Trim() == "")
                {
                    MessageBox.Show("工序流转卡卡号，不能为空！");
                    return;
                }

                DataSet ds;
                SQLHelper.ClsCN oClsCN = new SQLHelper.ClsCN();
                string Value = this.txtHProcExchBillNo.Text.Trim();


                ds = oClsCN.RunProcReturn("select top 1 * from h_v_Sc_ProcessExchangeBillList"
                                          + "  where 单据号= '" + Value.Replace("'", "''") + "'"
                                          , "h_v_Sc_ProcessExchangeBillList");

                 // A null data set or an empty first table clears the box and returns before
                 // Sub_ShowBill runs.
                 if (ds == null || ds.Tables[0].Rows.Count == 0 )
                {
                     this.txtHProcExchBillNo.Text = "";
                     MessageBox.Show("未查询到流转卡信息！");
                     return;
                }
                else
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        Sub_WriteInForm_SM(ds.Tables[0], i);
                    }
                }

                // Sub_ShowBill then reloads BillOld by its current HInterID, not by the card just
                // read.
                Sub_ShowBill();
                this.txtHProcNo.Focus();
            }
        }
        /// <summary>
        /// Enter saves the bill directly. The result is ignored here, since Sub_SaveBill shows its
        /// own message on each failure.
        /// </summary>
        private void txtHQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Sub_SaveBill();

            }

        }

        private void txtHProcNo_TextChanged(object sender, EventArgs e)
        {
            // Blanking the process number also blanks the name box, and that box's TextChanged
            // handler sets the Tag to "0" once more.
            if (txtHProcNo.Text.Trim() == "")
            {
                txtHProcID.Tag = "0";
                txtHProcID.Text = "";
            }
        }

        private void txtHWorkEmpNo_TextChanged(object sender, EventArgs e)
        {
            // The operator follows the same chain: an empty number clears the name and, through
            // its handler, the ID.
            if (txtHWorkEmpNo.Text.Trim() == "")
            {
                txtHWorkEmpID.Tag = "0";
                txtHWorkEmpID.Text = "";
            }
        }

        private void txtHProcNo_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtHWorkEmpNo_KeyDown(object sender, KeyEventArgs e)
        {
            // The trimmed text and lookup object are prepared on every key press, but the lookup
            // by employee number runs only on Enter.
            ClsK3_Employee_View clsEmpl = new ClsK3_Employee_View();
            string StrValue = this.txtHWorkEmpNo.Text.Trim();
            if (e.KeyCode == Keys.Enter)
            {
                if (clsEmpl.GetInfoByEmpNo(StrValue))
                {
                    // Tag receives the HItemID value itself rather than a string; ClsPub.isLong
                    // reads either form.
                    txtHWorkEmpID.Tag = clsEmpl.omodel.HItemID;
                    txtHWorkEmpID.Text = clsEmpl.omodel.HName;
                }
                else
                {
                    // Clearing the number fires txtHWorkEmpNo_TextChanged, which blanks the name
                    // and sets its Tag to "0", so a wrong number leaves no stale operator behind.
                    this.txtHWorkEmpNo.Text = "";
                    MessageBox.Show("员工工号错误，请重新输入！");
                    return;
                }
                
            }
        }
        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // In Browse, Enter starts a new bill and moves focus to the card-number box, which is
            // hidden in the layout. In Add or Edit the key is ignored.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Sub_AddBill();
                    this.txtHProcExchBillNo.Focus();
                }
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        private void cmdHICMOBillNo_Click(object sender, EventArgs e)
        {
        }

        private void txtHICMOBillNo_KeyDown(object sender, KeyEventArgs e)
        {
        }

        //选择图片目录
        private void Select_Click(object sender, EventArgs e)
        {
            // The dialog opens at the PT folder under the program path. The list and counters are
            // reset before the dialog shows, so cancelling leaves an empty list and ImageCount 0,
            // which makes both navigation buttons do nothing while the picture already shown
            // stays. Every file in the folder is taken, not only images, in the order
            // Directory.GetFiles returns them.
            FolderBrowserDialog FolderDialog = new FolderBrowserDialog();
            FolderDialog.SelectedPath = ClsPub.AppPath + "\\PT\\";
            ImagePaths = new List<string>();
            nowCount = 0;
            ImageCount = 0;
            if (FolderDialog.ShowDialog() == DialogResult.OK)
            {
                string[] Files = Directory.GetFiles(FolderDialog.SelectedPath);
                foreach (string FilePath in Files)
                {
                    ImagePaths.Add(FilePath);
                }
                if (ImagePaths.Count != 0)
                {
                    ImageCount = ImagePaths.Count;
                }
            }
            // Shows the first file when at least one was found.
            if (nowCount < ImageCount)
            {
                Sub_ShowImage(ImagePaths[nowCount]);
            }
        }

        //显示图片，文件读入副本后即释放，原图片随之释放
        private void Sub_ShowImage(string FilePath)
        {
            // Image.FromFile keeps the file open for as long as the image lives. Copying it into a
            // new Bitmap and disposing the loaded image releases the file at once, so it can be
            // replaced or deleted while its copy is shown.
            Image NewImage = null;
            // Only OutOfMemoryException is caught; any other error from opening the file passes up
            // to the click handler.
            try
            {
                using (Image Loaded = Image.FromFile(FilePath))
                {
                    NewImage = new Bitmap(Loaded);
                }
            }
            catch (OutOfMemoryException)
            {
                // Image.FromFile throws this for a file that is no picture; that page stays blank.
                NewImage = null;
            }
            // The old picture is disposed only after the box holds the new one, so the control
            // never draws a disposed image. A failed load leaves the box empty.
            Image OldImage = pictureBox1.Image;
            pictureBox1.Image = NewImage;
            if (OldImage != null)
            {
                OldImage.Dispose();
            }
        }

        //上一张图片
        private void cmbBack_Click(object sender, EventArgs e)
        {
            // Steps back and stops at 0. With three pictures at index 0, a click keeps index 0 and
            // redraws the first picture. With no pictures, the range check fails and ImagePaths is
            // not touched.
            nowCount--;
            if (nowCount < 0)
            {
                nowCount = 0;
            }
            if (nowCount < ImageCount && nowCount >= 0)
            {
                Sub_ShowImage(ImagePaths[nowCount]);
            }
        }

        //下一张图片
        private void cmdNext_Click(object sender, EventArgs e)
        {
            // Steps forward and stops at the last index. With ImageCount 3 and nowCount 2, the
            // increment gives 3, which is clamped to 2, and the third picture is redrawn. With
            // ImageCount 0 the clamp gives -1, the range check fails, and the next back click
            // brings the index to 0.
            nowCount++;
            if (nowCount >= ImageCount)
            {
                nowCount = ImageCount - 1;
            }
            if (nowCount < ImageCount && nowCount >= 0)
            {
                Sub_ShowImage(ImagePaths[nowCount]);
            }
        }
    }
}
