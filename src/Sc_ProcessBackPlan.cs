/*
 * Edits one rework-process bill (返工工序) at a time. The header holds product, unit, quantity, dates
 * and notes, and grdMain holds process lines with work center, department, group, worker and
 * resource, with grdSum showing totals beneath it. BillOld holds the bill loaded from storage, and
 * BillNew is rebuilt from the screen on each save. BillStatus (Browse, Add, Edit) drives
 * Sub_OperStatus, which decides which toolbar buttons work and whether the header and grid take
 * input. Toolbar clicks forward to Sub_ methods that check rights and rules, call the bill object,
 * then reload through Sub_ShowBill. Lines come from F7 lookups in grid cells or from checked
 * process-plan lines picked with cmdSourceBillNo, and timer1 starts the form once after it opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using SQLHelper;
using DBUtility;
using Pub_Class;
using BLL;
using DAL;
using Model;
namespace WorkM
{
    public partial class Sc_ProcessBackPlan : System.Windows.Forms.Form
    {
        #region//全局变量
        //标记
        public const short HTagCol = 0;
        //序号
        public const short HSnoCol = 1;
        //单据体Entry表ID
        public const short HEntryIDCol = 2;
        //工序计划单号
        public const short HBillNoCol = 3;        
        //物料ID
        public const short HMaterIDCol = 4;
        //物料代码
        public const short HMaterNumberCol = 5;
        //物料名称
        public const short HMaterNameCol = 6;
        //物料规格
        public const short HMaterModCol = 7;
        //物料单位
        public const short HUintCol = 8;
        //工序号
        public const short HProcNoCol = 9;
        //工序内码
        public const short HProcIDCol = 10;        
        //工序
        public const short HProcNumberCol = 11;
        //加工说明
        public const short HWorkRemarkCol = 12;        
        //工作中心ID
        public const short HCenterIDCol = 13;        
        //工作中心代码
        public const short HCenterNumberCol = 14;        
        //工作中心名称
        public const short HCenterNameCol = 15;
        //部门ID
        public const short HDeptIDCol = 16;        
        //部门代码
        public const short HDeptNumberCol = 17;        
        //部门名称
        public const short HDeptNameCol = 18;
        //班组ID
        public const short HGroupIDCol = 19;        
        //班组代码
        public const short HGroupNumberCol = 20;        
        //班组名称
        public const short HGroupNameCol = 21;
        //操作工ID
        public const short HWorkerIDCol = 22;        
        //操作工代码
        public const short HWorkerNumberCol = 23;        
        //操作工名称
        public const short HWorkerNameCol = 24;
        //生产资源ID
        public const short HSourceIDCol = 25;        
        //生产资源代码
        public const short HSourceNumberCol = 26;        
        //生产资源名称
        public const short HSourceNameCol = 27;
        //计划数量
        public const short HQtyCol = 28;        
        //时间单位
        public const short HTimeUnitCol = 29;
        //工序计划加工时间
        public const short HPlanWorkTimesCol = 30;        
        //工序计划开工日期
        public const short HPlanBeginDateCol = 31;        
        //工序计划完工日期
        public const short HPlanEndDateCol = 32;
        //任务单ID
        public const short HICMOInterIDCol = 33;
        //任务单号
        public const short HICMOBillNoCol = 34;        
        //销售订单主内码
        public const short HSeOrderInterIDCol = 35;        
        //销售订单子内码
        public const short HSeOrderEntryIDCol = 36;        
        //销售订单号
        public const short HSeOrderBillNoCol = 37;
        //备注
        public const short HRemarkCol = 38;        
        //源单主内码
        public const short HSourceInterIDCol = 39;        
        //源单子内码
        public const short HSourceEntryIDCol = 40;        
        //源单单号
        public const short HSourceBillNoCol = 41;        
        //源单类型
        public const short HSourceBillTypeCol = 42;
        //关联数量
        public const short HRelationQtyCol = 43;        
        //关联金额
        public const short HRelationMoneyCol = 44;        
        //行关闭人
        public const short HCloseManCol = 45;        
        //关闭时间
        public const short HEntryCloseDateCol = 46;
        //手工关闭
        public const short HCloseTypeCol = 47;
        //计量单位ID
        public const short HUintIDCol = 48;        
        #endregion

        #region//变量声明
        /// <summary>
        /// Set true after a save, check, uncheck, close, restore, void or unvoid succeeds. It is
        /// public and never reset in this form, so a caller can read it after the form closes to
        /// decide whether to refresh its own list.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Starts as None. timer1_Tick treats any value other than Browse as a request for a new
        /// bill, so a caller that wants an existing bill shown must set Browse before the first
        /// tick. Sub_ShowBill then loads the ID already held in BillOld.omodel.HInterID.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus = ClsPub.Enum_BillStatus.None; //单据状态
        public long KeyID;//传入的单据主内码
        /// <summary>
        /// Mirrors the edit modes. Sub_OperStatus sets it true in Add and Edit and false in Browse,
        /// and Sub_GridKey, grdMain_CellLeave and the begin-edit check all read it, so F7 lookups
        /// do nothing while browsing.
        /// </summary>
        public bool grdStatus = false; //Grid的状态  允许编辑True 不允许编辑False
        /// <summary>
        /// Rebuilt from what is on screen in Sub_SaveBill and sent to AddBill or ModifyBill.
        /// Sub_AddBill and Sub_CopyBill also read its BillType when asking ClsPub for a new bill
        /// number.
        /// </summary>
        public ClsSc_ProcessBackPlan BillNew = new ClsSc_ProcessBackPlan();
        /// <summary>
        /// The bill being shown. Its omodel.HInterID is the key that every load, navigation step,
        /// check, close, void and delete acts on. Replacing it with a new instance resets that key,
        /// and Sub_DeleteBill reads the key afterwards to tell whether navigation found a bill.
        /// </summary>
        public ClsSc_ProcessBackPlan BillOld = new ClsSc_ProcessBackPlan();
        /// <summary>
        /// Created anew by Sub_SetReport for each preview or print, and null until the first one.
        /// </summary>
        private gregn6Lib.GridppReport Report;//Grid++Report对象
        /// <summary>
        /// Ties grdMain to the grdSum totals row. It is wired up in the Load handler and handed to
        /// every Xt_BaseBillFun grid helper that adds or deletes rows or refreshes totals.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();//行汇总类
        /// <summary>
        /// One calendar dialog, reused for both plan-date columns in Sub_GridKey. Its sDate is set
        /// from the cell before each showing, so a stale date from the previous pick is not carried
        /// over.
        /// </summary>
        private FrmMonthCalendar oSelectDate = new FrmMonthCalendar(); //选择历史日期
        #endregion

        /// <summary>
        /// Passed as sBillName to the Gy_OpenTmp template chooser used by template setup, preview
        /// and print.
        /// </summary>
        public const string ModName = "3718";
        /// <summary>
        /// Shown as both the window title and the caption label in Load, and passed to the template
        /// chooser as sBillModel.
        /// </summary>
        public const string ModCaption = "返工工序";
        /// <summary>
        /// Right names are checked through ClsPub.Security_Log. Check guards both checking and
        /// unchecking, Close guards closing and restoring, Delete guards voiding and unvoiding, and
        /// Sub_DeleteBill asks for the Edit right.
        /// </summary>
        public const string ModRightName = "Sc_ProcessBackPlan";
        public const string ModRightNameEdit = "Sc_ProcessBackPlan_Edit";
        public const string ModRightNameCheck = "Sc_ProcessBackPlan_Check";
        public const string ModRightNameClose = "Sc_ProcessBackPlan_Close";
        public const string ModRightNameDelete = "Sc_ProcessBackPlan_Delete";
        public const string ModRightNameMoney = "Sc_ProcessBackPlan_Money";
        public const string ModRightNameQty = "Sc_ProcessBackPlan_Qty";

        /// <summary>
        /// The text editor the grid is showing right now. It is stored when editing starts so its
        /// KeyDown can be routed to Sub_GridKey, and it is cleared, with that handler removed, when
        /// editing ends.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;//单元格编辑

        

        /// <summary>
        /// The two TextChanged handlers are hooked after InitializeComponent, so the designer's own
        /// assignments do not fire them. From then on, emptying either box resets its Tag to "0".
        /// </summary>
        public Sc_ProcessBackPlan()
        {
            InitializeComponent();
            this.txtHMaterID.TextChanged += new System.EventHandler(this.txtHMaterID_TextChanged);
            this.txtHUnitID.TextChanged += new System.EventHandler(this.txtHUnitID_TextChanged);
        }
        /// <summary>
        /// Resets the form to a blank bill. The shared helper clears the controls inside gbUp, the
        /// audit labels are emptied except the maker, which shows the current user, and initGrid
        /// prepares grdMain again. Sub_ShowBill calls this before filling, so each shown bill
        /// starts from cleared controls.
        /// </summary>
        public void Sub_ClearBill()
        {
            //清空表头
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
        //修改当前显示单据
        private void Sub_EditBill()
        {
            // Reloads the bill from storage before judging it, so a check, close or void made
            // since it was displayed is taken into account. A refusal at any step below leaves the
            // form in Browse with a message.
            string sErrInfo = "";

            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A filled checker name marks the bill as checked, and the bill has to be unchecked
            // before it can be edited.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // HBillStatus values above 1 also block editing, whether or not a checker is recorded.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许修改", "提示");
                return;
            }

            // Switching to Edit enables the header, the grid and the save and abandon buttons. The
            // bill number box is then locked, so the number stays as stored while other fields
            // change.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }
        private void Sub_DeleteBill()
        {
            //商品:*删除单据的权限控制
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName)) { return; }
            // Deletion repeats the same stored-state checks as editing, using the delete wording,
            // then adds Fun_AllowDeleteBill and a confirmation.
            string sErrInfo = "";            
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrInfo))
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
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许删除", "提示");
                return;
            }
            // The confirmation comes last, so cancelling it leaves both the stored bill and the
            // screen unchanged.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    // After a successful delete, the fresh BillOld has ID 0. Sub_Next searches
                    // from the deleted number still in txtHBillNo, Sub_Prev is tried when nothing
                    // follows, and the form is cleared only if both leave the ID at 0. For
                    // example, deleting the last of three bills lands on the second.
                    BillOld = new ClsSc_ProcessBackPlan();                    
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev(); 
                    }
                    if (BillOld.omodel.HInterID == 0)
                    { Sub_ClearBill(); }

                    // Browse is set even after Sub_ClearBill, so an emptied form offers navigation
                    // and new-bill buttons rather than edit mode.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_OperStatus();
                }
            }
        }
        /// <summary>
        /// Stores grdMain's current column widths under this form's name. mrlk_Click hands the same
        /// name to DefaultGridView for the default widths.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            //保存列宽表
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row add and delete go through oSumGrid, the object that carries both grdMain and
            // grdSum for the shared helpers.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            //列宽设置
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        //放弃当前单据
        private void Sub_AbandonBill()
        {
            // Acts only in Add or Edit. After confirmation the unsaved work is dropped by jumping
            // to the first stored bill, not back to the bill that was being edited. With no stored
            // bills, Sub_First starts a new bill instead.
            if (BillStatus == ClsPub.Enum_BillStatus.Add ||
                BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        private void Sc_ProcessBackPlan_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel grey underline beneath each audit label on panel2, from the
            // label's left edge to its right edge at its bottom. For txtHMaker at (139,18), sized
            // 131×19, the line runs from (139,37) to (270,37). The lines are redrawn whenever the
            // form paints.
            Graphics g = this.panel2.CreateGraphics();
            Pen p = new Pen(System.Drawing.Color.Gray);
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

        private void Sc_ProcessBackPlan_Load(object sender, EventArgs e)
        {
            //行汇总
            oSumGrid.NoCol = HSnoCol;
            // Binds the totals helper to both grids, with HSnoCol as its row-number column. No
            // bill is loaded here, because timer1 does that on its first tick.
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        private void Sub_First()
        {
            // Starts from a fresh BillOld and loads the first stored bill. When none exists, the
            // form goes straight into Add with a new number.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_ProcessBackPlan();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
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
            // Moves relative to the bill number currently in txtHBillNo and keeps BillOld. If
            // there is no earlier bill, nothing is reloaded and the buttons are not refreshed,
            // although BillStatus is still set to Browse.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Next()
        {
            // Works like Sub_Prev in the other direction. Sub_DeleteBill reads BillOld's ID
            // afterwards to learn whether a later bill was found.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Last()
        {
            // Works like Sub_First toward the end, but with no fallback: if no bill exists,
            // BillOld stays fresh and the screen is not redrawn.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_ProcessBackPlan();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_CheckBill()
        {
            // Check, uncheck, close, restore, void and unvoid share one shape. A failed rights
            // check returns silently, and a shared Fun_Allow rule explains any refusal. The
            // operation then runs on BillOld's ID, and on success BillChange is set and
            // Sub_ShowBill reloads, so the audit labels and buttons show the stored result. A
            // failure reports ClsPub.sExeReturnInfo and leaves the screen as it was.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) { return; }
            string sErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许审核", "提示");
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
        private void Sub_AbandonCheck()
        {
            // Unchecking is guarded by the same right as checking.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) { return; }
            string sErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许反审核", "提示");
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
        private void Sub_CloseBill()
        {
            // Sub_OperStatus offers closing only for a checked, unclosed bill, and
            // Fun_AllowCloseBill checks the stored state again here.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) { return; }
            string sErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许关闭", "提示");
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
        private void Sub_Cancel()
        {
            // Reopens a closed bill (the 恢复 button) under the same right that guards closing.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) { return; }
            string sErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许恢复", "提示");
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
        private void Sub_Cancelltion()
        {
            // Voids the bill (作废) under the delete right. Once HDeleteMan is filled,
            // Sub_OperStatus disables editing and every audit action except unvoid.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) { return; }
            string sErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许作废", "提示");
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
        private void Sub_AbandonCancelltion()
        {
            // Returns a voided bill to normal (正常), also under the delete right.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) { return; }
            string sErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许恢复正常", "提示");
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
        #region//单据主菜单
        //新增
        private void xz_Click(object sender, EventArgs e)
        {
            // Each toolbar handler only forwards to its Sub_ method. Sub_OperStatus enables and
            // disables these buttons, and that is what keeps each action out of the wrong state.
            Sub_AddBill();
        }
        //修改
        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }
        //删除
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        //保存
        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }
        //放弃
        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }
        //审核
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        //反审
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        //关闭
        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }
        //恢复
        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }
        //作废
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }
        //正常
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
        //首张
        private void sz_Click(object sender, EventArgs e)
        {
            // The navigation buttons are disabled in Add and Edit, so moving to another bill
            // always starts from Browse.
            Sub_First();
        }
        //上张
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }
        //下张
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }
        //末张
        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }
        //退出
        private void tc_Click(object sender, EventArgs e)
        {
            // Closing raises Sc_ProcessBackPlan_FormClosing, which saves the grid's column widths.
            this.Close();
        }
        #endregion

        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enables or disables the whole gbUp header group at once and switches grdMain between
            // ClsPub's edit and view background colours. Whether grid cells can be edited depends
            // on grdStatus, not on this method.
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
        private void Sub_CopyBill()
        {
            // Copying keeps the header and lines on screen and only gives them a fresh number and
            // blank audit fields. Saving in Add then stores them as a new bill.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // A new number is drawn the same way as in Sub_AddBill, and the box is unlocked so it
            // can be changed. BillOld still points at the source bill, so its ID is what
            // Sub_AllowSave passes to IsExistBillNo.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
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
        }
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled before anything that can open a dialog. A message box pumps
            // messages, which would otherwise let the timer tick again in the middle of loading.
            this.timer1.Enabled = false;
            Sub_ControlLocation();

            //进入单据处理状态
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                // Browse, set by a caller before the form is shown, displays the bill whose ID is
                // in BillOld. Any other status, including the initial None, starts a new bill.
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        private void Sc_ProcessBackPlan_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            //保存列宽表
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //显示单据
        public void Sub_ShowBill()
        {
            // Reloads BillOld from storage by its ID, then rebuilds the screen in a fixed order:
            // Sub_ClearBill, then the header, then one grid row per detail line, then totals and
            // button states. Lookup views turn stored IDs into names, and when a lookup finds
            // nothing, that name cell or box is left as cleared.
            ClsGy_Material_View oMaterial_View = new ClsGy_Material_View();
            ClsGy_Unit_View oUnit_View = new ClsGy_Unit_View();
            ClsGy_RoutingGroup_View oRoutingGroup_View = new ClsGy_RoutingGroup_View();
            ClsGy_WorkCenter_View oWorkCenter_View = new ClsGy_WorkCenter_View();
            ClsGy_Department_View oDepartment_View = new ClsGy_Department_View();
            ClsGy_Source_View oSource_View = new ClsGy_Source_View();
            ClsGy_Employee_View oEmployee_View = new ClsGy_Employee_View();

            // A failed load shows the returned text and leaves the previous screen untouched.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            // The stored date goes straight into the picker. DateTimePicker throws if a value lies
            // outside its MinDate–MaxDate range.
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            if (oMaterial_View.GetInfoByID(BillOld.omodel.HMaterID))
            {
                // Text is assigned before Tag. Setting Text fires txtHMaterID_TextChanged, which
                // writes "0" into Tag when the name is blank, so the ID assigned right after it is
                // the one that stays.
                txtHMaterID.Text = oMaterial_View.omodel.HName;
                txtHMaterID.Tag = oMaterial_View.omodel.HItemID.ToString();
            }
            // Product and unit codes come from the stored header, not from the lookups, so they
            // still show when a lookup finds nothing.
            txtHMaterNumber.Text = BillOld.omodel.HMaterNumber;
            if (oUnit_View.GetInfoByID(BillOld.omodel.HUnitID))
            {
                txtHUnitID.Text = oUnit_View.omodel.HName;
                txtHUnitID.Tag = oUnit_View.omodel.HItemID.ToString();
            }
            txtHUnitNumber.Text = BillOld.omodel.HUnitNumber;
            // The quantity is shown with plain ToString, and Sub_SaveBill reads it back through
            // ClsPub.isDoule.
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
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
            //明细表
            int i = 0;
            // Existing rows are reused up to RowCount - 1, and a row is added only once i reaches
            // that bound. When there is at least one line, the grid therefore ends with at least
            // one row past the last line. For example, starting from one empty row, three lines
            // fill rows 0 to 2 and leave row 3 blank.
            foreach (ClsSc_ProcessBackPlanSub SubModels in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                // Each filled row gets "*" in the hidden HTagCol, as FillSelectData and
                // Sub_WriteInForm also do.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HEntryIDCol].Value = SubModels.HEntryID;
                grdMain.Rows[i].Cells[HBillNoCol].Value = SubModels.HBillNo;
                grdMain.Rows[i].Cells[HMaterIDCol].Value = SubModels.HMaterID;
                if (oMaterial_View.GetInfoByID(SubModels.HMaterID))
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = oMaterial_View.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = oMaterial_View.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModCol].Value = oMaterial_View.omodel.HModel;
                    // Unit ID and name come from the material's own unit, not from anything stored
                    // on the line.
                    if (oUnit_View.GetInfoByID(oMaterial_View.omodel.HUnitID))
                    {
                        grdMain.Rows[i].Cells[HUintIDCol].Value = oUnit_View.omodel.HItemID;
                        grdMain.Rows[i].Cells[HUintCol].Value = oUnit_View.omodel.HName;
                    }
                }
                // Process number, ID and code are restored as stored, without a lookup.
                grdMain.Rows[i].Cells[HProcNoCol].Value = SubModels.HProcNo;
                grdMain.Rows[i].Cells[HProcIDCol].Value = SubModels.HProcID;
                grdMain.Rows[i].Cells[HProcNumberCol].Value = SubModels.HProcNumber;
                grdMain.Rows[i].Cells[HWorkRemarkCol].Value = SubModels.HWorkRemark;
                grdMain.Rows[i].Cells[HCenterIDCol].Value = SubModels.HCenterID;
                // The work-center code and name are both looked up from the stored ID. For
                // department, group and worker, the code comes from the stored line and only the
                // name is looked up.
                if (oWorkCenter_View.GetInfoByID(SubModels.HCenterID))
                {
                    grdMain.Rows[i].Cells[HCenterNumberCol].Value = oWorkCenter_View.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCenterNameCol].Value = oWorkCenter_View.omodel.HName;
                }
                grdMain.Rows[i].Cells[HDeptIDCol].Value = SubModels.HDeptID;
                grdMain.Rows[i].Cells[HDeptNumberCol].Value = SubModels.HDeptNumber;
                if (oDepartment_View.GetInfoByID(SubModels.HDeptID))
                {
                    grdMain.Rows[i].Cells[HDeptNameCol].Value = oDepartment_View.omodel.HName;
                }
                grdMain.Rows[i].Cells[HGroupIDCol].Value = SubModels.HGroupID;
                grdMain.Rows[i].Cells[HGroupNumberCol].Value = SubModels.HGroupNumber;
                if (oRoutingGroup_View.GetInfoByID(SubModels.HGroupID))
                {
                    grdMain.Rows[i].Cells[HGroupNameCol].Value = oRoutingGroup_View.omodel.HName;
                }
                grdMain.Rows[i].Cells[HWorkerIDCol].Value = SubModels.HWorkerID;
                grdMain.Rows[i].Cells[HWorkerNumberCol].Value = SubModels.HWorkerNumber;
                if (oEmployee_View.GetInfoByID(SubModels.HWorkerID))
                {
                    grdMain.Rows[i].Cells[HWorkerNameCol].Value = oEmployee_View.omodel.HName;
                }
                grdMain.Rows[i].Cells[HSourceIDCol].Value = SubModels.HSourceID;
                // Resource code and name are both looked up from the ID, as for the work center.
                if (oSource_View.GetInfoByID(SubModels.HSourceID))
                {
                    grdMain.Rows[i].Cells[HSourceNumberCol].Value = oSource_View.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSourceNameCol].Value = oSource_View.omodel.HName;
                }
                grdMain.Rows[i].Cells[HQtyCol].Value = SubModels.HQty;
                grdMain.Rows[i].Cells[HTimeUnitCol].Value = SubModels.HTimeUnit;
                grdMain.Rows[i].Cells[HPlanWorkTimesCol].Value = SubModels.HPlanWorkTimes;
                // Plan dates are written as short-date strings, and Sub_SaveBill parses them back
                // with ClsPub.isDate.
                grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = SubModels.HPlanBeginDate.ToShortDateString();
                grdMain.Rows[i].Cells[HPlanEndDateCol].Value = SubModels.HPlanEndDate.ToShortDateString();
                grdMain.Rows[i].Cells[HICMOInterIDCol].Value = SubModels.HICMOInterID;
                grdMain.Rows[i].Cells[HICMOBillNoCol].Value = SubModels.HICMOBillNo;
                grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = SubModels.HSeOrderInterID;
                grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = SubModels.HSeOrderEntryID;
                grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = SubModels.HSeOrderBillNo;
                grdMain.Rows[i].Cells[HRemarkCol].Value = SubModels.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = SubModels.HSourceInterID;
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = SubModels.HSourceEntryID;
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = SubModels.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = SubModels.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = SubModels.HRelationQty;
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = SubModels.HRelationMoney;
                grdMain.Rows[i].Cells[HCloseManCol].Value = SubModels.HCloseMan;
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = SubModels.HEntryCloseDate;
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = SubModels.HCloseType;
                i++;
            }
            // Totals and button states are refreshed only after every row is written.
            // Sub_OperStatus reads the audit labels that were filled above.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /**********************************
         * 其他子程序
         **********************************/
        private void Sub_AddBill()
        {
            //添加状态
            BillNew = new ClsSc_ProcessBackPlan();
            // Both bill objects are replaced, so nothing from the previously shown bill, including
            // its ID, carries into the new one. Calling Sub_OperStatus before Sub_ClearBill is
            // harmless here, because the Add branch does not read the audit labels.
            BillOld = new ClsSc_ProcessBackPlan();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();

            // The number comes from ClsPub.CreateBillCode for this bill type. The box stays
            // editable, and Sub_AllowSave refuses a number that already exists.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        //单据状态
        public void Sub_OperStatus()
        {
            // Sets every toolbar button, the header group and grdStatus from BillStatus. In Browse
            // it also reads the checker, closer and voider labels, so it has to run after those
            // labels hold the bill's values. None, the initial status, falls through to default
            // and changes nothing.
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

                    // Browse decides by the audit labels. An unchecked bill allows check, edit and
                    // delete. A checked but open bill allows uncheck and close and shows the
                    // Checked stamp. A checked and closed bill allows only restore and shows the
                    // Closed stamp.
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
                    else
                    {
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            gb.Enabled = true;
                            hf.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // Stamp images are read from the Pic folder under ClsPub.AppPath each
                            // time this state is applied.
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
                    }
                    // A voider overrides everything above. With HDeleteMan filled, only new,
                    // navigation, copy, preview, exit and unvoid stay usable, and the Deleted
                    // stamp replaces any other stamp.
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

                    // The header is locked and grdStatus is cleared, so grid F7 lookups and cell
                    // edits are blocked while browsing.
                    Sub_LrtextStatus(false);

                    grdStatus = false;//grid只读

                    break;
                // Add and Edit enable the same set: row add and delete, save and abandon.
                // Navigation, audit actions, copy and preview are off, so a bill must be saved or
                // abandoned before moving on; exit stays available.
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

                    // Sub_LrtextStatus(true) unlocks the header, and grdStatus true lets F7
                    // lookups and the begin-edit check run.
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
                default:
                    break;
            }
        }

        //判断是否允许保存
        private bool Sub_AllowSave()
        {
            // Saving is refused when the product Tag is 0. That happens after the product lookup
            // is cancelled or the name box is emptied, because of txtHMaterID_TextChanged.
            if (ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }
            
            // The trimmed number is checked together with the current BillStatus and BillOld's ID,
            // and a match stops the save.
            if ((BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID)))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            bool Tag = true;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)//指定的行不是空行
                {
                    Tag = true;
                    break;
                }
            }

            return true;
        }

        //保存单据
        private bool Sub_SaveBill()
        {
            // BillNew is built from scratch on every save. The checks run in order: Sub_AllowSave,
            // then year and period for dtpHDate, then each line's quantity while lines are
            // collected. Any failure returns false before AddBill or ModifyBill is reached, so
            // nothing is stored.
            ClsSc_ProcessBackPlanSub SubModel = new ClsSc_ProcessBackPlanSub();
            BillNew = new ClsSc_ProcessBackPlan();

            lblCaption.Focus();
            if (!Sub_AllowSave()) return false;
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            { BillNew.omodel.HInterID = BillOld.omodel.HInterID; }

            //////////获取年期//////////
            string sErrInfo = "";
            int iYear = 0, iPeriod = 0;
            // Year and period come from the bill date through the shared helper, and a date it
            // rejects stops the save with the helper's message.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo, "提示");
                return false;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            //单据号   
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            //日期
            BillNew.omodel.HDate = dtpHDate.Value;
            // Header values are read straight from the controls. The ID fields come from the Tags
            // that the lookup buttons, Sub_ShowBill and Sub_WriteInForm fill.
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);//选单号
            //产品编码
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            //产品代码
            BillNew.omodel.HMaterNumber = ClsPub.isStrNull(txtHMaterNumber.Text);
            //计量单位
            BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag);
            //单位代码
            BillNew.omodel.HUnitNumber = ClsPub.isStrNull(txtHUnitNumber.Text);
            //计划数量
            BillNew.omodel.HPlanQty = ClsPub.isDoule(txtHPlanQty.Text);
            //计划开工日期
            BillNew.omodel.HPlanBeginDate = dtpHPlanBeginDate.Value;
            //计划完工日期
            BillNew.omodel.HPlanEndDate = dtpHPlanEndDate.Value;
            //摘要
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            //内部单据号
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);

            // Only rows with a nonzero material ID become lines, so blank rows anywhere in the
            // grid are skipped, including rows whose material lookup was cancelled.
            BillNew.DetailColl = new List<ClsSc_ProcessBackPlanSub>();
            ///
            /// 明细表
            /// 
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    // HEntryID is the grid position plus one, not a running count. Lines in grid
                    // rows 0 and 2 are stored as entries 1 and 3.
                    ClsSc_ProcessBackPlanSub SubModels = new ClsSc_ProcessBackPlanSub();

                    //子内码
                    SubModels.HEntryID = (i + 1);
                    //备注
                    SubModels.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    //源单主内码
                    SubModels.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    //源单子内码
                    SubModels.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    //源单类型
                    SubModels.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    //源单单号
                    SubModels.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    //关联数量
                    SubModels.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    //关联金额
                    SubModels.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    //行关闭人
                    SubModels.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    //关闭时间
                    SubModels.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    //手工关闭
                    SubModels.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    //工序计划单号
                    SubModels.HBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBillNoCol].Value);
                    //物料ID
                    SubModels.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    //工序号
                    SubModels.HProcNo = ClsPub.isLong(grdMain.Rows[i].Cells[HProcNoCol].Value);
                    //工序内码
                    SubModels.HProcID = ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value);
                    //工序
                    SubModels.HProcNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HProcNumberCol].Value);
                    //加工说明
                    SubModels.HWorkRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HWorkRemarkCol].Value);
                    //工作中心ID
                    SubModels.HCenterID = ClsPub.isLong(grdMain.Rows[i].Cells[HCenterIDCol].Value);
                    //部门ID
                    SubModels.HDeptID = ClsPub.isLong(grdMain.Rows[i].Cells[HDeptIDCol].Value);
                    //部门代码
                    SubModels.HDeptNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HDeptNumberCol].Value);
                    //班组ID
                    SubModels.HGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HGroupIDCol].Value);
                    //班组代码
                    SubModels.HGroupNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HGroupNumberCol].Value);
                    //操作工ID
                    SubModels.HWorkerID = ClsPub.isLong(grdMain.Rows[i].Cells[HWorkerIDCol].Value);
                    //操作工代码
                    SubModels.HWorkerNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HWorkerNumberCol].Value);
                    //生产资源ID
                    SubModels.HSourceID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceIDCol].Value);
                    //计划数量
                    SubModels.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // A line with a quantity of 0 or below stops the whole save and names the grid
                    // row, counted from 1. Lines collected before it are dropped along with
                    // BillNew.
                    if (SubModels.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，计划数量不能为0或者小于0");
                        return false;
                    }
                    //工序计划加工时间
                    SubModels.HPlanWorkTimes = ClsPub.isDoule(grdMain.Rows[i].Cells[HPlanWorkTimesCol].Value);
                    //时间单位
                    SubModels.HTimeUnit = ClsPub.isStrNull(grdMain.Rows[i].Cells[HTimeUnitCol].Value);
                    //任务单ID
                    SubModels.HICMOInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HICMOInterIDCol].Value);
                    //任务单号
                    SubModels.HICMOBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HICMOBillNoCol].Value);
                    //工序计划开工日期
                    SubModels.HPlanBeginDate = ClsPub.isDate(grdMain.Rows[i].Cells[HPlanBeginDateCol].Value);
                    //工序计划完工日期
                    SubModels.HPlanEndDate = ClsPub.isDate(grdMain.Rows[i].Cells[HPlanEndDateCol].Value);
                    //销售订单主内码
                    SubModels.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    //销售订单子内码
                    SubModels.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    //销售订单号
                    SubModels.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);

                    BillNew.DetailColl.Add(SubModels);
                }
            }


            //保存数据

            bool bTag;
            // New bills are added. Edit updates the record whose ID was copied
            // above.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                //单据初始状态

                bTag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bTag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }

            // On success in Add, the new ID is copied into BillOld and the bill is reloaded from
            // storage. In Edit the screen keeps what was typed, and only the status and buttons
            // change.
            if (bTag)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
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
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure the form stays in Add or Edit with the entered data, so the user can
                // correct it and save again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }

        }

        //初始化表格
        private void initGrid()
        {
            // ColumnCount 49 covers indexes 0 through HUintIDCol (48). A column constant beyond 48
            // needs this count raised, or its Columns[] access throws.
            this.grdMain.ColumnCount = 49;
            // The shared helper receives the same form name that SaveGrid and DefaultGridView use
            // for column widths.
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            //工序计划单号
            this.grdMain.Columns[HBillNoCol].HeaderText = "工序计划单号";
            //物料ID
            this.grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            //物料代码
            this.grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            //物料名称
            this.grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            //物料规格
            this.grdMain.Columns[HMaterModCol].HeaderText = "物料规格";
            //物料单位
            this.grdMain.Columns[HUintCol].HeaderText = "物料单位";
            //工序号
            this.grdMain.Columns[HProcNoCol].HeaderText = "工序号";
            //工序内码
            this.grdMain.Columns[HProcIDCol].HeaderText = "工序内码";

            //工序
            this.grdMain.Columns[HProcNumberCol].HeaderText = "工序";
            //加工说明
            this.grdMain.Columns[HWorkRemarkCol].HeaderText = "加工说明";
            //工作中心ID
            this.grdMain.Columns[HCenterIDCol].HeaderText = "工作中心ID";
            //工作中心代码
            this.grdMain.Columns[HCenterNumberCol].HeaderText = "工作中心代码";
            //工作中心名称
            this.grdMain.Columns[HCenterNameCol].HeaderText = "工作中心名称";

            //部门ID
            this.grdMain.Columns[HDeptIDCol].HeaderText = "部门ID";
            //部门代码
            this.grdMain.Columns[HDeptNumberCol].HeaderText = "部门代码";
            //部门名称
            this.grdMain.Columns[HDeptNameCol].HeaderText = "部门名称";

            //班组ID
            this.grdMain.Columns[HGroupIDCol].HeaderText = "班组ID";
            //班组代码
            this.grdMain.Columns[HGroupNumberCol].HeaderText = "班组代码";
            //班组名称
            this.grdMain.Columns[HGroupNameCol].HeaderText = "班组名称";

            //操作工ID
            this.grdMain.Columns[HWorkerIDCol].HeaderText = "操作工ID";
            //操作工代码
            this.grdMain.Columns[HWorkerNumberCol].HeaderText = "操作工代码";
            //操作工名称
            this.grdMain.Columns[HWorkerNameCol].HeaderText = "操作工名称";
            //生产资源ID
            this.grdMain.Columns[HSourceIDCol].HeaderText = "生产资源ID";
            //生产资源代码
            this.grdMain.Columns[HSourceNumberCol].HeaderText = "生产资源代码";
            //生产资源名称
            this.grdMain.Columns[HSourceNameCol].HeaderText = "生产资源名称";

            //计划数量
            this.grdMain.Columns[HQtyCol].HeaderText = "计划数量";
            //时间单位
            this.grdMain.Columns[HTimeUnitCol].HeaderText = "时间单位";
            //工序计划加工时间
            this.grdMain.Columns[HPlanWorkTimesCol].HeaderText = "工序计划加工时间";
            //工序计划开工日期
            this.grdMain.Columns[HPlanBeginDateCol].HeaderText = "工序计划开工日期";
            //计划完工日期
            this.grdMain.Columns[HPlanEndDateCol].HeaderText = "计划完工日期";
            //任务单ID
            this.grdMain.Columns[HICMOInterIDCol].HeaderText = "任务单ID";
            //任务单号
            this.grdMain.Columns[HICMOBillNoCol].HeaderText = "任务单号";


            //销售订单主内码
            this.grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主内码";
            //销售订单子内码
            this.grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
            //销售订单号
            this.grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";

            //序号
            this.grdMain.Columns[HSnoCol].HeaderText = "序号";



            //备注
            this.grdMain.Columns[HRemarkCol].HeaderText = "备注";

            //源单主内码
            this.grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            //源单单号
            this.grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            //源单子内码
            this.grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            //源单类型
            this.grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            //关联数量
            this.grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            //关联金额
            this.grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            //行关闭人
            this.grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            //关闭时间
            this.grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            //手工关闭
            this.grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";

            // ID columns and the unit columns are hidden. Users see codes and names, while saving
            // and the lookups work through the hidden IDs.
            this.grdMain.Columns[HTagCol].Visible = false;
            //单据体Entry表ID
            this.grdMain.Columns[HEntryIDCol].Visible = false;
            //物料ID
            this.grdMain.Columns[HMaterIDCol].Visible = false;
            //计量单位ID
            this.grdMain.Columns[HUintIDCol].Visible = false;
            //计量单位
            this.grdMain.Columns[HUintCol].Visible = false;
            //工序内码
            this.grdMain.Columns[HProcIDCol].Visible = false;
            //工作中心ID
            this.grdMain.Columns[HCenterIDCol].Visible = false;
            //部门ID
            this.grdMain.Columns[HDeptIDCol].Visible = false;
            //班组ID
            this.grdMain.Columns[HGroupIDCol].Visible = false;
            //操作工ID
            this.grdMain.Columns[HWorkerIDCol].Visible = false;
            //生产资源ID
            this.grdMain.Columns[HSourceIDCol].Visible = false;
            //任务单ID
            this.grdMain.Columns[HICMOInterIDCol].Visible = false;

            // Column indexes go to initGridLast as one comma-separated string. With the constants
            // above, it reads "5,11,12,14,17,20,23,26,28,29,30,31,32,29,34".
            string sColTotal = HMaterNumberCol.ToString() + "," + HProcNumberCol.ToString() + "," + HWorkRemarkCol.ToString() + "," + HCenterNumberCol.ToString()
                + "," + HDeptNumberCol.ToString() + "," + HGroupNumberCol.ToString() + "," + HWorkerNumberCol.ToString() + "," + HSourceNumberCol.ToString()
                + "," + HQtyCol.ToString() + "," + HTimeUnitCol.ToString() + "," + HPlanWorkTimesCol.ToString() + "," + HPlanBeginDateCol.ToString()
                + "," + HPlanEndDateCol.ToString() + "," + HTimeUnitCol.ToString() + "," + HICMOBillNoCol.ToString();

            //行号
            string sNoCol = HTagCol.ToString();

            // HTagCol is passed as the row-number column here, while the Load handler gives
            // oSumGrid HSnoCol as its NoCol.
            Xt_BaseBillFun.initGridLast(sColTotal, sNoCol, oSumGrid);
        }

        /**//// <summary>
        /// 行汇总
        /// </summary>
        /// <param name="sRow">行号</param>
        /// <param name="sTag">0 不足的地方写0，1 不足的地方不写0</param>
        private void RowCount(int sRow, int sTag)
        {
        }
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            // This public hook takes a Pub_Class.Cell. It turns oSumGrid.EditStatus back off,
            // which Sub_GridKey turns on, and accepts the cell.
            int i = oCell.Row;
            int j = oCell.Col;
            oSumGrid.EditStatus = false;
            return true;
        }
        /**//// <summary>
        /// 检查行任务是否完成
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            int i = 0;
            return true;

        }

        /// <summary>
        /// 系统弹出窗口
        /// </summary>
        /// <param name="sKeyCode">118:F7</param>
        /// <param name="sRow">触发的行</param>
        /// <param name="sCol">触发的列</param>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Nothing happens while grdStatus is false, which is the Browse state. Otherwise
            // oSumGrid.EditStatus is raised for any key, and F7 opens the lookup that belongs to
            // the current column; other columns ignore F7.
            ClsGy_Material_View oItemMaterial_View = new ClsGy_Material_View();
            ClsGy_RoutingGroup_View oRoutingGroup_View = new ClsGy_RoutingGroup_View();
            ClsGy_Process_View oProcess_View = new ClsGy_Process_View();
            ClsGy_WorkCenter_View oWorkCenter_View = new ClsGy_WorkCenter_View();
            ClsGy_Department_View oDepartment_View = new ClsGy_Department_View();
            ClsGy_Source_View oSource_View = new ClsGy_Source_View();
            ClsGy_Employee_View oEmployee_View = new ClsGy_Employee_View();
            //Grid变色至可编辑
            if (!grdStatus) { return; }
            //允许进入Grid的事件
            oSumGrid.EditStatus = true;
            //F7事件
            switch (sKeyCode)
            {
                // Every key pressed in a cell editor arrives here, and only F7 and F6 are handled.
                case (int)Keys.F7:

                    switch (sCol)
                    {
                        // Each lookup follows one pattern. A pick writes the hidden ID along with
                        // the code and name cells. A cancel resets the ID to 0 and blanks the text
                        // cells, and in the material column that makes Sub_SaveBill skip the row.
                        case HMaterNumberCol://物料代码
                            oItemMaterial_View.WherePart = "";//where条件
                            if (oItemMaterial_View.RefreshView())
                            {
                                //物料ID
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = oItemMaterial_View.oModel.HItemID.ToString();
                                //物料代码
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = oItemMaterial_View.oModel.HNumber;
                                //物料名称
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = oItemMaterial_View.oModel.HName;
                                //物料规格
                                grdMain.Rows[sRow].Cells[HMaterModCol].Value = oItemMaterial_View.oModel.HModel;
                                //编辑框
                                oEdit.Text = oItemMaterial_View.oModel.HName;
                            }
                            else
                            {
                                //物料ID
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                //物料代码
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                //物料名称
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                //物料规格
                                grdMain.Rows[sRow].Cells[HMaterModCol].Value = "";
                            }
                            break;

                        // For group, work center, department, worker and resource, the picked code
                        // also goes into the open editor. The grid commits the editor's text to
                        // the cell when editing ends, so the editor and the cell agree.
                        case HGroupNumberCol://班组代码
                            oRoutingGroup_View.WherePart = "";//where条件
                            if (oRoutingGroup_View.RefreshView())
                            {
                                //班组ID
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = oRoutingGroup_View.omodel.HItemID.ToString();
                                //班组代码
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = oRoutingGroup_View.omodel.HNumber;
                                //班组名称
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = oRoutingGroup_View.omodel.HName;
                                //编辑框
                                oEdit.Text = oRoutingGroup_View.omodel.HNumber;
                            }
                            else
                            {
                                //班组ID
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = 0;
                                //班组代码
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = "";
                                //班组名称
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                            }
                            break;

                        case HCenterNumberCol://工作中心代码
                            oWorkCenter_View.WherePart = "";//where条件
                            if (oWorkCenter_View.RefreshView())
                            {
                                //工作中心ID
                                grdMain.Rows[sRow].Cells[HCenterIDCol].Value = oWorkCenter_View.oModel.HItemID.ToString();
                                //工作中心代码
                                grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = oWorkCenter_View.oModel.HNumber;
                                //工作中心名称
                                grdMain.Rows[sRow].Cells[HCenterNameCol].Value = oWorkCenter_View.oModel.HName;
                                //编辑框
                                oEdit.Text = oWorkCenter_View.oModel.HNumber;
                            }
                            else
                            {
                                //工作中心ID
                                grdMain.Rows[sRow].Cells[HCenterIDCol].Value = 0;
                                //工作中心代码
                                grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = "";
                                //工作中心名称
                                grdMain.Rows[sRow].Cells[HCenterNameCol].Value = "";
                            }
                            break;

                        // Department here is the same field that Sub_WriteInForm fills from the
                        // source view's 加工车间 columns.
                        case HDeptNumberCol://加工车间代码
                            oDepartment_View.WherePart = "";//where条件
                            if (oDepartment_View.RefreshView())
                            {
                                //加工车间ID
                                grdMain.Rows[sRow].Cells[HDeptIDCol].Value = oDepartment_View.oModel.HItemID.ToString();
                                //加工车间代码
                                grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = oDepartment_View.oModel.HNumber;
                                //加工车间名称
                                grdMain.Rows[sRow].Cells[HDeptNameCol].Value = oDepartment_View.oModel.HName;
                                //编辑框
                                oEdit.Text = oDepartment_View.oModel.HNumber;
                            }
                            else
                            {
                                //加工车间ID
                                grdMain.Rows[sRow].Cells[HDeptIDCol].Value = 0;
                                //加工车间代码
                                grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = "";
                                //加工车间名称
                                grdMain.Rows[sRow].Cells[HDeptNameCol].Value = "";
                            }
                            break;

                        case HWorkerNumberCol://操作工代码
                            oEmployee_View.WherePart = "";//where条件
                            if (oEmployee_View.RefreshView())
                            {
                                //操作工ID
                                grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = oEmployee_View.oModel.HItemID.ToString();
                                //操作工代码
                                grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = oEmployee_View.oModel.HNumber;
                                //操作工名称
                                grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = oEmployee_View.oModel.HName;
                                //编辑框
                                oEdit.Text = oEmployee_View.oModel.HNumber;
                            }
                            else
                            {
                                //操作工ID
                                grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = 0;
                                //操作工代码
                                grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = "";
                                //操作工名称
                                grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = "";
                            }
                            break;

                        case HSourceNumberCol://生产资源代码
                            oSource_View.WherePart = "";//where条件
                            if (oSource_View.RefreshView())
                            {
                                //生产资源ID
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = oSource_View.oModel.HItemID.ToString();
                                //生产资源代码
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = oSource_View.oModel.HNumber;
                                //生产资源名称
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = oSource_View.oModel.HName;
                                //编辑框
                                oEdit.Text = oSource_View.oModel.HNumber;
                            }
                            else
                            {
                                //生产资源ID
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = 0;
                                //生产资源代码
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                                //生产资源名称
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";
                            }
                            break;


                        case HProcNumberCol://工序
                            oProcess_View.WherePart = "";//where条件
                            // The process lookup puts the name in HProcNumberCol and the code in
                            // HProcNoCol.
                            if (oProcess_View.RefreshView())
                            {
                                //工序ID
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = oProcess_View.oModel.HItemID.ToString();
                                //工序
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = oProcess_View.oModel.HName;
                                //工序代码
                                grdMain.Rows[sRow].Cells[HProcNoCol].Value = oProcess_View.oModel.HNumber;
                                //编辑框
                                oEdit.Text = oProcess_View.oModel.HName;
                            }
                            else
                            {
                                //工序ID
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = 0;
                                //工序
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = "";
                                //工序代码
                                grdMain.Rows[sRow].Cells[HProcNoCol].Value = "";
                            }
                            break;
                        // The shared calendar opens on the cell's current date. Only a confirmed
                        // pick (isSelected) writes the short date to both the cell and the editor,
                        // so cancelling keeps the old value.
                        case HPlanBeginDateCol://计划开工日期
                            oSelectDate.sDate = ClsPub.isDate(grdMain.Rows[sRow].Cells[HPlanBeginDateCol].Value);
                            oSelectDate.ShowDialog();
                            if (oSelectDate.isSelected)
                            {
                                grdMain.Rows[sRow].Cells[HPlanBeginDateCol].Value = oSelectDate.MC1.SelectionStart.ToShortDateString();
                                oEdit.Text = oSelectDate.MC1.SelectionStart.ToShortDateString();
                            }
                            break;                        
                        // Same as the begin date, for the end-date column.
                        case HPlanEndDateCol://计划完工日期
                            oSelectDate.sDate = ClsPub.isDate(grdMain.Rows[sRow].Cells[HPlanEndDateCol].Value);
                            oSelectDate.ShowDialog();
                            if (oSelectDate.isSelected)
                            {
                                grdMain.Rows[sRow].Cells[HPlanEndDateCol].Value = oSelectDate.MC1.SelectionStart.ToShortDateString();
                                oEdit.Text = oSelectDate.MC1.SelectionStart.ToShortDateString();
                            }
                            break;
                        default:
                            break;
                    }

                    break;
                case (int)Keys.F6://F6
                    int sF6Col;
                    sF6Col = sCol;

                    break;

            }


        }
        //判断指定的行是否是空行

        private bool IsNullRow(int Row)
        {
            return true;
        }


        #region 事件
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
             
            // A true result from AllowEdit cancels the edit, so a cell opens only when the helper
            // returns false for the current grdStatus, sum helper and column. The column is read
            // from CurrentCell rather than from e.
            int cellindex = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, cellindex))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling, column-width changes and row-header-width changes all rerun SetSumGrid
            // against grdMain's new layout. Scrolling also refreshes the current-row display.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();    
        }
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The KeyDown handler is unhooked from the editor here. The grid reuses one editing
            // control across cells, so without this each new edit would add another handler and a
            // single key press would reach Sub_GridKey several times.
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
            // Acts only while editing is allowed, and refreshes totals when the current cell is
            // left.
            if (!grdStatus) { return; }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #region//当编辑单元格时
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors are hooked, so other cell types get no F7 handling. The
            // control is kept in EditingControl so CellEndEdit can unhook the same instance.
            if (this.grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    //定义快捷键按下触发的系统事件
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        //定义快捷键按下触发的系统事件
        private void EditingControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Row and column come from the grid's current cell, which is the cell being edited.
            Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        #endregion

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        #endregion

        private void yl_Click(object sender, EventArgs e)
        {
            //进入预览
            Gy_OpenTmp oFrm = new Gy_OpenTmp();
            // Preview and print follow one path: the template chooser for ModName, then
            // Sub_SetReport with the chosen template, then a preview here or a print in dy_Click.
            // Cancelling the chooser does nothing further.
            oFrm.sBillName = ModName;
            oFrm.sBillModel = ModCaption;
            oFrm.ShowDialog();
            if (oFrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oFrm.sOpenTmp);
                //初始化Grid++Report
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
            // Report header fields come from the screen, not from BillOld, so unsaved changes show
            // in the output. The date is written with DateTime.ToString, so the time part is
            // included.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built on every call, so handlers never pile up on an earlier
            // one. The template is read from PrintTmp under ClsPub.AppPath as <name>.grf.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        { }

        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template chooser for this module without printing, and its result is not
            // used here.
            Gy_OpenTmp oFrm = new Gy_OpenTmp();
            oFrm.sBillName = ModName;
            oFrm.sBillModel = ModCaption;
            oFrm.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            // Same path as the preview, except the report is sent to the printer.
            Gy_OpenTmp oFrm = new Gy_OpenTmp();
            oFrm.sBillName = ModName;
            oFrm.sBillModel = ModCaption;
            oFrm.ShowDialog();
            if (oFrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oFrm.sOpenTmp);
                //初始化Grid++Report
                Report.Print(true);
            }
        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Only the 工序计划单 source type does anything; with 手工录入 selected the button has no
            // effect. The filter keeps rows whose relation quantity is nonzero and whose checker
            // is filled in.
            if (cmbSourceBillType.Text.Trim() == "工序计划单")
            {
                string sWhere = " and 关联数量<>0 and 审核人<>''";

                Cls_S_Sc_ProcessPlan oCls = new Cls_S_Sc_ProcessPlan();


                // Only a true result from Refresh passes oBillSelectColl on to fill the grid.
                if (oCls.Refresh(sWhere))
                {

                    FillSelectData(oCls.oBillSelectColl);
                }

            }
        }
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet ds;
            ClsCN oCn = new ClsCN();
            // Changelock is held on oSumGrid while rows are written, and it is released before the
            // totals are refreshed once at the end. initGrid runs first to reset the grid layout
            // before rows are appended.
            oSumGrid.Changelock = true;
            this.initGrid ();
            int curRow = -1;
            foreach (BillSelect o in oList)
            {
                // Only selections of bill type "3715" produce rows, so curRow counts those alone.
                // For example, picks of type 3715, another type, then 3715 fill rows 0 and 1.
                if (o.BillType == "3715")//工序计划
                {
                    curRow++;
                    grdMain.Rows.Add();
                    grdMain.Rows[curRow].Cells[HTagCol].Value = "*";

                    // Each row is read from h_v_Sc_ProcessPlanList by the selection's main and sub
                    // IDs, and only the first returned row is used.
                    ds = oCn.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hmainid=" + o.BillMainID.ToString() + " and hsubid=" + o.BillSubID.ToString(), "h_v_Sc_ProcessPlanList");
                    Sub_WriteInForm(ds.Tables[0], curRow);
                }
            }

            oSumGrid.Changelock = false;

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// 将源单信息写入客户端
        /// </summary> 
        private void Sub_WriteInForm(System.Data.DataTable oTable, int i)
        {

            //产品ID
            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            // The header is overwritten from every source line written, so after a multi-line pick
            // it shows the product, unit, quantity, inner number and task number of the last line.
            // Columns are addressed by their captions in the view, so renaming a column in
            // h_v_Sc_ProcessPlanList breaks this mapping.
            txtHMaterID.Text = oTable.Rows[0]["物料名称"].ToString();
            //产品代码
            txtHMaterNumber.Text = oTable.Rows[0]["物料代码"].ToString();
            //单位ID
            txtHUnitID.Tag = oTable.Rows[0]["HUnitID"].ToString();
            //单位
            txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();
            //单位代码
            txtHUnitNumber.Text = oTable.Rows[0]["计量单位代码"].ToString();
            //生产数量
            txtHPlanQty.Text = oTable.Rows[0]["生产数量"].ToString();
            //内部单据号
            txtHInnerBillNo.Text = oTable.Rows[0]["内部单据号"].ToString();        
            //任务单号
            txtHICMOBillNo.Text = oTable.Rows[0]["任务单号"].ToString();

            //序号
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            //工序计划单号
            grdMain.Rows[i].Cells[HBillNoCol].Value = oTable.Rows[0]["工序计划单号"].ToString();
            //物料ID
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            //物料代码
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            //物料名称
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            //物料规格
            grdMain.Rows[i].Cells[HMaterModCol].Value = oTable.Rows[0]["规格型号"].ToString();
            //物料单位
            grdMain.Rows[i].Cells[HUintCol].Value = oTable.Rows[0]["单位"].ToString();
            //工序内码
            grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[0]["hprocid"].ToString();
            //工序
            grdMain.Rows[i].Cells[HProcNumberCol].Value = oTable.Rows[0]["工序"].ToString();
            //工序代码
            grdMain.Rows[i].Cells[HProcNoCol].Value = oTable.Rows[0]["工序代码"].ToString();


            //加工车间
            grdMain.Rows[i].Cells[HDeptNumberCol].Value = oTable.Rows[0]["加工车间代码"].ToString();
            grdMain.Rows[i].Cells[HDeptNameCol].Value = oTable.Rows[0]["加工车间"].ToString();

            //班组代码
            grdMain.Rows[i].Cells[HGroupNumberCol].Value = oTable.Rows[0]["班组代码"].ToString();
            //班组名称
            grdMain.Rows[i].Cells[HGroupNameCol].Value = oTable.Rows[0]["班组名称"].ToString();
            //操作工ID
            grdMain.Rows[i].Cells[HWorkerIDCol].Value = oTable.Rows[0]["HWorkerID"].ToString();
            //操作员
            grdMain.Rows[i].Cells[HWorkerNumberCol].Value = oTable.Rows[0]["操作员代码"].ToString();
            grdMain.Rows[i].Cells[HWorkerNameCol].Value = oTable.Rows[0]["操作员"].ToString();

            //生产资源id
            grdMain.Rows[i].Cells[HSourceIDCol].Value = oTable.Rows[0]["HSourceID"].ToString();
            //生产资源名称及代码
            grdMain.Rows[i].Cells[HSourceNameCol].Value = oTable.Rows[0]["生产资源"].ToString();
            grdMain.Rows[i].Cells[HSourceNumberCol].Value = oTable.Rows[0]["资源代码"].ToString();

            //计划开工日期
            grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = oTable.Rows[0]["工序计划开工日期"].ToString();
            //计划完工日期            
            grdMain.Rows[i].Cells[HPlanEndDateCol].Value = oTable.Rows[0]["工序计划完工日期"].ToString();

            //计划加工时间
            grdMain.Rows[i].Cells[HPlanWorkTimesCol].Value = oTable.Rows[0]["计划加工时间"].ToString();

            //计划数量
            grdMain.Rows[i].Cells[HQtyCol].Value = oTable.Rows[0]["计划数量"].ToString();

            //源单主内码
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();

            //源单子内码
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();

            // The source keys keep the saved line linked to its process-plan line: hmainid and
            // hsubid become the source IDs, and hbilltype and 单据号 become the source type and
            // number.
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            //任务单id    

            grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[0]["hicmointerid"].ToString();
            //任务单号
            grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[0]["任务单号"].ToString();

        }



        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            // Picks the header product. Cancelling empties the name and code, and the TextChanged
            // handler then resets the Tag to "0", so Sub_AllowSave refuses to save.
            ClsGy_Material_View oFrm = new ClsGy_Material_View();
            if (oFrm.RefreshView())
            {
                txtHMaterID.Tag =oFrm.omodel.HItemID.ToString();
                txtHMaterID.Text = oFrm.omodel.HName;
                txtHMaterNumber.Text = oFrm.omodel.HNumber;

            }
            else
            {
                txtHMaterID.Text= "";
                txtHMaterNumber.Text = "";
            }
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            // Keeps the Tag in step with an emptied box, so a blank name always means ID "0". A
            // non-blank name leaves the Tag alone, so typing text does not change the stored ID.
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
            }
        }

        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            // Picks the header unit. On cancel the Tag is reset directly and the name is cleared,
            // while the unit code box keeps its previous text.
            ClsGy_Unit_View oFrm = new ClsGy_Unit_View();
            if (oFrm.RefreshView())
            {
                txtHUnitID.Tag = oFrm.oModel.HItemID.ToString();
                txtHUnitID.Text = oFrm.oModel.HName;
                txtHUnitNumber.Text = oFrm.oModel.HNumber;

            }
            else
            {
                txtHUnitID.Tag = "0";
                txtHUnitID.Text = "";
            }
        }

        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            // Same rule as for the product box: a blank unit name forces the Tag to "0".
            if (txtHUnitID.Text.Trim() == "")
            {
                txtHUnitID.Tag = "0";
            }
        }



    }
}
