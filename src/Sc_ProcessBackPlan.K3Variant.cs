/*
 * Runs a Windows Forms editor for a rework process bill, which has a header (product, unit,
 * planned quantity, dates, remarks) and a grid of process lines. The toolbar click handlers each
 * call one Sub_ method. Those methods check a right and a shared rule in Xt_BaseBillFun, call the
 * DAL bill object with BillOld's stored ID, and then redisplay the bill. BillStatus (Browse, Add
 * or Edit) is the shared state that Sub_OperStatus reads to switch buttons, header input and grid
 * editing on or off, so each action sets it before calling Sub_OperStatus. Grid lines come from F7
 * lookups in cells or from importing audited process plan lines, and Sub_SaveBill turns the header
 * and every line with a material ID into a new model for AddBill or ModifyBill. A one-shot timer
 * tick after loading shows a bill or starts a new one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using System.Collections.Generic;
namespace WorkM
{
	public partial class Sc_ProcessBackPlan:Form
	{
		/// <summary>
		/// Grid column indexes for grdMain. They run 0..48 without gaps, and initGrid sizes the
		/// grid to exactly 49 columns, so a new column needs a new index here and a matching
		/// ColumnCount.
		/// </summary>
		public const Int16 HTagCol=0;
		/// <summary>
		/// The sequence column. The Load handler hands this index to oSumGrid.NoCol.
		/// </summary>
		public const Int16 HSnoCol=1;
		/// <summary>
		/// Hidden column. Sub_SaveBill does not read it, because line entry IDs come from the grid
		/// position instead.
		/// </summary>
		public const Int16 HEntryIDCol=2;
		public const Int16 HBillNoCol=3;
        /// <summary>
        /// Hidden column. A non-zero value here is what makes Sub_SaveBill keep the row as a bill
        /// line.
        /// </summary>
        public const Int16 HMaterIDCol = 4;
        public const Int16 HMaterNumberCol = 5;
        public const Int16 HMaterNameCol = 6;
        public const Int16 HMaterModCol = 7;
        public const Int16 HUintCol = 8;
        /// <summary>
        /// Holds the process number that the F7 process lookup and the import write. The saved
        /// model reads it with isLong.
        /// </summary>
        public const Int16 HProcNoCol = 9;
        /// <summary>
        /// Hidden process ID column, written as text and read back with isLong.
        /// </summary>
        public const Int16 HProcIDCol = 10;
        /// <summary>
        /// Visible process column. The lookup and the import put the process name here, not its
        /// number.
        /// </summary>
        public const Int16 HProcNumberCol = 11;
        public const Int16 HWorkRemarkCol = 12;
        public const Int16 HCenterIDCol = 13;
        public const Int16 HCenterNumberCol = 14;
        public const Int16 HCenterNameCol = 15;
        public const Int16 HDeptIDCol = 16;
        public const Int16 HDeptNumberCol = 17;
        public const Int16 HDeptNameCol = 18;
        public const Int16 HGroupIDCol = 19;
        public const Int16 HGroupNumberCol = 20;
        public const Int16 HGroupNameCol = 21;
        public const Int16 HWorkerIDCol = 22;
        public const Int16 HWorkerNumberCol = 23;
        public const Int16 HWorkerNameCol = 24;
        public const Int16 HSourceIDCol = 25;
        public const Int16 HSourceNumberCol = 26;
        public const Int16 HSourceNameCol = 27;
        /// <summary>
        /// Planned quantity per line. Sub_SaveBill stops the whole save if a kept line holds zero
        /// or less here.
        /// </summary>
        public const Int16 HQtyCol = 28;
        public const Int16 HTimeUnitCol = 29;
        /// <summary>
        /// Planned work time, read with isDoule on save and filled from the plan's planned work
        /// time on import.
        /// </summary>
        public const Int16 HPlanWorkTimesCol = 30;
        /// <summary>
        /// Plan dates are kept in the cell as text, either a short date from the picker or the
        /// view's text on import, and isDate converts them back on save.
        /// </summary>
        public const Int16 HPlanBeginDateCol = 31;
        public const Int16 HPlanEndDateCol = 32;
        /// <summary>
        /// Hidden task order ID column, set on import and saved as the line's HICMOInterID.
        /// </summary>
        public const Int16 HICMOInterIDCol = 33;
        public const Int16 HICMOBillNoCol = 34;
        public const Int16 HSeOrderInterIDCol = 35;
        /// <summary>
        /// Sales order main and sub IDs and the order number are saved with the line. No code here
        /// fills them.
        /// </summary>
        public const Int16 HSeOrderEntryIDCol = 36;
        public const Int16 HSeOrderBillNoCol = 37;
        public const Int16 HRemarkCol = 38;
        /// <summary>
        /// Source columns 39 to 42 link a line back to the process plan line it was imported from.
        /// </summary>
        public const Int16 HSourceInterIDCol = 39;
        public const Int16 HSourceEntryIDCol = 40;
        public const Int16 HSourceBillNoCol = 41;
        public const Int16 HSourceBillTypeCol = 42;
        public const Int16 HRelationQtyCol = 43;
        public const Int16 HRelationMoneyCol = 44;
        public const Int16 HCloseManCol = 45;
        public const Int16 HEntryCloseDateCol = 46;
        /// <summary>
        /// Read with isBool on save, so the cell must hold a value isBool accepts.
        /// </summary>
        public const Int16 HCloseTypeCol = 47;
        /// <summary>
        /// The highest index, which is why initGrid sets ColumnCount to 49.
        /// </summary>
        public const Int16 HUintIDCol = 48;
        /// <summary>
        /// Report template key passed to the template picker for preview, print and setup.
        /// </summary>
        public const string ModName = "3718";//单据体:3719
        /// <summary>
        /// Used as the window title, the caption label text and the module name given to the
        /// template picker.
        /// </summary>
        public const string ModCaption = "返工工序";
        public const string ModRightName = "Sc_ProcessBackPlan";
        /// <summary>
        /// Sub_DeleteBill checks this edit right before deleting, not the delete right below.
        /// </summary>
        public const string ModRightNameEdit = "Sc_ProcessBackPlan_Edit";//修改权限
        /// <summary>
        /// Gates both audit and reverse audit.
        /// </summary>
        public const string ModRightNameCheck = "Sc_ProcessBackPlan_Check";//审核权限
        /// <summary>
        /// Gates both closing and reopening a closed bill.
        /// </summary>
        public const string ModRightNameClose = "Sc_ProcessBackPlan_Close";//关闭权限
        /// <summary>
        /// Gates both voiding and restoring from void.
        /// </summary>
        public const string ModRightNameDelete = "Sc_ProcessBackPlan_Delete";//作废权限
        public const string ModRightNameMoney = "Sc_ProcessBackPlan_Money";//查看金额字段权限
        public const string ModRightNameQty = "Sc_ProcessBackPlan_Qty";//查看库存等数量字段权限
        /// <summary>
        /// BillNew is rebuilt from the screen on every save. BillOld holds the bill last loaded,
        /// and its HInterID identifies the record for edit, delete and status actions.
        /// </summary>
        public DAL.ClsSc_ProcessBackPlan BillNew=new DAL.ClsSc_ProcessBackPlan();
		public DAL.ClsSc_ProcessBackPlan BillOld=new DAL.ClsSc_ProcessBackPlan();
		/// <summary>
		/// Set after any successful change to the stored bill.
		/// </summary>
		public  bool BillChange;
        /// <summary>
        /// Browse, Add or Edit. Sub_OperStatus picks its branch from it, and Sub_SaveBill uses it
        /// to choose AddBill or ModifyBill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public Int64 KeyID = 0;
        /// <summary>
        /// True only in add or edit status. It gates F7 lookups and grid cell-leave handling, so
        /// browsing a bill cannot change its lines.
        /// </summary>
        public bool grdStatus = false;
		/// <summary>
		/// Shared grid helper that ties grdMain to grdSum. It carries the edit flag, the change
		/// lock and the previously left cell that the Xt_BaseBillFun grid routines and the handlers
		/// below use.
		/// </summary>
		private ClsGridViewSum oSumGrid=new ClsGridViewSum();
		/// <summary>
		/// The text editor of the cell being edited. It is kept from EditingControlShowing until
		/// CellEndEdit so Sub_GridKey can write lookup text into it.
		/// </summary>
		private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// One date dialog reused for both plan date columns. sDate seeds it, and isSelected and
        /// MC1.SelectionStart give the choice.
        /// </summary>
        private BLL.FrmMonthCalendar oSelectDate = new BLL.FrmMonthCalendar();
        /// <summary>
        /// Report object that preview and print use after a template is chosen.
        /// </summary>
        private grproLib.GridppReport Report;
        #region "窗体变量"
        private IContainer components = null;
        private ToolStrip Tool;
        private ToolStripButton yl;//预览
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton xz;//新增
        private ToolStripButton xg;//修改
        private ToolStripButton sc;//删除
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton bc;//保存
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton fq;//放弃
        private ToolStripButton sh;//审核
        private ToolStripButton qsh;//弃审
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton gb;//关闭
        private ToolStripButton hf;//恢复
        private ToolStripButton zf;//作废
        private ToolStripButton zc;//正常
        private ToolStripButton sz;//首张
        private ToolStripButton syz;//上张
        private ToolStripButton xyz;//下张
        private ToolStripButton mz;//末张
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Label lblCaption;
        private Label label2;
        /// <summary>
        /// Holds the bill number. It is the key for previous/next navigation and for the
        /// duplicate-number check on save.
        /// </summary>
        private TextBox txtHBillNo;
        private Panel P1;
        private Panel panel2;
        /// <summary>
        /// The audit fields are Labels, not text boxes. Their texts decide the view-mode buttons in
        /// Sub_OperStatus, and the paint handler underlines them.
        /// </summary>
        private Label txtHMaker;
        private Label label8;
        /// <summary>
        /// Enabled in the designer, so it ticks once after the form opens. The tick disables it.
        /// </summary>
        private Timer timer1;
        private ToolStripButton AddRow;
        private ToolStripButton DelRow;
        private ToolStripSeparator toolStripSeparator8;
        private DateTimePicker dtpHDate;
        private Label label9;
        /// <summary>
        /// Header group. Sub_LrtextStatus enables or disables it as a whole, and
        /// Xt_BaseBillFun.Sub_ClearBill empties the controls inside it.
        /// </summary>
        private GroupBox gbUp;
        private Label label10;
        private ToolStripButton fz;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tc;
        private TextBox txtHExplanation;
        private Label label20;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator10;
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
        /// Status stamp picture. Sub_OperStatus loads a checked, closed or deleted image from the
        /// Pic folder, or hides it.
        /// </summary>
        private PictureBox pic1;
        private Panel panel1;
        private Panel panel3;
        private DataGridView grdMain;
        /// <summary>
        /// Totals grid kept under grdMain. SetSumGrid keeps it aligned after scrolling and width
        /// changes.
        /// </summary>
        private DataGridView grdSum;
        private DataGridView grdPrint;
        private ToolStripButton set;
        private ToolStripButton dy;
        private Button cmdHICMOInterID;
        /// <summary>
        /// Hidden in the designer together with its label and lookup button.
        /// </summary>
        private TextBox txtHICMOInterID;
        private Label label12;
        private Label label7;
        private Label label14;
        /// <summary>
        /// Planned header quantity, parsed with isDoule on save and overwritten by each imported
        /// line.
        /// </summary>
        private TextBox txtHPlanQty;
        private Label label3;
        private DateTimePicker dtpHPlanEndDate;
        private Label label6;
        private DateTimePicker dtpHPlanBeginDate;
        private Label label5;
        private Label label1;
        /// <summary>
        /// Read-only product code. Only the product lookup or an import fills it.
        /// </summary>
        private TextBox txtHMaterNumber;
        private Button cmdHMaterID;
        private Button cmdHUnitID;
        /// <summary>
        /// Its Text holds the product name and its Tag holds the product ID as text. Sub_AllowSave
        /// and the save read the Tag, not the Text.
        /// </summary>
        private TextBox txtHMaterID;
        private Label label16;
        private Label label4;
        /// <summary>
        /// Same Text/Tag split as the product box, for the unit.
        /// </summary>
        private TextBox txtHUnitID;
        private TextBox txtHUnitNumber;
        private TextBox txtHICMOBillNo;
        private TextBox txtHInnerBillNo;
        /// <summary>
        /// A drop-down list with two fixed items. Only the process plan item makes the import
        /// button do anything.
        /// </summary>
        private ComboBox cmbSourceBillType;
        private Label label18;
        private Button cmdSourceBillNo;
        #endregion

        /// <summary>
        /// Only builds the controls. The first bill is shown later by the timer tick, after Load
        /// has bound the grid helper.
        /// </summary>
        public Sc_ProcessBackPlan()
		{
			
			InitializeComponent();
		}
		/// <summary>
		/// Resets header and grid to an empty bill, keeping the current user as maker. It also
		/// rebuilds the grid columns, so any loaded lines are dropped.
		/// </summary>
		public void Sub_ClearBill()
		{
            // Clears only the controls inside gbUp. The audit labels sit in panel2, so the lines
            // below blank them one by one.
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
			// A cleared bill is always attributed to the current user as maker.
			txtHMaker.Text = ClsPub.CurUserName;
			txtHMakeDate.Text="";
			txtHChecker.Text="";
			txtHCheckDate.Text="";
			txtHCloseMan.Text ="";
			txtHCloseDate.Text ="";
			txtHDeleteMan.Text ="";
			txtHDeleteDate.Text="";
			txtHUpDater.Text="";
			txtHUpDateDate.Text="";
            // Captions, hidden columns and the helper's formats are set again after the reset.
            initGrid();
		}
		/// <summary>
		/// Switches the loaded bill into edit status after re-checking it against the stored copy.
		/// </summary>
		private void Sub_EditBill()
		{
            string StrMsg = "";
            // Reloads from storage first, so the audit and status checks below use the saved state
            // rather than what the screen shows.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref StrMsg))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A non-empty checker on the reloaded bill means it is audited, so edit is refused
            // before the status test.
            if (BillOld.omodel.HChecker != "")
			{
				MessageBox.Show("此单据已经被审核，不允许修改","提示");
				return;
			}
            // Statuses above 1 (closed, deleted) are refused here even when no checker is set.
            if (BillOld.omodel.HBillStatus > 1)//单据状态0 编辑, 1 审核完毕 2 关闭 3 删除
			{
				MessageBox.Show("此单据处于不可编辑状态，不允许修改","提示");
				return;
			}
            // The shared rule check runs last. Its message is shown with a "not allowed to modify"
            // suffix.
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref StrMsg))
            {
                MessageBox.Show(StrMsg + "，不允许修改", "提示");
                return;
            }
			// Status must change before Sub_OperStatus so the Edit branch enables saving, row
			// buttons and the header.
			BillStatus=ClsPub.Enum_BillStatus.Edit;
			Sub_OperStatus();
			// Shows the current user as updater while editing. The label is not read back by
			// Sub_SaveBill.
			txtHUpDater.Text = ClsPub.CurUserName;
			// The number is locked in edit so the saved bill keeps the number its stored record
			// has.
			txtHBillNo.Enabled=false;
		}
		/// <summary>
		/// Deletes the loaded bill after the edit right, audit, status and rule checks, then moves
		/// to a neighbouring bill.
		/// </summary>
		private void Sub_DeleteBill()
		{
            // If the right check fails, the method returns without a message of its own.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string StrMsg = "";
            // Reloads the stored bill so the audit and status tests use saved values, not the
            // screen.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref StrMsg))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
			{
				MessageBox.Show("此单据已经被审核，不允许删除","提示");
				return;
			}
			// The same status rule as edit: 2 and 3 are refused.
			if (BillOld.omodel.HBillStatus > 1) //单据状态0 编辑, 1 审核完毕 2 关闭 3 删除
			{
				MessageBox.Show("此单据处于不可删除状态，不允许删除","提示");
				return;
			}
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld ,ref StrMsg))
            {
                MessageBox.Show(StrMsg + "，不允许删除", "提示");
                return;
            }
            // Nothing is deleted unless the user confirms with OK.
            if (MessageBox.Show("确定要删除当前单据？","提示",MessageBoxButtons .OKCancel ,MessageBoxIcon .Question )==DialogResult .OK )
            {
                if(!BillOld.DeleteBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo ))
                {
                    BillChange=true;
                    MessageBox.Show("删除失败,原因:"+ClsPub.sExeReturnInfo,"提示"); 
                    return;
                }
                MessageBox.Show("删除成功", "提示");
                // A fresh object has HInterID 0. Next is tried first and then Previous, and if
                // neither finds a bill the ID stays 0 and the form is cleared.
                BillOld=new DAL.ClsSc_ProcessBackPlan();
                // txtHBillNo still shows the deleted bill's number, so the next lookup starts from
                // it even though BillOld is new.
                Sub_Next();
                if (BillOld.omodel.HInterID == 0 )
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                // The form returns to browse status whether a neighbour or an empty bill is now
                // shown.
                BillStatus =ClsPub.Enum_BillStatus.Browse ;
                Sub_OperStatus();
            }
		}

        /// <summary>
        /// 保存列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current column widths under the form's Name, the same key that
            // FormClosing and mrlk use.
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// 增加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row insertion goes through the helper so it stays tied to grdMain and grdSum.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelRow_Click(object sender, EventArgs e)
        {
            // Row removal also goes through the helper.
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        /// <summary>
        /// 默认列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default widths stored for this form name.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        private void Sub_AbandonBill()
		{            
            // In browse status there is nothing to abandon, so the method does nothing.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    
                    // Abandoning shows the first stored bill, so unsaved screen changes are
                    // dropped. With no stored bill, Sub_First opens a new empty bill instead.
                    Sub_First();                    
                }
                else
                {
                    return;
                }
            }
		}
		/// <summary>
		/// Draws a grey underline beneath each audit label in panel2. The lines are redrawn on
		/// every paint of the form.
		/// </summary>
		private void Sc_ProcessBackPlan_Paint(object sender, PaintEventArgs e)
		{
			// Draws on panel2's surface, where the labels live. Each line runs along a label's
			// bottom edge: txtHMaker at (104,14) sized 98x15 gets a line from (104,29) to
			// (202,29).
			Graphics g=panel2.CreateGraphics ();
			Pen drawPen=new Pen(Color.Gray );
			drawPen.Width=1;
			g.DrawLine(drawPen,new Point(txtHMaker.Left,txtHMaker.Top+txtHMaker.Height) ,new Point(txtHMaker.Left+txtHMaker.Width,txtHMaker.Top+txtHMaker.Height));
			g.DrawLine(drawPen,new Point(txtHMakeDate.Left,txtHMakeDate.Top+txtHMakeDate.Height) ,new Point(txtHMakeDate.Left+txtHMakeDate.Width,txtHMakeDate.Top+txtHMakeDate.Height));
			g.DrawLine(drawPen,new Point(txtHChecker.Left,txtHChecker.Top+txtHChecker.Height) ,new Point(txtHChecker.Left+txtHChecker.Width,txtHChecker.Top+txtHChecker.Height));
			g.DrawLine(drawPen,new Point(txtHCheckDate.Left,txtHCheckDate.Top+txtHCheckDate.Height) ,new Point(txtHCheckDate.Left+txtHCheckDate.Width,txtHCheckDate.Top+txtHCheckDate.Height));
			g.DrawLine(drawPen,new Point(txtHCloseMan.Left,txtHCloseMan.Top+txtHCloseMan.Height) ,new Point(txtHCloseMan.Left+txtHCloseMan.Width,txtHCloseMan.Top+txtHCloseMan.Height));
			g.DrawLine(drawPen,new Point(txtHCloseDate.Left,txtHCloseDate.Top+txtHCloseDate.Height) ,new Point(txtHCloseDate.Left+txtHCloseDate.Width,txtHCloseDate.Top+txtHCloseDate.Height));
			g.DrawLine(drawPen,new Point(txtHDeleteMan.Left,txtHDeleteMan.Top+txtHDeleteMan.Height) ,new Point(txtHDeleteMan.Left+txtHDeleteMan.Width,txtHDeleteMan.Top+txtHDeleteMan.Height));
			g.DrawLine(drawPen,new Point(txtHDeleteDate.Left,txtHDeleteDate.Top+txtHDeleteDate.Height) ,new Point(txtHDeleteDate.Left+txtHDeleteDate.Width,txtHDeleteDate.Top+txtHDeleteDate.Height));
			g.DrawLine(drawPen,new Point(txtHUpDater.Left,txtHUpDater.Top+txtHUpDater.Height) ,new Point(txtHUpDater.Left+txtHUpDater.Width,txtHUpDater.Top+txtHUpDater.Height));
			g.DrawLine(drawPen,new Point(txtHUpDateDate.Left,txtHUpDateDate.Top+txtHUpDateDate.Height) ,new Point(txtHUpDateDate.Left+txtHUpDateDate.Width,txtHUpDateDate.Top+txtHUpDateDate.Height));
		}
		private void Sub_ControlLocation()
		{
		}
		/// <summary>
		/// Binds the summing helper to the main grid, its total grid and the sequence column before
		/// any bill is shown.
		/// </summary>
		private void Sc_ProcessBackPlan_Load(object sender, EventArgs e)
		{
			// NoCol, ogrdMain and oGridsum must be set here, before the timer tick first uses the
			// helper through initGrid.
			oSumGrid.NoCol=HSnoCol;
			oSumGrid.ogrdMain=grdMain;
			oSumGrid.oGridsum=grdSum;
			
            // Overrides the designer's title and caption with the module caption.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
		}
		/// <summary>
		/// Shows the first stored bill. If none exists, the form opens a new bill instead of an
		/// empty view.
		/// </summary>
		private void Sub_First()
		{
			BillStatus=ClsPub.Enum_BillStatus.Browse;
			// A fresh object means the first-bill lookup does not depend on whatever was loaded
			// before.
			BillOld=new DAL.ClsSc_ProcessBackPlan();
			if(BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
			{
				Sub_ShowBill();				
				return;
			}
			 // With no stored bill, the form starts a new one rather than showing nothing.
			 Sub_AddBill();
		}
		/// <summary>
		/// Neighbour lookups are keyed on the bill number in the text box, so that box must hold
		/// the bill currently shown.
		/// </summary>
		private void Sub_Prev()
		{
			BillStatus=ClsPub.Enum_BillStatus.Browse;
			// When there is no earlier bill, the screen stays as it was and only BillStatus is set
			// to Browse.
			if(BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo,txtHBillNo.Text))
			{
				Sub_ShowBill();
			}
		}
		/// <summary>
		/// Mirrors Sub_Prev in the other direction, also keyed on txtHBillNo.
		/// </summary>
		private void Sub_Next()
		{
			BillStatus=ClsPub.Enum_BillStatus.Browse;
			if(BillOld.GetNextBill(ref ClsPub.sExeReturnInfo,txtHBillNo.Text))
			{
				Sub_ShowBill();
			}
		}
		/// <summary>
		/// Unlike Sub_First, finding no bill leaves the current screen instead of starting a new
		/// one.
		/// </summary>
		private void Sub_Last()
		{
			BillStatus=ClsPub.Enum_BillStatus.Browse;
			// A fresh object, as in Sub_First, before asking for the last bill.
			BillOld=new DAL.ClsSc_ProcessBackPlan();
			if(BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
			{
				Sub_ShowBill();
			}
		}		
		/// <summary>
		/// Audit needs the check right and a pass from the shared rule check. On success the bill
		/// is redisplayed so the buttons follow its new status.
		/// </summary>
		private void Sub_CheckBill()
		{
			if (ClsPub.Security_Log (ModRightNameCheck,1,true,ClsPub.CurUserName)==false)
			{
				return;
			}
            string StrMsg = "";
            // The shared rule check gets the loaded BillOld. A refusal shows its message with the
            // "not allowed to audit" suffix.
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref StrMsg))
            {
                MessageBox.Show(StrMsg + "，不允许审核", "提示");
                return;
            }
            // Audits by stored ID. Any failure text comes back in ClsPub.sExeReturnInfo.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {                
                BillChange=true;
                Sub_ShowBill();
                return;
            }
            MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
		
		}

        /// <summary>
        /// Reverse audit follows the same pattern as audit and needs the same check right.
        /// </summary>
        private void Sub_AbandonCheck()
		{
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string StrMsg = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref StrMsg))
            {
                MessageBox.Show(StrMsg + "，不允许反审核", "提示");
                return;
            }
            // On success BillChange is set and the bill is shown again, so its checker label
            // clears and the buttons change.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange=true;
                Sub_ShowBill();
                return;
            }
            MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
		}

        /// <summary>
        /// Close requires the close right and the shared close rule before CloseBill runs on the
        /// stored ID.
        /// </summary>
        private void Sub_CloseBill()
		{
			if (ClsPub.Security_Log (ModRightNameClose ,1,true,ClsPub.CurUserName)==false)
			{
				return;
			}
            string StrMsg = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref StrMsg))
            {
                MessageBox.Show(StrMsg + "，不允许关闭", "提示");
                return;
            }
            // On success the bill is redisplayed, so the close labels and the Closed stamp follow
            // the new state.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {  
                BillChange=true;
                Sub_ShowBill();
                return;
            }
            MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
		}

        /// <summary>
        /// Reopening a closed bill uses the close right, not a separate one.
        /// </summary>
        private void Sub_Cancel()
		{
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string StrMsg = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref StrMsg))
            {
                MessageBox.Show(StrMsg + "，不允许恢复", "提示");
                return;
            }
            // Reopens by stored ID. On failure the reason from sExeReturnInfo is shown.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {                
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
		}

        /// <summary>
        /// Voiding and restoring from void both use the delete right.
        /// </summary>
        private void Sub_Cancelltion()
		{
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string StrMsg = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref StrMsg))
            {
                MessageBox.Show(StrMsg + "，不允许作废", "提示");
                return;
            }
            // Voids by stored ID. When redisplayed, the delete labels become non-empty, which
            // disables nearly every action.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true; 
                Sub_ShowBill();
                return;
            }
            MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
		}

        private void Sub_AbandonCancelltion()
		{
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {
                return;
            }
            string StrMsg = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref StrMsg))
            {
                MessageBox.Show(StrMsg + "，不允许恢复正常", "提示");
                return;
            }
            // Restores a voided bill by stored ID. The shared rule check above must pass first.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
		}
		/// <summary>
		/// Starts a new bill. Any unsaved edit on screen is dropped without a prompt.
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
		/// <summary>
		/// The Boolean result of the save is not used by the button.
		/// </summary>
		private void bc_Click(object sender, EventArgs e)
		{
			Sub_SaveBill();
		}
		/// <summary>
		/// Asks before discarding only when in add or edit status.
		/// </summary>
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

		/// <summary>
		/// The four navigation buttons are enabled only in browse status.
		/// </summary>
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
		/// Closing the form fires FormClosing, which stores the column widths.
		/// </summary>
		private void tc_Click(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Locks or unlocks the header group and recolours the grid to show whether the bill is
		/// editable.
		/// </summary>
		private void Sub_LrtextStatus(bool TextEnabled)
		{
			// Enabling or disabling gbUp switches every header input at once, including the lookup
			// and import buttons.
			if (TextEnabled)
			{
				gbUp.Enabled=true;
				// The background colour tells editable (EditColor) from view-only (ViewColor).
				grdMain.BackColor =ClsPub.EditColor ;
			}
			else
			{
				gbUp.Enabled=false;
				grdMain.BackColor =ClsPub.ViewColor ;
			}
		}
		/// <summary>
		/// Copy keeps every header field and grid line on screen. It only assigns a new bill number
		/// and clears the audit trail, so saving in add status stores a new bill.
		/// </summary>
		private void Sub_CopyBill()
		{
			// Setting Add before Sub_OperStatus unlocks the header and grid. BillOld is left as
			// loaded.
			BillStatus=ClsPub.Enum_BillStatus.Add;
			Sub_OperStatus();
            // The new number comes from BillNew's bill type, the same call Sub_AddBill uses.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
			// Unlike edit, the number stays editable in a copy.
			txtHBillNo.Enabled=true;
			txtHBillNo.Focus();
			txtHMaker.Text=ClsPub.CurUserName;
			txtHMakeDate.Text="";
			txtHChecker.Text="";
			txtHCheckDate.Text ="";
			txtHCloseMan.Text ="";
			txtHCloseDate.Text ="";
			txtHDeleteMan.Text="";
			txtHDeleteDate.Text="";
			txtHUpDater.Text="";
			txtHUpDateDate.Text="";
			

		}
		
		private void fz_Click(object sender, EventArgs e)
		{
			Sub_CopyBill();
		}

		/// <summary>
		/// Runs once after the form opens, because it disables itself first. In view status it
		/// shows the bill; otherwise it starts a new one.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Disabling first makes the tick run only once, even if the work below is slow.
			timer1.Enabled=false;
			Sub_ControlLocation();
            // BillStatus at this point is whatever was set before the form was shown, or the
            // enum's default.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
			{
				Sub_ShowBill();
			}
			else
			{
				Sub_AddBill();
			}
			
		}
		private void Sc_ProcessBackPlan_FormClosing(object sender, FormClosingEventArgs e)
		{
            // Closing stores the column widths of grdMain in every case.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
		}
		private void Sub_AddBill()
		{
            // Both objects are replaced, so BillOld's ID is 0 while the new bill is unsaved.
            BillNew = new DAL.ClsSc_ProcessBackPlan();
            BillOld = new DAL.ClsSc_ProcessBackPlan();
            BillStatus = ClsPub.Enum_BillStatus.Add;
			// Buttons switch before the clear, and the clear also rebuilds the grid columns.
			Sub_OperStatus();
			Sub_ClearBill();
            // The number is generated after Sub_ClearBill, because txtHBillNo is inside gbUp and
            // the clear would wipe it.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
			txtHBillNo.Enabled=true;
			txtHBillNo.Focus();
			
		}
		 
        /// <summary>
        /// Enables toolbar buttons for the current status. In view status they also follow the
        /// audit labels: unaudited, audited, then closed. A void overrides all of these.
        /// </summary>
        public void Sub_OperStatus()
        {
            // Add and Edit set identical states. Only Browse looks at the bill's audit labels.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:
                    // Browse first enables the general actions. The audit and void tests below
                    // then narrow them.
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
                    // The label texts, not the model, decide the view-mode buttons, so
                    // Sub_ShowBill must fill them before this runs.
                    if (txtHChecker.Text.Trim() == "")//没有审核人，则没有关闭人，作废人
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
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")//已审核，未关闭
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        // Image.FromFile throws if the picture file is missing under the
                        // application path.
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else//已关闭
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
                    // Checked after the audit branch, so a voided bill disables buttons that
                    // branch may have enabled.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else//已删除
                    {
                        zf.Enabled = false;
                        zc.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        //作废时所有按钮不可操作单据体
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
                    // Browse always locks the header and marks the grid read-only for lookups.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add opens header input, row buttons, save and abandon, and closes navigation,
                // audit, void, copy and preview.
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
                // Edit uses the same settings as Add. Only the bill number box differs, and
                // callers set that themselves.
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
                // bsFind leaves every button as it was.
                case ClsPub.Enum_BillStatus.bsFind:
                    break;
            }
        }
		/// <summary>
		/// A product must be chosen, and the bill number must not clash with another stored bill.
		/// </summary>
		private bool Sub_AllowSave()
		{
            // The Tag holds the product ID as text. The TextChanged handler resets it to "0" when
            // the name is cleared, which fails this check.
            if (ClsPub.isLong(this.txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }
            // The status and current ID are passed so an edited bill is not reported as clashing
            // with itself.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID) == true)
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }


			for (int i=0;i<grdMain.RowCount ;i++)
			{
				if (!IsNullRow(i))
				{
					break;
				}
			}
			// Reaching here means the product and number checks passed.
			return true;
		}
		/// <summary>
		/// Builds a new model from the header and the grid lines, then adds or modifies the stored
		/// bill depending on status.
		/// </summary>
		private bool Sub_SaveBill()
		{
            Model.ClsSc_ProcessBackPlanSub oBillSubNew = new Model.ClsSc_ProcessBackPlanSub();
            // A fresh object per save, so lines from an earlier failed attempt are not carried
            // over.
            BillNew = new DAL.ClsSc_ProcessBackPlan();
            lblCaption.Focus();
            // Nothing is read from the screen until the product and number checks pass.
            if (!Sub_AllowSave())
            {
                return false;
            }
            // Edit keeps the stored ID so ModifyBill updates that record. In add status the ID is
            // left for AddBill to set.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            int i;
            bool isSucced;
            string StrMsg = "";
            int iHYear = 0;
            int iHPeriod = 0;
            // Year and period come from the bill date. If the date falls outside an allowed
            // period, the save stops before anything is written.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref iHYear, ref iHPeriod, ref StrMsg))
            {
                MessageBox.Show(StrMsg, "提示");
                return false;
            }
            // Year and period are the ones returned by the period check, not taken from the
            // screen.
            BillNew.omodel.HYear = iHYear;
            BillNew.omodel.HPeriod = iHPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(this.txtHICMOBillNo.Text);
            // The product and unit IDs are parsed from the Tags. A Tag of "0" gives 0.
            BillNew.omodel.HMaterID = ClsPub.isLong(this.txtHMaterID.Tag);
            BillNew.omodel.HMaterNumber = ClsPub.isStrNull(this.txtHMaterNumber.Text);
            BillNew.omodel.HUnitID = ClsPub.isLong(this.txtHUnitID.Tag);
            BillNew.omodel.HUnitNumber = ClsPub.isStrNull(this.txtHUnitNumber.Text);
            // Planned quantity text is converted with isDoule.
            BillNew.omodel.HPlanQty = ClsPub.isDoule(this.txtHPlanQty.Text);
            BillNew.omodel.HPlanBeginDate = this.dtpHPlanBeginDate.Value;
            BillNew.omodel.HPlanEndDate = this.dtpHPlanEndDate.Value;
            BillNew.omodel.HExplanation = ClsPub.isStrNull(this.txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(this.txtHInnerBillNo.Text);
			// The line list starts empty, and only rows passing the material test below are added.
			BillNew.DetailColl =new List<Model.ClsSc_ProcessBackPlanSub> ();
			for (i=0;i<=grdMain.RowCount -1 ;i++)
			{
                // Lines without a material ID are skipped. HEntryID is the grid position plus one,
                // so skipped rows leave gaps: filled rows 0 and 2 give entries 1 and 3.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value ) != 0)
				{
                    oBillSubNew = new Model.ClsSc_ProcessBackPlanSub();
                    oBillSubNew.HEntryID = i + 1;
                    oBillSubNew.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oBillSubNew.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oBillSubNew.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oBillSubNew.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oBillSubNew.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oBillSubNew.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oBillSubNew.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oBillSubNew.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oBillSubNew.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    oBillSubNew.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);

                    // The process plan number that the import wrote into the line's bill number
                    // column.
                    oBillSubNew.HBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBillNoCol].Value);
                    oBillSubNew.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oBillSubNew.HProcNo = ClsPub.isLong(grdMain.Rows[i].Cells[HProcNoCol].Value);
                    oBillSubNew.HProcID = ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value);
                    oBillSubNew.HProcNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HProcNumberCol].Value);
                    oBillSubNew.HWorkRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HWorkRemarkCol].Value);
                    oBillSubNew.HCenterID = ClsPub.isLong(grdMain.Rows[i].Cells[HCenterIDCol].Value);
                    oBillSubNew.HDeptID = ClsPub.isLong(grdMain.Rows[i].Cells[HDeptIDCol].Value);
                    oBillSubNew.HDeptNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HDeptNumberCol].Value);
                    oBillSubNew.HGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HGroupIDCol].Value);
                    oBillSubNew.HGroupNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HGroupNumberCol].Value);
                    oBillSubNew.HWorkerID = ClsPub.isLong(grdMain.Rows[i].Cells[HWorkerIDCol].Value);
                    oBillSubNew.HWorkerNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HWorkerNumberCol].Value);
                    oBillSubNew.HSourceID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceIDCol].Value);
                    // Quantity is parsed before the check below, so unparsable text takes whatever
                    // isDoule returns.
                    oBillSubNew.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // One line with zero or negative quantity aborts the whole save, and no lines
                    // are stored.
                    if (oBillSubNew.HQty <= 0)
                    {
                        // The message names the grid row (i+1), so row index 2 is reported as row
                        // 3.
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，计划数量不能为0或者小于0");
                        return false;
                    }
                    oBillSubNew.HPlanWorkTimes = ClsPub.isDoule(grdMain.Rows[i].Cells[HPlanWorkTimesCol].Value);
                    oBillSubNew.HTimeUnit = ClsPub.isStrNull(grdMain.Rows[i].Cells[HTimeUnitCol].Value);
                    oBillSubNew.HICMOInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HICMOInterIDCol].Value);
                    oBillSubNew.HICMOBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HICMOBillNoCol].Value);
                    oBillSubNew.HPlanBeginDate = ClsPub.isDate(grdMain.Rows[i].Cells[HPlanBeginDateCol].Value);
                    oBillSubNew.HPlanEndDate = ClsPub.isDate(grdMain.Rows[i].Cells[HPlanEndDateCol].Value);
                    oBillSubNew.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    oBillSubNew.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    oBillSubNew.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);

					// Added only after every field and the quantity check are done.
					BillNew.DetailColl .Add (oBillSubNew);
				}
			}
            // BillStatus decides the call: Add inserts, anything else modifies the record with the
            // copied ID.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                isSucced = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                // Uses the ID copied from BillOld above, so the stored record is overwritten in
                // place.
                isSucced = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            // On failure the status stays Add or Edit, so the user can correct the screen and save
            // again.
            if (isSucced)
            {
                // BillChange is set on every successful save.
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, BillOld takes the new ID so Sub_ShowBill reloads the stored bill.
                // After an edit the screen already matches.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    // Relies on AddBill having set the new ID in BillNew's model. Sub_ShowBill
                    // then loads by this ID.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                }
                // Both branches leave Browse, so the refresh locks the header and grid.
                Sub_OperStatus();
                return true;

            }
            // The reason comes from the DAL call through sExeReturnInfo.
            MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return false;
		}
		/// <summary>
		/// Rebuilds all 49 columns with captions and hides the ID columns. The shared grid setup is
		/// run before and after.
		/// </summary>
		private void  initGrid()
		{
			// Must equal the highest column index plus one (48 + 1).
			grdMain.ColumnCount =49;

			// The shared first setup runs with all 49 columns present but before captions, so the
			// captions below are not overwritten.
			Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);

			// Captions are set by index constant, so a new column needs its constant and its
			// caption here.
			grdMain.Columns[HBillNoCol].HeaderText ="工序计划单号";
			grdMain.Columns[HMaterIDCol].HeaderText ="物料ID";
			grdMain.Columns[HMaterNumberCol].HeaderText ="物料代码";
			grdMain.Columns[HMaterNameCol].HeaderText ="物料名称";
			grdMain.Columns[HMaterModCol].HeaderText ="物料规格";
			grdMain.Columns[HUintCol].HeaderText ="物料单位";
			grdMain.Columns[HProcNoCol].HeaderText ="工序号";
			grdMain.Columns[HProcIDCol].HeaderText ="工序内码";
			grdMain.Columns[HProcNumberCol].HeaderText ="工序";
			grdMain.Columns[HWorkRemarkCol].HeaderText ="加工说明";
			grdMain.Columns[HCenterIDCol].HeaderText ="工作中心ID";
			grdMain.Columns[HCenterNumberCol].HeaderText ="工作中心代码";
			grdMain.Columns[HCenterNameCol].HeaderText ="工作中心名称";
			grdMain.Columns[HDeptIDCol].HeaderText ="部门ID";
			grdMain.Columns[HDeptNumberCol].HeaderText ="部门代码";
			grdMain.Columns[HDeptNameCol].HeaderText ="部门名称";
			grdMain.Columns[HGroupIDCol].HeaderText ="班组ID";
			grdMain.Columns[HGroupNumberCol].HeaderText ="班组代码";
			grdMain.Columns[HGroupNameCol].HeaderText ="班组名称";
			grdMain.Columns[HWorkerIDCol].HeaderText ="操作工ID";
			grdMain.Columns[HWorkerNumberCol].HeaderText ="操作工代码";
			grdMain.Columns[HWorkerNameCol].HeaderText ="操作工名称";
			grdMain.Columns[HSourceIDCol].HeaderText ="生产资源ID";
			grdMain.Columns[HSourceNumberCol].HeaderText ="生产资源代码";
			grdMain.Columns[HSourceNameCol].HeaderText ="生产资源名称";
			grdMain.Columns[HQtyCol].HeaderText ="计划数量";
			grdMain.Columns[HTimeUnitCol].HeaderText ="时间单位";
			grdMain.Columns[HPlanWorkTimesCol].HeaderText ="工序计划加工时间";
			grdMain.Columns[HPlanBeginDateCol].HeaderText ="工序计划开工日期";
			grdMain.Columns[HPlanEndDateCol].HeaderText ="计划完工日期";
			grdMain.Columns[HICMOInterIDCol].HeaderText ="任务单ID";
			grdMain.Columns[HICMOBillNoCol].HeaderText ="任务单号";
			grdMain.Columns[HSeOrderInterIDCol].HeaderText ="销售订单主内码";
			grdMain.Columns[HSeOrderEntryIDCol].HeaderText ="销售订单子内码";
			grdMain.Columns[HSeOrderBillNoCol].HeaderText ="销售订单号";
			grdMain.Columns[HSnoCol].HeaderText ="序号";
			grdMain.Columns[HRemarkCol].HeaderText ="备注";
			grdMain.Columns[HSourceInterIDCol].HeaderText ="源单主内码";
			grdMain.Columns[HSourceBillNoCol].HeaderText ="源单单号";
			grdMain.Columns[HSourceEntryIDCol].HeaderText ="源单子内码";
			grdMain.Columns[HSourceBillTypeCol].HeaderText ="源单类型";
			grdMain.Columns[HRelationQtyCol].HeaderText ="关联数量";
			grdMain.Columns[HRelationMoneyCol].HeaderText ="关联金额";
			grdMain.Columns[HCloseManCol].HeaderText ="行关闭人";
			grdMain.Columns[HEntryCloseDateCol].HeaderText ="关闭时间";
			grdMain.Columns[HCloseTypeCol].HeaderText ="手工关闭";
			// Hidden columns hold IDs or internal values that the save reads but users need not
			// see.
			grdMain.Columns[HTagCol].Visible =false;
			grdMain.Columns[HEntryIDCol].Visible =false;
			grdMain.Columns[HMaterIDCol].Visible =false;
			grdMain.Columns[HUintIDCol].Visible =false;
			grdMain.Columns[HUintCol].Visible =false;
			grdMain.Columns[HProcIDCol].Visible =false;
			grdMain.Columns[HCenterIDCol].Visible =false;
			grdMain.Columns[HDeptIDCol].Visible =false;
			grdMain.Columns[HGroupIDCol].Visible =false;
			grdMain.Columns[HWorkerIDCol].Visible =false;
			grdMain.Columns[HSourceIDCol].Visible =false;
			grdMain.Columns[HICMOInterIDCol].Visible =false;
            
			// Comma-separated column indexes handed to initGridLast, for example "5,11,12,14,...".
			string    strFormat=HMaterNumberCol.ToString() +","+HProcNumberCol.ToString()+","+HWorkRemarkCol.ToString()+","+HCenterNumberCol.ToString()+","
                +HDeptNumberCol.ToString()+","+HGroupNumberCol.ToString()+","+HWorkerNumberCol.ToString()+","+HSourceNumberCol.ToString()+","
                +HQtyCol.ToString()+","+HTimeUnitCol.ToString()+","+HPlanWorkTimesCol.ToString()+","
                +HPlanBeginDateCol.ToString()+","+HPlanEndDateCol.ToString()+","+HTimeUnitCol.ToString()+","+HICMOBillNoCol.ToString();

			// Column index list for totals. Here it is only the tag column, "0".
			string strSumCol=HTagCol.ToString();
			// The shared last step gets the format list, the sum list and the helper, and binds
			// them for the totals grid.
			Xt_BaseBillFun.initGridLast(strFormat ,strSumCol ,oSumGrid);
			
		}

		private void RowCount(int sRow,int sTag)//grid Row 总数
		{
		}
		/// <summary>
		/// Always returns true. Its only effect is clearing the helper's edit flag, which
		/// Sub_GridKey sets.
		/// </summary>
		public bool CheckGridCell(Cell oCell)
		{
			int i=oCell.Row ;//循环变量;
			int j=oCell.Col ;//循环变量;
			oSumGrid.EditStatus =false;
			return true;
		}

		/// <summary>
		/// Always returns true. CellLeave calls it with the row of the cell just left.
		/// </summary>
		private bool CheckGridRow(int Row)
		{
            Cell oCell=new Cell();
			return true;

		}
		/// <summary>
		/// Handles keys pressed in a grid cell editor. F7 opens the lookup for the current column
		/// and writes its ID, number and name back to the row.
		/// </summary>
		private void Sub_GridKey(int sKeyCode ,int sRow,int sCol,DataGridViewTextBoxEditingControl oEdit)
		{
			// All lookup views are created on every key press, though only one is used at most.
			DAL.ClsGy_Material_View  orsMaterial=new DAL.ClsGy_Material_View();        
			DAL.ClsGy_RoutingGroup_View orsParaItem=new DAL.ClsGy_RoutingGroup_View();
            DAL.ClsGy_Process_View orsProcess = new DAL.ClsGy_Process_View();
			DAL.ClsGy_WorkCenter_View orsWorkCenter=new DAL.ClsGy_WorkCenter_View();
			DAL.ClsK3_Department_View orsDept=new DAL.ClsK3_Department_View();
			DAL.ClsGy_Source_View orsEquipment=new DAL.ClsGy_Source_View();
			DAL.ClsGy_Employee_View  orsEmployee=new DAL.ClsGy_Employee_View();
            // Outside add or edit status, lookups do nothing.
            if (grdStatus==false )
            {				
                return;
            }
            // Marks the helper as editing once a key arrives in an editable grid. CheckGridCell
            // clears the flag.
            oSumGrid.EditStatus = true;
			switch(sKeyCode )
			{
				// 118 is the Windows key code for F7.
				case 118://F7
					// Only the columns listed below react to F7. Keys in other columns do nothing.
					switch(sCol )
					{
						case HMaterNumberCol://物料
                            // WherePart is cleared before each lookup.
                            orsMaterial.WherePart = "";
							if(orsMaterial.RefreshView()==true )//项目
							{
								// The ID is written as text. Sub_SaveBill reads it back with
								// isLong.
								grdMain.Rows [sRow ].Cells [HMaterIDCol ].Value =orsMaterial.oModel.HItemID.ToString();//替换所需替换的列
								grdMain.Rows [sRow ].Cells [HMaterNumberCol ].Value=orsMaterial.oModel.HNumber ;
								grdMain.Rows [sRow ].Cells [HMaterNameCol ].Value =orsMaterial.oModel.HName;
								grdMain.Rows [sRow ].Cells [HMaterModCol ].Value =orsMaterial.oModel.HModel;
								// The open editor receives the material name.
								oEdit.Text =orsMaterial.oModel.HName; 
							}
							else
							{
								// On a cancelled lookup the ID returns to 0, so the save loop
								// drops this line.
								grdMain.Rows [sRow ].Cells [HMaterIDCol ].Value =0;
								grdMain.Rows [sRow ].Cells [HMaterNumberCol ].Value ="";
								grdMain.Rows [sRow ].Cells [HMaterNameCol ].Value ="";
								grdMain.Rows [sRow ].Cells [HMaterModCol ].Value ="";
							}
							break;
                        // The group lookup uses the routing group view and puts the group number
                        // in the editor.
                        case HGroupNumberCol://班组

                            orsParaItem.WherePart = "";
							if (orsParaItem.RefreshView()==true)
							{
								grdMain.Rows [sRow ].Cells [HGroupIDCol ].Value =orsParaItem.omodel.HItemID.ToString();
								grdMain.Rows [sRow ].Cells [HGroupNumberCol ].Value=orsParaItem.omodel.HNumber ;
								grdMain.Rows [sRow ].Cells [HGroupNameCol ].Value =orsParaItem.omodel.HName;
								oEdit.Text =orsParaItem.omodel.HNumber; 
							}
							else
							{
								grdMain.Rows [sRow ].Cells [HGroupIDCol ].Value =0;
								grdMain.Rows [sRow ].Cells [HGroupNumberCol].Value="";
								grdMain.Rows [sRow ].Cells [HGroupNameCol ].Value="";
							}
							break;
						// Process lookup: writes the ID, the name and the number (see the column
						// notes above). Cancelling clears all three.
						case HProcNumberCol://工序
							orsProcess.WherePart ="";
							if (orsProcess.RefreshView()==true)
							{
								grdMain.Rows [sRow ].Cells [HProcIDCol ].Value =orsProcess.oModel.HItemID.ToString();
								// The process name goes in the process column, and the process
								// number goes in the process-number column.
								grdMain.Rows [sRow ].Cells [HProcNumberCol ].Value=orsProcess.oModel.HName ;
                                grdMain.Rows[sRow].Cells[HProcNoCol].Value = orsProcess.oModel.HNumber ;
								oEdit.Text =orsProcess.oModel.HName; 
							}
							else
							{
								grdMain.Rows [sRow ].Cells [HProcIDCol ].Value =0;
								grdMain.Rows [sRow ].Cells [HProcNumberCol].Value="";
                                grdMain.Rows[sRow].Cells[HProcNoCol].Value = "";
							}
							break; 
						// Work center lookup fills ID, number and name. Cancelling resets the ID
						// to 0 and blanks the texts.
						case HCenterNumberCol://工作中心
							orsWorkCenter.WherePart ="";
							if (orsWorkCenter.RefreshView()==true)
							{
								grdMain.Rows [sRow ].Cells [HCenterIDCol ].Value =orsWorkCenter.oModel.HItemID.ToString();
								grdMain.Rows [sRow ].Cells [HCenterNumberCol ].Value=orsWorkCenter.oModel.HNumber ;
								grdMain.Rows [sRow ].Cells [HCenterNameCol ].Value =orsWorkCenter.oModel.HName;
								oEdit.Text =orsWorkCenter.oModel.HNumber; 
							}
							else
							{
								grdMain.Rows [sRow ].Cells [HCenterIDCol ].Value =0;
								grdMain.Rows [sRow ].Cells [HCenterNumberCol].Value="";
								grdMain.Rows [sRow ].Cells [HCenterNameCol ].Value="";
							}
							break;
                        // Department lookup follows the same pattern, and its ID is saved as
                        // HDeptID.
                        case HDeptNumberCol://部门
							orsDept.WherePart ="";
							if (orsDept.RefreshView()==true)
							{
								grdMain.Rows [sRow ].Cells [HDeptIDCol ].Value =orsDept.oModel.HItemID.ToString();
								grdMain.Rows [sRow ].Cells [HDeptNumberCol ].Value=orsDept.oModel.HNumber ;
								grdMain.Rows [sRow ].Cells [HDeptNameCol ].Value =orsDept.oModel.HName;
								oEdit.Text =orsDept.oModel.HNumber; 
							}
							else
							{
								grdMain.Rows [sRow ].Cells [HDeptIDCol ].Value =0;
								grdMain.Rows [sRow ].Cells [HDeptNumberCol ].Value="";
								grdMain.Rows [sRow ].Cells [HDeptNameCol ].Value="";
							}
							break;
						// Production resource lookup fills the source ID, number and name, which
						// become the line's HSourceID.
						case HSourceNumberCol://生产资源
							orsEquipment.WherePart ="";
							if (orsEquipment.RefreshView()==true)
							{
								grdMain.Rows [sRow ].Cells [HSourceIDCol ].Value =orsEquipment.oModel.HItemID.ToString();
								grdMain.Rows [sRow ].Cells [HSourceNumberCol].Value=orsEquipment.oModel.HNumber ;
								grdMain.Rows [sRow ].Cells [HSourceNameCol ].Value =orsEquipment.oModel.HName;
								oEdit.Text =orsEquipment.oModel.HNumber; 
							}
							else
							{
								grdMain.Rows [sRow ].Cells [HSourceIDCol ].Value =0;
								grdMain.Rows [sRow ].Cells [HSourceNumberCol ].Value="";
								grdMain.Rows [sRow ].Cells [HSourceNameCol ].Value="";
							}
							break;
						// Worker lookup. The ID saved as HWorkerID comes from this hidden column.
						case HWorkerNumberCol://操作工
							orsEmployee.WherePart ="";
							if (orsEmployee.RefreshView()==true)
							{
								grdMain.Rows [sRow ].Cells [HWorkerIDCol ].Value =orsEmployee.oModel.HItemID.ToString();
								grdMain.Rows [sRow ].Cells [HWorkerNumberCol ].Value=orsEmployee.oModel.HNumber ;
								grdMain.Rows [sRow ].Cells [HWorkerNameCol ].Value =orsEmployee.oModel.HName;
								oEdit.Text =orsEmployee.oModel.HNumber; 
							}
							else
							{
								grdMain.Rows [sRow ].Cells [HWorkerIDCol ].Value =0;
								grdMain.Rows [sRow ].Cells [HWorkerNumberCol ].Value="";
								grdMain.Rows [sRow ].Cells [HWorkerNameCol ].Value="";
							}
							break;
						case HPlanBeginDateCol://起始日期
							// The picker opens on the date already in the cell.
							oSelectDate.sDate =ClsPub.isDate(grdMain .Rows [sRow].Cells [HPlanBeginDateCol].Value);
							// Modal, so the cell is updated only after the dialog closes.
							oSelectDate.ShowDialog();
							// If nothing was picked, the cell keeps its old date.
							if (oSelectDate.isSelected )
							{
								// Stored as short date text. The save converts it back through
								// isDate.
								grdMain .Rows [sRow].Cells [HPlanBeginDateCol].Value=oSelectDate.MC1 .SelectionStart .ToShortDateString();;
								oEdit.Text =oSelectDate.MC1 .SelectionStart .ToShortDateString();;
							}
							break;
						// Same dialog and steps as the begin date, for the end date column.
						case HPlanEndDateCol://完工日期
							oSelectDate.sDate =ClsPub.isDate(grdMain .Rows [sRow].Cells [HPlanEndDateCol].Value);
							oSelectDate.ShowDialog();
							if (oSelectDate.isSelected )
							{
								grdMain .Rows [sRow].Cells [HPlanEndDateCol].Value=oSelectDate.MC1 .SelectionStart .ToShortDateString();;
								oEdit.Text =oSelectDate.MC1 .SelectionStart .ToShortDateString();;
							}
							break;
					}
					break;
			}
		}
		private bool IsNullRow(int Row)
		{
			return true;
		}

		private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// The column comes from CurrentCell, which during begin-edit is the cell about to be
			// edited.
			int    sCol=grdMain.CurrentCell.ColumnIndex ;
			// When AllowEdit returns true the edit is cancelled, so a true result means the column
			// is locked.
			if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus,oSumGrid,sCol)==true )
			{
				e.Cancel =true;
			}
		}

		private void grdMain_Scroll(object sender, ScrollEventArgs e)
		{
			// Scrolling the main grid re-aligns the totals grid and redisplays the current row
			// through the helper.
			DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);//表格控制
			oSumGrid.DisplayCurRow();
		}

		private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Totals are re-aligned after each edit ends.
			DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
			
			RowCount(e.RowIndex ,0);
			// The editing control is reused between cells. Detaching here stops KeyDown from being
			// hooked more than once.
			if(EditingControl !=null)
			{
				EditingControl.KeyDown -=new KeyEventHandler(EditingControl_KeyDown);
				EditingControl =null;
			}
		}

		private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			if (grdStatus==false )
			{
				return;
			}
			DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
			// The row checked is the helper's previously left cell, not the cell now entered.
			if(CheckGridRow(oSumGrid.OldCell.Row )==false )
			{
			}
			

		}

		private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			// Column width changes move the totals grid's columns to match.
			DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
		}

		
		private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// The editor is hooked only when a current cell exists.
			if(grdMain.CurrentCell!=null) 
			{
				// Only text box editors are hooked, so F7 works only in text columns.
				if(e.Control is DataGridViewTextBoxEditingControl )
				{
					// Kept so the F7 handler can write the chosen text into the open editor.
					EditingControl = (DataGridViewTextBoxEditingControl) e.Control;
					// Paired with the unhook in CellEndEdit, so each editor session has a single
					// handler.
					EditingControl.KeyDown +=new KeyEventHandler(EditingControl_KeyDown);
				}                       
			}
		}
		private void EditingControl_KeyDown(Object sender,KeyEventArgs e)
		{
			// Passes KeyValue, so F7 arrives as 118. Row and column are taken from the grid's
			// current cell.
			Sub_GridKey(e.KeyValue ,grdMain.CurrentRow.Index ,grdMain.CurrentCell.ColumnIndex ,EditingControl);
		}
		private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
		{
			// A row header width change also shifts the totals grid.
			DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
		}
		private void yl_Click(object sender, EventArgs e)
		{
            // Opens the template picker for this bill's template key and module caption.
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
			oOpenTmp.sBillName =ModName;//单据名称
			oOpenTmp.sBillModel =ModCaption ;//模块名称
			oOpenTmp.ShowDialog ();
			// Preview runs only when the picker returns OK. The chosen template is handed to
			// Sub_SetReport.
			if (oOpenTmp.OKTag ==ClsPub.Enum_OKTag.OK )
			{
				Sub_SetReport(oOpenTmp.sOpenTmp);
				Report .PrintPreview(true);
			}
		}
		private void ReportBeforePostRecord()
		{
			// Fills the report's bill number and date fields from the screen, not from storage.
			Report.FieldByName("单据号").AsString =txtHBillNo.Text;
			// The date is the picker's full DateTime text, so it can include a time part.
			Report.FieldByName("日期").AsString =this.dtpHDate.Value .ToString () ;
		}
		private void ReportFetchRecordByDataTable()
		{
		}

        /// <summary>
        /// Opens the template picker only, for template setup. Nothing is printed.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;//单据名称
            oOpenTmp.sBillModel = ModCaption;//模块名称
            oOpenTmp.ShowDialog();
        }

        /// <summary>
        /// Same steps as preview, except the final call prints instead of previewing.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;//单据名称
            oOpenTmp.sBillModel = ModCaption;//模块名称
            oOpenTmp.ShowDialog();
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpenTmp.sOpenTmp);
                Report.Print(true);
            }
        }

        /// <summary>
        /// Only process plans can be imported. They must be audited and have a non-zero related
        /// quantity.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Only the process plan item starts an import. Manual entry leaves the grid alone.
            if (cmbSourceBillType.Text.Trim() == "工序计划单")
            {
                // The extra filter keeps plan lines with a non-zero related quantity and a
                // non-empty auditor.
                string sWhere = " and 关联数量<>0 and 审核人<>''";
                DAL.Cls_S_Sc_ProcessPlan oSource = new DAL.Cls_S_Sc_ProcessPlan();
                // A true result means the user's choices are in oBillSelectColl and are passed on.
                if (oSource.Refresh(sWhere))
                {
                    FillSelectData(oSource.oBillSelectColl);
                }
            }
        }
        /// <summary>
        /// Replaces all grid lines with the selected source lines.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet ds;
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            // The helper is locked during the bulk fill, and totals are refreshed once it is
            // unlocked.
            oSumGrid.Changelock = true;
            // Every existing grid line is discarded before the selected lines are written.
            initGrid();
            // The counter starts at -1 and rises before each add. Three matching selections fill
            // rows 0, 1 and 2, and skipped selections leave no gaps.
            int row = -1;
            foreach (BillSelect oSelect in oList)
            {
                // Only selections of bill type "3715" add a grid row.
                if (oSelect.BillType == "3715")
                {
                    row = row + 1;
                    grdMain.Rows.Add();
                    // Marks the new row in the tag column.
                    grdMain.Rows[row].Cells[0].Value = "*";
                    // One view row per selection, keyed by source main and sub ID. Only the first
                    // returned row is read.
                    ds = oCn.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hmainid=" + oSelect.BillMainID + " and hsubid=" + oSelect.BillSubID, "h_v_Sc_ProcessPlanList");
                    Sub_WriteInForm(ds.Tables[0], row);
                }
            }
            // Unlocking before SetSumGrid makes the totals refresh once for the whole import, not
            // once per row.
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Copies one source line into grid row i. It also overwrites the header product, unit,
        /// quantity and bill numbers, so with several lines the last one wins.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Tag is set before Text. If the box held text and the source name is empty,
            // TextChanged then resets the Tag to "0".
            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            txtHMaterID.Text = oTable.Rows[0]["物料名称"].ToString();
            txtHMaterNumber.Text = oTable.Rows[0]["物料代码"].ToString();
            txtHUnitID.Tag = oTable.Rows[0]["HUnitID"].ToString();
            txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();
            txtHUnitNumber.Text = oTable.Rows[0]["计量单位代码"].ToString();
            // The header's planned quantity takes the source's production quantity. Each imported
            // row replaces it.
            txtHPlanQty.Text = oTable.Rows[0]["生产数量"].ToString();
            txtHInnerBillNo.Text = oTable.Rows[0]["内部单据号"].ToString();
            txtHICMOBillNo.Text = oTable.Rows[0]["任务单号"].ToString();
            grdMain.Rows[i].Cells[0].Value = "*";
            // The plan's own number goes into the line bill number column, which the save stores
            // as HBillNo.
            grdMain.Rows[i].Cells[HBillNoCol].Value = oTable.Rows[0]["工序计划单号"].ToString();
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUintCol].Value = oTable.Rows[0]["单位"].ToString();
            // Same layout as the F7 process lookup: ID, then name, then code.
            grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[0]["hprocid"].ToString();
            grdMain.Rows[i].Cells[HProcNumberCol].Value = oTable.Rows[0]["工序"].ToString();
            grdMain.Rows[i].Cells[HProcNoCol].Value = oTable.Rows[0]["工序代码"].ToString();
            grdMain.Rows[i].Cells[HDeptNumberCol].Value = oTable.Rows[0]["加工车间代码"].ToString();
            grdMain.Rows[i].Cells[HDeptNameCol].Value = oTable.Rows[0]["加工车间"].ToString();
            grdMain.Rows[i].Cells[HGroupNumberCol].Value = oTable.Rows[0]["班组代码"].ToString();
            grdMain.Rows[i].Cells[HGroupNameCol].Value = oTable.Rows[0]["班组名称"].ToString();
            grdMain.Rows[i].Cells[HWorkerIDCol].Value = oTable.Rows[0]["HWorkerID"].ToString();
            grdMain.Rows[i].Cells[HWorkerNumberCol].Value = oTable.Rows[0]["操作员代码"].ToString();
            grdMain.Rows[i].Cells[HWorkerNameCol].Value = oTable.Rows[0]["操作员"].ToString();
            grdMain.Rows[i].Cells[HSourceIDCol].Value = oTable.Rows[0]["HSourceID"].ToString();
            grdMain.Rows[i].Cells[HSourceNameCol].Value = oTable.Rows[0]["生产资源"].ToString();
            grdMain.Rows[i].Cells[HSourceNumberCol].Value = oTable.Rows[0]["资源代码"].ToString();
            // Dates are copied as view text. The save converts them with isDate.
            grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = oTable.Rows[0]["工序计划开工日期"].ToString();
            grdMain.Rows[i].Cells[HPlanEndDateCol].Value = oTable.Rows[0]["工序计划完工日期"].ToString();
            grdMain.Rows[i].Cells[HPlanWorkTimesCol].Value = oTable.Rows[0]["计划加工时间"].ToString();
            // An imported quantity of zero or less stops the save until the user corrects it.
            grdMain.Rows[i].Cells[HQtyCol].Value = oTable.Rows[0]["计划数量"].ToString();
            // The source IDs are saved with the line and link it back to its process plan.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[0]["hicmointerid"].ToString();
            grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[0]["任务单号"].ToString();
        }
        /// <summary>
        /// Picks the product. The ID goes in Tag as text because the save reads it with isLong.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            // The header product lookup uses the K3 material view, not the view that the grid's F7
            // lookup uses.
            DAL.ClsK3_Material_View o = new DAL.ClsK3_Material_View();
            if (o.RefreshView() == true)
            {
                this.txtHMaterID.Tag = o.omodel.HItemID.ToString();
                this.txtHMaterID.Text = o.omodel.HName;
                this.txtHMaterNumber.Text = o.omodel.HNumber;
            }
            else
            {
                // Clearing the name fires TextChanged when text was present, and that resets the
                // Tag to "0".
                this.txtHMaterID.Text = "";
                this.txtHMaterNumber.Text = "";
            }
        }

        /// <summary>
        /// Clearing the product name also clears its ID, so Sub_AllowSave rejects the bill.
        /// </summary>
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            // Only an empty name resets the ID. Typing a different name keeps the old Tag.
            if (this.txtHMaterID.Text.Trim() == "")
            {
                this.txtHMaterID.Tag = "0";
            }
        }

        /// <summary>
        /// Picks the unit. Cancelling resets the ID to "0" and clears the name.
        /// </summary>
        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            // The unit lookup keeps the ID in the Tag as text, like the product lookup.
            DAL.ClsK3_Unit_View o = new DAL.ClsK3_Unit_View();
            if (o.RefreshView() == true)
            {
                this.txtHUnitID.Tag = o.oModel.HItemID.ToString();
                this.txtHUnitID.Text = o.oModel.HName;
                this.txtHUnitNumber.Text = o.oModel.HNumber;
            }
            else
            {
                // The Tag is reset here directly, as well as through TextChanged.
                this.txtHUnitID.Tag = "0";
                this.txtHUnitID.Text = "";
            }
        }

        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            // Emptying the unit name resets its ID, just as for the product.
            if (this.txtHUnitID.Text.Trim() == "")
            {
                this.txtHUnitID.Tag = "0";
            }
        }

        #region "窗体代码"
        /// <summary>
        /// Disposes the designer-created components, including the timer.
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
        /// Builds every control, wires each toolbar button and grid event to its handler, and
        /// enables timer1, whose first tick opens a bill.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ProcessBackPlan));
            this.Tool = new ToolStrip();
            this.set = new ToolStripButton();
            this.dy = new ToolStripButton();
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
            this.lblCaption = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.P1 = new System.Windows.Forms.Panel();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.cmdSourceBillNo = new System.Windows.Forms.Button();
            this.cmbSourceBillType = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHICMOBillNo = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtHUnitNumber = new System.Windows.Forms.TextBox();
            this.cmdHICMOInterID = new System.Windows.Forms.Button();
            this.txtHICMOInterID = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHPlanQty = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpHPlanEndDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpHPlanBeginDate = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHMaterNumber = new System.Windows.Forms.TextBox();
            this.cmdHMaterID = new System.Windows.Forms.Button();
            this.cmdHUnitID = new System.Windows.Forms.Button();
            this.txtHMaterID = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHUnitID = new System.Windows.Forms.TextBox();
            this.txtHInnerBillNo = new System.Windows.Forms.TextBox();
            this.txtHExplanation = new System.Windows.Forms.TextBox();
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
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.gbUp.SuspendLayout();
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
            this.set,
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
            this.Tool.Size = new System.Drawing.Size(1017, 50);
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
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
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
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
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
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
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
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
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
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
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
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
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
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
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
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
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
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 50);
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
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(501, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(118, 24);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(30, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(90, 25);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Lavender;
            this.P1.Controls.Add(this.pic1);
            this.P1.Controls.Add(this.lblCaption);
            this.P1.Controls.Add(this.gbUp);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(937, 238);
            this.P1.TabIndex = 31;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(313, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(78, 41);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.cmdSourceBillNo);
            this.gbUp.Controls.Add(this.cmbSourceBillType);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.txtHICMOBillNo);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.txtHUnitNumber);
            this.gbUp.Controls.Add(this.cmdHICMOInterID);
            this.gbUp.Controls.Add(this.txtHICMOInterID);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.txtHPlanQty);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.dtpHPlanEndDate);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.dtpHPlanBeginDate);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHMaterNumber);
            this.gbUp.Controls.Add(this.cmdHMaterID);
            this.gbUp.Controls.Add(this.cmdHUnitID);
            this.gbUp.Controls.Add(this.txtHMaterID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHUnitID);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHInnerBillNo);
            this.gbUp.Controls.Add(this.txtHExplanation);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Location = new System.Drawing.Point(14, 39);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(892, 191);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // cmdSourceBillNo
            // 
            this.cmdSourceBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdSourceBillNo.Image")));
            this.cmdSourceBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdSourceBillNo.Location = new System.Drawing.Point(540, 53);
            this.cmdSourceBillNo.Name = "cmdSourceBillNo";
            this.cmdSourceBillNo.Size = new System.Drawing.Size(22, 22);
            this.cmdSourceBillNo.TabIndex = 125;
            this.cmdSourceBillNo.UseVisualStyleBackColor = true;
            this.cmdSourceBillNo.Click += new System.EventHandler(this.cmdSourceBillNo_Click);
            // 
            // cmbSourceBillType
            // 
            this.cmbSourceBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSourceBillType.FormattingEnabled = true;
            this.cmbSourceBillType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbSourceBillType.Items.AddRange(new object[] {
            "工序计划单",
            "手工录入"});
            this.cmbSourceBillType.Location = new System.Drawing.Point(89, 52);
            this.cmbSourceBillType.Name = "cmbSourceBillType";
            this.cmbSourceBillType.Size = new System.Drawing.Size(187, 20);
            this.cmbSourceBillType.TabIndex = 122;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(30, 55);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 121;
            this.label18.Text = "源单类型";
            // 
            // txtHICMOBillNo
            // 
            this.txtHICMOBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHICMOBillNo.Location = new System.Drawing.Point(375, 54);
            this.txtHICMOBillNo.Name = "txtHICMOBillNo";
            this.txtHICMOBillNo.Size = new System.Drawing.Size(166, 21);
            this.txtHICMOBillNo.TabIndex = 120;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(30, 112);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 119;
            this.label14.Text = "单位代码";
            // 
            // txtHUnitNumber
            // 
            this.txtHUnitNumber.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtHUnitNumber.Location = new System.Drawing.Point(89, 106);
            this.txtHUnitNumber.Name = "txtHUnitNumber";
            this.txtHUnitNumber.ReadOnly = true;
            this.txtHUnitNumber.Size = new System.Drawing.Size(167, 21);
            this.txtHUnitNumber.TabIndex = 118;
            this.txtHUnitNumber.Tag = "0";
            // 
            // cmdHICMOInterID
            // 
            this.cmdHICMOInterID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHICMOInterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHICMOInterID.Image")));
            this.cmdHICMOInterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHICMOInterID.Location = new System.Drawing.Point(258, 160);
            this.cmdHICMOInterID.Name = "cmdHICMOInterID";
            this.cmdHICMOInterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHICMOInterID.TabIndex = 117;
            this.cmdHICMOInterID.UseVisualStyleBackColor = false;
            this.cmdHICMOInterID.Visible = false;
            // 
            // txtHICMOInterID
            // 
            this.txtHICMOInterID.BackColor = System.Drawing.Color.Beige;
            this.txtHICMOInterID.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtHICMOInterID.Location = new System.Drawing.Point(92, 159);
            this.txtHICMOInterID.Name = "txtHICMOInterID";
            this.txtHICMOInterID.Size = new System.Drawing.Size(166, 21);
            this.txtHICMOInterID.TabIndex = 116;
            this.txtHICMOInterID.Tag = "0";
            this.txtHICMOInterID.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(21, 165);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 115;
            this.label12.Text = "任务单代码";
            this.label12.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(315, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 114;
            this.label7.Text = "选 单 号";
            // 
            // txtHPlanQty
            // 
            this.txtHPlanQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHPlanQty.Location = new System.Drawing.Point(664, 23);
            this.txtHPlanQty.Name = "txtHPlanQty";
            this.txtHPlanQty.Size = new System.Drawing.Size(188, 21);
            this.txtHPlanQty.TabIndex = 112;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(593, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 111;
            this.label3.Text = "内部单据号";
            // 
            // dtpHPlanEndDate
            // 
            this.dtpHPlanEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHPlanEndDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHPlanEndDate.Location = new System.Drawing.Point(664, 79);
            this.dtpHPlanEndDate.Name = "dtpHPlanEndDate";
            this.dtpHPlanEndDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHPlanEndDate.TabIndex = 110;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(581, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 109;
            this.label6.Text = "计划完工日期";
            // 
            // dtpHPlanBeginDate
            // 
            this.dtpHPlanBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHPlanBeginDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHPlanBeginDate.Location = new System.Drawing.Point(664, 52);
            this.dtpHPlanBeginDate.Name = "dtpHPlanBeginDate";
            this.dtpHPlanBeginDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHPlanBeginDate.TabIndex = 108;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(581, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 107;
            this.label5.Text = "计划开工日期";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(30, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 106;
            this.label1.Text = "产品代码";
            // 
            // txtHMaterNumber
            // 
            this.txtHMaterNumber.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtHMaterNumber.Location = new System.Drawing.Point(89, 79);
            this.txtHMaterNumber.Name = "txtHMaterNumber";
            this.txtHMaterNumber.ReadOnly = true;
            this.txtHMaterNumber.Size = new System.Drawing.Size(167, 21);
            this.txtHMaterNumber.TabIndex = 105;
            this.txtHMaterNumber.Tag = "0";
            // 
            // cmdHMaterID
            // 
            this.cmdHMaterID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHMaterID.Image")));
            this.cmdHMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHMaterID.Location = new System.Drawing.Point(255, 79);
            this.cmdHMaterID.Name = "cmdHMaterID";
            this.cmdHMaterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHMaterID.TabIndex = 104;
            this.cmdHMaterID.UseVisualStyleBackColor = false;
            this.cmdHMaterID.Click += new System.EventHandler(this.cmdHMaterID_Click);
            // 
            // cmdHUnitID
            // 
            this.cmdHUnitID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHUnitID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHUnitID.Image")));
            this.cmdHUnitID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHUnitID.Location = new System.Drawing.Point(255, 106);
            this.cmdHUnitID.Name = "cmdHUnitID";
            this.cmdHUnitID.Size = new System.Drawing.Size(22, 22);
            this.cmdHUnitID.TabIndex = 102;
            this.cmdHUnitID.UseVisualStyleBackColor = false;
            this.cmdHUnitID.Click += new System.EventHandler(this.cmdHUnitID_Click);
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.BackColor = System.Drawing.Color.Beige;
            this.txtHMaterID.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtHMaterID.Location = new System.Drawing.Point(375, 78);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new System.Drawing.Size(187, 21);
            this.txtHMaterID.TabIndex = 99;
            this.txtHMaterID.Tag = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(316, 83);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 98;
            this.label16.Text = "产    品";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(316, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 96;
            this.label4.Text = "计量单位";
            // 
            // txtHUnitID
            // 
            this.txtHUnitID.BackColor = System.Drawing.Color.Beige;
            this.txtHUnitID.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtHUnitID.Location = new System.Drawing.Point(375, 105);
            this.txtHUnitID.Name = "txtHUnitID";
            this.txtHUnitID.Size = new System.Drawing.Size(187, 21);
            this.txtHUnitID.TabIndex = 97;
            this.txtHUnitID.Tag = "0";
            // 
            // txtHInnerBillNo
            // 
            this.txtHInnerBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHInnerBillNo.Location = new System.Drawing.Point(664, 106);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHInnerBillNo.TabIndex = 80;
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExplanation.Location = new System.Drawing.Point(89, 132);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new System.Drawing.Size(762, 21);
            this.txtHExplanation.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(30, 137);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "摘    要";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(605, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 35;
            this.label10.Text = "生产数量";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(375, 25);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(316, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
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
            this.panel2.Location = new System.Drawing.Point(41, 649);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(937, 93);
            this.panel2.TabIndex = 32;
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new System.Drawing.Point(758, 48);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteDate.TabIndex = 19;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label25.Location = new System.Drawing.Point(699, 51);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "作废日期";
            // 
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new System.Drawing.Point(758, 13);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteMan.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label27.Location = new System.Drawing.Point(699, 13);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "作废人";
            // 
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDateDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new System.Drawing.Point(595, 48);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDateDate.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label23.Location = new System.Drawing.Point(536, 48);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            // 
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDater.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new System.Drawing.Point(595, 13);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDater.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label21.Location = new System.Drawing.Point(536, 13);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            // 
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new System.Drawing.Point(430, 48);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseDate.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label19.Location = new System.Drawing.Point(371, 51);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            // 
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new System.Drawing.Point(429, 14);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseMan.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label17.Location = new System.Drawing.Point(371, 17);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            // 
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCheckDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new System.Drawing.Point(267, 48);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCheckDate.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label15.Location = new System.Drawing.Point(208, 51);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            // 
            // txtHChecker
            // 
            this.txtHChecker.BackColor = System.Drawing.Color.Transparent;
            this.txtHChecker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new System.Drawing.Point(267, 14);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new System.Drawing.Size(98, 15);
            this.txtHChecker.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label13.Location = new System.Drawing.Point(208, 17);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            // 
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHMakeDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new System.Drawing.Point(104, 48);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new System.Drawing.Size(98, 15);
            this.txtHMakeDate.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label11.Location = new System.Drawing.Point(45, 51);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            // 
            // txtHMaker
            // 
            this.txtHMaker.BackColor = System.Drawing.Color.Transparent;
            this.txtHMaker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new System.Drawing.Point(104, 14);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new System.Drawing.Size(98, 15);
            this.txtHMaker.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(45, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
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
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(41, 692);
            this.panel1.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(978, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(39, 692);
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
            this.grdMain.Location = new System.Drawing.Point(41, 288);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(937, 342);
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
            this.grdSum.Location = new System.Drawing.Point(41, 630);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(937, 19);
            this.grdSum.TabIndex = 45;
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
            // Sc_ProcessBackPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1017, 742);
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
            this.Name = "Sc_ProcessBackPlan";
            this.Text = "返工工序编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Sc_ProcessBackPlan_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Sc_ProcessBackPlan_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Sc_ProcessBackPlan_FormClosing);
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
            this.ResumeLayout(false);

        }
        #endregion
    }
}
