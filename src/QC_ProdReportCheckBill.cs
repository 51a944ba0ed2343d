/*
 * Runs a bill-editing form for one header-plus-detail quality bill: it loads, steps through,
 * edits, saves, audits, closes, voids and prints bills, with a detail grid of check items and
 * results. Data moves between the controls and two DAL objects. BillOld holds the bill read from
 * the database, and its HInterID decides which bill Sub_ShowBill loads; BillNew is rebuilt from
 * the controls on every save. BillStatus (Browse, Add or Edit) is the shared state: each action
 * sets it and then calls Sub_OperStatus, which enables the buttons and the input area to match.
 * The form opens through Load, which wires the sum-grid helper, and then a one-shot timer tick
 * that either shows a bill or starts a new one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Pub_Class;
using Model;
using BLL;
using DBUtility;
using DAL;
using SQLHelper;

namespace WorkM
{
    public partial class QC_ProdReportCheckBill : Form
    {
        /// <summary>
        /// InitializeComponent must run first, because the TextChanged handlers below can only be
        /// attached once the designer has created those text boxes.
        /// </summary>
        public QC_ProdReportCheckBill()
        {
            InitializeComponent();
            // When a box's text is emptied, its handler resets that box's Tag to "0". A cleared
            // lookup field is then saved as ID 0, not as the ID of a value that is no longer
            // shown.
            this.txtHSourceID.TextChanged += new System.EventHandler(this.txtHSourceID_TextChanged);
            this.txtHMaterID.TextChanged += new System.EventHandler(this.txtHMaterID_TextChanged);
            this.txtHFirstCheckEmp.TextChanged += new System.EventHandler(this.txtHFirstCheckEmp_TextChanged);
            this.txtHCusID.TextChanged += new System.EventHandler(this.txtHCusID_TextChanged);
            this.txtHProdAreaID.TextChanged += new System.EventHandler(this.txtHProdAreaID_TextChanged);
            this.txtHProdTypeID.TextChanged += new System.EventHandler(this.txtHProdTypeID_TextChanged);
            this.txtHRoutingInterID.TextChanged += new System.EventHandler(this.txtHRoutingInterID_TextChanged);
            this.txtHDrawingDireID.TextChanged += new System.EventHandler(this.txtHDrawingDireID_TextChanged);
            this.txtHPackTypeID.TextChanged += new System.EventHandler(this.txtHPackTypeID_TextChanged);
        }

        #region 通用单据设置

        /// <summary>
        /// 清空单据
        /// </summary>
        public void Sub_ClearBill()
        {
            // The shared helper clears only the header group. The footer labels sit in panel2,
            // outside gbUp, so they are reset here one by one.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // A cleared bill is credited to the current user as maker. The make date stays blank
            // until a stored bill is shown through Sub_ShowBill.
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
            // Resets grdMain's columns, headers and hidden columns and registers the sum columns
            // again. Sub_ShowBill relies on this call having run before it writes the detail rows.
            initGrid();
        }

        /// <summary>
        /// 单据修改
        /// </summary>
        private void Sub_EditBill()
        {
            // BillOld is reloaded from the database first, so the checks below judge the bill as
            // it is stored now, not as it was when last shown.
            string sMsg = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsg))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // Any checker name means the bill is audited, and it must be un-audited before it can
            // be edited.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // An HBillStatus above 1 blocks editing; values of 0 and 1 pass this check.
            if (BillOld.omodel.HBillStatus > 1)           //不可编辑
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            // The shared helper can refuse with its own reason, which is shown with the suffix
            // added here.
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许修改", "提示");
                return;
            }
            // The form switches to Edit only after every check has passed. Sub_OperStatus then
            // unlocks the input area and the save and abandon buttons.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number box is locked while editing, so a save keeps the number the bill was
            // stored under.
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// 单据删除
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Deleting needs the ModRightNameEdit right, the same one that saving checks. A false
            // result ends the action here without any message from this method.
            if (!ClsPub.Security_Log(ModRightNameEdit, ClsPub.SecurityLog_Operate.LogIn, true, ClsPub.CurUserName)) { return; }
            string sMsg = "";
            // The stored bill is reloaded so the audit and status checks use its current values.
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

            // Nothing is deleted unless the user confirms with OK. Cancel leaves the form exactly
            // as it was.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // On failure the reason comes back in ClsPub.sExeReturnInfo, and the current bill
                // stays on screen.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    // BillOld is replaced, and the checks below treat an HInterID of 0 as meaning
                    // no bill is loaded.
                    BillOld = new ClsQC_ProdReportCheckBill();
                    // Sub_Next steps from the deleted bill's number, which is still in txtHBillNo.
                    // If there is no next bill it tries the previous one, and if neither exists
                    // the form is cleared.
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // Whichever of the three paths ran, the form ends in Browse with the buttons
                    // set for it.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_OperStatus();
                    return;
                }
            }
        }

        /// <summary>
        /// 表格恢复默认列宽
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores grdMain's default column widths for the key this.Name; bclk saves widths
            // under the same key.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// 表格隐藏列显示设置
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog edits which grdMain columns are hidden for this form, keyed by this.Name.
            Gy_GridView_Hide oObject = new Gy_GridView_Hide();
            oObject.KeyItem = this.Name;
            oObject.oGrd = grdMain;
            oObject.ShowDialog();
            // The saved hidden-column setting is applied after the modal dialog closes, whatever
            // the user chose in it.
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath); 
        }

        /// <summary>
        /// 表格保存列宽
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            // Column widths are stored per form Name. FormClosing saves them the same way.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        ///表格增行
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Rows are added and removed through oSumGrid, the helper that ties grdMain to grdSum,
            // not on grdMain directly.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        /// <summary>
        ///表格删行
        /// </summary>
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        /// <summary>
        /// 单据放弃编辑
        /// </summary>
        private void Sub_AbandonBill()
        {
            //尚未保存
            if ((BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit))
            {
                // Leaving an unsaved bill needs OK. The form then reloads the first stored bill,
                // or starts a new bill when none exists, and the unsaved edits are dropped.
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                    return;
                }
            }
            else
            {
                // In Browse there is nothing to abandon, so the button does nothing.
                return;
            }
        }


        #endregion

        #region 单据面板控件事件

        /// <summary>
        /// 窗口重绘
        /// </summary>
        private void QC_ProdReportCheckBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel gray underline beneath each of the ten footer value labels on
            // panel2.
            Graphics g = this.panel2.CreateGraphics();
            Pen myPen = new Pen(Color.Gray);
            myPen.Width = 1F;
            // Each line runs along the label's bottom edge. For example, txtHMaker at (71, 13),
            // sized 98 by 15, gives a line from (71, 28) to (169, 28).
            g.DrawLine(myPen, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            g.DrawLine(myPen, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            g.DrawLine(myPen, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            g.DrawLine(myPen, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            g.DrawLine(myPen, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            g.DrawLine(myPen, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            g.DrawLine(myPen, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            g.DrawLine(myPen, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            g.DrawLine(myPen, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            g.DrawLine(myPen, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void QC_ProdReportCheckBill_Load(object sender, EventArgs e)
        {
            //使用专用类处理表格相关功能
            oSumGrid.NoCol = 1;              //序号列
            // The helper is wired here, before timer1's first tick, because that tick is what
            // first runs initGrid and SetSumGrid through it. NoCol 1 matches HSnoCol.
            oSumGrid.ogrdMain = grdMain;     //明细表实体
            oSumGrid.oGridsum = grdSum;      //合计表实体

            // The window title and the large caption both come from ModCaption and replace the
            // designer text.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// 单据首张
        /// </summary>
        private void Sub_First()
        {
            // Browse is set first, so that when a bill is found Sub_ShowBill ends with the
            // browse-mode buttons.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsQC_ProdReportCheckBill();
            // A new BillOld is filled by GetFirstBill. If no bills are stored at all, the form
            // falls back to a new blank bill in Add mode.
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
        /// 单据上张
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Steps back from the number shown in txtHBillNo. When there is no earlier bill
            // nothing is reloaded, although BillStatus has already been set to Browse.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 单据下张
        /// </summary>
        private void Sub_Next()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Works like Sub_Prev in the other direction. Sub_DeleteBill also uses it to move off
            // a deleted bill.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 单据末张
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Unlike Sub_First, finding no bill here leaves the form as it was and does not start
            // a new bill.
            BillOld = new ClsQC_ProdReportCheckBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 单据审核
        /// </summary>
        private void Sub_CheckBill()
        {
            // Audit and un-audit both need ModRightNameCheck. The shared helper then decides
            // whether the loaded bill may be audited.
            if (!ClsPub.Security_Log(ModRightNameCheck, ClsPub.SecurityLog_Operate.LogIn, true, ClsPub.CurUserName)) { return; }
            string sMsg = "";
            //检查是否可审核
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许审核", "提示");
                return;
            }
            // The database action is keyed by BillOld's HInterID, meaning the bill last loaded,
            // not by the values in the controls.
            if (!BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            else
            {
                // On success BillChange is set and the bill is reloaded. The footer then shows the
                // checker, and Sub_OperStatus switches to the audited buttons and stamp.
                BillChange = true;
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 反审
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Follows the same pattern as Sub_CheckBill with the reverse action. A successful
            // reload clears the checker label, which turns editing and deleting back on.
            if (!ClsPub.Security_Log(ModRightNameCheck, ClsPub.SecurityLog_Operate.LogIn, true, ClsPub.CurUserName)) { return; }
            string sMsg = "";
            //检查是否可反审核
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许反审核", "提示");
                return;
            }
            if (!BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            else
            {
                BillChange = true;
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void Sub_CloseBill()
        {
            // Closing and reopening both need ModRightNameClose. A successful close reloads the
            // bill so the footer shows the closer, and the closed stamp appears.
            if (!ClsPub.Security_Log(ModRightNameClose, ClsPub.SecurityLog_Operate.LogIn, true, ClsPub.CurUserName)) { return; }
            string sMsg = "";
            //检查是否可关闭
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许关闭", "提示");
                return;
            }
            if (!BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            else
            {
                BillChange = true;
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 反关闭
        /// </summary>
        private void Sub_Cancel()
        {
            // Reopens a closed bill, which the messages call restoring. On success the close name
            // is reloaded empty and the browse buttons follow.
            if (!ClsPub.Security_Log(ModRightNameClose, ClsPub.SecurityLog_Operate.LogIn, true, ClsPub.CurUserName)) { return; }
            string sMsg = "";
            //检查是否可反关闭
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许恢复", "提示");
                return;
            }
            if (!BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            else
            {
                BillChange = true;
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 作废
        /// </summary>
        private void Sub_Cancelltion()
        {
            // Voiding and un-voiding both need ModRightNameDelete. After a void, the reloaded
            // footer shows a void name, which makes Sub_OperStatus disable editing and show the
            // deleted stamp.
            if (!ClsPub.Security_Log(ModRightNameDelete, ClsPub.SecurityLog_Operate.LogIn, true, ClsPub.CurUserName)) { return; }
            string sMsg = "";
            //检查是否可作废
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许作废", "提示");
                return;
            }
            if (!BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            else
            {
                BillChange = true;
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 撤销作废
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Reverses Sub_Cancelltion under the same right. A successful reload clears the void
            // name, so the deleted stamp and its locks go away.
            if (!ClsPub.Security_Log(ModRightNameDelete, ClsPub.SecurityLog_Operate.LogIn, true, ClsPub.CurUserName)) { return; }
            string sMsg = "";
            //检查是否可撤销作废
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sMsg))
            {
                MessageBox.Show(sMsg + "，不允许恢复正常", "提示");
                return;
            }
            if (!BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            else
            {
                BillChange = true;
                Sub_ShowBill();
            }
        }

        #region 按钮事件

        /// <summary>
        /// 新增
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            // The toolbar handlers in this region only pass control to the Sub_ routines, which
            // hold the permission checks and the status changes.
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
        /// 反审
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
        /// 反关闭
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
        /// 撤销作废
        /// </summary>
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        /// <summary>
        /// 第一张
        /// </summary>
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }

        /// <summary>
        /// 上一张
        /// </summary>
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }


        /// <summary>
        /// 下一张
        /// </summary>
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }

        /// <summary>
        /// 最后一张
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
            // Closes through the normal Form.Close path. This handler shows no unsaved-changes
            // prompt.
            this.Close();
        }

        #endregion

        #endregion

        #region 单据公共功能

        /// <summary>
        /// 录入状态设置
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Locks or unlocks the whole header at once through gbUp. grdMain's background also
            // switches between ClsPub's edit colour and view colour.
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
        /// 单据备份并新增
        /// </summary>
        private void Sub_CopyBill()
        {
            // Keeps every header and grid value on screen but treats them as a new bill: Add mode,
            // a newly generated number, and a blank audit trail with the current user as maker.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // This is the same call as in Sub_AddBill, except that the last argument is false
            // instead of true.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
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

        /// <summary>
        /// 单据备份
        /// </summary>
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// 定时器根据参数判断应该打开的功能模块
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first so the tick runs only once. The designer enables timer1,
            // so the tick arrives through the message loop after Load has run.
            timer1.Enabled = false;

            Sub_ControlLocation();

            // BillStatus decides how the form starts. Browse shows the bill whose HInterID is
            // already in BillOld; any other status starts a new bill.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                // Refreshes grdSum after the new blank grid has been built.
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        private void QC_ProdReportCheckBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sets BillStatus to Add, then saves grdMain's column widths under this form's Name.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name); 
        }

        #endregion

        #region 保存模块
        /// <summary>
        /// 单据新增
        /// </summary>
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so nothing from the previously shown bill carries
            // over into the next save.
            BillNew = new ClsQC_ProdReportCheckBill();
            BillOld = new ClsQC_ProdReportCheckBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // Generates the next number for BillNew.BillType. The box stays enabled so the user
            // can type another number, which Sub_AllowSave checks for duplicates.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

     
        /// <summary>
        /// 单据按钮状态
        /// </summary>
        public void Sub_OperStatus()
        {
            // Sets every toolbar button and the input area from BillStatus and, in Browse, from
            // the footer labels. The footer must therefore already hold the loaded bill's values
            // when this runs.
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
                    //审核
                    if (txtHChecker.Text.Trim() == "")
                    {
                        // No checker: audit is allowed but un-audit is not, editing and deleting
                        // stay on, and no stamp is shown.
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        //未审核，修改可用
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        // Audited but not closed: only un-audit stays available, and the checked
                        // stamp is loaded from the Pic folder under AppPath.
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        // Audited and closed: audit, un-audit, edit and delete are all off, and
                        // the closed stamp is shown.
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");

                    }
                    // A void name overrides all three cases above. Editing, saving, row changes
                    // and auditing are disabled, and the deleted stamp replaces any other stamp.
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
                    // Browse always locks the header and marks the grid as not editable;
                    // Sub_GridKey and grdMain_CellLeave both check grdStatus.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add and Edit set the same state. Navigation, print preview and the audit buttons
                // are off, save and abandon are on, the input area is unlocked and the stamp is
                // hidden.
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


        /// <summary>
        /// 显示单据：the stored bill that BillOld's HInterID names, the inverse of Sub_SaveBill.
        /// Each entry goes back to the grid row its HEntryID came from (row HEntryID - 1), so
        /// saving the bill again gives the same entry IDs.
        /// </summary>
        public void Sub_ShowBill()
        {
            // One lookup object is created for each kind of master record the bill refers to. They
            // turn stored IDs back into display names and numbers.
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            ClsGy_Material_View oMater = new ClsGy_Material_View();
            ClsGy_Employee_View oEmp = new ClsGy_Employee_View();
            ClsGy_Customer_View oCus = new ClsGy_Customer_View();
            ClsGy_AreaSet_View oArea = new ClsGy_AreaSet_View();
            ClsGy_PackType_View oPack = new ClsGy_PackType_View();
            ClsGy_QCCheckClass_View oClass = new ClsGy_QCCheckClass_View();
            ClsGy_QCCheckItem_View oItem = new ClsGy_QCCheckItem_View();
            // BillOld is reloaded by its HInterID. On failure the message is shown and the form
            // keeps whatever it was showing before.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing happens only after a successful load, so a failed load never blanks the
            // form.
            Sub_ClearBill();
            // If a lookup fails, its box stays as Sub_ClearBill left it, and the rest of the bill
            // is still shown.
            if (oSource.GetInfoByID(BillOld.omodel.HSourceID))
            {
                txtHSourceID.Text = oSource.oModel.HName;
                txtHSourceID.Tag = oSource.oModel.HItemID.ToString();
            }
            if (oMater.GetInfoByID(BillOld.omodel.HMaterID))
            {
                // The material box shows the material's ID, not a name, both here and when a
                // material is picked with cmdHMaterID.
                txtHMaterID.Text = oMater.oModel.HItemID.ToString();
                txtHMaterID.Tag = oMater.oModel.HItemID.ToString();
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HFirstCheckEmp))
            {
                txtHFirstCheckEmp.Text = oEmp.oModel.HName;
                txtHFirstCheckEmp.Tag = oEmp.oModel.HItemID.ToString();
            }
            if (oCus.GetInfoByID(BillOld.omodel.HCusID))
            {
                txtHCusID.Text = oCus.oModel.HName;
                txtHCusID.Tag = oCus.oModel.HItemID.ToString();
            }
            if (oArea.GetInfoByID(BillOld.omodel.HProdAreaID))
            {
                txtHProdAreaID.Text = oArea.oModel.HName;
                txtHProdAreaID.Tag = oArea.oModel.HItemID.ToString();
            }
            if (oPack.GetInfoByID(BillOld.omodel.HPackTypeID))
            {
                txtHPackTypeID.Text = oPack.oModel.HName;
                txtHPackTypeID.Tag = oPack.oModel.HItemID.ToString();
            }
            // These two have no picker; their IDs are kept in Tag as Sub_SaveBill reads them.
            txtHProdTypeID.Tag = BillOld.omodel.HProdTypeID.ToString();
            txtHRoutingInterID.Tag = BillOld.omodel.HRoutingInterID.ToString();
            // Plain header values are copied straight from the model. Numbers are shown through
            // ToString, so a stored 0 appears as "0".
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHICMOInterID.Text = BillOld.omodel.HICMOInterID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            txtHInStockQty.Text = BillOld.omodel.HInStockQty.ToString();
            txtHCheckQty.Text = BillOld.omodel.HCheckQty.ToString();
            txtHRightQty.Text = BillOld.omodel.HRightQty.ToString();
            txtHBadQty.Text = BillOld.omodel.HBadQty.ToString();
            txtHCheckerResult.Text = BillOld.omodel.HCheckerResult;
            txtHBarCode.Text = BillOld.omodel.HBarCode;
            txtHSortBillNo.Text = BillOld.omodel.HSortBillNo;
            txtHContrctBatchNo.Text = BillOld.omodel.HContrctBatchNo;
            txtHDrawingDireID.Text = BillOld.omodel.HDrawingDireID;
            txtHProdWorkNo.Text = BillOld.omodel.HProdWorkNo;
            txtHConstituent.Text = BillOld.omodel.HConstituent;
            txtHStoveBatchNo.Text = BillOld.omodel.HStoveBatchNo;
            txtHHaveC.Text = BillOld.omodel.HHaveC.ToString();
            txtHHaveSi.Text = BillOld.omodel.HHaveSi.ToString();
            txtHHaveMn.Text = BillOld.omodel.HHaveMn.ToString();
            txtHHaveP.Text = BillOld.omodel.HHaveP.ToString();
            txtHHaveS.Text = BillOld.omodel.HHaveS.ToString();
            txtHHaveCr.Text = BillOld.omodel.HHaveCr.ToString();
            txtHHaveNi.Text = BillOld.omodel.HHaveNi.ToString();
            txtHHaveCu.Text = BillOld.omodel.HHaveCu.ToString();
            txtHHaveMo.Text = BillOld.omodel.HHaveMo.ToString();
            txtHHaveB.Text = BillOld.omodel.HHaveB.ToString();
            txtHHaveV.Text = BillOld.omodel.HHaveV.ToString();
            txtHHaveAi.Text = BillOld.omodel.HHaveAi.ToString();

            // The audit-trail labels are filled here because Sub_OperStatus, called at the end,
            // reads the checker, close and void names from them.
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

            foreach (ClsQC_ProdReportBillSub m in BillOld.DetailColl)
            {
                // Entry IDs start at 1, so entry 3 goes to row 2. Starting from a grid of one row,
                // the loop adds rows until RowCount is 4, giving rows 0 to 3 with row 3 as the
                // empty last row.
                int j = (int)m.HEntryID - 1;
                // One empty row always stays at the bottom of the grid.
                while (j >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                grdMain.Rows[j].Cells[HTagCol].Value = "*";
                // The ID cells are filled even when the lookup below fails; only the number and
                // name cells depend on the lookup.
                grdMain.Rows[j].Cells[HQCCheckClassIDCol].Value = m.HQCCheckClassID.ToString();
                if (oClass.GetInfoByID(m.HQCCheckClassID))
                {
                    grdMain.Rows[j].Cells[HQCCheckClassNumberCol].Value = oClass.oModel.HNumber;
                    grdMain.Rows[j].Cells[HQCCheckClassNameCol].Value = oClass.oModel.HName;
                }
                grdMain.Rows[j].Cells[HQCCheckItemIDCol].Value = m.HQCCheckItemID.ToString();
                if (oItem.GetInfoByID(m.HQCCheckItemID))
                {
                    grdMain.Rows[j].Cells[HQCCheckItemNumberCol].Value = oItem.oModel.HNumber;
                    grdMain.Rows[j].Cells[HQCCheckItemNameCol].Value = oItem.oModel.HName;
                }
                grdMain.Rows[j].Cells[HProcCheckEmpCol].Value = m.HProcCheckEmp.ToString();
                if (oEmp.GetInfoByID(m.HProcCheckEmp))
                {
                    grdMain.Rows[j].Cells[HProcCheckEmpNumberCol].Value = oEmp.oModel.HNumber;
                    grdMain.Rows[j].Cells[HProcCheckEmpNameCol].Value = oEmp.oModel.HName;
                }
                // DateTime.MinValue stands for no check date and shows as an empty cell. Other
                // dates are shown in short date form.
                grdMain.Rows[j].Cells[HProcCheckTimeCol].Value = m.HProcCheckTime == DateTime.MinValue ? "" : m.HProcCheckTime.ToShortDateString();
                grdMain.Rows[j].Cells[HQCStdCol].Value = m.HQCStd;
                grdMain.Rows[j].Cells[HQCRelValueCol].Value = m.HQCRelValue;
                grdMain.Rows[j].Cells[HResultCol].Value = m.HResult;
                grdMain.Rows[j].Cells[HRemarkCol].Value = m.HRemark;
                grdMain.Rows[j].Cells[HSourceInterIDCol].Value = m.HSourceInterID.ToString();
                grdMain.Rows[j].Cells[HSourceEntryIDCol].Value = m.HSourceEntryID.ToString();
                grdMain.Rows[j].Cells[HSourceBillNoCol].Value = m.HSourceBillNo;
                grdMain.Rows[j].Cells[HSourceBillTypeCol].Value = m.HSourceBillType;
                grdMain.Rows[j].Cells[HRelationQtyCol].Value = m.HRelationQty.ToString();
                grdMain.Rows[j].Cells[HRelationMoneyCol].Value = m.HRelationMoney.ToString();
                grdMain.Rows[j].Cells[HCloseManCol].Value = m.HCloseMan;
                // The close date is shown only when the row has a close name; otherwise the cell
                // is left empty.
                grdMain.Rows[j].Cells[HEntryCloseDateCol].Value = m.HCloseMan == "" ? "" : m.HEntryCloseDate.ToString();
                grdMain.Rows[j].Cells[HCloseTypeCol].Value = m.HCloseType.ToString();
                grdMain.Rows[j].Cells[HEntryIDCol].Value = m.HEntryID.ToString();
            }
            // grdSum is refreshed once, after all detail rows have been written.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Last, because the button states are read from the footer labels set above.
            Sub_OperStatus();
        }

        /// <summary>
        /// 保存前检查
        /// </summary>
        private bool Sub_AllowSave()
        {
          
            // Three checks run in order, and each one can stop the save: a bill number is present,
            // the number is not a duplicate, and at least one detail row has content.
            if (ClsPub.isStrNull(txtHBillNo.Text) == "")
            {
                MessageBox.Show("单据号不能为空！","提示");
                txtHBillNo.Focus();
                return false;
            }
            
            //单据重复性校验
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                // The duplicate check receives BillStatus and the loaded HInterID together with
                // the trimmed number.
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

      
            //检查明细表是否存在数据
            bool PassYN = false;
            // A row counts as filled according to the shared IsNullRow test on the check class ID
            // column. The first filled row ends the loop.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    PassYN = true;
                    break;
                }
            }
            if (PassYN == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
           

            return true;
        }


        /// <summary>
        /// 保存单据
        /// </summary>
        private bool Sub_SaveBill()
        {
            // Copies the header and the detail grid into a fresh BillNew and stores it as an add
            // or a modify, depending on BillStatus. Returns true only when the store succeeds.
            ClsQC_ProdReportBillSub m;
            // Saving needs ModRightNameEdit; without it the method returns false before anything
            // is read.
            if (!ClsPub.Security_Log(ModRightNameEdit, ClsPub.SecurityLog_Operate.LogIn, true, ClsPub.CurUserName)) { return false; }
            // A new BillNew is built on each save, so nothing from an earlier failed attempt is
            // carried along.
            BillNew = new ClsQC_ProdReportCheckBill();

            //焦点定位
            lblCaption.Focus();

            //保存前检查
            if (!Sub_AllowSave()) return false;

            // In Edit, the new object takes the stored bill's HInterID, which ModifyBill later
            // receives as its key. In Add it stays as constructed.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit) BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            
            string sMsg = "";
            int iYear = 0, iPeriod = 0;
            // The bill date must fall in an allowed year and period. The helper returns both
            // values, and shows its own message when it refuses the date.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sMsg))
            {
                MessageBox.Show(sMsg, "提示");
                return false;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            
            // Lookup fields are saved from Tag, not Text. The pickers write the ID into Tag, and
            // the TextChanged handlers reset it to "0" when a box is cleared.
            BillNew.omodel.HSourceID = ClsPub.isLong(txtHSourceID.Tag);

            BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOInterID.Text);
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);
            // Quantities are read from the text with ClsPub.isLong, the same conversion used below
            // for the element fields.
            BillNew.omodel.HInStockQty = ClsPub.isLong(txtHInStockQty.Text);
            BillNew.omodel.HCheckQty = ClsPub.isLong(txtHCheckQty.Text);
            BillNew.omodel.HRightQty = ClsPub.isLong(txtHRightQty.Text);
            BillNew.omodel.HBadQty = ClsPub.isLong(txtHBadQty.Text);
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HFirstCheckEmp = ClsPub.isLong(txtHFirstCheckEmp.Tag);
            BillNew.omodel.HCheckerResult = ClsPub.isStrNull(txtHCheckerResult.Text);
            BillNew.omodel.HBarCode = ClsPub.isStrNull(txtHBarCode.Text);
            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            BillNew.omodel.HSortBillNo = ClsPub.isStrNull(txtHSortBillNo.Text);
            BillNew.omodel.HContrctBatchNo = ClsPub.isStrNull(txtHContrctBatchNo.Text);
            BillNew.omodel.HProdAreaID = ClsPub.isLong(txtHProdAreaID.Tag);
            BillNew.omodel.HProdTypeID = ClsPub.isLong(txtHProdTypeID.Tag);
            BillNew.omodel.HRoutingInterID = ClsPub.isLong(txtHRoutingInterID.Tag);
            BillNew.omodel.HDrawingDireID = ClsPub.isStrNull(txtHDrawingDireID.Text);
            BillNew.omodel.HPackTypeID = ClsPub.isLong(txtHPackTypeID.Tag);
            BillNew.omodel.HProdWorkNo = ClsPub.isStrNull(txtHProdWorkNo.Text);
            BillNew.omodel.HConstituent = ClsPub.isStrNull(txtHConstituent.Text);
            BillNew.omodel.HStoveBatchNo = ClsPub.isStrNull(txtHStoveBatchNo.Text);
            BillNew.omodel.HHaveC = ClsPub.isLong(txtHHaveC.Text);
            BillNew.omodel.HHaveSi = ClsPub.isLong(txtHHaveSi.Text);
            BillNew.omodel.HHaveMn = ClsPub.isLong(txtHHaveMn.Text);
            BillNew.omodel.HHaveP = ClsPub.isLong(txtHHaveP.Text);
            BillNew.omodel.HHaveS = ClsPub.isLong(txtHHaveS.Text);
            BillNew.omodel.HHaveCr = ClsPub.isLong(txtHHaveCr.Text);
            BillNew.omodel.HHaveNi = ClsPub.isLong(txtHHaveNi.Text);
            BillNew.omodel.HHaveCu = ClsPub.isLong(txtHHaveCu.Text);
            BillNew.omodel.HHaveMo = ClsPub.isLong(txtHHaveMo.Text);
            BillNew.omodel.HHaveB = ClsPub.isLong(txtHHaveB.Text);
            BillNew.omodel.HHaveV = ClsPub.isLong(txtHHaveV.Text);
            BillNew.omodel.HHaveAi = ClsPub.isLong(txtHHaveAi.Text); 
            // The detail list is rebuilt from the whole grid on every save; no earlier entry list
            // is reused.
            BillNew.DetailColl = new List<ClsQC_ProdReportBillSub>();
            for (int j = 0; j <= grdMain.RowCount - 1; j++)
            {
                // Rows without a check class ID, including blank rows, are left out of the saved
                // bill.
                if (ClsPub.isLong(grdMain.Rows[j].Cells[HQCCheckClassIDCol].Value) != 0)
                {
                    m = new ClsQC_ProdReportBillSub();
                    // The entry ID is the row position plus one, and skipped rows still count.
                    // Filled rows 0 and 2 are saved as entries 1 and 3, and Sub_ShowBill puts them
                    // back at rows 0 and 2.
                    m.HEntryID = j + 1;                    
                    m.HQCCheckClassID = ClsPub.isLong(grdMain.Rows[j].Cells[HQCCheckClassIDCol].Value);
                    m.HQCCheckItemID = ClsPub.isLong(grdMain.Rows[j].Cells[HQCCheckItemIDCol].Value);
                    m.HQCStd = ClsPub.isStrNull(grdMain.Rows[j].Cells[HQCStdCol].Value);
                    m.HQCRelValue = ClsPub.isStrNull(grdMain.Rows[j].Cells[HQCRelValueCol].Value);
                    m.HResult = ClsPub.isStrNull(grdMain.Rows[j].Cells[HResultCol].Value);
                    m.HProcCheckEmp = ClsPub.isLong(grdMain.Rows[j].Cells[HProcCheckEmpCol].Value);
                    m.HProcCheckTime = ClsPub.isDate(grdMain.Rows[j].Cells[HProcCheckTimeCol].Value);
                    m.HRemark = ClsPub.isStrNull(grdMain.Rows[j].Cells[HRemarkCol].Value);
                    m.HSourceInterID = ClsPub.isLong(grdMain.Rows[j].Cells[HSourceInterIDCol].Value);
                    m.HSourceEntryID = ClsPub.isLong(grdMain.Rows[j].Cells[HSourceEntryIDCol].Value);
                    m.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[j].Cells[HSourceBillNoCol].Value);
                    m.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[j].Cells[HSourceBillTypeCol].Value);
                    // The related quantity and amount are read as doubles, unlike the header
                    // quantities.
                    m.HRelationQty = ClsPub.isDoule(grdMain.Rows[j].Cells[HRelationQtyCol].Value);
                    m.HRelationMoney = ClsPub.isDoule(grdMain.Rows[j].Cells[HRelationMoneyCol].Value);
                    m.HCloseMan = ClsPub.isStrNull(grdMain.Rows[j].Cells[HCloseManCol].Value);
                    m.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[j].Cells[HEntryCloseDateCol].Value);
                    m.HCloseType = ClsPub.isBool(grdMain.Rows[j].Cells[HCloseTypeCol].Value);
                    BillNew.DetailColl.Add(m);
                }
            }

            //保存单据
            bool bResult;
            // The branch uses the status from before the save; BillStatus changes only after the
            // store succeeds.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                bResult = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bResult = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (bResult)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                //保存后处理
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    this.BillStatus = ClsPub.Enum_BillStatus.Browse;
                    // After an add, the new bill's HInterID is read back from BillNew and the bill
                    // is reloaded, so the footer and buttons reflect what was stored.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    // An edit switches to Browse without reloading, because the controls already
                    // hold what was saved.
                    this.BillStatus = ClsPub.Enum_BillStatus.Browse;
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

        #region 表格设置部分

        /// <summary>
        /// 表格初始化
        /// </summary>
        private void initGrid()
        {
            //表格初始化
            grdMain.ColumnCount = HEntryIDCol + 1;

            // The column count was set just above to HEntryIDCol + 1, which is 26, so every
            // constant below is a valid index. The shared first-pass setup receives this form's
            // Name.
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
            // The tag, ID and number columns are hidden. Users see only names, while the IDs
            // travel in hidden cells to Sub_SaveBill.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HQCCheckClassIDCol].Visible = false;
            grdMain.Columns[HQCCheckClassNumberCol].Visible = false;
            grdMain.Columns[HQCCheckItemIDCol].Visible = false;
            grdMain.Columns[HQCCheckItemNumberCol].Visible = false;
            grdMain.Columns[HProcCheckEmpCol].Visible = false;
            grdMain.Columns[HProcCheckEmpNumberCol].Visible = false;

            //表格设置成功后再设置合计行，调用合计类
            string sKeyCols = HQCCheckClassNameCol + "," + HQCCheckItemNameCol + "," + HQCStdCol + "," + HQCRelValueCol + "," + HResultCol + "," + HProcCheckEmpNameCol + "," + HProcCheckTimeCol + "," + HRemarkCol;
            // sKeyCols joins to "3,6,8,9,10,12,14,15" and sNumKeyCols is "10". Both are given to
            // the shared helper together with oSumGrid, once the columns exist.
            string sNumKeyCols = HResultCol.ToString();
            Xt_BaseBillFun.initGridLast(sKeyCols, sNumKeyCols, oSumGrid);
        }

        /// <summary>
        /// 更改行号
        /// </summary>
        private void RowCount(Int32 sRow, Int32 sTag)
        {
        }

        /// <summary>
        /// 表格重复性检查
        /// </summary>
        private bool CheckGridRow(Int32 Row)
        {
            Cell ocell = new Cell();
            Int32 Ret = 0;

            return true;
        }

        /// <summary>
        /// 按键输入
        /// </summary>
        private void Sub_GridKey(Int32 sKeyCode, Int32 sRow, Int32 sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_QCCheckItem_View OSelect = new ClsGy_QCCheckItem_View();
            ClsGy_QCCheckClass_View oObject = new ClsGy_QCCheckClass_View();
            // Keys typed into a cell editor do nothing unless grdStatus is true, which happens
            // only in Add or Edit.
            if (!grdStatus) { return; }

            // Any key that gets this far marks the sum grid as being edited.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // F7 opens a picker only on the three
                // name columns. The picker writes the ID, number and name cells of the row.
                case (int)Keys.F7:         //F7
                    switch (sCol)
                    {
                        //检验项目
                        case HQCCheckItemNameCol:
                            // The item picker fills the hidden ID and number cells and the visible
                            // name cell of this row.
                            BLL.ClsBaseSelect.SetGridByQCCheckItem(grdMain, sRow, HQCCheckItemIDCol, HQCCheckItemNumberCol, HQCCheckItemNameCol);
                            // The open editor's text is set to the picked name. Otherwise the text
                            // still in the editor would be written back over the name cell when
                            // editing ends.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HQCCheckItemNameCol].Value);
                            break;

                        //检验类型
                        case HQCCheckClassNameCol:
                            BLL.ClsBaseSelect.SetGridByQCCheckClass(grdMain, sRow, HQCCheckClassIDCol, HQCCheckClassNumberCol, HQCCheckClassNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HQCCheckClassNameCol].Value);
                            break;

                        //检测员
                        case HProcCheckEmpNameCol:
                            BLL.ClsBaseSelect.SetGridByEmp(grdMain, sRow, HProcCheckEmpCol, HProcCheckEmpNumberCol, HProcCheckEmpNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HProcCheckEmpNameCol].Value);
                            break;
                    }
                    break;
                case (int)Keys.F6:               //F6
                    int i = sCol;
                    i = sCol;
                    break;
            }
        }

        /// <summary>
        /// 行空校验
        /// </summary>
        private bool IsNullRow(int Row)
        {
            //表体行空性校验
            return Xt_BaseBillFun.IsNullRow(Row, HQCCheckClassIDCol, grdMain);
        }

        /// <summary>
        /// 编辑命令
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Cancels the edit when the shared AllowEdit returns true for the current column,
            // given grdStatus and oSumGrid.
            Int32 column = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, column))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 滚动命令
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // On scroll, grdSum is laid out again and the current row is shown again through the
            // helper.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// 完成编辑
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes the sum grid after each committed cell.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                // DataGridView reuses one editing control for many cells, so the KeyDown handler
                // is removed here. Without this, each new edit would add another subscription and
                // Sub_GridKey would run several times per key.
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            }
        }

        /// <summary>
        /// 焦点离开
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // In Browse nothing happens. Otherwise the sum grid is refreshed and the row just left
            // is passed to CheckGridRow.
            if (!grdStatus) { return; }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        /// <summary>
        /// 列宽变化
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// 输入框获得焦点
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors get the key hook, so other editor types never reach
            // Sub_GridKey.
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
            // Passes the raw key value along with the current row and column, so F7 acts on the
            // cell being edited.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        /// <summary>
        /// 滚动条改变
        /// </summary>
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        #endregion

        #region 报表打印

        /// <summary>
        /// 打印预览
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            // Opens the template chooser for this module, and previews only if the user confirms
            // with OK.
            Gy_OpenTmp oReportOpen = new Gy_OpenTmp();
            oReportOpen.sBillName = ModName;
            oReportOpen.sBillModel = ModCaption;
            oReportOpen.ShowDialog();
            if (oReportOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oReportOpen.sOpenTmp);
                // The preview runs after Sub_SetReport has attached the callbacks that fill the
                // header and the detail rows.
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// 打印报表生成
        /// </summary>
        private void ReportBeforePostRecord()
        {
            //【主表内容】
            try
            {
                // These names must match fields in the loaded template. Any exception in this
                // block is caught and shown with the header prefix.
                Report.FieldByName("单据号").AsString = txtHBillNo.Text;
                Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
                Report.FieldByName("生产资源").AsString = txtHSourceID.Text;
                Report.FieldByName("表头备注").AsString = txtHRemark.Text;
                Report.FieldByName("制单人").AsString = txtHMaker.Text;
                Report.FieldByName("审核人").AsString = txtHChecker.Text;
                Report.FieldByName("审核日期").AsString = txtHCheckDate.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!表头：" + ex.Message);
            }
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created for each print, so callbacks from an earlier template
            // are not carried over.
            Report = new gregn6Lib.GridppReport();
            // Templates are .grf files in the PrintTmp folder under the application path, named
            // from the chooser's result.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            // The report pulls its data through these two callbacks while it is generated; nothing
            // is filled in advance.
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// 打印记录集生成
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            try
            {
                DataTable dt = new DataTable();
                // Detail rows come straight from grdMain as shown, not from BillOld, so unsaved
                // edits print exactly as they appear.
                BLL.Utility.FillRecordToReport(Report, grdMain, dt, 5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!表体：" + ex.Message);
            }
        }

        /// <summary>
        /// 报表设置
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            // Only opens the template chooser; nothing is printed, whatever the result.
            Gy_OpenTmp oReportOpen = new Gy_OpenTmp();
            oReportOpen.sBillName = ModName;
            oReportOpen.sBillModel = ModCaption;
            oReportOpen.ShowDialog();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oReportOpen = new Gy_OpenTmp();
            oReportOpen.sBillName = ModName;
            oReportOpen.sBillModel = ModCaption;
            oReportOpen.ShowDialog();

            // Prints only on OK, after loading the chosen template the same way preview does.
            if (oReportOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {

                Sub_SetReport(oReportOpen.sOpenTmp);
                Report.Print(true);
            }
        }

        #endregion

        #region 数据处理模块

        /// <summary>
        /// 选单实现
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            //表头处理
            txtHICMOInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            // Fills the task bill ID and number boxes from the first row of the query result, so
            // the table must contain at least one row.
            txtHICMOBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }

        /// <summary>
        /// 选单实现
        /// </summary>
        private void Sub_WriteInForm2(DataTable oTable, int i)
        {

        }

        #endregion

        #region 表头功能

        /// <summary>
        /// 生产资源按钮
        /// </summary>
        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
            // Picks a production source. On success the name is shown and the ID goes into Tag;
            // cancelling leaves both as they were.
            ClsGy_Source_View oDel = new ClsGy_Source_View();
            if (oDel.RefreshView())
            {
                txtHSourceID.Text = oDel.oModel.HName;
                txtHSourceID.Tag = oDel.oModel.HItemID.ToString();
            }
        }

        /// <summary>
        /// 生产资源文本框内容改变
        /// </summary>
        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box sets Tag to "0", which Sub_SaveBill reads as ID 0.
            if (txtHSourceID.Text.Trim() == "")
            {
                txtHSourceID.Tag = "0";
            }
        }


        /// <summary>
        /// 物料按钮
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            // On success both Text and Tag get the material ID. On cancel both are reset, clearing
            // any earlier choice.
            ClsGy_Material_View oSelect = new ClsGy_Material_View();
            if (oSelect.RefreshView())
            {
                txtHMaterID.Text = oSelect.oModel.HItemID.ToString();
                txtHMaterID.Tag = oSelect.oModel.HItemID.ToString();
            }
            else
            {
                txtHMaterID.Text = "";
                txtHMaterID.Tag = "0";
            }
        }
        /// <summary>
        /// 物料文本框内容改变
        /// </summary>
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
            }
        }

        /// <summary>
        /// 初检员按钮
        /// </summary>
        private void cmdHFirstCheckEmp_Click(object sender, EventArgs e)
        {
            // Picks the first checker. Unlike the source picker, cancelling clears the field and
            // its ID.
            ClsGy_Employee_View oSelect = new ClsGy_Employee_View();
            if (oSelect.RefreshView())
            {
                txtHFirstCheckEmp.Text = oSelect.oModel.HName;
                txtHFirstCheckEmp.Tag = oSelect.oModel.HItemID.ToString();
            }
            else
            {
                txtHFirstCheckEmp.Text = "";
                txtHFirstCheckEmp.Tag = "0";
            }
        }
        /// <summary>
        /// 初检员文本框内容改变
        /// </summary>
        private void txtHFirstCheckEmp_TextChanged(object sender, EventArgs e)
        {
            if (txtHFirstCheckEmp.Text.Trim() == "")
            {
                txtHFirstCheckEmp.Tag = "0";
            }
        }
        /// <summary>
        /// 客户按钮
        /// </summary>
        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            // Same pattern for the customer: the name goes to Text and the ID to Tag, and
            // cancelling clears both.
            ClsGy_Customer_View oSelect = new ClsGy_Customer_View();
            if (oSelect.RefreshView())
            {
                txtHCusID.Text = oSelect.oModel.HName;
                txtHCusID.Tag = oSelect.oModel.HItemID.ToString();
            }
            else
            {
                txtHCusID.Text = "";
                txtHCusID.Tag = "0";
            }
        }
        /// <summary>
        /// 客户文本框内容改变
        /// </summary>
        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            if (txtHCusID.Text.Trim() == "")
            {
                txtHCusID.Tag = "0";
            }
        }
        /// <summary>
        /// 产地按钮
        /// </summary>
        private void cmdHProdAreaID_Click(object sender, EventArgs e)
        {
            // Same pattern for the production area, with the same clearing on cancel.
            ClsGy_AreaSet_View oSelect = new ClsGy_AreaSet_View();
            if (oSelect.RefreshView())
            {
                txtHProdAreaID.Text = oSelect.oModel.HName;
                txtHProdAreaID.Tag = oSelect.oModel.HItemID.ToString();
            }
            else
            {
                txtHProdAreaID.Text = "";
                txtHProdAreaID.Tag = "0";
            }
        }
        /// <summary>
        /// 产地文本框内容改变
        /// </summary>
        private void txtHProdAreaID_TextChanged(object sender, EventArgs e)
        {
            if (txtHProdAreaID.Text.Trim() == "")
            {
                txtHProdAreaID.Tag = "0";
            }
        }
        /// <summary>
        /// 加工类型按钮
        /// </summary>
        private void cmdHProdTypeID_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        ///加工类型文本框内容改变
        /// </summary>
        private void txtHProdTypeID_TextChanged(object sender, EventArgs e)
        {
            // Resets Tag to "0" when the box is cleared. Otherwise this Tag is set from the stored
            // bill by Sub_ShowBill.
            if (txtHProdTypeID.Text.Trim() == "")
            {
                txtHProdTypeID.Tag = "0";
            }
        }
        /// <summary>
        /// 工艺路线按钮
        /// </summary>
        private void cmdHRoutingInterID_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 工艺路线文本框内容改变
        /// </summary>
        private void txtHRoutingInterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHRoutingInterID.Text.Trim() == "")
            {
                txtHRoutingInterID.Tag = "0";
            }
        }
        /// <summary>
        /// 拉丝方向按钮
        /// </summary>
        private void cmdHDrawingDireID_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 拉丝方向文本框内容改变
        /// </summary>
        private void txtHDrawingDireID_TextChanged(object sender, EventArgs e)
        {
            // HDrawingDireID is saved from the box's Text, not its Tag, so this Tag reset does not
            // change what is stored.
            if (txtHDrawingDireID.Text.Trim() == "")
            {
                txtHDrawingDireID.Tag = "0";
            }
        }
        /// <summary>
        /// 包装方式按钮
        /// </summary>
        private void cmdHPackTypeID_Click(object sender, EventArgs e)
        {
            // Same pattern for the pack type: the name goes to Text and the ID to Tag, and
            // cancelling clears both.
            ClsGy_PackType_View oSelect = new ClsGy_PackType_View();
            if (oSelect.RefreshView())
            {
                txtHPackTypeID.Text = oSelect.oModel.HName;
                txtHPackTypeID.Tag = oSelect.oModel.HItemID.ToString();
            }
            else
            {
                txtHPackTypeID.Text = "";
                txtHPackTypeID.Tag = "0";
            }
        }
        /// <summary>
        /// 包装方式文本框内容改变
        /// </summary>
        private void txtHPackTypeID_TextChanged(object sender, EventArgs e)
        {
            if (txtHPackTypeID.Text.Trim() == "")
            {
                txtHPackTypeID.Tag = "0";
            }
        }
        #endregion

        #region 右键功能

        /// <summary>
        /// 反审核
        /// </summary>
        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The items in the 其他 dropdown menu call the same routines as the toolbar buttons,
            // with the same permission checks.
            Sub_AbandonCheck();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        /// <summary>
        /// 审核
        /// </summary>
        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        /// <summary>
        /// 反关闭
        /// </summary>
        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        /// <summary>
        /// 作废
        /// </summary>
        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        /// <summary>
        /// 撤销作废
        /// </summary>
        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        #endregion

        #region 公共处理

        /// <summary>
        /// 键盘按键
        /// </summary>
        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 表格鼠标抬起
        /// </summary>
        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            // A click when there is no current row does nothing.
            if (grdMain.CurrentRow == null) return;
            ShowStockQty(grdMain.CurrentRow.Index);
        }

        /// <summary>
        /// 理论库存显示
        /// </summary>
        private void ShowStockQty(int sRow)
        {

        }

        /// <summary>
        /// 根据单据实行管理来实现红蓝字的转换
        /// </summary>
        private void redblue_Click(object sender, EventArgs e)
        {
            Sub_ChangeSourceBill();
        }

        /// <summary>
        /// 更换单据
        /// </summary>
        private void Sub_ChangeSourceBill()
        {
            // Only an unsaved bill is affected. After confirmation the form starts a new blank
            // bill and drops the edits; in Browse nothing happens.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || this.BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel) { return; }
                Sub_AddBill();
            }
        }
        //选任务单
        private void cmdHICMOBillNo_Click(object sender, EventArgs e)
        {
            // Opens the task-bill selector. The selected lines are used only when the selector
            // returns true.
            Cls_S_Sc_ICMOList Module = new Cls_S_Sc_ICMOList();
            string sFlag = "   ";
            //如果是模块选单
            if (Module.Refresh(sFlag))
            {
                FillSelectData(Module.oBillSelectColl);
            }
        }

        //选任务单
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet OutDS;
            ClsCN oSqlclass = new ClsCN();
            //选单处理
            oSumGrid.Changelock = true;
            // Changelock is true from before the grid reset until every selection has been
            // processed; SetSumGrid then runs once at the end.
            initGrid();
            int j = -1;
            //选单处理
            foreach (BillSelect oModel in oList)
            {
                // j counts every selected line, including lines of other types that are skipped.
                j = j + 1;
                //成品任务
                if (oModel.BillType == "3710")            //定义的表类型
                {
                    // One grid row is added for each matching line, but Sub_WriteInForm writes
                    // only the header boxes. Each later match therefore overwrites the task bill
                    // ID and number, and the last match wins.
                    grdMain.Rows.Add();
                    // Application.DoEvents lets the window process pending messages between adding
                    // the row and running the query.
                    Application.DoEvents();
                    // The main and sub IDs pass through ClsPub.isLong before they are placed in
                    // the query text.
                    OutDS = oSqlclass.RunProcReturn("select * from h_v_Sc_ICMOBillList where hmainid=" + ClsPub.isLong(oModel.BillMainID).ToString() + " and hsubid=" + ClsPub.isLong(oModel.BillSubID).ToString(), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm(OutDS.Tables[0], j);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        //选工序转序单
        private void FillSelectData2(List<BillSelect> oList)
        {
            DataSet OutDS;
            ClsCN oSqlclass = new ClsCN();
            //选单处理
            oSumGrid.Changelock = true;
            // Follows the same flow as FillSelectData, but for lines of type "3772", with
            // Sub_WriteInForm2 handling each result.
            initGrid();
            int j = -1;
            //选单处理
            foreach (BillSelect oModel in oList)
            {
                j = j + 1;
                //半成品工序转序
                if (oModel.BillType == "3772")            //定义的表类型
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    OutDS = oSqlclass.RunProcReturn("select * from h_v_Sc_ProcessExchangeList where hmainid=" + ClsPub.isLong(oModel.BillMainID).ToString() + " and hsubid=" + ClsPub.isLong(oModel.BillSubID).ToString(), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm2(OutDS.Tables[0], j);
                    Application.DoEvents();
                }

            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion

    }
}
