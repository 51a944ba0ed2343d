/*
 * Edits one equipment repair dispatch bill at a time: a header with equipment, repair item,
 * department, repairer, manager and planned dates, plus a grid of repair-item lines. BillOld holds
 * the bill loaded from the database and is the target of navigation, audit, close, void and delete
 * calls, while BillNew is rebuilt from the controls on each save. BillStatus (Browse, Add or Edit)
 * decides, through Sub_OperStatus, which toolbar buttons, the header group and grid editing are
 * enabled. The timer's first tick, which comes after Load has wired the sum grid, either shows
 * BillOld or starts a new bill. Audit, close, void and their reversals each pass a permission
 * check and an Xt_BaseBillFun rule check, then call the BLL object with the current internal ID,
 * and reload the form through Sub_ShowBill on success.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using BLL;
using SQLHelper;
using Pub_Class;
using DAL;
using System.Collections.Generic;
using Model;
namespace PayM
{
    public partial class Sb_EquipRepairSendWorkBill : System.Windows.Forms.Form
    {
        #region 单据属性
        //单据------------
        public ClsSb_EquipRepairSendWorkBill BillNew = new ClsSb_EquipRepairSendWorkBill();//单据对象
        /// <summary>
        /// BillOld is the bill the form points at: navigation methods load into it, and its
        /// omodel.HInterID is the key passed to edit, delete, audit, close and void. BillNew is
        /// replaced in Sub_SaveBill and filled only from the controls.
        /// </summary>
        public ClsSb_EquipRepairSendWorkBill BillOld = new ClsSb_EquipRepairSendWorkBill();//单据对象

        /// <summary>
        /// Column indexes into grdMain. initGrid creates 20 columns so that 0..19 match these
        /// constants. Sub_ShowBill writes cells by them and Sub_SaveBill reads cells by them, so
        /// moving a column means changing all three places together.
        /// </summary>
        public const short HTagCol = 0;//行标识
        public const short HSnoCol = 1;//行号
        public const short HRepairIDCol = 2;//维修项目ID
        public const short HRepairNumberCol = 3;//维修项目代码
        public const short HRepairNameCol = 4;//维修项目名称
        public const short HRepairExplanationCol = 5;//维修要求
        public const short HManagerIDCol = 6;//负责人ID
        public const short HManagerNumberCol = 7;//负责人代码
        public const short HManagerNameCol = 8;//负责人名称
        public const short HEntryIDCol = 9;//行内码
        public const short HRemarkCol = 10;//备注
        public const short HSourceInterIDCol = 11;//源单内码
        public const short HSourceEntryIDCol = 12;//源单行号
        public const short HSourceBillNoCol = 13;//源单号
        public const short HSourceBillTypeCol = 14;//源单类型
        public const short HRelationQtyCol = 15;//关联数量
        public const short HRelationMoneyCol = 16;//关联金额
        public const short HCloseManCol = 17;//行关闭人
        public const short HEntryCloseDateCol = 18;//行关闭时间
        public const short HCloseTypeCol = 19;//是否手工关闭

        /// <summary>
        /// Passed as the bill code to the print-template dialog, so the templates offered are the
        /// ones stored under this code.
        /// </summary>
        public const string ModName = "3909";    //单据类型
        public const string ModCaption = "设备维修派工单";//单据名称
        public const string ModRightName = "Sb_EquipRepairSendWorkBill";//权限编码
        /// <summary>
        /// Of these right codes, the shown methods check only Edit, Check, Close and Delete, each
        /// through ClsPub.Security_Log before any state change.
        /// </summary>
        public const string ModRightNameEdit = "Sb_EquipRepairSendWorkBill_Edit";//修改权限编码
        public const string ModRightNameCheck = "Sb_EquipRepairSendWorkBill_Check";//审核权限编码
        public const string ModRightNameClose = "Sb_EquipRepairSendWorkBill_Close";//关闭权限编码
        public const string ModRightNameDelete = "Sb_EquipRepairSendWorkBill_Delete";//作废权限编码
        public const string ModRightNameMoney = "Sb_EquipRepairSendWorkBill_Money";//是否能查看金额权限编码
        public const string ModRightNameQty = "Sb_EquipRepairSendWorkBill_Qty";//是否能查看数量权限编码


        /// <summary>
        /// Set to true after a save, delete, audit, close or void has run.
        /// </summary>
        public bool BillChange;//单据是否被修改
        /// <summary>
        /// Read by Sub_OperStatus to enable buttons, by the timer's first tick to choose between
        /// showing and adding, and by Sub_SaveBill to choose AddBill or ModifyBill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;//单据状态:增加，修改，查看
        public long KeyID;//单据的主关健字，传入参数用：平时=0
        /// <summary>
        /// True only in Add and Edit. Sub_GridKey returns at once when it is false, and it is
        /// handed to Xt_BaseBillFun.AllowEdit on each cell edit.
        /// </summary>
        public bool grdStatus;//表格是否可以编辑

        /// <summary>
        /// Set when a text cell editor appears and cleared in grdMain_CellEndEdit. The F7 lookup
        /// writes the picked code into it so that the open editor does not overwrite the cell with
        /// its old text.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;//当前编辑控件
        /// <summary>
        /// Created again by Sub_SetReport on each preview or print, with its two event handlers
        /// attached to the new instance.
        /// </summary>
        private grproLib.GridppReport Report;//报表对象

        /// <summary>
        /// Links grdMain to the grdSum totals row. Load sets its grids before the timer tick first
        /// uses it through SetSumGrid.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();  //表格响应对象 
        #endregion

        #region 窗体头部函数
        public Sb_EquipRepairSendWorkBill()
        {
            InitializeComponent();
        }
        #endregion

        #region 清空单据
        /// <summary>
        /// Resets the header controls inside gbUp through Xt_BaseBillFun. It then puts the current
        /// user in the maker label, empties the other nine audit labels and rebuilds the grid, so
        /// the grid loses all rows.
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
            //清表格
            initGrid();
        }
        #endregion

        #region 调单状态设置

        /// <summary>
        /// Switches the shown bill to Edit only after the bill has been reloaded from the database.
        /// The checks run on fresh data and not on what the form displays. The order is:
        /// permission, load, not audited, HBillStatus not above 1, then the shared rule check.
        /// </summary>
        private void Sub_EditBill()
        {
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName)) return;
            string sReason = "";
            // A failed reload stops here, so a bill removed by someone else cannot be put into
            // Edit.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReason))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // HBillStatus values above 1 block editing, whatever the audit labels show.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sReason))
            {
                System.Windows.Forms.MessageBox.Show(sReason + "，不允许修改", "提示");
                return;
            }
            // Sub_OperStatus must run after BillStatus changes so the Edit button set is applied
            // and gbUp and the grid become editable.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            //单据编号不可编辑
            txtHBillNo.Enabled = false;
        }
        #endregion

        #region 单据删除
        /// <summary>
        /// Deletes the current bill after the same reload-and-check sequence as Sub_EditBill,
        /// adding a confirmation prompt. On success it moves the form to a neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;

            string sReason = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReason))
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
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sReason))
            {
                System.Windows.Forms.MessageBox.Show(sReason + "，不允许删除", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // BillOld is replaced so the deleted bill's data cannot be acted on again.
                // Sub_Next still finds its neighbour, because it searches from the bill number
                // still shown in txtHBillNo.
                BillOld = new ClsSb_EquipRepairSendWorkBill();
                // Tries the next bill first. If BillOld's ID is still 0 it tries the previous one,
                // and if that also finds nothing the form is cleared. Browse is then set either
                // way.
                Sub_Next();
                if (BillOld.omodel.HInterID == 0) Sub_Prev();
                if (BillOld.omodel.HInterID == 0) this.Sub_ClearBill();
                BillStatus = ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }
        #endregion

        #region 表格操作
        /// <summary>
        /// Stores grdMain's column widths under this form's Name. mrlk, the hidden-column menu and
        /// the closing handler use the same key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Adds and removes rows through oSumGrid, so the totals row stays aligned with grdMain.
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
            // Restores the default widths kept under the same form-name key that bclk writes to.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        #endregion

        #region 放弃当前单据编辑
        /// <summary>
        /// Discards unsaved work only in Add or Edit and only after confirmation. It then loads the
        /// first bill, not the one that was being edited. If no bill exists, Sub_First opens a new
        /// empty bill instead.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.Sub_First();
                }
            }
        }
        #endregion

        #region 设置单据格式
        //对单据进行美工处理
        private void Sb_EquipRepairSendWorkBill_Paint(object sender, PaintEventArgs e)
        {
            // Redraws a one-pixel gray underline beneath each of the ten audit value labels on
            // panel2, on every paint of the form. Each line runs from the label's Left to Left +
            // Width at its bottom edge, for example Left 71, Top 13, Height 15 and Width 98 gives
            // a line from (71, 28) to (169, 28).
            Graphics g;
            Pen oPen;
            g = this.panel2.CreateGraphics();
            oPen = new Pen(Color.Gray);
            oPen.Width = 1;
            g.DrawLine(oPen, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height)); //水平
            g.DrawLine(oPen, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height)); //水平
            g.DrawLine(oPen, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height)); //水平
            g.DrawLine(oPen, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height)); //水平
            g.DrawLine(oPen, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height)); //水平
            g.DrawLine(oPen, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height)); //水平
            g.DrawLine(oPen, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height)); //水平
            g.DrawLine(oPen, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height)); //水平
            g.DrawLine(oPen, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height)); //水平
            g.DrawLine(oPen, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height)); //水平
        }
        // 排版
        private void Sub_ControlLocation()
        {

        }
        #endregion

        #region 窗体加载
        /// <summary>
        /// Only wires the sum grid and the captions. Showing or creating a bill waits for the first
        /// timer tick, so a caller can set BillStatus and BillOld after construction and before
        /// that tick.
        /// </summary>
        private void Sb_EquipRepairSendWorkBill_Load(object sender, EventArgs e)
        {
            // NoCol 1 is HSnoCol, the visible row-number column.
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }
        #endregion

        #region 第一张单据
        /// <summary>
        /// Starts a fresh BillOld and loads the first bill. When none exists the form switches to
        /// Add, so the user never sees an empty Browse form from this path.
        /// </summary>
        private void Sub_First()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSb_EquipRepairSendWorkBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {//尚无单据
                Sub_AddBill();
            }
        }
        #endregion

        #region 上一张单据
        /// <summary>
        /// Searches backward from the bill number currently in txtHBillNo. When nothing is found
        /// BillOld and the controls are left as they were, but BillStatus is already Browse.
        /// </summary>
        private void Sub_Prev()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        #endregion

        #region 下一张单据
        /// <summary>
        /// Same as Sub_Prev but searches forward. Sub_DeleteBill relies on BillOld's internal ID
        /// staying unchanged when no next bill is found.
        /// </summary>
        private void Sub_Next()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
            return;
        }
        #endregion

        #region 最后一张单据
        /// <summary>
        /// Unlike Sub_First, there is no switch to Add when no bill exists. The form keeps its
        /// current contents.
        /// </summary>
        private void Sub_Last()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSb_EquipRepairSendWorkBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        #endregion

        #region 审核当前单据
        /// <summary>
        /// Audits BillOld after the Check right and the shared audit rule pass. On success
        /// Sub_ShowBill reloads the bill, which fills the checker labels and, through
        /// Sub_OperStatus, shows the checked picture and disables edit and delete. On failure the
        /// BLL reason from sExeReturnInfo is shown.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;
            string sReason = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sReason))
            {
                System.Windows.Forms.MessageBox.Show(sReason + "，不允许审核", "提示");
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
        #endregion

        #region 反审核单据
        /// <summary>
        /// Reverses an audit under the same Check right. On success the reload empties the checker
        /// label, which enables edit and delete again in Browse.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;
            string sReason = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sReason))
            {
                System.Windows.Forms.MessageBox.Show(sReason + "，不允许反审核", "提示");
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
        #endregion

        #region 关闭当前单据
        /// <summary>
        /// Closes the bill under the Close right. After the reload a non-empty closer label makes
        /// Sub_OperStatus show the closed picture and disable audit reversal.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;
            string sReason = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sReason))
            {
                System.Windows.Forms.MessageBox.Show(sReason + "，不允许关闭", "提示");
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
        #endregion

        #region 恢复当前单据
        /// <summary>
        /// Reopens a closed bill. It is guarded by the Close right and its own rule check, not by
        /// the Check right.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;
            string sReason = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sReason))
            {
                System.Windows.Forms.MessageBox.Show(sReason + "，不允许恢复", "提示");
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
        #endregion

        #region 作废当前单据
        /// <summary>
        /// Voids the bill under the Delete right. After the reload a non-empty void label overrides
        /// the other Browse states and disables every editing and audit button.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;

            string sReason = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sReason))
            {
                System.Windows.Forms.MessageBox.Show(sReason + "，不允许作废", "提示");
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
        #endregion

        #region 恢复作废当前单据
        /// <summary>
        /// Reverses a void under the Delete right. The reload empties the void label and the Browse
        /// buttons follow the audit and close labels again.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;

            string sReason = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sReason))
            {
                System.Windows.Forms.MessageBox.Show(sReason + "，不允许恢复正常", "提示");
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
        #endregion

        #region 工具栏单击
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

        /// <summary>
        /// gb, hf, zf and zc call the same close, reopen, void and reverse-void routines as the
        /// items in the 其他 drop-down.
        /// </summary>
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
            // Closing raises FormClosing, which saves the grid column widths.
            Close();
        }
        #endregion

        #region 设置文本框是否可编辑
        /// <summary>
        /// One switch for header input and grid colour. Grid cell editing is governed separately by
        /// grdStatus.
        /// </summary>
        private void Sub_LrtextStatus(Boolean TextEnabled)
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
        #endregion

        #region 单据复制
        private void Sub_CopyBill()
        {
            // Add is set before the fields are rewritten because Sub_OperStatus enables gbUp and
            // the grid. BillOld keeps the source bill's ID, but a save in Add calls AddBill and
            // creates a separate bill.
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            this.Sub_OperStatus();
            // Copy keeps the header and grid values that are shown but takes a new bill number and
            // clears the audit labels, so the copy saves as a new bill in Add.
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
        #endregion

        #region 控制初始化
        /// <summary>
        /// The timer is enabled in the designer and turns itself off on its first tick, so this
        /// runs once after the form has loaded. A caller that sets BillStatus to Browse before that
        /// tick gets BillOld shown; any other status starts a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            //各控件的位置初始化
            Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
                // The Browse path returns here because Sub_ShowBill already refreshes the totals
                // row.
                return;
            }
            else
            {
                Sub_AddBill();
            }
            //定义合计栏
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion

        #region 窗口关闭时保存列宽方法1
        /// <summary>
        /// Runs on every close, including the exit button, so column widths are kept without
        /// pressing bclk.
        /// </summary>
        private void Sb_EquipRepairSendWorkBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The status is set to Add before the column widths are saved on close.
            this.BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #endregion

        #region 增加单据
        /// <summary>
        /// Both bill objects are replaced, so nothing from a previously shown bill is carried into
        /// the new one. A new bill number is then generated for BillNew's bill type.
        /// </summary>
        private void Sub_AddBill()
        {
            //设置单据状态﹕增加
            BillNew = new ClsSb_EquipRepairSendWorkBill();
            BillOld = new ClsSb_EquipRepairSendWorkBill();
            // Add is set and applied before Sub_ClearBill, so the header group is already enabled
            // when it is reset.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            this.Sub_OperStatus();
            //清空单据
            Sub_ClearBill();
            //得到单据编号
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            // Sub_EditBill disables the number field. Add and Copy enable it and put the cursor
            // there, so the generated number can be changed before saving.
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        #endregion

        #region  设置按钮权限、状态
        /// <summary>
        /// Maps BillStatus and the audit labels to toolbar state. In Add and Edit every navigation,
        /// audit and new or edit button is off and only save, abandon, row editing and exit stay
        /// on. Browse turns on the new, navigation and copy buttons, and the labels decide the
        /// rest.
        /// </summary>
        public void Sub_OperStatus()
        {
            #region "查看单据状态"
            if (this.BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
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
                // With no checker, audit and edit are allowed. A closer name without a checker
                // also ends up in this branch.
                if (txtHChecker.Text.Trim() == "")
                {
                    this.sh.Enabled = true;
                    this.qsh.Enabled = false;
                    this.xg.Enabled = true;
                    this.sc.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                }
                else
                {
                    // Checked but not closed: audit reversal is the only audit button left on and
                    // the checked picture is loaded.
                    if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        pic1.Visible = true;
                        // Image.FromFile needs the picture files under the Pic folder of
                        // ClsPub.AppPath. A missing file raises an exception here.
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                }
                // A non-empty void label is checked last, so it overrides both the checked and the
                // closed pictures and disables save, rows and audit buttons.
                if (txtHDeleteMan.Text.Trim() != "")
                {
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false;
                    this.bc.Enabled = false;
                    this.fq.Enabled = false;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    pic1.Visible = true;
                    pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                }
                // In Browse the header group is disabled and grid cell editing is refused,
                // whatever the labels say.
                Sub_LrtextStatus(false);
                grdStatus = false;
                this.fz.Enabled = true;
                return;
            }
            #endregion
            #region "增加单据状态"
            // Add and Edit enable the same buttons and differ only in how Sub_SaveBill treats
            // them.
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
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
                this.sz.Enabled = false;
                this.syz.Enabled = false;
                this.xyz.Enabled = false;
                this.mz.Enabled = false;
                this.tc.Enabled = true;
                Sub_LrtextStatus(true);
                grdStatus = true;
                this.fz.Enabled = false;
                pic1.Visible = false;
                pic1.Image = null;
                return;
            }
            #endregion
            #region "修改单据状态"
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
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
                this.sz.Enabled = false;
                this.syz.Enabled = false;
                this.xyz.Enabled = false;
                this.mz.Enabled = false;
                this.tc.Enabled = true;
                Sub_LrtextStatus(true);
                grdStatus = true;
                this.fz.Enabled = false;
                pic1.Visible = false;
                pic1.Image = null;
                return;
            }
            #endregion
        }
        #endregion

        #region 数据存盘之前的检查工作
        /// <summary>
        /// Gates saving on the header's department and repairer and on a unique bill number. The
        /// lookups store their IDs in the text boxes' Tag.
        /// </summary>
        private bool Sub_AllowSave()
        {
            int i;
            #region 表头
            // A Tag of 0 means nothing is picked. The TextChanged handlers reset Tag to "0" when
            // the text is emptied, so typing a name by hand without the lookup still fails here.
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("生产车间没有选择！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHEmpID.Tag) == 0)
            {
                MessageBox.Show("生产班组没有选择！", "提示");
                return false;
            }
            //是否存在重复的单据号
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            #endregion

            #region 表身
            for (i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    break;
                }
            }
            #endregion
            return true;
        }
        #endregion

        #region 显示单据
        /// <summary>
        /// Reloads BillOld from the database by its internal ID and rebuilds the whole form from
        /// it: header IDs become names through the lookup views, the audit labels are filled, and
        /// one grid row is written per detail line. It ends by refreshing totals and buttons, so
        /// callers only need to set BillStatus and the internal ID first.
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsGy_Employee_View ClsEmployee_View = new ClsGy_Employee_View();
            ClsGy_Department_View ClsGy_Department_View = new ClsGy_Department_View();
            ClsGy_EquipMent_View ClsGy_EquipMent_View = new ClsGy_EquipMent_View();
            ClsGy_Repair_View ClsGy_Repair_View = new ClsGy_Repair_View();
            // A failed load leaves the form untouched and shows the BLL's reason.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // The form is cleared after the load has succeeded, so a failed load never blanks a
            // bill that is already shown.
            Sub_ClearBill();
            // Each name and Tag is set only when the lookup finds the ID. A missing record leaves
            // the text empty and the Tag at "0", as cleared above.
            if (ClsGy_EquipMent_View.GetInfoByID(BillOld.omodel.HEquipID))
            {
                txtHEquipID.Text = ClsGy_EquipMent_View.oModel.HName;
                txtHEquipID.Tag = ClsGy_EquipMent_View.oModel.HItemID.ToString();
            }
            if (ClsGy_Repair_View.GetInfoByID(BillOld.omodel.HRepairID))
            {
                txtHRepairID.Text = ClsGy_Repair_View.oModel.HName;
                txtHRepairID.Tag = ClsGy_Repair_View.oModel.HItemID.ToString();
            }
            if (ClsEmployee_View.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = ClsEmployee_View.oModel.HName;
                txtHEmpID.Tag = ClsEmployee_View.oModel.HItemID.ToString();
            }
            // The same employee view serves both the repairer and the manager. Each GetInfoByID
            // replaces oModel, so each result must be read straight after its own call.
            if (ClsEmployee_View.GetInfoByID(BillOld.omodel.HManagerID))
            {
                txtHManagerID.Text = ClsEmployee_View.oModel.HName;
                txtHManagerID.Tag = ClsEmployee_View.oModel.HItemID.ToString();
            }
            if (ClsGy_Department_View.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = ClsGy_Department_View.oModel.HName;
                txtHDeptID.Tag = ClsGy_Department_View.oModel.HItemID.ToString();
            }
            this.txtHBillNo.Text = BillOld.omodel.HBillNo;
            this.dtpHDate.Value = BillOld.omodel.HDate;
            this.txtHRemark.Text = BillOld.omodel.HRemark;
            this.dtpHRepairPlanBeginDate.Value = BillOld.omodel.HRepairPlanBeginDate;
            this.dtpHRepairPlanEndDate.Value = BillOld.omodel.HRepairPlanEndDate;
            txtHRepairContent.Text = BillOld.omodel.HRepairContent;
            txtHCycleUnit.Text = BillOld.omodel.HCycleUnit;
            txtHPlanTimes.Text = BillOld.omodel.HPlanTimes.ToString();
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
            #region 表身
            int i = 0;
            foreach (Model.ClsSb_EquipRepairSendWorkBillSub SubModel in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                // "*" marks rows loaded from the database in the hidden tag column.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HRepairIDCol].Value = SubModel.HRepairID.ToString();
                if (ClsGy_Repair_View.GetInfoByID(SubModel.HRepairID))
                {
                    oRow.Cells[HRepairNumberCol].Value = ClsGy_Repair_View.oModel.HNumber;
                    oRow.Cells[HRepairNameCol].Value = ClsGy_Repair_View.oModel.HName;
                }
                oRow.Cells[HRepairExplanationCol].Value = SubModel.HRepairExplanation;
                oRow.Cells[HManagerIDCol].Value = SubModel.HManagerID.ToString();
                if (ClsEmployee_View.GetInfoByID(SubModel.HManagerID))
                {
                    oRow.Cells[HManagerNumberCol].Value = ClsEmployee_View.oModel.HNumber;
                    oRow.Cells[HManagerNameCol].Value = ClsEmployee_View.oModel.HName;
                }
                oRow.Cells[HEntryIDCol].Value = SubModel.HEntryID.ToString();
                oRow.Cells[HRemarkCol].Value = SubModel.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = SubModel.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = SubModel.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = SubModel.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = SubModel.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = SubModel.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = SubModel.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = SubModel.HCloseMan;
                // The close date is shown only when the line has a closer. Otherwise the cell is
                // empty, and Sub_SaveBill reads it back through isDate.
                oRow.Cells[HEntryCloseDateCol].Value = SubModel.HCloseMan == "" ? "" : SubModel.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = SubModel.HCloseType;
                i++;
            }
            #endregion
            // Totals and button state are refreshed last, after all the labels Sub_OperStatus
            // reads have been filled.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        #endregion

        #region 保存当前单据
        /// <summary>
        /// Builds a fresh BillNew from the controls and saves it with AddBill in Add or ModifyBill
        /// in any other status. Validation and the year/period check both run before anything is
        /// written. Returns true only when the BLL save reports success.
        /// </summary>
        private bool Sub_SaveBill()
        {
            Model.ClsSb_EquipRepairSendWorkBillSub SubModel;
            // BillNew is rebuilt on every save, so values from an earlier failed save are not
            // reused.
            BillNew = new ClsSb_EquipRepairSendWorkBill();
            
            //使TAB键始终有效
            this.lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            //当是修改的时候
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                // Edit, and the Copy status, reuse BillOld's internal ID so that ModifyBill
                // updates that bill. In Add the new object keeps its own default ID.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Copy)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            string sReason="";
            int Peroid=0;
            int Year=0;
            // The bill date must fall in an allowed accounting year and period. The helper returns
            // both values, which are stored on the header, and a refusal stops the save with its
            // reason.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref Year, ref Peroid, ref sReason))
            {
                System.Windows.Forms.MessageBox.Show(sReason, "提示");
                return false;
            }       
            BillNew.omodel.HYear = Year;
            BillNew.omodel.HPeriod = Peroid;
            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = this.dtpHDate.Value;
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();

            // Header IDs come from the lookup Tags, not from the visible names, so only picked
            // values are saved.
            BillNew.omodel.HEquipID=Pub_Class.ClsPub.isLong(txtHEquipID.Tag);
            BillNew.omodel.HRepairID=Pub_Class.ClsPub.isLong(txtHRepairID.Tag);
            BillNew.omodel.HRepairPlanBeginDate=this.dtpHRepairPlanBeginDate.Value;
            BillNew.omodel.HRepairPlanEndDate=this.dtpHRepairPlanEndDate.Value;
            BillNew.omodel.HRepairContent=Pub_Class.ClsPub.isStrNull(txtHRepairContent.Text);
            BillNew.omodel.HCycleUnit=Pub_Class.ClsPub.isStrNull(txtHCycleUnit.Text);
            // Planned hours are parsed from free text with the same isLong conversion used for the
            // IDs.
            BillNew.omodel.HPlanTimes=Pub_Class.ClsPub.isLong(txtHPlanTimes.Text);
            BillNew.omodel.HEmpID=Pub_Class.ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HManagerID=Pub_Class.ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HDeptID=Pub_Class.ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HExplanation=Pub_Class.ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo=Pub_Class.ClsPub.isStrNull(txtHInnerBillNo.Text);
            #region 表身
            BillNew.DetailColl = new List<ClsSb_EquipRepairSendWorkBillSub>();
            // Rows are kept only when their hidden repair-item ID is non-zero, so blank rows and
            // rows whose F7 lookup was cancelled are left out.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HRepairIDCol].Value) != 0)
                {
                    SubModel = new Model.ClsSb_EquipRepairSendWorkBillSub();
                    // The line number is the grid position plus one, not a running count of kept
                    // rows. With repair items only in rows 0 and 2, the saved lines get entry IDs
                    // 1 and 3.
                    SubModel.HEntryID = i + 1;
                    SubModel.HRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    SubModel.HSourceInterID =Pub_Class.ClsPub.isLong (grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    SubModel.HSourceEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    SubModel.HSourceBillType =Pub_Class.ClsPub.isStrNull( grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    SubModel.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    SubModel.HRelationQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    SubModel.HRelationMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    SubModel.HCloseMan =Pub_Class.ClsPub.isStrNull( grdMain.Rows[i].Cells[HCloseManCol].Value);
                    SubModel.HEntryCloseDate = Pub_Class.ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    SubModel.HCloseType = Pub_Class.ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);

                    SubModel.HRepairID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HRepairIDCol].Value);
                    SubModel.HManagerID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HManagerIDCol].Value);
                    SubModel.HRepairExplanation = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HRepairExplanationCol].Value);
                    BillNew.DetailColl.Add(SubModel);
                }
            }
            #endregion
            bool Flag;
            // Add is the only status sent to AddBill.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {//新加单据
                Flag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {//修改单据
                // Every status other than Add is saved through ModifyBill, using the
                // internal ID set above.
                Flag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (Flag)
            {//存盘成功
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");

                #region 按不同状态做不同的处理
                // After an Add, BillNew's internal ID is copied to BillOld and the bill is
                // reloaded, so the form shows what was stored, including maker and date. Edit only
                // switches to Browse and keeps the controls as typed.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {//如果原来是新加状态，下一张是最后一张
                    //修改状态为查看
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    //把新加单据装入旧单据变量中
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    //显示保存后的单据
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    //修改状态为查看
                    BillStatus = ClsPub.Enum_BillStatus.Browse;

                }
                // Applies the Browse button set after either branch.
                Sub_OperStatus();
                return true;
                #endregion
            }
            else
            {//存盘失败
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        #endregion

        #region 初始化
        #region 表格初始化
        /// <summary>
        /// Rebuilds grdMain with 20 columns to match the column constants. initGridFst is called
        /// with the form name, the key also used for saved widths and hidden columns. Headers are
        /// set for the visible columns, and the tag, repair-ID, entry-ID and manager-ID columns are
        /// hidden.
        /// </summary>
        private void initGrid()
        {
            grdMain.ColumnCount = 20;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRepairNumberCol].HeaderText = "维修项目代码";
            grdMain.Columns[HRepairNameCol].HeaderText = "维修项目";
            grdMain.Columns[HRepairExplanationCol].HeaderText = "维修要求";
            grdMain.Columns[HManagerNumberCol].HeaderText = "负责人代码";
            grdMain.Columns[HManagerNameCol].HeaderText = "负责人名称";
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


            #region 不可视列
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HRepairIDCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HManagerIDCol].Visible = false;
            #endregion
            // Column indexes 3, 7, 5 and 10 (repair code, manager code, repair requirement,
            // remark) are passed to initGridLast with an empty second list.
            string sNoList="3,7,5,10";
            string sNoBillList="";
            Xt_BaseBillFun.initGridLast(sNoList, sNoBillList, oSumGrid);
        }
        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)
            {//计算行号
            }
        }
        #endregion
        #region  定义表格单元格响应类
        /// <summary>
        /// Accepts every cell and sets oSumGrid.EditStatus to false, the flag Sub_GridKey sets to
        /// true when a key arrives in an editor.
        /// </summary>
        public Boolean CheckGridCell(Pub_Class.Cell oCell)
        {
            int sRow = oCell.Row;
            int sCol = oCell.Col;
            oSumGrid.EditStatus = false;
           return true;
        }
        private Boolean CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();

            return true;
        }
        /// <summary>
        /// Handles keys typed in a grid cell editor. Only F7 does anything, and only in the
        /// repair-code or manager-code column. The lookups fill hidden IDs that Sub_SaveBill uses
        /// to decide which rows are saved.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Employee_View ClsEmployee_View = new ClsGy_Employee_View();
            ClsGy_Department_View ClsGy_Department_View=new ClsGy_Department_View();
            ClsGy_EquipMent_View ClsGy_EquipMent_View = new ClsGy_EquipMent_View();

            ClsGy_Repair_View ClsGy_Repair_View = new ClsGy_Repair_View();
            // In Browse (grdStatus false) keys are ignored and EditStatus keeps its value.
            if (!grdStatus) return;//如果不可编辑
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // F7 opens a lookup on the repair-number or manager-number column;
                // on a pick, the hidden ID, code, name and the open editor text are filled in. On
                // cancel, all three cells are cleared and the ID is set to 0, which removes the
                // row from the save.
                case (int)Keys.F7://F7 
                    switch (sCol)
                    {
                        case HRepairNumberCol:
                            ClsGy_Repair_View.WherePart = "";
                            if (ClsGy_Repair_View.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HRepairIDCol].Value = ClsGy_Repair_View.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HRepairNumberCol].Value = ClsGy_Repair_View.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HRepairNameCol].Value = ClsGy_Repair_View.oModel.HName;
                                // Writing to the open editor is needed because the editor's text
                                // is committed when editing ends. Without it the typed text would
                                // replace the picked code.
                                EditingControl.Text = ClsGy_Repair_View.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HRepairIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HRepairNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[HRepairNumberCol].Value = "";
                            }
                            break;
                        case HManagerNumberCol:
                            ClsEmployee_View.WherePart = "";
                            if (ClsEmployee_View.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HManagerIDCol].Value = ClsEmployee_View.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HManagerNumberCol].Value = ClsEmployee_View.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HManagerNameCol].Value = ClsEmployee_View.oModel.HName;
                                EditingControl.Text = ClsEmployee_View.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HManagerIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HManagerNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[HManagerNumberCol].Value = "";
                            }
                            break;
                    }
                    break;
            }
        }
        #endregion
        #region 表格空行判断
        // 判断是不是空行
        private Boolean IsNullRow(int Row)
        {
            return true;
        }
        #endregion
        #endregion

        #region 表格响应
        /// <summary>
        /// The edit is cancelled when AllowEdit returns true for the current column, given
        /// grdStatus and oSumGrid.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int sCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, sCol))
            {
                e.Cancel = true; //单元格不可编辑
            }
        }
        #region 表格滚动条滚动
        /// <summary>
        /// Scrolling can change the visible columns and rows, so the totals row is realigned and
        /// the current row redrawn.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #endregion
        #region 当编辑单元格值发生变化时
        /// <summary>
        /// Recomputes totals after each cell commit, then unhooks and drops the editor. The
        /// DataGridView can reuse the same editing control, and without the unhook the KeyDown
        /// handler would be attached once more for each edit and F7 would fire several times.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            //计算行号
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        #endregion

        #region 表格失去焦点
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

        #region 表格列宽改变
        /// <summary>
        /// Column width and row-header width changes re-run SetSumGrid so the totals cells stay
        /// under their columns.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion

        #region 当可编辑单元格获得焦点的时候，触发事件响应,获得关键字事件
        #region 捕获编辑控件的键盘按下事件
        /// <summary>
        /// Hooks KeyDown on text editors only. The reference is kept in EditingControl so that
        /// grdMain_CellEndEdit can remove this same handler.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    // 获取对当前正在编辑控件的引用
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    // 添加事件处理程序 KeyDown
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
        }
        #endregion

        #region 当前编辑控件的键盘按下事件
        /// <summary>
        /// Passes the current row and column to Sub_GridKey together with the editor that raised
        /// the key.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        #endregion

        #region 序列号表头列宽变化
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion
        #endregion
        #endregion
        #region 打印设置
        #region 打印预览
        /// <summary>
        /// Lets the user pick a template stored under ModName. Only when the dialog returns OK is a
        /// report built and previewed. Printing follows the same path.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp open = new Gy_OpenTmp();
            open.sBillName = ModName;//单据代码
            open.sBillModel = ModCaption;//模块名称
            open.ShowDialog();
            if (open.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(open.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        #region 创建打印数据集
        /// <summary>
        /// Fills the header fields by name. The chosen template must define 单据号, 日期, 部门 and 表头备注,
        /// or FieldByName has nothing to bind to.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        #endregion
        #region 填充报表
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // Templates are .grf files under the PrintTmp folder of ClsPub.AppPath, named by the
            // key the dialog returns.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // Copies the detail rows from grdMain through the hidden grdPrint grid into the
            // report. HRepairIDCol is passed as the key column.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HRepairIDCol);
        }
        #endregion
        #endregion
        #region 打印模板设置
        /// <summary>
        /// Opens the template dialog for managing templates only; its result is not read here.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oOpenTmp = new Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;//单据代码
            oOpenTmp.sBillModel = ModCaption;//模块名称
            oOpenTmp.ShowDialog();
        }
        #endregion
        #region 打印
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp open = new Gy_OpenTmp();
            open.sBillName = ModName;//单据类型
            open.sBillModel = ModCaption;//单据名称
            open.ShowDialog();
            if (open.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(open.sOpenTmp);
                Report.Print(true);
            }

        }
        #endregion
        #endregion
        #region 显示初始化数据
        /// <summary>
        /// Rebuilds the grid and adds one row per selected source line of type 3708. Each such row
        /// gets its source data through a query on the selection's main and sub IDs, which are
        /// converted with isLong before being put into the query text. Changelock is held during
        /// the fill and released before the totals are recomputed.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet xds;
            ClsCN xcn = new ClsCN();
            this.oSumGrid.Changelock = true;


            initGrid();
            int i = -1;
            foreach (BillSelect li in oList)
            {
                // Only selections whose source type is 3708 add a row and advance i; entries of
                // other types are skipped.
                if (li.BillType == "3708")
                {
                    i++;
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    // Application.DoEvents lets the form repaint between the row insert and the
                    // per-row query.
                    xds = xcn.RunProcReturn("select * from h_v_Sc_ICMOSortBillList_Source where hmainid=" + ClsPub.isLong(li.BillMainID) + " and hsubid=" + ClsPub.isLong(li.BillSubID) + "", "h_v_Sc_ICMOSortBillList_Source");
                    Sub_WriteInForm(xds.Tables[0], i);

                    Application.DoEvents();
                }

            }
            this.oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sub_WriteInForm(System.Data.DataTable oTable, int i)
        {
        }
        #endregion
        #region 菜单
        /// <summary>
        /// The 其他 drop-down items reach the same close, reopen, audit, audit-reversal, void and
        /// void-reversal routines, with the same permission and rule checks.
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        /// <summary>
        /// After the hidden-column dialog closes, HideGridView reapplies the saved visibility under
        /// this form's Name, so changes show without reopening the form.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_GridView_Hide oHide = new Gy_GridView_Hide();
            oHide.KeyItem = this.Name;
            oHide.oGrd = grdMain;
            oHide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }
        #endregion

        #region 表头放大镜
        /// <summary>
        /// Picking sets the name and the Tag ID. Cancelling empties the text, which raises
        /// txtHManagerID_TextChanged and resets the Tag to "0". The other header lookups follow the
        /// same pattern.
        /// </summary>
        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            ClsGy_Employee_View ov = new ClsGy_Employee_View();
            if (ov.RefreshView())
            {
                txtHManagerID.Text = ov.oModel.HName;
                txtHManagerID.Tag = ov.oModel.HItemID.ToString();
            }
            else txtHManagerID.Text = "";

        }

        /// <summary>
        /// Keeps Tag consistent with the text: an empty or all-space name means no ID, so
        /// Sub_SaveBill stores 0. Typing a name does not set the Tag; only the lookup button does.
        /// </summary>
        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            if (txtHManagerID.Text.Trim() == "")
            {
                txtHManagerID.Tag = "0";
            }
        }

        /// <summary>
        /// Equipment lookup. Cancelling clears the text, and txtHEquipID_TextChanged then sets the
        /// Tag, and so the saved HEquipID, to 0.
        /// </summary>
        private void cmdHEquipID_Click(object sender, EventArgs e)
        {
            ClsGy_EquipMent_View ov = new ClsGy_EquipMent_View();
            if (ov.RefreshView())
            {
                txtHEquipID.Text = ov.oModel.HName;
                txtHEquipID.Tag = ov.oModel.HItemID.ToString();
            }
            else txtHEquipID.Text = "";

        }

        private void txtHEquipID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEquipID.Text.Trim() == "")
            {
                txtHEquipID.Tag = "0";
            }
        }

        /// <summary>
        /// Repair-item lookup for the header. It is separate from the grid's F7 repair lookup and
        /// does not touch any grid row.
        /// </summary>
        private void cmdHRepairID_Click(object sender, EventArgs e)
        {
            ClsGy_Repair_View ov = new ClsGy_Repair_View();
            if (ov.RefreshView())
            {
                txtHRepairID.Text = ov.oModel.HName;
                txtHRepairID.Tag = ov.oModel.HItemID.ToString();
            }
            else txtHRepairID.Text = "";

        }

        private void txtHRepairID_TextChanged(object sender, EventArgs e)
        {
            if (txtHRepairID.Text.Trim() == "")
            {
                txtHRepairID.Tag = "0";
            }
        }

        /// <summary>
        /// Repairer lookup. An empty choice leaves the Tag at "0", which Sub_AllowSave rejects.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsGy_Employee_View ov = new ClsGy_Employee_View();
            if (ov.RefreshView())
            {
                txtHEmpID.Text = ov.oModel.HName;
                txtHEmpID.Tag = ov.oModel.HItemID.ToString();
            }
            else txtHEmpID.Text = "";

        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }

        /// <summary>
        /// Department lookup. Its Tag is the first value Sub_AllowSave checks, so a cancelled pick
        /// blocks saving.
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsGy_Department_View ov = new ClsGy_Department_View();
            if (ov.RefreshView())
            {
                txtHDeptID.Text = ov.oModel.HName;
                txtHDeptID.Tag = ov.oModel.HItemID.ToString();
            }
            else txtHDeptID.Text = "";

        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }
        #endregion

    }
}
