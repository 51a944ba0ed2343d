/*
 * Runs one process transfer card at a time: it shows, adds, edits, copies and deletes cards, moves
 * through them, and checks, closes, reopens, voids and restores them. Every action works on the
 * card held in BillOld, using omodel.HInterID as its record key. Edit and delete first reload that
 * card from storage, so their rules test the stored state. Check, close and void first ask
 * ClsPub.Security_Log for the right and a Fun_Allow rule for permission, then call BillOld, then
 * redraw with Sub_ShowBill. Before the one-shot timer fires, the caller sets BillStatus and,
 * optionally, oXT. The H…Col constants are the fixed cell indexes of the detail grid grdMain.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using gregn6Lib;
using Model;
using Pub_Class;
using DBUtility;
using BLL;

namespace WorkM
{
    public partial class Sc_ProcessExchangeBill : Form
    {
        public Sc_ProcessExchangeBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Title text. Load copies it into both the window caption and lblCaption.
        /// </summary>
        public string ModCaption = "工序流转卡";
        /// <summary>
        /// This file only ever sets this to true. It does so after each successful delete, check,
        /// uncheck, close, reopen, void or restore, so a caller can see whether stored cards
        /// changed while the form was open.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Read by timer1_Tick: Browse shows a stored bill, and any other value starts a new
        /// one. It must therefore be set before the timer first fires.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        public bool grdStatus = false;
        /// <summary>
        /// Optional incoming data. If it is non-null when timer1 fires, row 0 of its first table
        /// goes to Sub_WriteInForm after the card has been shown or started.
        /// </summary>
        public System.Data.DataSet oXT;
        private System.Windows.Forms.DataGridViewTextBoxEditingControl EditingControl;//控制小键盘的当前控件

        private gregn6Lib.GridppReport Report;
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
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label txtHMaker;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label txtHUpDateDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label txtHUpDater;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label txtHCloseDate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label txtHCloseMan;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label txtHCheckDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label txtHChecker;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label txtHMakeDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label txtHDeleteDate;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label txtHDeleteMan;
        private System.Windows.Forms.Label label27;
        /// <summary>
        /// One-shot start timer. Its tick disables it before doing anything else, so the
        /// show-or-start logic runs once per form.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton AddRow;
        private System.Windows.Forms.ToolStripButton DelRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// Header container. Sub_LrtextStatus turns its Enabled on and off, and Sub_ClearBill
        /// passes it to Xt_BaseBillFun.Sub_ClearBill to blank every field inside it.
        /// </summary>
        private System.Windows.Forms.GroupBox gbUp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.ToolStripButton @set;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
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
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Totals grid under grdMain. Load links it to oSumGrid together with grdMain.
        /// </summary>
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblHStockQty;
        /// <summary>
        /// Detail grid whose cells are read by the H…Col indexes. Its column layout is saved under
        /// this form's Name by bclk_Click and on closing, and restored by mrlk_Click.
        /// </summary>
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.Button cmdHWorkShopID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtHWorkShopID;
        private System.Windows.Forms.Button cmdHSupID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtHSupID;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtHExplanation;
        private System.Windows.Forms.DateTimePicker dtpHPlanEndDate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker dtpHPlanBeginDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtHPlanQty;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtHUnitNumber;
        private System.Windows.Forms.Button cmdHUnitID;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtHUnitID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtHMaterNumber;
        private System.Windows.Forms.Button cmdHMaterID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtHMaterID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHICMOBillNo;
        private System.Windows.Forms.TextBox txtHRemark;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtHWWOrderBillNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHWWOrderInterID;
        private System.Windows.Forms.TextBox txtHWWOrderEntryID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dtpHDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The number shown here is the key that Sub_Prev and Sub_Next pass to the lookup. Movement
        /// is therefore relative to the number on screen, not to BillOld's HInterID.
        /// </summary>
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtHInnerBillNo;
        private System.Windows.Forms.Button cmdSourceBillNo;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtHBatchNo;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtHModel;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtHQty;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtHModel2;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtHMaterNumber2;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtHMaterID2;
        private System.Windows.Forms.Button cmdHMaterID2;
        private System.Windows.Forms.ToolStripButton yc;
        private System.Windows.Forms.Button cmdWorkType;
        private System.Windows.Forms.TextBox txtHWorkTypeID;
        private System.Windows.Forms.TextBox txtHKeyMaterID;
        private System.Windows.Forms.TextBox txtHMainMaterID;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtHOrderProcNO;
        private System.Windows.Forms.TextBox txtHICMOEntryID;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtHprocExQty;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.CheckBox chkHBLFlag;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtHMateOutBatchNo;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button cmdEquipMentID;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtHEquipMentID;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtHProjectNum;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox txtHMaterIDD;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox txtHMaterIDC;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txtHMaterIDB;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txtHMaterIDA;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox txtHMaterShortName;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox txtHProdType;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox txtHMaterNumber_D;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txtHMaterNumber_C;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtHMaterNumber_B;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txtHMaterNumber_A;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtHImportNote;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtHWorkRemark;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtHCusName;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtHProdMaterName;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtHPlanSendGoodsDate;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtHCusNeedMaterial;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtHCusShortName;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtHSeOrderBillNo;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtHProdMaterCode;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ToolStripMenuItem 隐藏列设置ToolStripMenuItem;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fixed cell indexes for grdMain rows, from 0 to 78. Code reads cells by these numbers, so
        /// grdMain's column order must match them. For example, AddRow_Click reads Cells[HEditCol],
        /// which is column 73 of the current row.
        /// </summary>
        public const short HTagCol = 0;	//标识
        public const short HSnoCol = 1;//行序
        public const short HProcNoCol = 2;	//工序号
        public const short HProcIDCol = 3;	//工序ID
        public const short HProcNumberCol = 4;	//工序
        public const short HProcNameCol = 5;	//工序名称
        public const short HWorkRemarkCol = 6;	//加工要求
        public const short HCenterIDCol = 7;	//工作中心ID
        public const short HCenterNumberCol = 8;	//工作中心编码
        public const short HCenterNameCol = 9;	//工作中心名称
        public const short HSupNumberCol = 10;	//委外协作单位编码
        public const short HSupNameCol = 11;	//委外协作单位
        public const short HSupFlagCol = 12;	//委外协作标识
        public const short HDeptIDCol = 13;	//生产车间ID
        public const short HDeptNumberCol = 14;	//车间编码
        public const short HDeptNameCol = 15;	//生产车间
        public const short HWorkerIDCol = 16;	//生产班组ID
        public const short HWorkerNumberCol = 17;	//班组编码
        public const short HWorkerNameCol = 18;	//生产班组
        public const short HSourceIDCol = 19;	//设备ID
        public const short HSourceNumberCol = 20;	//设备编码
        public const short HSourceNameCol = 21;	//设备
        public const short HQtyCol = 22;	//生产数量
        public const short HTimeUnitCol = 23;	//工时单位
        public const short HPlanWorkTimesCol = 24;	//额定工时
        public const short HPlanBeginDateCol = 25;	//计划开始日期
        public const short HPlanEndDateCol = 26;	//计划完成日期
        public const short HRelBeginDateCol = 27;	//实际开始日期
        public const short HRelEndDateCol = 28;	//实际完成日期
        public const short HReadyTimeCol = 29;	//准备时间
        public const short HQueueTimeCol = 30;	//等待时间
        public const short HMoveTimeCol = 31;	//转移时间
        public const short HBeginDayQtyCol = 32;	//日产量
        public const short HBeginFixQtyCol = 33;    //配合数量
        public const short HFixWorkDaysCol = 34;	//确定工作日
        public const short HTrunWorkDaysCol = 35;	//理论工作日
        public const short HReadyTimesCol = 36;	//准备工作日
        public const short HMyWorkDaysCol = 37;	//流程工时
        public const short HOutPriceCol = 38;	//委外单价
        public const short HOutMoneyCol = 39;	//委外金额
        public const short HLastProcCol = 40;	//末序
        public const short HFstProcCol = 41;	//首序
        public const short HRemarkCol = 42;	//行备注
        public const short HSourceInterIDCol = 43;//来源ID
        public const short HSourceEntryIDCol = 44;//来源子ID
        public const short HSourceBillNoCol = 45;//来源单号
        public const short HSourceBillTypeCol = 46;//来源单据
        public const short HICMOInterIDCol = 47;//生产工单ID
        public const short HICMOBillNoCol = 48;//生产工单号
        public const short HSeOrderInterIDCol = 49;//销售订单ID
        public const short HSeOrderEntryIDCol = 50;//销售子ID
        public const short HSeOrderBillNoCol = 51;//销售单号
        public const short HRelationQtyCol = 52;//落实数量
        public const short HRelationMoneyCol = 53;//落实金额
        public const short HCloseManCol = 54;//关闭人
        public const short HEntryCloseDateCol = 55;//关闭日期
        public const short HCloseTypeCol = 56;//关闭原因
        public const short HEntryIDCol = 57;//分录ID
        public const short HWWOrderInterIDCol = 58;//流程工单ID
        public const short HWWOrderEntryIDCol = 59;//流转工单明细ID
        public const short HWWOrderBillNoCol = 60;//流转工单号
        public const short HKeyProcCol = 61;//关键工序标识
        public const short HSupIDCol = 62;//委外单位ID
        public const short HGroupIDCol = 63;//工种组ID
        public const short HGroupNumberCol = 64;//工种组编码
        public const short HGroupNameCol = 65;//工种组
        public const short HRelationQty_InCol = 66;//委外入库数量
        public const short HRelationQty_OutCol = 67;//委外出库数量
        public const short HRelationQty_WWOrderCol = 68;//流程工单数量
        public const short HRelationQty_BadCol = 69;//不良返修数量
        public const short HBackProcCol = 70;//退回工序标识
        public const short HOverRateCol = 71;//溢缺装比例
        public const short HMaxQtyCol = 72;//最大量
        /// <summary>
        /// A row's value in this column is passed to ClsPub.isBool. When it is true and that row is
        /// current, AddRow_Click and DelRow_Click return without adding or removing anything.
        /// </summary>
        public const short HEditCol = 73;//编辑
        public const short HPassRateCol = 74;//合格率
        public const short HSumPassRateCol = 75;//累计合格率
        public const short HTechnologyParameterCol = 76;//工艺参数
        public const short HPicNumCol = 77;//产品示意图
        public const short HProcCheckNoteCol = 78;//工序检验要求
        public const string ModName = "3772";
        public const string ModRightName = "Sc_ProcessExchangeBill";
        public const string ModRightNameEdit = "Sc_ProcessExchangeBill_Edit";
        /// <summary>
        /// Right names passed to ClsPub.Security_Log. The check right guards both check and
        /// uncheck, the close right guards close and Sub_Cancel's reopen, and the delete right
        /// guards void and restore.
        /// </summary>
        public const string ModRightNameCheck = "Sc_ProcessExchangeBill_Check";
        public const string ModRightNameClose = "Sc_ProcessExchangeBill_Close";
        public const string ModRightNameDelete = "Sc_ProcessExchangeBill_Delete";
        public const string ModRightNameMoney = "Sc_ProcessExchangeBill_Money";
        public const string ModRightNameQty = "Sc_ProcessExchangeBill_Qty";

        /// <summary>
        /// Second set of column indexes, from 0 to 14, for a layout of materials, barcodes,
        /// quantities, issuing warehouses and their source documents.
        /// </summary>
        public const short SecHTagCol = 0;
        public const short SecHSnoCol = 1;//行序
        public const short SecHMaterIDCol = 2;	//物料ID
        public const short SecHMaterNumberCol = 3;	//物料编码
        public const short SecHMaterNameCol = 4;	//物料名称
        public const short SecHMaterModelCol = 5;	//型号
        public const short SecHBarCodeCol = 6;	//条码
        public const short SecHQtyCol = 7;	//数量
        public const short SecHWhIDCol = 8;	//发料仓库ID
        public const short SecHWhNumberCol = 9;	//发料仓库编码
        public const short SecHWhNameCol = 10;	//发料仓库
        public const short SecHSourceInterIDCol = 11;//来源ID
        public const short SecHSourceEntryIDCol = 12;//来源子ID
        public const short SecHSourceBillTypeCol = 13;//来源单据
        public const short SecHSourceBillNoCol = 14;//来源单号

        /// <summary>
        /// Used here only for its BillType when Sub_CopyBill asks ClsPub.CreateBillCode for a new
        /// number.
        /// </summary>
        public DAL.ClsSc_ProcessExchangeBill BillNew = new DAL.ClsSc_ProcessExchangeBill();
        /// <summary>
        /// The card currently on screen. Sub_First, Sub_Last and a successful delete replace it
        /// with a fresh instance. After a delete, Sub_DeleteBill treats HInterID 0 as meaning no
        /// neighbouring card was found.
        /// </summary>
        public DAL.ClsSc_ProcessExchangeBill BillOld = new DAL.ClsSc_ProcessExchangeBill();
        /// <summary>
        /// Summing helper for the detail grid. Load wires it to grdMain, grdSum and the row-number
        /// column. AddRow, DelRow and SetSumGrid all work through it, so Load must run before any
        /// of them.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();//单据体求和
        public string CampanyName = "";

        /// <summary>
        /// Blanks the header through gbUp and makes the current user the maker. It clears every
        /// audit label, then rebuilds the detail grid with initGrid. Sub_DeleteBill falls back to
        /// this when no card is left to show.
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

        /// <summary>
        /// The guards run in a fixed order: reload error, already checked, status above 1, a
        /// different maker, a closed year or period. Only after all of them pass does the form
        /// switch to Edit mode. For example, a card with HBillStatus 1 and an empty HChecker
        /// reaches the maker test, while HBillStatus 2 stops at the status test.
        /// </summary>
        private void Sub_EditBill()
        {
            string sExeReturnInfo = "";

            // Reloads from storage by HInterID, so the checks below see the stored checker and
            // status rather than stale values from the last time the card was shown.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sExeReturnInfo, false))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Status 0 and 1 still allow editing. Any higher value refuses it, even when the card
            // is unchecked.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld.omodel.HMaker, ref sExeReturnInfo))
            {
                MessageBox.Show("当前操作员与制单人不一致，不允许修改！", "提示");
                return;
            }

            int iYear = 0; int iPeriod = 0;
            // The period test fills iYear and iPeriod from the card date. When it fails, its own
            // reason is shown unchanged, not a fixed text.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(BillOld.omodel.HDate, ref iYear, ref iPeriod, ref sExeReturnInfo))
            {
                MessageBox.Show(sExeReturnInfo, "提示");
                return;
            }

            // The status is set before Sub_OperStatus is called, so that call sees Edit mode.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The number stays locked while editing. Sub_CopyBill, by contrast, enables it for a
            // new card.
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Deletes the shown card after the same reload and rules as editing and a confirmation;
        /// then the next card is shown, else the previous one, else an empty form.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sExeReturnInfo = "";
            // Same reload and guard order as Sub_EditBill, so a delete is judged on the stored
            // state. Only the confirmation prompt is added.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sExeReturnInfo, false))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld.omodel.HMaker, ref sExeReturnInfo))
            {
                MessageBox.Show("当前操作员与制单人不一致，不允许删除！", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Failure text comes back in the shared static ClsPub.sExeReturnInfo, not in the
                // local sExeReturnInfo used by the guards.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // A fresh instance is used before moving. txtHBillNo still shows the deleted
                    // number, so Sub_Next looks for the card after it. If that finds nothing,
                    // HInterID stays that of the fresh instance and Sub_Prev tries the one before.
                    // Example: deleting the highest-numbered card makes Next fail and Prev
                    // succeed. Deleting the only card makes both fail, and the form is cleared.
                    BillOld = new DAL.ClsSc_ProcessExchangeBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // Sub_ClearBill does not touch the mode, so Browse is set here after every
                    // path.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_OperStatus();
                }
            }
        }

        /// <summary>
        /// Saves grdMain's current column layout under this form's Name. Closing the form makes the
        /// same call.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }


        /// <summary>
        /// Returns when there is no current row. It also refuses when the current row's HEditCol
        /// flag is true. Otherwise oSumGrid adds the row.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            if (ClsPub.isBool(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HEditCol].Value))
            {
                return;
            }
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        /// <summary>
        /// Same guards as AddRow_Click: no current row, or a current row whose HEditCol flag is
        /// true, blocks the delete.
        /// </summary>
        private void DelRow_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            if (ClsPub.isBool(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HEditCol].Value))
            {
                return;
            }
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        /// <summary>
        /// Replaces grdMain's layout with the default for this form's Name.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// Only acts in Add or Edit mode; in Browse it does nothing. After confirmation it calls
        /// Sub_AddBill, so abandoning leaves a fresh card rather than reloading the one that was
        /// being edited.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_AddBill();
                }
            }
        }

        private void Sc_ProcessExchangeBill_Paint(object sender, PaintEventArgs e)
        {
        }

        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Wires the summing helper before any card is drawn. The timer then draws the first card.
        /// </summary>
        private void Sc_ProcessExchangeBill_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            Text = ModCaption;
            lblCaption.Text = ModCaption;//恒久的标题，避免没权限情况下打开出错。
        }

        /// <summary>
        /// Starts from a fresh BillOld. If no card exists at all, it falls through to Sub_AddBill,
        /// so the form is never left empty.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ProcessExchangeBill();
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
        /// Keeps the current BillOld and searches relative to the number in txtHBillNo. When
        /// nothing earlier exists, the screen is not redrawn, but the mode has already been set to
        /// Browse.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Mirrors Sub_Prev, searching forward from the shown number. On failure BillOld and the
        /// screen stay as they were.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Unlike Sub_First, it does not start a new card when none is found. BillOld is simply
        /// left as the fresh, empty instance.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ProcessExchangeBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// When the right check fails, the method returns without a message of its own.
        /// Fun_AllowCheckBill receives the whole BillOld, and its reason is shown with a refusal
        /// suffix. After a successful check, Sub_ShowBill redraws the card so the checker and date
        /// labels update.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExeReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sExeReturnInfo))
            {
                MessageBox.Show(sExeReturnInfo + "，不允许审核", "提示");
                return;
            }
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
        /// Fun_AllowAbandonCheckBill is given only the stored checker name. A refusal is always
        /// reported as the current user not being the checker, whatever reason was returned.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExeReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref sExeReturnInfo))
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

        /// <summary>
        /// Close needs the close right and Fun_AllowCloseBill's approval. On success the card is
        /// redrawn and BillChange is set.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExeReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sExeReturnInfo))
            {
                MessageBox.Show(sExeReturnInfo + "，不允许关闭", "提示");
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

        /// <summary>
        /// Reverses a close through CancelClose. It uses the same close right as Sub_CloseBill but
        /// its own Fun_AllowCancelBill rule.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExeReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sExeReturnInfo))
            {
                MessageBox.Show(sExeReturnInfo + "，不允许恢复", "提示");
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

        /// <summary>
        /// Voids the card through Cancelltion. The void needs the delete right, not a separate one.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExeReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sExeReturnInfo))
            {
                MessageBox.Show(sExeReturnInfo + "，不允许作废", "提示");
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

        /// <summary>
        /// Restores a voided card through AbandonCancelltion, guarded by the delete right and
        /// Fun_AllowAbandonCancelltionBill.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExeReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sExeReturnInfo))
            {
                MessageBox.Show(sExeReturnInfo + "，不允许恢复正常", "提示");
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

        /// <summary>
        /// Each click handler from here down forwards to a single Sub_ method, so the rules and
        /// messages live in those methods.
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
        /// Close raises FormClosing, which saves grdMain's layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the header group is enabled or disabled. grdMain just changes background colour
        /// between ClsPub.EditColor and ClsPub.ViewColor.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)//控制控件可写否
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
        /// Keeps the header and detail contents on screen but switches to Add mode. It gets a new
        /// number from ClsPub.CreateBillCode for BillNew's type, unlocks and focuses the number
        /// field, and resets the audit labels with the current user as maker.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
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

        /// <summary>
        /// Runs once, because the first step disables the timer. In Browse mode it shows the card;
        /// in any other mode it starts a new card and sets up the totals. Then, if oXT is present,
        /// row 0 is written over the form. Example: a caller sets Add mode and fills oXT, and gets
        /// a new card prefilled from that row.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }

            // Runs after showing or adding, so the incoming values overwrite what those calls
            // placed in the form.
            if (oXT != null)
            {
                Sub_WriteInForm(oXT.Tables[0], 0);
            }
        }

        /// <summary>
        /// Sets the mode to Add, then saves grdMain's column layout under the form's Name, the same
        /// key that bclk_Click and mrlk_Click use.
        /// </summary>
        private void Sc_ProcessExchangeBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
    }
}
