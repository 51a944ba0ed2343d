/*
 * Edits process inspection bills in a Windows Forms window: header fields with lookup pickers, a
 * grid of check-item rows, and toolbar and menu actions for save, audit, close, void, navigation
 * and printing. Three pieces of state drive it. BillStatus selects the mode, BillOld is the bill
 * loaded from storage and its HInterID is the key the stored actions use, and BillNew is rebuilt
 * from the controls on each save. Sub_ShowBill and Sub_SaveBill mirror each other: pickers keep a
 * display name in Text and an ID in Tag, and grid row n holds entry n+1. State-changing actions
 * end by reloading through Sub_ShowBill or by calling Sub_OperStatus, which sets the buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using gregn6Lib;
using Pub_Class;
using Model;
using DBUtility;
using SQLHelper;
using BLL;
using DAL;
using WarM;
namespace  WorkM 
{
	public partial class QC_ProcessCheckBill : System.Windows.Forms.Form
	{
		#region 窗体资料
        #region 定义列
        /// <summary>
        /// Column indexes into grdMain. initGrid sets ColumnCount to 26, so every index here must
        /// stay in 0..25 and each must be unique, because Sub_ShowBill writes and Sub_SaveBill
        /// reads cells only through these constants. HSnoCol is also handed to oSumGrid as its
        /// row-number column in the Load handler.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        /// <summary>
        /// The row's key column: Sub_SaveBill keeps a grid row only when this cell converts to a
        /// nonzero long, so a row whose other cells are filled but whose class ID is empty is
        /// dropped on save.
        /// </summary>
        public const short HQCCheckClassIDCol = 2;
        public const short HQCCheckClassNameCol = 3;
        public const short HQCCheckClassNumberCol = 4;
        public const short HQCCheckItemIDCol = 5;
        public const short HQCCheckItemNameCol = 6;
        public const short HQCCheckItemNumberCol = 7;
        public const short HQCStdCol = 8;
        public const short HQCRelValueCol = 9;
        public const short HResultCol = 10;
        public const short HProcCheckEmpCol = 11;
        public const short HProcCheckEmpNameCol = 12;
        public const short HProcCheckEmpNumberCol = 13;
        public const short HProcCheckTimeCol = 14;
        public const short HRemarkCol = 15;
        public const short HSourceInterIDCol = 16;
        public const short HSourceEntryIDCol = 17;
        public const short HSourceBillNoCol = 18;
        public const short HSourceBillTypeCol = 19;
        public const short HRelationQtyCol = 20;
        public const short HRelationMoneyCol = 21;
        public const short HCloseManCol = 22;
        public const short HEntryCloseDateCol = 23;
        public const short HCloseTypeCol = 24;
        /// <summary>
        /// Highest index in use. Adding a column past it means raising the ColumnCount of 26 in
        /// initGrid to the new highest index plus one.
        /// </summary>
        public const short HEntryIDCol = 25;
        #endregion
        #region 模块常量
        /// <summary>
        /// ModName and ModCaption are passed to the print-template chooser Gy_OpenTmp in yl_Click,
        /// dy_Click and set_Click, and ModCaption is also the window title set in the Load handler.
        /// </summary>
        public const string ModName = "7507";
        public const string ModCaption = "工序检验单";
        public const string ModRightName = "QC_ProcessCheckBill";
        /// <summary>
        /// Right names passed to ClsPub.Security_Log before an action runs. The Edit right guards
        /// both save and delete, the Check right guards audit and unaudit, the Close right guards
        /// close and restore, and the Delete right guards void and unvoid.
        /// </summary>
        public const string ModRightNameEdit = "QC_ProcessCheckBill_Edit";
        public const string ModRightNameCheck = "QC_ProcessCheckBill_Check";
        public const string ModRightNameClose = "QC_ProcessCheckBill_Close";
        public const string ModRightNameDelete = "QC_ProcessCheckBill_Delete";
        public const string ModRightNameMoney = "QC_ProcessCheckBill_Money";
        public const string ModRightNameQty = "QC_ProcessCheckBill_Qty";
        #endregion
        // 定义刷新窗体标志
        public bool BillChange = false;
        /// <summary>
        /// Modes used in this form: Add, Edit and Browse. Sub_SaveBill also treats Redwordsed as an
        /// edit of an existing bill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
		public long KeyID;
        /// <summary>
        /// True only while Sub_OperStatus is in Add or Edit mode. Sub_GridKey and grdMain_CellLeave
        /// return at once when it is false, and grdMain_CellBeginEdit passes it to
        /// Xt_BaseBillFun.AllowEdit.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// Recreated by Sub_SetReport for every preview or print. ReportBeforePostRecord and
        /// ReportFetchRecordByDataTable read this field, so they always act on the report most
        /// recently built.
        /// </summary>
        private gregn6Lib.GridppReport Report;
		/// <summary>
		/// Replaced at the start of Sub_SaveBill and in Sub_AddBill, then filled from the controls.
		/// Its BillType also feeds ClsPub.CreateBillCode, and IsExistBillNo is called on it during
		/// the save checks.
		/// </summary>
		public ClsQC_ProcessCheckBill BillNew = new ClsQC_ProcessCheckBill();
        /// <summary>
        /// The bill on screen. Sub_First and Sub_Last replace it with a fresh instance before
        /// fetching, while Sub_Prev and Sub_Next keep it and pass the displayed bill number as the
        /// anchor. Edit, delete, audit, close and void all act on its omodel.HInterID.
        /// </summary>
        public ClsQC_ProcessCheckBill BillOld = new ClsQC_ProcessCheckBill();
		// 创建差异汇总对象
		ClsGridViewSum oSumGrid = new ClsGridViewSum();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the designer controls, then attaches the TextChanged handlers for the picker text
        /// boxes. Each handler sets its box's Tag to "0" when the text is blanked, so a picker the
        /// user clears saves as ID 0.
        /// </summary>
        public QC_ProcessCheckBill()
        {
            InitializeComponent();
            this.txtHSourceID.TextChanged += new System.EventHandler(this.txtHSourceID_TextChanged);
            this.txtHMaterID.TextChanged += new System.EventHandler(this.txtHMaterID_TextChanged);
            this.txtHFirstCheckEmp.TextChanged += new System.EventHandler(this.txtHFirstCheckEmp_TextChanged);
            this.txtHProcID.TextChanged += new System.EventHandler(this.txtHProcID_TextChanged);
            this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
            this.txtHCusID.TextChanged += new System.EventHandler(this.txtHCusID_TextChanged);
            this.txtHProdAreaID.TextChanged += new System.EventHandler(this.txtHProdAreaID_TextChanged);
            this.txtHRecipeID.TextChanged += new System.EventHandler(this.txtHRecipeID_TextChanged);
            this.txtHProdTypeID.TextChanged += new System.EventHandler(this.txtHProdTypeID_TextChanged);
            this.txtHRoutingInterID.TextChanged += new System.EventHandler(this.txtHRoutingInterID_TextChanged);
            this.txtHDrawingDireID.TextChanged += new System.EventHandler(this.txtHDrawingDireID_TextChanged);
            this.txtHPackTypeID.TextChanged += new System.EventHandler(this.txtHPackTypeID_TextChanged);
        }
		#region 基本操作
        // 清空单据
        public void Sub_ClearBill()
        {            
            // Xt_BaseBillFun.Sub_ClearBill works on gbUp, the header container. The footer labels
            // sit in panel2, outside gbUp, so each is reset separately below, with the maker label
            // pre-filled with the current user.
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
            // initGrid rebuilds the columns and resets the detail grid, so after this call the
            // grid holds none of the previous bill's rows.
            initGrid();
        }
        /// <summary>
        /// Reloads BillOld from storage before any check, so each decision uses the stored record
        /// rather than what the screen shows. The checks run in order: a load error, an existing
        /// auditor, a bill status above 1, then the shared rule in Fun_AllowEditBill. Example:
        /// HBillStatus 1 passes, while 2 is refused with the non-editable message.
        /// </summary>
        private void Sub_EditBill()            // 修改当前单据
        {
            string sReturnInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许修改", "提示");
                return;
            }

            //修改当前单据
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number is locked while editing. Only Sub_AddBill and Sub_CopyBill enable it
            // again, and Sub_OperStatus does not touch it.
            txtHBillNo.Enabled = false;
        }
        private void Sub_DeleteBill()           // 删除当前单据
        {
            // Delete is guarded by the Edit right, not the Delete right, which guards void and
            // unvoid instead. After that it applies the same reload and checks as Sub_EditBill,
            // then asks for confirmation.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturnInfo))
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
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                MessageBox.Show("删除成功", "提示");
                // After a delete, BillOld becomes an empty instance while txtHBillNo still shows
                // the deleted number, and that number is the anchor for Sub_Next. If no later bill
                // exists, HInterID is still 0, so Sub_Prev is tried next. If both fail, the form
                // is cleared. Example: deleting the last of B1, B2 and B3 finds no next bill and
                // lands on B2.
                BillOld = new ClsQC_ProcessCheckBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                // Browse mode is set even when the form was cleared because no bill remained.
                BillStatus = ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }
        /// <summary>
        /// Saves the current column widths under the form's Name. mrlk_Click restores the defaults
        /// under the same key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, (this.Name));
        }

        /// <summary>
        /// Row adding and deleting are left to the shared helper, which works on grdMain through
        /// oSumGrid.
        /// </summary>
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
            // 设定默认列宽
            Xt_BaseBillFun.DefaultGridView(grdMain, (this.Name));
            
        }
        
        /// <summary>
        /// Has effect only in Add or Edit mode. On confirmation the unsaved changes are dropped by
        /// loading the first bill, not the bill that was being edited. If no bills exist, Sub_First
        /// starts a new one.
        /// </summary>
        private void Sub_AbandonBill()         // 放弃当前单据
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }




        /// <summary>
        /// Draws a one-pixel gray underline beneath each footer label. The label coordinates are
        /// relative to panel2 and the Graphics comes from panel2, so the lines land under the
        /// labels.
        /// </summary>
        private void QC_ProcessCheckBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g1 = panel2.CreateGraphics();
            Pen p1 = new Pen(Color.Gray);
            p1.Width = 1;

            g1.DrawLine(p1, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g1.DrawLine(p1, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g1.DrawLine(p1, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g1.DrawLine(p1, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g1.DrawLine(p1, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g1.DrawLine(p1, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g1.DrawLine(p1, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g1.DrawLine(p1, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g1.DrawLine(p1, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g1.DrawLine(p1, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        private void Sub_ControlLocation()         // 控制控件显示位置
        {
        }
        /// <summary>
        /// Connects oSumGrid to grdMain and the summary grid grdSum. This must happen before
        /// initGrid or SetSumGrid use oSumGrid.
        /// </summary>
        private void QC_ProcessCheckBill_Load(object sender, EventArgs e)
        {
            // 设置网格属性
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        #region 单据的显示和移动
        /// <summary>
        /// Starts from a fresh BillOld so no earlier key affects the lookup. With no stored bills,
        /// a new bill is opened instead of leaving an empty browse screen.
        /// </summary>
        private void Sub_First()              //第一张
        {
            // 显示第一张单据
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsQC_ProcessCheckBill();

            if (!BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_AddBill();
                return;
            }
            Sub_ShowBill();
        }
        /// <summary>
        /// Reuses BillOld and passes the displayed bill number as the anchor. When no neighbour
        /// exists nothing is redrawn and the current bill stays on screen.
        /// </summary>
        private void Sub_Prev()               // 前一张
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Next()               // 后一张
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Like Sub_First, except that when no bill exists it returns and leaves the screen as it
        /// was instead of opening a new bill.
        /// </summary>
        private void Sub_Last()                // 最后一张
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsQC_ProcessCheckBill();
            if (!BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                return;
            }
            Sub_ShowBill();
        }
        #endregion
        /// <summary>
        /// Audit and the four actions after it share one sequence: check the user's right, apply
        /// the shared Fun_Allow rule to BillOld, run the action on BillOld's HInterID, and on
        /// success reload through Sub_ShowBill. The reload refreshes the footer labels, and
        /// Sub_OperStatus reads them to pick the buttons and stamp image.
        /// </summary>
        private void Sub_CheckBill()           // 审核单据
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许审核", "提示");
                return;
            }

            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                // Records that stored data changed. The field is public, so the code that opened
                // this form can read it.
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }
        /// <summary>
        /// Unaudit uses the same Check right as audit. After the reload the auditor label is empty,
        /// so the browse branch of Sub_OperStatus allows audit and editing again.
        /// </summary>
        private void Sub_AbandonCheck()        // 反审核单据
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许反审核", "提示");
                return;
            }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }

        /// <summary>
        /// After a successful close the reload fills the closer label, which leads Sub_OperStatus
        /// to show the Closed image and disable both audit buttons.
        /// </summary>
        private void Sub_CloseBill()           // 关闭单据
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许关闭", "提示");
                return;
            }
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }
        /// <summary>
        /// Restores a closed bill through CancelClose under the same Close right used by
        /// Sub_CloseBill.
        /// </summary>
        private void Sub_Cancel()              // 恢复单据
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            string sReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许恢复", "提示");
                return;
            }
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }

        /// <summary>
        /// Void is guarded by the Delete right. Once the reload fills the deleter label,
        /// Sub_OperStatus locks editing, saving and auditing and shows the Deleted image, whatever
        /// the audit and close state.
        /// </summary>
        private void Sub_Cancelltion()         // 作废单据
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo1 = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sReturnInfo1))
            {
                MessageBox.Show(sReturnInfo1 + "，不允许作废", "提示");
                return;
            }

            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }
        /// <summary>
        /// Undoes a void under the same Delete right. Once the deleter label is empty again, the
        /// buttons follow the audit and close state only.
        /// </summary>
        private void Sub_AbandonCancelltion()  // 撤销作废
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许恢复正常", "提示");
                return;
            }

            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }


        /// <summary>
        /// The toolbar buttons each forward to one Sub_ method. The menu items under the qt
        /// drop-down forward to the same methods, so both routes run the same checks.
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
        /// Close raises the form's closing sequence. QC_ProcessCheckBill_FormClosing saves the
        /// column widths when it runs.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Enabling or disabling gbUp switches every header input at once, and the grid's
        /// background colour marks edit or view mode. This method does not change whether grid
        /// cells can be edited.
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
        /// Keeps the header and grid contents on screen but switches to Add mode with a new bill
        /// number and clears the audit footer. Because the mode is Add, Sub_SaveBill leaves
        /// HInterID at 0 and calls AddBill, so the copy is stored as a separate bill.
        /// CreateBillCode gets false here where Sub_AddBill passes true.
        /// </summary>
        private void Sub_CopyBill()            // 复制单据
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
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

        private void timer1_Tick(object sender, EventArgs e)
        {
            // One-shot start-up step: the timer is switched off first so this body runs only once,
            // after the form is up. A caller that set BillStatus to Browse before showing the form
            // gets that bill displayed. Any other value, including the field's default of 0, opens
            // a new bill.
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                // Only the new-bill branch refreshes the summary grid here, because Sub_ShowBill
                // already calls SetSumGrid itself.
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        /// <summary>
        /// Sets the mode to Add, then saves the column widths with the same call bclk_Click makes.
        /// </summary>
        private void QC_ProcessCheckBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, (this.Name));
        }
        //初始化新增单据
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so no earlier HInterID can reach the next save. The
            // mode is set before Sub_OperStatus and the form is cleared afterwards, so the buttons
            // are already in edit state while fields are reset.
            BillNew = new ClsQC_ProcessCheckBill();
            BillOld = new ClsQC_ProcessCheckBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            Sub_ClearBill();
            // The generated number sits in an enabled, focused box and may be overwritten.
            // Sub_AllowSave rejects a blank or duplicate number at save time.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

 #region 状态栏状态控制
        public void Sub_OperStatus()
        {
            // Button states are driven by BillStatus. Values other than Add, Edit and Browse match
            // no case and leave every button as it was.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:   //浏览状态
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
                    // In browse mode the footer labels pick one of three states. With no auditor,
                    // audit, edit and delete are on and there is no stamp. With an auditor but no
                    // closer, only unaudit is on and Checked.jpg shows. With both, all four are
                    // off and Closed.jpg shows. A bill with a closer but no auditor takes the
                    // first branch.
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
                        // Image.FromFile throws when the file is missing, so the Pic folder under
                        // AppPath must hold Checked.jpg, Closed.jpg and Deleted.jpg.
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
                    // A deleter name overrides the branch chosen above. Example: auditor A, no
                    // closer, deleter B first picks the Checked state and is then switched to the
                    // Deleted image with every edit and audit button off.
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
                    // Browse mode locks the header and clears grdStatus, which stops F7 lookups
                    // and cell-leave handling in the grid.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;

                // Add mode and edit mode set identical button states. Navigation and
                // new/edit/delete are locked until the bill is saved or abandoned.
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
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    // No status stamp is shown while a bill is being entered or edited.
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
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }
#endregion
        // 显示单据: the stored bill that BillOld's HInterID names, the inverse of Sub_SaveBill.
        // Each entry goes back to the grid row its HEntryID came from (row HEntryID - 1), so
        // saving the bill again gives the same entry IDs.
        public void Sub_ShowBill()
        {
            // One view object per lookup type. The employee view serves HFirstCheckEmp, HEmpID and
            // every row's inspector, and each GetInfoByID overwrites its oModel, so each value is
            // read straight after its own lookup.
            DAL.ClsGy_Source_View oClsGy_Source_View = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Material_View oClsGy_Material_View = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Employee_View oClsGy_Employee_View = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Process_View oClsGy_Process_View = new DAL.ClsGy_Process_View();
            DAL.ClsGy_Customer_View oClsGy_Customer_View = new DAL.ClsGy_Customer_View();
            DAL.ClsGy_AreaSet_View oClsGy_AreaSet_View = new DAL.ClsGy_AreaSet_View();
            DAL.ClsGy_PackType_View oClsGy_PackType_View = new DAL.ClsGy_PackType_View();
            DAL.ClsGy_QCCheckClass_View oClsGy_QCCheckClass_View = new DAL.ClsGy_QCCheckClass_View();
            DAL.ClsGy_QCCheckItem_View oClsGy_QCCheckItem_View = new DAL.ClsGy_QCCheckItem_View();
            // The bill is loaded before the form is cleared. If the load fails the method returns
            // with the previous bill still on screen.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Sub_ClearBill puts the current user into the maker label. That is overwritten below
            // with the stored maker.
            Sub_ClearBill();
            // Each picker field gets the name in Text and the ID in Tag only when its lookup
            // succeeds. A key the view does not find leaves the control as Sub_ClearBill left it,
            // and the next save writes back whatever Tag that leaves.
            if (oClsGy_Source_View.GetInfoByID(BillOld.omodel.HSourceID))
            {
                txtHSourceID.Text = oClsGy_Source_View.oModel.HName;
                txtHSourceID.Tag = oClsGy_Source_View.oModel.HItemID.ToString();
            }
            if (oClsGy_Material_View.GetInfoByID(BillOld.omodel.HMaterID))
            {
                // The material field shows the item ID as its text, not a name, and
                // cmdHMaterID_Click does the same, so Text and Tag hold the same number.
                txtHMaterID.Text = oClsGy_Material_View.oModel.HItemID.ToString();
                txtHMaterID.Tag = oClsGy_Material_View.oModel.HItemID.ToString();
            }
            if (oClsGy_Employee_View.GetInfoByID(BillOld.omodel.HFirstCheckEmp))
            {
                txtHFirstCheckEmp.Text = oClsGy_Employee_View.oModel.HName;
                txtHFirstCheckEmp.Tag = oClsGy_Employee_View.oModel.HItemID.ToString();
            }
            if (oClsGy_Employee_View.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = oClsGy_Employee_View.oModel.HName;
                txtHEmpID.Tag = oClsGy_Employee_View.oModel.HItemID.ToString();
            }
            if (oClsGy_Process_View.GetInfoByID(BillOld.omodel.HProcID))
            {
                txtHProcID.Text = oClsGy_Process_View.oModel.HName;
                txtHProcID.Tag = oClsGy_Process_View.oModel.HItemID.ToString();
            }
            if (oClsGy_Customer_View.GetInfoByID(BillOld.omodel.HCusID))
            {
                txtHCusID.Text = oClsGy_Customer_View.oModel.HName;
                txtHCusID.Tag = oClsGy_Customer_View.oModel.HItemID.ToString();
            }
            if (oClsGy_AreaSet_View.GetInfoByID(BillOld.omodel.HProdAreaID))
            {
                txtHProdAreaID.Text = oClsGy_AreaSet_View.oModel.HName;
                txtHProdAreaID.Tag = oClsGy_AreaSet_View.oModel.HItemID.ToString();
            }
            if (oClsGy_PackType_View.GetInfoByID(BillOld.omodel.HPackTypeID))
            {
                txtHPackTypeID.Text = oClsGy_PackType_View.oModel.HName;
                txtHPackTypeID.Tag = oClsGy_PackType_View.oModel.HItemID.ToString();
            }
            // These three have no picker; their IDs are kept in Tag as Sub_SaveBill reads them.
            txtHProdTypeID.Tag = BillOld.omodel.HProdTypeID.ToString();
            txtHRoutingInterID.Tag = BillOld.omodel.HRoutingInterID.ToString();
            txtHRecipeID.Tag = BillOld.omodel.HRecipeID.ToString();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            // The work-order and flow-card IDs are plain text boxes. Sub_SaveBill parses their
            // Text, not their Tag, and FillSelectData and FillSelectData2 fill them from the
            // selection views.
            txtHICMOInterID.Text = BillOld.omodel.HICMOInterID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            txtHProcExchInterID.Text = BillOld.omodel.HProcExchInterID.ToString();
            txtHProcExchEntryID.Text = BillOld.omodel.HProcExchEntryID.ToString();
            txtHProcExchBillNo.Text = BillOld.omodel.HProcExchBillNo;
            txtHInStockQty.Text = BillOld.omodel.HInStockQty.ToString();
            txtHCheckQty.Text = BillOld.omodel.HCheckQty.ToString();
            txtHRightQty.Text = BillOld.omodel.HRightQty.ToString();
            txtHBadQty.Text = BillOld.omodel.HBadQty.ToString();
            txtHCheckerResult.Text = BillOld.omodel.HCheckerResult;
            txtHBarCode.Text = BillOld.omodel.HBarCode;
            txtHLBatchNo.Text = BillOld.omodel.HLBatchNo;
            txtHSortBillNo.Text = BillOld.omodel.HSortBillNo;
            txtHContrctBatchNo.Text = BillOld.omodel.HContrctBatchNo;
            txtHProdStoveNo.Text = BillOld.omodel.HProdStoveNo;
            txtHDiameter1.Text = BillOld.omodel.HDiameter1.ToString();
            txtHDiameter2.Text = BillOld.omodel.HDiameter2.ToString();
            // Drawing direction is kept as text. Sub_SaveBill reads the Text back, and its Tag is
            // not used for saving.
            txtHDrawingDireID.Text = BillOld.omodel.HDrawingDireID;

            // The footer labels come from the stored record, including the maker. Sub_OperStatus
            // reads them at the end of this method.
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

            foreach (ClsQC_ProcessCheckBillSub oSubModel in BillOld.DetailColl)
            {
                int i = (int)oSubModel.HEntryID - 1;
                // One empty row always stays at the bottom of the grid.
                while (i >= grdMain.RowCount - 1)
                {
                    // Worked example: with one empty row present (RowCount 1) and HEntryID 3, i is
                    // 2; rows are added while 2 >= RowCount - 1, so RowCount goes 2, 3, 4 and
                    // stops at 4. Row 2 takes the entry and row 3 stays empty. Entries 1 and 3
                    // without 2 leave row 1 blank.
                    grdMain.Rows.Add();
                }
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                // IDs go into hidden cells as strings, and Sub_SaveBill reads them back with
                // isLong. Number and name are filled only when the lookup finds the ID, otherwise
                // those cells stay empty while the ID is kept.
                grdMain.Rows[i].Cells[HQCCheckClassIDCol].Value = oSubModel.HQCCheckClassID.ToString();
                if (oClsGy_QCCheckClass_View.GetInfoByID(oSubModel.HQCCheckClassID))
                {
                    grdMain.Rows[i].Cells[HQCCheckClassNumberCol].Value = oClsGy_QCCheckClass_View.oModel.HNumber;
                    grdMain.Rows[i].Cells[HQCCheckClassNameCol].Value = oClsGy_QCCheckClass_View.oModel.HName;
                }
                grdMain.Rows[i].Cells[HQCCheckItemIDCol].Value = oSubModel.HQCCheckItemID.ToString();
                if (oClsGy_QCCheckItem_View.GetInfoByID(oSubModel.HQCCheckItemID))
                {
                    grdMain.Rows[i].Cells[HQCCheckItemNumberCol].Value = oClsGy_QCCheckItem_View.oModel.HNumber;
                    grdMain.Rows[i].Cells[HQCCheckItemNameCol].Value = oClsGy_QCCheckItem_View.oModel.HName;
                }
                grdMain.Rows[i].Cells[HProcCheckEmpCol].Value = oSubModel.HProcCheckEmp.ToString();
                if (oClsGy_Employee_View.GetInfoByID(oSubModel.HProcCheckEmp))
                {
                    grdMain.Rows[i].Cells[HProcCheckEmpNumberCol].Value = oClsGy_Employee_View.oModel.HNumber;
                    grdMain.Rows[i].Cells[HProcCheckEmpNameCol].Value = oClsGy_Employee_View.oModel.HName;
                }
                // DateTime.MinValue means no inspection date and shows as blank. Otherwise only
                // the short date is shown, and this text is what Sub_SaveBill parses back with
                // isDate.
                grdMain.Rows[i].Cells[HProcCheckTimeCol].Value = oSubModel.HProcCheckTime == DateTime.MinValue ? "" : oSubModel.HProcCheckTime.ToShortDateString();
                grdMain.Rows[i].Cells[HQCStdCol].Value = oSubModel.HQCStd;
                grdMain.Rows[i].Cells[HQCRelValueCol].Value = oSubModel.HQCRelValue;
                grdMain.Rows[i].Cells[HResultCol].Value = oSubModel.HResult;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSubModel.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSubModel.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSubModel.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSubModel.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSubModel.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSubModel.HRelationQty.ToString();
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSubModel.HRelationMoney.ToString();
                grdMain.Rows[i].Cells[HCloseManCol].Value = oSubModel.HCloseMan;
                // A row's close date is shown only when the row has a closer.
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = oSubModel.HCloseMan == "" ? "" : oSubModel.HEntryCloseDate.ToString();
                // The bool becomes "True" or "False" here, and Sub_SaveBill converts it back with
                // isBool.
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSubModel.HCloseType.ToString();
                grdMain.Rows[i].Cells[HEntryIDCol].Value = oSubModel.HEntryID.ToString();
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Last, because the button states are read from the footer labels set above.
            Sub_OperStatus();
        }
        /// <summary>
        /// Three checks, in order: the bill number must not be blank (isStrNull turns a null into
        /// ""), it must not already exist per IsExistBillNo, which is given the mode and BillOld's
        /// key, and at least one grid row must be non-empty by IsNullRow. The first failure shows
        /// its message and stops the save.
        /// </summary>
        private bool Sub_AllowSave()           // 保存单据
        {
            if ((ClsPub.isStrNull(txtHBillNo.Text) == ""))
            {
                MessageBox.Show("单据号不能为空！", "提示");
                txtHBillNo.Focus();
                return false;
            }
            else if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            else
            {
                bool bIsTagCount = false;
                // The scan stops at the first non-empty row. One filled row anywhere in the grid
                // is enough to pass.
                for (int Row = 0; Row < grdMain.RowCount; Row++)
                {
                    if (IsNullRow(Row) == false)
                    {
                        bIsTagCount = true;
                        break;
                    }
                }
                if (!bIsTagCount)
                {
                    MessageBox.Show("表体明细行不存在！请录入！", "提示");
                    return false;
                }
            }
            return true;
        }
        private bool Sub_SaveBill()            // 保存单据
        {
            ClsQC_ProcessCheckBillSub oSubModel = new ClsQC_ProcessCheckBillSub();
            // The right is checked before BillNew is replaced or anything is validated, so a
            // refused user leaves the form state as it was.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return false;
            }
            BillNew = new ClsQC_ProcessCheckBill();
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            // Only edit mode and Redwordsed carry the existing HInterID over. In add mode it
            // stays 0, and AddBill below decides the key.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Redwordsed)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            string sResult = "";
            int iYear = 0;
            int iPeriod = 0;
            // The bill date must map to an open year and period. Fun_AllowYearPeriod returns both,
            // and they are stored on the header. If it fails, its message is shown and nothing is
            // saved.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sResult))
            {
                MessageBox.Show(sResult, "提示");
                return false;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
			// The maker is set to the current user on every save, edits included.
			BillNew.omodel.HMaker = ClsPub.CurUserName;            
						BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOInterID.Text);
						BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);
						BillNew.omodel.HProcExchInterID = ClsPub.isLong(txtHProcExchInterID.Text);
						BillNew.omodel.HProcExchEntryID = ClsPub.isLong(txtHProcExchEntryID.Text);
						BillNew.omodel.HProcExchBillNo = ClsPub.isStrNull(txtHProcExchBillNo.Text);
						// Picker-backed fields are read from Tag, which holds the ID, and
						// free-text fields from Text. A picker whose text was cleared has Tag "0"
						// from its TextChanged handler, so it saves as 0.
						BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
						BillNew.omodel.HProcID = ClsPub.isLong(txtHProcID.Tag);
						BillNew.omodel.HSourceID = ClsPub.isLong(txtHSourceID.Tag);
						BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
						// Quantities and diameters go through the same isLong conversion as the
						// IDs, while the row-level relation quantity and money below use isDoule.
						BillNew.omodel.HInStockQty = ClsPub.isLong(txtHInStockQty.Text);
						BillNew.omodel.HCheckQty = ClsPub.isLong(txtHCheckQty.Text);
						BillNew.omodel.HRightQty = ClsPub.isLong(txtHRightQty.Text);
						BillNew.omodel.HBadQty = ClsPub.isLong(txtHBadQty.Text);
						BillNew.omodel.HFirstCheckEmp = ClsPub.isLong(txtHFirstCheckEmp.Tag);
						BillNew.omodel.HCheckerResult = ClsPub.isStrNull(txtHCheckerResult.Text);
						BillNew.omodel.HBarCode = ClsPub.isStrNull(txtHBarCode.Text);
						BillNew.omodel.HLBatchNo = ClsPub.isStrNull(txtHLBatchNo.Text);
						BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
						BillNew.omodel.HSortBillNo = ClsPub.isStrNull(txtHSortBillNo.Text);
						BillNew.omodel.HContrctBatchNo = ClsPub.isStrNull(txtHContrctBatchNo.Text);
						BillNew.omodel.HProdAreaID = ClsPub.isLong(txtHProdAreaID.Tag);
						BillNew.omodel.HProdTypeID = ClsPub.isLong(txtHProdTypeID.Tag);
						BillNew.omodel.HProdStoveNo = ClsPub.isStrNull(txtHProdStoveNo.Text);
						BillNew.omodel.HDiameter1 = ClsPub.isLong(txtHDiameter1.Text);
						BillNew.omodel.HDiameter2 = ClsPub.isLong(txtHDiameter2.Text);
						BillNew.omodel.HRoutingInterID = ClsPub.isLong(txtHRoutingInterID.Tag);
						BillNew.omodel.HRecipeID = ClsPub.isLong(txtHRecipeID.Tag);
						BillNew.omodel.HDrawingDireID = ClsPub.isStrNull(txtHDrawingDireID.Text);
						BillNew.omodel.HPackTypeID = ClsPub.isLong(txtHPackTypeID.Tag);
						// A new detail list is built on every save from the grid's current rows,
						// so rows deleted on screen simply do not appear in it.
						BillNew.DetailColl = new List<ClsQC_ProcessCheckBillSub>();
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                // Rows with no check-item class are skipped. The entry ID is the grid row index
                // plus one, which keeps the row-to-entry mapping that Sub_ShowBill relies on.
                // Example: classes in rows 0 and 2 only give entries 1 and 3.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HQCCheckClassIDCol].Value) != 0)
                {

			oSubModel = new ClsQC_ProcessCheckBillSub();
			oSubModel.HEntryID = i + 1;			
			oSubModel.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
			oSubModel.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
			oSubModel.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
			oSubModel.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
			oSubModel.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
			oSubModel.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
			oSubModel.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
			oSubModel.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
			oSubModel.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
			oSubModel.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
			oSubModel.HQCCheckClassID = ClsPub.isLong(grdMain.Rows[i].Cells[HQCCheckClassIDCol].Value);
			oSubModel.HQCCheckItemID = ClsPub.isLong(grdMain.Rows[i].Cells[HQCCheckItemIDCol].Value);
			oSubModel.HQCStd = ClsPub.isStrNull(grdMain.Rows[i].Cells[HQCStdCol].Value);
			oSubModel.HQCRelValue = ClsPub.isStrNull(grdMain.Rows[i].Cells[HQCRelValueCol].Value);
			oSubModel.HResult = ClsPub.isStrNull(grdMain.Rows[i].Cells[HResultCol].Value);
			oSubModel.HProcCheckEmp = ClsPub.isLong(grdMain.Rows[i].Cells[HProcCheckEmpCol].Value);
			oSubModel.HProcCheckTime = ClsPub.isDate(grdMain.Rows[i].Cells[HProcCheckTimeCol].Value);
			BillNew.DetailColl.Add(oSubModel);
                }
            }
            bool bAnswer;
            // Add mode inserts. Every other mode reaches ModifyBill with the key copied from
            // BillOld earlier in this method.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                bAnswer = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bAnswer = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (bAnswer)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // A successful save always returns to browse mode.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    // After an insert, BillOld takes the key that AddBill left in
                    // BillNew.omodel.HInterID, and the bill is reloaded from storage so the footer
                    // and grid show the stored values. After an edit the screen is not reloaded
                    // and only the mode changes.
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
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
		#endregion
		#region Grid操作
		/// <summary>
		/// Rebuilds the grid layout and empties it. Header texts are set, the tag, ID and code
		/// columns are hidden so users see names, and the visible editable columns go to
		/// initGridLast as a comma list. Worked value: sFormat is "6,8,3,9,10,12,14,15" and sCount
		/// is "15".
		/// </summary>
		private void initGrid()                //初始化网格数据
		{
                        // Must equal the highest column constant plus one, which is HEntryIDCol 25
                        // plus 1.
                        grdMain.ColumnCount = 26;
                        Xt_BaseBillFun.initGridFst(grdMain, this.Name); 
			grdMain.Columns[HQCCheckClassIDCol].HeaderText = "检验项目类别ID";
			grdMain.Columns[HQCCheckClassNameCol].HeaderText = "检验项目类别";
			grdMain.Columns[HQCCheckClassNumberCol].HeaderText = "检验项目类别代码";
			grdMain.Columns[HQCCheckItemIDCol].HeaderText = "检验项目ID";
			grdMain.Columns[HQCCheckItemNameCol].HeaderText = "检验项目";
			grdMain.Columns[HQCCheckItemNumberCol].HeaderText = "检验项目代码";
			grdMain.Columns[HQCStdCol].HeaderText = "检验标准";
			grdMain.Columns[HQCRelValueCol].HeaderText = "检验数据";
			grdMain.Columns[HResultCol].HeaderText = "结论";
			grdMain.Columns[HProcCheckEmpCol].HeaderText = "检测员ID";
			grdMain.Columns[HProcCheckEmpNameCol].HeaderText = "检测员";
			grdMain.Columns[HProcCheckEmpNumberCol].HeaderText = "检测员代码";
			grdMain.Columns[HProcCheckTimeCol].HeaderText = "检测日期";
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
			grdMain.Columns[HTagCol].Visible = false;
			grdMain.Columns[HQCCheckClassIDCol].Visible = false;
			grdMain.Columns[HQCCheckClassNumberCol].Visible = false;
			grdMain.Columns[HQCCheckItemIDCol].Visible = false;
			grdMain.Columns[HQCCheckItemNumberCol].Visible = false;
			grdMain.Columns[HProcCheckEmpCol].Visible = false;
			grdMain.Columns[HProcCheckEmpNumberCol].Visible = false;
			// A short plus a string concatenates as text, so HQCCheckItemNameCol + "," gives "6,"
			// and the list is built in the order written here, not in column order.
			string sFormat = HQCCheckItemNameCol + "," + HQCStdCol + "," + HQCCheckClassNameCol + "," + HQCRelValueCol + "," + HResultCol + "," + HProcCheckEmpNameCol + "," + HProcCheckTimeCol + "," + HRemarkCol;
            string sCount = HRemarkCol.ToString();
            Xt_BaseBillFun.initGridLast(sFormat, sCount, oSumGrid);

		}
        private void RowCount(int sRow, int sTag)
        {
        }                         
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            return true;
        }
        /// <summary>
        /// Handles keys typed while a text cell is being edited, and does nothing outside Add and
        /// Edit mode. It also sets oSumGrid.EditStatus.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_QCCheckItem_View oClsGy_QCCheckItem_View = new ClsGy_QCCheckItem_View();
            if (grdStatus == false)
                return;
            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        // F7 in the class, item or inspector name column opens the matching
                        // ClsBaseSelect picker, which fills that row's ID, code and name cells.
                        // The name is then copied into the active editor, whose text becomes the
                        // cell value when editing ends, so the picked name is kept. Other keys and
                        // columns are ignored.
                        case HQCCheckClassNameCol:   //检验项目类别
                            ClsBaseSelect.SetGridByQCCheckClass(grdMain, sRow, HQCCheckClassIDCol, HQCCheckClassNumberCol, HQCCheckClassNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HQCCheckClassNameCol].Value);
                            break;
                        case HQCCheckItemNameCol:   //检验项目
                            ClsBaseSelect.SetGridByQCCheckItem(grdMain, sRow, HQCCheckItemIDCol, HQCCheckItemNumberCol, HQCCheckItemNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HQCCheckItemNameCol].Value);
                            break;
                        case HProcCheckEmpNameCol:   //职员
                            ClsBaseSelect.SetGridByEmp(grdMain, sRow, HProcCheckEmpCol, HProcCheckEmpNumberCol, HProcCheckEmpNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HProcCheckEmpNameCol].Value);
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Passes this grid to the shared row-emptiness test. Sub_AllowSave uses it to require at
        /// least one filled row.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, 2, grdMain);
        }
		#region Grid事件
		/// <summary>
		/// Cancels the edit when Xt_BaseBillFun.AllowEdit returns true for this column, so a true
		/// result blocks editing. The decision uses grdStatus, oSumGrid and the current column.
		/// </summary>
		private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
            int sCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, sCol))
			{
                e.Cancel = true;
            }
		}

		/// <summary>
		/// Keeps the summary grid in step with grdMain's scroll position and shows the current row.
		/// </summary>
		private void grdMain_Scroll(object sender, ScrollEventArgs e)
		{
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();

		}

		/// <summary>
		/// Refreshes the summary, then detaches the KeyDown handler. DataGridView reuses its
		/// editing control, so leaving the handler attached would add one more subscription per
		/// edit, and F7 would then open the picker several times.
		/// </summary>
		private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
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
                return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
                ;   // do nothing

        }

		private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
		}


        /// <summary>
        /// Holds the text editor of the cell being edited, from EditingControlShowing until
        /// CellEndEdit. Sub_GridKey writes the picked name into it.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Only text-box editors get the KeyDown handler, so F7 lookups work only in text cells.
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
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the raw key value along with the current row and column to Sub_GridKey, which
            // compares it with Keys.F7.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

		private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
		{
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
		}
		#endregion
		#endregion 
		#region 重要报表函数
		
		/// <summary>
		/// Lets the user pick a template for this bill type. Only an OKTag of 1 builds the report
		/// and opens the preview, and any other result does nothing.
		/// </summary>
		private void yl_Click(object sender, EventArgs e)
		{
            Gy_OpenTmp oTmp = new Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
            if (oTmp.OKTag == (ClsPub.Enum_OKTag)(1))
            {
                this.Sub_SetReport(oTmp.sOpenTmp);
                Report.PrintPreview(true);

            }
		}

		/// <summary>
		/// Fills the report's header fields from the controls. Each field name must exist in the
		/// loaded template. An exception from any of them is caught and shown, and the fields set
		/// before it keep their values.
		/// </summary>
		private void  ReportBeforePostRecord()
		{
			 try
			 {
				Report.FieldByName("单据号").AsString = txtHBillNo.Text;
				Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
				Report.FieldByName("生产资源").AsString = txtHSourceID.Text;
				Report.FieldByName("表头备注").AsString = txtHRemark.Text;
				Report.FieldByName("制单人").AsString = txtHMaker.Text;
				Report.FieldByName("审核人").AsString = txtHChecker.Text;
				Report.FieldByName("审核日期").AsString = txtHCheckDate.Text;				
				
			 }
			 catch(Exception ex)
			 {
				MessageBox.Show("打印失败!表头：" + ex.Message);
			 }       
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // Each call builds a new report from AppPath/PrintTmp/<template>.grf and attaches the
            // header and detail callbacks to that new object.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            try
            {

                System.Data.DataTable oTable = new System.Data.DataTable();
                // The detail records are taken from grdMain through the shared Utility helper,
                // with an empty DataTable passed along.
                Utility.FillRecordToReport(Report, grdMain, oTable, 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!表体：" + ex.Message);
            }
        }
		/// <summary>
		/// Opens the template chooser only, without building or printing a report.
		/// </summary>
		private void set_Click(object sender, EventArgs e)
        {
           
            Gy_OpenTmp oTmp = new Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;
			
			oTmp.ShowDialog();
        }

		/// <summary>
		/// Same sequence as yl_Click, but it sends the report to the printer instead of previewing
		/// it.
		/// </summary>
		private void dy_Click(object sender, EventArgs e)
		{
            Gy_OpenTmp oTmp = new Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = ModCaption;

            oTmp.ShowDialog();
            if (oTmp.OKTag == (ClsPub.Enum_OKTag)(1))
            {
                this.Sub_SetReport(oTmp.sOpenTmp);
                Report.Print(true);
            }
		}
		#endregion
		#region 单据初始参数函数
        private void Sub_WriteInForm(System.Data.DataTable oTable, int i)
        {
                // Takes only the first row of the result. hmainid fills the work-order ID box and
                // 单据号 fills the work-order number box.
                txtHICMOInterID.Text = oTable.Rows[0]["hmainid"].ToString();
                txtHICMOBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }
        private void Sub_WriteInForm2(System.Data.DataTable oTable, int i)
        {
                // Flow-card counterpart of Sub_WriteInForm: hmainid, hsubid and 单据号 fill the
                // card's main ID, entry ID and number from the first row.
                txtHProcExchInterID.Text = oTable.Rows[0]["hmainid"].ToString();
                txtHProcExchEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
                txtHProcExchBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }
		#endregion

		#region 具体单据的事件
		#region 文本输入框
		#region 相应选择窗体
		
        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
                // When the picker is cancelled this field keeps its current values, whereas the
                // other pickers below clear their text and set Tag to "0".
                DAL.ClsGy_Source_View oClsGy_Source_View = new DAL.ClsGy_Source_View();
                if (oClsGy_Source_View.RefreshView() == true)
                {
                        txtHSourceID.Text = oClsGy_Source_View.oModel.HName;
                        txtHSourceID.Tag = oClsGy_Source_View.oModel.HItemID.ToString();
                }
        }

        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
                // Typing text does not set an ID. Only a picker sets Tag, and this handler resets
                // it to "0" when the text is blanked.
                if (txtHSourceID.Text.Trim() == "")
                {
                        txtHSourceID.Tag = "0";
                }
        }

        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
                DAL.ClsGy_Material_View oClsGy_Material_View = new DAL.ClsGy_Material_View();
                if (oClsGy_Material_View.RefreshView() == true)
                {
                        // The material box shows the item ID rather than a name, matching what
                        // Sub_ShowBill displays.
                        txtHMaterID.Text = oClsGy_Material_View.oModel.HItemID.ToString();
                        txtHMaterID.Tag = oClsGy_Material_View.oModel.HItemID.ToString();
                }
                else
                {
                        // A cancelled pick clears both the text and the ID.
                        txtHMaterID.Text = "";
                        txtHMaterID.Tag = "0";
                }
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
                if (txtHMaterID.Text.Trim() == "")
                {
                        txtHMaterID.Tag = "0";
                }
        }

        private void cmdHFirstCheckEmp_Click(object sender, EventArgs e)
        {
                DAL.ClsGy_Employee_View oClsGy_Employee_View = new DAL.ClsGy_Employee_View();
                if (oClsGy_Employee_View.RefreshView() == true)
                {
                        txtHFirstCheckEmp.Text = oClsGy_Employee_View.oModel.HName;
                        txtHFirstCheckEmp.Tag = oClsGy_Employee_View.oModel.HItemID.ToString();
                }
                else
                {
                        txtHFirstCheckEmp.Text = "";
                        txtHFirstCheckEmp.Tag = "0";
                }
        }

        private void txtHFirstCheckEmp_TextChanged(object sender, EventArgs e)
        {
                if (txtHFirstCheckEmp.Text.Trim() == "")
                {
                        txtHFirstCheckEmp.Tag = "0";
                }
        }

        private void cmdHProcID_Click(object sender, EventArgs e)
        {
                DAL.ClsGy_Process_View oClsGy_Process_View = new DAL.ClsGy_Process_View();
                if (oClsGy_Process_View.RefreshView() == true)
                {
                        txtHProcID.Text = oClsGy_Process_View.oModel.HName;
                        txtHProcID.Tag = oClsGy_Process_View.oModel.HItemID.ToString();
                }
                else
                {
                        txtHProcID.Text = "";
                        txtHProcID.Tag = "0";
                }
        }

        private void txtHProcID_TextChanged(object sender, EventArgs e)
        {
                if (txtHProcID.Text.Trim() == "")
                {
                        txtHProcID.Tag = "0";
                }
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
                DAL.ClsGy_Employee_View oClsGy_Employee_View = new DAL.ClsGy_Employee_View();
                if (oClsGy_Employee_View.RefreshView() == true)
                {
                        txtHEmpID.Text = oClsGy_Employee_View.oModel.HName;
                        txtHEmpID.Tag = oClsGy_Employee_View.oModel.HItemID.ToString();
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

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
                DAL.ClsGy_Customer_View oClsGy_Customer_View = new DAL.ClsGy_Customer_View();
                if (oClsGy_Customer_View.RefreshView() == true)
                {
                        txtHCusID.Text = oClsGy_Customer_View.oModel.HName;
                        txtHCusID.Tag = oClsGy_Customer_View.oModel.HItemID.ToString();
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

        private void cmdHProdAreaID_Click(object sender, EventArgs e)
        {
                DAL.ClsGy_AreaSet_View oClsGy_AreaSet_View = new DAL.ClsGy_AreaSet_View();
                if (oClsGy_AreaSet_View.RefreshView() == true)
                {
                        txtHProdAreaID.Text = oClsGy_AreaSet_View.oModel.HName;
                        txtHProdAreaID.Tag = oClsGy_AreaSet_View.oModel.HItemID.ToString();
                }
                else
                {
                        txtHProdAreaID.Text = "";
                        txtHProdAreaID.Tag = "0";
                }
        }

        private void txtHProdAreaID_TextChanged(object sender, EventArgs e)
        {
                if (txtHProdAreaID.Text.Trim() == "")
                {
                        txtHProdAreaID.Tag = "0";
                }
        }

        private void cmdHRecipeID_Click(object sender, EventArgs e)
        {
               
        }

        /// <summary>
        /// Recipe, processing type and routing have no working picker here. Sub_ShowBill puts their
        /// IDs into Tag without setting Text, and this handler resets the Tag to "0" whenever the
        /// text is blanked.
        /// </summary>
        private void txtHRecipeID_TextChanged(object sender, EventArgs e)
        {
                if (txtHRecipeID.Text.Trim() == "")
                {
                        txtHRecipeID.Tag = "0";
                }
        }

        private void cmdHProdTypeID_Click(object sender, EventArgs e)
        {

        }

        private void txtHProdTypeID_TextChanged(object sender, EventArgs e)
        {
                if (txtHProdTypeID.Text.Trim() == "")
                {
                        txtHProdTypeID.Tag = "0";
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

        private void cmdHDrawingDireID_Click(object sender, EventArgs e)
        {
    
        }

        /// <summary>
        /// The Tag is reset here, but Sub_SaveBill stores this field from its Text.
        /// </summary>
        private void txtHDrawingDireID_TextChanged(object sender, EventArgs e)
        {
                if (txtHDrawingDireID.Text.Trim() == "")
                {
                        txtHDrawingDireID.Tag = "0";
                }
        }

        private void cmdHPackTypeID_Click(object sender, EventArgs e)
        {
                DAL.ClsGy_PackType_View oClsGy_PackType_View = new DAL.ClsGy_PackType_View();
                if (oClsGy_PackType_View.RefreshView() == true)
                {
                        txtHPackTypeID.Text = oClsGy_PackType_View.oModel.HName;
                        txtHPackTypeID.Tag = oClsGy_PackType_View.oModel.HItemID.ToString();
                }
                else
                {
                        txtHPackTypeID.Text = "";
                        txtHPackTypeID.Tag = "0";
                }
        }

        private void txtHPackTypeID_TextChanged(object sender, EventArgs e)
        {
                if (txtHPackTypeID.Text.Trim() == "")
                {
                        txtHPackTypeID.Tag = "0";
                }
        }
		#endregion
		#endregion
		#endregion

        /// <summary>
        /// Opens the hidden-column dialog for this grid, keyed by the form's Name.
        /// ClsPub.HideGridView then applies the saved choice to the grid.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_GridView_Hide frm = new Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
            ClsPub.HideGridView(grdMain, (this.Name), ClsPub.AppPath);
        }

        /// <summary>
        /// The menu entries run the same methods as the toolbar buttons, with the same right checks
        /// and rules.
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

        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
           
        }


 //------------------------------------            
        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            // Returns when no row is current, for example after a click on empty grid space.
            if (grdMain.CurrentRow == null) return;
            ShowStockQty(grdMain.CurrentRow.Index);
        }
        private void ShowStockQty(int sRow)
        {
           
        }
    
//------------------------------------            
       //更换红蓝字
        private void redblue_Click(object sender, EventArgs e)
        {
            Sub_ChangeSourceBill();
        }
        /// <summary>
        /// Acts only while a bill is being entered or edited. After confirmation the unsaved bill
        /// is dropped and a new one is started. In Browse mode nothing happens.
        /// </summary>
        private void Sub_ChangeSourceBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
                Sub_AddBill();
            }
        }


   //------------------------------------            
        private void cmdHICMOBillNo_Click(object sender, EventArgs e)
        {
           // Opens the work-order selection list. On confirmation the chosen entries go to
           // FillSelectData.
           DAL.Cls_S_Sc_ICMOList oForm = new DAL.Cls_S_Sc_ICMOList();
           string sJoinString = "   ";
           if (oForm.Refresh(sJoinString))
           {
                FillSelectData(oForm.oBillSelectColl);
           }
        }
        /// <summary>
        /// Opens the flow-card selection list. On confirmation the chosen entries go to
        /// FillSelectData2.
        /// </summary>
        private void cmdHProcExchBillNo_Click(object sender, EventArgs e)
        {
           DAL.Cls_S_Sc_ProcessExchange oForm = new DAL.Cls_S_Sc_ProcessExchange();
           string sJoinString = "   ";
           if (oForm.Refresh(sJoinString))
           {
                FillSelectData2(oForm.oBillSelectColl);
           }
        }
        /// <summary>
        /// Locks summary updates, then reinitialises the grid, which drops every detail row. For
        /// each selected entry of the matching type it adds an empty grid row, queries the list
        /// view by main and sub ID, and writes the result into the header. Each match overwrites
        /// the last, so with two entries selected there are two blank rows and the header shows the
        /// second. The lock is released and the summary refreshed at the end.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet oDataSet;
            ClsCN oCn = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (BillSelect oItem in oList)
            {
                i = i + 1;
                if (oItem.BillType == "3710")
                {
                    grdMain.Rows.Add();
                    // DoEvents lets the window repaint between the row add and the query.
                    Application.DoEvents();
                    oDataSet = oCn.RunProcReturn("select * from h_v_Sc_ICMOBillList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm(oDataSet.Tables[0],i);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Same flow as FillSelectData for flow-card entries. Each matching entry adds a blank row
        /// and overwrites the card's main ID, entry ID and number in the header.
        /// </summary>
        private void FillSelectData2(List<BillSelect> oList)
        {
            DataSet oDataSet;
            ClsCN oCn = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (BillSelect oItem in oList)
            {
                i = i + 1;
                if (oItem.BillType == "3772")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    oDataSet = oCn.RunProcReturn("select * from h_v_Sc_ProcessExchangeList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm2(oDataSet.Tables[0], i);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns timer1, then lets the base
            // form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QC_ProcessCheckBill));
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
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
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
            this.cmdHPackTypeID = new System.Windows.Forms.Button();
            this.cmdHRoutingInterID = new System.Windows.Forms.Button();
            this.cmdHProdTypeID = new System.Windows.Forms.Button();
            this.cmdHRecipeID = new System.Windows.Forms.Button();
            this.cmdHProdAreaID = new System.Windows.Forms.Button();
            this.cmdHCusID = new System.Windows.Forms.Button();
            this.txtHPackTypeID = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtHDrawingDireID = new System.Windows.Forms.TextBox();
            this.txtHRoutingInterID = new System.Windows.Forms.TextBox();
            this.txtHProdTypeID = new System.Windows.Forms.TextBox();
            this.txtHSortBillNo = new System.Windows.Forms.TextBox();
            this.txtHDiameter2 = new System.Windows.Forms.TextBox();
            this.txtHRecipeID = new System.Windows.Forms.TextBox();
            this.txtHProdAreaID = new System.Windows.Forms.TextBox();
            this.txtHCusID = new System.Windows.Forms.TextBox();
            this.txtHDiameter1 = new System.Windows.Forms.TextBox();
            this.txtHProdStoveNo = new System.Windows.Forms.TextBox();
            this.txtHContrctBatchNo = new System.Windows.Forms.TextBox();
            this.txtHLBatchNo = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtHBarCode = new System.Windows.Forms.TextBox();
            this.txtHBadQty = new System.Windows.Forms.TextBox();
            this.txtHRightQty = new System.Windows.Forms.TextBox();
            this.txtHCheckQty = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtHInStockQty = new System.Windows.Forms.TextBox();
            this.cmdHEmpID = new System.Windows.Forms.Button();
            this.txtHEmpID = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cmdHProcID = new System.Windows.Forms.Button();
            this.txtHProcID = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmdHFirstCheckEmp = new System.Windows.Forms.Button();
            this.txtHProcExchEntryID = new System.Windows.Forms.TextBox();
            this.txtHProcExchInterID = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtHICMOInterID = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtHFirstCheckEmp = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmdHMaterID = new System.Windows.Forms.Button();
            this.txtHMaterID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmdHProcExchBillNo = new System.Windows.Forms.Button();
            this.txtHProcExchBillNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdHICMOBillNo = new System.Windows.Forms.Button();
            this.txtHICMOBillNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdHSourceID = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHSourceID = new System.Windows.Forms.TextBox();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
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
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblHStockQty = new System.Windows.Forms.Label();
            this.cmdHDrawingDireID = new System.Windows.Forms.Button();
            this.txtHCheckerResult = new System.Windows.Forms.TextBox();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.gbUp.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.panel6.SuspendLayout();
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
            this.sz,
            this.syz,
            this.xyz,
            this.mz,
            this.toolStripSeparator6,
            this.qt,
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
            this.Tool.Size = new System.Drawing.Size(1161, 50);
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
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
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
            this.隐藏列设置ToolStripMenuItem});
            this.qt.Image = ((System.Drawing.Image)(resources.GetObject("qt.Image")));
            this.qt.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qt.ImageTransparentColor = System.Drawing.Color.White;
            this.qt.Name = "qt";
            this.qt.Size = new System.Drawing.Size(45, 47);
            this.qt.Text = "其他";
            this.qt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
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
            this.lblCaption.Location = new System.Drawing.Point(431, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(188, 24);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(17, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(90, 20);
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
            this.P1.Size = new System.Drawing.Size(1081, 394);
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
            this.gbUp.Controls.Add(this.txtHCheckerResult);
            this.gbUp.Controls.Add(this.cmdHPackTypeID);
            this.gbUp.Controls.Add(this.cmdHDrawingDireID);
            this.gbUp.Controls.Add(this.cmdHRoutingInterID);
            this.gbUp.Controls.Add(this.cmdHProdTypeID);
            this.gbUp.Controls.Add(this.cmdHRecipeID);
            this.gbUp.Controls.Add(this.cmdHProdAreaID);
            this.gbUp.Controls.Add(this.cmdHCusID);
            this.gbUp.Controls.Add(this.txtHPackTypeID);
            this.gbUp.Controls.Add(this.label44);
            this.gbUp.Controls.Add(this.txtHDrawingDireID);
            this.gbUp.Controls.Add(this.txtHRoutingInterID);
            this.gbUp.Controls.Add(this.txtHProdTypeID);
            this.gbUp.Controls.Add(this.txtHSortBillNo);
            this.gbUp.Controls.Add(this.txtHDiameter2);
            this.gbUp.Controls.Add(this.txtHRecipeID);
            this.gbUp.Controls.Add(this.txtHProdAreaID);
            this.gbUp.Controls.Add(this.txtHCusID);
            this.gbUp.Controls.Add(this.txtHDiameter1);
            this.gbUp.Controls.Add(this.txtHProdStoveNo);
            this.gbUp.Controls.Add(this.txtHContrctBatchNo);
            this.gbUp.Controls.Add(this.txtHLBatchNo);
            this.gbUp.Controls.Add(this.label43);
            this.gbUp.Controls.Add(this.label42);
            this.gbUp.Controls.Add(this.label41);
            this.gbUp.Controls.Add(this.label40);
            this.gbUp.Controls.Add(this.label39);
            this.gbUp.Controls.Add(this.label38);
            this.gbUp.Controls.Add(this.label37);
            this.gbUp.Controls.Add(this.label36);
            this.gbUp.Controls.Add(this.label35);
            this.gbUp.Controls.Add(this.label34);
            this.gbUp.Controls.Add(this.label33);
            this.gbUp.Controls.Add(this.label32);
            this.gbUp.Controls.Add(this.label31);
            this.gbUp.Controls.Add(this.txtHBarCode);
            this.gbUp.Controls.Add(this.txtHBadQty);
            this.gbUp.Controls.Add(this.txtHRightQty);
            this.gbUp.Controls.Add(this.txtHCheckQty);
            this.gbUp.Controls.Add(this.label30);
            this.gbUp.Controls.Add(this.label29);
            this.gbUp.Controls.Add(this.label28);
            this.gbUp.Controls.Add(this.txtHInStockQty);
            this.gbUp.Controls.Add(this.cmdHEmpID);
            this.gbUp.Controls.Add(this.txtHEmpID);
            this.gbUp.Controls.Add(this.label26);
            this.gbUp.Controls.Add(this.label24);
            this.gbUp.Controls.Add(this.cmdHProcID);
            this.gbUp.Controls.Add(this.txtHProcID);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.cmdHFirstCheckEmp);
            this.gbUp.Controls.Add(this.txtHProcExchEntryID);
            this.gbUp.Controls.Add(this.txtHProcExchInterID);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.txtHICMOInterID);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.txtHFirstCheckEmp);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.cmdHMaterID);
            this.gbUp.Controls.Add(this.txtHMaterID);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.cmdHProcExchBillNo);
            this.gbUp.Controls.Add(this.txtHProcExchBillNo);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.cmdHICMOBillNo);
            this.gbUp.Controls.Add(this.txtHICMOBillNo);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.cmdHSourceID);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHSourceID);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Location = new System.Drawing.Point(14, 39);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(892, 344);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // cmdHPackTypeID
            // 
            this.cmdHPackTypeID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHPackTypeID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHPackTypeID.Image")));
            this.cmdHPackTypeID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHPackTypeID.Location = new System.Drawing.Point(807, 234);
            this.cmdHPackTypeID.Name = "cmdHPackTypeID";
            this.cmdHPackTypeID.Size = new System.Drawing.Size(22, 22);
            this.cmdHPackTypeID.TabIndex = 196;
            this.cmdHPackTypeID.UseVisualStyleBackColor = false;
            this.cmdHPackTypeID.Click += new System.EventHandler(this.cmdHPackTypeID_Click);
            // 
            // cmdHRoutingInterID
            // 
            this.cmdHRoutingInterID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHRoutingInterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHRoutingInterID.Image")));
            this.cmdHRoutingInterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHRoutingInterID.Location = new System.Drawing.Point(807, 181);
            this.cmdHRoutingInterID.Name = "cmdHRoutingInterID";
            this.cmdHRoutingInterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHRoutingInterID.TabIndex = 194;
            this.cmdHRoutingInterID.UseVisualStyleBackColor = false;
            this.cmdHRoutingInterID.Click += new System.EventHandler(this.cmdHRoutingInterID_Click);
            // 
            // cmdHProdTypeID
            // 
            this.cmdHProdTypeID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHProdTypeID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHProdTypeID.Image")));
            this.cmdHProdTypeID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHProdTypeID.Location = new System.Drawing.Point(807, 153);
            this.cmdHProdTypeID.Name = "cmdHProdTypeID";
            this.cmdHProdTypeID.Size = new System.Drawing.Size(22, 22);
            this.cmdHProdTypeID.TabIndex = 193;
            this.cmdHProdTypeID.UseVisualStyleBackColor = false;
            this.cmdHProdTypeID.Click += new System.EventHandler(this.cmdHProdTypeID_Click);
            // 
            // cmdHRecipeID
            // 
            this.cmdHRecipeID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHRecipeID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHRecipeID.Image")));
            this.cmdHRecipeID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHRecipeID.Location = new System.Drawing.Point(541, 236);
            this.cmdHRecipeID.Name = "cmdHRecipeID";
            this.cmdHRecipeID.Size = new System.Drawing.Size(22, 22);
            this.cmdHRecipeID.TabIndex = 192;
            this.cmdHRecipeID.UseVisualStyleBackColor = false;
            this.cmdHRecipeID.Click += new System.EventHandler(this.cmdHRecipeID_Click);
            // 
            // cmdHProdAreaID
            // 
            this.cmdHProdAreaID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHProdAreaID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHProdAreaID.Image")));
            this.cmdHProdAreaID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHProdAreaID.Location = new System.Drawing.Point(541, 208);
            this.cmdHProdAreaID.Name = "cmdHProdAreaID";
            this.cmdHProdAreaID.Size = new System.Drawing.Size(22, 22);
            this.cmdHProdAreaID.TabIndex = 191;
            this.cmdHProdAreaID.UseVisualStyleBackColor = false;
            this.cmdHProdAreaID.Click += new System.EventHandler(this.cmdHProdAreaID_Click);
            // 
            // cmdHCusID
            // 
            this.cmdHCusID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHCusID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCusID.Image")));
            this.cmdHCusID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHCusID.Location = new System.Drawing.Point(541, 181);
            this.cmdHCusID.Name = "cmdHCusID";
            this.cmdHCusID.Size = new System.Drawing.Size(22, 22);
            this.cmdHCusID.TabIndex = 190;
            this.cmdHCusID.UseVisualStyleBackColor = false;
            this.cmdHCusID.Click += new System.EventHandler(this.cmdHCusID_Click);
            // 
            // txtHPackTypeID
            // 
            this.txtHPackTypeID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHPackTypeID.Location = new System.Drawing.Point(665, 235);
            this.txtHPackTypeID.Name = "txtHPackTypeID";
            this.txtHPackTypeID.Size = new System.Drawing.Size(144, 21);
            this.txtHPackTypeID.TabIndex = 189;
            this.txtHPackTypeID.Tag = "0";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(605, 239);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 188;
            this.label44.Text = "包装方式";
            // 
            // txtHDrawingDireID
            // 
            this.txtHDrawingDireID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDrawingDireID.Location = new System.Drawing.Point(665, 210);
            this.txtHDrawingDireID.Name = "txtHDrawingDireID";
            this.txtHDrawingDireID.Size = new System.Drawing.Size(144, 21);
            this.txtHDrawingDireID.TabIndex = 187;
            this.txtHDrawingDireID.Tag = "0";
            // 
            // txtHRoutingInterID
            // 
            this.txtHRoutingInterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRoutingInterID.Location = new System.Drawing.Point(665, 182);
            this.txtHRoutingInterID.Name = "txtHRoutingInterID";
            this.txtHRoutingInterID.Size = new System.Drawing.Size(144, 21);
            this.txtHRoutingInterID.TabIndex = 186;
            this.txtHRoutingInterID.Tag = "0";
            // 
            // txtHProdTypeID
            // 
            this.txtHProdTypeID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProdTypeID.Location = new System.Drawing.Point(665, 154);
            this.txtHProdTypeID.Name = "txtHProdTypeID";
            this.txtHProdTypeID.Size = new System.Drawing.Size(144, 21);
            this.txtHProdTypeID.TabIndex = 185;
            this.txtHProdTypeID.Tag = "0";
            // 
            // txtHSortBillNo
            // 
            this.txtHSortBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSortBillNo.Location = new System.Drawing.Point(665, 127);
            this.txtHSortBillNo.Name = "txtHSortBillNo";
            this.txtHSortBillNo.Size = new System.Drawing.Size(164, 21);
            this.txtHSortBillNo.TabIndex = 184;
            this.txtHSortBillNo.Tag = "0";
            // 
            // txtHDiameter2
            // 
            this.txtHDiameter2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDiameter2.Location = new System.Drawing.Point(375, 264);
            this.txtHDiameter2.Name = "txtHDiameter2";
            this.txtHDiameter2.Size = new System.Drawing.Size(188, 21);
            this.txtHDiameter2.TabIndex = 183;
            this.txtHDiameter2.Tag = "0";
            // 
            // txtHRecipeID
            // 
            this.txtHRecipeID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRecipeID.Location = new System.Drawing.Point(375, 236);
            this.txtHRecipeID.Name = "txtHRecipeID";
            this.txtHRecipeID.Size = new System.Drawing.Size(169, 21);
            this.txtHRecipeID.TabIndex = 182;
            this.txtHRecipeID.Tag = "0";
            // 
            // txtHProdAreaID
            // 
            this.txtHProdAreaID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProdAreaID.Location = new System.Drawing.Point(375, 208);
            this.txtHProdAreaID.Name = "txtHProdAreaID";
            this.txtHProdAreaID.Size = new System.Drawing.Size(169, 21);
            this.txtHProdAreaID.TabIndex = 181;
            this.txtHProdAreaID.Tag = "0";
            // 
            // txtHCusID
            // 
            this.txtHCusID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCusID.Location = new System.Drawing.Point(375, 181);
            this.txtHCusID.Name = "txtHCusID";
            this.txtHCusID.Size = new System.Drawing.Size(167, 21);
            this.txtHCusID.TabIndex = 180;
            this.txtHCusID.Tag = "0";
            // 
            // txtHDiameter1
            // 
            this.txtHDiameter1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDiameter1.Location = new System.Drawing.Point(90, 264);
            this.txtHDiameter1.Name = "txtHDiameter1";
            this.txtHDiameter1.Size = new System.Drawing.Size(188, 21);
            this.txtHDiameter1.TabIndex = 179;
            this.txtHDiameter1.Tag = "0";
            // 
            // txtHProdStoveNo
            // 
            this.txtHProdStoveNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProdStoveNo.Location = new System.Drawing.Point(90, 236);
            this.txtHProdStoveNo.Name = "txtHProdStoveNo";
            this.txtHProdStoveNo.Size = new System.Drawing.Size(188, 21);
            this.txtHProdStoveNo.TabIndex = 178;
            this.txtHProdStoveNo.Tag = "0";
            // 
            // txtHContrctBatchNo
            // 
            this.txtHContrctBatchNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHContrctBatchNo.Location = new System.Drawing.Point(90, 208);
            this.txtHContrctBatchNo.Name = "txtHContrctBatchNo";
            this.txtHContrctBatchNo.Size = new System.Drawing.Size(188, 21);
            this.txtHContrctBatchNo.TabIndex = 177;
            this.txtHContrctBatchNo.Tag = "0";
            // 
            // txtHLBatchNo
            // 
            this.txtHLBatchNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHLBatchNo.Location = new System.Drawing.Point(90, 181);
            this.txtHLBatchNo.Name = "txtHLBatchNo";
            this.txtHLBatchNo.Size = new System.Drawing.Size(188, 21);
            this.txtHLBatchNo.TabIndex = 176;
            this.txtHLBatchNo.Tag = "0";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Location = new System.Drawing.Point(605, 213);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(53, 12);
            this.label43.TabIndex = 175;
            this.label43.Text = "拉丝方向";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(605, 185);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(53, 12);
            this.label42.TabIndex = 174;
            this.label42.Text = "工艺路线";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(605, 157);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(53, 12);
            this.label41.TabIndex = 173;
            this.label41.Text = "加工类型";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(297, 267);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(53, 12);
            this.label40.TabIndex = 172;
            this.label40.Text = "直   径2";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(605, 130);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(53, 12);
            this.label39.TabIndex = 172;
            this.label39.Text = "排产单号";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(297, 211);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(53, 12);
            this.label38.TabIndex = 171;
            this.label38.Text = "产    地";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(297, 184);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(53, 12);
            this.label37.TabIndex = 170;
            this.label37.Text = "客    户";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Location = new System.Drawing.Point(297, 239);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(53, 12);
            this.label36.TabIndex = 170;
            this.label36.Text = "配 方 号";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(17, 267);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(53, 12);
            this.label35.TabIndex = 169;
            this.label35.Text = "直   径1";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(17, 239);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 168;
            this.label34.Text = "生产炉号";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(17, 211);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(53, 12);
            this.label33.TabIndex = 167;
            this.label33.Text = "合同批号";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(17, 184);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(53, 12);
            this.label32.TabIndex = 166;
            this.label32.Text = "炉 批 号";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(297, 50);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 12);
            this.label31.TabIndex = 165;
            this.label31.Text = "条 形 码";
            // 
            // txtHBarCode
            // 
            this.txtHBarCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBarCode.Location = new System.Drawing.Point(375, 47);
            this.txtHBarCode.Name = "txtHBarCode";
            this.txtHBarCode.Size = new System.Drawing.Size(188, 21);
            this.txtHBarCode.TabIndex = 164;
            this.txtHBarCode.Tag = "0";
            // 
            // txtHBadQty
            // 
            this.txtHBadQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBadQty.Location = new System.Drawing.Point(664, 100);
            this.txtHBadQty.Name = "txtHBadQty";
            this.txtHBadQty.Size = new System.Drawing.Size(164, 21);
            this.txtHBadQty.TabIndex = 163;
            this.txtHBadQty.Tag = "0";
            // 
            // txtHRightQty
            // 
            this.txtHRightQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRightQty.Location = new System.Drawing.Point(375, 154);
            this.txtHRightQty.Name = "txtHRightQty";
            this.txtHRightQty.Size = new System.Drawing.Size(188, 21);
            this.txtHRightQty.TabIndex = 162;
            this.txtHRightQty.Tag = "0";
            // 
            // txtHCheckQty
            // 
            this.txtHCheckQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCheckQty.Location = new System.Drawing.Point(90, 154);
            this.txtHCheckQty.Name = "txtHCheckQty";
            this.txtHCheckQty.Size = new System.Drawing.Size(188, 21);
            this.txtHCheckQty.TabIndex = 161;
            this.txtHCheckQty.Tag = "0";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(593, 103);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 12);
            this.label30.TabIndex = 160;
            this.label30.Text = "不合格数量";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(297, 157);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 159;
            this.label29.Text = "合格数量";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(17, 157);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 158;
            this.label28.Text = "抽检数量";
            // 
            // txtHInStockQty
            // 
            this.txtHInStockQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHInStockQty.Location = new System.Drawing.Point(665, 74);
            this.txtHInStockQty.Name = "txtHInStockQty";
            this.txtHInStockQty.Size = new System.Drawing.Size(163, 21);
            this.txtHInStockQty.TabIndex = 157;
            this.txtHInStockQty.Tag = "0";
            // 
            // cmdHEmpID
            // 
            this.cmdHEmpID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHEmpID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEmpID.Image")));
            this.cmdHEmpID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEmpID.Location = new System.Drawing.Point(541, 128);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEmpID.TabIndex = 156;
            this.cmdHEmpID.UseVisualStyleBackColor = false;
            this.cmdHEmpID.Click += new System.EventHandler(this.cmdHEmpID_Click);
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpID.Location = new System.Drawing.Point(375, 129);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new System.Drawing.Size(169, 21);
            this.txtHEmpID.TabIndex = 155;
            this.txtHEmpID.Tag = "0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(605, 81);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 154;
            this.label26.Text = "生产数量";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(297, 132);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 153;
            this.label24.Text = "生产人员";
            // 
            // cmdHProcID
            // 
            this.cmdHProcID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHProcID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHProcID.Image")));
            this.cmdHProcID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHProcID.Location = new System.Drawing.Point(805, 21);
            this.cmdHProcID.Name = "cmdHProcID";
            this.cmdHProcID.Size = new System.Drawing.Size(22, 22);
            this.cmdHProcID.TabIndex = 152;
            this.cmdHProcID.UseVisualStyleBackColor = false;
            this.cmdHProcID.Click += new System.EventHandler(this.cmdHProcID_Click);
            // 
            // txtHProcID
            // 
            this.txtHProcID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcID.Location = new System.Drawing.Point(665, 20);
            this.txtHProcID.Name = "txtHProcID";
            this.txtHProcID.Size = new System.Drawing.Size(144, 21);
            this.txtHProcID.TabIndex = 151;
            this.txtHProcID.Tag = "0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(605, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 150;
            this.label22.Text = "工    序";
            // 
            // cmdHFirstCheckEmp
            // 
            this.cmdHFirstCheckEmp.BackColor = System.Drawing.Color.Transparent;
            this.cmdHFirstCheckEmp.Image = ((System.Drawing.Image)(resources.GetObject("cmdHFirstCheckEmp.Image")));
            this.cmdHFirstCheckEmp.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHFirstCheckEmp.Location = new System.Drawing.Point(256, 288);
            this.cmdHFirstCheckEmp.Name = "cmdHFirstCheckEmp";
            this.cmdHFirstCheckEmp.Size = new System.Drawing.Size(22, 22);
            this.cmdHFirstCheckEmp.TabIndex = 149;
            this.cmdHFirstCheckEmp.UseVisualStyleBackColor = false;
            this.cmdHFirstCheckEmp.Click += new System.EventHandler(this.cmdHFirstCheckEmp_Click);
            // 
            // txtHProcExchEntryID
            // 
            this.txtHProcExchEntryID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcExchEntryID.Location = new System.Drawing.Point(664, 48);
            this.txtHProcExchEntryID.Name = "txtHProcExchEntryID";
            this.txtHProcExchEntryID.Size = new System.Drawing.Size(163, 21);
            this.txtHProcExchEntryID.TabIndex = 148;
            this.txtHProcExchEntryID.Tag = "0";
            // 
            // txtHProcExchInterID
            // 
            this.txtHProcExchInterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcExchInterID.Location = new System.Drawing.Point(375, 102);
            this.txtHProcExchInterID.Name = "txtHProcExchInterID";
            this.txtHProcExchInterID.Size = new System.Drawing.Size(188, 21);
            this.txtHProcExchInterID.TabIndex = 147;
            this.txtHProcExchInterID.Tag = "0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(581, 52);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 12);
            this.label18.TabIndex = 146;
            this.label18.Text = "流转卡子内码";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(297, 106);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.TabIndex = 145;
            this.label16.Text = "流转卡内码";
            // 
            // txtHICMOInterID
            // 
            this.txtHICMOInterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHICMOInterID.Location = new System.Drawing.Point(90, 75);
            this.txtHICMOInterID.Name = "txtHICMOInterID";
            this.txtHICMOInterID.Size = new System.Drawing.Size(188, 21);
            this.txtHICMOInterID.TabIndex = 144;
            this.txtHICMOInterID.Tag = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(17, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 143;
            this.label14.Text = "任务单内码";
            // 
            // txtHFirstCheckEmp
            // 
            this.txtHFirstCheckEmp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHFirstCheckEmp.Location = new System.Drawing.Point(90, 289);
            this.txtHFirstCheckEmp.Name = "txtHFirstCheckEmp";
            this.txtHFirstCheckEmp.Size = new System.Drawing.Size(169, 21);
            this.txtHFirstCheckEmp.TabIndex = 142;
            this.txtHFirstCheckEmp.Tag = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(605, 267);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 137;
            this.label12.Text = "判定结论";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(17, 292);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 136;
            this.label10.Text = "检 验 员";
            // 
            // cmdHMaterID
            // 
            this.cmdHMaterID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHMaterID.Image")));
            this.cmdHMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHMaterID.Location = new System.Drawing.Point(541, 74);
            this.cmdHMaterID.Name = "cmdHMaterID";
            this.cmdHMaterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHMaterID.TabIndex = 135;
            this.cmdHMaterID.UseVisualStyleBackColor = false;
            this.cmdHMaterID.Click += new System.EventHandler(this.cmdHMaterID_Click);
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterID.Location = new System.Drawing.Point(375, 75);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new System.Drawing.Size(169, 21);
            this.txtHMaterID.TabIndex = 134;
            this.txtHMaterID.Tag = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(297, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 133;
            this.label7.Text = "产品内码";
            // 
            // cmdHProcExchBillNo
            // 
            this.cmdHProcExchBillNo.BackColor = System.Drawing.Color.Transparent;
            this.cmdHProcExchBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdHProcExchBillNo.Image")));
            this.cmdHProcExchBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHProcExchBillNo.Location = new System.Drawing.Point(256, 102);
            this.cmdHProcExchBillNo.Name = "cmdHProcExchBillNo";
            this.cmdHProcExchBillNo.Size = new System.Drawing.Size(22, 22);
            this.cmdHProcExchBillNo.TabIndex = 132;
            this.cmdHProcExchBillNo.UseVisualStyleBackColor = false;
            this.cmdHProcExchBillNo.Click += new System.EventHandler(this.cmdHProcExchBillNo_Click);
            // 
            // txtHProcExchBillNo
            // 
            this.txtHProcExchBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcExchBillNo.Location = new System.Drawing.Point(90, 102);
            this.txtHProcExchBillNo.Name = "txtHProcExchBillNo";
            this.txtHProcExchBillNo.Size = new System.Drawing.Size(169, 21);
            this.txtHProcExchBillNo.TabIndex = 131;
            this.txtHProcExchBillNo.Tag = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(17, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 130;
            this.label6.Text = "流转卡号";
            // 
            // cmdHICMOBillNo
            // 
            this.cmdHICMOBillNo.BackColor = System.Drawing.Color.Transparent;
            this.cmdHICMOBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdHICMOBillNo.Image")));
            this.cmdHICMOBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHICMOBillNo.Location = new System.Drawing.Point(256, 47);
            this.cmdHICMOBillNo.Name = "cmdHICMOBillNo";
            this.cmdHICMOBillNo.Size = new System.Drawing.Size(22, 22);
            this.cmdHICMOBillNo.TabIndex = 125;
            this.cmdHICMOBillNo.UseVisualStyleBackColor = false;
            this.cmdHICMOBillNo.Click += new System.EventHandler(this.cmdHICMOBillNo_Click);
            // 
            // txtHICMOBillNo
            // 
            this.txtHICMOBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHICMOBillNo.Location = new System.Drawing.Point(90, 47);
            this.txtHICMOBillNo.Name = "txtHICMOBillNo";
            this.txtHICMOBillNo.Size = new System.Drawing.Size(169, 21);
            this.txtHICMOBillNo.TabIndex = 124;
            this.txtHICMOBillNo.Tag = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(17, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 123;
            this.label3.Text = "任务单号";
            // 
            // cmdHSourceID
            // 
            this.cmdHSourceID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSourceID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSourceID.Image")));
            this.cmdHSourceID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSourceID.Location = new System.Drawing.Point(256, 130);
            this.cmdHSourceID.Name = "cmdHSourceID";
            this.cmdHSourceID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSourceID.TabIndex = 122;
            this.cmdHSourceID.UseVisualStyleBackColor = false;
            this.cmdHSourceID.Click += new System.EventHandler(this.cmdHSourceID_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(17, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 86;
            this.label1.Text = "生产资源";
            // 
            // txtHSourceID
            // 
            this.txtHSourceID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSourceID.Location = new System.Drawing.Point(90, 129);
            this.txtHSourceID.Name = "txtHSourceID";
            this.txtHSourceID.Size = new System.Drawing.Size(169, 21);
            this.txtHSourceID.TabIndex = 87;
            this.txtHSourceID.Tag = "0";
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(90, 316);
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(737, 22);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(17, 319);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(375, 20);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(297, 23);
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
            this.panel2.Location = new System.Drawing.Point(41, 669);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1081, 73);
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
            this.panel3.Location = new System.Drawing.Point(1122, 50);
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
            this.grdMain.Location = new System.Drawing.Point(41, 444);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1081, 181);
            this.grdMain.TabIndex = 44;
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdMain_KeyDown);
            this.grdMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdMain_MouseUp);
            this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.RowHeadersWidthChanged += new System.EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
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
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(41, 625);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1081, 19);
            this.grdSum.TabIndex = 55;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.lblHStockQty);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(41, 644);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1081, 25);
            this.panel6.TabIndex = 54;
            // 
            // lblHStockQty
            // 
            this.lblHStockQty.AutoSize = true;
            this.lblHStockQty.Location = new System.Drawing.Point(8, 6);
            this.lblHStockQty.Name = "lblHStockQty";
            this.lblHStockQty.Size = new System.Drawing.Size(0, 12);
            this.lblHStockQty.TabIndex = 0;
            // 
            // cmdHDrawingDireID
            // 
            this.cmdHDrawingDireID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDrawingDireID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDrawingDireID.Image")));
            this.cmdHDrawingDireID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDrawingDireID.Location = new System.Drawing.Point(807, 210);
            this.cmdHDrawingDireID.Name = "cmdHDrawingDireID";
            this.cmdHDrawingDireID.Size = new System.Drawing.Size(22, 22);
            this.cmdHDrawingDireID.TabIndex = 195;
            this.cmdHDrawingDireID.UseVisualStyleBackColor = false;
            this.cmdHDrawingDireID.Click += new System.EventHandler(this.cmdHDrawingDireID_Click);
            // 
            // txtHCheckerResult
            // 
            this.txtHCheckerResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCheckerResult.Location = new System.Drawing.Point(663, 264);
            this.txtHCheckerResult.Name = "txtHCheckerResult";
            this.txtHCheckerResult.Size = new System.Drawing.Size(164, 21);
            this.txtHCheckerResult.TabIndex = 197;
            this.txtHCheckerResult.Tag = "0";
            // 
            // QC_ProcessCheckBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1161, 742);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Name = "QC_ProcessCheckBill";
            this.Text = "检具入库单编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.QC_ProcessCheckBill_Load);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

		} 
        /// <summary>
        /// Designer-created controls. The toolbar buttons listed here are the ones Sub_OperStatus
        /// enables and disables by mode.
        /// </summary>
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
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The only header box whose Enabled state is set on its own: on in Sub_AddBill and
        /// Sub_CopyBill, off in Sub_EditBill.
        /// </summary>
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.Panel P1;
        /// <summary>
        /// Holds the footer labels. Being outside gbUp, they stay readable when Sub_LrtextStatus
        /// disables the header.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Footer labels named txt. Sub_OperStatus decides the browse state from the auditor,
        /// closer and deleter labels.
        /// </summary>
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
        /// Enabled by the designer. Its first tick runs the start-up step in timer1_Tick, which
        /// then disables it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton AddRow;
        private System.Windows.Forms.ToolStripButton DelRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.DateTimePicker dtpHDate;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Container of every header input. Sub_ClearBill clears it and Sub_LrtextStatus enables or
        /// disables it as a whole.
        /// </summary>
        private System.Windows.Forms.GroupBox gbUp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.TextBox txtHRemark;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        /// <summary>
        /// Status stamp. Sub_OperStatus loads the Checked, Closed or Deleted image into it, or
        /// hides it.
        /// </summary>
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Detail grid. Column layout comes from initGrid, and cells are addressed only through the
        /// column constants.
        /// </summary>
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.ToolStripButton set;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHSourceID;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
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
        /// <summary>
        /// Summary grid under grdMain. It is linked through oSumGrid in the Load handler and
        /// refreshed by SetSumGrid after edits, scrolls and width changes.
        /// </summary>
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblHStockQty;
        /// <summary>
        /// Each picker button pairs with the text box of the same suffix. Its click handler writes
        /// the name into Text and the ID into Tag.
        /// </summary>
        private System.Windows.Forms.Button cmdHSourceID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdHICMOBillNo;
        private System.Windows.Forms.TextBox txtHICMOBillNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button cmdHProcExchBillNo;
        private System.Windows.Forms.TextBox txtHProcExchBillNo;
        private System.Windows.Forms.TextBox txtHMaterID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button cmdHMaterID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtHFirstCheckEmp;
        private System.Windows.Forms.TextBox txtHICMOInterID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtHProcExchEntryID;
        private System.Windows.Forms.TextBox txtHProcExchInterID;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button cmdHFirstCheckEmp;
        private System.Windows.Forms.Button cmdHProcID;
        private System.Windows.Forms.TextBox txtHProcID;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button cmdHEmpID;
        private System.Windows.Forms.TextBox txtHEmpID;
        private System.Windows.Forms.TextBox txtHBadQty;
        private System.Windows.Forms.TextBox txtHRightQty;
        private System.Windows.Forms.TextBox txtHCheckQty;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtHInStockQty;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtHBarCode;
        private System.Windows.Forms.TextBox txtHDiameter1;
        private System.Windows.Forms.TextBox txtHProdStoveNo;
        private System.Windows.Forms.TextBox txtHContrctBatchNo;
        private System.Windows.Forms.TextBox txtHLBatchNo;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtHPackTypeID;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtHDrawingDireID;
        private System.Windows.Forms.TextBox txtHRoutingInterID;
        private System.Windows.Forms.TextBox txtHProdTypeID;
        private System.Windows.Forms.TextBox txtHSortBillNo;
        private System.Windows.Forms.TextBox txtHDiameter2;
        private System.Windows.Forms.TextBox txtHRecipeID;
        private System.Windows.Forms.TextBox txtHProdAreaID;
        private System.Windows.Forms.TextBox txtHCusID;
        private System.Windows.Forms.Button cmdHPackTypeID;
        private System.Windows.Forms.Button cmdHRoutingInterID;
        private System.Windows.Forms.Button cmdHProdTypeID;
        private System.Windows.Forms.Button cmdHRecipeID;
        private System.Windows.Forms.Button cmdHProdAreaID;
        private System.Windows.Forms.Button cmdHCusID;
        private System.Windows.Forms.Button cmdHDrawingDireID;
        private System.Windows.Forms.TextBox txtHCheckerResult;

	}
}
