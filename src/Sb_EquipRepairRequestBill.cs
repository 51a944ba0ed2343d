/*
 * Edits and browses one equipment repair request bill at a time, with a header in gbUp, a detail
 * grid grdMain with a sum strip grdSum, and audit labels for maker, checker, closer, voider and
 * updater. BillOld holds the bill loaded through the DAL layer and drives navigation and every
 * status action, while BillNew is rebuilt from the screen on each save and written with AddBill or
 * ModifyBill. BillStatus is the shared state: Sub_OperStatus turns it and the audit labels into
 * toolbar enablement and header editability, and grdStatus gates grid key handling. On start, the
 * one-shot timer either shows the bill whose HInterID is already in BillOld or starts a new bill.
 * Each of the six status actions ends, on success, in Sub_ShowBill, which reloads the bill from
 * storage and refreshes the buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;//pic
using System.Threading;//添加线程引用
using Pub_Class;
using Model;
using DAL;
using BLL;
using WarM;

namespace WorkM
{
    public partial class Sb_EquipRepairRequestBill : System.Windows.Forms.Form
    {
        #region 列定义

        /// <summary>
        /// Column indices into grdMain. initGrid sets ColumnCount to 20, so these cover 0 to 19.
        /// Sub_ShowBill, Sub_SaveBill and Sub_GridKey reach cells only through these constants, so
        /// moving one means checking all three. HSnoCol, value 1, matches the literal 1 that the
        /// load handler gives to oSumGrid.NoCol.
        /// </summary>
        public const Int16 HTagCol        =  0;     //Htag        4
        public const Int16 HSnoCol        =  1;     //HSno        5
        public const Int16 HRepairIDCol   =  2;     //HRepairID   7
        public const Int16 HRepairNumberCol   =  3;     //HRepairNumber   7
        public const Int16 HRepairNameCol = 4;       //HRepairName  9
        public const Int16 HRepairExplanationCol = 5;//HRepairExplanation
        public const Int16 HMangerIDCol = 6;//HMangerID
        public const Int16 HMangerNumberCol = 7;//HMangerNumber
        public const Int16 HMangerNameCol = 8;//HMangerName
        public const Int16 HRemarkCol     =  9;    //HRemark
        public const Int16 HSourceInterIDCol = 10;//HSourceInterID
        public const Int16 HSourceEntryIDCol = 11;//HSourceEntryID
        public const Int16 HSourceBillNoCol = 12;//HSourceBillNo
        public const Int16 HSourceBillTypeCol = 13;//HSourceBillType
        public const Int16 HRelationQtyCol = 14;//HRelationQty
        public const Int16 HRelationMoneyCol = 15;//HRelationMoney
        public const Int16 HCloseManCol = 16;//HCloseMan
        public const Int16 HEntryCloseDateCol = 17;//HEntryCloseDate
        public const Int16 HCloseTypeCol = 18;//HCloseType
        public const Int16 HEntryIDCol = 19;//HEntryID

        #endregion

        #region 权限名称定义
        /// <summary>
        /// These right names are passed to ClsPub.Security_Log. The Edit name guards saving and
        /// deleting, the Check name guards check and uncheck, the Close name guards close and
        /// restore, and the Delete name guards void and return to normal.
        /// </summary>
        public const string ModRightName = "Sb_EquipRepairRequestBill";
        public const string ModRightNameEdit = "Sb_EquipRepairRequestBill_Edit";
        public const string ModRightNameCheck = "Sb_EquipRepairRequestBill_Check";
        public const string ModRightNameClose = "Sb_EquipRepairRequestBill_Close";
        public const string ModRightNameDelete = "Sb_EquipRepairRequestBill_Delete";
        public const string ModRightNameMoney = "Sb_EquipRepairRequestBill_Money";
        public const string ModRightNameQty = "Sb_EquipRepairRequestBill_Qty";
        #endregion

        #region 变量定义

        /// <summary>
        /// Passed as sBillName to the print template dialog, together with ModCaption as
        /// sBillModel, in yl_Click, dy_Click and set_Click.
        /// </summary>
        public string ModName = "3908";
        public string ModCaption = "设备请修单";         //窗体名称
        /// <summary>
        /// Replaced by Sub_AddBill and again at the start of every save, then filled from the
        /// screen. Its BillType also feeds CreateBillCode whenever a new bill number is generated.
        /// </summary>
        public DAL.ClsSb_EquipRepairRequestBill BillNew = new DAL.ClsSb_EquipRepairRequestBill();    //新单据
        /// <summary>
        /// The bill on screen. Its omodel.HInterID is the key for ShowBill, delete and every status
        /// action. Sub_Prev and Sub_Next move it relative to the number shown in txtHBillNo.
        /// </summary>
        public DAL.ClsSb_EquipRepairRequestBill BillOld = new DAL.ClsSb_EquipRepairRequestBill();    //处理中的单据
        public bool BillChange = false;                   //单据是否更改过，用于在返回前刷新上级查询
        public ClsPub.Enum_BillStatus BillStatus;         //单据状态
        public Int64 KeyID;                               //外部传入要显示的单据ID
        /// <summary>
        /// True only in Add and Edit status, set by Sub_OperStatus. Sub_GridKey and
        /// grdMain_CellLeave do nothing while it is false, and it is handed to AllowEdit whenever a
        /// cell edit begins.
        /// </summary>
        public bool grdStatus = false;//允许增行
        /// <summary>
        /// Links grdMain to the grdSum strip once the load handler assigns both grids. Row add and
        /// delete, sum refreshes and DisplayCurRow all act through it.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();//计算小计、合计

        #endregion

        public Sb_EquipRepairRequestBill()
        {
            // InitializeComponent also enables timer1, whose first tick performs the initial load
            // of a bill.
            InitializeComponent();
        }

        //清空表头数据
        public void Sub_ClearBill()
        {
            // The shared helper clears the header controls inside gbUp. The audit labels sit in
            // panel2, outside gbUp, so they are reset here, with the current user pre-filled as
            // maker.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            //显示默认值 
            this.txtHMaker.Text = ClsPub.CurUserName;	
            this.txtHMakeDate.Text = "";            //制单日期
            this.txtHChecker.Text = "";             //审核人
            this.txtHCheckDate.Text = "";           //审核日期
            this.txtHCloseMan.Text = "";            //关闭人
            this.txtHCloseDate.Text = "";           //关闭日期 
            this.txtHDeleteMan.Text = "";           //作废人
            this.txtHDeleteDate.Text = "";          //作废日期
            this.txtHUpDater.Text = "";             //修改人
            this.txtHUpDateDate.Text = "";          //修改日期
            // The detail grid layout is rebuilt here, so every clear, including the one inside
            // Sub_ShowBill, reapplies column headers and hidden columns.
            initGrid();                             //从新设置表体
        }

        //编辑单据
        private void Sub_EditBill()
        {
            string sExecReturn = "";
            // BillOld is reloaded from storage before the checks, so the checker and status tests
            // see the stored bill rather than what the screen last showed. A failed reload stops
            // here.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sExecReturn))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            //判断
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // An HBillStatus above 1 is refused, here and in Sub_DeleteBill alike. Values of 0 and
            // 1 go on to the shared Fun_AllowEditBill test.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sExecReturn))
            {
                MessageBox.Show(sExecReturn + "，不允许修改", "提示");
                return;
            }
            else
            {
                // The form enters Edit only after every check passes. Sub_OperStatus unlocks gbUp,
                // the updater label is stamped with the current user, and the bill number box is
                // locked so the edited bill keeps its number.
                BillStatus = ClsPub.Enum_BillStatus.Edit;
                Sub_OperStatus();
                txtHUpDater.Text = ClsPub.CurUserName;
                txtHBillNo.Enabled = false;
            }
        }

        //删除单据
        private void Sub_DeleteBill()
        {
            // Delete is gated by ModRightNameEdit. When Security_Log returns false, this method
            // returns without showing a message of its own.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExecReturn = "";
            // Follows the same reload-then-check order as Sub_EditBill. The stored checker,
            // HBillStatus and Fun_AllowDeleteBill must all allow the delete before the
            // confirmation box appears.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sExecReturn))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            //判断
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
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sExecReturn))
            {
                MessageBox.Show(sExecReturn + "，不允许删除", "提示");
                return;
            }
            else
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    //执行删除
                    if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        BillChange = true;
                        MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // The tests below treat an HInterID of 0 as no bill found. Sub_Next can still
                    // find a neighbour because it searches from the number left in txtHBillNo. If
                    // there is no next bill, Sub_Prev tries the previous one, and if that also
                    // finds nothing the screen is cleared.
                    BillOld = new DAL.ClsSb_EquipRepairRequestBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // Browse is set again and the buttons are refreshed because the cleared-screen
                    // path never calls Sub_ShowBill.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_OperStatus();
                }
            }
        }

        //保存单据格宽
        private void bclk_Click(object sender, EventArgs e)
        {
            // Column widths are stored under this form's Name. The FormClosing handler makes the
            // same call, and mrlk_Click passes the same key to DefaultGridView.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //明细增行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row add and delete act on the grid held in oSumGrid, which the load handler points
            // at grdMain.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        //明细删行
        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }
        //默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        //放弃单据
        private void Sub_AbandonBill()
        {
            // Only Add and Edit can have unsaved work, so in Browse this call does nothing.
            // Confirming goes to Sub_First, which loads the first stored bill, or starts a new one
            // if none exists. The bill that was being edited is therefore not redisplayed.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        //绘制横线
        private void Sb_EquipRepairRequestBill_Paint(object sender, PaintEventArgs e)
        {
            // Underlines each audit label with a one-pixel gray line along its bottom edge. The
            // labels are children of panel2, so their Left and Top values are already panel2
            // coordinates. For example, txtHMaker at (71, 13) with size 98×15 gets a line from
            // (71, 28) to (169, 28).
            System.Drawing.Graphics g = this.panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            //制单人
            g.DrawLine(p, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            g.DrawLine(p, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            g.DrawLine(p, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            g.DrawLine(p, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            g.DrawLine(p, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            g.DrawLine(p, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            g.DrawLine(p, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            g.DrawLine(p, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            g.DrawLine(p, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            g.DrawLine(p, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }

        //控件定位
        private void Sub_ControlLocation()
        {
        }

        //加载事件
        private void Sb_EquipRepairRequestBill_Load(object sender, EventArgs e)
        {
            // NoCol 1 is HSnoCol. The two grids assigned here are the ones the sum helper keeps
            // aligned.
            oSumGrid.NoCol = 1;             //序号列
            oSumGrid.ogrdMain = this.grdMain;   //DataGridView控件
            oSumGrid.oGridsum = this.grdSum;    //DataGridView控件
            //设置控件显示文本
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }

        //显示第一个单据
        private void Sub_First()
        {
            // Browse is set before loading, so the Sub_OperStatus call at the end of Sub_ShowBill
            // applies the browse rules.
            BillStatus = ClsPub.Enum_BillStatus.Browse;

            // When there is no bill at all, the form goes straight to Sub_AddBill instead of
            // browsing an empty screen.
            BillOld = new DAL.ClsSb_EquipRepairRequestBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
                return;
            }
            else//如果没有第一张
            {
                Sub_AddBill();
                return;
            }
        }
        //显示上一个单据
        private void Sub_Prev()
        {
            // BillOld is not replaced here. GetPrevousBill searches from the number in txtHBillNo.
            // If it finds nothing, the screen and the buttons stay as they were, although
            // BillStatus has already been set to Browse.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //显示下一个单据
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Mirrors Sub_Prev, searching forward from the number in txtHBillNo.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //显示最后一个单据
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // If GetLastBill finds nothing, nothing is redisplayed and no new bill is started,
            // unlike Sub_First.
            BillOld = new DAL.ClsSb_EquipRepairRequestBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
                return;
            }
        }


        //审核单据
        private void Sub_CheckBill()
        {
            // Every status action has the same three steps. First the right is checked. Next the
            // shared Fun_Allow test runs, and its reason text is shown with a refusal suffix. Last
            // the DAL call runs on BillOld's HInterID. Success sets BillChange and reloads through
            // Sub_ShowBill, which re-derives the buttons and the stamp image from the new checker
            // field.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExecReturn = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sExecReturn))
            {
                MessageBox.Show(sExecReturn + "，不允许审核", "提示");
            }
            else
            {
                if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    Sub_ShowBill();
                }
                else
                    MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //反审单据
        private void Sub_AbandonCheck()
        {
            // Unchecking uses the same Check right as checking.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExecReturn = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sExecReturn))
            {
                MessageBox.Show(sExecReturn + "，不允许反审核", "提示");
            }
            else
            {
                if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    Sub_ShowBill();
                }
                else
                    MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //关闭单据
        private void Sub_CloseBill()
        {
            // Closing shares its right with Sub_Cancel, which reopens a closed bill through
            // CancelClose.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExecReturn = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sExecReturn))
            {
                MessageBox.Show(sExecReturn + "，不允许关闭", "提示");
            }
            else
            {
                if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    Sub_ShowBill();
                }
                else
                    MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //恢复单据
        private void Sub_Cancel()
        {
            // Reverses Sub_CloseBill. The browse rules enable the hf button only when both the
            // checker label and the closer label are filled.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExecReturn = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sExecReturn))
            {
                MessageBox.Show(sExecReturn + "，不允许恢复", "提示");
            }
            else
            {
                if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    Sub_ShowBill();
                }
                else
                    MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //作废单据
        private void Sub_Cancelltion()
        {
            // Voiding uses the Delete right. Once txtHDeleteMan is filled by the reload,
            // Sub_OperStatus enables zc and disables zf, xg, sc, AddRow, DelRow, bc, fq, sh, qsh,
            // gb and hf.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExecReturn = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sExecReturn))
            {
                MessageBox.Show(sExecReturn + "，不允许作废", "提示");
            }
            else
            {
                if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    Sub_ShowBill();
                }
                else
                    MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //恢复单据
        private void Sub_AbandonCancelltion()
        {
            // Returns a voided bill to normal under the same Delete right used for voiding.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sExecReturn = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sExecReturn))
            {
                MessageBox.Show(sExecReturn + "，不允许恢复正常", "提示");
            }
            else
            {
                if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    Sub_ShowBill();
                }
                else
                    MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        //新增
        private void xz_Click(object sender, EventArgs e)
        {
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
            // Closing the form raises FormClosing, which saves the grid column widths.
            this.Close();
        }
        //表头可用设置
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Disabling gbUp disables every header control inside it at once. The grid is only
            // recoloured here; whether a grid cell can be edited is decided through grdStatus
            // instead.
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
        //复制单据
        private void Sub_CopyBill()
        {
            // The header and detail values on screen are kept. Only the status switches to Add,
            // which unlocks them, and a new bill number is generated. BillOld still refers to the
            // source bill, and because the status is Add, saving inserts a new bill through
            // AddBill.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            // The audit labels are reset as in Sub_ClearBill, with the current user as maker,
            // because the copy has not been checked, closed or voided.
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";            //制单日期
            this.txtHChecker.Text = "";             //审核人
            this.txtHCheckDate.Text = "";           //审核日期
            this.txtHCloseMan.Text = "";            //关闭人
            this.txtHCloseDate.Text = "";           //关闭日期 
            this.txtHDeleteMan.Text = "";           //作废人
            this.txtHDeleteDate.Text = "";          //作废日期
            this.txtHUpDater.Text = "";             //修改人
            this.txtHUpDateDate.Text = "";          //修改日期
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        //定时器
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer disables itself first, so this tick runs only once. The first display is
            // deferred to this tick. In Browse status it shows the bill whose HInterID is already
            // in BillOld; in any other status it starts a blank bill.
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                // Sub_ShowBill already ends with SetSumGrid, so only the new-bill path needs the
                // call here.
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        private void Sb_EquipRepairRequestBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;

            // Column widths are saved on every close, whatever the bill status is.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        //新增单据、清空所有数据
        private void Sub_AddBill()
        {
            //创建新单据   
            BillNew = new DAL.ClsSb_EquipRepairRequestBill();
            // Both objects are replaced before the form enters Add, so no id from the previously
            // shown bill is carried into the save.
            BillOld = new DAL.ClsSb_EquipRepairRequestBill();

            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // The number comes from CreateBillCode for BillNew's type. The box stays enabled so
            // the number can be changed, and Sub_AllowSave refuses to save a number that already
            // exists.
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }
        //控制按钮状态
        public void Sub_OperStatus()
        {
            // Browse derives the buttons from the audit labels, so it has to run after
            // Sub_ShowBill has filled them. The checker and closer chain picks exactly one of
            // three states. With no checker, sh, xg and sc are on. When checked but not closed,
            // qsh and gb are on and the Checked stamp is shown. When checked and closed, only hf
            // is on and the Closed stamp is shown.
            switch (BillStatus)
            {
                case (ClsPub.Enum_BillStatus.Browse):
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
                    else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.gb.Enabled = true;
                        this.hf.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        // Image.FromFile throws FileNotFoundException when the stamp file is
                        // missing from the Pic folder under AppPath.
                        this.pic1.Image = System.Drawing.Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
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
                        this.pic1.Image = System.Drawing.Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // The void test runs after the chain, so a voided bill ends with the Deleted
                    // stamp and with zc as the only status button enabled, whatever its check or
                    // close state.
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
                        this.pic1.Image = System.Drawing.Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse always locks the header, and setting grdStatus to false stops grid
                    // key handling.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;

                // Add and Edit set buttons identically. AddRow, DelRow, bc, fq and tc are on,
                // every other button named in this switch is off, the header is unlocked and the
                // stamp is hidden.
                case (ClsPub.Enum_BillStatus.Add)://新增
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
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    this.fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;

                case (ClsPub.Enum_BillStatus.Edit)://编辑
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
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    this.fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
            }
        }

        //显示单据
        public void Sub_ShowBill()
        {
            // The four lookup views are created once and reused. The repair view and the employee
            // view serve both the header and every detail row.
            DAL.ClsGy_Repair_View myModel = new DAL.ClsGy_Repair_View();
            DAL.ClsGy_Employee_View myModelEmployee = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_EquipMent_View oEquipMent = new DAL.ClsGy_EquipMent_View();
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            // BillOld is reloaded by its HInterID first. If the reload fails, the DAL message is
            // shown and the screen is left as it was.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing happens only after a successful load, so a failed load does not blank the
            // screen. Clearing also rebuilds the grid before the rows are filled.
            Sub_ClearBill();
            //表头赋值 
            if (oDept.GetInfoByID(BillOld.omodel.HDeptID))
            {
                // Each reference is shown by name, with its id kept in Tag. When GetInfoByID finds
                // nothing, the box keeps whatever Sub_ClearBill left in it.
                this.txtHDeptID.Text = oDept.oModel.HName;
                this.txtHDeptID.Tag = oDept.oModel.HItemID.ToString();
            }
            if (oEquipMent.GetInfoByID(BillOld.omodel.HEquipID))
            {
                this.txtHEquipID.Text = oEquipMent.oModel.HName;
                this.txtHEquipID.Tag = oEquipMent.oModel.HItemID.ToString();
            }
            if (myModel.GetInfoByID(BillOld.omodel.HRepairID))
            {
                this.txtHRepairID.Text = myModel.oModel.HName;
                this.txtHRepairID.Tag = myModel.oModel.HItemID.ToString();
            }
            if (myModelEmployee.GetInfoByID(BillOld.omodel.HMangerID))
            {
                this.txtHMangerID.Text = myModelEmployee.oModel.HName;
                this.txtHMangerID.Tag = myModelEmployee.oModel.HItemID.ToString();
            }
            this.txtHBillNo.Text = BillOld.omodel.HBillNo;
            this.dtpHDate.Value = BillOld.omodel.HDate;
            this.txtHRemark.Text = BillOld.omodel.HRemark;
            this.dtpHRepairBeginDate.Value = BillOld.omodel.HRepairBeginDate;
            this.dtpHRepairEndDate.Value = BillOld.omodel.HRepairEndDate;
            this.txtHRepairContent.Text = BillOld.omodel.HRepairContent;
            this.cmbHCycleUnit.Text = BillOld.omodel.HCycleUnit;
            this.txtHPlanTimes.Text = BillOld.omodel.HPlanTimes.ToString();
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

            //表体赋值 
            int I = 0;
            foreach (ClsSb_EquipRepairRequestBillSub myModelSub in BillOld.DetailColl)
            {
                // A row is appended whenever the index reaches the last existing row, so once the
                // preset rows run out the grid keeps one spare row after the filled ones. For
                // example, 5 preset rows and 6 entries end with 7 rows.
                if (I >= this.grdMain.RowCount - 1)
                {
                    this.grdMain.Rows.Add();
                }
                DataGridViewRow oRow = this.grdMain.Rows[I];
                // HTagCol is hidden, and each filled row gets "*" in it.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HRepairIDCol].Value = myModelSub.HRepairID.ToString();
                // The code and name columns are filled only when the lookup finds the id. The
                // hidden id column is written either way.
                if (myModel.GetInfoByID(myModelSub.HRepairID))
                {
                    oRow.Cells[HRepairNumberCol].Value = myModel.oModel.HNumber;
                    oRow.Cells[HRepairNameCol].Value = myModel.oModel.HName;
                }
                oRow.Cells[HRepairExplanationCol].Value = myModelSub.HRepairExplanation;
                oRow.Cells[HMangerIDCol].Value = myModelSub.HMangerID.ToString();
                if (myModelEmployee.GetInfoByID(myModelSub.HMangerID))
                {
                    oRow.Cells[HMangerNumberCol].Value = myModelEmployee.oModel.HNumber;
                    oRow.Cells[HMangerNameCol].Value = myModelEmployee.oModel.HName;
                }
                oRow.Cells[HRemarkCol].Value = myModelSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = myModelSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = myModelSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = myModelSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = myModelSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = myModelSub.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = myModelSub.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = myModelSub.HCloseMan;
                // The close date is shown only when the row has a close man. An open row therefore
                // shows a blank date rather than its stored HEntryCloseDate.
                oRow.Cells[HEntryCloseDateCol].Value = myModelSub.HCloseMan == "" ? "" : myModelSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = myModelSub.HCloseType;
                // HEntryID is kept in a hidden column. Sub_SaveBill does not read it back; it
                // renumbers entries from each row's position.
                oRow.Cells[HEntryIDCol].Value = myModelSub.HEntryID.ToString();
                I++;
            }
            // Sums are refreshed once all rows are in. Sub_OperStatus runs last because its browse
            // rules read the audit labels filled above.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        //保存单据控制	
        private bool Sub_AllowSave()
        {
            string sExecReturn = "";
            // Only the repair department is required here, and its Tag must convert to a nonzero
            // number through isLong. Equipment, repair item and manager may be left at 0.
            if (ClsPub.isLong(this.txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("维修部门没有选择！", "提示");
                return false;
            }
            
            // The duplicate check receives the current status and BillOld's id along with the
            // trimmed bill number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            for (int I = 0; I < this.grdMain.RowCount; I++)
            {
                if (!IsNullRow(I))
                {
                    break;
                }
            }
            return true;
        }

        //保存单据
        private bool Sub_SaveBill()
        {
            ClsSb_EquipRepairRequestBillSub myModelSub = new ClsSb_EquipRepairRequestBillSub();

            //检查权限
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return false;
            }

            //创建单据 
            BillNew = new DAL.ClsSb_EquipRepairRequestBill();
            lblCaption.Focus();
            //判断
            if (!Sub_AllowSave())
            {
                return false;
            }

            // In Edit (and Copy), BillOld's HInterID is reused, so ModifyBill targets the stored
            // bill. In Add, the new model's id is left for AddBill to fill.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Copy)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }


            //表头赋值 
            int sHYear = 0;
            int sHPeriod = 0;
            string sExecReturn = "";
            // Year and period are derived from the bill date by Fun_AllowYearPeriod. If that
            // helper refuses the date, its message is shown and nothing is written.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref sHYear, ref sHPeriod, ref sExecReturn))
            {
                MessageBox.Show(sExecReturn, "提示");
                return false;
            }
            BillNew.omodel.HYear = sHYear;
            BillNew.omodel.HPeriod = sHPeriod;
            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = this.dtpHDate.Value;
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            // Header references are taken from each lookup box's Tag, not its text. The lookups
            // set the Tag to the chosen id string or to "0", and isLong converts it.
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HEquipID = ClsPub.isLong(txtHEquipID.Tag);
            BillNew.omodel.HRepairID = ClsPub.isLong(txtHRepairID.Tag);
            BillNew.omodel.HMangerID = ClsPub.isLong(txtHMangerID.Tag);
            BillNew.omodel.HRepairBeginDate=dtpHRepairBeginDate.Value;
            BillNew.omodel.HRepairEndDate = dtpHRepairEndDate.Value;
            BillNew.omodel.HRepairContent = this.txtHRepairContent.Text.Trim();
            BillNew.omodel.HCycleUnit = this.cmbHCycleUnit.Text;
            BillNew.omodel.HPlanTimes = ClsPub.isDoule(txtHPlanTimes.Text);
            BillNew.omodel.HExplanation = this.txtHExplanation.Text.Trim();
            BillNew.omodel.HInnerBillNo = this.txtHInnerBillNo.Text.Trim();

            // A fresh detail list is built from the grid on every save.
            BillNew.DetailColl = new List<ClsSb_EquipRepairRequestBillSub>();
            //表体赋值 
            for (int I = 0; I <= this.grdMain.RowCount - 1; I++)
            {
                //存在无效行
                if (ClsPub.isLong(this.grdMain.Rows[I].Cells[HRepairIDCol].Value) != 0)
                {
                    // Rows whose hidden repair id converts to 0 are skipped, so blank rows and
                    // rows whose F7 lookup was cancelled are not saved. HEntryID is the grid
                    // position plus one, so gaps remain. For example, if rows 0 and 2 are filled
                    // and row 1 is blank, the saved entries are 1 and 3.
                    myModelSub = new ClsSb_EquipRepairRequestBillSub();
                    myModelSub.HEntryID = I + 1;
                    myModelSub.HRemark = ClsPub.isStrNull(this.grdMain.Rows[I].Cells[HRemarkCol].Value);
                    myModelSub.HRepairID = ClsPub.isLong(grdMain.Rows[I].Cells[HRepairIDCol].Value);
                    myModelSub.HMangerID = ClsPub.isLong(grdMain.Rows[I].Cells[HMangerIDCol].Value);
                    myModelSub.HRepairExplanation = ClsPub.isStrNull(grdMain.Rows[I].Cells[HRepairExplanationCol].Value);
                    
                    myModelSub.HSourceInterID = ClsPub.isLong(grdMain.Rows[I].Cells[HSourceInterIDCol].Value);
                    myModelSub.HSourceEntryID = ClsPub.isLong(grdMain.Rows[I].Cells[HSourceEntryIDCol].Value);
                    myModelSub.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[I].Cells[HSourceBillTypeCol].Value);
                    myModelSub.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[I].Cells[HSourceBillNoCol].Value);
                    myModelSub.HRelationQty = ClsPub.isDoule(grdMain.Rows[I].Cells[HRelationQtyCol].Value);
                    myModelSub.HRelationMoney = ClsPub.isDoule(grdMain.Rows[I].Cells[HRelationMoneyCol].Value);
                    myModelSub.HCloseMan = ClsPub.isStrNull(grdMain.Rows[I].Cells[HCloseManCol].Value);
                    myModelSub.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[I].Cells[HEntryCloseDateCol].Value); 
                    myModelSub.HCloseType = ClsPub.isBool(grdMain.Rows[I].Cells[HCloseTypeCol].Value);
                    BillNew.DetailColl.Add(myModelSub);
                }
            }


            //写入数据

            bool sReturn = false;
            // Only Add inserts. Edit, and any other status, updates the bill with the id set
            // above.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                sReturn = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                sReturn = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (sReturn)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    // After an insert, BillOld takes the id that AddBill left in BillNew and is
                    // reloaded, so the screen shows what was actually stored, audit fields
                    // included.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    // An edited bill stays on screen as typed and is not reloaded, so the audit
                    // labels keep the values they showed before the save.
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

        //初始化表体
        private void initGrid()
        {
            // Twenty columns match the constants 0 to 19. initGridFst receives the form Name, the
            // same key used when widths are saved.
            grdMain.ColumnCount = 20;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
 
            this.grdMain.Columns[HRepairIDCol].HeaderText = "维修项目ID";
            this.grdMain.Columns[HRepairNumberCol].HeaderText = "维修项目代码";
            this.grdMain.Columns[HRepairNameCol].HeaderText = "维修项目";
            this.grdMain.Columns[HRepairExplanationCol].HeaderText = "维修要求";

            this.grdMain.Columns[HMangerIDCol].HeaderText = "负责人ID";
            this.grdMain.Columns[HMangerNumberCol].HeaderText = "负责人代码";
            this.grdMain.Columns[HMangerNameCol].HeaderText = "负责人";                      

            this.grdMain.Columns[HSnoCol].HeaderText = "序号";
            //备注
            this.grdMain.Columns[HRemarkCol].HeaderText = "备注"; 


            this.grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            this.grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            this.grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            this.grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            this.grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            this.grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            this.grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            this.grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";
            //隐藏以下列序号
            this.grdMain.Columns[HTagCol].Visible = false;
            // The tag column, both id columns and the entry id are hidden. Ids travel in these
            // hidden cells, while the visible code and name columns show the lookup result.
            this.grdMain.Columns[HRepairIDCol].Visible = false;
            this.grdMain.Columns[HMangerIDCol].Visible = false;
            this.grdMain.Columns[HEntryIDCol].Visible = false;

            // The list evaluates to "5,3,7,9", which is the requirement, repair code, manager code
            // and remark columns. It is passed to initGridLast together with "0".
            string sDropFormula = HRepairExplanationCol.ToString() + "," + HRepairNumberCol.ToString() + "," + HMangerNumberCol.ToString() + "," + HRemarkCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(sDropFormula, "0", oSumGrid);
        }

        private void RowCount(int sRow,int sTag)
        {
        }

        //表头部门
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // Emptying the department box, whether by typing or through cmdHDeptID_Click_1, resets
            // Tag to "0". Sub_AllowSave treats a Tag of "0" as no department.
            if (txtHDeptID.Text.Length == 0)
            {
                txtHDeptID.Tag = "0";
            }
        }

        /// <summary>
        /// Returns false for the repair code column and the manager name column. For any other
        /// column, it clears oSumGrid.EditStatus and returns true.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int sCol = oCell.Col;
            if (sCol == HRepairNumberCol)
            {
                return false;
            }
            if (sCol == HMangerNameCol)
            {
                return false;
            }
            oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell(); 
            return true;
        }

        //表体按键
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsGy_Repair_View myModel = new DAL.ClsGy_Repair_View();
            DAL.ClsGy_Employee_View myModelEmployee = new DAL.ClsGy_Employee_View();
            // Outside Add and Edit the key is ignored before EditStatus is touched. Inside them,
            // every key sets EditStatus, but only F7 in the repair code or manager code column
            // does anything more.
            if (!grdStatus)
            {
                return;
            }
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    if (sCol == HRepairNumberCol)
                    {
                        myModel.WherePart = "";

                        // RefreshView returning true means an item was picked. The pick is
                        // reloaded by id, its id, code and name are written to the row, and the
                        // editor's text is set to the code so that committing the edit keeps the
                        // code rather than what was typed.
                        if (myModel.RefreshView())
                        {
                            if (myModel.GetInfoByID(myModel.oModel.HItemID))
                            {
                                grdMain.Rows[sRow].Cells[HRepairIDCol].Value = myModel.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HRepairNumberCol].Value = myModel.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HRepairNameCol].Value = myModel.omodel.HName;
                                oEdit.Text = myModel.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HRepairIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HRepairNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HRepairNameCol].Value = "";
                            }
                        }

                        else //退出就设置成 0
                        {
                            // A failed reload or a cancelled lookup leaves id 0 with a blank code
                            // and name, so Sub_SaveBill skips the row.
                            grdMain.Rows[sRow].Cells[HRepairIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HRepairNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HRepairNameCol].Value = "";
                        }
                    }
                    else if (sCol == HMangerNumberCol)
                    {
                        // The manager columns follow the same flow. A cancelled manager lookup
                        // sets the manager id to 0, but that alone does not stop the row from
                        // being saved.
                        myModelEmployee.WherePart = "";

                        if (myModelEmployee.RefreshView())
                        {
                            if (myModelEmployee.GetInfoByID(myModelEmployee.oModel.HItemID))
                            {
                                grdMain.Rows[sRow].Cells[HMangerIDCol].Value = myModelEmployee.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HMangerNumberCol].Value = myModelEmployee.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HMangerNameCol].Value = myModelEmployee.omodel.HName;
                                oEdit.Text = myModelEmployee.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HMangerIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HMangerNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMangerNameCol].Value = "";
                            }
                        }

                        else //退出就设置成 0
                        {
                            grdMain.Rows[sRow].Cells[HMangerIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HMangerNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HMangerNameCol].Value = "";
                        }
                    }
                    break;
            }
        }


        private bool IsNullRow(int Row)
        {
            // A row counts as empty by its repair id column, the same key Sub_SaveBill uses to
            // skip rows.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HRepairIDCol, grdMain);
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The decision to cancel the edit is left to AllowEdit, which receives grdStatus,
            // oSumGrid and the column about to be edited.
            int sCol = this.grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, sCol))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // The sum strip is realigned after each scroll, and the current row is redisplayed.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Unhooking matters because DataGridView reuses one editing control across cells.
            // Without it, each new edit would add another KeyDown handler, and Sub_GridKey would
            // run once for every stacked handler.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            this.RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // In Browse, leaving a cell recalculates nothing.
            if (!grdStatus)
            {
                return;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors are hooked. The stored reference lets CellEndEdit remove
            // exactly the handler added here.
            if (this.grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        private DataGridViewTextBoxEditingControl EditingControl;

        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the raw key value with the current row and column. F7 is the only key
            // Sub_GridKey acts on.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        //表头设备
        private void cmdHEquipID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_EquipMent_View oEquipMent = new DAL.ClsGy_EquipMent_View();
            // A cancelled pick clears the box and sets Tag to "0", so a stale id cannot be saved
            // behind a blank name.
            if (oEquipMent.RefreshView())
            {
                this.txtHEquipID.Text = oEquipMent.oModel.HName;
                this.txtHEquipID.Tag = oEquipMent.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHEquipID.Text = "";
                this.txtHEquipID.Tag = "0";
            }
        }

        //表头部门
        private void cmdHDeptID_Click_1(object sender, EventArgs e)
        {
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            // On cancel only the text is cleared. The TextChanged handler then resets Tag to "0"
            // if the text actually changed.
            if (oDept.RefreshView())
            {
                this.txtHDeptID.Text = oDept.oModel.HName;
                this.txtHDeptID.Tag = oDept.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHDeptID.Text = "";
            }
        }

        //表头维修项目
        private void cmdHRepairID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Repair_View oRepair = new DAL.ClsGy_Repair_View();
            if (oRepair.RefreshView())
            {
                this.txtHRepairID.Text = oRepair.oModel.HName;
                this.txtHRepairID.Tag = oRepair.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHRepairID.Text = "";
                this.txtHRepairID.Tag = "0";
            }
        }

        //表头主管
        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Employee_View oEmployee = new DAL.ClsGy_Employee_View();
            if (oEmployee.RefreshView())
            {
                this.txtHMangerID.Text = oEmployee.oModel.HName;
                this.txtHMangerID.Tag = oEmployee.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHMangerID.Text = "";
                this.txtHMangerID.Tag = "0";
            }
        }

        #region 打印

        private grproLib.GridppReport Report;

        /// <summary>
        /// The template dialog is modal, and only an OK result loads the chosen template and opens
        /// the preview. A new report object is built on every click.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp myfrmOpenTmp = new BLL.Gy_OpenTmp();
            myfrmOpenTmp.sBillName = ModName;
            myfrmOpenTmp.sBillModel = ModCaption;
            myfrmOpenTmp.ShowDialog();
            if (myfrmOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(myfrmOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
            // The template's header fields are filled by name from the screen controls, not from
            // BillOld, so the print matches what is displayed. The date uses DateTime.ToString,
            // which gives the current culture's general date and time format.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new grproLib.GridppReport();
            // Templates are .grf files in the PrintTmp folder under AppPath, named by the dialog's
            // sOpenTmp. BeforePostRecord fills the header fields, and FetchRecord supplies the
            // detail rows.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail rows are copied from grdMain by way of the hidden grdPrint grid, with
            // HRepairIDCol passed along to FillRecordToReport.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HRepairIDCol);
        }

        private void set_Click(object sender, EventArgs e)
        {
            // Opens the same template dialog as printing but does nothing with its result.
            BLL.Gy_OpenTmp myfrmOpenTmp = new BLL.Gy_OpenTmp();
            myfrmOpenTmp.sBillName = ModName;
            myfrmOpenTmp.sBillModel = ModCaption;
            myfrmOpenTmp.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {

            // Works like yl_Click, except that the report goes straight to Print instead of
            // preview.
            BLL.Gy_OpenTmp myfrmOpenTmp = new BLL.Gy_OpenTmp();
            myfrmOpenTmp.sBillName = ModName;
            myfrmOpenTmp.sBillModel = ModCaption;
            myfrmOpenTmp.ShowDialog();
            if (myfrmOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(myfrmOpenTmp.sOpenTmp);
                Report.Print(true);
            }
        }

        #endregion


    }
}
