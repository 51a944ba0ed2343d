/*
 * Windows form for one station-in record: header fields that link a task order, a process plan and
 * a process transfer card, a detail grid, audit labels and a toolbar. BillOld holds the record on
 * screen and is reloaded from the database by its omodel.HInterID, while each save builds a fresh
 * BillNew from the controls and either adds or modifies it. BillStatus is the shared state:
 * actions set it and then call Sub_OperStatus, which enables buttons, locks or unlocks the header
 * and sets grdStatus, the flag the grid handlers check. A design-time timer runs once after
 * opening and chooses between showing BillOld and starting a new bill. Reference pickers fill
 * header boxes and keep the picked item's ID in Tag, which is the value the save reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Pub_Class;
using System.Collections.Generic;
using DBUtility;
using DAL;

namespace WorkM
{
	public partial class Sc_StationInBill : System.Windows.Forms.Form
	{
		#region 内码
		/// <summary>
		/// Column indices of grdMain. initGrid sets ColumnCount to 9, which covers indices 0
		/// through 8, and hides column 0. CheckGridCell writes "*" into column 0 of a row whose
		/// cell passed its check.
		/// </summary>
		public const short HTagCol = 0;
		public const short HSnoCol = 1;
		public const short HRemarkCol = 2;   //摘要
		public const short HSourceInterIDCol = 3; //来源单据内码
		public const short HSourceEntryIDCol = 4;
		public const short HSourceBillNoCol = 5;
        public const short HSourceBillTypeCol = 6;
		/// <summary>
		/// initGrid hands this index to initGridLast, as the string "7", for its quantity-column
		/// list.
		/// </summary>
		public const short HRelationQtyCol = 7;   //关联数量
        public const short HRelationMoneyCol = 8;  //关联金额
		#endregion
		/// <summary>
		/// ModName goes to the template dialog as sBillName when previewing. ModCaption becomes the
		/// window title, the caption label text and the dialog's sBillModel.
		/// </summary>
		public string ModName = "3790";
		public string ModCaption = "进站记录表";
		public const string ModRightName = "Sc_StationInBill";
		public const string ModRightNameEdit = "Sc_StationInBill_Edit";
		public const string ModRightNameCheck = "Sc_StationInBill_Check";
		public const string ModRightNameClose = "Sc_StationInBill_Close";
		public const string ModRightNameDelete = "Sc_StationInBill_Delete";
		public const string ModRightNameMoney = "Sc_StationInBill_Money";
		public const string ModRightNameQty = "Sc_StationInBill_Qty";
        
		/// <summary>
		/// Rebuilt from the controls on every save. It also supplies the bill type for number
		/// generation and runs the duplicate-number check.
		/// </summary>
		public ClsSc_StationInBill BillNew = new ClsSc_StationInBill();
		/// <summary>
		/// The bill on screen. Its omodel.HInterID is the key passed to every show, edit, delete,
		/// audit, close and void call. Sub_First, Sub_Last, Sub_AddBill and a completed delete
		/// replace it with a new object.
		/// </summary>
		public ClsSc_StationInBill BillOld = new ClsSc_StationInBill();
		/// <summary>
		/// Set true after a save, or after an audit, close or void action or one of their
		/// reversals, succeeds.
		/// </summary>
		public bool BillChange = false;
		/// <summary>
		/// Grid helper shared with Xt_BaseBillFun. Load binds it to grdMain and grdSum, and many
		/// grid events end in SetSumGrid on it.
		/// </summary>
		ClsGridViewSum oSumGrid = new ClsGridViewSum();
		/// <summary>
		/// Browse, Add or Edit in this code. Sub_OperStatus turns it into control state, and
		/// timer1_Tick reads the value the caller set, once, at start.
		/// </summary>
		public ClsPub.Enum_BillStatus BillStatus;
		public long KeyID;
		/// <summary>
		/// True only in Add and Edit, because only Sub_OperStatus sets it. While it is false the
		/// grid handlers and Sub_GridKey return at once, and AllowEdit also receives it.
		/// </summary>
		public bool grdStatus=false;
		/// <summary>
		/// Hooked in EditingControlShowing and unhooked in CellEndEdit, so KeyDown reaches
		/// Sub_GridKey only while a text cell is being edited.
		/// </summary>
		private DataGridViewTextBoxEditingControl EditingControl;    //当前编辑框
		/// <summary>
		/// Recreated by Sub_SetReport for each preview and given its header and detail callbacks
		/// there.
		/// </summary>
		private gregn6Lib.GridppReport Report;   //报表
		private System.ComponentModel.IContainer components = null;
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
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.Panel P1;
		private System.Windows.Forms.GroupBox gbUp;
		private System.Windows.Forms.DateTimePicker dtpHDate;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtHBillNo;
		private System.Windows.Forms.TextBox txtHICMOInterID;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button cmdHMaterID;
		private System.Windows.Forms.TextBox txtHBarCode;
		private System.Windows.Forms.TextBox txtHProcPlanBillNo;
		private System.Windows.Forms.TextBox txtHProcPlanEntryID;
		private System.Windows.Forms.TextBox txtHProcPlanInterID;
		private System.Windows.Forms.TextBox txtHICMOBillNo;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox txtHRemark;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.DateTimePicker dtpHStationInTime;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtHProcID;
		private System.Windows.Forms.TextBox txtHMaterID;
		private System.Windows.Forms.TextBox txtHICMOQty;
		private System.Windows.Forms.TextBox txtHPlanQty;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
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
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.ToolStripButton AddRow;
		private System.Windows.Forms.ToolStripButton DelRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripButton fz;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripButton tc;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripButton mrlk;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripButton bclk;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.PictureBox pic1;
        private Panel panel1;
        private Panel panel3;
        private DataGridView grdMain;
        private DataGridView grdSum;
        private DataGridView grdPrint;
        private TextBox txtHAddr;
        private TextBox txtHEmpID;
        private TextBox txtHSourceID;
        private TextBox txtHGroupID;
        private TextBox txtHDeptID;
        private Label label38;
        private Label label37;
        private Label label35;
        private Label label34;
        private Label label33;
        private Label label32;
        private Button cmdHSourceID;
        private Button cmdHDeptID;
        private Button cmdHProcID;
        private Button cmdHGroupID;
        private Button cmdHEmpID;
        private ComboBox cmbHReportType;
        private TextBox txtHBarCodeMaker;
        private Label label7;
        private DateTimePicker dtpHBarCodeMakeDate;
        private Label label10;
        private Button cmdHProcExchBillNo;
        private TextBox txtHProcExchBillNo;
        private Label label30;
        private TextBox txtHProcExchEntryID;
        private Label label29;
        private TextBox txtHProcExchInterID;
        private Label label12;
        private Button cmdHICMOBillNo;
        private Button cmdHProcPlanBillNo;

		/// <summary>
		/// The TextChanged handlers for the six reference boxes are attached here, after
		/// InitializeComponent. Each handler resets its box's Tag to "0" when the text is blanked,
		/// so a cleared reference does not carry its old ID into the save.
		/// </summary>
		public Sc_StationInBill()
		{
			//初始化
			InitializeComponent();
			this.txtHMaterID.TextChanged += new System.EventHandler(this.txtHMaterID_TextChanged);
			this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
			this.txtHProcID.TextChanged += new System.EventHandler(this.txtHprocID_TextChanged);
			this.txtHGroupID.TextChanged += new System.EventHandler(this.txtHGroupID_TextChanged);
			this.txtHSourceID.TextChanged += new System.EventHandler(this.txtHSourceID_TextChanged);
			this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
		}
		/// <summary>
		/// Empties the header controls through Xt_BaseBillFun, makes the current user the maker,
		/// blanks the nine other audit labels and rebuilds the grid columns. It does not touch the
		/// buttons. A caller that needs new button state must call Sub_OperStatus itself once the
		/// labels hold their final values.
		/// </summary>
		public void Sub_ClearBill()
		{
			Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
			txtHMaker.Text=ClsPub.CurUserName;
			txtHMakeDate.Text="";
			txtHChecker.Text="";
			txtHCheckDate.Text="";
			txtHCloseMan.Text="";
			txtHCloseDate.Text="";
			txtHDeleteMan.Text="";
			txtHDeleteDate.Text="";
			txtHUpDater.Text="";
			txtHUpDateDate.Text="";
            initGrid();
		}
		#region 单据维护

		
		/// <summary>
		/// Reloads BillOld from the database before deciding. A bill audited since it was shown is
		/// therefore refused even while the screen still shows no checker. A failed reload stops
		/// here without changing the status.
		/// </summary>
		private void Sub_EditBill()
		{
			string sReturnInfo="";
			//读取此单据原信息
			if(!BillOld.ShowBill(BillOld.omodel.HInterID,ref sReturnInfo))
			{
				MessageBox.Show("此单据有错误！","提示");
                return;
			}
			if(BillOld.omodel.HChecker!="")
			{
				MessageBox.Show("此单据已经被审核，不允许修改","提示");
				return;
			}
			BillStatus =ClsPub.Enum_BillStatus.Edit;
			Sub_OperStatus();
			txtHUpDater.Text=ClsPub.CurUserName;
			// Sub_OperStatus never touches txtHBillNo, so the number box is disabled here to keep
			// the number fixed during an edit. Sub_AddBill and Sub_CopyBill enable it again.
			txtHBillNo.Enabled =false;
            return;
		}
		/// <summary>
		/// Uses the same reload and audit check as Sub_EditBill, then asks for confirmation.
		/// Cancelling leaves the status and the screen unchanged.
		/// </summary>
		private void Sub_DeleteBill()
		{
			string sReturnInfo="";
			//读取此单据原信息
			if(!BillOld.ShowBill(BillOld.omodel.HInterID,ref sReturnInfo))
			{
				MessageBox.Show("此单据有错误！","提示");
                return;
			}
			if(BillOld.omodel.HChecker!="")
			{
				MessageBox.Show("此单据已经被审核，不允许删除","提示");
				return;
			}
			if(MessageBox.Show("确定要删除当前单据？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
			{
				if(!BillOld.DeleteBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
				{
					BillChange=true;
					MessageBox.Show("删除失败,原因:"+ClsPub.sExeReturnInfo,"提示");
                    return;
				}
					MessageBox.Show("删除成功","提示");

                    // The new BillOld is empty, but Sub_Next still searches from the deleted
                    // bill's number, because txtHBillNo shows it until another bill is displayed.
                    BillOld = new ClsSc_StationInBill();

					Sub_Next();
					// An HInterID of 0 is treated as no bill found. The next bill is tried first,
					// then the previous one, and if both fail the form is cleared.
					if(BillOld.omodel.HInterID==0)
					{
						Sub_Prev();
					}
					if(BillOld.omodel.HInterID==0)
					{
						Sub_ClearBill();
					}
					// Browse is set again here because the cleared path never goes through a
					// navigation method. Sub_OperStatus then reads the labels of whichever bill,
					// or empty form, is now on screen.
					BillStatus =ClsPub.Enum_BillStatus.Browse;
					Sub_OperStatus();
                return;
			}
		}
		#endregion
		#region 菜单方法
		/// <summary>
		/// Stores grdMain's column layout under the form's Name. mrlk_Click resets that layout
		/// through DefaultGridView, and FormClosing saves it again.
		/// </summary>
		private void bclk_Click(object sender, System.EventArgs e)
		{
			Xt_BaseBillFun.SaveGrid(this.grdMain ,this.Name);
		}
		/// <summary>
		/// Rows are added and removed through oSumGrid. Sub_OperStatus enables this button and
		/// DelRow only in Add and Edit.
		/// </summary>
		private void AddRow_Click(object sender, System.EventArgs e)
		{
			Xt_BaseBillFun.AddRow(oSumGrid);
		}

		private void DelRow_Click(object sender, System.EventArgs e)
		{
			Xt_BaseBillFun.DelRow(oSumGrid);
		}
		private void mrlk_Click(object sender, System.EventArgs e)
		{
			Xt_BaseBillFun.DefaultGridView(this.grdMain ,this.Name);
		}
		#endregion
		#region 事件集合
		private void grdMain_LeaveCell(object sender, System.EventArgs e)
		{
			this.oSumGrid.LeaveCell();
		}
		/// <summary>
		/// Works only while the bill is editable. It refreshes the sum grid and then checks the row
		/// of the cell just left, which oSumGrid records as OldCell.
		/// </summary>
		private void grdMain_RowColChange(object sender, System.EventArgs e)
		{
			if(grdStatus==false)
			{return;}
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			//检查当前行数据
			if(!CheckGridRow(oSumGrid.OldCell.Row))
			{
			}
		}
		#endregion
		/// <summary>
		/// Does nothing outside Add and Edit. On confirmation, Sub_First discards the screen and
		/// loads the first bill, or starts a fresh bill if none exists.
		/// </summary>
		private void Sub_AbandonBill()
		{
			if(BillStatus==ClsPub.Enum_BillStatus.Add || BillStatus==ClsPub.Enum_BillStatus.Edit)
			{
				if(MessageBox.Show("单据尚未保存,是否放弃？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
					Sub_First();
			}
		}
		#region 初始化
		/// <summary>
		/// Draws a one-pixel gray underline beneath each of the ten audit value labels on panel2.
		/// Each line runs from the label's left edge to its right edge along its bottom.
		/// </summary>
		private void Sc_StationInBill_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics Grph= this.panel2.CreateGraphics();
			System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Gray);
			myPen.Width=1;
			Grph.DrawLine(myPen,new System.Drawing.Point(this.txtHMaker.Left,this.txtHMaker.Top+this.txtHMaker.Height),new System.Drawing.Point(this.txtHMaker.Left+this.txtHMaker.Width,this.txtHMaker.Top+this.txtHMaker.Height));
			Grph.DrawLine(myPen,new System.Drawing.Point(this.txtHMakeDate.Left,this.txtHMakeDate.Top+this.txtHMakeDate.Height),new System.Drawing.Point(this.txtHMakeDate.Left+this.txtHMakeDate.Width,this.txtHMakeDate.Top+this.txtHMakeDate.Height));
			Grph.DrawLine(myPen,new System.Drawing.Point(this.txtHChecker.Left,this.txtHChecker.Top+this.txtHChecker.Height),new System.Drawing.Point(this.txtHChecker.Left+this.txtHChecker.Width,this.txtHChecker.Top+this.txtHChecker.Height));
			Grph.DrawLine(myPen,new System.Drawing.Point(this.txtHCheckDate.Left,this.txtHCheckDate.Top+this.txtHCheckDate.Height),new System.Drawing.Point(this.txtHCheckDate.Left+this.txtHCheckDate.Width,this.txtHCheckDate.Top+this.txtHCheckDate.Height));
			Grph.DrawLine(myPen,new System.Drawing.Point(this.txtHCloseMan.Left,this.txtHCloseMan.Top+this.txtHCloseMan.Height),new System.Drawing.Point(this.txtHCloseMan.Left+this.txtHCloseMan.Width,this.txtHCloseMan.Top+this.txtHCloseMan.Height));
			Grph.DrawLine(myPen,new System.Drawing.Point(this.txtHCloseDate.Left,this.txtHCloseDate.Top+this.txtHCloseDate.Height),new System.Drawing.Point(this.txtHCloseDate.Left+this.txtHCloseDate.Width,this.txtHCloseDate.Top+this.txtHCloseDate.Height));
			Grph.DrawLine(myPen,new System.Drawing.Point(this.txtHDeleteMan.Left,this.txtHDeleteMan.Top+this.txtHDeleteMan.Height),new System.Drawing.Point(this.txtHDeleteMan.Left+this.txtHDeleteMan.Width,this.txtHDeleteMan.Top+this.txtHDeleteMan.Height));
			Grph.DrawLine(myPen,new System.Drawing.Point(this.txtHDeleteDate.Left,this.txtHDeleteDate.Top+this.txtHDeleteDate.Height),new System.Drawing.Point(this.txtHDeleteDate.Left+this.txtHDeleteDate.Width,this.txtHDeleteDate.Top+this.txtHDeleteDate.Height));
			Grph.DrawLine(myPen,new System.Drawing.Point(this.txtHUpDater.Left,this.txtHUpDater.Top+this.txtHUpDater.Height),new System.Drawing.Point(this.txtHUpDater.Left+this.txtHUpDater.Width,this.txtHUpDater.Top+this.txtHUpDater.Height));
			Grph.DrawLine(myPen,new System.Drawing.Point(this.txtHUpDateDate.Left,this.txtHUpDateDate.Top+this.txtHUpDateDate.Height),new System.Drawing.Point(this.txtHUpDateDate.Left+this.txtHUpDateDate.Width,this.txtHUpDateDate.Top+this.txtHUpDateDate.Height));
		}
		private void Sub_ControlLocation()
		{}
		/// <summary>
		/// The bill date starts at today. NoCol is 1, the same value as HSnoCol. The title and
		/// caption come from ModCaption and replace the designer texts.
		/// </summary>
		private void Sc_StationInBill_Load(object sender, System.EventArgs e)
		{
			this.dtpHDate.Value=System.DateTime.Today ;
			this.oSumGrid.NoCol=1;
			this.oSumGrid.ogrdMain=this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
		#endregion
		#region 单据操作
		#region 单据翻页
		/// <summary>
		/// Unlike Sub_Last, when no bill exists it falls back to Sub_AddBill, so the form is never
		/// left empty at this point.
		/// </summary>
		private void Sub_First()
		{
			BillStatus=(ClsPub.Enum_BillStatus.Browse);
			BillOld=new ClsSc_StationInBill();
			if(BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
				Sub_ShowBill();
			else
				Sub_AddBill();
		}
		/// <summary>
		/// Prev and Next reuse BillOld and search from the number in txtHBillNo. If no bill is
		/// found, the display is unchanged, but BillStatus is still set to Browse.
		/// </summary>
		private void Sub_Prev()
		{
			BillStatus=(ClsPub.Enum_BillStatus.Browse);
			if(BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo,this.txtHBillNo.Text))
				Sub_ShowBill();
		}
		private void Sub_Next()
		{
			BillStatus=(ClsPub.Enum_BillStatus.Browse);
			if(BillOld.GetNextBill(ref ClsPub.sExeReturnInfo,this.txtHBillNo.Text))
				Sub_ShowBill();
		}
		/// <summary>
		/// Has no fallback. If no bill is found the previous display stays, but BillStatus is
		/// already Browse.
		/// </summary>
		private void Sub_Last()
		{
			BillStatus=(ClsPub.Enum_BillStatus.Browse);
			BillOld=new ClsSc_StationInBill();
			if(BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
				Sub_ShowBill();
		}
		#endregion
		#region 审核
		/// <summary>
		/// The labels are filled before Sub_OperStatus runs because its Browse branch reads them.
		/// Sub_OperStatus enables this action only in Browse, so the call recomputes the Browse
		/// buttons for an audited bill. The check date comes from BillOld's model, not from the
		/// local clock.
		/// </summary>
		private void Sub_CheckBill()
		{
			if(BillOld.CheckBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				BillChange=true;
				this.txtHChecker.Text=ClsPub.CurUserName;
				this.txtHCheckDate.Text=BillOld.omodel.HCheckDate;
				Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("审核失败!原因:"+ClsPub.sExeReturnInfo,"提示");
			}
		}
		/// <summary>
		/// Clearing the checker label sends Sub_OperStatus into its unaudited branch. That branch
		/// tests the checker first, so a blank checker decides the state whatever the close labels
		/// hold.
		/// </summary>
		private void Sub_AbandonCheck()
		{
			if(BillOld.AbandonCheck(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				BillChange=true;
				this.txtHChecker.Text="";
				this.txtHCheckDate.Text="";
				Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("反审核失败!原因:"+ClsPub.sExeReturnInfo,"提示");
			}

		}
		#endregion
		#region 关闭
		/// <summary>
		/// Once the close-man label is filled, Sub_OperStatus takes its closed branch. Among the
		/// audit and close buttons, only hf (restore) stays enabled there.
		/// </summary>
		private void Sub_CloseBill()
		{

			if(BillOld.CloseBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				BillChange=true;
				this.txtHCloseMan.Text=ClsPub.CurUserName;
				this.txtHCloseDate.Text=BillOld.omodel.HCloseDate;
				Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("关闭失败!原因:"+ClsPub.sExeReturnInfo,"提示");
			}

		}
		/// <summary>
		/// Reverses a close. With the close labels blank and the checker still set, Sub_OperStatus
		/// falls back to the audited branch, which re-enables qsh and gb.
		/// </summary>
		private void Sub_Cancel()
		{
			if(BillOld.CancelClose(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				BillChange=true;
				this.txtHCloseMan.Text="";
				this.txtHCloseDate.Text="";
				Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("恢复失败!原因:"+ClsPub.sExeReturnInfo,"提示");
			}

		}
		#endregion
		#region 作废
		/// <summary>
		/// Filling txtHDeleteMan sends Sub_OperStatus into its voided branch. That branch disables
		/// edit, delete, save, audit and close, and leaves zc as the way back.
		/// </summary>
		private void Sub_Cancelltion()
		{
			if(BillOld.Cancelltion(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				BillChange=true;
				this.txtHDeleteMan.Text=ClsPub.CurUserName;
				this.txtHDeleteDate.Text=BillOld.omodel.HDeleteDate;
				Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("作废失败!原因:"+ClsPub.sExeReturnInfo,"提示");
			}
			
		}
		/// <summary>
		/// Blanking the void labels lets the checker and close labels decide the buttons again.
		/// </summary>
		private void Sub_AbandonCancelltion()
		{
			if(BillOld.AbandonCancelltion(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				BillChange=true;
				this.txtHDeleteMan.Text="";
				this.txtHDeleteDate.Text="";
				Sub_OperStatus();
			}
			else
			{
				MessageBox.Show("作废失败!原因:"+ClsPub.sExeReturnInfo,"提示");
			}
		}
		#endregion
		#endregion
		#region 事件集合
		/// <summary>
		/// The toolbar handlers only forward to the Sub_ methods. Sub_OperStatus decides which of
		/// them can be clicked.
		/// </summary>
		private void xz_Click(object sender, System.EventArgs e)
		{
			Sub_AddBill();
		}

		private void xg_Click(object sender, System.EventArgs e)
		{
			Sub_EditBill();
		}

		private void sc_Click(object sender, System.EventArgs e)
		{
			Sub_DeleteBill();
		}

		private void bc_Click(object sender, System.EventArgs e)
		{
			Sub_SaveBill();
		}

		private void fq_Click(object sender, System.EventArgs e)
		{
			Sub_AbandonBill();
		}

		private void sh_Click(object sender, System.EventArgs e)
		{
			Sub_CheckBill();
		}

		private void qsh_Click(object sender, System.EventArgs e)
		{
			Sub_AbandonCheck();
		}

		private void gb_Click(object sender, System.EventArgs e)
		{
			Sub_CloseBill();
		}

		private void hf_Click(object sender, System.EventArgs e)
		{
			Sub_Cancel();
		}

		private void zf_Click(object sender, System.EventArgs e)
		{
			Sub_Cancelltion();
		}

		private void zc_Click(object sender, System.EventArgs e)
		{
			Sub_AbandonCancelltion();
		}

		private void sz_Click(object sender, System.EventArgs e)
		{
			Sub_First();
		}

		private void syz_Click(object sender, System.EventArgs e)
		{
			Sub_Prev();
		}

		private void xyz_Click(object sender, System.EventArgs e)
		{
			Sub_Next();
		}

		private void mz_Click(object sender, System.EventArgs e)
		{
			Sub_Last();
		}

		/// <summary>
		/// Closing the form raises FormClosing, which saves the grid layout before the form goes
		/// away.
		/// </summary>
		private void tc_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void Sc_StationInBill_Resize(object sender, System.EventArgs e)
		{}
		#endregion
		/// <summary>
		/// Disabling gbUp disables every header control inside it at once. The grid is only
		/// recoloured, not disabled, and whether it can be edited is decided through grdStatus.
		/// </summary>
		private void Sub_LrtextStatus(bool TextEnabled)
		{
			if(TextEnabled)
			{
				this.gbUp.Enabled=true;
				this.grdMain .BackColor=ClsPub.EditColor;
				
			}
			else
			{
                this.gbUp.Enabled = false;
				this.grdMain .BackColor=ClsPub.ViewColor;
			}
		}
		/// <summary>
		/// Keeps every header value of the bill on screen, giving it a new bill number and blank
		/// audit fields. Because the status is Add, saving calls AddBill and creates a separate
		/// record.
		/// </summary>
		private void Sub_CopyBill()
		{
			// Add status switches the buttons to their editing state and makes a later save call
			// AddBill. Only the number and the audit fields change, so the copied header values
			// stay on screen.
			BillStatus=(ClsPub.Enum_BillStatus.Add);
			Sub_OperStatus();
			txtHBillNo.Text=ClsPub.CreateBillCode(BillNew.BillType,ref ClsPub.sExeReturnInfo,true);
			txtHBillNo.Enabled=true;
			txtHBillNo.Focus();
			txtHMaker.Text=ClsPub.CurUserName;
			txtHMakeDate.Text=ClsPub.GetServerDate();
			txtHChecker.Text="";
			txtHCheckDate.Text="";
			txtHCloseMan.Text="";
			txtHCloseDate.Text="";
			txtHDeleteMan.Text="";
			txtHDeleteDate.Text="";
			txtHUpDater.Text="";
			txtHUpDateDate.Text="";
		}
		
		private void fz_Click(object sender, System.EventArgs e)
		{
			Sub_CopyBill();			
		}

		/// <summary>
		/// The timer is enabled at design time and switched off on its first tick, so this runs
		/// once after the form opens. The BillStatus set by the caller picks the start: Browse
		/// shows BillOld's current HInterID, Edit shows it open for editing,
		/// and any other status starts a new bill.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The timer is turned off first so the tick does not repeat while Sub_ShowBill or
			// Sub_AddBill runs or shows a message box.
			this.timer1.Enabled =false;
			Sub_ControlLocation();
			if(this.BillStatus==ClsPub.Enum_BillStatus.Browse || this.BillStatus==ClsPub.Enum_BillStatus.Edit)
			{
				Sub_ShowBill();
			}
			else
			{
				this.Sub_AddBill();
			}
			// The sum grid is aligned after the first bill or new form is on screen.
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
		}

		private void Sc_StationInBill_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The column layout is saved on every close, the same way bclk_Click saves it.
			BillStatus=(ClsPub.Enum_BillStatus.Add);
			Xt_BaseBillFun.SaveGrid(this.grdMain ,this.Name);
		}
		/// <summary>
		/// Sub_OperStatus can run before the form is cleared, because its Add branch does not
		/// read the audit labels.
		/// </summary>
		private void Sub_AddBill()
		{
			// Both bill objects are replaced. The duplicate-number check and any later navigation
			// therefore start from a new BillOld, not the one just shown.
			BillNew = new ClsSc_StationInBill();
                BillOld = new ClsSc_StationInBill();
			BillStatus=ClsPub.Enum_BillStatus.Add;
			Sub_OperStatus();
			Sub_ClearBill();
			// The number is generated for BillNew.BillType. Sub_AllowSave still rejects it at save
			// time if the number already exists.
			txtHBillNo.Text=ClsPub.CreateBillCode(BillNew.BillType,ref ClsPub.sExeReturnInfo,true);
			txtHBillNo.Enabled =true;
			txtHBillNo.Focus();
		}
		/// <summary>
		/// Sets toolbar, header and grid state from BillStatus. In Browse the buttons depend on the
		/// texts of the txtHChecker, txtHCloseMan and txtHDeleteMan labels, not on BillOld. Any
		/// caller must set those labels before calling, or the buttons will describe the previous
		/// bill.
		/// </summary>
		public void Sub_OperStatus()
		{
			// Only Browse, Add and Edit have cases. Any other status leaves every control as it
			// was.
			switch(this.BillStatus)
			{
				case ClsPub.Enum_BillStatus.Browse:
					yl.Enabled = true;
					xz.Enabled=true;
					xg.Enabled=true;
					sc.Enabled=true;
					AddRow.Enabled=false;
					DelRow.Enabled=false;
					bc.Enabled=false;
					fq.Enabled=false;

					sz.Enabled=true;
					syz.Enabled=true;
					xyz.Enabled=true;
					mz.Enabled=true;
					tc.Enabled=true;
					fz.Enabled=true;
					// The label texts decide the state after trimming, so a label holding only
					// spaces counts as empty. Example: checker "X" with a blank close man takes
					// the audited branch, enabling qsh and gb and disabling xg and sc.
					if(this.txtHChecker.Text.Trim()=="")
					{//未审核
						sh.Enabled=true;
						qsh.Enabled=false;
						gb.Enabled=false;
						hf.Enabled=false;
						xg.Enabled=true;
						sc.Enabled=true;
						pic1.Visible =false;
						pic1.Image =null;
					}
					else if(this.txtHCloseMan.Text.Trim()=="" && this.txtHChecker.Text.Trim()!="")
					{//已审核
						sh.Enabled=false;
						qsh.Enabled=true;
						gb.Enabled=true;
						hf.Enabled=false;
						xg.Enabled=false;
						sc.Enabled=false;
						pic1.Visible =true;
						// Image.FromFile reads the stamp from the Pic folder under AppPath every
						// time this branch runs; a missing file throws FileNotFoundException.
						pic1.Image = Image.FromFile(ClsPub.AppPath +  "/Pic/Checked.jpg"); 

					}
					else
					{//已关闭
						// Reached only when both the checker and the close man are non-blank.
						sh.Enabled=false;
						qsh.Enabled=false;
						gb.Enabled=false;
						hf.Enabled=true;
						xg.Enabled=false;
						sc.Enabled=false;
						pic1.Visible =true;
						pic1.Image = Image.FromFile(ClsPub.AppPath +  "/Pic/Closed.jpg"); 

					}
					// The void test runs after the audit branches and overrides them. A voided,
					// audited bill ends with qsh and gb disabled and the Deleted stamp shown
					// instead of Checked.
					if(this.txtHDeleteMan.Text.Trim()=="")
					{
						zf.Enabled=true;
						zc.Enabled=false;
					}
					else
					{
						zf.Enabled=false;
						zc.Enabled=true;
						xg.Enabled=false;
						sc.Enabled=false;
						AddRow.Enabled=false;
						DelRow.Enabled=false;
						bc.Enabled=false;
						fq.Enabled=false;
						sh.Enabled=false;
						qsh.Enabled=false;
						gb.Enabled=false;
						hf.Enabled=false;
						pic1.Visible =true;
						pic1.Image = Image.FromFile(ClsPub.AppPath +  "/Pic/Deleted.jpg"); 

					}
					// Browse locks the header and sets grdStatus false, which makes the grid
					// handlers return early.
					Sub_LrtextStatus(false);		
					grdStatus=false;
					break;
				case ClsPub.Enum_BillStatus.Add:
					// Add and Edit set the same values: both unlock the header, hide the stamp,
					// turn off navigation, audit, void and copy, and leave only save, abandon, row
					// editing and exit active.
					yl.Enabled = false;
					xz.Enabled=false;
					xg.Enabled=false;
					sc.Enabled=false;
					AddRow.Enabled=true;
					DelRow.Enabled=true;
					bc.Enabled=true;
					fq.Enabled=true;
					sh.Enabled=false;
					qsh.Enabled=false;
					gb.Enabled=false;
					hf.Enabled=false;
					zf.Enabled=false;
					zc.Enabled=false;
					sz.Enabled=false;
					syz.Enabled=false;
					xyz.Enabled=false;
					mz.Enabled=false;
					tc.Enabled=true;
					Sub_LrtextStatus(true);		
					grdStatus=true;
					fz.Enabled=false;
					pic1.Visible =false;
					pic1.Image =null;
					break; 
				case ClsPub.Enum_BillStatus.Edit:
					yl.Enabled = false;
					xz.Enabled=false;
					xg.Enabled=false;
					sc.Enabled=false;
					bc.Enabled=true;
					AddRow.Enabled=true;
					DelRow.Enabled=true;
					fq.Enabled=true;
					sh.Enabled=false;
					qsh.Enabled=false;
					gb.Enabled=false;
					hf.Enabled=false;
					zf.Enabled=false;
					zc.Enabled=false;
					sz.Enabled=false;
					syz.Enabled=false;
					xyz.Enabled=false;
					mz.Enabled=false;
					tc.Enabled=true;
					Sub_LrtextStatus(true);	
					grdStatus=true;
					fz.Enabled=false;
					pic1.Visible =false;
					pic1.Image =null;
					break;
			}
		}
		/// <summary>
		/// Reloads BillOld from the database by its HInterID, clears the form and fills every
		/// control. On a failed load the message is shown and the screen is left as it was.
		/// </summary>
		public  void Sub_ShowBill()
		{
            ClsGy_Employee_View oEmpView = new ClsGy_Employee_View();
            ClsGy_Department_View oDeptView = new ClsGy_Department_View();
            ClsGy_WorkCenter_View oWorkCenterView = new ClsGy_WorkCenter_View();
            ClsGy_Customer_View oCustomerView = new ClsGy_Customer_View();
            ClsGy_Material_View oMaterView = new ClsGy_Material_View();
            ClsGy_Unit_View oUnitView = new ClsGy_Unit_View();
            ClsGy_Supplier_View oSupplierView = new ClsGy_Supplier_View();
            ClsGy_Warehouse_View oWarehouseView = new ClsGy_Warehouse_View();
            ClsGy_StockPlace_View oStockPlaceView = new ClsGy_StockPlace_View();
            ClsGy_StockPlaceGroup_View oStockPlaceGroupView = new ClsGy_StockPlaceGroup_View();
            ClsGy_Source_View oSourceView = new ClsGy_Source_View();
            ClsGy_Process_View oFromProcView = new ClsGy_Process_View();
            ClsGy_Group_View oGroupView = new ClsGy_Group_View();

			if(! this.BillOld.ShowBill(this.BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
			{
				MessageBox.Show(ClsPub.sExeReturnInfo,"提示");
				return;
			}
			// Clearing first keeps values from the previous bill out of any control the code below
			// does not set.
			Sub_ClearBill();
			//显示表头
            if (oFromProcView.GetInfoByID(BillOld.omodel.HProcID))
            {
                // Found: Tag takes the looked-up item's ID, which Sub_SaveBill reads back, and
                // Text takes a display value.
                txtHProcID.Text = oFromProcView.omodel.HNumber;
                txtHProcID.Tag = oFromProcView.omodel.HItemID.ToString();
            }
            else
            {
                // Not found: blanking Text fires the box's TextChanged handler, which sets Tag to
                // "0".
                txtHProcID.Text = "";
            }
            if (oMaterView.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = oMaterView.omodel.HName;
                txtHMaterID.Tag = oMaterView.omodel.HItemID.ToString();
            }
            else
            {
                txtHMaterID.Text = "";
            }
            if (oSourceView.GetInfoByID(BillOld.omodel.HSourceID))
            {
                // The source box shows the item's ID as its text, while the source picker shows
                // HName.
                txtHSourceID.Text = oSourceView.omodel.HItemID.ToString();
                txtHSourceID.Tag = oSourceView.omodel.HItemID.ToString();
            }
            else
            {
                txtHSourceID.Text = "";
            }
            if (oDeptView.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = oDeptView.omodel.HName;
                txtHDeptID.Tag = oDeptView.omodel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
            if (oGroupView.GetInfoByID(BillOld.omodel.HGroupID))
            {
                txtHGroupID.Text = oGroupView.omodel.HName;
                txtHGroupID.Tag = oGroupView.omodel.HItemID.ToString();
            }
            else
            {
                txtHGroupID.Text = "";
            }
            if (oEmpView.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = oEmpView.omodel.HName;
                txtHEmpID.Tag = oEmpView.omodel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
            txtHBarCodeMaker.Text = BillOld.omodel.HBarCodeMaker;
            dtpHStationInTime.Value = BillOld.omodel.HStationInTime;
			this.dtpHDate.Value=this.BillOld.omodel.HDate;
            dtpHBarCodeMakeDate.Value = BillOld.omodel.HBarCodeMakeDate;
			this.txtHBillNo.Text=this.BillOld.omodel.HBillNo;
            txtHICMOInterID.Text = BillOld.omodel.HICMOInterID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            txtHBarCode.Text = BillOld.omodel.HBarCode;
            // Replaces the process number from the lookup with the stored HProcID as text. Tag
            // still holds the looked-up ID, which is what a save reads.
            txtHProcID.Text = BillOld.omodel.HProcID.ToString();
			this.txtHRemark.Text=this.BillOld.omodel.HRemark;
            txtHAddr.Text = BillOld.omodel.HAddr;
            txtHProcPlanInterID.Text = BillOld.omodel.HProcPlanInterID.ToString();
            txtHProcPlanBillNo.Text = BillOld.omodel.HProcPlanBillNo;
            txtHProcPlanEntryID.Text = BillOld.omodel.HProcPlanEntryID.ToString();
            txtHProcExchInterID.Text = BillOld.omodel.HProcExchInterID.ToString();
            txtHProcExchEntryID.Text = BillOld.omodel.HProcExchEntryID.ToString();
            txtHProcExchBillNo.Text = BillOld.omodel.HProcExchBillNo;
            txtHICMOQty.Text = BillOld.omodel.HICMOQty.ToString();
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            cmbHReportType.Text = BillOld.omodel.HReportType;
            txtHMaker.Text=this.BillOld.omodel.HMaker;
			this.txtHMakeDate.Text=this.BillOld.omodel.HMakeDate;
			this.txtHChecker.Text=this.BillOld.omodel.HChecker;
			this.txtHCheckDate.Text=this.BillOld.omodel.HCheckDate;
			this.txtHCloseMan.Text=this.BillOld.omodel.HCloseMan;
			this.txtHCloseDate.Text=this.BillOld.omodel.HCloseDate;
			this.txtHDeleteMan.Text=this.BillOld.omodel.HDeleteMan;
			this.txtHDeleteDate.Text=this.BillOld.omodel.HDeleteDate;
			this.txtHUpDater.Text=this.BillOld.omodel.HUpDater;
			this.txtHUpDateDate.Text=this.BillOld.omodel.HUpDateDate;
			//显示表身
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			// The audit labels above must be filled before this call, because the Browse branch of
			// Sub_OperStatus reads them.
			Sub_OperStatus();
			return;
		}
		/// <summary>
		/// A true result from IsExistBillNo, given the trimmed number, BillStatus and BillOld's
		/// HInterID, counts as a duplicate and blocks the save.
		/// </summary>
		private bool Sub_AllowSave()
		{
			if(BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo,this.txtHBillNo.Text.Trim(),BillStatus,BillOld.omodel.HInterID))
			{
				MessageBox.Show("单据号重复！","提示");
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns false on a duplicate number, a period that is not allowed, or a failed write,
		/// leaving the status unchanged. On success it reports the number and leaves the form in
		/// Browse.
		/// </summary>
		private bool Sub_SaveBill()
		{
            Model.ClsSc_StationInBillSub oSubBill = new Model.ClsSc_StationInBillSub();
			//保存
			BillNew = new ClsSc_StationInBill();
			this.lblCaption.Focus ();
			int sCase;
			if (!Sub_AllowSave())
				return false;

			// Edit, and the Copy branch, keep BillOld's HInterID so that ModifyBill updates that
			// record. In Add the new object's ID is left for AddBill to handle.
			if (BillStatus == ClsPub.Enum_BillStatus.Edit)
				BillNew.omodel.HInterID = BillOld.omodel.HInterID;
			else if (BillStatus == ClsPub.Enum_BillStatus.Copy)
				BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;

			bool bReturn;
			string sReturnInfo="";
			int lYear = 0;
			int lMonth = 0;
			// The bill date must fall in a period that Fun_AllowYearPeriod accepts. The year and
			// month it returns are stored as HYear and HPeriod.
			if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref lYear, ref lMonth, ref sReturnInfo))
			{
				MessageBox.Show(sReturnInfo,"提示");
				return false;
			}
			BillNew.omodel.HYear = lYear;
			BillNew.omodel.HPeriod = lMonth;
			
			BillNew.omodel.HBillNo =this.txtHBillNo.Text.Trim();
			BillNew.omodel.HDate =this.dtpHDate.Value ;
			//此处是进行表头数据的更改
            BillNew.omodel.HRemark =this.txtHRemark.Text.Trim();
            // Typed IDs and quantities go through ClsPub.isLong. Reference IDs are read from each
            // box's Tag, not from its Text.
            BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOInterID.Text);
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);
            BillNew.omodel.HProcPlanInterID = ClsPub.isLong(txtHProcPlanInterID.Text);
            BillNew.omodel.HProcPlanEntryID = ClsPub.isLong(txtHProcPlanEntryID.Text);
            BillNew.omodel.HProcPlanBillNo = ClsPub.isStrNull(txtHProcPlanBillNo.Text);
            BillNew.omodel.HProcExchInterID = ClsPub.isLong(txtHProcExchInterID.Text);
            BillNew.omodel.HProcExchEntryID = ClsPub.isLong(txtHProcExchEntryID.Text);
            BillNew.omodel.HProcExchBillNo = ClsPub.isStrNull(txtHProcExchBillNo.Text);
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HProcID = ClsPub.isLong(txtHProcID.Tag);
            BillNew.omodel.HICMOQty = ClsPub.isLong(txtHICMOQty.Text);
            BillNew.omodel.HPlanQty = ClsPub.isLong(txtHPlanQty.Text);
            BillNew.omodel.HSourceID = ClsPub.isLong(txtHSourceID.Tag);
            BillNew.omodel.HGroupID = ClsPub.isLong(txtHGroupID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HReportType = ClsPub.isStrNull(cmbHReportType.Text);
            BillNew.omodel.HBarCode = ClsPub.isStrNull(txtHBarCode.Text);
            BillNew.omodel.HBarCodeMaker = ClsPub.isStrNull(txtHBarCodeMaker.Text);
            BillNew.omodel.HStationInTime = dtpHStationInTime.Value;
            BillNew.omodel.HBarCodeMakeDate = dtpHBarCodeMakeDate.Value;
            BillNew.omodel.HAddr = ClsPub.isStrNull(txtHAddr.Text);
			// Add inserts; any other status, including Edit, modifies the record with the kept
			// HInterID.
			if (BillStatus == ClsPub.Enum_BillStatus.Add)
				bReturn = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
			else
				bReturn = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);

            if (bReturn)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                // After an insert, BillOld takes the ID that BillNew holds after AddBill, and
                // Sub_ShowBill reloads the stored record. After an edit the screen keeps the typed
                // values without reloading.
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
                // Runs for both paths. After an edit it is the only call that switches the buttons
                // back to Browse.
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
		}
		#region 界面显示
        /// <summary>
        /// Resets grdMain to nine columns, applies this form's stored settings through initGridFst,
        /// sets the headers and hides column 0. initGridLast receives the remark index as "2" and
        /// the quantity index as "7", both as strings.
        /// </summary>
        private void initGrid()
        {
            this.grdMain.ColumnCount = 9;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);//设置GRID属性

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HTagCol].Visible = false;
            string sNoCols, sQtyCols;
            sNoCols = HRemarkCol.ToString();
            sQtyCols = HRelationQtyCol.ToString();
            Xt_BaseBillFun.initGridLast(sNoCols, sQtyCols, oSumGrid);
        }
		#endregion
		/// <summary>
		/// 判断整行合计,显示行号,检查行合法性
		/// </summary>
		/// <param name="sRow"></param>
		/// <param name="sTag"></param>
		private void RowCount(int sRow,int  sTag)
		{
		}
		#region 检查行集合
		/// <summary>
		/// 检查当前格是否合法(此处只校验单个格)
		/// </summary>
		/// <returns></returns>
		public bool CheckGridCell(Pub_Class.Cell oCell)
		{
			// Returns false for the serial-number column. Any other column gets "*" in column 0 of
			// its row, clears EditStatus (which Sub_GridKey sets true) and returns true.
			int sRow=oCell.Row ;
			int sCol=oCell.Col ;
			//序号不允许编辑
			if(sCol == HSnoCol)
			{
				return false;
			}
			switch(sCol)
			{
				case HRemarkCol://备注
					break;
			}
			this.grdMain .Rows[sRow].Cells[0].Value="*";
			this.oSumGrid.EditStatus =false;
			return true;
		}
		/// <summary>
		/// 判断是否整行空
		/// </summary>
		/// <param name="Row"></param>
		/// <returns></returns>
		private bool IsNullRow(int Row)
		{
			
			// Delegates to Xt_BaseBillFun, with HRemarkCol as the column the helper examines.
			return Xt_BaseBillFun.IsNullRow(Row,HRemarkCol,grdMain);
		}
		/// <summary>
		/// 检测整行
		/// </summary>
		/// <param name="Row"></param>
		/// <returns></returns>
		private bool CheckGridRow(int Row)
		{
			// Returns true for every row. The loop only points oCell at each column of the row in
			// turn.
			Pub_Class.Cell oCell=new Pub_Class.Cell();
			for(int j=0 ;j<this.grdMain .Columns.Count;j++)
			{
				oCell.Row =Row;
				oCell.Col=j;
			}
			
			return true;
		}
		#region 定义按钮命令
		private void Sub_GridKey(int sKeyCode,int  sRow ,int sCol ,DataGridViewTextBoxEditingControl oEdit)
		{
			// A key press counts only while the bill is editable. It marks oSumGrid as being
			// edited until CheckGridCell clears the mark.
			if(grdStatus==false)
			{return;}
			this.oSumGrid.EditStatus =true;
		}
		#endregion
		#region 调用其它单据
		/// <summary>
		/// Expects the table to have at least one row. It copies hmainid and the 单据号 column of the
		/// first row into the task-order boxes.
		/// </summary>
		private void Sub_WriteInForm(DataTable oTable,int i)
		{
            //单据号
            txtHICMOInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHICMOBillNo.Text = oTable.Rows[0]["单据号"].ToString();
		}
        /// <summary>
        /// Like Sub_WriteInForm, but it fills the process-plan boxes and also takes hsubid as the
        /// entry ID.
        /// </summary>
        private void Sub_WriteInForm1(DataTable oTable, int i)
        {
            txtHProcPlanInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHProcPlanEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            txtHProcPlanBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }
        /// <summary>
        /// Like Sub_WriteInForm1, but it fills the process-transfer boxes.
        /// </summary>
        private void Sub_WriteInForm2(DataTable oTable, int i)
        {
            txtHProcExchInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHProcExchEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            txtHProcExchBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }
		#endregion
		#endregion
		#region gridMain的事件
		private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// A true result from AllowEdit cancels the edit. The column comes from CurrentCell,
			// not from the event arguments.
			int iCol=grdMain.CurrentCell.ColumnIndex ;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
			{
				e.Cancel=true;
			}
			return;
		}
		private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			RowCount(e.RowIndex,0);
			// DataGridView reuses its editing control across edits, so the KeyDown handler is
			// removed here. Otherwise each edit would add another subscription and Sub_GridKey
			// would run several times per key.
			if(EditingControl!=null)
			{
				EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
				EditingControl=null;
			}
		}
		private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			if(grdStatus==false)
			{return;}
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			//检查当前行数据
			if(!CheckGridRow(oSumGrid.OldCell.Row ))
			{
			}
		}
		private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
		}
		private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if(grdMain.CurrentCell!=null)
			{
				// Only text cells get the KeyDown hook; other editor types get no key handling.
				if(e.Control is DataGridViewTextBoxEditingControl)
				{
					DataGridViewTextBoxEditingControl oEdit=(DataGridViewTextBoxEditingControl)e.Control;
					EditingControl=oEdit;
					EditingControl.KeyDown +=new KeyEventHandler(EditingControl_KeyDown);
				}
			}
		}
		private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue ,grdMain.CurrentRow.Index ,grdMain.CurrentCell.ColumnIndex ,EditingControl );
		}
		private void grdMain_RowHeadersWidthChanged(object sender, System.EventArgs e)
		{
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
		}
		private void grdMain_Scroll(object sender, ScrollEventArgs e)
		{
			// After scrolling, the sum grid is realigned and the current row is shown again
			// through oSumGrid.
			Xt_BaseBillFun.SetSumGrid(oSumGrid);
			this.oSumGrid.DisplayCurRow();
		}
		#endregion
		#region 报表设计模块
		/// <summary>
		/// The template dialog lists templates for ModName. Only an OK result loads the chosen
		/// template and opens the preview.
		/// </summary>
		private void yl_Click(object sender, System.EventArgs e)
		{
			BLL.Gy_OpenTmp oOpenTmp=new BLL.Gy_OpenTmp();
			oOpenTmp.sBillName =ModName;
			oOpenTmp.sBillModel=this.ModCaption;
			oOpenTmp.ShowDialog();
			if(oOpenTmp.OKTag ==ClsPub.Enum_OKTag.OK)
			{
				Sub_SetReport(oOpenTmp.sOpenTmp);
				this.Report.PrintPreview(true);
			}
			
		}

		private void ReportBeforePostRecord()
		{
			// Copies header values from the screen into the template's named fields, read at print
			// time rather than from BillOld.
			Report.FieldByName("单据号").AsString =this.txtHBillNo.Text;
			Report.FieldByName("日期").AsString = this.dtpHDate.Value .ToString();
			Report.FieldByName("部门").AsString =this.txtHDeptID.Text;
			Report.FieldByName("业务员").AsString =this.txtHICMOInterID.Text;
            Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
		}
		/// <summary>
		/// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
		/// </summary>
		private void Sub_SetReport(string sOpenTmp)
		{
			Report = new gregn6Lib.GridppReport();
			// Templates are .grf files in the PrintTmp folder under AppPath, named by the dialog's
			// selection.
			Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
			Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
			Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
		}

		private void ReportFetchRecordByDataTable()
		{
			// Detail rows come from grdMain through the hidden grdPrint, with HRemarkCol passed to
			// the helper.
			BLL.Utility.FillRecordToReport(Report,this.grdMain,this.grdPrint,HRemarkCol);
		}
		#endregion
      
        #region 基础资料参照方法
        /// <summary>
        /// Unlike the other pickers, it puts the item's ID into both Text and Tag. A cancelled or
        /// failed pick clears the box and sets Tag to "0".
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            ClsGy_Material_View oQueryMater = new ClsGy_Material_View();
            if (oQueryMater.RefreshView())
            {
                txtHMaterID.Text = oQueryMater.oModel.HItemID.ToString();
                txtHMaterID.Tag = oQueryMater.oModel.HItemID.ToString();
            }
            else
            {
                txtHMaterID.Text = "";
                txtHMaterID.Tag = "0";
            }
        }

        /// <summary>
        /// Keeps Tag in step with a blanked box even when the user clears it by hand. A non-empty
        /// edit leaves Tag unchanged.
        /// </summary>
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
            }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // Same pattern as the material picker, except that the box shows the department's
            // HName.
            ClsGy_Department_View oQueryMater = new ClsGy_Department_View();
            if (oQueryMater.RefreshView())
            {
                txtHDeptID.Text = oQueryMater.oModel.HName;
                txtHDeptID.Tag = oQueryMater.oModel.HItemID.ToString();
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

        private void cmdHProcID_Click(object sender, EventArgs e)
        {
            // Shows the process's HName; Sub_ShowBill, by contrast, puts the stored HProcID text
            // in this box.
            ClsGy_Process_View oQueryMater = new ClsGy_Process_View();
            if (oQueryMater.RefreshView())
            {
                txtHProcID.Text = oQueryMater.oModel.HName;
                txtHProcID.Tag = oQueryMater.oModel.HItemID.ToString();
            }
            else
            {
                txtHProcID.Text = "";
                txtHProcID.Tag = "0";
            }
        }

        private void txtHprocID_TextChanged(object sender, EventArgs e)
        {
            if (txtHProcID.Text.Trim() == "")
            {
                txtHProcID.Tag = "0";
            }
        }

        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            // Group picker; the box shows HName and Tag keeps the ID.
            ClsGy_Group_View oQueryMater = new ClsGy_Group_View();
            if (oQueryMater.RefreshView())
            {
                txtHGroupID.Text = oQueryMater.oModel.HName;
                txtHGroupID.Tag = oQueryMater.oModel.HItemID.ToString();
            }
            else
            {
                txtHGroupID.Text = "";
                txtHGroupID.Tag = "0";
            }
        }

        private void txtHGroupID_TextChanged(object sender, EventArgs e)
        {
            if (txtHGroupID.Text.Trim() == "")
            {
                txtHGroupID.Tag = "0";
            }
        }

        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
            // The source picker shows HName, while Sub_ShowBill shows the source's ID in the same
            // box.
            ClsGy_Source_View oQueryMater = new ClsGy_Source_View();
            if (oQueryMater.RefreshView())
            {
                txtHSourceID.Text = oQueryMater.oModel.HName;
                txtHSourceID.Tag = oQueryMater.oModel.HItemID.ToString();
            }
            else
            {
                txtHSourceID.Text = "";
                txtHSourceID.Tag = "0";
            }
        }

        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
            if (txtHSourceID.Text.Trim() == "")
            {
                txtHSourceID.Tag = "0";
            }
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            // Employee picker; the box shows HName and Tag keeps the ID.
            ClsGy_Employee_View oQueryMater = new ClsGy_Employee_View();
            if (oQueryMater.RefreshView())
            {
                txtHEmpID.Text = oQueryMater.oModel.HName;
                txtHEmpID.Tag = oQueryMater.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
                txtHEmpID.Tag = "0";
            }
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }
        #endregion 
        /// <summary>
        /// Opens the process-plan selector with a blank condition. Confirmed selections go to
        /// FillSelectData1.
        /// </summary>
        private void cmdHProcPlanBillNo_Click(object sender, EventArgs e)
        {
            Cls_S_Sc_ProcessPlan oBillSelect = new Cls_S_Sc_ProcessPlan();
            string Condition = @"   ";//加入查询条件时引号内要先入一空格
            if (oBillSelect.Refresh(Condition))
            {
                FillSelectData1(oBillSelect.oBillSelectColl );
            }
        }

        /// <summary>
        /// Opens the process-transfer selector. Confirmed selections go to FillSelectData2.
        /// </summary>
        private void cmdHProcExchBillNo_Click(object sender, EventArgs e)
        {
            Cls_S_Sc_ProcessExchange oBillSelect = new Cls_S_Sc_ProcessExchange();
            string Condition = @"   ";//加入查询条件时引号内要先入一空格
            if (oBillSelect.Refresh(Condition))
            {
                FillSelectData2(oBillSelect.oBillSelectColl);
            }
        }

        /// <summary>
        /// Opens the task-order selector. Confirmed selections go to FillSelectData.
        /// </summary>
        private void cmdHICMOBillNo_Click(object sender, EventArgs e)
        {
            Cls_S_Sc_ICMOList oBillSelect = new Cls_S_Sc_ICMOList();
            string Condition = @"   ";//加入查询条件时引号内要先入一空格
            if (oBillSelect.Refresh(Condition))
            {
                FillSelectData(oBillSelect.oBillSelectColl );
            }
        }

        /// <summary>
        /// Locks oSumGrid while rebuilding the grid. For each selected entry whose BillType is
        /// "3710", it adds a grid row, queries the list view by main and sub ID and writes the
        /// result into the header. With several matching entries the header ends up with the last
        /// one. DoEvents lets the window repaint between queries.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet dsTmp;
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int iRow = -1;
            foreach (BillSelect oModel in oList)
            {
                iRow++;
                if (oModel.BillType == "3710")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    // The IDs pass through ClsPub.isLong before they are joined into the query
                    // text.
                    dsTmp = oCN.RunProcReturn(@"select * from h_v_Sc_ICMOBillList where hmainid=" + ClsPub.isLong(oModel.BillMainID) + @" and hsubid=" + ClsPub.isLong(oModel.BillSubID), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm(dsTmp.Tables[0], iRow);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Same flow as FillSelectData, for entries of type "3715", reading h_v_Sc_ProcessPlanList
        /// and writing through Sub_WriteInForm1.
        /// </summary>
        private void FillSelectData1(List<BillSelect> oList)
        {
            DataSet dsTmp;
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int iRow = -1;
            foreach (BillSelect oModel in oList)
            {
                iRow++;
                if (oModel.BillType == "3715")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    dsTmp = oCN.RunProcReturn(@"select * from h_v_Sc_ProcessPlanList where hmainid=" + ClsPub.isLong(oModel.BillMainID) + @" and hsubid=" + ClsPub.isLong(oModel.BillSubID), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm1(dsTmp.Tables[0], iRow);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Same flow as FillSelectData, for entries of type "3772", reading
        /// h_v_Sc_ProcessExchangeList and writing through Sub_WriteInForm2.
        /// </summary>
        private void FillSelectData2(List<BillSelect> oList)
        {
            DataSet dsTmp;
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int iRow = -1;
            foreach (BillSelect oModel in oList)
            {
                iRow++;
                if (oModel.BillType == "3772")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    dsTmp = oCN.RunProcReturn(@"select * from h_v_Sc_ProcessExchangeList where hmainid=" + ClsPub.isLong(oModel.BillMainID) + @" and hsubid=" + ClsPub.isLong(oModel.BillSubID), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm2(dsTmp.Tables[0], iRow);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void txtHBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the barcode box records the current user as the scanner. Other keys leave
            // the scanner box unchanged.
            if (e.KeyCode == Keys.Enter)
            {
                txtHBarCodeMaker.Text = ClsPub.CurUserName;
            }
        }

		/// <summary>
		/// Disposes the designer container, which owns timer1, when disposing is true, and then the
		/// base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Designer layout. It builds the toolbar and wires each button to its _Click handler, lays
		/// out the header in gbUp and the audit labels in panel2, and leaves grdMain, grdSum and
		/// grdPrint hidden. timer1 starts enabled, which is what triggers the one-time start in
		/// timer1_Tick. The report-type box is a drop-down list with three fixed items.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_StationInBill));
			this.Tool = new System.Windows.Forms.ToolStrip();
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
			this.P1 = new System.Windows.Forms.Panel();
			this.gbUp = new System.Windows.Forms.GroupBox();
			this.cmdHICMOBillNo = new System.Windows.Forms.Button();
			this.cmdHProcPlanBillNo = new System.Windows.Forms.Button();
			this.cmdHProcExchBillNo = new System.Windows.Forms.Button();
			this.txtHProcExchBillNo = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.txtHProcExchEntryID = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.txtHProcExchInterID = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.dtpHBarCodeMakeDate = new System.Windows.Forms.DateTimePicker();
			this.label10 = new System.Windows.Forms.Label();
			this.txtHBarCodeMaker = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cmbHReportType = new System.Windows.Forms.ComboBox();
			this.cmdHEmpID = new System.Windows.Forms.Button();
			this.cmdHGroupID = new System.Windows.Forms.Button();
			this.cmdHProcID = new System.Windows.Forms.Button();
			this.cmdHDeptID = new System.Windows.Forms.Button();
			this.cmdHSourceID = new System.Windows.Forms.Button();
			this.txtHAddr = new System.Windows.Forms.TextBox();
			this.txtHEmpID = new System.Windows.Forms.TextBox();
			this.txtHSourceID = new System.Windows.Forms.TextBox();
			this.txtHGroupID = new System.Windows.Forms.TextBox();
			this.txtHDeptID = new System.Windows.Forms.TextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.txtHMaterID = new System.Windows.Forms.TextBox();
			this.txtHICMOQty = new System.Windows.Forms.TextBox();
			this.txtHPlanQty = new System.Windows.Forms.TextBox();
			this.txtHProcID = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.dtpHStationInTime = new System.Windows.Forms.DateTimePicker();
			this.label14 = new System.Windows.Forms.Label();
			this.txtHBarCode = new System.Windows.Forms.TextBox();
			this.txtHProcPlanBillNo = new System.Windows.Forms.TextBox();
			this.txtHProcPlanEntryID = new System.Windows.Forms.TextBox();
			this.txtHProcPlanInterID = new System.Windows.Forms.TextBox();
			this.txtHICMOBillNo = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtHRemark = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.txtHICMOInterID = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.cmdHMaterID = new System.Windows.Forms.Button();
			this.dtpHDate = new System.Windows.Forms.DateTimePicker();
			this.label9 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtHBillNo = new System.Windows.Forms.TextBox();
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
			this.lblCaption.Location = new System.Drawing.Point(457, 18);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(118, 24);
			this.lblCaption.TabIndex = 18;
			this.lblCaption.Text = "单据编辑";
			// 
			// P1
			// 
			this.P1.BackColor = System.Drawing.Color.Lavender;
			this.P1.Controls.Add(this.gbUp);
			this.P1.Controls.Add(this.panel4);
			this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.P1.Location = new System.Drawing.Point(41, 50);
			this.P1.Name = "P1";
			this.P1.Size = new System.Drawing.Size(937, 692);
			this.P1.TabIndex = 31;
			// 
			// gbUp
			// 
			this.gbUp.BackColor = System.Drawing.Color.Transparent;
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
			this.gbUp.Controls.Add(this.dtpHStationInTime);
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
			this.gbUp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbUp.Location = new System.Drawing.Point(0, 64);
			this.gbUp.Name = "gbUp";
			this.gbUp.Size = new System.Drawing.Size(937, 628);
			this.gbUp.TabIndex = 33;
			this.gbUp.TabStop = false;
			// 
			// cmdHICMOBillNo
			// 
			this.cmdHICMOBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdHICMOBillNo.Image")));
			this.cmdHICMOBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHICMOBillNo.Location = new System.Drawing.Point(278, 104);
			this.cmdHICMOBillNo.Name = "cmdHICMOBillNo";
			this.cmdHICMOBillNo.Size = new System.Drawing.Size(22, 22);
			this.cmdHICMOBillNo.TabIndex = 137;
			this.cmdHICMOBillNo.UseVisualStyleBackColor = true;
			this.cmdHICMOBillNo.Click += new System.EventHandler(this.cmdHICMOBillNo_Click);
			// 
			// cmdHProcPlanBillNo
			// 
			this.cmdHProcPlanBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdHProcPlanBillNo.Image")));
			this.cmdHProcPlanBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHProcPlanBillNo.Location = new System.Drawing.Point(278, 205);
			this.cmdHProcPlanBillNo.Name = "cmdHProcPlanBillNo";
			this.cmdHProcPlanBillNo.Size = new System.Drawing.Size(22, 22);
			this.cmdHProcPlanBillNo.TabIndex = 136;
			this.cmdHProcPlanBillNo.UseVisualStyleBackColor = true;
			this.cmdHProcPlanBillNo.Click += new System.EventHandler(this.cmdHProcPlanBillNo_Click);
			// 
			// cmdHProcExchBillNo
			// 
			this.cmdHProcExchBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdHProcExchBillNo.Image")));
			this.cmdHProcExchBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHProcExchBillNo.Location = new System.Drawing.Point(893, 238);
			this.cmdHProcExchBillNo.Name = "cmdHProcExchBillNo";
			this.cmdHProcExchBillNo.Size = new System.Drawing.Size(22, 22);
			this.cmdHProcExchBillNo.TabIndex = 135;
			this.cmdHProcExchBillNo.UseVisualStyleBackColor = true;
			this.cmdHProcExchBillNo.Click += new System.EventHandler(this.cmdHProcExchBillNo_Click);
			// 
			// txtHProcExchBillNo
			// 
			this.txtHProcExchBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHProcExchBillNo.Location = new System.Drawing.Point(727, 237);
			this.txtHProcExchBillNo.Name = "txtHProcExchBillNo";
			this.txtHProcExchBillNo.Size = new System.Drawing.Size(169, 21);
			this.txtHProcExchBillNo.TabIndex = 134;
			this.txtHProcExchBillNo.Tag = "0";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.ForeColor = System.Drawing.Color.Black;
			this.label30.Location = new System.Drawing.Point(642, 243);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(77, 12);
			this.label30.TabIndex = 133;
			this.label30.Text = "工序流转卡号";
			// 
			// txtHProcExchEntryID
			// 
			this.txtHProcExchEntryID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHProcExchEntryID.Location = new System.Drawing.Point(409, 271);
			this.txtHProcExchEntryID.Name = "txtHProcExchEntryID";
			this.txtHProcExchEntryID.Size = new System.Drawing.Size(188, 21);
			this.txtHProcExchEntryID.TabIndex = 132;
			this.txtHProcExchEntryID.Tag = "0";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.ForeColor = System.Drawing.Color.Black;
			this.label29.Location = new System.Drawing.Point(306, 274);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(101, 12);
			this.label29.TabIndex = 131;
			this.label29.Text = "工序流转卡子内码";
			// 
			// txtHProcExchInterID
			// 
			this.txtHProcExchInterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHProcExchInterID.Location = new System.Drawing.Point(112, 303);
			this.txtHProcExchInterID.Name = "txtHProcExchInterID";
			this.txtHProcExchInterID.Size = new System.Drawing.Size(188, 21);
			this.txtHProcExchInterID.TabIndex = 130;
			this.txtHProcExchInterID.Tag = "0";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ForeColor = System.Drawing.Color.Black;
			this.label12.Location = new System.Drawing.Point(17, 306);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(89, 12);
			this.label12.TabIndex = 129;
			this.label12.Text = "工序流转卡内码";
			// 
			// dtpHBarCodeMakeDate
			// 
			this.dtpHBarCodeMakeDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpHBarCodeMakeDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dtpHBarCodeMakeDate.Location = new System.Drawing.Point(409, 237);
			this.dtpHBarCodeMakeDate.Name = "dtpHBarCodeMakeDate";
			this.dtpHBarCodeMakeDate.Size = new System.Drawing.Size(188, 21);
			this.dtpHBarCodeMakeDate.TabIndex = 128;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Location = new System.Drawing.Point(334, 243);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(53, 12);
			this.label10.TabIndex = 127;
			this.label10.Text = "扫描日期";
			// 
			// txtHBarCodeMaker
			// 
			this.txtHBarCodeMaker.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHBarCodeMaker.Location = new System.Drawing.Point(112, 268);
			this.txtHBarCodeMaker.Name = "txtHBarCodeMaker";
			this.txtHBarCodeMaker.Size = new System.Drawing.Size(188, 21);
			this.txtHBarCodeMaker.TabIndex = 125;
			this.txtHBarCodeMaker.Tag = "0";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Location = new System.Drawing.Point(39, 275);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 124;
			this.label7.Text = "扫 描 人";
			// 
			// cmbHReportType
			// 
			this.cmbHReportType.AutoCompleteCustomSource.AddRange(new string[] {
			"1条码扫描",
			"2机器汇报",
			"3手工录入"});
			this.cmbHReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHReportType.FormattingEnabled = true;
			this.cmbHReportType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cmbHReportType.Items.AddRange(new object[] {
			"条码扫描",
			"机器汇报",
			"手工录入"});
			this.cmbHReportType.Location = new System.Drawing.Point(728, 172);
			this.cmbHReportType.Name = "cmbHReportType";
			this.cmbHReportType.Size = new System.Drawing.Size(187, 20);
			this.cmbHReportType.TabIndex = 123;
			// 
			// cmdHEmpID
			// 
			this.cmdHEmpID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEmpID.Image")));
			this.cmdHEmpID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHEmpID.Location = new System.Drawing.Point(893, 134);
			this.cmdHEmpID.Name = "cmdHEmpID";
			this.cmdHEmpID.Size = new System.Drawing.Size(22, 22);
			this.cmdHEmpID.TabIndex = 121;
			this.cmdHEmpID.UseVisualStyleBackColor = true;
			this.cmdHEmpID.Click += new System.EventHandler(this.cmdHEmpID_Click);
			// 
			// cmdHGroupID
			// 
			this.cmdHGroupID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHGroupID.Image")));
			this.cmdHGroupID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHGroupID.Location = new System.Drawing.Point(893, 71);
			this.cmdHGroupID.Name = "cmdHGroupID";
			this.cmdHGroupID.Size = new System.Drawing.Size(22, 22);
			this.cmdHGroupID.TabIndex = 120;
			this.cmdHGroupID.UseVisualStyleBackColor = true;
			this.cmdHGroupID.Click += new System.EventHandler(this.cmdHGroupID_Click);
			// 
			// cmdHProcID
			// 
			this.cmdHProcID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHProcID.Image")));
			this.cmdHProcID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHProcID.Location = new System.Drawing.Point(575, 103);
			this.cmdHProcID.Name = "cmdHProcID";
			this.cmdHProcID.Size = new System.Drawing.Size(22, 22);
			this.cmdHProcID.TabIndex = 119;
			this.cmdHProcID.UseVisualStyleBackColor = true;
			this.cmdHProcID.Click += new System.EventHandler(this.cmdHProcID_Click);
			// 
			// cmdHDeptID
			// 
			this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
			this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHDeptID.Location = new System.Drawing.Point(893, 35);
			this.cmdHDeptID.Name = "cmdHDeptID";
			this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
			this.cmdHDeptID.TabIndex = 118;
			this.cmdHDeptID.UseVisualStyleBackColor = true;
			this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
			// 
			// cmdHSourceID
			// 
			this.cmdHSourceID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSourceID.Image")));
			this.cmdHSourceID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHSourceID.Location = new System.Drawing.Point(893, 103);
			this.cmdHSourceID.Name = "cmdHSourceID";
			this.cmdHSourceID.Size = new System.Drawing.Size(22, 22);
			this.cmdHSourceID.TabIndex = 117;
			this.cmdHSourceID.UseVisualStyleBackColor = true;
			this.cmdHSourceID.Click += new System.EventHandler(this.cmdHSourceID_Click);
			// 
			// txtHAddr
			// 
			this.txtHAddr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHAddr.Location = new System.Drawing.Point(727, 206);
			this.txtHAddr.Name = "txtHAddr";
			this.txtHAddr.Size = new System.Drawing.Size(188, 21);
			this.txtHAddr.TabIndex = 111;
			this.txtHAddr.Tag = "0";
			// 
			// txtHEmpID
			// 
			this.txtHEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHEmpID.Location = new System.Drawing.Point(727, 135);
			this.txtHEmpID.Name = "txtHEmpID";
			this.txtHEmpID.Size = new System.Drawing.Size(169, 21);
			this.txtHEmpID.TabIndex = 108;
			this.txtHEmpID.Tag = "0";
			// 
			// txtHSourceID
			// 
			this.txtHSourceID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHSourceID.Location = new System.Drawing.Point(727, 104);
			this.txtHSourceID.Name = "txtHSourceID";
			this.txtHSourceID.Size = new System.Drawing.Size(169, 21);
			this.txtHSourceID.TabIndex = 107;
			this.txtHSourceID.Tag = "0";
			// 
			// txtHGroupID
			// 
			this.txtHGroupID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHGroupID.Location = new System.Drawing.Point(727, 70);
			this.txtHGroupID.Name = "txtHGroupID";
			this.txtHGroupID.Size = new System.Drawing.Size(169, 21);
			this.txtHGroupID.TabIndex = 106;
			this.txtHGroupID.Tag = "0";
			// 
			// txtHDeptID
			// 
			this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHDeptID.Location = new System.Drawing.Point(727, 35);
			this.txtHDeptID.Name = "txtHDeptID";
			this.txtHDeptID.Size = new System.Drawing.Size(169, 21);
			this.txtHDeptID.TabIndex = 105;
			this.txtHDeptID.Tag = "0";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.ForeColor = System.Drawing.Color.Black;
			this.label38.Location = new System.Drawing.Point(666, 209);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(53, 12);
			this.label38.TabIndex = 101;
			this.label38.Text = "机器地址";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.ForeColor = System.Drawing.Color.Black;
			this.label37.Location = new System.Drawing.Point(666, 174);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(53, 12);
			this.label37.TabIndex = 100;
			this.label37.Text = "操作类型";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.ForeColor = System.Drawing.Color.Black;
			this.label35.Location = new System.Drawing.Point(666, 138);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(53, 12);
			this.label35.TabIndex = 98;
			this.label35.Text = "操 作 工";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.ForeColor = System.Drawing.Color.Black;
			this.label34.Location = new System.Drawing.Point(666, 107);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(53, 12);
			this.label34.TabIndex = 97;
			this.label34.Text = "生产资源";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.ForeColor = System.Drawing.Color.Black;
			this.label33.Location = new System.Drawing.Point(666, 73);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(53, 12);
			this.label33.TabIndex = 96;
			this.label33.Text = "生产班组";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.ForeColor = System.Drawing.Color.Black;
			this.label32.Location = new System.Drawing.Point(666, 38);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(53, 12);
			this.label32.TabIndex = 95;
			this.label32.Text = "生产车间";
			// 
			// txtHMaterID
			// 
			this.txtHMaterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHMaterID.Location = new System.Drawing.Point(409, 139);
			this.txtHMaterID.Name = "txtHMaterID";
			this.txtHMaterID.Size = new System.Drawing.Size(166, 21);
			this.txtHMaterID.TabIndex = 91;
			this.txtHMaterID.Tag = "0";
			// 
			// txtHICMOQty
			// 
			this.txtHICMOQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHICMOQty.Location = new System.Drawing.Point(409, 174);
			this.txtHICMOQty.Name = "txtHICMOQty";
			this.txtHICMOQty.Size = new System.Drawing.Size(188, 21);
			this.txtHICMOQty.TabIndex = 90;
			this.txtHICMOQty.Tag = "0";
			// 
			// txtHPlanQty
			// 
			this.txtHPlanQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHPlanQty.Location = new System.Drawing.Point(409, 209);
			this.txtHPlanQty.Name = "txtHPlanQty";
			this.txtHPlanQty.Size = new System.Drawing.Size(188, 21);
			this.txtHPlanQty.TabIndex = 89;
			this.txtHPlanQty.Tag = "0";
			// 
			// txtHProcID
			// 
			this.txtHProcID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHProcID.Location = new System.Drawing.Point(409, 103);
			this.txtHProcID.Name = "txtHProcID";
			this.txtHProcID.Size = new System.Drawing.Size(166, 21);
			this.txtHProcID.TabIndex = 85;
			this.txtHProcID.Tag = "0";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.ForeColor = System.Drawing.Color.Black;
			this.label28.Location = new System.Drawing.Point(334, 212);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(53, 12);
			this.label28.TabIndex = 81;
			this.label28.Text = "计划数量";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.ForeColor = System.Drawing.Color.Black;
			this.label26.Location = new System.Drawing.Point(334, 177);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(65, 12);
			this.label26.TabIndex = 80;
			this.label26.Text = "任务单数量";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.ForeColor = System.Drawing.Color.Black;
			this.label24.Location = new System.Drawing.Point(334, 142);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(53, 12);
			this.label24.TabIndex = 79;
			this.label24.Text = "物    料";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.ForeColor = System.Drawing.Color.Black;
			this.label22.Location = new System.Drawing.Point(334, 106);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(53, 12);
			this.label22.TabIndex = 78;
			this.label22.Text = "工    序";
			// 
			// dtpHStationInTime
			// 
			this.dtpHStationInTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpHStationInTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dtpHStationInTime.Location = new System.Drawing.Point(409, 71);
			this.dtpHStationInTime.Name = "dtpHStationInTime";
			this.dtpHStationInTime.Size = new System.Drawing.Size(188, 21);
			this.dtpHStationInTime.TabIndex = 76;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.ForeColor = System.Drawing.Color.Black;
			this.label14.Location = new System.Drawing.Point(334, 73);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(53, 12);
			this.label14.TabIndex = 74;
			this.label14.Text = "进站时间";
			// 
			// txtHBarCode
			// 
			this.txtHBarCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHBarCode.Location = new System.Drawing.Point(112, 241);
			this.txtHBarCode.Name = "txtHBarCode";
			this.txtHBarCode.Size = new System.Drawing.Size(188, 21);
			this.txtHBarCode.TabIndex = 70;
			this.txtHBarCode.Tag = "0";
			this.txtHBarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHBarCode_KeyDown);
			// 
			// txtHProcPlanBillNo
			// 
			this.txtHProcPlanBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHProcPlanBillNo.Location = new System.Drawing.Point(112, 206);
			this.txtHProcPlanBillNo.Name = "txtHProcPlanBillNo";
			this.txtHProcPlanBillNo.Size = new System.Drawing.Size(165, 21);
			this.txtHProcPlanBillNo.TabIndex = 69;
			this.txtHProcPlanBillNo.Tag = "0";
			// 
			// txtHProcPlanEntryID
			// 
			this.txtHProcPlanEntryID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHProcPlanEntryID.Location = new System.Drawing.Point(112, 171);
			this.txtHProcPlanEntryID.Name = "txtHProcPlanEntryID";
			this.txtHProcPlanEntryID.Size = new System.Drawing.Size(188, 21);
			this.txtHProcPlanEntryID.TabIndex = 68;
			this.txtHProcPlanEntryID.Tag = "0";
			// 
			// txtHProcPlanInterID
			// 
			this.txtHProcPlanInterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHProcPlanInterID.Location = new System.Drawing.Point(112, 138);
			this.txtHProcPlanInterID.Name = "txtHProcPlanInterID";
			this.txtHProcPlanInterID.Size = new System.Drawing.Size(188, 21);
			this.txtHProcPlanInterID.TabIndex = 67;
			this.txtHProcPlanInterID.Tag = "0";
			// 
			// txtHICMOBillNo
			// 
			this.txtHICMOBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHICMOBillNo.Location = new System.Drawing.Point(112, 104);
			this.txtHICMOBillNo.Name = "txtHICMOBillNo";
			this.txtHICMOBillNo.Size = new System.Drawing.Size(165, 21);
			this.txtHICMOBillNo.TabIndex = 66;
			this.txtHICMOBillNo.Tag = "0";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(27, 138);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(77, 12);
			this.label6.TabIndex = 62;
			this.label6.Text = "工序计划单ID";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(17, 174);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(89, 12);
			this.label5.TabIndex = 61;
			this.label5.Text = "工序计划单子ID";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(27, 211);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(77, 12);
			this.label4.TabIndex = 60;
			this.label4.Text = "工序计划单号";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(39, 244);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 59;
			this.label3.Text = "条 形 码";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(39, 107);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 58;
			this.label1.Text = "任务单号";
			// 
			// txtHRemark
			// 
			this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHRemark.Location = new System.Drawing.Point(112, 332);
			this.txtHRemark.Multiline = true;
			this.txtHRemark.Name = "txtHRemark";
			this.txtHRemark.Size = new System.Drawing.Size(803, 148);
			this.txtHRemark.TabIndex = 57;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.ForeColor = System.Drawing.Color.Black;
			this.label20.Location = new System.Drawing.Point(39, 370);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(53, 12);
			this.label20.TabIndex = 56;
			this.label20.Text = "备    注";
			// 
			// txtHICMOInterID
			// 
			this.txtHICMOInterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHICMOInterID.Location = new System.Drawing.Point(112, 71);
			this.txtHICMOInterID.Name = "txtHICMOInterID";
			this.txtHICMOInterID.Size = new System.Drawing.Size(188, 21);
			this.txtHICMOInterID.TabIndex = 44;
			this.txtHICMOInterID.Tag = "0";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.ForeColor = System.Drawing.Color.Black;
			this.label16.Location = new System.Drawing.Point(27, 73);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(65, 12);
			this.label16.TabIndex = 43;
			this.label16.Text = "任务单内码";
			// 
			// cmdHMaterID
			// 
			this.cmdHMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHMaterID.Image")));
			this.cmdHMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHMaterID.Location = new System.Drawing.Point(575, 139);
			this.cmdHMaterID.Name = "cmdHMaterID";
			this.cmdHMaterID.Size = new System.Drawing.Size(22, 22);
			this.cmdHMaterID.TabIndex = 42;
			this.cmdHMaterID.UseVisualStyleBackColor = true;
			this.cmdHMaterID.Click += new System.EventHandler(this.cmdHMaterID_Click);
			// 
			// dtpHDate
			// 
			this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dtpHDate.Location = new System.Drawing.Point(409, 35);
			this.dtpHDate.Name = "dtpHDate";
			this.dtpHDate.Size = new System.Drawing.Size(188, 21);
			this.dtpHDate.TabIndex = 32;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.ForeColor = System.Drawing.Color.Black;
			this.label9.Location = new System.Drawing.Point(334, 38);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(53, 12);
			this.label9.TabIndex = 31;
			this.label9.Text = "日    期";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(39, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 19;
			this.label2.Text = "单 据 号";
			// 
			// txtHBillNo
			// 
			this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
			this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtHBillNo.Location = new System.Drawing.Point(112, 35);
			this.txtHBillNo.Name = "txtHBillNo";
			this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
			this.txtHBillNo.TabIndex = 20;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.lblCaption);
			this.panel4.Controls.Add(this.pic1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(937, 64);
			this.panel4.TabIndex = 37;
			// 
			// pic1
			// 
			this.pic1.Location = new System.Drawing.Point(306, 3);
			this.pic1.Name = "pic1";
			this.pic1.Size = new System.Drawing.Size(78, 41);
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
			this.panel2.Location = new System.Drawing.Point(41, 649);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(937, 93);
			this.panel2.TabIndex = 32;
			// 
			// txtHDeleteDate
			// 
			this.txtHDeleteDate.BackColor = System.Drawing.Color.Transparent;
			this.txtHDeleteDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.txtHDeleteDate.Location = new System.Drawing.Point(725, 47);
			this.txtHDeleteDate.Name = "txtHDeleteDate";
			this.txtHDeleteDate.Size = new System.Drawing.Size(98, 15);
			this.txtHDeleteDate.TabIndex = 19;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label25.Location = new System.Drawing.Point(666, 50);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(53, 12);
			this.label25.TabIndex = 18;
			this.label25.Text = "作废日期";
			// 
			// txtHDeleteMan
			// 
			this.txtHDeleteMan.BackColor = System.Drawing.Color.Transparent;
			this.txtHDeleteMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.txtHDeleteMan.Location = new System.Drawing.Point(725, 12);
			this.txtHDeleteMan.Name = "txtHDeleteMan";
			this.txtHDeleteMan.Size = new System.Drawing.Size(98, 15);
			this.txtHDeleteMan.TabIndex = 17;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.BackColor = System.Drawing.Color.Transparent;
			this.label27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label27.Location = new System.Drawing.Point(666, 12);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(41, 12);
			this.label27.TabIndex = 16;
			this.label27.Text = "作废人";
			// 
			// txtHUpDateDate
			// 
			this.txtHUpDateDate.BackColor = System.Drawing.Color.Transparent;
			this.txtHUpDateDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.txtHUpDateDate.Location = new System.Drawing.Point(562, 47);
			this.txtHUpDateDate.Name = "txtHUpDateDate";
			this.txtHUpDateDate.Size = new System.Drawing.Size(98, 15);
			this.txtHUpDateDate.TabIndex = 15;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label23.Location = new System.Drawing.Point(503, 47);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(53, 12);
			this.label23.TabIndex = 14;
			this.label23.Text = "修改日期";
			// 
			// txtHUpDater
			// 
			this.txtHUpDater.BackColor = System.Drawing.Color.Transparent;
			this.txtHUpDater.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.txtHUpDater.Location = new System.Drawing.Point(562, 12);
			this.txtHUpDater.Name = "txtHUpDater";
			this.txtHUpDater.Size = new System.Drawing.Size(98, 15);
			this.txtHUpDater.TabIndex = 13;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label21.Location = new System.Drawing.Point(503, 12);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(41, 12);
			this.label21.TabIndex = 12;
			this.label21.Text = "修改人";
			// 
			// txtHCloseDate
			// 
			this.txtHCloseDate.BackColor = System.Drawing.Color.Transparent;
			this.txtHCloseDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.txtHCloseDate.Location = new System.Drawing.Point(397, 47);
			this.txtHCloseDate.Name = "txtHCloseDate";
			this.txtHCloseDate.Size = new System.Drawing.Size(98, 15);
			this.txtHCloseDate.TabIndex = 11;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label19.Location = new System.Drawing.Point(338, 50);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(53, 12);
			this.label19.TabIndex = 10;
			this.label19.Text = "关闭日期";
			// 
			// txtHCloseMan
			// 
			this.txtHCloseMan.BackColor = System.Drawing.Color.Transparent;
			this.txtHCloseMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.txtHCloseMan.Location = new System.Drawing.Point(396, 13);
			this.txtHCloseMan.Name = "txtHCloseMan";
			this.txtHCloseMan.Size = new System.Drawing.Size(98, 15);
			this.txtHCloseMan.TabIndex = 9;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label17.Location = new System.Drawing.Point(338, 16);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(41, 12);
			this.label17.TabIndex = 8;
			this.label17.Text = "关闭人";
			// 
			// txtHCheckDate
			// 
			this.txtHCheckDate.BackColor = System.Drawing.Color.Transparent;
			this.txtHCheckDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.txtHCheckDate.Location = new System.Drawing.Point(234, 47);
			this.txtHCheckDate.Name = "txtHCheckDate";
			this.txtHCheckDate.Size = new System.Drawing.Size(98, 15);
			this.txtHCheckDate.TabIndex = 7;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label15.Location = new System.Drawing.Point(175, 50);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(53, 12);
			this.label15.TabIndex = 6;
			this.label15.Text = "审核日期";
			// 
			// txtHChecker
			// 
			this.txtHChecker.BackColor = System.Drawing.Color.Transparent;
			this.txtHChecker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.txtHChecker.Location = new System.Drawing.Point(234, 13);
			this.txtHChecker.Name = "txtHChecker";
			this.txtHChecker.Size = new System.Drawing.Size(98, 15);
			this.txtHChecker.TabIndex = 5;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label13.Location = new System.Drawing.Point(175, 16);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(41, 12);
			this.label13.TabIndex = 4;
			this.label13.Text = "审核人";
			// 
			// txtHMakeDate
			// 
			this.txtHMakeDate.BackColor = System.Drawing.Color.Transparent;
			this.txtHMakeDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.txtHMakeDate.Location = new System.Drawing.Point(71, 47);
			this.txtHMakeDate.Name = "txtHMakeDate";
			this.txtHMakeDate.Size = new System.Drawing.Size(98, 15);
			this.txtHMakeDate.TabIndex = 3;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label11.Location = new System.Drawing.Point(12, 50);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(53, 12);
			this.label11.TabIndex = 2;
			this.label11.Text = "制单日期";
			// 
			// txtHMaker
			// 
			this.txtHMaker.BackColor = System.Drawing.Color.Transparent;
			this.txtHMaker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.txtHMaker.Location = new System.Drawing.Point(71, 13);
			this.txtHMaker.Name = "txtHMaker";
			this.txtHMaker.Size = new System.Drawing.Size(98, 15);
			this.txtHMaker.TabIndex = 1;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label8.Location = new System.Drawing.Point(12, 16);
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
			this.grdMain.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.grdMain.Location = new System.Drawing.Point(41, 629);
			this.grdMain.Name = "grdMain";
			this.grdMain.ReadOnly = true;
			this.grdMain.RowHeadersWidth = 30;
			this.grdMain.RowTemplate.Height = 23;
			this.grdMain.Size = new System.Drawing.Size(937, 10);
			this.grdMain.TabIndex = 44;
			this.grdMain.Visible = false;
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
			this.grdSum.Location = new System.Drawing.Point(41, 639);
			this.grdSum.Name = "grdSum";
			this.grdSum.ReadOnly = true;
			this.grdSum.RowTemplate.Height = 23;
			this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grdSum.Size = new System.Drawing.Size(937, 10);
			this.grdSum.TabIndex = 45;
			this.grdSum.Visible = false;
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
			// Sc_StationInBill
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
			this.Name = "Sc_StationInBill";
			this.Text = "进站记录表编辑";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Sc_StationInBill_Load);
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
		#endregion

	}
}
