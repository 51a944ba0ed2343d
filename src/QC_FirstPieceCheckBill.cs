/*
 * Runs a WinForms editor for one first-piece inspection bill: a header of production, material and
 * inspector fields, a grid of check items, and audit labels for maker, checker, closer, voider and
 * updater. BillOld holds the bill being shown. Sub_ShowBill loads it by BillOld.omodel.HInterID
 * into the controls and then calls Sub_OperStatus, which sets the toolbar from BillStatus and the
 * audit labels. Sub_SaveBill does the reverse: it builds a fresh BillNew from the controls and
 * grid rows and calls AddBill or ModifyBill. The audit, close and void actions all follow one
 * order: permission check, an Xt_BaseBillFun allow check, the data call on HInterID, then a
 * redisplay. timer1's first tick picks the starting mode from whatever BillStatus holds by then.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using SQLHelper;
using System.Windows.Forms;
using Pub_Class;
using BLL;
using DAL;
using Model;
using gregn6Lib;
using DBUtility;

namespace WorkM
{
    public partial class QC_FirstPieceCheckBill : Form
    {

        #region  单据输入 初始化 2008年3月19日


        /// <summary>
        /// These column indexes are shared by initGrid, Sub_ShowBill, Sub_SaveBill, Sub_GridKey and
        /// set_GridDisplayCheckItem. initGrid sizes the grid to HEntryIDCol + 1 = 23 columns.
        /// Renumbering any constant therefore moves data between columns in every one of those
        /// methods at once.
        /// </summary>
        public const short HTagCol = 0;//选择标志
        public const short HSnoCol = 1;//序号
        public const short HQCCheckItemIDCol = 2;//检验项目ID
        public const short HQCCheckItemNameCol = 3;//检验项目名称
        public const short HQCCheckItemNumberCol = 4;//检验项目代码
        public const short HQCStdCol = 5;//检验标准
        public const short HUnitCol = 6;//单位
        public const short HQCNoteCol = 7;//检验记录
        public const short HResultCol = 8;//结论
        public const short HMaxCol = 9;//最大值
        public const short HMinCol = 10;//最小值
        public const short HAvgCol = 11;//平均值
        public const short HRemarkCol = 12;//备注
        public const short HSourceInterIDCol = 13;//源单主内码
        public const short HSourceEntryIDCol = 14;//源单子内码
        public const short HSourceBillNoCol = 15;//源单编号
        public const short HSourceBillTypeCol = 16;//源单据类型
        public const short HRelationQtyCol = 17;//关联数量
        public const short HRelationMoneyCol = 18;//关联金额
        public const short HCloseManCol = 19;//行关闭人
        public const short HEntryCloseDateCol = 20;//行关闭时间
        public const short HCloseTypeCol = 21;//手工关闭
        public const short HEntryIDCol = 22;//隐藏子内码在最后一列

        #endregion  单据输入 初始化 2008年3月19日

        /// <summary>
        /// ModName and ModCaption are passed to the print-template dialog as sBillName and
        /// sBillModel. ModCaption also becomes the window title and the caption label in the Load
        /// handler.
        /// </summary>
        public const string ModName = "7505";
        public const string ModCaption = "首件检验单";
        /// <summary>
        /// The designer assigns ModRightName to the form's Name. Grid layout saving, default
        /// widths, hidden-column settings and initGridFst are all keyed by this.Name, so renaming
        /// it separates the form from its stored layouts.
        /// </summary>
        public const string ModRightName = "QC_FirstPieceCheckBill";
        /// <summary>
        /// Security_Log uses these right names as follows: Edit for save and delete, Check for
        /// audit and reverse audit, Close for close and reopen, Delete for void and undo void.
        /// </summary>
        public const string ModRightNameEdit = "QC_FirstPieceCheckBill_Edit";
        public const string ModRightNameCheck = "QC_FirstPieceCheckBill_Check";
        public const string ModRightNameClose = "QC_FirstPieceCheckBill_Close";
        public const string ModRightNameDelete = "QC_FirstPieceCheckBill_Delete";
        public const string ModRightNameMoney = "QC_FirstPieceCheckBill_Money";
        public const string ModRightNameQty = "QC_FirstPieceCheckBill_Qty";

        /// <summary>
        /// Set to true after each successful save, audit, close or void call, and also when a
        /// delete fails.
        /// </summary>
        public bool BillChange;

        /// <summary>
        /// BillNew is replaced with a fresh object at the start of every save and filled from the
        /// controls. BillOld is the bill on screen, and its omodel.HInterID is the key that
        /// Sub_ShowBill and every status action use.
        /// </summary>
        public DAL.ClsQC_FirstPieceCheckBill BillNew = new ClsQC_FirstPieceCheckBill();
        public DAL.ClsQC_FirstPieceCheckBill BillOld = new ClsQC_FirstPieceCheckBill();

        /// <summary>
        /// Builds the designer controls, then attaches the three TextChanged handlers that reset a
        /// lookup box's Tag when its text is cleared.
        /// </summary>
        public QC_FirstPieceCheckBill()
        {
            InitializeComponent();
            // These handlers are attached after InitializeComponent, so only text changes made
            // later, by the user or by code, reach them.
            this.txtHSourceID.TextChanged += new System.EventHandler(this.txtHSourceID_TextChanged);
            this.txtHMaterID.TextChanged += new System.EventHandler(this.txtHMaterID_TextChanged);
            this.txtHFirstCheckEmp.TextChanged += new System.EventHandler(this.txtHFirstCheckEmp_TextChanged);
        }
            /// <summary>
            /// BillStatus drives Sub_OperStatus, chooses the branch in timer1_Tick, and tells
            /// Sub_SaveBill whether to insert or modify.
            /// </summary>
            public ClsPub.Enum_BillStatus BillStatus;
            public long KeyID;
            /// <summary>
            /// grdStatus is true only in Add and Edit. Sub_GridKey and grdMain_CellLeave return
            /// early while it is false, and it is passed to AllowEdit on every cell edit.
            /// </summary>
            public bool grdStatus;

            /// <summary>
            /// These four source fields are read only in Copy mode, by
            /// Sub_GetBillInfoBySourceBill.
            /// </summary>
            public long HSourceInterID_Main;

            public long HSourceEntryID_Main;

            public string HSourceBillType_Main;

            public string HSourceBillNo_Main;

        /// <summary>
        /// Resets the header group through Xt_BaseBillFun, stamps the current user as maker, blanks
        /// the other nine audit labels, and rebuilds the grid. After this the form holds an empty
        /// bill with no detail rows.
        /// </summary>
        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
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

            // initGrid resets the column setup, which leaves the grid with no filled rows.
            initGrid();
        }
       

        /// <summary>
        /// Switches the shown bill into Edit mode, but only after reloading it and passing three
        /// checks. The bill must not be audited, its HBillStatus must be 0 or 1, and
        /// Fun_AllowEditBill must agree.
        /// </summary>
        private void Sub_EditBill()
        {
            string mErrInfo = "";
            // The bill is reloaded from storage, so the checks below use its current audit state
            // rather than what the labels show.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref mErrInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            //判断该+单据是否已经被审核
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            //判断是否允许此操作
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            // HBillStatus 0 or 1 passes the check above, while 2 or more stops the edit.
            // Xt_BaseBillFun then gets the last word and supplies the reason text shown to the
            // user.
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref mErrInfo))
            {
                MessageBox.Show(mErrInfo + "，不允许修改", "提示");
                return;
            }

            // Sub_OperStatus in Edit enables the header group, the row buttons and save. The bill
            // number box is then disabled so an edit cannot change the key Sub_AllowSave checks
            // for duplicates.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            this.txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;

        }

        /// <summary>
        /// Deletes the shown bill after a permission check under the edit right, a reload, checks
        /// for not audited and HBillStatus at most 1, Fun_AllowDeleteBill, and a user confirmation,
        /// in that order.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            string mErrInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref mErrInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            //判断该+单据是否已经被审核
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            //判断是否允许此操作
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref mErrInfo))
            {
                MessageBox.Show(mErrInfo + "，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            // DeleteBill works on the reloaded HInterID. Its failure reason comes back in the
            // shared ClsPub.sExeReturnInfo.
            if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
            }
            else
            {
                MessageBox.Show("删除成功", "提示");
                // After a delete, txtHBillNo still shows the deleted number, so Sub_Next finds the
                // bill after it. If HInterID is still 0, Sub_Prev tries the one before, and if
                // both fail the form is cleared. The status is then set to Browse.
                BillOld = new ClsQC_FirstPieceCheckBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }

                BillStatus = ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }

        /// <summary>
        /// Stores grdMain's current column layout under this form's Name. mrlk_Click restores the
        /// default layout under the same key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// The row buttons act through oSumGrid, which the Load handler links to grdMain and
        /// grdSum.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// Does something only in Add or Edit. If the user confirms, Sub_First discards the unsaved
        /// input by loading the first stored bill, or by starting a new one when none exists.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if ((BillStatus == ClsPub.Enum_BillStatus.Add) || (BillStatus == ClsPub.Enum_BillStatus.Edit))
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
        }

        /// <summary>
        /// Draws a 1-pixel gray underline beneath each of the ten audit labels in panel2. Each line
        /// runs from the label's left edge to its right edge at the label's bottom.
        /// </summary>
        private void QC_FirstPieceCheckBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = this.panel2.CreateGraphics();
            System.Drawing.Pen p = new System.Drawing.Pen(Color.Gray);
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

        /// <summary>
        /// The grid links must exist before timer1's first tick calls Sub_ShowBill or Sub_AddBill,
        /// because both reach SetSumGrid through oSumGrid.
        /// </summary>
        private void QC_FirstPieceCheckBill_Load(object sender, EventArgs e)
        {
            // The grids are linked here before any Xt_BaseBillFun helper uses oSumGrid.
            this.oSumGrid.NoCol = HSnoCol;
            this.oSumGrid.ogrdMain = grdMain;
            this.oSumGrid.oGridsum = grdSum;

            
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
            
        }


        /// <summary>
        /// Replaces BillOld and asks for the first stored bill. When there is none, the form falls
        /// through to a new blank bill in Add mode instead of staying empty.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsQC_FirstPieceCheckBill();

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
        /// Navigation is relative to the number shown in txtHBillNo, and BillOld is reused. If no
        /// earlier bill exists, nothing is redisplayed, although BillStatus is already set to
        /// Browse.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }

        }

        /// <summary>
        /// Mirrors Sub_Prev in the forward direction. When there is no later bill, the screen is
        /// left as it was.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;

            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Unlike Sub_First, a failed lookup here does not start a new bill; the form simply keeps
        /// its current display.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsQC_FirstPieceCheckBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Audits the shown bill. Permission under the Check right comes first, then
        /// Fun_AllowCheckBill, and only then the CheckBill call.
        /// </summary>
        private void Sub_CheckBill()
        {

            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            string mErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref mErrInfo))
            {
                MessageBox.Show(mErrInfo + "，不允许审核", "提示");
                return;
            }
            // On success the bill is shown again. This refills the checker labels, and
            // Sub_OperStatus then swaps the audit button for reverse audit and shows the checked
            // picture.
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
        /// Reverses an audit with the same Check right and the same three-step order as
        /// Sub_CheckBill, using Fun_AllowAbandonCheckBill as the gate.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            string mErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref mErrInfo))
            {
                MessageBox.Show(mErrInfo + "，不允许反审核", "提示");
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
        /// Closes the shown bill under the Close right. A successful close redisplays it, so the
        /// closer label is filled and Sub_OperStatus shows the closed picture.
        /// </summary>
        private void Sub_CloseBill()
        {
            //权限检查
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            string mErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref mErrInfo))
            {
                MessageBox.Show(mErrInfo + "，不允许关闭", "提示");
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
        /// Reopens a closed bill. It uses the same Close right as Sub_CloseBill, with
        /// Fun_AllowCancelBill as the gate and CancelClose as the data call.
        /// </summary>
        private void Sub_Cancel()
        {
            //权限检查
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            string mErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref mErrInfo))
            {
                MessageBox.Show(mErrInfo + "，不允许恢复", "提示");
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
        /// Voids the bill under the Delete right. After redisplay, the filled voider label makes
        /// Sub_OperStatus disable editing, deleting and both audit buttons.
        /// </summary>
        private void Sub_Cancelltion()
        {
            //权限检查
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            string mErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref mErrInfo))
            {
                MessageBox.Show(mErrInfo + "，不允许作废", "提示");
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
        /// Undoes a void under the same Delete right. Fun_AllowAbandonCancelltionBill is the gate
        /// and AbandonCancelltion is the data call.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            //权限检查
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            string mErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref mErrInfo))
            {
                MessageBox.Show(mErrInfo + "，不允许恢复正常", "提示");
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

        /// <summary>
        /// Each toolbar handler from here on forwards to one Sub_ method. The 其他 drop-down items
        /// further below call the same audit, close and void methods.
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

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Enables or disables the whole header group at once and gives the grid the edit or view
        /// background color.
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
        /// oSumGrid ties grdMain to the grdSum totals grid. The form also uses its Changelock,
        /// EditStatus and OldCell members.
        /// </summary>
        Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();




        /// <summary>
        /// Header and grid are kept, and only the bill number and audit labels are reset. Because
        /// the status becomes Add, saving inserts a new bill rather than changing the source.
        /// </summary>
        private void Sub_CopyBill()
        {
            // Sub_OperStatus runs with Add here, so the toolbar and header become editable. The
            // field values already on screen stay as they are.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // The third argument is false here, whereas Sub_AddBill passes true for the same bill
            // type.
            txtHBillNo.Text =ClsPub.CreateBillCode(BillNew.BillType,ref ClsPub.sExeReturnInfo,false);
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

        /// <summary>
        /// The timer is disabled first, so this body runs only once, after the form has been
        /// created and shown. Whatever BillStatus the opener set before then picks the branch.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();

            // In Browse, the bill whose HInterID was placed in BillOld is loaded and shown.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                // SetSumGrid runs after the blank bill is built, so the totals row matches the
                // freshly initialised grid.
                Sub_AddBill();
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Copy)
            {
                // Sub_AddBill sets BillStatus to Add. From here on the form is in Add, not Copy,
                // and a later save goes through AddBill. The source fields are then copied over
                // the blank header.
                Sub_AddBill();
                Sub_GetBillInfoBySourceBill();
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        /// <summary>
        /// Fills the header from a source bill chosen by HSourceBillType_Main. The inter ID, entry
        /// ID and type are passed to one of two stored procedures, and the first returned row is
        /// used.
        /// </summary>
        private void Sub_GetBillInfoBySourceBill()
        {
            System.Data.DataSet mDataSet;
            ClsCN mCN = new ClsCN();
            // Type "3722" uses h_p_QC_GetInfoByICMOStatusBill and "3790" uses
            // h_p_QC_GetInfoByStationInBill. Any other type yields a null dataset and hits the
            // message below.
            if (this.HSourceBillType_Main == "3722")//生产订单确认单
            {
                mDataSet = mCN.RunProcReturn("exec h_p_QC_GetInfoByICMOStatusBill " + this.HSourceInterID_Main.ToString() + "," + this.HSourceEntryID_Main.ToString() + ",'" + this.HSourceBillType_Main + "'", "h_p_QC_GetInfoByICMOStatusBill", ref ClsPub.sExeReturnInfo);
            }
            else if (this.HSourceBillType_Main == "3790")//工位移交单
            {
                mDataSet = mCN.RunProcReturn("exec h_p_QC_GetInfoByStationInBill " + this.HSourceInterID_Main.ToString() + "," + this.HSourceEntryID_Main.ToString() + ",'" + this.HSourceBillType_Main + "'", "h_p_QC_GetInfoByStationInBill", ref ClsPub.sExeReturnInfo);
            }
            else
            {
                mDataSet = null;
            }
            // The null test comes first, so the Tables[0] access is reached only when a dataset
            // exists. An empty result stops the fill, and the header keeps Sub_AddBill's blank
            // values.
            if (mDataSet == null || mDataSet.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("获取源单信息失败，不能编辑单据！");
                return;
            }

            // The material ID goes into Tag and its number into Text; Sub_SaveBill reads the ID
            // from txtHMaterID.Tag. The work-order and flow-card IDs go into their own ID boxes,
            // whose Text Sub_SaveBill reads.
            txtHMaterID.Tag = ClsPub.isLong(mDataSet.Tables[0].Rows[0]["HMaterID"]);
            txtHMaterID.Text = ClsPub.isStrNull(mDataSet.Tables[0].Rows[0]["HMaterNumber"]);
            txtHMaterName.Text = ClsPub.isStrNull(mDataSet.Tables[0].Rows[0]["HMaterName"]);
            txtHICMOInterID.Text = ClsPub.isStrNull(mDataSet.Tables[0].Rows[0]["HICMOInterID"]);
            txtHICMOBillNo.Text = ClsPub.isStrNull(mDataSet.Tables[0].Rows[0]["HICMOBillNo"]);
            txtHICMOQty.Text = ClsPub.isDoule(mDataSet.Tables[0].Rows[0]["HICMOQty"], 0);
            txtHProcExchInterID.Text = ClsPub.isStrNull(mDataSet.Tables[0].Rows[0]["HProcExchInterID"]);
            txtHProcExchBillNo.Text = ClsPub.isStrNull(mDataSet.Tables[0].Rows[0]["HProcExchBillNo"]);
            txtHProcExchEntryID.Text = ClsPub.isStrNull(mDataSet.Tables[0].Rows[0]["HProcExchEntryID"]);
            txtHProcExchQty.Text = ClsPub.isDoule(mDataSet.Tables[0].Rows[0]["HProcExchQty"], 0);
        }


        /// <summary>
        /// Sets BillStatus to Add and then stores grdMain's column layout under the form's Name as
        /// the window closes.
        /// </summary>
        private void QC_FirstPieceCheckBill_FormClosing(object sender, FormClosingEventArgs e)
        {

            BillStatus = ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Starts a new bill: both bill objects are replaced, the status becomes Add, and the
        /// toolbar is switched before the form is cleared and given a generated bill number.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsQC_FirstPieceCheckBill();
            BillOld = new ClsQC_FirstPieceCheckBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // The generated number stays editable. Sub_AllowSave later rejects it if it is blank
            // or already taken.
            txtHBillNo.Text =ClsPub.CreateBillCode(BillNew.BillType,ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

        }


        /// <summary>
        /// Maps BillStatus to the enabled state of every toolbar button, the header group and the
        /// status picture. Copy has no case, so calling this in Copy leaves the controls as they
        /// were.
        /// </summary>
        public void Sub_OperStatus()
        {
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
                    // The audit state is read from the labels on screen, so Sub_ShowBill must fill
                    // them first. Unaudited allows audit, edit and delete. Audited but not closed
                    // allows only reverse audit. A closer name disables audit, reverse audit, edit
                    // and delete.
                    if (txtHChecker.Text.Trim()=="")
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
                        pic1.Image = Image.FromFile(ClsPub.AppPath+"/Pic/Checked.jpg");
                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath+"/Pic/Closed.jpg");
                    }
                    // A voider name overrides the checks above: editing, deleting, saving and both
                    // audit buttons are all disabled, and the deleted picture replaces any other.
                    if (txtHDeleteMan.Text.Trim() == "")
                    { }
                    else
                    {
                        xg.Enabled = false;
                        sc.Enabled = false;
                        AddRow.Enabled = false;
                        DelRow.Enabled =false;
                        bc.Enabled = false;
                        fq.Enabled = false;

                        sh.Enabled = false;
                        qsh.Enabled = false;

                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse always locks the header and grid, whatever the audit state.
                    Sub_LrtextStatus(false);
                    this.grdStatus = false;

                    break;
                case ClsPub.Enum_BillStatus.Add:

                    // Add and Edit disable navigation, printing, new, modify and delete. Save,
                    // abandon and the row buttons are enabled, so the user must save or abandon
                    // before leaving the bill.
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
                    this.grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;

                    break;
                case ClsPub.Enum_BillStatus.Edit:
                    // Edit sets the same controls as Add. The two differ only in what the callers
                    // do around this, such as disabling the bill number box in Sub_EditBill.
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
                    this.grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;


            }
        }
        /// <summary>
        /// Shows the stored bill that BillOld.omodel.HInterID names, the inverse of Sub_SaveBill.
        /// Each entry goes back to the grid row its HEntryID came from (row HEntryID - 1), so a
        /// second save gives the same entry IDs.
        /// </summary>
        public void Sub_ShowBill()
        {
            // These lookups turn the stored IDs for resource, material, inspector and check item
            // back into display names. Each ID is kept in the matching control's Tag, as
            // Sub_SaveBill expects.
            DAL.ClsGy_Source_View mSourceView = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Material_View mMaterView = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Employee_View mEmpView = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_QCCheckItem_View mCheckItemView = new DAL.ClsGy_QCCheckItem_View();
            // When the load fails, the message is shown and the previous screen contents remain.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing runs after a successful load and before filling, so rows from the bill
            // shown earlier do not survive into this one.
            Sub_ClearBill();
            // If a lookup finds nothing, that box keeps what Sub_ClearBill left in it.
            if (mSourceView.GetInfoByID(BillOld.omodel.HSourceID))
            {
                txtHSourceID.Text = mSourceView.omodel.HName;
                txtHSourceID.Tag = mSourceView.omodel.HItemID.ToString();
            }
            if (mMaterView.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = mMaterView.omodel.HNumber;
                txtHMaterID.Tag = mMaterView.omodel.HItemID.ToString();
                txtHMaterName.Text = mMaterView.omodel.HName;
                txtHMaterModel.Text = mMaterView.omodel.HModel;
            }
            if (mEmpView.GetInfoByID(BillOld.omodel.HFirstCheckEmp))
            {
                txtHFirstCheckEmp.Text = mEmpView.omodel.HName;
                txtHFirstCheckEmp.Tag = mEmpView.omodel.HItemID.ToString();
            }
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHICMOInterID.Text = BillOld.omodel.HICMOInterID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            txtHICMOQty.Text = BillOld.omodel.HICMOQty.ToString();
            txtHProcExchInterID.Text = BillOld.omodel.HProcExchInterID.ToString();
            txtHProcExchEntryID.Text = BillOld.omodel.HProcExchEntryID.ToString();
            txtHProcExchBillNo.Text = BillOld.omodel.HProcExchBillNo;
            txtHProcExchQty.Text = BillOld.omodel.HProcExchQty.ToString();
            // One stored boolean drives both radio buttons: true checks 合格 and false checks 不合格.
            radioButton1.Checked = BillOld.omodel.HLastResult;
            radioButton2.Checked = !BillOld.omodel.HLastResult;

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

            foreach (ClsQC_FirstPieceCheckBillSub aModel in BillOld.DetailColl)
            {
                // For example, entries with HEntryID 1 and 3 land in rows 0 and 2, and row 1 stays
                // blank.
                int i = (int)aModel.HEntryID - 1;
                // One trailing row always stays unfilled, as in set_GridDisplayCheckItem.
                while (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HQCCheckItemIDCol].Value = aModel.HQCCheckItemID.ToString();
                if (mCheckItemView.GetInfoByID(aModel.HQCCheckItemID))
                {
                    grdMain.Rows[i].Cells[HQCCheckItemNumberCol].Value = mCheckItemView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HQCCheckItemNameCol].Value = mCheckItemView.omodel.HName;
                }
                grdMain.Rows[i].Cells[HQCStdCol].Value = aModel.HQCStd;
                grdMain.Rows[i].Cells[HUnitCol].Value = aModel.HUnit;
                grdMain.Rows[i].Cells[HQCNoteCol].Value = aModel.HQCNote;
                grdMain.Rows[i].Cells[HResultCol].Value = aModel.HResult;
                grdMain.Rows[i].Cells[HMaxCol].Value = aModel.HMax;
                grdMain.Rows[i].Cells[HMinCol].Value = aModel.HMin;
                grdMain.Rows[i].Cells[HAvgCol].Value = aModel.HAvg;
                grdMain.Rows[i].Cells[HRemarkCol].Value = aModel.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = aModel.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = aModel.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = aModel.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = aModel.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = aModel.HRelationQty.ToString();
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = aModel.HRelationMoney.ToString();
                grdMain.Rows[i].Cells[HCloseManCol].Value = aModel.HCloseMan;
                // The close time is shown only when the entry has a closer name. Otherwise the
                // cell gets an empty string.
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = aModel.HCloseMan == "" ? "" : aModel.HEntryCloseDate.ToString();
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = aModel.HCloseType.ToString();
                grdMain.Rows[i].Cells[HEntryIDCol].Value = aModel.HEntryID.ToString();
            }
            // Totals are refreshed after all rows are written, and before Sub_OperStatus, which
            // does not touch the grid.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // The toolbar is set from the audit labels filled above, so this runs last.
            Sub_OperStatus();
        }

        /// <summary>
        /// Save is allowed only when three checks pass: a non-blank bill number, a number
        /// IsExistBillNo does not report as taken, and at least one grid row with a check-item ID.
        /// </summary>
        private bool Sub_AllowSave()
        {
            //检查单据号
            if (ClsPub.isStrNull(txtHBillNo.Text) == "")
            {
                MessageBox.Show("单据号不能为空！", "提示");
                txtHBillNo.Focus();
                return false;
            }
            // The current status and HInterID are passed along with the number. BillOld's HInterID
            // is the one of the bill being edited.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), this.BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }




            bool mRowExist = false;

            // The loop stops at the first row IsNullRow reports as filled, which is a row whose
            // check-item ID column is set.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)
                {
                    mRowExist = true;
                    break;
                }
            }
            if (mRowExist == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false at any failed gate: permission, Sub_AllowSave, or the year and period
        /// check. Otherwise it copies header and rows into BillNew and stores them, and on success
        /// returns the form to Browse when it was in Add or Edit.
        /// </summary>
        private bool Sub_SaveBill()
        {

            ClsQC_FirstPieceCheckBillSub mSubModel = new ClsQC_FirstPieceCheckBillSub();

            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return false;
            }
            // BillNew is rebuilt on every attempt, so rows from a failed earlier save do not carry
            // over.
            BillNew = new ClsQC_FirstPieceCheckBill();
            // Moving focus to the caption label ends any cell edit in progress, so the typed value
            // is in the cell before the rows are read.
            lblCaption.Focus(); //触发下砸单元格亏损的内容
            if (!Sub_AllowSave()) return false;
            // Edit carries over BillOld's HInterID so ModifyBill updates that record. In Add,
            // BillNew keeps the ID of its fresh object.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Copy)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            string mErrInfo = "";
            int mHYear = 0;
            int mHPeriod = 0;
            // The bill date decides the accounting year and period. A date Xt_BaseBillFun refuses
            // stops the save and shows its reason.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref mHYear, ref mHPeriod, ref mErrInfo))
            {
                MessageBox.Show(mErrInfo, "提示");
                return false;
            }
            BillNew.omodel.HYear = mHYear;
            BillNew.omodel.HPeriod = mHPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // The maker is overwritten with the current user on every save, including edits.
            BillNew.omodel.HMaker = ClsPub.CurUserName;

            // The resource, material and inspector IDs come from each box's Tag. The work-order
            // and flow-card IDs and quantities come from the Text of their own boxes.
            BillNew.omodel.HSourceID = ClsPub.isLong(txtHSourceID.Tag);
            BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOInterID.Text);
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);
            BillNew.omodel.HICMOQty = ClsPub.isLong(txtHICMOQty.Text);
            BillNew.omodel.HProcExchInterID = ClsPub.isLong(txtHProcExchInterID.Text);
            BillNew.omodel.HProcExchEntryID = ClsPub.isLong(txtHProcExchEntryID.Text);
            BillNew.omodel.HProcExchBillNo = ClsPub.isStrNull(txtHProcExchBillNo.Text);
            BillNew.omodel.HProcExchQty = ClsPub.isLong(txtHProcExchQty.Text);

            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HFirstCheckEmp =ClsPub.isLong(txtHFirstCheckEmp.Tag);
            // Only radioButton1 is read. If neither button is checked, HLastResult is false.
            BillNew.omodel.HLastResult = radioButton1.Checked;
            if (radioButton1.Checked)
            {
                radioButton1.Checked = true;
            }
            else
            {
                radioButton1.Checked = false;
            }

            // Only rows with a non-zero check-item ID become entries. IsNullRow in Sub_AllowSave
            // keys on the same column.
            BillNew.DetailColl = new List<ClsQC_FirstPieceCheckBillSub>();
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                //检验项目ID不为空 
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HQCCheckItemIDCol].Value) != 0)
                {
                    ClsQC_FirstPieceCheckBillSub beLoadedDetailModel = new ClsQC_FirstPieceCheckBillSub();

                    // HEntryID is the row index plus one, counting blank rows. Filled rows 0 and 2
                    // give entries 1 and 3, which Sub_ShowBill puts back at rows 0 and 2.
                    beLoadedDetailModel.HEntryID = i + 1;
                    beLoadedDetailModel.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    beLoadedDetailModel.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    beLoadedDetailModel.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    beLoadedDetailModel.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    beLoadedDetailModel.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    beLoadedDetailModel.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    beLoadedDetailModel.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    beLoadedDetailModel.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    // The close fields are read back from the hidden columns Sub_ShowBill filled,
                    // so line-close data from a loaded bill is carried through the save.
                    beLoadedDetailModel.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    beLoadedDetailModel.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);//手工关闭


                    // 检验项目信息
                    beLoadedDetailModel.HQCCheckItemID = ClsPub.isLong(grdMain.Rows[i].Cells[HQCCheckItemIDCol].Value);
                    beLoadedDetailModel.HQCStd = ClsPub.isStrNull(grdMain.Rows[i].Cells[HQCStdCol].Value);
                    beLoadedDetailModel.HUnit = ClsPub.isStrNull(grdMain.Rows[i].Cells[HUnitCol].Value);
                    beLoadedDetailModel.HQCNote = ClsPub.isStrNull(grdMain.Rows[i].Cells[HQCNoteCol].Value);
                    beLoadedDetailModel.HResult = ClsPub.isStrNull(grdMain.Rows[i].Cells[HResultCol].Value);
                    beLoadedDetailModel.HMax = ClsPub.isStrNull(grdMain.Rows[i].Cells[HMaxCol].Value);
                    beLoadedDetailModel.HMin = ClsPub.isStrNull(grdMain.Rows[i].Cells[HMinCol].Value);
                    beLoadedDetailModel.HAvg = ClsPub.isStrNull(grdMain.Rows[i].Cells[HAvgCol].Value);
                    BillNew.DetailColl.Add(beLoadedDetailModel);
                }
            }


            bool mOK;
            // Only Add inserts. Every other status, Copy included, goes
            // through ModifyBill with BillNew's HInterID.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                mOK = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                mOK = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            // The status change after success happens before Sub_OperStatus runs, so the toolbar
            // reflects Browse.
            if (mOK)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                //保存成功后转查看修改
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    // A new bill is shown again using the HInterID BillNew holds after AddBill.
                    // This refills the audit labels from storage.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    // Edit goes to Browse without reloading, so the labels keep what the edit
                    // screen showed.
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

        /// <summary>
        /// Rebuilds grdMain's 23 columns, setting headers and hiding the tag, item ID and item
        /// number columns. initGridFst and initGridLast apply the layout stored under the form
        /// Name.
        /// </summary>
        private void initGrid()
        { 
            // 23 is HEntryIDCol + 1, so every constant up to index 22 has a column.
            grdMain.ColumnCount = 23;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name );

            grdMain.Columns[HQCCheckItemNameCol].HeaderText = "检验项目";
            grdMain.Columns[HQCStdCol].HeaderText = "检验标准";
            grdMain.Columns[HUnitCol].HeaderText = "单位";
            grdMain.Columns[HQCNoteCol].HeaderText = "检验记录";
            grdMain.Columns[HResultCol].HeaderText = "结论";
            grdMain.Columns[HMaxCol].HeaderText = "最大值";
            grdMain.Columns[HMinCol].HeaderText = "最小值";
            grdMain.Columns[HAvgCol].HeaderText = "平均值";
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
            // Hidden columns still hold values, and the save and print code read the check-item ID
            // from them.
            grdMain.Columns[HTagCol].Visible = false;//选择标志
            grdMain.Columns[HQCCheckItemIDCol].Visible = false;//检验项目ID
            grdMain.Columns[HQCCheckItemNumberCol].Visible = false;//检验项目代码
            // The list string here is "3,5,6,7,8,9,10,11,12", from the name through remark
            // constants, and the second argument is "11" from HAvgCol.
            DBUtility.Xt_BaseBillFun.initGridLast(HQCCheckItemNameCol + "," + HQCStdCol + "," + HUnitCol + "," + HQCNoteCol + "," + HResultCol + "," + HMaxCol + "," + HMinCol + "," + HAvgCol + "," + HRemarkCol, HAvgCol.ToString(), oSumGrid);
        }

        private void RowCount(int sRow , int sTag )
        {
        }

        private bool CheckGridRow(int Row)
        {
            return true;
        }

        /// <summary>
        /// Handles keys typed in a cell editor. It does nothing outside Add and Edit. Only F7 in
        /// the check-item name column does work: it opens the check-item picker for that row.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)   //读取活动单元格的键盘事件
        { 
            DAL.ClsGy_QCCheckItem_View mCheckItemView = new DAL.ClsGy_QCCheckItem_View();
            if (this.grdStatus == false) return;
            // EditStatus on oSumGrid is set whenever a key reaches here in an editable state.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HQCCheckItemNameCol:
                            // The picker writes the ID, number and name into the row's three
                            // check-item columns.
                            BLL.ClsBaseSelect.SetGridByQCCheckItem(grdMain, sRow, HQCCheckItemIDCol, HQCCheckItemNumberCol, HQCCheckItemNameCol);
                            // The editor's text is overwritten with the picked name. When the edit
                            // ends, the editor's text is committed to the cell, so without this
                            // line the typed text would replace the name the picker wrote.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HQCCheckItemNameCol].Value);
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Checks whether a row is empty, using the check-item ID column as the key.
        /// </summary>
        private bool IsNullRow(int Row)
        { 
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HQCCheckItemIDCol , grdMain );
        }

        /// <summary>
        /// The edit is cancelled whenever AllowEdit returns true for the current column, given
        /// grdStatus and oSumGrid.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int mCh = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, mCh))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Scrolling changes the visible columns, so the totals grid is realigned and the current
        /// row shown again.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();

        }

        /// <summary>
        /// Refreshes totals after an edit and detaches the key handler from the editor the grid
        /// showed.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            RowCount(e.RowIndex,0);
            if (this.EditingControl != null)
            {
                // DataGridView reuses its editing control, so the handler must be removed here.
                // Otherwise each new edit would add another handler, and Sub_GridKey would run
                // once for each.
                this.EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        /// <summary>
        /// Outside Add and Edit, nothing is done when a cell is left.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (this.grdStatus == false) return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }

        }

        /// <summary>
        /// Column width changes also refresh the totals grid, which lines its cells up with
        /// grdMain's columns.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Holds the text editor of the cell being edited, from EditingControlShowing until
        /// CellEndEdit sets it to null.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;//a TextBox defined on top
        /// <summary>
        /// Only text-box editors are tracked, and their KeyDown is routed to Sub_GridKey.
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
        /// <summary>
        /// The current row and column are read when the key is pressed, and the editor is passed so
        /// Sub_GridKey can change its text.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        /// <summary>
        /// Changing the row header width shifts every column, so the totals grid is refreshed.
        /// </summary>
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Previews the bill through a template the user picks. Nothing happens unless the dialog
        /// returns OK.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                // Sub_SetReport must run before PrintPreview so the new report has its template
                // and data handlers attached.
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        //	打印的第一步 检查和赋值(表头和表体的第一行)
        private void ReportBeforePostRecord()
        {
            // Copies header controls into report fields by name. A missing field throws, and the
            // exception is shown with the 表头 prefix instead of stopping the print.
            try
            {
                Report.FieldByName("单据号").AsString = txtHBillNo.Text;
                Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
                Report.FieldByName("生产资源").AsString = txtHSourceID.Text;
                Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
                Report.FieldByName("制单人").AsString = this.txtHMaker.Text;
                Report.FieldByName("审核人").AsString = this.txtHChecker .Text ;
                Report.FieldByName("审核日期").AsString = this.txtHCheckDate .Text ;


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
            // A new report object is made for each print or preview, so handlers are never
            // attached twice to the same object.
            Report = new gregn6Lib.GridppReport();
            // The template file is <AppPath>/PrintTmp/<chosen name>.grf.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // BeforePostRecord fills the header, and FetchRecord supplies the detail rows.
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        //打印提供数据集，表尾可以做自己的变量 看你自己定了表有多少列
        private void ReportFetchRecordByDataTable()
        {
            // Supplies the detail rows. Errors are shown with the 表体 prefix.
            try
            {
                DataTable oTable = new DataTable();

                // grdMain rows are copied into the report, with the check-item ID column passed to
                // FillRecordToReport.
                BLL.Utility.FillRecordToReport(Report, grdMain, oTable,HQCCheckItemIDCol);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!表体：" + ex.Message);
            }
        }

        /// <summary>
        /// Only opens the template dialog for this bill type; its result is not used here.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
        }

        /// <summary>
        /// Same flow as yl_Click, but it ends in Print instead of PrintPreview.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.Print(true);
            }
        }

        /// <summary>
        /// Copies only row 0's hmainid and 单据号 into the work-order ID and number boxes; the index
        /// argument is not read.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable , int i)
        { 
            txtHICMOInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHICMOBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }

        /// <summary>
        /// Like Sub_WriteInForm, but fills the flow-card main ID, entry ID (from hsubid) and
        /// number.
        /// </summary>
        private void Sub_WriteInForm2(DataTable oTable, int i)
        {
            txtHProcExchInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHProcExchEntryID.Text = oTable.Rows[0]["hsubid"].ToString();
            txtHProcExchBillNo.Text = oTable.Rows[0]["单据号"].ToString();
        }
        

 
        /// <summary>
        /// On a pick, the resource name goes into Text and its ID into Tag. A cancelled pick leaves
        /// both as they were.
        /// </summary>
        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Source_View mView = new DAL.ClsGy_Source_View();
            if (mView.RefreshView())
            {
                txtHSourceID.Text = mView.oModel.HName;
                txtHSourceID.Tag = mView.oModel.HItemID.ToString();
            }        
                    
        }

        /// <summary>
        /// Clearing the text resets Tag to "0", so a blank box saves as ID 0 rather than keeping an
        /// earlier pick.
        /// </summary>
        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
            if (txtHSourceID.Text.Trim() == "") { txtHSourceID.Tag = "0"; }
        }

        /// <summary>
        /// On a pick, both Text and Tag get the material's HItemID, while Sub_ShowBill puts the
        /// material number into Text.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Material_View mView = new DAL.ClsGy_Material_View();
            if (mView.RefreshView())
            {
                txtHMaterID.Text = mView.oModel.HItemID.ToString();
                txtHMaterID.Tag = mView.oModel.HItemID.ToString();
            }
            else
            {
                // Clearing the text here also fires txtHMaterID_TextChanged, which sets Tag to "0"
                // as well.
                txtHMaterID.Text = "";
                txtHMaterID.Tag = "0";
            }   
                    
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHMaterID.Text.Trim() == "") { txtHMaterID.Tag = "0"; }
        }

        /// <summary>
        /// A pick fills the inspector name and ID. A cancel clears both, so the saved
        /// HFirstCheckEmp becomes 0.
        /// </summary>
        private void cmdHFirstCheckEmp_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Employee_View mView = new DAL.ClsGy_Employee_View();
            if (mView.RefreshView())
            {
                txtHFirstCheckEmp.Text = mView.oModel.HName;
                txtHFirstCheckEmp.Tag = mView.oModel.HItemID.ToString();
            }
            else
            {
                txtHFirstCheckEmp.Text = "";
                txtHFirstCheckEmp.Tag = "0";
            }   
                    
        }

        /// <summary>
        /// Same reset rule as the resource and material boxes.
        /// </summary>
        private void txtHFirstCheckEmp_TextChanged(object sender, EventArgs e)
        {
            if (txtHFirstCheckEmp.Text.Trim() == "") { txtHFirstCheckEmp.Tag = "0"; }

        }

        /// <summary>
        /// Opens the hidden-column dialog for grdMain under this form's Name, then applies the
        /// stored hidden columns to the grid.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide frm = new BLL.Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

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

        /// <summary>
        /// Clicks on the grid pass the current row index to ShowStockQty. Nothing happens when no
        /// row is current.
        /// </summary>
        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (grdMain.CurrentRow == null) return;
            ShowStockQty(grdMain.CurrentRow.Index);
        }
        private void ShowStockQty (int sRow)
        { 

        }

        private void redblue_Click(object sender, EventArgs e)
        {
            Sub_ChangeSourceBill();
        }

        /// <summary>
        /// In Add or Edit, after the user confirms, the unsaved bill is discarded by starting a new
        /// one. In Browse this method does nothing.
        /// </summary>
        private void Sub_ChangeSourceBill()
        {
            if ((BillStatus == ClsPub.Enum_BillStatus.Add) || (BillStatus == ClsPub.Enum_BillStatus.Edit))
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示",MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                { return; }
                Sub_AddBill();
            }
        }

        /// <summary>
        /// Opens the work-order selection list. When Refresh returns true, the selected entries go
        /// to FillSelectData.
        /// </summary>
        private void cmdHICMOBillNo_Click(object sender, EventArgs e)
        {

            DAL.Cls_S_Sc_ICMOList dalOrder = new Cls_S_Sc_ICMOList();

            // The filter passed is three spaces.
            String mFilter = "   ";

            if (dalOrder.Refresh(mFilter))
            {
                FillSelectData(dalOrder.oBillSelectColl);
            }    
                    
        }

        /// <summary>
        /// Same flow for flow cards, with the selection handled by FillSelectData2.
        /// </summary>
        private void cmdHProcExchBillNo_Click(object sender, EventArgs e)
        {

            DAL.Cls_S_Sc_ProcessExchange dalOrder = new Cls_S_Sc_ProcessExchange();

            String mFilter = "   ";

            if (dalOrder.Refresh(mFilter))
            {
                FillSelectData2(dalOrder.oBillSelectColl);
            }

        }




        /// <summary>
        /// Rebuilds the grid, then for each selected entry of type "3710" queries
        /// h_v_Sc_ICMOBillList by main and sub ID and writes row 0 of the result into the
        /// work-order header boxes. When several entries match, the last one's values remain.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            System.Data.DataSet maDataSet;
            ClsCN mCN = new ClsCN();
            // Changelock is held for the whole fill and released before the final SetSumGrid, so
            // the totals are computed once the rows are in place.
            this.oSumGrid.Changelock = true;
            initGrid();

            int mSCount = -1;
            foreach (BillSelect aS in oList)
            {
                mSCount = mSCount + 1;
                if (aS.BillType == "3710")
                {
                    grdMain.Rows.Add();
                    // DoEvents lets the window repaint between the per-entry queries.
                    Application.DoEvents();

                    maDataSet = mCN.RunProcReturn("select * from h_v_Sc_ICMOBillList where hmainid=" + aS.BillMainID.ToString() + " and hsubid=" + aS.BillSubID.ToString(), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm(maDataSet.Tables[0], mSCount);
                    Application.DoEvents();
                }
            }
            this.oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Same as FillSelectData but for type "3772", querying h_v_Sc_ProcessExchangeList and
        /// filling the flow-card boxes through Sub_WriteInForm2.
        /// </summary>
        private void FillSelectData2(List<BillSelect> oList)
        {
            System.Data.DataSet maDataSet;
            ClsCN mCN = new ClsCN();
            this.oSumGrid.Changelock = true;
            initGrid();

            int mSCount = -1;
            foreach (BillSelect aS in oList)
            {
                mSCount = mSCount + 1;
                if (aS.BillType == "3772")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();

                    maDataSet = mCN.RunProcReturn("select * from h_v_Sc_ProcessExchangeList where hmainid=" + aS.BillMainID.ToString() + " and hsubid=" + aS.BillSubID.ToString(), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm2(maDataSet.Tables[0], mSCount);
                    Application.DoEvents();
                }
            }
            this.oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Picking an inspection plan stores its name and ID and reloads the grid with the plan's
        /// items. A cancel clears the box and sets Tag to "0" without touching the grid.
        /// </summary>
        private void cmdHQCCheckProjectID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_QCCheckProject_View mView = new DAL.ClsGy_QCCheckProject_View();
            if (mView.RefreshView())
            {
                txtHQCCheckProjectID.Text = mView.oModel.HName.ToString();
                txtHQCCheckProjectID.Tag = mView.oModel.HItemID.ToString();
                // The grid is rebuilt from the plan, so check items typed in before are replaced.
                set_GridDisplayCheckItem();
            }
            else
            {
                txtHQCCheckProjectID.Text = "";
                txtHQCCheckProjectID.Tag = "0";
            }          
        }

        /// <summary>
        /// Clears the grid and writes one row per plan entry, starting at row 0, filling tag, item
        /// ID, number, name, standard, max value and unit.
        /// </summary>
        private void set_GridDisplayCheckItem()
        {
            initGrid();
            DAL.ClsGy_QCCheckProjectMain mProject = new ClsGy_QCCheckProjectMain();
            // An unknown plan ID shows a message and leaves the freshly cleared grid empty.
            if (!mProject.ShowBill(ClsPub.isLong(txtHQCCheckProjectID.Tag), out ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("错误的检验方案","提示");
                return;
            }
            DAL.ClsGy_QCCheckItem_View dalView = new ClsGy_QCCheckItem_View();
            int i = 0;
            foreach (Model.ClsGy_QCCheckProjectSub aModel in mProject.DetailColl)
            {
                // A row is added when i reaches the last row. Two entries starting from one row
                // give three rows, for example, so an empty row always stays at the end.
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HQCCheckItemIDCol].Value = aModel.HQCCheckItemID.ToString();
                // If a check item is not found, its number and name are set to empty strings
                // rather than left unset.
                if(dalView.GetInfoByID(aModel.HQCCheckItemID))
                {
                    grdMain.Rows[i].Cells[HQCCheckItemNumberCol].Value = dalView.omodel.HNumber ;
                    grdMain.Rows[i].Cells[HQCCheckItemNameCol].Value = dalView.omodel.HName;
                }
                else                
                {
                    grdMain.Rows[i].Cells[HQCCheckItemNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HQCCheckItemNameCol].Value = "";
                }                
                // The plan's HQCStdMax goes into the max column and HQCUnit into the unit column.
                // The min, average and result columns stay empty for the inspector to fill.
                grdMain.Rows[i].Cells[HQCStdCol].Value = aModel.HQCStd;
                grdMain.Rows[i].Cells[HMaxCol].Value = aModel.HQCStdMax;
                grdMain.Rows[i].Cells[HUnitCol].Value = aModel.HQCUnit; 
                i++;
      
            }
               
        }

    }

}
