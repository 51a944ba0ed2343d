/*
 * Edits one mould repair work bill. The header is edited in the controls inside gbUp, the detail
 * rows in grdMain, and the audit trail shows in the labels of panel2. BillOld is the bill the
 * screen is showing, and navigation loads into it. BillNew is rebuilt from the controls on every
 * save. BillStatus (Browse, Add or Edit) drives Sub_OperStatus, which enables toolbar buttons,
 * unlocks or locks gbUp and sets grdStatus for grid editing. The first timer tick after start-up
 * either shows BillOld or starts a new bill. Check, close and cancellation actions each run a
 * permission check, an allow check and a call on BillOld, then redraw through Sub_ShowBill.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Pub_Class;
using DBUtility;
using grproLib; 
using Model;
using DAL;

namespace WorkM
{
    public partial class Sb_MouldRepairWorkBill : Form
    {
        #region 变量
        /// <summary>
        /// ModName is passed as sBillName to the print template dialog in yl_Click, set_Click and
        /// dy_Click. ModCaption becomes the window title, the caption label text and the dialog's
        /// sBillModel.
        /// </summary>
        public string ModName = "3807";
        public string ModCaption = "模具维修工单";
        /// <summary>
        /// BillNew is replaced by a fresh instance in Sub_AddBill and at the start of every
        /// Sub_SaveBill. It is then filled only from what is on screen.
        /// </summary>
        public ClsSb_MouldRepairWorkBill BillNew = new ClsSb_MouldRepairWorkBill();
        /// <summary>
        /// BillOld.omodel.HInterID is the key that show, edit, delete, check, close and
        /// cancellation all pass to storage. Navigation and Sub_ShowBill refresh BillOld from
        /// storage by that key.
        /// </summary>
        public ClsSb_MouldRepairWorkBill BillOld = new ClsSb_MouldRepairWorkBill();
        /// <summary>
        /// Set true after each successful check, close, cancellation, save or delete, and also when
        /// a delete fails. It is public, so the form's opener can read it after the form closes.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Only Browse, Add and Edit are handled. It is read by Sub_OperStatus, timer1_Tick,
        /// Sub_AllowSave (passed to IsExistBillNo) and Sub_SaveBill, which chooses AddBill or
        /// ModifyBill from it.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public Int64 KeyID = 0;
        /// <summary>
        /// True in Add and Edit, false in Browse. Sub_GridKey and grdMain_CellLeave return at once
        /// when it is false, and grdMain_CellBeginEdit passes it to AllowEdit.
        /// </summary>
        public bool grdStatus = false;//分录的可编辑状态
        /// <summary>
        /// Holds the text editor of the cell being edited. KeyDown is hooked in
        /// grdMain_EditingControlShowing and unhooked in grdMain_CellEndEdit, so only one cell
        /// editor feeds Sub_GridKey at a time.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Replaced by Sub_SetReport on every preview or print, so handlers from an earlier
        /// template are not reused.
        /// </summary>
        private GridppReport Report;
        /// <summary>
        /// Fixed column indexes of grdMain, 0 through 20. initGrid sets ColumnCount to 21 to match.
        /// Sub_ShowBill, Sub_SaveBill and Sub_GridKey address cells only through these constants,
        /// so any new column must update all three places and the count.
        /// </summary>
        public const Int16 HTagCol = 0;         //标识列
        public const Int16 HSnoCol = 1;         //序号
        public const Int16 HRepairIDCol = 2;      //维修项目ID
        public const Int16 HRepairNumberCol = 3;      //维修项目代码
        public const Int16 HRepairNameCol = 4;      //维修项目
        public const Int16 HRepairExplanationCol = 5;      //维修要求
        public const Int16 HMangerIDCol = 6;      //负责人ID
        public const Int16 HMangerNumberCol = 7;      //负责人代码
        public const Int16 HMangerNameCol = 8;      //负责人
        public const Int16 HMoneyCol = 9;      //维修费用
        public const Int16 HRemarkCol = 10;      //备注
        public const Int16 HSourceInterIDCol = 11;      //源单主内码
        public const Int16 HSourceEntryIDCol = 12;      //源单子内码
        public const Int16 HSourceBillNoCol = 13;      //源单单号
        public const Int16 HSourceBillTypeCol = 14;      //源单类型
        public const Int16 HRelationQtyCol = 15;      //关联数量
        public const Int16 HRelationMoneyCol = 16;      //关联金额
        public const Int16 HCloseManCol = 17;      //行关闭人
        public const Int16 HEntryCloseDateCol = 18;      //关闭时间
        public const Int16 HCloseTypeCol = 19;      //手工关闭
        public const Int16 HEntryIDCol = 20;      //分录ID
        /// <summary>
        /// Permission keys are the form name plus a suffix, for example
        /// "Sb_MouldRepairWorkBill_Check". The Edit key guards save and delete, Check guards check
        /// and uncheck, Close guards close and restore, and Delete guards cancellation and its
        /// undo.
        /// </summary>
        public const string ModRightName = "Sb_MouldRepairWorkBill";
        public const string ModRightNameEdit = ModRightName + "_Edit";
        public const string ModRightNameCheck = ModRightName + "_Check";
        public const string ModRightNameClose = ModRightName + "_Close";
        public const string ModRightNameDelete = ModRightName + "_Delete";
        public const string ModRightNameMoney = ModRightName + "_Money";
        public const string ModRightNameQty = ModRightName + "_Qty";
        #endregion
        /// <summary>
        /// Binds grdMain to the grdSum row below it. Grid helpers such as AddRow, DelRow and
        /// SetSumGrid work through this object rather than the grids directly.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        //类的初始化
        //********************************************************************
        #region 程序
        public Sb_MouldRepairWorkBill()
        {
            // The designer creates timer1 with Enabled true, so after the form is shown its first
            // Tick runs timer1_Tick. That tick performs the initial show or add.
            InitializeComponent();
        }
        //清单据
        public void Sub_ClearBill()
        {
            // The helper clears the header controls inside gbUp. The audit labels in panel2 sit
            // outside gbUp, so they are reset by hand below.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // A cleared bill shows the current user as maker. Sub_SaveBill reads none of the audit
            // labels, so this is display only.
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
            // initGrid re-applies column count, headers, hidden columns and editable columns.
            // Sub_ShowBill therefore fills its rows into a freshly set up grid.
            initGrid();
        }
        //编辑
        private void Sub_EditBill()
        {
            // BillOld is reloaded from storage before any check, so the decisions use current
            // stored values, not what the screen showed. Order: reload, refuse if already checked,
            // refuse if HBillStatus is above 1, then the shared allow check, and only then switch
            // to Edit.
            string sMsg = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsg))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // HBillStatus 0 and 1 pass; 2 or higher refuses the edit.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许修改", "提示");
                return;
            }
            // Sub_OperStatus enables gbUp, which also re-enables txtHBillNo. The next lines then
            // disable only the bill number, so it cannot change while editing.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // Shows the current user as updater at once. The saved updater is whatever ModifyBill
            // records, because Sub_SaveBill does not read this label.
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }
        //删除
        private void Sub_DeleteBill()
        {
            // Delete is guarded by the Edit permission. The Delete permission is used by
            // cancellation instead.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sMsg = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsg))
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
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.OK)
            {
                // ClsPub.sExeReturnInfo is a shared buffer that receives the failure reason from
                // the data call. It is shown right after, before any other call can overwrite it.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    this.BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // After a delete a fresh BillOld is created. Sub_Next then searches from the
                    // deleted number still in txtHBillNo. The code treats an HInterID still 0 as
                    // "nothing found" and falls back to Sub_Prev, then to a cleared screen.
                    // Example: with bills 1, 2, 3, deleting 2 shows 3; deleting 3 then finds no
                    // next bill and shows 2.
                    BillOld = new ClsSb_MouldRepairWorkBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // Needed for the cleared-screen case: Sub_ClearBill does not call
                    // Sub_OperStatus, so the buttons would otherwise keep their old state.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_OperStatus();
                }
            }
        }
        //保存列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            // Column widths are stored under the form's Name. FormClosing saves them too, and
            // mrlk_Click restores the defaults.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        //增行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Works through oSumGrid, which only holds grdMain after the Load handler has run.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        //删行
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        //默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        //放弃
        private void Sub_AbandonBill()
        {
            // Only does anything in Add or Edit. After confirmation Sub_First loads the first
            // bill, or starts a new one when none exists. Abandoning an edit of a later bill
            // therefore lands on the first bill, not back on the one being edited.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        //绘制审核人签字
        private void Sb_MouldRepairWorkBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel gray underline beneath each audit label on panel2. Example:
            // txtHMaker at (71,13), size 98x15, gets a line from (71,28) to (169,28). It runs on
            // every form Paint, so the lines reappear after each repaint.
            Graphics g; Pen p = new Pen(Color.Gray);
            p.Width = 1;   //设置画笔的宽度
            g = panel2.CreateGraphics();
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
        //设置窗体控件的位置
        private void Sub_ControlLocation()
        {
        }
        #region 加载
        //窗体加载
        private void Sb_MouldRepairWorkBill_Load(object sender, EventArgs e)
        {
            // oSumGrid must hold both grids before any helper that takes it runs. NoCol 1 matches
            // HSnoCol, the row number column.
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            //设置标题栏
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        //第一张
        private void Sub_First()
        {
            // Starts from a fresh BillOld. When no first bill exists, the form switches to Add, so
            // an empty table opens ready for a new bill.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSb_MouldRepairWorkBill();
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
            // Searches from the bill number currently in txtHBillNo. When nothing earlier exists,
            // the screen is not redrawn, though BillStatus is already Browse.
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
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //最后一张
        private void Sub_Last()
        {
            // Unlike Sub_First, it has no fallback to Add when no bill is found.
            BillStatus = ClsPub.Enum_BillStatus.Browse;

            BillOld = new ClsSb_MouldRepairWorkBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        #endregion
        #region 审核
        //审核
        private void Sub_CheckBill()
        {
            // After a successful check, Sub_ShowBill reloads the bill. Its final Sub_OperStatus
            // then sees the new checker name and locks edit and delete.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sMsg = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许审核", "提示");
                return;
            }
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //反审核
        private void Sub_AbandonCheck()
        {
            // Unchecking uses the same Check permission as checking.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sMsg = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许反审核", "提示");
                return;
            }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion
        #region 关闭
        //关闭单据
        private void Sub_CloseBill()
        {
            //关闭权限
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sMsg = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许关闭", "提示");
                return;
            }
            // On success the reload fills txtHCloseMan, and Sub_OperStatus then shows the closed
            // image and disables check and uncheck.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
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
            //恢复权限
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sMsg = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许恢复", "提示");
                return;
            }
            // Restore undoes a close. Once the close man is blank, Sub_OperStatus returns to the
            // checked or unchecked state.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion
        #region 作废
        //作废
        private void Sub_Cancelltion()
        {
            //作废权限
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sMsg = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许作废", "提示");
                return;
            }
            // A cancelled bill gets a delete man. In Browse, Sub_OperStatus then disables editing
            // regardless of check or close state.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        //废弃作废
        private void Sub_AbandonCancelltion()
        {
            //废弃作废权限
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sMsg = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许恢复正常", "提示");
                return;
            }
            // Undoes a cancellation, then redraws so the buttons follow the remaining check and
            // close state.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        #endregion
        #region Button事件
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
        /// Closing raises FormClosing, which saves the grid column widths.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        //设置文本框状态
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enables or disables gbUp as a whole, so every header control follows one flag. The
            // grid background colour changes, but cell editing itself is governed by grdStatus
            // through AllowEdit.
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
            // Keeps every header and grid value on screen and switches to Add under a new bill
            // number. Only the audit labels are blanked, so saving creates a separate bill through
            // AddBill. BillOld is not reset, so Sub_AllowSave still passes the copied bill's
            // HInterID to IsExistBillNo.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            //单据号恢复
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
        //定时
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the start-up logic runs only once.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // Whoever opens the form sets BillStatus beforehand. Browse means display the bill
            // already loaded in BillOld; any other value starts a new bill and lays out the sum
            // row.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }
        private void Sb_MouldRepairWorkBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // BillStatus is set to Add before closing. Column widths are then stored under the
            // form Name for the next opening.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so nothing of the previous bill carries into the
            // save. Sub_OperStatus runs before the clear and the Focus call, so gbUp is already
            // enabled when txtHBillNo takes focus.
            BillNew = new ClsSb_MouldRepairWorkBill();
            BillOld = new ClsSb_MouldRepairWorkBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        public void Sub_OperStatus()
        {
            // In Browse the check state is read from the audit labels, so Sub_ShowBill must fill
            // them first. An empty checker allows check, edit and delete. A checker without a
            // close man allows uncheck and shows the checked image. A checker plus a close man
            // locks everything and shows the closed image.
            switch (BillStatus)
            {
                //显示状态
                case ClsPub.Enum_BillStatus.Browse:
                    #region 显示状态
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
                        // The stamp image is read from the Pic folder under AppPath each time the
                        // status is applied.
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

                    // A cancellation overrides the branches above. Example: a checked and
                    // cancelled bill ends with edit, delete and both check buttons off, and shows
                    // the deleted image instead of the checked one.
                    if (txtHDeleteMan.Text.Trim() != "")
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
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    #endregion
                    break;
                //增加状态
                case ClsPub.Enum_BillStatus.Add:
                    #region 增加状态
                    // Add disables navigation, copy, print, check, edit and delete. It enables row
                    // editing, save and abandon, and unlocks the header and grid.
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
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    #endregion
                    break;
                case ClsPub.Enum_BillStatus.Edit:
                    #region 修改状态
                    // Edit sets exactly the same controls as Add. The two modes differ only in how
                    // Sub_SaveBill stores the bill.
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
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    #endregion
                    break;
                default:
                    break;
            }
        }
        //显示单据
        public void Sub_ShowBill()
        {
            // Loads BillOld from storage by its HInterID. On failure the message is shown and the
            // screen is left as it was. Only after a successful load is the screen cleared and
            // refilled.
            ClsGy_Repair_View oView1 = new ClsGy_Repair_View();
            ClsIF_Employee_View oView2 = new ClsIF_Employee_View();
            ClsIF_Department_View oView3 = new ClsIF_Department_View();
            ClsIF_Mould_View oView4 = new ClsIF_Mould_View();
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            //表头赋值
            if (oView4.GetInfoByID(BillOld.omodel.HMouldID))
            {
                txtHMouldID.Text = oView4.oModel.HName;
                txtHMouldID.Tag = oView4.oModel.HItemID.ToString();
            }
            if (oView3.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = oView3.oModel.HName;
                txtHDeptID.Tag = oView3.oModel.HItemID.ToString();
            }
            if (oView2.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = oView2.oModel.HName;
                txtHEmpID.Tag = oView2.oModel.HItemID.ToString();
            }
            // oView2 is reused: first for the employee, then for the manager. Each GetInfoByID
            // replaces its oModel.
            if (oView2.GetInfoByID(BillOld.omodel.HMangerID))
            {
                txtHMangerID.Text = oView2.oModel.HName;
                txtHMangerID.Tag = oView2.oModel.HItemID.ToString();
            }
            if (oView1.GetInfoByID(BillOld.omodel.HRepairID))
            {
                txtHRepairID.Text = oView1.oModel.HName;
                txtHRepairID.Tag = oView1.oModel.HItemID.ToString();
            }
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            dtpHRepairBeginDate.Value = BillOld.omodel.HRepairBeginDate;
            dtpHRepairEndDate.Value = BillOld.omodel.HRepairEndDate;
            txtHRepairContent.Text = BillOld.omodel.HRepairContent;
            cmbHCycleUnit.Text = BillOld.omodel.HCycleUnit;
            txtHPlanTimes.Text = BillOld.omodel.HPlanTimes.ToString();
            txtHTimes.Text = BillOld.omodel.HTimes.ToString();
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
            //表头赋值结束

            //表体赋值
            int i = 0;
            // Rows are added while i >= Rows.Count - 1, leaving an empty row after the filled
            // ones. Example: a grid starting with one row and two details adds a row before each
            // fill, ending with 3 rows, the last empty.
            foreach (ClsSb_MouldRepairWorkBillSub subModel in BillOld.DetailColl)
            {
                if (i >= grdMain.Rows.Count - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                // Marks the row as filled in the hidden HTagCol column.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HRepairIDCol].Value = subModel.HRepairID.ToString();
                if (oView1.GetInfoByID(subModel.HRepairID))
                {
                    oRow.Cells[HRepairNumberCol].Value = oView1.oModel.HNumber;
                    oRow.Cells[HRepairNameCol].Value = oView1.oModel.HName;
                }
                oRow.Cells[HRepairExplanationCol].Value = subModel.HRepairExplanation;
                oRow.Cells[HMangerIDCol].Value = subModel.HMangerID.ToString();
                if (oView2.GetInfoByID(subModel.HMangerID))
                {
                    oRow.Cells[HMangerNumberCol].Value = oView2.oModel.HNumber;
                    oRow.Cells[HMangerNameCol].Value = oView2.oModel.HName;
                }
                oRow.Cells[HMoneyCol].Value = subModel.HMoney.ToString();
                oRow.Cells[HRemarkCol].Value = subModel.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = subModel.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = subModel.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = subModel.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = subModel.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = subModel.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = subModel.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = subModel.HCloseMan;
                // The entry close date is shown only when the row has a close man. Otherwise the
                // cell is blank, and Sub_SaveBill reads it back through isDate.
                oRow.Cells[HEntryCloseDateCol].Value = subModel.HCloseMan == "" ? "" : subModel.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = subModel.HCloseType;
                oRow.Cells[HEntryIDCol].Value = subModel.HEntryID.ToString();
                i++;
            }
            //表体赋值结束
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        //是否允许保存
        private bool Sub_AllowSave()
        {
            // A Tag of 0 means nothing was picked. Department and mould are the only header
            // references required; employee, repair item and manager may stay 0.
            if (ClsPub.isLong(this.txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("维修部门没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHMouldID.Tag) == 0)
            {
                MessageBox.Show("成品模具没有选择！", "提示");
                return false;
            }
            // The bill number is checked against storage together with the current status and
            // BillOld's HInterID. A duplicate stops the save.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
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
        //存盘
        private bool Sub_SaveBill()
        {
            // Order of the save: permission, fresh BillNew, commit the active editor, validation,
            // year and period from the bill date, header, detail rows, then AddBill or ModifyBill
            // by status.
            ClsSb_MouldRepairWorkBillSub subModel = new ClsSb_MouldRepairWorkBillSub();
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return false;
            }
            BillNew = new ClsSb_MouldRepairWorkBill();
            // Moving focus to the caption label ends any active text or cell edit. Its value then
            // reaches the control or cell before it is read.
            this.lblCaption.Focus();//当前编辑框失去焦点
            if (!Sub_AllowSave())
            {
                return false;
            }
            // Edit keeps the existing HInterID so ModifyBill
            // updates that bill. In Add it stays 0 until AddBill assigns one.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else
                if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    BillNew.omodel.HInterID = BillOld.omodel.HInterID;
                }

            // Fun_AllowYearPeriod derives HYear and HPeriod from the bill date. When the date is
            // refused, HSql carries the message shown to the user.
            Int32 HYear = 0; Int32 HPeriod = 0; string HSql; bool Flag;
            HSql = "";
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref HYear, ref HPeriod, ref HSql))
            {
                MessageBox.Show(HSql, "提示");
                return false;
            }

            //表头赋值
            //*****************************************************************
            BillNew.omodel.HYear = HYear;
            BillNew.omodel.HPeriod = HPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.omodel.HMouldID = ClsPub.isLong(txtHMouldID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HRepairID = ClsPub.isLong(txtHRepairID.Tag);
            BillNew.omodel.HMangerID = ClsPub.isLong(txtHMangerID.Tag);
            BillNew.omodel.HRepairBeginDate = dtpHRepairBeginDate.Value;
            BillNew.omodel.HRepairEndDate = dtpHRepairEndDate.Value;
            BillNew.omodel.HRepairContent = txtHRepairContent.Text.Trim();
            BillNew.omodel.HCycleUnit = cmbHCycleUnit.Text;
            BillNew.omodel.HPlanTimes = ClsPub.isDoule(txtHPlanTimes.Text);
            BillNew.omodel.HTimes = ClsPub.isDoule(txtHTimes.Text);
            BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            BillNew.omodel.HInnerBillNo = txtHInnerBillNo.Text.Trim();
            BillNew.omodel.HMouldID = ClsPub.isLong(txtHMouldID.Tag);
            //表头赋值结束

            //表体赋值
            //******************************************************************
            BillNew.DetailColl = new List<ClsSb_MouldRepairWorkBillSub>();
            // Only rows with a nonzero repair item ID become detail entries. HEntryID is the grid
            // row index plus one, so gaps stay: rows 0 and 2 filled, row 1 empty, give entries 1
            // and 3.
            for (int i = 0; i <= grdMain.Rows.Count - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HRepairIDCol].Value) != 0)
                {
                    subModel = new ClsSb_MouldRepairWorkBillSub();
                    subModel.HEntryID = i + 1;
                    subModel.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    subModel.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    subModel.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    subModel.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    subModel.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    subModel.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    subModel.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    subModel.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    subModel.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    subModel.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    subModel.HRepairID = ClsPub.isLong(grdMain.Rows[i].Cells[HRepairIDCol].Value);
                    subModel.HMangerID = ClsPub.isLong(grdMain.Rows[i].Cells[HMangerIDCol].Value);
                    subModel.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    subModel.HRepairExplanation = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRepairExplanationCol].Value);
                    BillNew.DetailColl.Add(subModel);
                }
            }
            //表体赋值结束

            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                Flag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                Flag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (Flag)
            {
                this.BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, BillOld takes the new HInterID and the bill is reloaded from
                // storage, so stored values and audit fields appear. After an edit the screen is
                // not reloaded; the switch to Browse and Sub_OperStatus only lock it.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else
                    if (BillStatus == ClsPub.Enum_BillStatus.Edit)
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
        #region 表格操作
        //初始化表格
        private void initGrid()
        {
            //初始化 grd 表体
            grdMain.ColumnCount = 21;
            // 21 columns cover indexes 0 through 20 of the column constants. initGridFst is passed
            // the form Name, the key SaveGrid stores widths under.
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            //表头
            grdMain.Columns[HRepairIDCol].HeaderText = ("维修项目ID");
            grdMain.Columns[HRepairNumberCol].HeaderText = ("维修项目代码");
            grdMain.Columns[HRepairNameCol].HeaderText = ("维修项目");
            grdMain.Columns[HRepairExplanationCol].HeaderText = ("维修要求");
            grdMain.Columns[HMangerIDCol].HeaderText = ("负责人ID");
            grdMain.Columns[HMangerNumberCol].HeaderText = ("负责人代码");
            grdMain.Columns[HMangerNameCol].HeaderText = ("负责人");
            grdMain.Columns[HMoneyCol].HeaderText = ("维修费用");
            grdMain.Columns[HSnoCol].HeaderText = ("序号");
            grdMain.Columns[HRemarkCol].HeaderText = ("备注");
            grdMain.Columns[HSourceInterIDCol].HeaderText = ("源单主内码");
            grdMain.Columns[HSourceBillNoCol].HeaderText = ("源单单号");
            grdMain.Columns[HSourceEntryIDCol].HeaderText = ("源单子内码");
            grdMain.Columns[HSourceBillTypeCol].HeaderText = ("源单类型");
            grdMain.Columns[HRelationQtyCol].HeaderText = ("关联数量");
            grdMain.Columns[HRelationMoneyCol].HeaderText = ("关联金额");
            grdMain.Columns[HCloseManCol].HeaderText = ("行关闭人");
            grdMain.Columns[HEntryCloseDateCol].HeaderText = ("关闭时间");
            grdMain.Columns[HCloseTypeCol].HeaderText = ("手工关闭");
            // The tag column and the repair, manager and entry ID columns stay hidden. The ID
            // cells are still read and written by code.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HRepairIDCol].Visible = false;
            grdMain.Columns[HMangerIDCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            //初始化 grd 表体控件结束
            string sCol = HRepairExplanationCol + "," + HRepairNumberCol + "," + HMangerNumberCol + "," + HMoneyCol + "," + HRemarkCol;
            string sNoCol = HTagCol.ToString();
            Xt_BaseBillFun.initGridLast(sCol, sNoCol, this.oSumGrid);
        }
        private void RowCount(int sRow, int sTag)
        {
        }
        //表头
        //********************************************************************
        #region 表头
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // When the department name is cleared, Tag is reset to "0". Sub_AllowSave then refuses
            // the save, rather than storing the ID of a name no longer shown.
            if (txtHDeptID.Text.Length == 0)
            {
                txtHDeptID.Tag = "0";
            }
        }
        #endregion
        //表体
        //********************************************************************
        #region 表体
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            // Returns false for the repair item code and manager name columns. For any other
            // column it clears oSumGrid.EditStatus and returns true.
            int iRow = oCell.Row; int iCol = oCell.Col;
            switch (iCol)
            {
                case HRepairNumberCol:
                    return false;
                case HMangerNameCol:
                    return false;
            }
            this.oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            // Returns true for any row.
            Pub_Class.Cell iOldCell = new Pub_Class.Cell();
            return true;
        }
        //网格快捷键
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Repair_View oView1 = new ClsGy_Repair_View();
            ClsIF_Employee_View oView2 = new ClsIF_Employee_View();

            // Outside Add and Edit, key presses in the grid are ignored. Otherwise EditStatus is
            // raised before any lookup.
            if (grdStatus == false) { return; }
            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            {
                // F7 is the lookup key in the grid. Only the repair item code and
                // manager code columns react to it.
                case (int)Keys.F7:          //F7 		
                    switch (sCol)
                    {
                        case HRepairNumberCol:
                            oView1.WherePart = "";
                            // The lookup is accepted only if RefreshView succeeds and GetInfoByID
                            // then finds the item. Writing the code into oEdit.Text matters: when
                            // the edit ends, the editor's text is committed over the cell, and
                            // without it the typed text would replace the chosen code.
                            if (oView1.RefreshView())
                            {
                                if (oView1.GetInfoByID(oView1.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HRepairIDCol].Value = oView1.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HRepairNumberCol].Value = oView1.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HRepairNameCol].Value = oView1.omodel.HName;
                                    oEdit.Text = oView1.omodel.HNumber;
                                }
                                else
                                {
                                    // A failed or cancelled lookup blanks the row's repair ID,
                                    // code and name. ID 0 makes Sub_SaveBill skip the row.
                                    grdMain.Rows[sRow].Cells[HRepairIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HRepairNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HRepairNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HRepairIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HRepairNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HRepairNameCol].Value = "";
                            }
                            break;
                        case HMangerNumberCol:
                            oView2.WherePart = "";
                            if (oView2.RefreshView())
                            {
                                if (oView2.GetInfoByID(oView2.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HMangerIDCol].Value = oView2.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HMangerNumberCol].Value = oView2.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HMangerNameCol].Value = oView2.omodel.HName;
                                    oEdit.Text = oView2.omodel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HMangerIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HMangerNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HMangerNameCol].Value = "";
                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HMangerIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HMangerNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMangerNameCol].Value = "";
                            }
                            break;
                    }
                    break;
            }
        }
        private bool IsNullRow(int Row)
        {
            // A row counts as empty according to its HRepairIDCol cell, the same column
            // Sub_SaveBill uses to decide which rows to keep.
            return Xt_BaseBillFun.IsNullRow(Row, HRepairIDCol, grdMain);
        }
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The helper decides from grdStatus, oSumGrid's column settings and the column index.
            // The edit is cancelled whenever it returns true.
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol) == true)
            {
                e.Cancel = true;
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling realigns grdSum with grdMain's visible columns and redraws the current-row
            // display.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            this.oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The editor's KeyDown handler is removed here, so a reused editing control never
            // calls Sub_GridKey twice for one key.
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
            if (grdStatus == false) { return; }

            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (CheckGridRow(this.oSumGrid.OldCell.Row))
            {
            }
        }

        //列改变
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        //设快捷键
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                // Only text box editors get the key hook; other editor types never reach
                // Sub_GridKey.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = ((DataGridViewTextBoxEditingControl)e.Control);
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the raw key value, which Sub_GridKey compares with (int)Keys.F7, together
            // with the current row and column.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        //列宽
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion
        //报表打印
        //***********************************************************
        #region 报表打印
        //预览
        private void yl_Click(object sender, EventArgs e)
        {
            // The template dialog decides what happens. Only an OK result with a chosen template
            // leads to a preview.
            BLL.Gy_OpenTmp pFrm = new BLL.Gy_OpenTmp();
            pFrm.sBillName = ModName;
            pFrm.sBillModel = ModCaption;
            pFrm.ShowDialog();
            if (pFrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(pFrm.sOpenTmp);
                Report.PrintPreview(true);
            } 
        }
        //填充报表主表
        private void ReportBeforePostRecord()
        {
            // The field names must exist in the loaded template. The date is written with
            // DateTime.ToString, so it includes the time in the current culture format. Department
            // and employee fields carry the displayed names, not IDs.
            Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = this.txtHEmpID.Text;  
            Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // The template is read from PrintTmp under AppPath as <name>.grf. The header handler
            // fills fixed fields, and the fetch handler supplies the detail rows.
            Report = new GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        //填充报表明细
        private void ReportFetchRecordByDataTable()
        {
            // The detail records come from grdMain, with grdPrint as a working grid and
            // HRepairIDCol passed as the key column.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HRepairIDCol);
        }
        //打印模板设置
        private void set_Click(object sender, EventArgs e)
        {
            // Only opens the template dialog; nothing is printed or previewed here.
            BLL.Gy_OpenTmp pFrm = new BLL.Gy_OpenTmp();
            pFrm.sBillName = ModName;
            pFrm.sBillModel = ModCaption;
            pFrm.ShowDialog();
        }
        //打印
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp pFrm = new BLL.Gy_OpenTmp();
            pFrm.sBillName = ModName;
            pFrm.sBillModel = ModCaption;
            pFrm.ShowDialog();
            if (pFrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(pFrm.sOpenTmp);
                Report.Print(true);
            }
        }
        #endregion
        #region 选择框
        private void cmdHDeptID_Click_1(object sender, EventArgs e)
        {
            // Department lookup; OK fills the name and its ID. On cancel, Text alone is cleared
            // and txtHDeptID_TextChanged resets Tag.
            ClsIF_Department_View oView1 = new ClsIF_Department_View();
            // The picker dialogs fill the name into Text and the ID into Tag. On cancel Text is
            // cleared. For the department, the TextChanged handler then zeroes Tag. The other
            // fields zero Tag themselves.
            if (oView1.RefreshView())
            {
                txtHDeptID.Text = oView1.oModel.HName;
                txtHDeptID.Tag = oView1.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsIF_Employee_View oView1 = new ClsIF_Employee_View();
            // On cancel both Text and Tag are cleared, so the save stores employee ID 0.
            if (oView1.RefreshView())
            {
                txtHEmpID.Text = oView1.oModel.HName;
                txtHEmpID.Tag = oView1.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
                txtHEmpID.Tag = "0";
            }
        }

        private void cmdHRepairID_Click(object sender, EventArgs e)
        {
            ClsGy_Repair_View oView1 = new ClsGy_Repair_View();
            // On cancel the header repair item falls back to ID 0. This field is independent of
            // the repair item column in the detail rows.
            if (oView1.RefreshView())
            {
                txtHRepairID.Text = oView1.oModel.HName;
                txtHRepairID.Tag = oView1.oModel.HItemID.ToString();
            }
            else
            {
                txtHRepairID.Text = "";
                txtHRepairID.Tag = "0";
            }
        }

        private void cmdHMangerID_Click(object sender, EventArgs e)
        {
            ClsIF_Employee_View oView1 = new ClsIF_Employee_View();
            // The manager picker uses the employee list, the same source as the employee field.
            if (oView1.RefreshView())
            {
                txtHMangerID.Text = oView1.oModel.HName;
                txtHMangerID.Tag = oView1.oModel.HItemID.ToString();
            }
            else
            {
                txtHMangerID.Text = "";
                txtHMangerID.Tag = "0";
            }
        }

        private void cmdHMouldID_Click(object sender, EventArgs e)
        {
            ClsIF_Mould_View oView1 = new ClsIF_Mould_View();
            // Cancelling clears the mould, and Sub_AllowSave then refuses to save until one is
            // picked again.
            if (oView1.RefreshView())
            {
                txtHMouldID.Text = oView1.oModel.HName;
                txtHMouldID.Tag = oView1.oModel.HItemID.ToString();
            }
            else
            {
                txtHMouldID.Text = "";
                txtHMouldID.Tag = "0";
            }
        }
        #endregion
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Other menu items call the same routines as the toolbar, with the same permission
            // and allow checks.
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
        #endregion

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog edits the hidden-column settings stored under the form Name. HideGridView
            // then applies them to grdMain.
            BLL.Gy_GridView_Hide pFrm = new BLL.Gy_GridView_Hide();
            pFrm.KeyItem = this.Name;
            pFrm.oGrd = this.grdMain;
            pFrm.ShowDialog();
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }
    }
}
