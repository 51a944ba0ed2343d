/*
 * Edits one mould processing plan document at a time: a header of workshop, group, mould, date and
 * notes, plus a detail grid whose columns are addressed by the index constants below. BillOld
 * holds the document loaded from the database, and its HInterID is the key that editing, checking,
 * closing, cancellation and deletion pass back to it; Sub_SaveBill builds a fresh BillNew from the
 * controls and grid, then either adds or modifies. BillStatus (Browse, Add or Edit) is the shared
 * state, and Sub_OperStatus has to run after each change to it so the toolbar buttons, header box
 * and grid editing match. timer1 fires once after the form opens and either shows the document the
 * caller picked or starts a new one. F7 in a grid cell opens a lookup for that column, and
 * printing loads a chosen template and fills it from the header and grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using grproLib;
using Pub_Class;
using BLL;
using Model;
using DAL;
using DBUtility;

namespace WorkM
{
    public partial class Sc_MouldPlanBill : System.Windows.Forms.Form
    {
        /// <summary>
        /// Column indexes into grdMain, from 0 to 44. initGrid sets ColumnCount to 45, which is
        /// HCloseTypeCol + 1, so adding a column means raising that count as well. Sub_ShowBill
        /// writes cells and Sub_SaveBill reads them through these constants only, so renumbering
        /// one moves that data in both places at once. Sub_ShowBill writes "*" into this hidden
        /// column for each loaded row.
        /// </summary>
        public const short HTagCol = 0; //单据体ID
        public const short HSnoCol = 1;//序号
        public const short HMaterIDCol = 2;//模具ID
        public const short HMaterNumberCol = 3;//模具代码
        public const short HMaterNameCol = 4;//模具名称
        public const short HMaterModelCol = 5;//规格型号
        public const short HPropertyIDCol = 6;//颜色ID
        public const short HPropertyNumberCol = 7;//颜色代码
        public const short HPropertyNameCol = 8;//颜色
        public const short HSecUnitIDCol = 9;//辅计量单位ID
        public const short HSecUnitNumberCol = 10;//计量单位代码
        public const short HSecUnitNameCol = 11;//计量单位
        /// <summary>
        /// Stored on save through ClsPub.isSingle, unlike the other numeric columns, which go
        /// through isLong or isDoule.
        /// </summary>
        public const short HSecUnitRateCol = 12;//辅计量换算率
        public const short HUnitIDCol = 13;//计量单位ID
        public const short HUnitNumberCol = 14;//计量单位代码
        public const short HUnitNameCol = 15;//计量单位名称
        public const short HBatchNoCol = 16;//批次
        public const short HProcIDCol = 17;//工序ID
        public const short HProcNumberCol = 18;//工序代码
        public const short HProcNameCol = 19;//工序名称
        public const short HDesignLifeCol = 20;//设计寿命
        public const short HLeaveLifeCol = 21;//剩余寿命
        /// <summary>
        /// The three employee columns are filled together by the F7 lookup in Sub_GridKey; only the
        /// ID column is read back on save.
        /// </summary>
        public const short HEmpIDCol = 22;//操作工ID
        public const short HEmpNumberCol = 23;//操作工代码
        public const short HEmpNameCol = 24;//操作工
        public const short HSourceIDCol = 25;//资源ID
        public const short HSourceNumberCol = 26;//资源代码
        public const short HSourceNameCol = 27;//生产资源
        /// <summary>
        /// Sub_ShowBill writes both date columns as short date strings, and Sub_SaveBill parses
        /// them back with ClsPub.isDate.
        /// </summary>
        public const short HBeginDateCol = 28;//开工时间
        public const short HEndDateCol = 29;//完工时间
        public const short HTimesCol = 30;//工作时间
        public const short HQtyCol = 31;//计划数量
        public const short HPriceCol = 32;//工序单价
        public const short HMoneyCol = 33;//计划金额
        /// <summary>
        /// Sub_ShowBill fills this hidden column from the stored entry, but Sub_SaveBill does not
        /// read it; it numbers each saved entry from its row position instead.
        /// </summary>
        public const short HEntryIDCol = 34;//单据体内码
        public const short HRemarkCol = 35;//备注
        public const short HSourceInterIDCol = 36;//源单表头内码
        public const short HSourceEntryIDCol = 37;//源单单据体内码
        public const short HSourceBillNoCol = 38;//源单代码
        public const short HSourceBillTypeCol = 39;//源单类型
        public const short HRelationQtyCol = 40;//核销数量
        public const short HRelationMoneyCol = 41;//核销金额
        /// <summary>
        /// Sub_ShowBill fills the row close date only when this close-man cell is non-empty, so an
        /// open row shows a blank date.
        /// </summary>
        public const short HCloseManCol = 42;//单据体关闭人
        public const short HEntryCloseDateCol = 43;//行关闭时间
        public const short HCloseTypeCol = 44;//关闭类型


        #region//系统信息
        /// <summary>
        /// Passed as sBillName to the template dialog in the preview, print and setup paths, so
        /// templates are listed under this module number.
        /// </summary>
        public const string ModName = "3808";//模块编号
        public const string ModCaption = "模具加工计划单";//模块名称
        public const string ModRightName = "Sc_MouldPlanBill";//单据权限
        /// <summary>
        /// Security_Log is called with the Edit right for editing, with the Check right for both
        /// checking and unchecking, with the Close right for closing and reopening, and with the
        /// Delete right for deletion, cancellation and restoring a cancelled document.
        /// </summary>
        public const string ModRightNameEdit = "Sc_MouldPlanBill_Edit";//单据修改权限
        public const string ModRightNameCheck = "Sc_MouldPlanBill_Check";//单据审核权限
        public const string ModRightNameClose = "Sc_MouldPlanBill_Close";//单据关闭权限
        public const string ModRightNameDelete = "Sc_MouldPlanBill_Delete";//单据删除权限
        public const string ModRightNameMoney = "Sc_MouldPlanBill_Money";//单据金额权限
        public const string ModRightNameQty = "Sc_MouldPlanBill_Qty";//单据数量权限

        /// <summary>
        /// Set to true after the delete, check, uncheck, close, reopen, cancellation and save paths
        /// reach the database; this form never sets it back to false.
        /// </summary>
        public bool BillChange = false;//单据是否修改过
        /// <summary>
        /// Starts as None. timer1_Tick treats every value other than Browse as a request for a new
        /// document. Sub_OperStatus has no case for None, so in that state it changes nothing.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus = ClsPub.Enum_BillStatus.None;//单据状态
        

        public long KeyID = 0;//关联单据上一窗体单据ID

        /// <summary>
        /// Sub_OperStatus sets this to false in Browse and to true in Add and Edit. Sub_GridKey and
        /// grdMain_CellLeave return at once while it is false, and grdMain_CellBeginEdit passes it
        /// to Xt_BaseBillFun.AllowEdit.
        /// </summary>
        public bool grdStatus = false;//单据体是否可输入
        #endregion

        #region//定义本窗体变量
        /// <summary>
        /// Holds the grid's current text editor while a cell is being edited.
        /// grdMain_EditingControlShowing attaches EditingControl_KeyDown to it and
        /// grdMain_CellEndEdit detaches it again, because DataGridView reuses its editing control
        /// and would otherwise collect one more KeyDown handler per edit.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;//表格编辑事件
        /// <summary>
        /// Replaced on every preview or print by Sub_SetReport; the two report callbacks read this
        /// field, so they always work on the report loaded last.
        /// </summary>
        private GridppReport Report;//打印报表
        /// <summary>
        /// Rebuilt at the start of every Sub_SaveBill from the screen contents, so nothing from an
        /// earlier save carries over.
        /// </summary>
        public ClsSc_MouldPlanBill BillNew = new ClsSc_MouldPlanBill();//新单据
        /// <summary>
        /// The document as last loaded from the database. Its omodel.HInterID is 0 for a new
        /// document and is the key that ShowBill, CheckBill, CloseBill, DeleteBill and the others
        /// receive.
        /// </summary>
        public ClsSc_MouldPlanBill BillOld = new ClsSc_MouldPlanBill();//旧单据
        /// <summary>
        /// Links grdMain to the one-row grdSum beneath it; Sc_MouldPlanBill_Load wires the two
        /// grids, and every SetSumGrid call recomputes totals through it.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();//单据体合计类

        #endregion




        public Sc_MouldPlanBill()
        {
            // Builds the controls and enables timer1. The first document is loaded by timer1_Tick,
            // not here.
            InitializeComponent();
        }


        #region//界面初始化
        /// <summary>
        /// 界面文本初始化
        /// </summary>
        public void Sub_ClearBill()
        {
            // Clears the header group box through the shared helper, then resets each audit label
            // in panel2, which sits outside gbUp and so is not reached by that helper.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);//表头清空
            // A new document shows the current user as maker. Sub_ShowBill overwrites this with
            // the stored maker after it calls this method.
            this.txtHMaker.Text = ClsPub.CurUserName;//制单人默认当前操作员
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";

            // Rebuilds the grid's columns and headers, so a following Sub_ShowBill fills a freshly
            // set-up grid.
            initGrid();
        }

        /// <summary>
        /// 修改单据
        /// </summary>
        private void Sub_EditBill()
        {
            // Each refusal below returns before BillStatus changes, so the form stays in Browse
            // with the same buttons.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";
            // Reloads the stored copy first, so the checks that follow judge the database state
            // rather than what the screen last showed, which another user may have changed in the
            // meantime.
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
            // Any stored HBillStatus above 1 blocks editing: a status of 1 passes, while 2 or more
            // shows the message and returns.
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
            // The state changes before Sub_OperStatus runs, because that method reads BillStatus
            // to decide which controls to enable.
            BillStatus = ClsPub.Enum_BillStatus.Edit;//单据状态变为修改
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number stays locked while editing. Only Sub_AddBill and Sub_CopyBill enable
            // it again.
            this.txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Runs the same sequence as Sub_EditBill: check the right, reload, refuse if checked
            // or if HBillStatus is above 1, ask the shared helper, and only then ask the user.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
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
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // BillChange is set on both branches, before the failure message and before the
                // success message.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // A fresh object has HInterID 0. Sub_Next then searches relative to the
                    // deleted number still shown in txtHBillNo, and a key still at 0 afterwards
                    // means nothing later was found, so the earlier neighbour is tried next.
                    BillOld = new ClsSc_MouldPlanBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    // When no neighbour exists either way, the screen is cleared and left in
                    // Browse with an empty document.
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    BillStatus = ClsPub.Enum_BillStatus.Browse;//单据状态变为浏览
                    Sub_OperStatus();
                }
            }
        }

        /// <summary>
        /// 保存表格列宽
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            // Widths are stored under this.Name. mrlk_Click restores the defaults under the same
            // key, and Sc_MouldPlanBill_FormClosing saves them again on close.
            Xt_BaseBillFun.SaveGrid(grdMain,this.Name);//保存表格列宽
        }

        /// <summary>
        /// 单据体增行
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            // oSumGrid carries grdMain, so the row is added to that grid with the sum grid kept
            // alongside.
            Xt_BaseBillFun.AddRow(oSumGrid);//单据体增行
        }

        /// <summary>
        /// 单据体删行
        /// </summary>
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);//单据体删行
        }

        /// <summary>
        /// 单据体默认列宽
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);//单据体默认列宽
        }

        /// <summary>
        /// 单据放弃处理
        /// </summary>
        private void Sub_AbandonBill()
        {
            // In Browse there is nothing unsaved, so the button does nothing. After OK, Sub_First
            // replaces BillOld and the screen with the first stored document, discarding the
            // edits; if no document exists it starts a new one instead.
            if (this.BillStatus == ClsPub.Enum_BillStatus.Add || this.BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// Form绘图
        /// </summary>
        private void Sc_MouldPlanBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a grey underline along the bottom edge of each audit label in panel2. For
            // txtHMaker at (71, 13) with size 98 by 15, the line runs from (71, 28) to (169, 28).
            Graphics oPaint = panel2.CreateGraphics();
            Pen oPen = new Pen(Color.Gray);
            oPen.Width = 1;
            oPaint.DrawLine(oPen, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            oPaint.DrawLine(oPen, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            oPaint.DrawLine(oPen, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            oPaint.DrawLine(oPen, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            oPaint.DrawLine(oPen, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            oPaint.DrawLine(oPen, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            oPaint.DrawLine(oPen, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            oPaint.DrawLine(oPen, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            oPaint.DrawLine(oPen, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            oPaint.DrawLine(oPen, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }

        /// <summary>
        /// 动态调整控件位置
        /// </summary>
        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// 窗体初始设置
        /// </summary>
        private void Sc_MouldPlanBill_Load(object sender, EventArgs e)
        {
            // NoCol matches HSnoCol, the sequence-number column. These links are needed before the
            // first SetSumGrid call, which comes from timer1_Tick or Sub_ShowBill.
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            // The window title and the caption label both come from ModCaption, not from the text
            // set in the designer.
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// 首张
        /// </summary>
        private void Sub_First()
        {
            // Browse is set before loading, so if no document exists Sub_AddBill moves the state to
            // Add.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
           // A fresh object means no key from the current document is left in BillOld, so
           // GetFirstBill fills it from scratch.
           BillOld = new ClsSc_MouldPlanBill();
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
        /// 上张
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Searches relative to the number in txtHBillNo and keeps the current BillOld. When
            // there is no earlier document nothing is redrawn, although BillStatus is already set
            // to Browse.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 下张
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Mirrors Sub_Prev in the other direction; Sub_DeleteBill relies on this leaving
            // BillOld's key unchanged when nothing is found.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 末张
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Unlike Sub_Prev and Sub_Next, starts from a fresh object because the last document
            // does not depend on the one shown.
            BillOld = new ClsSc_MouldPlanBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 审核
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";
            // The check works on BillOld as held in memory; unlike edit and delete, it does not
            // reload the document first.
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许审核", "提示");
                return;
            }
            // On success Sub_ShowBill reloads the document, so the checker label fills in and
            // Sub_OperStatus switches the buttons to the checked layout.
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
        /// 反审核
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Unchecking is guarded by the same check right as checking.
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
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 关闭单据
        /// </summary>
        private void Sub_CloseBill()
        {
            // Follows the same right, helper check, action and reload pattern; a reload after
            // closing shows the close man and the Closed picture.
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
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 反关闭
        /// </summary>
        private void Sub_Cancel()
        {
            // Reopening uses the close right. Errors come back through the shared
            // ClsPub.sExeReturnInfo, so they have to be shown before any other call overwrites it.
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
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 作废
        /// </summary>
        private void Sub_Cancelltion()
        {
            // Cancellation is guarded by the delete right. Once it succeeds, the reload fills
            // txtHDeleteMan, and Sub_OperStatus then shows the Deleted picture and disables
            // editing.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sReturnInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo + "，不允许作废", "提示");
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
        /// 作废恢复
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Restoring a cancelled document also uses the delete right; its failure message
            // reuses the cancellation text.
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
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion


        #region//菜单操作
        /// <summary>
        /// 新增
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            // The toolbar handlers below each pass straight to one Sub_ method, so their behaviour
            // is in those methods.
            Sub_AddBill();
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }

        /// <summary>
        /// 放弃
        /// </summary>
        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }

        /// <summary>
        /// 审核
        /// </summary>
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// 取消审核
        /// </summary>
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        /// <summary>
        /// 恢复
        /// </summary>
        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        /// <summary>
        /// 作废
        /// </summary>
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        /// <summary>
        /// 作废恢复
        /// </summary>
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        /// <summary>
        /// 首张
        /// </summary>
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }

        /// <summary>
        /// 上张
        /// </summary>
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }

        /// <summary>
        /// 下张
        /// </summary>
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }

        /// <summary>
        /// 末张
        /// </summary>
        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// 文本框背景颜色处理
        /// </summary>
        /// <param name="TextEnabled">true时光标在该框中，false时光标不在该框中</param>
        private void Sub_LrtextStatus(bool TextEnabled)
        {

            // Enabling or disabling gbUp turns every header input and lookup button on or off
            // together; the grid only changes colour here, while grdStatus controls whether it can
            // be edited.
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
        /// 单据复制
        /// </summary>
        private void Sub_CopyBill()
        {
            // Keeps the header and grid from the document on screen and switches to Add with a
            // newly generated number. BillOld is not reset, but Sub_SaveBill in Add calls AddBill,
            // so saving creates a separate record.
            this.BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();

            // The audit fields of the source document are cleared so the copy starts with the
            // current user as maker and no check, close, cancellation or update record.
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

        }

        /// <summary>
        /// 消息
        /// </summary>
        private void Sub_MesBill()
        {
            MessageBox.Show("已完成");
        }

        /// <summary>
        /// 复制单据
        /// </summary>
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// 消息
        /// </summary>
        private void xx_Click(object sender, EventArgs e)
        {
            Sub_MesBill();
        }

        /// <summary>
        /// 窗体启动时判断是否上张
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first makes this a one-shot start-up step: later ticks never happen, so
            // the loading below runs once.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // A caller that sets BillStatus to Browse before showing the form gets the chosen
            // document displayed; otherwise a new blank document is started.
            if (this.BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();//上张
            }
            else
            {
                Sub_AddBill();//首张新增
                // Only this branch needs the explicit call, because Sub_ShowBill already sets the
                // sum row at its end.
                Xt_BaseBillFun.SetSumGrid(oSumGrid);//设置合计行
            }
        }

        /// <summary>
        /// 窗体关闭时保存列宽
        /// </summary>
        private void Sc_MouldPlanBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Add;//单据状态变为新增
            // Column widths are saved on every close, so manual resizing persists without pressing
            // bclk.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// 新增单据处理
        /// </summary>
        private void Sub_AddBill()
        {
           
            // Both objects are replaced, so BillOld's key becomes 0 and nothing from the previous
            // document can reach Sub_SaveBill.
            BillNew = new ClsSc_MouldPlanBill();
            BillOld = new ClsSc_MouldPlanBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;//单据状态变为新增
            // Buttons switch to the Add layout before the clear, which re-enables gbUp so the
            // cleared fields can be typed into.
            Sub_OperStatus();
            Sub_ClearBill();//清空页面内容
            // The generated number depends on BillNew.BillType; any error text lands in the shared
            // ClsPub.sExeReturnInfo.
            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
           
        }

        /// <summary>
        /// 按钮状态处理
        /// </summary>
        public void Sub_OperStatus()
        {
            // Sets every toolbar button, the header box and grdStatus from BillStatus. The Browse
            // branch also reads the audit labels, so they must already hold the document's values
            // when it runs; Sub_ShowBill fills them first and calls this last.
            switch (BillStatus)
            {
                #region 浏览状态
                // The Browse branch picks the state picture in order. No checker gives the Check
                // button and no picture. A checker but no close man gives Uncheck and Checked.jpg.
                // Both filled gives Closed.jpg with Check and Uncheck both off. A delete man then
                // overrides all of these with Deleted.jpg.
                case ClsPub.Enum_BillStatus.Browse:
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



                        //--1正常并且未审核和未关闭未删除，
                        if (this.txtHChecker.Text.Trim() == "")
                        {
                            this.sh.Enabled = true;
                            this.qsh.Enabled = false;

                            this.xg.Enabled = true;
                            this.sc.Enabled = true;

                            this.pic1.Visible = false;
                            this.pic1.Image = null;
                        }
                        else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                        {
                            this.sh.Enabled = false;
                            this.qsh.Enabled = true;

                            this.xg.Enabled = false;
                            this.sc.Enabled = false;

                            this.pic1.Visible = true;
                            // Image.FromFile throws when the file is missing, so the pictures have
                            // to exist under ClsPub.AppPath in the Pic folder.
                            this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else//关闭
                        {
                            this.sh.Enabled = false;
                            this.qsh.Enabled = false;

                            this.xg.Enabled = false;
                            this.sc.Enabled = false;

                            this.pic1.Visible = true;
                            this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                        }

                        // Checked after the check/close choice so a cancelled document always
                        // shows Deleted.jpg and allows neither editing nor a check change,
                        // whatever its check or close state.
                        if (this.txtHDeleteMan.Text.Trim() != "")//作废
                        {
                            this.xg.Enabled = false;
                            this.sc.Enabled = false;

                            this.AddRow.Enabled = false;
                            this.DelRow.Enabled = false;
                            this.bc.Enabled = false;
                            this.fq.Enabled = false;

                            this.sh.Enabled = false;
                            this.qsh.Enabled = false;

                            this.pic1.Visible = true;
                            this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                        }

                        // Header entry and grid editing are turned off together in Browse; both are
                        // turned on again in Add and Edit.
                        this.Sub_LrtextStatus(false);
                        grdStatus = false;//单据体不可编辑

                        break;
                    }
                #endregion

                #region 新增状态
                // The Add and Edit layouts are the same: navigation, preview, copy and check
                // buttons are off, while save, abandon, row add and row delete are on.
                case ClsPub.Enum_BillStatus.Add:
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

                        // The header and grid are opened for input together;
                        // Sub_LrtextStatus(true) enables gbUp and grdStatus lets F7 lookups and
                        // edits through.
                        Sub_LrtextStatus(true);
                        grdStatus = true;//单据体可编辑        
                        this.fz.Enabled = false;

                        this.pic1.Visible = false;
                        this.pic1.Image = null;


                        break;
                    }
                #endregion

                #region 编辑状态
                // Edit reaches here only from Sub_EditBill after all of its checks have passed.
                case ClsPub.Enum_BillStatus.Edit:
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
                        grdStatus = true;//单据体可编辑
                        this.fz.Enabled = false;

                        this.pic1.Visible = false;
                        this.pic1.Image = null;

                        break;
                    }
                #endregion
            }
        }

        /// <summary>
        /// 显示单据
        /// </summary>
        public void Sub_ShowBill()
        {
            // These view objects resolve stored IDs into display numbers and names; oMould and
            // oUnit are each reused for more than one column.
            ClsGy_Department_View oDept = new ClsGy_Department_View();
            ClsGy_Group_View oGroup = new ClsGy_Group_View();
            ClsIF_Mould_View oMould = new ClsIF_Mould_View();
            ClsGy_Property_View oProp = new ClsGy_Property_View();
            ClsGy_Unit_View oUnit = new ClsGy_Unit_View();
            ClsIF_Process_View oProc = new ClsIF_Process_View();
            ClsGy_Employee_View oEmp = new ClsGy_Employee_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            // Reloads by BillOld's key. On failure the message is shown and the screen keeps its
            // earlier contents, buttons included.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Cleared only after a successful load, so a failed reload never leaves the form
            // blank.
            Sub_ClearBill();//清空页面内容
            //表头
            if (oDept.GetInfoByID(BillOld.omodel.HDeptID))
            {
                this.txtHDeptID.Text = oDept.omodel.HName;
                this.txtHDeptID.Tag = oDept.omodel.HItemID.ToString();
            }
            if (oGroup.GetInfoByID(BillOld.omodel.HGroupID))
            {
                this.txtHGroupID.Text = oGroup.omodel.HName;
                this.txtHGroupID.Tag = oGroup.omodel.HItemID.ToString();
            }
            if (oMould.GetInfoByID(BillOld.omodel.HMouldID))
            {
                this.txtHMouldID.Text = oMould.omodel.HName;
                this.txtHMouldID.Tag = oMould.omodel.HItemID.ToString();
            }
            this.txtHBillNo.Text = BillOld.omodel.HBillNo;
            this.dtpHDate.Value = BillOld.omodel.HDate;
            this.txtHRemark.Text = BillOld.omodel.HRemark;
            this.txtHSumTimes.Text = BillOld.omodel.HSumTimes.ToString();
            this.txtHExplanation.Text = BillOld.omodel.HExplanation;
            this.txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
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

            //表体
            int i = 0;
            // A row is added whenever i reaches the last row, so one spare row always follows the
            // filled ones. With a one-row grid, i = 0 meets 0 >= 0, a row is added, and row 0 is
            // filled while row 1 stays blank.
            foreach (ClsSc_MouldPlanBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // The name, number and model cells are filled only when the mould still exists;
                // the ID cell is written either way.
                if (oMould.GetInfoByID(oSub.HMaterID))
                {
                    oRow.Cells[HMaterNumberCol].Value = oMould.omodel.HNumber;
                    oRow.Cells[HMaterNameCol].Value = oMould.omodel.HName;
                    oRow.Cells[HMaterModelCol].Value = oMould.omodel.HModel;
                }
                oRow.Cells[HPropertyIDCol].Value = oSub.HPropertyID.ToString();
                if (oProp.GetInfoByID(oSub.HPropertyID))
                {
                    oRow.Cells[HPropertyNumberCol].Value = oProp.omodel.HNumber;
                    oRow.Cells[HPropertyNameCol].Value = oProp.omodel.HName;
                }
                oRow.Cells[HSecUnitIDCol].Value = oSub.HSecUnitID.ToString();
                if (oUnit.GetInfoByID(oSub.HSecUnitID))
                {
                    oRow.Cells[HSecUnitNumberCol].Value = oUnit.omodel.HNumber;
                    oRow.Cells[HSecUnitNameCol].Value = oUnit.omodel.HName;
                }
                oRow.Cells[HSecUnitRateCol].Value = oSub.HSecUnitRate.ToString();
                // oUnit is reused here, so the secondary unit's lookup result is overwritten
                // before the primary unit is displayed; each pair of cells is written right after
                // its own lookup.
                oRow.Cells[HUnitIDCol].Value = oSub.HUnitID.ToString();
                if (oUnit.GetInfoByID(oSub.HUnitID))
                {
                    oRow.Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                    oRow.Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                }
                oRow.Cells[HBatchNoCol].Value = oSub.HBatchNo;
                oRow.Cells[HProcIDCol].Value = oSub.HProcID.ToString();
                if (oProc.GetInfoByID(oSub.HProcID))
                {
                    oRow.Cells[HProcNumberCol].Value = oProc.omodel.HNumber;
                    oRow.Cells[HProcNameCol].Value = oProc.omodel.HName;
                }
                oRow.Cells[HDesignLifeCol].Value = oSub.HDesignLife.ToString();
                oRow.Cells[HLeaveLifeCol].Value = oSub.HLeaveLife.ToString();
                oRow.Cells[HEmpIDCol].Value = oSub.HEmpID.ToString();
                if (oEmp.GetInfoByID(oSub.HEmpID))
                {
                    oRow.Cells[HEmpNumberCol].Value = oEmp.omodel.HNumber;
                    oRow.Cells[HEmpNameCol].Value = oEmp.omodel.HName;
                }
                oRow.Cells[HSourceIDCol].Value = oSub.HSourceID.ToString();
                if (oSource.GetInfoByID(oSub.HSourceID))
                {
                    oRow.Cells[HSourceNumberCol].Value = oSource.omodel.HNumber;
                    oRow.Cells[HSourceNameCol].Value = oSource.omodel.HName;
                }
                oRow.Cells[HBeginDateCol].Value = oSub.HBeginDate.ToShortDateString();
                oRow.Cells[HEndDateCol].Value = oSub.HEndDate.ToShortDateString();
                oRow.Cells[HTimesCol].Value = oSub.HTimes.ToString();
                oRow.Cells[HQtyCol].Value = oSub.HQty.ToString();
                oRow.Cells[HPriceCol].Value = oSub.HPrice.ToString();
                oRow.Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                oRow.Cells[HEntryIDCol].Value = oSub.HEntryID.ToString();
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = oSub.HCloseMan;
                // The close date is shown only for rows that have a close man; an open row gets an
                // empty string instead of a default date.
                oRow.Cells[HEntryCloseDateCol].Value = oSub.HCloseMan == "" ? "" : oSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = oSub.HCloseType;
                i++;
            }
            // Totals are set before Sub_OperStatus, and the status call comes last because it
            // needs the audit labels filled above.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);//设置合计行
            Sub_OperStatus();
        }

        /// <summary>
        /// 检查是否允许保存功能
        /// </summary>
        private bool Sub_AllowSave()
        {
            // The header pickers store the chosen ID in Tag, and ClsPub.isLong reads it. A Tag of
            // "0", which the TextChanged handlers set when a box is emptied, counts as nothing
            // selected. The mould field is not required here.
            if (ClsPub.isLong(this.txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("生产车间没有选择！", "提示");
                return false;
            }

            if (ClsPub.isLong(this.txtHGroupID.Tag) == 0)
            {
                MessageBox.Show("生产班组没有选择！", "提示");
                return false;
            }

            // The trimmed number is checked together with the current state and BillOld's key; a
            // match refuses the save before any data is built.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }



            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsSc_MouldPlanBillSub oBillSub = new ClsSc_MouldPlanBillSub();
            // A fresh object means a key reaches BillNew only through the two assignments below;
            // in Add it stays 0 until AddBill sets it.
            BillNew = new ClsSc_MouldPlanBill();
            this.lblCaption.Focus();
            #region 数据合法性检查
            //检查表头必须输入项目
            //业务日期必须在会计期间内
            //获取当前会计年度和期间

            if (!Sub_AllowSave())
            {
                return false;
            }

            // Edit and Browse reuse the loaded key so ModifyBill updates that record; Add leaves
            // it at 0.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            //现行会计年度和会计期间
            string sReturnInfo = "";
            int nYear = 0;
            int nPeriod = 0;
            // The helper derives the accounting year and period from the document date. If the
            // date falls outside an allowed period, the save stops here, before the grid is read.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref nYear, ref nPeriod, ref sReturnInfo))
            {
                MessageBox.Show(sReturnInfo, "提示");
                return false;
            }
            BillNew.omodel.HYear = nYear; //会计年度
            BillNew.omodel.HPeriod = nPeriod; //会计期间

            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = this.dtpHDate.Value;
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            // IDs come from each field's Tag, not its text; typed text that did not come from a
            // lookup leaves the Tag unchanged.
            BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);
            BillNew.omodel.HGroupID = ClsPub.isLong(this.txtHGroupID.Tag);
            BillNew.omodel.HMouldID = ClsPub.isLong(this.txtHMouldID.Tag); //模具内码
            BillNew.omodel.HSumTimes = ClsPub.isLong(this.txtHSumTimes.Text);
            BillNew.omodel.HExplanation = ClsPub.isStrNull(this.txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(this.txtHInnerBillNo.Text);

            //保存单据体
            BillNew.DetailColl = new List<ClsSc_MouldPlanBillSub>();
            // Every row is scanned, but only rows whose mould ID is non-zero are saved, which
            // drops the spare blank rows. HEntryID is the row position plus 1: with moulds in rows
            // 0 and 2 and row 1 empty, the saved entries are 1 and 3.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                //模具已选择
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    ClsSc_MouldPlanBillSub oBillSubNew = new ClsSc_MouldPlanBillSub();
                    oBillSubNew.HEntryID = i + 1;//单据体分录号
                    oBillSubNew.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);


                    #region   基类属性
                    oBillSubNew.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);//源单表头内码
                    oBillSubNew.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);//源单分录内码
                    oBillSubNew.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);//源单类型
                    oBillSubNew.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);//源单单号
                    oBillSubNew.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);//核销数量
                    oBillSubNew.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);//核销金额
                    oBillSubNew.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);//关闭人
                    oBillSubNew.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);//行关闭时间
                    oBillSubNew.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);//关闭类型
                    #endregion

                    oBillSubNew.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);//物料ID
                    oBillSubNew.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);//颜色ID
                    oBillSubNew.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);//计量单位ID
                    oBillSubNew.HSecUnitRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);//辅计量换算率
                    oBillSubNew.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);//计量单位
                    oBillSubNew.HSourceID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceIDCol].Value);//来源
                    oBillSubNew.HEmpID = ClsPub.isLong(grdMain.Rows[i].Cells[HEmpIDCol].Value);//操作工ID
                    oBillSubNew.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);//批次
                    oBillSubNew.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);//计划数量
                    oBillSubNew.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);//工序单价
                    // The planned amount is read as a double, like price and quantity, so any
                    // fraction in the amount cell is carried into HMoney.
                    oBillSubNew.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);//计划金额
                    oBillSubNew.HDesignLife = ClsPub.isLong(grdMain.Rows[i].Cells[HDesignLifeCol].Value);//设计寿命
                    oBillSubNew.HLeaveLife = ClsPub.isLong(grdMain.Rows[i].Cells[HLeaveLifeCol].Value);//剩余寿命
                    oBillSubNew.HBeginDate = ClsPub.isDate(grdMain.Rows[i].Cells[HBeginDateCol].Value);//开工时间
                    oBillSubNew.HEndDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEndDateCol].Value);//完工时间
                    oBillSubNew.HTimes = ClsPub.isLong(grdMain.Rows[i].Cells[HTimesCol].Value);//工作时间
                    oBillSubNew.HProcID = ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value);//工序ID
                    // Each chosen row must have a process and a positive quantity. The first row
                    // that fails stops the whole save, and since nothing is written until after
                    // this loop, no partial document is stored.
                    if (oBillSubNew.HProcID == 0)
                    {
                        MessageBox.Show("工序没有选择！", "提示");
                        return false;
                    }
                    // Zero and negative quantities are both refused; an unparsable quantity cell
                    // is refused as well if ClsPub.isDoule turns it into 0.
                    if (oBillSubNew.HQty<= 0)
                    {
                        MessageBox.Show("计划数必须大于0！", "提示");
                        return false;
                    }


                    BillNew.DetailColl.Add(oBillSubNew);
                }
            }
            #endregion

            #region 保存单据
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                // After AddBill, BillNew's key is copied to BillOld, and Sub_ShowBill reloads from
                // the database so the screen shows the stored document with its maker and date.
                if (BillNew.AddBill(ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                    BillStatus = ClsPub.Enum_BillStatus.Browse;//单据状态变为浏览
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                    Sub_OperStatus();
                    return true;
                }
                else
                {
                    MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    return false;
                }
            }
            else
            {
                // Updates the record under the key copied from BillOld above. The screen is not
                // reloaded after a modify; only the buttons are reset.
                if (BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                    // Only Edit returns to Browse after a modify; any other state reaching this
                    // branch keeps its state when Sub_OperStatus resets the buttons.
                    if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                    {
                        BillStatus = ClsPub.Enum_BillStatus.Browse;//单据状态变为浏览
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
        }

        #region//初始化单据体和合计行
        /// <summary>
        /// 初始化网格
        /// </summary>
        private void initGrid()
        {
            //初始化表格
            grdMain.ColumnCount = 45;
            // The shared helper receives this.Name, the key under which bclk_Click and the closing
            // handler store the grid layout.
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            //初始化表格表头
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HMaterIDCol].HeaderText = "模具ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "模具代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "模具名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HUnitNumberCol].HeaderText = "计量单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "计量单位名称";
            grdMain.Columns[HBatchNoCol].HeaderText = "批次";            
            grdMain.Columns[HProcIDCol].HeaderText = "工序代码";
            grdMain.Columns[HProcNumberCol].HeaderText = "工序代码";
            grdMain.Columns[HProcNameCol].HeaderText = "工序名称";
            grdMain.Columns[HDesignLifeCol].HeaderText = "设计寿命";
            grdMain.Columns[HLeaveLifeCol].HeaderText = "剩余寿命";
            grdMain.Columns[HEmpNumberCol].HeaderText = "操作工代码";
            grdMain.Columns[HEmpNameCol].HeaderText = "操作工名字";
            grdMain.Columns[HSourceNumberCol].HeaderText = "生产资源代码";
            grdMain.Columns[HSourceNameCol].HeaderText = "生产资源名字";
            grdMain.Columns[HBeginDateCol].HeaderText = "开工时间";   
            grdMain.Columns[HEndDateCol].HeaderText = "完工时间";
            grdMain.Columns[HTimesCol].HeaderText = "预计时间";
            grdMain.Columns[HQtyCol].HeaderText = "计划数量";
            grdMain.Columns[HPriceCol].HeaderText = "工序工价";
            grdMain.Columns[HMoneyCol].HeaderText = "预计金额";            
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

            //隐藏列
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HEmpIDCol].Visible = false;
            grdMain.Columns[HSourceIDCol].Visible = false;
            grdMain.Columns[HPropertyIDCol].Visible = false;
            grdMain.Columns[HPropertyNumberCol].Visible = false;
            grdMain.Columns[HPropertyNameCol].Visible = false;
            grdMain.Columns[HSecUnitIDCol].Visible = false;
            grdMain.Columns[HSecUnitNumberCol].Visible = false;
            grdMain.Columns[HSecUnitNameCol].Visible = false;
            grdMain.Columns[HSecUnitRateCol].Visible = false;


            grdMain.Columns[HProcIDCol].Visible = false;
       


            string sHidColumnEdit;
            // The short constants join with commas into the text
            // "3,7,10,12,14,31,32,33,16,28,29,20,21,23,30,35,26,18", which initGridLast receives
            // as its first list.
            sHidColumnEdit = HMaterNumberCol + "," +
                            HPropertyNumberCol + "," +
                            HSecUnitNumberCol + "," +
                            HSecUnitRateCol + "," +
                            HUnitNumberCol + "," +
                            HQtyCol + "," +
                            HPriceCol + "," +
                            HMoneyCol + "," +
                            HBatchNoCol + "," +
                            HBeginDateCol + "," +
                            HEndDateCol + "," +
                            HDesignLifeCol + "," +
                            HLeaveLifeCol + "," +
                            HEmpNumberCol + "," +
                            HTimesCol + "," +
                            HRemarkCol + "," +
                            HSourceNumberCol + "," +
                            HProcNumberCol;
            string sHideTotal;
            // This second list comes out as "0,31,33".
            sHideTotal = HTagCol + "," +
                    HQtyCol + "," + HMoneyCol;
            Xt_BaseBillFun.initGridLast(sHidColumnEdit, sHideTotal, oSumGrid);
        }

        /// <summary>
        /// 行数发生变化，处理
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)
            {
            }
           
        }

        /// <summary>
        /// 单据体表体数量处理
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            // Clears the edit flag that Sub_GridKey sets when a key arrives in a cell editor.
            oSumGrid.EditStatus = false;//未处于编辑状态
            return true;
        }

        /// <summary>
        /// 单据体表体指定行的合法性检查
        /// </summary>
        /// <param name="Row">行数</param>
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            return true;

        }

       
        //处理按键事件
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Employee_View oEmp = new ClsGy_Employee_View();
            ClsGy_Group_View oGroup = new ClsGy_Group_View();
            ClsGy_Department_View oDept = new ClsGy_Department_View();
            ClsIF_Mould_View oMould = new ClsIF_Mould_View();
            ClsGy_Property_View oProp = new ClsGy_Property_View();
            ClsGy_Unit_View oUnit = new ClsGy_Unit_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            ClsIF_Process_View oProc = new ClsIF_Process_View();


            // Outside Add and Edit no lookup opens, even when a cell editor receives F7.
            if (!grdStatus)
            {
                return;
            }

            // Marks the sum grid as being in an edit; CheckGridCell clears this again.
            oSumGrid.EditStatus = true;//处于编辑状态

            switch (sKeyCode)
            {
               
                #region F7键
                // F7 opens the lookup for the current column.
                case (int)Keys.F7:
                    {
                        switch (sCol)
                        {
                           
                            // Choosing a mould fills the ID column that Sub_SaveBill tests to
                            // decide whether the row is saved. Writing oEdit.Text too matters
                            // because DataGridView copies the editor's text into the cell when the
                            // edit ends, which would otherwise overwrite the chosen number.
                            case HMaterNumberCol:
                                {
                                    oMould.WherePart ="";
                                    if (oMould.RefreshView())
                                    {
                                        grdMain.Rows[sRow].Cells[HMaterIDCol].Value = oMould.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = oMould.omodel.HNumber;
                                        grdMain.Rows[sRow].Cells[HMaterNameCol].Value = oMould.omodel.HName;
                                        grdMain.Rows[sRow].Cells[HMaterModelCol].Value = oMould.omodel.HModel;
                                        oEdit.Text = oMould.oModel.HNumber;
                                       
                                    }
                                    else
                                    {
                                        // When the lookup returns false, the ID becomes 0 and the
                                        // texts are emptied, so the row no longer counts as having
                                        // a mould and Sub_SaveBill skips it.
                                        grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                        grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                                      
                                    }
                                    break;
                                }
                            case HPropertyNumberCol:
                                {
                                    oProp.WherePart ="";
                                    if (oProp.RefreshView())
                                    {
                                        grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = oProp.oModel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = oProp.oModel.HNumber;
                                        grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = oProp.oModel.HName;
                                        oEdit.Text = oProp.oModel.HNumber;
                                    }
                                    else
                                    {
                                        // When the lookup returns false, the existing colour
                                        // choice is wiped, not kept.
                                        grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                        grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                                    }
                                    break;
                                }
                            case HSecUnitNumberCol:
                                {
                                    // The shared unit picker writes the ID, number and name into
                                    // the three columns passed in; the editor text is then copied
                                    // from the number cell so the end of the edit keeps it.
                                    ClsBaseSelect.SetGridByUnit(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                                    oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                                    break;
                                }
                            case HProcNumberCol:
                                {
                                    oProc.WherePart = "";
                                    if (oProc.RefreshView())
                                    {
                                        grdMain.Rows[sRow].Cells[HProcIDCol].Value = oProc.oModel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HProcNumberCol].Value = oProc.oModel.HNumber;
                                        grdMain.Rows[sRow].Cells[HProcNameCol].Value = oProc.oModel.HName;
                                        oEdit.Text = oProc.oModel.HNumber;
                                    }
                                    else
                                    {
                                        // When the lookup returns false, the process ID becomes 0,
                                        // and Sub_SaveBill then refuses the save with the
                                        // missing-process message if the row has a mould.
                                        grdMain.Rows[sRow].Cells[HProcIDCol].Value = 0;
                                        grdMain.Rows[sRow].Cells[HProcNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HProcNameCol].Value = "";
                                    }

                                    break;
                                }
                            case HSourceNumberCol:
                                {
                                    oSource.WherePart = "";
                                    if (oSource.RefreshView())
                                    {
                                        grdMain.Rows[sRow].Cells[HSourceIDCol].Value = oSource.oModel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = oSource.oModel.HNumber;
                                        grdMain.Rows[sRow].Cells[HSourceNameCol].Value = oSource.oModel.HName;
                                        oEdit.Text = oSource.oModel.HNumber;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[HSourceIDCol].Value = 0;
                                        grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";
                                    }
                                    break;
                                }
                            case HUnitNumberCol:
                                {
                                    ClsBaseSelect.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                                    oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                                    break;
                                }
                            case HEndDateCol:
                                {
                                    // The date picker writes the chosen date into the cell, and
                                    // the editor is synced to it for the same reason as the other
                                    // lookups.
                                    ClsPub_BLL.Sub_SelectDate(grdMain, sRow, HEndDateCol);
                                    oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HEndDateCol].Value);
                                    break;
                                }
                            case HBeginDateCol:
                                {
                                    ClsPub_BLL.Sub_SelectDate(grdMain, sRow, HBeginDateCol);
                                    oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HBeginDateCol].Value);
                                    break;
                                }
                            case HEmpNumberCol:
                                {
                                    oEmp.WherePart = "";
                                    // Both calls must succeed: RefreshView supplies the chosen ID,
                                    // and GetInfoByID loads that employee into omodel, from which
                                    // the cells are filled.
                                    if (oEmp.RefreshView() && oEmp.GetInfoByID(oEmp.oModel.HItemID))
                                    {
                                        grdMain.Rows[sRow].Cells[HEmpIDCol].Value = oEmp.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HEmpNumberCol].Value = oEmp.omodel.HNumber;
                                        grdMain.Rows[sRow].Cells[HEmpNameCol].Value = oEmp.omodel.HName;
                                        oEdit.Text = oEmp.omodel.HNumber;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[HEmpIDCol].Value = 0;
                                        grdMain.Rows[sRow].Cells[HEmpNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HEmpNameCol].Value = "";
                                    }
                                    break;
                                }       
                           

                        }
                        break;
                    }
                #endregion
            }
        }

        /// <summary>
        /// 判断单据体指定行是否为空行
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return true;
        }

        /// <summary>
        /// 单据体编辑前事件
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The column comes from CurrentCell. When Xt_BaseBillFun.AllowEdit returns true for
            // the current grdStatus and column, the edit is cancelled before an editor appears.
            int Col = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, Col))
            {
                e.Cancel = true;
                return;
            }

        }

        /// <summary>
        /// 单据体滚动触发事件
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling moves the visible columns, so the sum row is recomputed and realigned and
            // the current row is shown through oSumGrid.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// 单据题编辑后
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Totals are recomputed after every committed edit, so a changed quantity or amount
            // shows in grdSum at once.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);


            RowCount(e.RowIndex, 0);//执行行数变化部分

            if (EditingControl != null)
            {
                // Detaching here pairs with the attach in grdMain_EditingControlShowing, so one F7
                // press runs exactly one lookup.
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            }

        }

        /// <summary>
        /// 鼠标离开单据体时数据校验
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // In Browse nothing can have changed, so the recalculation is skipped.
            if (!grdStatus)
            {//不能为编辑状态
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        /// <summary>
        /// 列宽度改变时，相应调整统计表统计列位置
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // grdSum mirrors grdMain's columns, so a width change has to be applied to the sum row
            // as well.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// 选中表格控件事件
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box editors receive the KeyDown hook, and combo box or check box cells get
            // no F7 lookup. The CurrentCell check guards against a call with no current cell.
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += EditingControl_KeyDown;
            }
        }

        /// <summary>
        /// 表格输入框按键事件
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue is the key code without modifier bits, so F7 with Shift or Ctrl still
            // equals (int)Keys.F7 and opens the lookup.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        /// <summary>
        /// 滚动条滚动时更新结算表的统计列
        /// </summary>
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion
        #region//打印相关

        /// <summary>
        /// 打印预览
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            // Previews only when the template dialog returns OK, using the template name the user
            // picked.
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = Sc_MouldPlanBill.ModName;
            frm.sBillModel = Sc_MouldPlanBill.ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// 格式化特定项目数据
        /// </summary>
        private void ReportBeforePostRecord()
        {
            #region//表头数据替换
            // Header values are written into named template fields, so each of these names must
            // exist in the chosen template. The date goes through DateTime.ToString and so carries
            // the time as well, formatted by the current culture.
            Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
            #endregion
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report each time keeps the two event handlers from piling up on one report
            // object across repeated prints.
            Report = new GridppReport();
            // Templates are read from the PrintTmp folder under ClsPub.AppPath, named after the
            // choice plus the .grf extension.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// 生成明细行数据
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            // The detail records are copied from grdMain, with the hidden grdPrint handed to the
            // shared helper as well.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 22);
        }

        /// <summary>
        /// 设置方案
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template dialog for this module only so templates can be managed; its
            // result is not used.
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = Sc_MouldPlanBill.ModName;
            frm.sBillModel = Sc_MouldPlanBill.ModCaption;
            frm.ShowDialog();
        }

        /// <summary>
        /// 打印当前单据
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            // Same flow as the preview, but sends the report to print.
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = Sc_MouldPlanBill.ModName;
            frm.sBillModel = Sc_MouldPlanBill.ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.Print(true);
            }
        }


        #endregion

        /// <summary>
        /// 源单模具加工转换时,点选单号选择源单进行单据转换
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {

            // Only the "模具设计计划单" source type does anything here; with "手工录入" selected the button
            // has no effect.
            if (this.cmbSourceBillType.Text.Trim() == "模具设计计划单")
            {
                string sReturnInfo = "";
                Cls_S_Sc_MouldDesignPlanBill oSourceBill = new Cls_S_Sc_MouldDesignPlanBill();
                // Only when the selection form returns true are its chosen lines passed to
                // FillSelectData.
                if (oSourceBill.Refresh(sReturnInfo))
                {
                    FillSelectData(oSourceBill.oBillSelectColl);
                }
            }
        }

        /// <summary>
        /// 通用源单转换
        /// </summary>
        /// <param name="oList"></param>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet oSet;
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            // Changelock is held true for the whole fill and released just before the sum grid is
            // recomputed once at the end.
            oSumGrid.Changelock = true;
            initGrid();
            // Starts at -1 so the first imported line, after i++, goes into row 0.
            int i = -1;

            foreach (DBUtility.BillSelect oBillSelect in oList)
            {
                // Only selections of bill type "3810" add a row and advance i.
                if (oBillSelect.BillType == "3810")
                {
                    i++;
                    this.grdMain.Rows.Add();
                    // DoEvents keeps the window repainting while one query per selected line runs.
                    Application.DoEvents();
                    // Each selected line is looked up by its main and sub IDs, and the first row
                    // found is written into grid row i.
                    string sSQL = "select * from h_v_Sc_MouldDesignPlanBillList " +
                        "where hmainid=" + oBillSelect.BillMainID + " and hsubid=" + oBillSelect.BillSubID;
                    oSet = oCn.RunProcReturn(sSQL, "h_v_Sc_MouldDesignPlanBillList");
                    Sub_WriteInForm(oSet.Tables[0], i);
                    Application.DoEvents();
                }
            }

            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sub_WriteInForm(System.Data.DataTable oTable, int i)
        {
            // Each imported row sets the header workshop from the source row, so after the loop
            // the workshop comes from the last imported row. Row i keeps the design plan line it
            // came from; a line no longer found leaves the row blank.
            if (oTable.Rows.Count == 0) return;
            // HDeptID goes into Tag, which Sub_AllowSave and Sub_SaveBill read, and the department
            // name goes into the visible text.
            this.txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            this.txtHDeptID.Text = oTable.Rows[0]["申请部门名称"].ToString();
            this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            // Written as "3810", the same type FillSelectData filters on, so every imported row
            // records where it came from.
            this.grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = "3810";

        }

        #region//选择按钮

        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            // The chosen group's name becomes the text and its ID the Tag. When the lookup returns
            // false the text is emptied, and txtHGroupID_TextChanged then resets the Tag to "0".
            ClsGy_Group_View oTemp = new ClsGy_Group_View();
            if (oTemp.RefreshView())
            {
                this.txtHGroupID.Text = oTemp.oModel.HName;
                this.txtHGroupID.Tag = oTemp.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHGroupID.Text = "";
            }
        }

        private void txtHGroupID_TextChanged(object sender, EventArgs e)
        {
            // An empty box always means no group: resetting the Tag to "0" makes Sub_AllowSave
            // refuse the save. Typing a name by hand does not change the Tag, so the earlier ID
            // stays.
            if (this.txtHGroupID.Text.Trim() == "")
            {
                this.txtHGroupID.Tag = "0";
            }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // Same pattern as the group picker; cancelling clears the workshop, and the
            // TextChanged handler zeroes its Tag.
            ClsGy_Department_View oTemp = new ClsGy_Department_View();
            if (oTemp.RefreshView())
            {
                this.txtHDeptID.Text = oTemp.oModel.HName;
                this.txtHDeptID.Tag = oTemp.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHDeptID.Text = "";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // Keeps Tag and text consistent for the workshop, whose zero Tag blocks saving.
            if (this.txtHDeptID.Text.Trim() == "")
            {
                this.txtHDeptID.Tag = "0";
            }
        }

        private void txtHMouldID_Click(object sender, EventArgs e)
        {
            // Wired to cmdHMouldID. The mould's ID goes into Tag, which Sub_SaveBill saves as
            // HMouldID; cancelling clears the text and so resets the Tag.
            ClsIF_Mould_View oTemp = new ClsIF_Mould_View();
            if (oTemp.RefreshView())
            {
                this.txtHMouldID.Text = oTemp.omodel.HName;
                this.txtHMouldID.Tag = oTemp.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHMouldID.Text = "";
            }
        }

      

        private void txtHMouldID_TextChanged(object sender, EventArgs e)
        {
            // An emptied mould box saves as ID 0; unlike workshop and group, the mould is not
            // required by Sub_AllowSave.
            if (this.txtHMouldID.Text.Trim() == "")
            {
                this.txtHMouldID.Tag = "0";
            }
        }
        /// <summary>
        /// The 其他 drop-down items run the same methods as the toolbar buttons, so both paths share
        /// one set of rights and state checks.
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

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog edits the hidden-column choice for this form's name; after it closes,
            // ClsPub.HideGridView applies the stored choice to grdMain at once.
            Gy_GridView_Hide mForm = new Gy_GridView_Hide();
            mForm.KeyItem = this.Name;
            mForm.oGrd = grdMain;
            mForm.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        #endregion

       
    }

}
