/*
 * Edits one process plan change bill. The header holds the bill number, date, product, unit and
 * plan fields, the grid holds the process rows, and an audit strip shows who made, checked,
 * closed, voided and changed the bill. BillOld holds the bill loaded from storage and drives
 * display, navigation, check, close and void, while BillNew is rebuilt from the screen on each
 * save and written as an add or a modify. BillStatus (Browse, Add, Edit) is set by each action,
 * and Sub_OperStatus turns it into enabled buttons, a locked or open header, and grdStatus, which
 * gates grid key handling. Grid rows come either from the stored detail list or from selected
 * process plan rows through FillSelectData, and oSumGrid keeps the totals row in grdSum in step.
 * Every data call writes its error text into the shared Pub_Class.ClsPub.sExeReturnInfo field, and
 * the failure messages show that text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace WorkM
{
        public partial class Sc_ProcessPlanChange : System.Windows.Forms.Form
    {
        #region 表格列号
        /// <summary>
        /// Column indexes of grdMain. initGrid sets 51 columns, so these run from 0 to 50, and
        /// every cell read or write in this form goes through them. HTagCol is hidden and holds an
        /// asterisk on every row that was written or touched.
        /// </summary>
        public const short HTagCol = 0;
        /// <summary>
        /// Passed to oSumGrid as its NoCol in the Load handler, so it serves as the row number
        /// column.
        /// </summary>
        public const short HSnoCol = 1;
        public const short HBillNoCol = 2;
        /// <summary>
        /// Sub_SaveBill keeps a row only when this column and HProcIDCol both parse to a nonzero
        /// long.
        /// </summary>
        public const short HMaterIDCol = 3;
        public const short HMaterNumberCol = 4;
        public const short HMaterNameCol = 5;
        public const short HMaterModelCol = 6;
        public const short HUintIDCol = 7;
        public const short HUintNumberCol = 8;
        public const short HUintNameCol = 9;
        /// <summary>
        /// Original plan quantity copied from the source plan row. initGrid right-aligns this
        /// column.
        /// </summary>
        public const short HPlanQtyIDCol = 10;
        public const short HProcNoCol = 11;
        /// <summary>
        /// Filled from the source row's hsubid plus one when rows are pulled in, so hsubid 0
        /// becomes process number 1.
        /// </summary>
        public const short HProcIDCol = 12;
        public const short HProcNumberCol = 13;
        /// <summary>
        /// Key column for IsNullRow, and the only column CheckGridCell refuses to accept for
        /// editing. A cancelled F7 process pick sets it to 0, which drops the row from the save.
        /// </summary>
        public const short HProcNameCol = 14;
        public const short HWorkRemarkCol = 15;
        public const short HCenterIDCol = 16;
        public const short HCenterNumberCol = 17;
        public const short HCenterNameCol = 18;
        public const short HDeptIDCol = 19;
        public const short HDeptNumberCol = 20;
        public const short HDeptNameCol = 21;
        public const short HGroupIDCol = 22;
        public const short HGroupNumberCol = 23;
        public const short HGroupNameCol = 24;
        public const short HWorkerIDCol = 25;
        public const short HWorkerNumberCol = 26;
        public const short HWorkerNameCol = 27;
        public const short HSourceIDCol = 28;
        public const short HSourceNumberCol = 29;
        public const short HSourceNameCol = 30;
        /// <summary>
        /// Index 31 is the column named in the sSumTag string of initGrid, so grdSum totals this
        /// column. Sub_SaveBill rejects any row whose value here is below HRelationQtyCol.
        /// </summary>
        public const short HQtyCol = 31;
        /// <summary>
        /// A stored detail row with a nonzero value in this field blocks Sub_DeleteBill before
        /// anything is removed.
        /// </summary>
        public const short HWorkingQtyCol = 32;
        public const short HTimeUnitCol = 33;
        public const short HPlanWorkTimesCol = 34;
        public const short HPlanBeginDateCol = 35;
        public const short HPlanEndDateCol = 36;
        public const short HICMOInterIDCol = 37;
        public const short HICMOBillNoCol = 38;
        public const short HSeOrderInterIDCol = 39;
        public const short HSeOrderEntryIDCol = 40;
        public const short HSeOrderBillNoCol = 41;
        public const short HCloseManCol = 42;
        public const short HCloseTypeCol = 43;
        /// <summary>
        /// Quantity already linked on the source plan row. Rows pulled in through Sub_WriteInForm
        /// get HQtyCol set to the plan quantity minus this value.
        /// </summary>
        public const short HRelationQtyCol = 44;
        public const short HRelationMoneyCol = 45;
        public const short HSourceInterIDCol = 46;
        public const short HSourceEntryIDCol = 47;
        /// <summary>
        /// Holds the same process plan number as HBillNoCol when rows come from FillSelectData.
        /// </summary>
        public const short HSourceBillNoCol = 48;
        public const short HSourceBillTypeCol = 49;
        public const short HRemarkCol = 50;
        #endregion

        //单据类型
        public string ModName = "3734";
        //单据名称
        public string ModCaption = "工序计划变更单";
        //框架中的源单内码
        public string HInnerBillNo = "";

        /// <summary>
        /// Set to true after each action that may have changed stored data, including a failed
        /// delete and any successful save. Nothing in this form reads it back.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Recreated at the start of every save and filled only from the screen, so no detail row
        /// from an earlier save is carried into the next one.
        /// </summary>
        public DAL.ClsSc_ProcessPlanChange BillNew = new DAL.ClsSc_ProcessPlanChange();
        /// <summary>
        /// Holds the current stored bill, and its omodel.HInterID is the key for show, edit,
        /// delete, check, close and void. Sub_First, Sub_Last and Sub_AddBill replace the object.
        /// Sub_Prev and Sub_Next move it in place, starting from the bill number on screen.
        /// </summary>
        public DAL.ClsSc_ProcessPlanChange BillOld = new DAL.ClsSc_ProcessPlanChange();

        /// <summary>
        /// Drives Sub_OperStatus. Browse means browse only, while Add and Edit enable the
        /// header box and the grid.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// True only in Add and Edit, as set by Sub_OperStatus. Sub_GridKey and grdMain_CellLeave
        /// return at once while it is false.
        /// </summary>
        public bool grdStatus;

        //打印报表
        private grproLib.GridppReport Report;

        //单据合计类
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();

        /// <summary>
        /// Only builds the controls. The bill to show is chosen later in timer1_Tick from
        /// BillStatus and BillOld, which are public so a caller can set them after construction.
        /// </summary>
        public Sc_ProcessPlanChange()
        {
            InitializeComponent();
        }

        #region "单据新增、删除、修改、状态等基本功能"
        //单据初始化
        public void Sub_ClearBill()
        {
            // Empties the header group box first. The audit labels sit in panel2, outside gbUp, so
            // they are reset one by one below.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);

            //主表内容
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            // Only the maker name is prefilled with the current user; every other audit label,
            // including the make date, starts empty.
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            txtHBacker.Text = "";
            txtHBackDate.Text = "";
            // Rebuilds the grid layout through initGrid, so every caller of Sub_ClearBill gets the
            // standard 51 columns with their headers and hidden columns.
            initGrid();
        }

        //修改单据
        private void Sub_EditBill()
        {
            // Reloads the bill from storage instead of trusting the screen, so a check made
            // elsewhere since the bill was shown still blocks editing.
            string sReturn = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturn) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            //如果单据已经审核，则提示不能修改
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            // Only the status changes here. The values already on screen become the editable bill,
            // and Sub_OperStatus unlocks the header and the grid.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // The updater label shows the current user at once, while the update date label keeps
            // its old value.
            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            // The bill number stays locked in Edit; Sub_AddBill and Sub_CopyBill enable it
            // instead.
            txtHBillNo.Enabled = false;
        }

        //删除单据
        private void Sub_DeleteBill()
        {
            string sReturn = "";
            // Same reload from storage as in Sub_EditBill, so the checker test uses the stored
            // state rather than the labels on screen.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturn) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            //如果单据已经审核，则提示不能修改
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            // Nothing is deleted until the user confirms, and Cancel leaves both the bill and
            // BillChange untouched.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
                // Looks for stored detail rows of this bill with a nonzero HWorkingQty. Any such
                // row stops the delete before either delete call runs.
                DataSet lstTemp = cn.RunProcReturn("select isnull(HWorkingQty,0) from Sc_ProcessPlanChangeSub where HWorkingQty<>0 and hinterid=" + BillOld.omodel.HInterID, "Sc_ProcessPlanChangeSub");
                if (lstTemp.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show("删除失败,原因:已有关联数量" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                // Deletion takes two steps: first the bill by its own HInterID, then DeleteBill2
                // keyed by the bill's HICMOInterID. If the second step fails, the first has
                // already run and only the failure message is shown.
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    if (BillOld.DeleteBill2(BillOld.omodel.HICMOInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
                    {
                        BillChange = true;
                        MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }

                    // Every outcome after confirmation sets BillChange, whether the delete calls
                    // succeed or fail. The deleted bill stays on screen afterwards.
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");

                }
            }
        }
        #endregion

        /// <summary>
        /// Stores the current grdMain layout under the form's Name. The default-width button
        /// restores the layout through the same Name key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Adding and removing rows both go through oSumGrid, which the Load handler links to
            // grdMain and grdSum.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        //恢复表格原来的设置
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, Name);
        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            // Does nothing in Browse, where grdStatus is false.
            if (grdStatus == false) return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row)) return;
        }

        //放弃编辑
        private void Sub_AbandonBill()
        {
            // Only Add and Edit can hold unsaved work, so in Browse this does nothing.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // After confirmation, the edit is dropped by loading the first stored bill,
                    // not the bill being edited. If no bill exists, Sub_First opens a new one
                    // instead.
                    Sub_First();
                }
            }
        }

        private void Sc_ProcessPlanChange_Paint(object sender, PaintEventArgs e)
        {
            // Draws a gray underline under each of the twelve audit labels on panel2, from each
            // label's bottom-left corner to its bottom-right corner. For example, txtHMaker sits
            // at (71, 13) with size 98 by 15, so its line runs from (71, 28) to (169, 28).
            Graphics g = panel2.CreateGraphics();
            // Lines are drawn through panel2's own Graphics during the form's Paint, so they
            // follow the label positions set in the designer.
            Pen p = new Pen(System.Drawing.Color.Gray);
            p.Width = 1;
            //制单人、审核人、变更人、作废人、关闭人下滑线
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
            g.DrawLine(p, new Point(txtHBacker.Left, txtHBacker.Top + txtHBacker.Height), new Point(txtHBacker.Left + txtHBacker.Width, txtHBacker.Top + txtHBacker.Height));
            g.DrawLine(p, new Point(txtHBackDate.Left, txtHBackDate.Top + txtHBackDate.Height), new Point(txtHBackDate.Left + txtHBackDate.Width, txtHBackDate.Top + txtHBackDate.Height));
        }

        //自动调整界面达到最佳匹配
        private void Sub_ControlLocation()
        {
        }

        private void Sc_ProcessPlanChange_Load(object sender, EventArgs e)
        {
            // Defaults the bill date to today. Sub_ShowBill overwrites it with the stored date
            // when a bill is opened.
            dtpHDate.Value = DateTime.Today;

            // oSumGrid must be linked to both grids here, before timer1_Tick and the grid events
            // call SetSumGrid. HSnoCol becomes its row number column.
            oSumGrid.NoCol = Sc_ProcessPlanChange.HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            //初始化标题
            Text = ModCaption;
            // The window title and the caption label both take the bill name from ModCaption.
            lblCaption.Text = ModCaption;
        }

        #region 单据的上下张及刷新
        //加载第一张单据
        private void Sub_First()
        {
            // Browse is set before loading so that Sub_ShowBill's call to Sub_OperStatus locks the
            // screen. A fresh BillOld drops whatever bill was held before.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ProcessPlanChange();
            // When no bill exists at all, this falls through to Sub_AddBill, so the first-bill
            // button never leaves an empty browse screen.
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
                return;
            }
            //没有查到单据的，直接提示新增
            Sub_AddBill();
        }

        //加载前一张单据
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            // The bill number on screen is the starting point, and BillOld itself is reused. When
            // no earlier bill exists, nothing is reloaded and the current bill stays on screen.
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        //加载下一张单据
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            // Mirrors Sub_Prev in the other direction: starting from the number on screen, nothing
            // changes when no later bill is found.
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        //加载最后一张单据
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ProcessPlanChange();
            // Unlike Sub_First, no new bill is opened when nothing is found; the screen stays as
            // it was.
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        #endregion

        #region 单据的审核与反审核
        //审核单据
        private void Sub_CheckBill()
        {
            // Checking needs two calls to succeed in order, CheckBill and then ChangeBill, both
            // keyed by the loaded bill's HInterID. If either fails, the same message shows the
            // text left in sExeReturnInfo by the call that failed.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (BillOld.ChangeBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    // Only the labels are updated here. The checker shown is the current user, and
                    // the date is whatever BillOld.omodel.HCheckDate holds after the two calls.
                    txtHChecker.Text = Pub_Class.ClsPub.CurUserName;
                    txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                    // Sub_OperStatus reads txtHChecker, so the label must be set first for the
                    // checked state and its buttons to appear.
                    Sub_OperStatus();
                    return;
                }
            }
            MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
        //反审核
        private void Sub_AbandonCheck()
        {
            // Clearing both check labels before Sub_OperStatus returns the browse buttons to the
            // unchecked state, which enables edit, delete and check again.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
                return;
            }
            MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
        #endregion

        #region 单据的关闭与恢复
        //关闭单据
        private void Sub_CloseBill()
        {
            // Closing needs only one call. The close labels are set before Sub_OperStatus, which
            // shows the closed picture only when both checker and close man are non-empty.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
                return;
            }
            MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
        //恢复
        private void Sub_Cancel()
        {
            // Clearing both close labels lets Sub_OperStatus fall back to the checked or unchecked
            // state.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
                return;
            }
            MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
        #endregion

        #region 单据的作废和解除作废
        //作废单据
        private void Sub_Cancelltion()
        {
            // Voiding fills txtHDeleteMan. Sub_OperStatus tests that label last, so the voided
            // picture and the locked buttons override the check and close states.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
                return;
            }
            MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
        //取消作废
        private void Sub_AbandonCancelltion()
        {
            // Clearing the void labels lets the check and close labels decide the browse buttons
            // again.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
                return;
            }
            MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
        #endregion

        
        // 功能按键事件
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
        private void tc_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which stores the grid layout before the form goes away.
            Close();
        }
        private void Sc_ProcessPlanChange_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// True unlocks the header box and paints the grid with the edit color. False locks the
        /// header and switches to the view color.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = Pub_Class.ClsPub.ViewColor;
            }
        }

        //复制当前单据
        private void Sub_CopyBill()
        {
            // Copy switches to Add without clearing anything, so the header fields and grid rows
            // of the shown bill stay on screen and become the new bill's content. Because the
            // status is Add, Sub_SaveBill does not carry over BillOld's HInterID and writes a new
            // bill.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            // A fresh bill number replaces the copied one, generated from BillNew.BillType as in
            // Sub_AddBill. The box is enabled and focused so the user can change it.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

            // The audit strip is reset for a new bill: the current user as maker, the value from
            // GetServerDate as make date, and everything else empty.
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            txtHBacker.Text = "";
            txtHBackDate.Text = "";
        }

        private void fz_Click(object sender, EventArgs e)
        {
            // fz is hidden in the designer, so this path runs only if the button is made visible.
            Sub_CopyBill();
        }

        /// <summary>
        /// The timer is enabled in the designer and turns itself off on the first tick, so this
        /// runs once after the form is shown. It opens either the bill set up by the caller
        /// (Browse) or a new one.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            Sub_ControlLocation();

            // A caller that sets BillStatus to Browse must also set BillOld.omodel.HInterID,
            // because Sub_ShowBill loads by that ID. Any other status opens a blank new bill.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            // Totals are recomputed once after either path, so grdSum matches the rows just
            // written.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sc_ProcessPlanChange_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The status is forced to Add before closing, and the grid layout is saved under
            // the form name.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }

        #region "单据的保存、新增、修改、删除等功能"
        //显示单据
        public void Sub_ShowBill()
        {
            // One lookup object per reference type is created up front and reused for the header
            // and every detail row. Each GetInfoByID call that returns true leaves the record it
            // found in that object's omodel.
            DAL.ClsK3_Material_View oMaterial = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View oUnit = new DAL.ClsK3_Unit_View();
            DAL.ClsGy_Process_View oProcess = new DAL.ClsGy_Process_View();
            DAL.ClsGy_WorkCenter_View oWorkCenter = new DAL.ClsGy_WorkCenter_View();
            DAL.ClsK3_Department_View oDept = new DAL.ClsK3_Department_View();
            DAL.ClsGy_Group_View oGroup = new DAL.ClsGy_Group_View();
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
            DAL.ClsGy_Source_View oSourse = new DAL.ClsGy_Source_View();

            // Reloads the header and details by BillOld.omodel.HInterID. On failure the stored
            // message is shown and the screen is left untouched.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // The screen is cleared only after a successful load, so a failed load keeps the
            // previous bill visible.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            // Product and unit names come from lookups by the stored IDs. The IDs go into the Tag
            // of the name boxes, which Sub_SaveBill reads back. When a lookup finds nothing, those
            // boxes keep what Sub_ClearBill left in them.
            if (oMaterial.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = oMaterial.omodel.HName;
                txtHMaterID.Tag = oMaterial.omodel.HItemID.ToString();
                txtHMaterNumber.Text = oMaterial.omodel.HNumber;
                txtHMaterModel.Text = oMaterial.omodel.HModel;
            }
            if (oUnit.GetInfoByID(BillOld.omodel.HUnitID))
            {
                txtHUnitID.Text = oUnit.omodel.HName;
                txtHUnitID.Tag = oUnit.omodel.HItemID.ToString();
                txtHUnitNumber.Text = oUnit.omodel.HNumber;
            }
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            // A DateTimePicker throws when given a value outside its MinDate to MaxDate range, so
            // the stored plan dates must fall inside that range.
            dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            txtHRemark.Text = BillOld.omodel.HRemark;
            // The audit labels get the stored values. Sub_OperStatus then reads them at the end of
            // this method to pick the browse state.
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
            //表体
            int i = 0;
            // The add test keeps one row beyond the last written row. For example, if the grid
            // starts with 3 rows, details 0 and 1 fit into existing rows; detail 2 meets 2 >= 3 -
            // 1, so a fourth row is added before row 2 is written.
            foreach (Model.ClsSc_ProcessPlanChangeSub oDetail in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                // Every row written from a stored detail gets the asterisk tag.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HBillNoCol].Value = oDetail.HBillNo;
                // IDs and numbers are written as stored, while names and models are looked up
                // again, so a renamed product shows its current name. A failed lookup leaves that
                // name cell unset by this loop.
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oDetail.HMaterID;
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = oDetail.HMaterNumber;
                if (oMaterial.GetInfoByID(oDetail.HMaterID))
                {
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = oMaterial.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = oMaterial.omodel.HModel;
                }
                grdMain.Rows[i].Cells[HUintIDCol].Value = oDetail.HUnitID;
                grdMain.Rows[i].Cells[HUintNumberCol].Value = oDetail.HUnitNumber;
                if (oUnit.GetInfoByID(oDetail.HUnitID))
                {
                    grdMain.Rows[i].Cells[HUintNameCol].Value = oUnit.omodel.HName;
                }
                grdMain.Rows[i].Cells[HPlanQtyIDCol].Value = oDetail.HPlanQty;
                grdMain.Rows[i].Cells[HProcNoCol].Value = oDetail.HProcNo;
                grdMain.Rows[i].Cells[HProcIDCol].Value = oDetail.HProcID;
                grdMain.Rows[i].Cells[HProcNumberCol].Value = oDetail.HProcNumber;
                if (oProcess.GetInfoByID(oDetail.HProcID))
                {
                    grdMain.Rows[i].Cells[HProcNameCol].Value = oProcess.omodel.HName;
                }
                grdMain.Rows[i].Cells[HWorkRemarkCol].Value = oDetail.HWorkRemark;
                grdMain.Rows[i].Cells[HCenterIDCol].Value = oDetail.HCenterID;
                // The detail stores no work center number, so both number and name come from the
                // lookup. The production source below works the same way.
                if (oWorkCenter.GetInfoByID(oDetail.HCenterID))
                {
                    grdMain.Rows[i].Cells[HCenterNumberCol].Value = oWorkCenter.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCenterNameCol].Value = oWorkCenter.omodel.HName;
                }
                grdMain.Rows[i].Cells[HDeptIDCol].Value = oDetail.HDeptID;
                grdMain.Rows[i].Cells[HDeptNumberCol].Value = oDetail.HDeptNumber;
                if (oDept.GetInfoByID(oDetail.HDeptID))
                {
                    grdMain.Rows[i].Cells[HDeptNameCol].Value = oDept.omodel.HName;
                }
                grdMain.Rows[i].Cells[HGroupIDCol].Value = oDetail.HGroupID;
                grdMain.Rows[i].Cells[HGroupNumberCol].Value = oDetail.HGroupNumber;
                if (oGroup.GetInfoByID(oDetail.HGroupID))
                {
                    grdMain.Rows[i].Cells[HGroupNameCol].Value = oGroup.omodel.HName;
                }
                grdMain.Rows[i].Cells[HWorkerIDCol].Value = oDetail.HWorkerID;
                grdMain.Rows[i].Cells[HWorkerNumberCol].Value = oDetail.HWorkerNumber;
                if (oEmp.GetInfoByID(oDetail.HWorkerID))
                {
                    grdMain.Rows[i].Cells[HWorkerNameCol].Value = oEmp.omodel.HName;
                }
                grdMain.Rows[i].Cells[HSourceIDCol].Value = oDetail.HSourceID;
                if (oSourse.GetInfoByID(oDetail.HSourceID))
                {
                    grdMain.Rows[i].Cells[HSourceNumberCol].Value = oSourse.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSourceNameCol].Value = oSourse.omodel.HName;
                }
                grdMain.Rows[i].Cells[HQtyCol].Value = oDetail.HQty;
                grdMain.Rows[i].Cells[HWorkingQtyCol].Value = oDetail.HWorkingQty;
                grdMain.Rows[i].Cells[HTimeUnitCol].Value = oDetail.HTimeUnit;
                grdMain.Rows[i].Cells[HPlanWorkTimesCol].Value = oDetail.HPlanWorkTimes;
                // Plan dates go in as short date strings, and Sub_SaveBill parses them back with
                // isDate.
                grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = oDetail.HPlanBeginDate.ToShortDateString();
                grdMain.Rows[i].Cells[HPlanEndDateCol].Value = oDetail.HPlanEndDate.ToShortDateString();
                grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oDetail.HICMOInterID;
                grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oDetail.HICMOBillNo;
                grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oDetail.HSeOrderInterID;
                grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oDetail.HSeOrderEntryID;
                grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oDetail.HSeOrderBillNo;
                grdMain.Rows[i].Cells[HCloseManCol].Value = oDetail.HCloseMan;
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oDetail.HCloseType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oDetail.HRelationQty;
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oDetail.HRelationMoney;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oDetail.HSourceInterID;
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oDetail.HSourceEntryID;
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oDetail.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oDetail.HSourceBillType;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oDetail.HRemark;
                i++;
            }
            // Totals and buttons are refreshed last, so Sub_OperStatus uses the audit labels just
            // filled to pick the browse state.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        //增加新单据
        private void Sub_AddBill()
        {
            //实例化对象（防止从查询窗口保存单据后，再新增时的无原始单据保存时出错）
            BillNew = new DAL.ClsSc_ProcessPlanChange();
            BillOld = new DAL.ClsSc_ProcessPlanChange();

            // The status switches to Add, and Sub_OperStatus unlocks the header before
            // Sub_ClearBill empties it.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();

            //单据号及编码
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            // The generated bill number is set only after the clear, so it survives. The box is
            // enabled and focused so the user can overwrite the number.
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            //获取框架中带入的源单据内码
            txtHInnerBillNo.Text = HInnerBillNo;
        }

        //操作状态的转换
        public void Sub_OperStatus()
        {
            // Maps BillStatus to the toolbar and the header lock. Each case sets the same sixteen
            // toolbar buttons, so the result depends only on BillStatus and the audit labels at
            // the time of the call. The items under the qt drop-down are not switched here.
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.Browse:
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

                    // The browse state is chosen from the audit labels. With no checker, the bill
                    // is made and can be checked, edited or deleted. With a checker but no close
                    // man, it is checked. With both a checker and a close man, only the third
                    // branch runs and the closed picture shows.
                    if ((txtHChecker.Text.Trim() == ""))
                    {
                        //制单
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if ((txtHCloseMan.Text.Trim() == "") && (txtHChecker.Text.Trim() != ""))
                    {
                        //审核
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        // Image.FromFile throws if the picture file is missing under AppPath/Pic,
                        // and the status change stops at that line.
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // The void test runs after the chain and overrides it. It locks editing,
                    // saving, row tools and checking, and swaps the picture, while new, preview,
                    // navigation and copy stay enabled.
                    if ((txtHDeleteMan.Text.Trim() != ""))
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
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // In Browse the header is locked and grdStatus is cleared, which turns off F7
                    // lookups and the cell-leave totals.
                    Sub_LrtextStatus(false);

                    grdStatus = false;
                    break;
                // Add enables the row and save tools, turns off navigation, preview, check and
                // copy, keeps exit on, and hides the status picture.
                case Pub_Class.ClsPub.Enum_BillStatus.Add:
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
                    break;
                // Edit sets the same pattern as Add. The two differ only in what Sub_SaveBill does
                // with BillStatus and in whether txtHBillNo is enabled.
                case Pub_Class.ClsPub.Enum_BillStatus.Edit:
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
                    break;
            }
        }

        //判断源单是否能保存
        private bool Sub_AllowSave()
        {
            // The duplicate test receives the trimmed bill number, the current status and the
            // loaded bill's HInterID. A match stops the save before any field is copied.
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            // At least one grid row must be non-empty according to IsNullRow, which keys on the
            // process ID column. Sub_SaveBill additionally requires a nonzero product ID before it
            // keeps a row.
            bool IsEntry = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)
                {
                    IsEntry = true;
                    break;
                }
            }
            if (IsEntry == false)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;
        }
        //保存单据
        private bool Sub_SaveBill()
        {
            Model.ClsSc_ProcessPlanChangeSub oDetail = new Model.ClsSc_ProcessPlanChangeSub();
            // Moving focus to the bill number box takes it away from the grid, which ends any cell
            // still being edited, so its value is in the grid before the rows are read.
            txtHBillNo.Focus();
            // A fresh BillNew per save starts with an empty HInterID and detail list. In Edit, the
            // ID is copied in just below.
            BillNew = new DAL.ClsSc_ProcessPlanChange();
            // Validation runs before anything is copied, so a rejected save leaves BillNew empty
            // and the status unchanged.
            if (!Sub_AllowSave()) return false;

            //如果界面状态为修改，则对原来的主键赋值，新增不需要这一步
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                //为单据中的主ID赋值（从新赋值是防止当前处于修改状态中的单据和原始单据不为同一张单据）
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            // Year and period are taken from the bill date.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            // The period is the month number of the bill date, from 1 to 12.
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HICMOBillNo = txtHICMOBillNo.Text.Trim();
            // Product and unit IDs come from the Tag of their name boxes, not from their text. A
            // Tag of "0", set when the name box is blanked, stores ID 0.
            BillNew.omodel.HMaterID = Pub_Class.ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HMaterNumber = txtHMaterNumber.Text.Trim();
            BillNew.omodel.HUnitID = Pub_Class.ClsPub.isLong(txtHUnitID.Tag);
            BillNew.omodel.HUnitNumber = txtHUnitNumber.Text.Trim();
            BillNew.omodel.HPlanQty = Pub_Class.ClsPub.isDoule(txtHPlanQty.Text);
            BillNew.omodel.HPlanBeginDate = dtpHPlanBeginDate.Value;
            BillNew.omodel.HPlanEndDate = dtpHPlanEndDate.Value;
            BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            BillNew.omodel.HInnerBillNo = txtHInnerBillNo.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();

            //新增from grid
            BillNew.DetailColl = new List<Model.ClsSc_ProcessPlanChangeSub>();
            // Every grid row is scanned. Rows without both a process ID and a product ID are
            // skipped without any message.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if ((Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HProcIDCol].Value) != 0) && (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HMaterIDCol].Value) != 0))
                {
                    Model.ClsSc_ProcessPlanChangeSub oDetailTemp = new Model.ClsSc_ProcessPlanChangeSub();
                    // HEntryID is the grid row index, not a running count, so skipped rows leave
                    // gaps. For example, if rows 0 and 2 are kept and row 1 is skipped, the entry
                    // IDs are 0 and 2.
                    oDetailTemp.HEntryID = i;
                    oDetailTemp.HMaterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HMaterIDCol].Value);
                    oDetailTemp.HMaterNumber = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HMaterNumberCol].Value);
                    oDetailTemp.HUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HUintIDCol].Value);
                    oDetailTemp.HUnitNumber = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HUintNumberCol].Value);
                    oDetailTemp.HPlanQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HPlanQtyIDCol].Value);
                    oDetailTemp.HBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HBillNoCol].Value);
                    oDetailTemp.HProcNo = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HProcNoCol].Value);
                    oDetailTemp.HProcID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HProcIDCol].Value);
                    oDetailTemp.HProcNumber = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HProcNumberCol].Value);
                    oDetailTemp.HWorkRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HWorkRemarkCol].Value);
                    oDetailTemp.HCenterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HCenterIDCol].Value);
                    oDetailTemp.HDeptID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HDeptIDCol].Value);
                    oDetailTemp.HDeptNumber = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HDeptNumberCol].Value);
                    oDetailTemp.HGroupID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HGroupIDCol].Value);
                    oDetailTemp.HGroupNumber = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HGroupNumberCol].Value);
                    oDetailTemp.HWorkerID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HWorkerIDCol].Value);
                    oDetailTemp.HWorkerNumber = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HWorkerNumberCol].Value);
                    oDetailTemp.HSourceID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HSourceIDCol].Value);
                    oDetailTemp.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HQtyCol].Value);
                    oDetailTemp.HTimeUnit = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HTimeUnitCol].Value);
                    oDetailTemp.HPlanWorkTimes = Pub_Class.ClsPub.isSingle(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HPlanWorkTimesCol].Value);
                    // Plan dates are parsed back from the cell text, which Sub_ShowBill wrote as
                    // short date strings and Sub_WriteInForm copied from the view.
                    oDetailTemp.HPlanBeginDate = Pub_Class.ClsPub.isDate(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HPlanBeginDateCol].Value);
                    oDetailTemp.HPlanEndDate = Pub_Class.ClsPub.isDate(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HPlanEndDateCol].Value);
                    oDetailTemp.HICMOInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HICMOInterIDCol].Value);
                    oDetailTemp.HICMOBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HICMOBillNoCol].Value);
                    oDetailTemp.HSeOrderInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HSeOrderInterIDCol].Value);
                    oDetailTemp.HSeOrderEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HSeOrderEntryIDCol].Value);
                    oDetailTemp.HSeOrderBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HSeOrderBillNoCol].Value);
                    oDetailTemp.HWorkingQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HWorkingQtyCol].Value);
                    oDetailTemp.HRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HRemarkCol].Value);
                    oDetailTemp.HSourceInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HSourceInterIDCol].Value);
                    oDetailTemp.HSourceEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HSourceEntryIDCol].Value);
                    oDetailTemp.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HSourceBillTypeCol].Value);
                    oDetailTemp.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HSourceBillNoCol].Value);
                    oDetailTemp.HRelationQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HRelationQtyCol].Value);
                    // A row may not plan less than is already linked. For example, HQty 80 against
                    // HRelationQty 100 on grid row index 2 stops the save with a message naming
                    // row 3, before anything is written.
                    if (oDetailTemp.HQty < oDetailTemp.HRelationQty)
                    {
                        Int64 RowTemp = i + 1;
                        MessageBox.Show("第" + RowTemp.ToString() + "行物料数量小于关联数量，不能保存!", "提示");
                        return false;
                    }
                    oDetailTemp.HRelationMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HRelationMoneyCol].Value);
                    BillNew.DetailColl.Add(oDetailTemp);
                }
            }

            //新增时，保存数据库
            bool lTag;//保存是否成功的标志
            // Add writes a new bill. Any other status modifies the bill whose HInterID was copied
            // from BillOld above.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                lTag = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                lTag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }

            //提示结果、判断是否保存成功、当状态为修改时，执行更新操作
            if (lTag)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, the new ID is copied into BillOld and the bill is reloaded, which
                // also fills the audit labels. After an edit, the screen keeps its values and only
                // the status changes.
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;

                    // BillNew.omodel.HInterID is read after AddBill, so it holds the ID that
                    // AddBill left in the model.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                }
                // Runs even when Sub_ShowBill has just done so. BillStatus is Browse on both paths
                // by this point.
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure the status stays Add or Edit, so the user can correct the bill and
                // save again.
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        #endregion
        private void initGrid()
        {
            // The 51 columns match the index constants 0 to 50. The count must be set before any
            // header or visibility line below, or those indexes would not exist.
            grdMain.ColumnCount = 51;//总列数
            
            // Shared setup keyed by the form name runs first. The header texts and hidden columns
            // below are then applied on top of it.
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[Sc_ProcessPlanChange.HSnoCol].HeaderText = "序号";
            grdMain.Columns[Sc_ProcessPlanChange.HRemarkCol].HeaderText = "备注";
            grdMain.Columns[Sc_ProcessPlanChange.HBillNoCol].HeaderText = "工序计划单号";
            grdMain.Columns[Sc_ProcessPlanChange.HMaterIDCol].HeaderText = "产品ID";
            grdMain.Columns[Sc_ProcessPlanChange.HMaterNumberCol].HeaderText = "产品代码";
            grdMain.Columns[Sc_ProcessPlanChange.HMaterNameCol].HeaderText = "产品名称";
            grdMain.Columns[Sc_ProcessPlanChange.HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[Sc_ProcessPlanChange.HUintIDCol].HeaderText = "单位ID";
            grdMain.Columns[Sc_ProcessPlanChange.HUintNumberCol].HeaderText = "单位代码";
            grdMain.Columns[Sc_ProcessPlanChange.HUintNameCol].HeaderText = "计量单位";
            grdMain.Columns[Sc_ProcessPlanChange.HPlanQtyIDCol].HeaderText = "原计划数量";
            grdMain.Columns[Sc_ProcessPlanChange.HProcNoCol].HeaderText = "工序号";
            grdMain.Columns[Sc_ProcessPlanChange.HProcNameCol].HeaderText = "工序";
            grdMain.Columns[Sc_ProcessPlanChange.HProcNumberCol].HeaderText = "工序代码";
            grdMain.Columns[Sc_ProcessPlanChange.HWorkRemarkCol].HeaderText = "加工说明";
            grdMain.Columns[Sc_ProcessPlanChange.HCenterNameCol].HeaderText = "工作中心";
            grdMain.Columns[Sc_ProcessPlanChange.HDeptNameCol].HeaderText = "加工车间";
            grdMain.Columns[Sc_ProcessPlanChange.HDeptNumberCol].HeaderText = "加工车间代码";
            grdMain.Columns[Sc_ProcessPlanChange.HGroupNameCol].HeaderText = "班组";
            grdMain.Columns[Sc_ProcessPlanChange.HGroupNumberCol].HeaderText = "班组代码";
            grdMain.Columns[Sc_ProcessPlanChange.HWorkerNameCol].HeaderText = "操作工";
            grdMain.Columns[Sc_ProcessPlanChange.HWorkerNumberCol].HeaderText = "操作工代码";
            grdMain.Columns[Sc_ProcessPlanChange.HSourceNameCol].HeaderText = "生产资源";
            grdMain.Columns[Sc_ProcessPlanChange.HQtyCol].HeaderText = "计划数量";
            grdMain.Columns[Sc_ProcessPlanChange.HWorkingQtyCol].HeaderText = "在制品数量";
            grdMain.Columns[Sc_ProcessPlanChange.HTimeUnitCol].HeaderText = "时间单位";
            grdMain.Columns[Sc_ProcessPlanChange.HPlanWorkTimesCol].HeaderText = "计划加工时间";
            grdMain.Columns[Sc_ProcessPlanChange.HPlanBeginDateCol].HeaderText = "计划开工日期";
            grdMain.Columns[Sc_ProcessPlanChange.HPlanEndDateCol].HeaderText = "计划完工日期";
            grdMain.Columns[Sc_ProcessPlanChange.HICMOInterIDCol].HeaderText = "任务单ID";
            grdMain.Columns[Sc_ProcessPlanChange.HICMOBillNoCol].HeaderText = "任务单号";
            grdMain.Columns[Sc_ProcessPlanChange.HSeOrderInterIDCol].HeaderText = "销售订单主ID";
            grdMain.Columns[Sc_ProcessPlanChange.HSeOrderEntryIDCol].HeaderText = "销售订单子ID";
            grdMain.Columns[Sc_ProcessPlanChange.HSeOrderBillNoCol].HeaderText = "销售订单号";
            grdMain.Columns[Sc_ProcessPlanChange.HCloseManCol].HeaderText = "行关闭";
            grdMain.Columns[Sc_ProcessPlanChange.HCloseTypeCol].HeaderText = "关闭类型";
            grdMain.Columns[Sc_ProcessPlanChange.HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[Sc_ProcessPlanChange.HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[Sc_ProcessPlanChange.HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[Sc_ProcessPlanChange.HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[Sc_ProcessPlanChange.HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[Sc_ProcessPlanChange.HRelationMoneyCol].HeaderText = "关联金额";

            // ID columns are hidden because the grid shows numbers and names. Lookups and
            // Sub_SaveBill still write and read these columns.
            grdMain.Columns[Sc_ProcessPlanChange.HProcIDCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HProcNoCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HMaterIDCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HUintIDCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HCenterIDCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HCenterNumberCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HDeptIDCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HGroupIDCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HWorkerIDCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HSourceIDCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HSourceNumberCol].Visible = false;
            

            // The tag column and the work center, department, group, worker and source text
            // columns are hidden as well. The 隐藏列设置 menu lets a user change visibility afterwards.
            grdMain.Columns[Sc_ProcessPlanChange.HTagCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HWorkRemarkCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HCenterNameCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HDeptNameCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HDeptNumberCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HGroupNameCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HGroupNumberCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HWorkerNumberCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HWorkerNameCol].Visible = false;
            grdMain.Columns[Sc_ProcessPlanChange.HSourceNameCol].Visible = false;

            // Column indexes are joined with commas for initGridLast, giving a string that begins
            // "2,14,14,13,15".
            string sColLimt = Sc_ProcessPlanChange.HBillNoCol + "," +  //工序计划单号"
            Sc_ProcessPlanChange.HProcNameCol + "," +  //工序"
            Sc_ProcessPlanChange.HProcNameCol + "," +  //工序"
            Sc_ProcessPlanChange.HProcNumberCol + "," +  //工序代码"
            Sc_ProcessPlanChange.HWorkRemarkCol + "," +  //加工说明"
            Sc_ProcessPlanChange.HCenterNameCol + "," +  //工作中心"
            Sc_ProcessPlanChange.HDeptNameCol + "," +  //加工车间"
            Sc_ProcessPlanChange.HDeptNumberCol + "," +  //加工车间代码"
            Sc_ProcessPlanChange.HGroupNameCol + "," +  //班组"
            Sc_ProcessPlanChange.HGroupNumberCol + "," +  //班组代码"
            Sc_ProcessPlanChange.HWorkerNameCol + "," +  //操作工"
            Sc_ProcessPlanChange.HWorkerNumberCol + "," +  //操作工代码"
            Sc_ProcessPlanChange.HSourceNameCol + "," +  //生产资源"
            Sc_ProcessPlanChange.HQtyCol + "," +  //计划数量"
            Sc_ProcessPlanChange.HWorkingQtyCol + "," +  //在制品数量"
            Sc_ProcessPlanChange.HTimeUnitCol + "," +  //时间单位"
            Sc_ProcessPlanChange.HPlanWorkTimesCol + "," +  //计划加工时间"
            Sc_ProcessPlanChange.HPlanBeginDateCol + "," +  //计划开工日期"
            Sc_ProcessPlanChange.HPlanEndDateCol + "," +  //计划完工日期"
            Sc_ProcessPlanChange.HICMOInterIDCol + "," +  //任务单ID"
            Sc_ProcessPlanChange.HICMOBillNoCol + "," +  //任务单号"
            Sc_ProcessPlanChange.HSeOrderInterIDCol + "," +  //销售订单主ID"
            Sc_ProcessPlanChange.HSeOrderEntryIDCol + "," +  //销售订单子ID"
            Sc_ProcessPlanChange.HSeOrderBillNoCol;  //销售订单号"
            //在第几列显示合计行，不显示写-1 (第一行是标题)
            string sSumTag =  "31";

            // initGridLast receives the column list, the sum tag "31", which is the index of
            // HQtyCol, and oSumGrid.
            DBUtility.Xt_BaseBillFun.initGridLast(sColLimt, sSumTag, oSumGrid);

            //设置数量列为右对齐
            grdMain.Columns[Sc_ProcessPlanChange.HPlanQtyIDCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMain.Columns[Sc_ProcessPlanChange.HQtyCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grdMain.Columns[Sc_ProcessPlanChange.HWorkingQtyCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        // 行格式检查 
        void RowCount(int sRow, int sTag)
        {
            // Only tag 0 is handled, and it runs after every finished cell edit. It writes HQtyCol
            // and HWorkingQtyCol back through isDoule with 2 as the second argument, so both cells
            // hold numbers rather than the text typed into them.
            if (sTag == 0)
            {
                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HQtyCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HQtyCol].Value, 2);
                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HWorkingQtyCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HWorkingQtyCol].Value, 2);
            }
        }

        //单元格编辑状态检查
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int nRow = oCell.Row;
            int nCol = oCell.Col;
            // Refuses the process ID column, which is filled only by lookups, stored details and
            // source rows.
            if (nCol == Sc_ProcessPlanChange.HProcIDCol)
            {
                return false;
            }
            // An asterisk in the hidden tag column marks the row as touched.
            grdMain.Rows[nRow].Cells[HTagCol].Value = "*";
            // EditStatus is cleared here, while Sub_GridKey sets it to true on every key press
            // during an edit.
            oSumGrid.EditStatus = false;
            return true;
        }

        // 空行检查
        private bool IsNullRow(int Row)
        {
            // Whether a row counts as empty is decided by the shared Xt_BaseBillFun.IsNullRow,
            // which looks at the process ID column.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, Sc_ProcessPlanChange.HProcIDCol, grdMain);
        }

        // 行完整性检查
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            int Col = 0;
            for (Col = 0; Col < grdMain.ColumnCount; Col++)
            {
                oCell.Row = Row;
                oCell.Col = Col;
            }
            return true;
        }
     

        // 回车事件
        void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // The lookup objects are built on every key press, although only F7 uses them.
            DAL.ClsGy_Process_View oProcess = new DAL.ClsGy_Process_View();
            DAL.ClsGy_WorkCenter_View oWorkCenter= new DAL.ClsGy_WorkCenter_View();
            DAL.ClsK3_Department_View oDept=new DAL.ClsK3_Department_View();
            DAL.ClsGy_Group_View oGroup=new DAL.ClsGy_Group_View();
            DAL.ClsK3_Employee_View oEmp=new DAL.ClsK3_Employee_View();
            DAL.ClsGy_Source_View oSourse=new DAL.ClsGy_Source_View();

            // Nothing is handled in Browse, so lookups cannot change a locked bill.
            if (grdStatus == false) return;
            oSumGrid.EditStatus = true;
            // Only F7 is handled; any other key passes through with only EditStatus set.
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        // F7 in the plan number column opens the process plan chooser with that
                        // object's own default condition. If the user confirms, FillSelectData
                        // replaces the grid and the header product fields.
                        case Sc_ProcessPlanChange.HBillNoCol :
                            string sCondtion = "";
                            DAL.Cls_S_Sc_ProcessPlan oICMO=new DAL.Cls_S_Sc_ProcessPlan();
                            sCondtion = oICMO.sCondtion;
                            if (oICMO.Refresh2(sCondtion))
                            {
                                this.FillSelectData(oICMO.oBillSelectColl);
                            }
                            break;

                        // Each lookup case works the same way. The user picks a record, and its
                        // ID, number and name go into that reference's three columns. The edit box
                        // text is also set, because the grid writes the editing control's text
                        // into the current cell when the edit ends. Cancelling sets the ID to 0
                        // and empties the number and name.
                        case Sc_ProcessPlanChange.HProcNumberCol:
                            oProcess.WherePart = "";
                            if (oProcess.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HProcIDCol].Value =  oProcess.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HProcNumberCol].Value =  oProcess.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HProcNameCol].Value =  oProcess.oModel.HName;
                                oEdit.Text = oProcess.oModel.HNumber;
                            }
                            else
                            {
                                // A cancelled process pick sets the process ID to 0, so
                                // Sub_SaveBill no longer keeps this row.
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HProcIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HProcNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HProcNameCol].Value = "";
                            }
                            break;

                        // Work center and source are looked up from their name columns. Process,
                        // department, group and worker are looked up from their number columns.
                        case Sc_ProcessPlanChange.HCenterNameCol:
                            oWorkCenter.WherePart = "";
                            if (oWorkCenter.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HCenterIDCol].Value =  oWorkCenter.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HCenterNumberCol].Value =  oWorkCenter.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HCenterNameCol].Value =  oWorkCenter.oModel.HName;
                                oEdit.Text = oWorkCenter.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HCenterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HCenterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HCenterNameCol].Value = "";
                            }
                            break;

                        case Sc_ProcessPlanChange.HDeptNumberCol:
                            oDept.WherePart = "";
                            if (oDept.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HDeptIDCol].Value =  oDept.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HDeptNumberCol].Value =  oDept.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HDeptNameCol].Value =  oDept.oModel.HName;
                                oEdit.Text = oDept.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HDeptIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HDeptNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HDeptNameCol].Value = "";
                            }
                            break;

                        case Sc_ProcessPlanChange.HGroupNumberCol:
                            oGroup.WherePart = "";
                            if (oGroup.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HGroupIDCol].Value =  oGroup.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HGroupNumberCol].Value =  oGroup.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HGroupNameCol].Value =  oGroup.oModel.HName;
                                oEdit.Text = oGroup.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HGroupIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HGroupNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HGroupNameCol].Value = "";
                            }
                            break;

                        case Sc_ProcessPlanChange.HWorkerNumberCol:
                            oEmp.WherePart = "";
                            if (oEmp.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HWorkerIDCol].Value =  oEmp.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HWorkerNumberCol].Value =  oEmp.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HWorkerNameCol].Value =  oEmp.oModel.HName;
                                oEdit.Text = oEmp.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HWorkerIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HWorkerNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HWorkerNameCol].Value = "";
                            }
                            break;

                        case Sc_ProcessPlanChange.HSourceNameCol:
                            oSourse.WherePart = "";
                            if (oSourse.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HSourceIDCol].Value =  oSourse.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HSourceNumberCol].Value =  oSourse.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HSourceNameCol].Value =  oSourse.oModel.HName;
                                oEdit.Text = oSourse.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HSourceIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HSourceNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[Sc_ProcessPlanChange.HSourceNameCol].Value = "";
                            }
                            break;
                    }
                    break;
            }
        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
        }
       

        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            DataSet lstTemp;

            // Changelock stays set for the whole fill and is cleared before the totals are
            // recomputed.
            oSumGrid.Changelock = true;

            // initGrid runs first to rebuild the column layout. Rows are then added and written
            // from index 0 upward.
            initGrid();
            // i counts only the entries that get written, so skipped entries leave no blank rows.
            // For example, selections typed "3715", then another type, then "3715" fill rows 0 and
            // 1.
            int i = -1;
            foreach (DBUtility.BillSelect oBillSelect in oList)
            {
                if (oBillSelect.BillType == "3715")//工序计划
                {
                    i++;
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    // One view row is read per selection, matched on the selection's main and sub
                    // IDs.
                    lstTemp = cn.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hmainid=" + oBillSelect.BillMainID + " and hsubid=" + oBillSelect.BillSubID, "h_v_Sc_ProcessPlanList");//工序计划
                    // Sub_WriteInForm also rewrites the header product, unit, plan date and task
                    // fields each time. With several selections, the header ends up with the
                    // values of the last one.
                    Sub_WriteInForm(lstTemp.Tables[0], i);
                }
            }
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }



        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            //将数据表中的首行数据填入到主界面中
            txtHMaterID.Tag = Pub_Class.ClsPub.isInt(oTable.Rows[0]["HMaterID"].ToString());
            // Only the first row of oTable is read, so the query must return at least one row.
            // Setting the name text raises txtHMaterID_TextChanged, which resets the Tag set just
            // above to "0" when the name is blank.
            txtHMaterID.Text = oTable.Rows[0]["物料名称"].ToString();
            txtHMaterNumber.Text = oTable.Rows[0]["物料代码"].ToString();
            txtHMaterModel.Text = oTable.Rows[0]["规格型号"].ToString();
            txtHUnitID.Tag = Pub_Class.ClsPub.isInt(oTable.Rows[0]["HUnitID"].ToString());
            txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();
            txtHUnitNumber.Text = oTable.Rows[0]["计量单位代码"].ToString();
            // isDate converts the view's date text for the pickers, while the grid date cells
            // below receive the raw text.
            dtpHPlanBeginDate.Value = Pub_Class.ClsPub.isDate(oTable.Rows[0]["计划开工日期"].ToString());
            dtpHPlanEndDate.Value = Pub_Class.ClsPub.isDate(oTable.Rows[0]["计划完工日期"].ToString());
            txtHICMOBillNo.Text = oTable.Rows[0]["任务单号"].ToString();

            //将关联的任务单的值戴入到grdMain中
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            // Grid IDs are written as ints through isInt or as raw strings. Sub_SaveBill reads
            // every one of them back with isLong.
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HMaterIDCol].Value = Pub_Class.ClsPub.isInt(oTable.Rows[0]["HMaterID"].ToString());
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HUintIDCol].Value = Pub_Class.ClsPub.isInt(oTable.Rows[0]["HUnitID"].ToString());
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HUintNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HUintNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HPlanQtyIDCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["计划数量"]);
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HCenterIDCol].Value = oTable.Rows[0]["Hcenterid"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HCenterNumberCol].Value = oTable.Rows[0]["工作中心代码"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HCenterNameCol].Value = oTable.Rows[0]["工作中心"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HDeptIDCol].Value = oTable.Rows[0]["HDeptID"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HDeptNumberCol].Value = oTable.Rows[0]["加工车间代码"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HDeptNameCol].Value = oTable.Rows[0]["加工车间"].ToString();
            // The process number is the view's hsubid plus one, so hsubid 0 gives 1 and hsubid 4
            // gives 5.
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HProcNoCol].Value = Pub_Class.ClsPub.isInt(oTable.Rows[0]["hsubid"].ToString()) + 1;
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HProcIDCol].Value = oTable.Rows[0]["hprocid"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HProcNumberCol].Value = oTable.Rows[0]["工序代码"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HProcNameCol].Value = oTable.Rows[0]["工序"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HBillNoCol].Value = oTable.Rows[0]["工序计划单号"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HPlanBeginDateCol].Value = oTable.Rows[0]["计划开工日期"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HPlanEndDateCol].Value = oTable.Rows[0]["计划完工日期"].ToString();
            // The quantity to plan is the remaining amount. For example, a plan quantity of 100
            // with 30 already linked gives 70, and the linked 30 goes into HRelationQtyCol so
            // Sub_SaveBill can check the row against it.
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["计划数量"]) - Pub_Class.ClsPub.isDoule(oTable.Rows[0]["关联数量"]);
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HRelationQtyCol].Value = oTable.Rows[0]["关联数量"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HICMOInterIDCol].Value = oTable.Rows[0]["hicmointerid"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HICMOBillNoCol].Value = oTable.Rows[0]["任务单号"].ToString();
            // Source IDs keep the view's hmainid and hsubid, the same pair FillSelectData used to
            // query the view.
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HSourceBillTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();
            grdMain.Rows[i].Cells[Sc_ProcessPlanChange.HSourceBillNoCol].Value = oTable.Rows[0]["工序计划单号"].ToString();
        }

        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Material_View oMaterial = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View oUnit = new DAL.ClsK3_Unit_View();
            // The chosen ID goes into the Tag first. The product is then loaded again by that ID
            // to get its number, name, model and default unit.
            if (oMaterial.RefreshView())
            {
                txtHMaterID.Tag = oMaterial.omodel.HItemID.ToString();
                if (oMaterial.GetInfoByID(oMaterial.omodel.HItemID))
                {
                    txtHMaterNumber.Text = oMaterial.omodel.HNumber;
                    txtHMaterID.Text = oMaterial.omodel.HName;
                    txtHMaterModel.Text = oMaterial.omodel.HModel;
                    // The unit follows the product's own HUnitID. When that unit is not found, the
                    // unit name and number are emptied, and if the name actually changes,
                    // txtHUnitID_TextChanged resets the unit Tag.
                    if (oUnit.GetInfoByID(oMaterial.omodel.HUnitID))
                    {
                        txtHUnitID.Tag = oUnit.omodel.HItemID.ToString();
                        txtHUnitID.Text = oUnit.omodel.HName;
                        txtHUnitNumber.Text = oUnit.omodel.HNumber;
                    }
                    else
                    {
                        txtHUnitID.Text = "";
                        txtHUnitNumber.Text = "";
                    }
                }
                else
                {
                    txtHMaterID.Text = "";
                    txtHMaterNumber.Text = "";
                    txtHMaterModel.Text = "";
                    txtHUnitID.Text = "";
                    txtHUnitNumber.Text = "";
                }
            }
            else
            {
                // A cancelled pick empties the product name. If the name was not already blank,
                // txtHMaterID_TextChanged then sets the Tag to "0".
                txtHMaterID.Text = "";
                txtHMaterNumber.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Unit_View oUnit = new DAL.ClsK3_Unit_View();
            // A cancelled pick empties the unit name and number. The Tag is reset through
            // txtHUnitID_TextChanged when the name turns blank.
            if (oUnit.RefreshView())
            {
                txtHUnitID.Text = oUnit.oModel.HName;
                txtHUnitID.Tag = oUnit.oModel.HItemID.ToString();
                txtHUnitNumber.Text = oUnit.oModel.HNumber;
            }
            else
            {
                txtHUnitID.Text = "";
                txtHUnitNumber.Text = "";
            }
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
           
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After each edit the totals row is recomputed, and RowCount rewrites the two quantity
            // cells of the edited row.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // Removes the KeyDown handler added in grdMain_EditingControlShowing. The grid reuses
            // its editing control, so without this step every new edit would add another
            // subscription, and Sub_GridKey would run once per subscription on each key.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            //处于浏览状态，直接退出
            if (grdStatus == false) return;
            // While editing, the totals follow every cell move.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row)) return;
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // grdSum has no scroll bars of its own, so SetSumGrid is re-run whenever grdMain's
            // column widths, row header width or scroll position change.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }


        /// <summary>
        /// The text box editing a grdMain cell, or null outside an edit. It is set in
        /// grdMain_EditingControlShowing and cleared in grdMain_CellEndEdit.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box editors are hooked, so cells with other editor types get no F7
            // handling.
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                EditingControl.KeyDown += EditingControl_KeyDown;
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the key code with the current row and column. EditingControl is the same box
            // that raised this event, so Sub_GridKey can rewrite its text.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        //预览
        private void yl_Click(object sender, EventArgs e)
        {
            // The template chooser receives ModName and ModCaption. Only an OK result builds the
            // report and opens the preview.
            BLL.Gy_OpenTmp Frm = new BLL.Gy_OpenTmp();

            Frm.sBillName = ModName;
            Frm.sBillModel = ModCaption;
            Frm.ShowDialog();
            if (Frm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(Frm.sOpenTmp);
                // Sub_SetReport replaces Report before each preview, so every preview uses a
                // freshly loaded template.
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
            // Fills the template's header fields by name from the current screen values at print
            // time, not from BillOld.
            Report.FieldByName(("单据号")).AsString = txtHBillNo.Text;
            // The date goes in through DateTime.ToString, so it includes the time part and follows
            // the current culture's format.
            Report.FieldByName(("日期")).AsString = dtpHDate.Value.ToString();
            Report.FieldByName(("业务员")).AsString = txtHMaterID.Text;
            Report.FieldByName(("内部单据号")).AsString = txtHInnerBillNo.Text;
            Report.FieldByName(("表头备注")).AsString = txtHRemark.Text;
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new grproLib.GridppReport();
            // The template path is AppPath plus "/PrintTmp/" plus the chosen name plus ".grf", so
            // a template named A loads AppPath/PrintTmp/A.grf.
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // Both report events are hooked on the new Report object, so handlers from earlier
            // previews stay on the objects they replaced.
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            // Blanking the product name resets its Tag to "0" and clears the number, so
            // Sub_SaveBill stores ID 0 instead of the previous product. The model box is left as
            // it was.
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterNumber.Text = "";
            }
        }

        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            // Blanking the unit name resets its Tag to "0" and clears the unit number, so a save
            // stores unit ID 0.
            if (txtHUnitID.Text.Trim() == "")
            {
                txtHUnitID.Tag = "0";
                txtHUnitNumber.Text = "";
            }
        }

        private void cmdHICMO_Click(object sender, EventArgs e)
        {
            // A single space is passed as the filter. cmdHICMO is hidden in the designer, so this
            // runs only if the button is made visible.
            string sFilter = " ";
            DAL.Cls_S_K3_ICMOProc oICMO = new DAL.Cls_S_K3_ICMOProc();
            if (oICMO.Refresh(sFilter))
            {
                // Confirmed selections replace the grid through FillSelectData, which keeps only
                // entries of type "3715".
                this.FillSelectData(oICMO.oBillSelectColl);
            }
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The drop-down items call the same routines as the toolbar buttons. Sub_OperStatus
            // never changes whether they are enabled.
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
            BLL.Gy_GridView_Hide frmTemp = new BLL.Gy_GridView_Hide();
     
            // The dialog works on the hidden-column setting stored under the form's Name.
            frmTemp.KeyItem = this.Name;
            frmTemp.oGrd = grdMain;
            frmTemp.ShowDialog();
            // HideGridView then applies the stored setting to grdMain after the dialog closes,
            // whichever way it was closed.
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }
    }
}
