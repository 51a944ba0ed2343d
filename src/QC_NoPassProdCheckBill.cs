/*
 * Edits one defective-product review bill at a time: header fields sit in the gbUp group, detail
 * lines in grdMain, and a summary grid grdSum is tied to grdMain through oSumGrid. BillOld holds
 * the bill as stored, and its omodel.HInterID picks the record that show, edit, delete and the
 * check/close/void actions work on. BillNew is rebuilt from the controls on every save. BillStatus
 * (Browse, Add, Edit) is the shared state: Sub_OperStatus reads it, together with the audit
 * labels, to enable buttons and lock or unlock the header, and the first timer1 tick uses it to
 * choose between showing a bill and starting a new one. Header data can come from a chosen
 * flow-card row (cmdSourceBillNo_Click, FillSelectData, Sub_WriteInForm), and grid cells get their
 * values through F7 pickers in Sub_GridKey. Printing loads a chosen template and feeds it the
 * header controls and the grid rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using gregn6Lib;
using DBUtility;
using DAL;
using SQLHelper;
using Model;
using BLL;

namespace WorkM
{
    public partial class QC_NoPassProdCheckBill : Form
    {
        /// <summary>
        /// Flow-card header and entry IDs, set from the chosen source row in Sub_WriteInForm or
        /// from the stored bill in Sub_ShowBill. Sub_SaveBill writes these fields into the model,
        /// not any text box, so they must be set before saving.
        /// </summary>
        public long HProcExchInterID;
        public long HProcExchEntryID;
        /// <summary>
        /// Within this form only Sub_ShowBill assigns this value, and Sub_SaveBill writes it back.
        /// A new bill started with Sub_AddBill does not reset it.
        /// </summary>
        public long HMainSourceInterID;

        /// <summary>
        /// Column indexes of grdMain, from 0 to 40. initGrid sets ColumnCount to 41, so every
        /// constant names an existing column. Grid data is read and written only through these
        /// constants, so renumbering one changes the headers, the hidden set and the index lists
        /// that initGrid passes to initGridLast.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HMaterIDCol = 2;
        public const short HMaterNameCol = 3;
        public const short HMaterNumberCol = 4;
        public const short HMaterModelCol = 5;
        public const short HUnitIDCol = 6;
        public const short HUnitNameCol = 7;
        public const short HUnitNumberCol = 8;
        public const short HMustQtyCol = 9;
        public const short HBadReasonIDCol = 10;
        public const short HBadReasonNameCol = 11;
        public const short HBadReasonNumberCol = 12;
        public const short HEmpIDCol = 13;
        public const short HEmpNumberCol = 14;
        public const short HEmpNameCol = 15;
        public const short HSQProcNameCol = 16;
        public const short HZRProcNameCol = 17;
        public const short HPSProcNameCol = 18;
        public const short HProcIDCol = 19;
        public const short HProcNumberCol = 20;
        public const short HProcNameCol = 21;
        public const short HBadQtyCol = 22;
        public const short HBadPCSQtyCol = 23;
        public const short HWasterReasonNameCol = 24;
        public const short HDisposeNoteCol = 25;
        public const short HRemarkCol = 26;
        public const short HMRBCheckerCol = 27;
        public const short HSourceInterIDCol = 28;
        public const short HSourceEntryIDCol = 29;
        public const short HSourceBillNoCol = 30;
        public const short HSourceBillTypeCol = 31;
        public const short HRelationQtyCol = 32;
        public const short HRelationMoneyCol = 33;
        public const short HCloseManCol = 34;
        public const short HEntryCloseDateCol = 35;
        public const short HCloseTypeCol = 36;
        /// <summary>
        /// Sub_ShowBill fills this cell with the line's HEntryID. Sub_SaveBill does not read it and
        /// numbers lines by row position instead.
        /// </summary>
        public const short HEntryIDCol = 37;
        public const short HPunishmentBillNoCol = 38;
        public const short HQCResultIDCol = 39;
        public const short HQCResultNameCol = 40;

        /// <summary>
        /// Passed as sBillName to the template picker in yl_Click, dy_Click and set_Click.
        /// </summary>
        public const string ModName = "7509";
        public const string ModRightName = "QC_NoPassProdCheckBill";
        /// <summary>
        /// Right keys checked through ClsPub.Security_Log: _Edit before saving, _Drop before
        /// deleting, _Check for both checking and reversing a check, _Close for closing and
        /// reopening, and _Delete for voiding and undoing a void.
        /// </summary>
        public const string ModRightNameEdit = "QC_NoPassProdCheckBill_Edit";
        public const string ModRightNameDrop = "QC_NoPassProdCheckBill_Drop";
        public const string ModRightNameCheck = "QC_NoPassProdCheckBill_Check";
        public const string ModRightNameClose = "QC_NoPassProdCheckBill_Close";
        public const string ModRightNameDelete = "QC_NoPassProdCheckBill_Delete";
        public const string ModRightNameMoney = "QC_NoPassProdCheckBill_Money";
        public const string ModRightNameQty = "QC_NoPassProdCheckBill_Qty";

        /// <summary>
        /// Load copies this into the window title and lblCaption. It is also passed as sBillModel
        /// to the template picker.
        /// </summary>
        public string ModCaption = "不良评审单";
        /// <summary>
        /// Set to true after each successful save, delete, check, close or void and after each of
        /// their reversals, and also after a failed delete. This form never sets it back to false.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Besides Browse, Add and Edit, Sub_SaveBill also checks Redwordsed. Only Add inserts a
        /// new record; every other status updates the record by HInterID.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// True only while Sub_OperStatus has put the form in Add or Edit. Sub_GridKey and
        /// grdMain_CellLeave do nothing while it is false, and it is passed to
        /// Xt_BaseBillFun.AllowEdit.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// BillOld's omodel.HInterID identifies the current record for Sub_ShowBill, Sub_EditBill,
        /// Sub_DeleteBill and the check, close and void routines. Sub_SaveBill replaces BillNew
        /// with a fresh instance and fills it from the controls, so nothing from an earlier save
        /// carries over.
        /// </summary>
        public DAL.ClsQC_NoPassProdCheckBill BillNew = new DAL.ClsQC_NoPassProdCheckBill();
        public DAL.ClsQC_NoPassProdCheckBill BillOld = new DAL.ClsQC_NoPassProdCheckBill();
        /// <summary>
        /// Links grdMain to grdSum. Load sets its NoCol and the two grids, and
        /// Xt_BaseBillFun.SetSumGrid is called after each change to grdMain to bring grdSum up to
        /// date.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// A new report is created in Sub_SetReport for each print or preview. Its callbacks read
        /// the form's controls at the moment the report runs.
        /// </summary>
        private GridppReport Report;
        /// <summary>
        /// ProcessCmdKey sets this to false on every key and to true while it handles Enter in a
        /// cell that is being edited.
        /// </summary>
        private bool enterkey;

        /// <summary>
        /// The two TextChanged handlers are attached here, after InitializeComponent. Clearing the
        /// source or employee text resets its Tag to "0", and Sub_SaveBill reads the Tag as the ID.
        /// </summary>
        public QC_NoPassProdCheckBill()
        {
            InitializeComponent();
            this.txtHSourceID.TextChanged += new System.EventHandler(this.txtHSourceID_TextChanged);
            this.txtHFirstCheckEmp.TextChanged += new System.EventHandler(this.txtHFirstCheckEmp_TextChanged);
        }

        #region 事件区

        /// <summary>
        /// Draws a one-pixel gray line under each audit label in panel2, from its left edge to its
        /// right edge at its bottom.
        /// </summary>
        private void QC_NoPassProdCheckBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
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
        /// oSumGrid must be wired before any grid setup, because initGrid hands oSumGrid to
        /// initGridLast. timer1 is enabled in InitializeComponent, and its first tick is what shows
        /// a bill or starts a new one. Selecting index 0 picks the first shift entry of the combo
        /// box.
        /// </summary>
        private void QC_NoPassProdCheckBill_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
            cmbHGroupName.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the first bill into a fresh BillOld. If there is none, it starts a new blank bill
        /// instead of leaving an empty Browse view. Sub_AbandonBill also calls this to drop unsaved
        /// input.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsQC_NoPassProdCheckBill();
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
        /// Unlike Sub_First and Sub_Last, this reuses the current BillOld rather than a new
        /// instance. When nothing precedes the shown bill, BillOld keeps whatever it held.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // The shown bill number is the anchor. At the first bill nothing is reloaded, but
            // BillStatus is still set to Browse.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }

        }

        /// <summary>
        /// Anchors on the bill number shown in txtHBillNo, like Sub_Prev. Sub_DeleteBill calls this
        /// with a fresh BillOld and then reads BillOld.omodel.HInterID to tell whether a following
        /// bill was found.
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
        /// Mirrors Sub_First, except that when no bill exists it shows nothing and does not start a
        /// new bill. BillStatus is still set to Browse.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsQC_NoPassProdCheckBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Reloads the bill by HInterID first, so the edit permission check sees the stored state
        /// rather than the controls. Only after both checks pass does the form switch to Edit.
        /// </summary>
        private void Sub_EditBill()
        {
            string sReason = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sReason))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sReason))
            {
                MessageBox.Show(sReason + "，不允许修改", "提示");
                return;
            }
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // Display only: Sub_SaveBill does not read txtHUpDater.
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
            // Sub_OperStatus has just unlocked gbUp for Edit, so this must come after it. A bill
            // with a checker keeps its header locked and shows Checked.jpg, which leaves only the
            // grid editable.
            if (BillOld.omodel.HChecker != "")
            {
                gbUp.Enabled = false;
                pic1.Visible = true;
                pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
            }
        }

        /// <summary>
        /// Steps in order: right check, reload by HInterID, refusal if the bill has a checker or
        /// HBillStatus is above 1, the shared delete permission check, confirmation, then the
        /// delete itself. After a successful delete, the form moves to a neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (!ClsPub.Security_Log(ModRightNameDrop, 1, true, ClsPub.CurUserName))
            {
                return;
            }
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
            // Only HBillStatus values of 0 or 1 get past this test.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sReason))
            {
                MessageBox.Show(sReason + "，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // A fresh BillOld has HInterID 0, and Sub_Next and Sub_Prev leave it that way when
                // they find nothing. The deleted bill's number is still in txtHBillNo, so it
                // serves as the anchor. Example: with bills A, B, C and C deleted, Sub_Next finds
                // nothing and Sub_Prev loads B. With only C present, both fail and the form is
                // cleared.
                BillOld = new ClsQC_NoPassProdCheckBill();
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
            else
            {
                BillChange = true;
                MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Passes grdMain and the form's Name to SaveGrid. mrlk_Click, initGridFst and HideGridView
        /// receive the same Name, so all of them share one key for this form's grid.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// AddRow and DelRow work on grdMain through oSumGrid. Sub_OperStatus enables them only in
        /// Add and Edit.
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
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// Acts only in Add or Edit. On OK it loads the first bill rather than the one being
        /// edited, which also resets the status to Browse, or starts a new bill when none exist.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// The check, reverse-check, close, reopen, void and unvoid routines share one pattern: a
        /// right check, an Xt_BaseBillFun permission test that returns its refusal reason in the
        /// string called BillNo, a DAL call by HInterID, and then Sub_ShowBill, which reloads the
        /// bill and resets the buttons.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string BillNo = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref BillNo))
            {
                // The refusal reason from Fun_AllowCheckBill comes back in BillNo and starts the
                // message.
                MessageBox.Show(BillNo + "，不允许审核", "提示");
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

        /// <summary>
        /// Reversing a check is guarded by the same ModRightNameCheck right as checking.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string BillNo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref BillNo))
            {
                MessageBox.Show(BillNo + "，不允许反审核", "提示");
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
        /// Guarded by ModRightNameClose. After a successful close, the reloaded close labels lead
        /// Sub_OperStatus to show Closed.jpg once the bill also has a checker.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string BillNo = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref BillNo))
            {
                MessageBox.Show(BillNo + "，不允许关闭", "提示");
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
        /// Reopens a closed bill through CancelClose. It is guarded by the same close right and
        /// tested by Fun_AllowCancelBill.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string BillNo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref BillNo))
            {
                MessageBox.Show(BillNo + "，不允许恢复", "提示");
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
        /// Voiding is guarded by ModRightNameDelete, a separate key from the ModRightNameDrop right
        /// that Sub_DeleteBill uses. If the reloaded bill has a HDeleteMan, Sub_OperStatus locks it
        /// and shows Deleted.jpg.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string BillNo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref BillNo))
            {
                MessageBox.Show(BillNo + "，不允许作废", "提示");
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
        /// Undoes a void under the same ModRightNameDelete right, tested by
        /// Fun_AllowAbandonCancelltionBill.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string BillNo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref BillNo))
            {
                MessageBox.Show(BillNo + "，不允许恢复正常", "提示");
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
        /// The toolbar handlers from here on only forward to the Sub_ routines. Sub_OperStatus
        /// decides which of them is enabled at any time.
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

        #region 放弃
        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }
        #endregion

        #region 审核

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        #endregion

        #region 反审核
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        #endregion

        #region 关闭
        /// <summary>
        /// Calls the same routine as the 关闭 menu item.
        /// </summary>
        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }
        #endregion

        #region 恢复
        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }
        #endregion

        #region 作废
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }
        #endregion

        #region 撤销作废
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
        #endregion

        #region 首张
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }
        #endregion

        #region 上张
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }
        #endregion

        #region 下张
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }
        #endregion

        #region 末张
        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }
        #endregion

        #region 退出
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 文本框可用状态控制

        /// <summary>
        /// Locks or unlocks the whole header group and switches the grid background between
        /// ClsPub.EditColor and ClsPub.ViewColor. Whether grid cells may be edited is governed by
        /// grdStatus, not by this routine.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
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

        #endregion

        #region "复制整单"
        private void Sub_CopyBill()
        {
            // Unlike Sub_AddBill, this neither replaces BillNew and BillOld nor clears the grid or
            // header. It passes false as the last CreateBillCode argument where Sub_AddBill passes
            // true.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // A copy keeps the header and grid but takes a new bill number and status Add, so
            // saving inserts a new record. The audit, close, void and update fields are cleared
            // below.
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
        #endregion

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Switching the timer off first makes this run only once. Because the choice is made
            // here rather than in Load, fields a caller sets after construction, such as
            // BillStatus or BillOld's HInterID, are already in effect.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // A caller that sets BillStatus to Browse before showing the form gets the current
            // bill displayed. Any other status opens a new blank bill.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill_XT();
            }
        }

        private void QC_NoPassProdCheckBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the grid layout under the form's Name, as bclk_Click does.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        #endregion

        #region 子程序区
        #region 清除所有文本框的内容
        /// <summary>
        /// Clears the header group through the shared helper, resets the audit labels with the
        /// current user as maker, and rebuilds the grid through initGrid. Sub_ShowBill calls this
        /// first, so a lookup that fails there leaves its field blank rather than stale.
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
            initGrid();
        }

        #endregion
        #region 新增空白单据
        /// <summary>
        /// Fresh BillNew and BillOld instances leave HInterID at 0, so a save in Add status inserts
        /// a new record. A new bill number is generated with true as the last CreateBillCode
        /// argument.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsQC_NoPassProdCheckBill();
            BillOld = new ClsQC_NoPassProdCheckBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        /// <summary>
        /// Differs from Sub_AddBill only in calling initGrid instead of Sub_ClearBill. Header
        /// controls, several of which are public, keep whatever a caller put in them before the
        /// first timer tick.
        /// </summary>
        private void Sub_AddBill_XT()
        {
            BillNew = new ClsQC_NoPassProdCheckBill();
            BillOld = new ClsQC_NoPassProdCheckBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            initGrid();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        #endregion

        #region 操作状态
        /// <summary>
        /// Browse turns on navigation, add, edit and delete and turns off save, abandon and the row
        /// buttons. The checker, close and void labels then refine that. Add and Edit get identical
        /// settings: editing on, navigation and state actions off, picture hidden. The labels must
        /// already be filled, which is why Sub_ShowBill calls this last.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:
                    {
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
                        //修改单据状态---------begin
                        if (txtHChecker.Text.Trim() == "")
                        {
                            sh.Enabled = true;
                            qsh.Enabled = false;
                            xg.Enabled = true;
                            sc.Enabled = true;
                            pic1.Visible = false;
                            pic1.Image = null;
                        }
                        else
                        {
                            // The checker text is known to be non-empty here, so this branch tests
                            // the close label. Example: checker set and close empty gives reverse
                            // check and edit with Checked.jpg; checker and close both set gives
                            // everything off with Closed.jpg; close set but checker empty takes
                            // the first branch as unchecked.
                            if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                            {
                                sh.Enabled = false;
                                qsh.Enabled = true;
                                xg.Enabled = true;
                                sc.Enabled = false;
                                pic1.Visible = true;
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
                        }
                        // Runs after the checker and close branches, so a voided bill overrides
                        // their buttons and picture whatever its check or close state.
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
                        //修改单据状态---------end
                        //单据不可编辑
                        Sub_LrtextStatus(false);
                        // Sub_GridKey and grdMain_CellLeave do nothing while this is false.
                        grdStatus = false;
                        break;
                    }
                case ClsPub.Enum_BillStatus.Add:
                    {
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
                        //可编辑
                        Sub_LrtextStatus(true);
                        grdStatus = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                        break;
                    }
                case ClsPub.Enum_BillStatus.Edit:
                    {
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
                        //可编辑
                        Sub_LrtextStatus(true);
                        grdStatus = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                        break;
                    }
            }

        }
        #endregion

        #region 显示单据
        /// <summary>
        /// Shows the stored bill that BillOld's HInterID names, the inverse of Sub_SaveBill. Each
        /// line goes back to the grid row its HEntryID came from (row HEntryID - 1), so saving the
        /// bill again gives the same entry IDs. The flow-card and main-source IDs, kept in fields,
        /// are set back too.
        /// </summary>
        public void Sub_ShowBill()
        {
            DAL.ClsGy_Source_View cSourceView = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Material_View cMaterView = new DAL.ClsGy_Material_View();
            DAL.ClsGy_WorkCenter_View cWorkCenterView = new DAL.ClsGy_WorkCenter_View();
            DAL.ClsIF_Material_View cMaterialView = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View cUnitView = new DAL.ClsIF_Unit_View();
            ClsGy_BadReason_View cBadReasonView = new ClsGy_BadReason_View();
            ClsGy_Employee_View cEmployeeView = new ClsGy_Employee_View();
            ClsGy_Process_View cProcessView = new ClsGy_Process_View();
            ClsGy_QCResult_View cQCResultView = new ClsGy_QCResult_View();
            // Reloads by HInterID. On failure it shows the reason and returns before
            // Sub_ClearBill, so the controls keep their previous content.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            // Each header lookup puts the name in Text and the ID string in Tag. Sub_SaveBill
            // reads the Tag back through isLong, so a failed lookup leaves Tag as Sub_ClearBill
            // set it.
            if (cSourceView.GetInfoByID(BillOld.omodel.HSourceID))
            {
                txtHSourceID.Text = cSourceView.oModel.HName;
                txtHSourceID.Tag = cSourceView.oModel.HItemID.ToString();
            }
            if (cMaterView.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = cMaterView.oModel.HName;
                txtHMaterID.Tag = cMaterView.oModel.HItemID.ToString();
                txtHMaterNumber.Text = cMaterView.oModel.HNumber;
                txtHModel.Text = cMaterView.oModel.HModel;
            }
            if (cProcessView.GetInfoByID(BillOld.omodel.HProcID))
            {
                txtHProcID.Text = cProcessView.oModel.HName;
                txtHProcID.Tag = cProcessView.oModel.HItemID.ToString();
            }
            if (cWorkCenterView.GetInfoByID(BillOld.omodel.HWorkCenterID))
            {
                txtHWorkCenterID.Text = cWorkCenterView.oModel.HName;
                txtHWorkCenterID.Tag = cWorkCenterView.oModel.HItemID.ToString();
            }
            if (cEmployeeView.GetInfoByID(BillOld.omodel.HFirstCheckEmp))
            {
                txtHFirstCheckEmp.Text = cEmployeeView.oModel.HName;
                txtHFirstCheckEmp.Tag = cEmployeeView.oModel.HItemID.ToString();
            }
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHICMOInterID.Text = BillOld.omodel.HICMOInterID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            txtHInStockQty.Text = BillOld.omodel.HInStockQty.ToString();
            txtHCheckQty.Text = BillOld.omodel.HCheckQty.ToString();
            txtHRightQty.Text = BillOld.omodel.HRightQty.ToString();
            txtHBadQty.Text = BillOld.omodel.HBadQty.ToString();
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            txtHBadPNL.Text = BillOld.omodel.HBadPNL.ToString();
            txtHPlanPNL.Text = BillOld.omodel.HPlanPNL.ToString();
            txtHCheckerResult.Text = BillOld.omodel.HCheckerResult;
            txtHNote.Text = BillOld.omodel.HNote;
            // The stored flow-card bill number goes into txtHLotNo, which Sub_SaveBill writes back
            // as HProcExchBillNo.
            txtHLotNo.Text = BillOld.omodel.HProcExchBillNo;
            cmbHGroupName.Text = BillOld.omodel.HGroupName;
            txtHOrderProcNo.Text = BillOld.omodel.HOrderProcNo;
            txtHProcExchQty.Text = BillOld.omodel.HProcExchQty.ToString();
            HProcExchInterID = BillOld.omodel.HProcExchInterID;
            HProcExchEntryID = BillOld.omodel.HProcExchEntryID;
            HMainSourceInterID = BillOld.omodel.HMainSourceInterID;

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

            foreach (ClsQC_NoPassProdCheckBillSub Bill_SubForeach_Temp in BillOld.DetailColl)
            {
                // Example: with one empty row and HEntryID 3, iRow is 2. The loop adds rows until
                // there are four, row 2 is filled and row 3 stays blank. Gaps in the entry IDs
                // leave blank rows, which Sub_SaveBill skips because their bad reason name is
                // empty.
                int iRow = (int)Bill_SubForeach_Temp.HEntryID - 1;
                // One empty row always stays at the bottom of the grid.
                while (iRow >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                // Marks the hidden tag column with "*", as FillSelectData does for the rows it
                // adds.
                grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
                // ID columns hold strings. The number and name cells beside them are filled only
                // when the lookup succeeds.
                grdMain.Rows[iRow].Cells[HMaterIDCol].Value = Bill_SubForeach_Temp.HMaterID.ToString();
                if (cMaterialView.GetInfoByID(Bill_SubForeach_Temp.HMaterID))
                {
                    grdMain.Rows[iRow].Cells[HMaterNumberCol].Value = cMaterialView.oModel.HNumber;
                    grdMain.Rows[iRow].Cells[HMaterNameCol].Value = cMaterialView.oModel.HName;
                    grdMain.Rows[iRow].Cells[HMaterModelCol].Value = cMaterialView.oModel.HModel;
                }
                grdMain.Rows[iRow].Cells[HUnitIDCol].Value = Bill_SubForeach_Temp.HUnitID.ToString();
                if (cUnitView.GetInfoByID(Bill_SubForeach_Temp.HUnitID))
                {
                    grdMain.Rows[iRow].Cells[HUnitNumberCol].Value = cUnitView.oModel.HNumber;
                    grdMain.Rows[iRow].Cells[HUnitNameCol].Value = cUnitView.oModel.HName;
                }
                grdMain.Rows[iRow].Cells[HBadReasonIDCol].Value = Bill_SubForeach_Temp.HBadReasonID.ToString();
                if (cBadReasonView.GetInfoByID(Bill_SubForeach_Temp.HBadReasonID))
                {
                    grdMain.Rows[iRow].Cells[HBadReasonNumberCol].Value = cBadReasonView.oModel.HNumber;
                    grdMain.Rows[iRow].Cells[HBadReasonNameCol].Value = cBadReasonView.oModel.HName;
                }
                grdMain.Rows[iRow].Cells[HProcIDCol].Value = Bill_SubForeach_Temp.HProcID.ToString();
                if (cProcessView.GetInfoByID(Bill_SubForeach_Temp.HProcID))
                {
                    grdMain.Rows[iRow].Cells[HProcNumberCol].Value = cProcessView.oModel.HNumber;
                    grdMain.Rows[iRow].Cells[HProcNameCol].Value = cProcessView.oModel.HName;
                }
                grdMain.Rows[iRow].Cells[HQCResultIDCol].Value = Bill_SubForeach_Temp.HQCResultID.ToString();
                if (cQCResultView.GetInfoByID(Bill_SubForeach_Temp.HQCResultID))
                {
                    grdMain.Rows[iRow].Cells[HQCResultNameCol].Value = cQCResultView.oModel.HName;
                }
                // The quantities were stored through isLong, so they are shown as whole numbers.
                grdMain.Rows[iRow].Cells[HMustQtyCol].Value = ((long)Bill_SubForeach_Temp.HMustQty).ToString();
                grdMain.Rows[iRow].Cells[HBadQtyCol].Value = ((long)Bill_SubForeach_Temp.HBadQty).ToString();
                grdMain.Rows[iRow].Cells[HBadPCSQtyCol].Value = ((long)Bill_SubForeach_Temp.HBadPCSQty).ToString();
                grdMain.Rows[iRow].Cells[HEmpNameCol].Value = Bill_SubForeach_Temp.HEmpName;
                grdMain.Rows[iRow].Cells[HSQProcNameCol].Value = Bill_SubForeach_Temp.HSQProcName;
                grdMain.Rows[iRow].Cells[HZRProcNameCol].Value = Bill_SubForeach_Temp.HZRProcName;
                grdMain.Rows[iRow].Cells[HPSProcNameCol].Value = Bill_SubForeach_Temp.HPSProcName;
                grdMain.Rows[iRow].Cells[HWasterReasonNameCol].Value = Bill_SubForeach_Temp.HWasterReasonName;
                grdMain.Rows[iRow].Cells[HDisposeNoteCol].Value = Bill_SubForeach_Temp.HDisposeNote;
                grdMain.Rows[iRow].Cells[HPunishmentBillNoCol].Value = Bill_SubForeach_Temp.HPunishmentBillNo;
                grdMain.Rows[iRow].Cells[HMRBCheckerCol].Value = Bill_SubForeach_Temp.HMRBChecker;
                grdMain.Rows[iRow].Cells[HRemarkCol].Value = Bill_SubForeach_Temp.HRemark;
                grdMain.Rows[iRow].Cells[HSourceInterIDCol].Value = Bill_SubForeach_Temp.HSourceInterID.ToString();
                grdMain.Rows[iRow].Cells[HSourceEntryIDCol].Value = Bill_SubForeach_Temp.HSourceEntryID.ToString();
                grdMain.Rows[iRow].Cells[HSourceBillNoCol].Value = Bill_SubForeach_Temp.HSourceBillNo;
                grdMain.Rows[iRow].Cells[HSourceBillTypeCol].Value = Bill_SubForeach_Temp.HSourceBillType;
                grdMain.Rows[iRow].Cells[HRelationQtyCol].Value = Bill_SubForeach_Temp.HRelationQty.ToString();
                grdMain.Rows[iRow].Cells[HRelationMoneyCol].Value = Bill_SubForeach_Temp.HRelationMoney.ToString();
                grdMain.Rows[iRow].Cells[HCloseManCol].Value = Bill_SubForeach_Temp.HCloseMan;
                // The close date is shown only when the line has a closer name; otherwise the cell
                // stays an empty string.
                grdMain.Rows[iRow].Cells[HEntryCloseDateCol].Value = Bill_SubForeach_Temp.HCloseMan == "" ? "" : Bill_SubForeach_Temp.HEntryCloseDate.ToString();
                grdMain.Rows[iRow].Cells[HCloseTypeCol].Value = Bill_SubForeach_Temp.HCloseType.ToString();
                grdMain.Rows[iRow].Cells[HEntryIDCol].Value = Bill_SubForeach_Temp.HEntryID.ToString();
            }
            // Brings grdSum up to date once all rows are written.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Last, because the button states are read from the audit labels set above.
            Sub_OperStatus();
        }
        #endregion

        #region 保存时判断是否允许保存

        /// <summary>
        /// Checks, in order: a bill number, a header bad quantity above 0, a bill number not
        /// already in use, at least one row with a bad reason name, a whole-number bad quantity on
        /// each row with a reason ID, and row quantities adding up to the header quantity. The
        /// duplicate test receives BillStatus and BillOld's HInterID along with the number.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (ClsPub.isStrNull(txtHBillNo.Text) == "")
            {
                MessageBox.Show("单据号不能为空！", "提示");
                txtHBillNo.Focus();
                return false;
            }
            // isDoule reads the header text. VailInt limits typing in this box to digits and
            // control keys.
            if (ClsPub.isDoule(txtHBadQty.Text) <= 0)
            {
                MessageBox.Show("不良数量必须大于0！", "提示");
                txtHBadQty.Focus();
                return false;
            }
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

            bool bFlag = false;
            // A row counts as a detail line when its bad reason name is non-empty, the same test
            // Sub_SaveBill uses to pick the lines it stores.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (ClsPub.isStrNull(grdMain.Rows[i].Cells[HBadReasonNameCol].Value) != "")
                {
                    bFlag = true;
                    break;
                }
            }
            if (bFlag == true)//单表体都必须录入
            {
                double HTotalQty = 0;
                // The total uses rows with a bad reason ID rather than a name, and F7 fills both
                // together. Example: header 10 with rows 4 and 6 passes; rows 4 and 5 total 9 and
                // are refused; a row with "5.5" fails int.TryParse and reports its 1-based row
                // number.
                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    if (ClsPub.isStrNull(grdMain.Rows[i].Cells[HBadReasonIDCol].Value) != "")
                    {
                        int iBadQty = 0;
                        if (!int.TryParse(ClsPub.isStrNull(grdMain.Rows[i].Cells[HBadQtyCol].Value), out iBadQty))
                        {
                            MessageBox.Show("第" + (i + 1).ToString() + "行，不良数量必须填写正整数！");
                            return false;
                        }
                        if (ClsPub.isDoule(grdMain.Rows[i].Cells[HBadQtyCol].Value) != 0)
                        {
                            HTotalQty += (ClsPub.isDoule(grdMain.Rows[i].Cells[HBadQtyCol].Value));
                        }
                    }
                }
                if (!(ClsPub.isDoule(txtHBadQty.Text) == HTotalQty))
                {
                    MessageBox.Show("明细报废PCS数不等于总报废PCS，不允许保存！");
                    return false;
                }
            }

            // With no named row the first loop leaves bFlag false, so the bill is refused for
            // having no lines.
            if (bFlag == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;

        }
        #endregion

        #region 保存单据
        //当在新增或修改状态点“保存”按钮时执行该过程
        private bool Sub_SaveBill()
        {
            // A missing edit right stops the save before anything is read from the form.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return false; ;
            }
            BillNew = new ClsQC_NoPassProdCheckBill();
            lblCaption.Focus();
            if (!Sub_AllowSave()) return false;
            // Edit and Redwordsed carry over BillOld's HInterID so ModifyBill updates that record.
            // In Add, the fresh BillNew keeps HInterID 0.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (BillStatus == ClsPub.Enum_BillStatus.Redwordsed)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            string sRes = "";
            int iHYear = 0, iHPeriod = 0;
            // Turns the bill date into a year and period before any model field is set. A refusal
            // message comes back in sRes.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iHYear, ref iHPeriod, ref sRes))
            {
                MessageBox.Show(sRes, "提示");
                return false;
            }
            BillNew.omodel.HYear = iHYear;
            BillNew.omodel.HPeriod = iHPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // IDs come from the Tags, which lookups set and the TextChanged handlers reset to "0".
            // txtHICMOInterID is read from Text, because Sub_WriteInForm and Sub_ShowBill put that
            // ID in its Text.
            BillNew.omodel.HSourceID = ClsPub.isLong(txtHSourceID.Tag);
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HProcID = ClsPub.isLong(txtHProcID.Tag);
            BillNew.omodel.HWorkCenterID = ClsPub.isLong(txtHWorkCenterID.Tag);
            BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOInterID.Text);
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);
            // The header quantities go through isLong, while HProcExchQty below goes through
            // isDoule.
            BillNew.omodel.HInStockQty = ClsPub.isLong(txtHInStockQty.Text);
            BillNew.omodel.HCheckQty = ClsPub.isLong(txtHCheckQty.Text);
            BillNew.omodel.HRightQty = ClsPub.isLong(txtHRightQty.Text);
            BillNew.omodel.HBadQty = ClsPub.isLong(txtHBadQty.Text);
            BillNew.omodel.HPlanQty = ClsPub.isLong(txtHPlanQty.Text);
            BillNew.omodel.HBadPNL = ClsPub.isLong(txtHBadPNL.Text);
            BillNew.omodel.HPlanPNL = ClsPub.isLong(txtHPlanPNL.Text);
            BillNew.omodel.HFirstCheckEmp = ClsPub.isLong(txtHFirstCheckEmp.Tag);
            BillNew.omodel.HCheckerResult = ClsPub.isStrNull(txtHCheckerResult.Text);
            BillNew.omodel.HNote = ClsPub.isStrNull(txtHNote.Text);
            BillNew.omodel.HProcExchInterID = HProcExchInterID;
            BillNew.omodel.HProcExchEntryID = HProcExchEntryID;
            BillNew.omodel.HProcExchBillNo = ClsPub.isStrNull(txtHLotNo.Text);
            BillNew.omodel.HMainSourceInterID = HMainSourceInterID;
            BillNew.omodel.HGroupName = ClsPub.isStrNull(cmbHGroupName.Text);
            BillNew.omodel.HOrderProcNo = ClsPub.isStrNull(txtHOrderProcNo.Text);
            BillNew.omodel.HProcExchQty = ClsPub.isDoule(txtHProcExchQty.Text);
            BillNew.DetailColl = new List<ClsQC_NoPassProdCheckBillSub>();
            // Each row with a bad reason name becomes a line, and its HEntryID is the row index
            // plus 1. Example: rows 0 and 2 filled with row 1 blank gives entries 1 and 3, which
            // Sub_ShowBill later puts back at rows 0 and 2.
            for (int iRow = 0; iRow <= grdMain.RowCount - 1; iRow++)
            {
                if (ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HBadReasonNameCol].Value) != "")
                {
                    ClsQC_NoPassProdCheckBillSub Bill_SubForeach_Temp = new ClsQC_NoPassProdCheckBillSub();
                    Bill_SubForeach_Temp.HEntryID = iRow + 1;
                    Bill_SubForeach_Temp.HRemark = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HRemarkCol].Value);
                    Bill_SubForeach_Temp.HSourceInterID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceInterIDCol].Value);
                    Bill_SubForeach_Temp.HSourceEntryID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceEntryIDCol].Value);
                    Bill_SubForeach_Temp.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HSourceBillTypeCol].Value);
                    Bill_SubForeach_Temp.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HSourceBillNoCol].Value);
                    Bill_SubForeach_Temp.HRelationQty = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HRelationQtyCol].Value);
                    Bill_SubForeach_Temp.HRelationMoney = ClsPub.isDoule(grdMain.Rows[iRow].Cells[HRelationMoneyCol].Value);
                    Bill_SubForeach_Temp.HCloseMan = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HCloseManCol].Value);
                    Bill_SubForeach_Temp.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[iRow].Cells[HEntryCloseDateCol].Value);
                    Bill_SubForeach_Temp.HCloseType = ClsPub.isBool(grdMain.Rows[iRow].Cells[HCloseTypeCol].Value);
                    Bill_SubForeach_Temp.HMaterID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value);
                    Bill_SubForeach_Temp.HUnitID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HUnitIDCol].Value);
                    // The grid quantities pass through isLong before the cast to decimal, which
                    // matches the whole numbers Sub_ShowBill displays.
                    Bill_SubForeach_Temp.HMustQty = (decimal)ClsPub.isLong(grdMain.Rows[iRow].Cells[HMustQtyCol].Value);
                    Bill_SubForeach_Temp.HBadQty = (decimal)ClsPub.isLong(grdMain.Rows[iRow].Cells[HBadQtyCol].Value);
                    Bill_SubForeach_Temp.HBadPCSQty = (decimal)ClsPub.isLong(grdMain.Rows[iRow].Cells[HBadPCSQtyCol].Value);
                    Bill_SubForeach_Temp.HBadReasonID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HBadReasonIDCol].Value);
                    Bill_SubForeach_Temp.HDisposeNote = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HDisposeNoteCol].Value);
                    Bill_SubForeach_Temp.HWasterReasonName = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HWasterReasonNameCol].Value);
                    Bill_SubForeach_Temp.HPunishmentBillNo = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HPunishmentBillNoCol].Value);
                    Bill_SubForeach_Temp.HEmpName = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HEmpNameCol].Value);
                    Bill_SubForeach_Temp.HProcID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HProcIDCol].Value);
                    Bill_SubForeach_Temp.HMRBChecker = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HMRBCheckerCol].Value);
                    Bill_SubForeach_Temp.HSQProcName = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HSQProcNameCol].Value);
                    Bill_SubForeach_Temp.HZRProcName = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HZRProcNameCol].Value);
                    Bill_SubForeach_Temp.HPSProcName = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HPSProcNameCol].Value);
                    Bill_SubForeach_Temp.HQCResultID = ClsPub.isLong(grdMain.Rows[iRow].Cells[HQCResultIDCol].Value);
                    BillNew.DetailColl.Add(Bill_SubForeach_Temp);
                }
            }
            bool Res = false;
            // Add, which also covers a copied bill, inserts a new record. Every other status
            // updates the record by HInterID.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
                Res = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            else
                Res = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            if (Res)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an insert, BillOld takes the HInterID that AddBill left in BillNew's model
                // and the bill is reloaded from storage.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    // After an update the screen is not reloaded, so BillOld still holds the data
                    // read before the edit until the next Sub_ShowBill.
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

        #region 表格编辑区

        /// <summary>
        /// Rebuilds grdMain from scratch, so any rows it held are lost. Sub_ClearBill,
        /// Sub_AddBill_XT and both FillSelectData routines rely on that.
        /// </summary>
        private void initGrid()
        {
            // Must equal the highest column constant plus one; HQCResultNameCol is 40.
            grdMain.ColumnCount = 41;
            Xt_BaseBillFun.initGridFst(grdMain, Name);

            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HUnitIDCol].HeaderText = "单位ID";
            grdMain.Columns[HUnitNameCol].HeaderText = "单位";
            grdMain.Columns[HUnitNumberCol].HeaderText = "单位代码";
            grdMain.Columns[HMustQtyCol].HeaderText = "总数量";
            grdMain.Columns[HBadQtyCol].HeaderText = "不良数量";
            grdMain.Columns[HBadPCSQtyCol].HeaderText = "报废数量";
            grdMain.Columns[HBadReasonIDCol].HeaderText = "不良原因ID";
            grdMain.Columns[HBadReasonNameCol].HeaderText = "不良原因";
            grdMain.Columns[HBadReasonNumberCol].HeaderText = "不良原因代码";
            grdMain.Columns[HDisposeNoteCol].HeaderText = "处理意见";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HWasterReasonNameCol].HeaderText = "报废原因";
            grdMain.Columns[HPunishmentBillNoCol].HeaderText = "处罚单号";
            grdMain.Columns[HEmpIDCol].HeaderText = "责任人ID";
            grdMain.Columns[HEmpNameCol].HeaderText = "责任人";
            grdMain.Columns[HEmpNumberCol].HeaderText = "责任人代码";
            grdMain.Columns[HMRBCheckerCol].HeaderText = "不良确认人";
            grdMain.Columns[HSQProcNameCol].HeaderText = "申请工序";
            grdMain.Columns[HZRProcNameCol].HeaderText = "责任工序";
            grdMain.Columns[HPSProcNameCol].HeaderText = "评审工序";
            grdMain.Columns[HQCResultIDCol].HeaderText = "判定结果id";
            grdMain.Columns[HQCResultNameCol].HeaderText = "判定结果";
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
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HMaterNameCol].Visible = false;
            grdMain.Columns[HMaterNumberCol].Visible = false;
            grdMain.Columns[HMaterModelCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HUnitNameCol].Visible = false;
            grdMain.Columns[HUnitNumberCol].Visible = false;
            grdMain.Columns[HMustQtyCol].Visible = false;
            grdMain.Columns[HBadReasonIDCol].Visible = false;
            grdMain.Columns[HBadReasonNumberCol].Visible = false;
            grdMain.Columns[HWasterReasonNameCol].Visible = false;
            grdMain.Columns[HDisposeNoteCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillNoCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HEntryCloseDateCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HEmpIDCol].Visible = false;
            grdMain.Columns[HEmpNumberCol].Visible = false;
            grdMain.Columns[HProcIDCol].Visible = false;
            grdMain.Columns[HProcNumberCol].Visible = false;
            grdMain.Columns[HProcNameCol].Visible = false;
            grdMain.Columns[HQCResultIDCol].Visible = false;
            grdMain.Columns[HPSProcNameCol].Visible = false;
            grdMain.Columns[HBadPCSQtyCol].Visible = false;
            grdMain.Columns[HPunishmentBillNoCol].Visible = false;
            // With the current constants this string is "15,20,16,17,18,11,38,22,27,40,26", and
            // strGridFormatLast below is "22,23". Both go to initGridLast together with oSumGrid.
            string strGridFormatBegin = HEmpNameCol.ToString()+","//责任人
                + HProcNumberCol.ToString()+","
                + HSQProcNameCol.ToString()+","//申请工序
                + HZRProcNameCol.ToString()+","//责任工序
                + HPSProcNameCol.ToString() + ","//评审工序
                + HBadReasonNameCol.ToString()+","//不良原因
                + HPunishmentBillNoCol.ToString()+","//处罚单号
                + HBadQtyCol.ToString()+","//不良数量
                + HMRBCheckerCol.ToString()+","//不良确认人
                + HQCResultNameCol.ToString()+","//判定结果
                + HRemarkCol.ToString();//备注
            string strGridFormatLast = HBadQtyCol.ToString()+","+HBadPCSQtyCol.ToString();
            Xt_BaseBillFun.initGridLast(strGridFormatBegin, strGridFormatLast, oSumGrid);
            
        }

        #region 计算合计
        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)
            {
            }
            else
            {
                double sAllAmount = 0;
            }
        }
        #endregion

        #region 检查单据单据

        private bool CheckGridRow(int Row)
        {
            Cell sPos = new Cell();
            int j = 0;
            return true;
        }
        #endregion

        #region 表格按键
        /// <summary>
        /// Called from the editing text box's KeyDown with the key code, the current cell and that
        /// text box. It does nothing unless grdStatus is true. After each F7 picker the editor text
        /// is set to the new cell value, because ending the edit writes the editor text back over
        /// the cell.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            #region 参数定义
            DAL.ClsIF_Unit_View cBarView = new DAL.ClsIF_Unit_View();
            DAL.ClsIF_Material_View cMaterialView = new DAL.ClsIF_Material_View();
            ClsGy_BadReason_View cBadReasonView = new ClsGy_BadReason_View();
            ClsGy_Employee_View cEmployeeView = new ClsGy_Employee_View();
            ClsGy_Process_View cProcessView = new ClsGy_Process_View();
            ClsGy_QCResult_View cQCResultView = new ClsGy_QCResult_View();
            #endregion//参数定义
            if (!grdStatus)
            {
            }
            else
            {
                oSumGrid.EditStatus = true;
                switch (sKeyCode)
                {
                    // For F7, only the columns listed below open a picker; the
                    // other columns ignore the key.
                    case (int)Keys.F7://F7.
                        switch (sCol)
                        {
                            // Either employee column sends F7 to SetGridByEmp, which receives the
                            // ID, number and name columns to fill.
                            case HEmpNumberCol://责任人
                            case HEmpNameCol:
                                BLL.ClsBaseSelect.SetGridByEmp(grdMain, sRow, HEmpIDCol, HEmpNumberCol, HEmpNameCol);
                                oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HEmpNameCol].Value); 
                                break;
                            // The process pickers write only a name into the cell. No process ID
                            // is kept for these columns, and Sub_SaveBill stores the names as
                            // text.
                            case HSQProcNameCol://申请工序
                                if (cProcessView.RefreshView())
                                {
                                    grdMain.Rows[sRow].Cells[HSQProcNameCol].Value = cProcessView.oModel.HName;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HSQProcNameCol].Value = ""; 
                                }
                                oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSQProcNameCol].Value); 
                                break;
                            case HZRProcNameCol://责任工序
                                if (cProcessView.RefreshView())
                                {
                                    grdMain.Rows[sRow].Cells[HZRProcNameCol].Value = cProcessView.oModel.HName;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HZRProcNameCol].Value = "";
                                }
                                oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HZRProcNameCol].Value); 
                                break;
                            // The confirming person is stored as an employee name string, taken
                            // from the employee picker.
                            case HMRBCheckerCol:
                                if (cEmployeeView.RefreshView())
                                {
                                    grdMain.Rows[sRow].Cells[HMRBCheckerCol].Value = cEmployeeView.oModel.HName;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HMRBCheckerCol].Value = "";
                                }
                                oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMRBCheckerCol].Value); 
                                break;
                            // Writes the ID, name and number together. Cancelling clears all
                            // three, so the row stops counting as a line in Sub_AllowSave and
                            // Sub_SaveBill.
                            case HBadReasonNameCol://不良原因
                                if (cBadReasonView.RefreshView())
                                {
                                    grdMain.Rows[sRow].Cells[HBadReasonIDCol].Value = cBadReasonView.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HBadReasonNameCol].Value = cBadReasonView.oModel.HName;
                                    grdMain.Rows[sRow].Cells[HBadReasonNumberCol].Value = cBadReasonView.oModel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HBadReasonIDCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HBadReasonNameCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HBadReasonNumberCol].Value = "";
                                }
                                oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HBadReasonNameCol].Value);
                                break;
                            // On cancel the ID cell gets the integer 0 rather than an empty
                            // string.
                            case HQCResultNameCol:
                                if (cQCResultView.RefreshView())
                                {
                                    grdMain.Rows[sRow].Cells[HQCResultIDCol].Value = cQCResultView.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HQCResultNameCol].Value = cQCResultView.oModel.HName;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HQCResultIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HQCResultNameCol].Value = "";
                                }
                                oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HQCResultNameCol].Value); 
                                break;
                            case HBadReasonNumberCol:
                                break;
                            case HEmpIDCol:
                                break;
                        }
                        break;
                    // No column handles F6.
                    case (int)Keys.F6://F6.
                        int j;
                        switch ((j = sCol))
                        {

                        }
                        break;
                }
            }
        }
        #endregion
        #region 判断是否为空行

        private bool IsNullRow(int Row)
        {
            // A row counts as empty according to its HMaterIDCol cell.
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }

        #endregion


        #region 表格事件区

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // A true result from Xt_BaseBillFun.AllowEdit cancels the edit, so true means the cell
            // may not be edited.
            int j = grdMain.CurrentCell.ColumnIndex;

            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid,j))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps grdSum aligned with grdMain's scroll position and the current row.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // The grid reuses one editing control across cells, so the KeyDown handler is removed
            // here. Otherwise each EditingControlShowing would add another handler, and F7 would
            // run once for each copy.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // In Browse this handler does nothing. In Add and Edit it refreshes grdSum.
            if (!grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// The text box editing the current cell. EditingControlShowing sets it, CellEndEdit clears
        /// it, and ProcessCmdKey reads and writes its text.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                // Only text box editors get the KeyDown hook, so F7 works only in text cells.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue is the key code, so F7 arrives equal to (int)Keys.F7, which Sub_GridKey
            // switches on.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void yl_Click(object sender, EventArgs e)
        {
            // The picker returns the chosen template name in sOpenTmp. The report is built and
            // previewed only when the dialog ends with OK; dy_Click does the same but prints.
            Gy_OpenTmp cf = new Gy_OpenTmp();
            cf.sBillName = ModName;
            cf.sBillModel = ModCaption;
            cf.ShowDialog();
            if (cf.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(cf.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
            // Field names must match those in the chosen template. The date uses
            // DateTime.ToString(), so it carries the time and follows the current culture.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("生产资源").AsString = txtHSourceID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
            Report.FieldByName("制单人").AsString = txtHMaker.Text;
            Report.FieldByName("审核人").AsString = txtHChecker.Text;
            Report.FieldByName("审核日期").AsString = txtHCheckDate.Text;
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new GridppReport();
            // Example: a template named "A" loads AppPath + "/PrintTmp/A.grf".
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // A new GridppReport for each run means these handlers never stack on one report.
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // FillRecordToReport receives grdMain, this new empty table and HMaterIDCol.
            System.Data.DataTable mtabSub=new System.Data.DataTable();
            BLL.Utility.FillRecordToReport(Report, grdMain, mtabSub, HMaterIDCol);
        }
        #endregion

        #region 打印们预览calllback

        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template picker without building a report; its result is not read.
            Gy_OpenTmp cf = new Gy_OpenTmp();
            cf.sBillName = ModName;
            cf.sBillModel = ModCaption;
            cf.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp cf = new Gy_OpenTmp();
            cf.sBillName = ModName;
            cf.sBillModel = ModCaption;
            cf.ShowDialog();
            if (cf.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(cf.sOpenTmp);
                Report.Print(true);
            }
        }

        #endregion
        /// <summary>
        /// 工序转移单带出数据时
        /// </summary>
        /// <param name="oTable"></param>
        /// <param name="i"></param>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Reads only row 0 of the table. An empty result makes Rows[0] throw. IDs go into Tags
            // and hidden fields, and names go into Text, because Sub_SaveBill reads the IDs from
            // there.
            txtHICMOInterID.Text = oTable.Rows[0]["hicmointerid"].ToString(); //不良评审生产订单内码
            txtHICMOBillNo.Text = oTable.Rows[0]["生产订单号"].ToString();
            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            txtHMaterID.Text = oTable.Rows[0]["产品"].ToString();
            txtHMaterNumber.Text = oTable.Rows[0]["产品代码"].ToString();
            txtHModel.Text = oTable.Rows[0]["规格型号"].ToString();
            txtHWorkCenterID.Tag = oTable.Rows[0]["HCenterID"].ToString(); //工作中心ID
            txtHWorkCenterID.Text = oTable.Rows[0]["工作中心"].ToString();
            // The source bill number goes into txtHLotNo, which Sub_SaveBill stores as
            // HProcExchBillNo.
            txtHLotNo.Text = oTable.Rows[0]["单据号"].ToString(); //任务单号
            txtHOrderProcNo.Text = oTable.Rows[0]["订单跟踪号"].ToString();
            txtHProcExchQty.Text = oTable.Rows[0]["任务单数量"].ToString();
            // The flow-card IDs are kept in fields, not controls, and Sub_SaveBill copies them
            // into the model.
            HProcExchInterID = ClsPub.isLong(oTable.Rows[0]["HMainID"]);
            HProcExchEntryID = ClsPub.isLong(oTable.Rows[0]["HSubID"]);
        }
        private void Sub_WriteInForm2(DataTable oTable, int i)
        {
        }
        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Source_View cBarView = new DAL.ClsGy_Source_View();
            // When the picker is cancelled the previous source stays, whereas
            // cmdHFirstCheckEmp_Click clears its field.
            if (cBarView.RefreshView())
            {
                txtHSourceID.Text = cBarView.oModel.HName;
                txtHSourceID.Tag = cBarView.oModel.HItemID.ToString();
            }
        }

        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
            // An empty name resets the Tag, so Sub_SaveBill writes 0 as HSourceID rather than the
            // ID of the last pick.
            if (txtHSourceID.Text.Trim() == "")
            {
                txtHSourceID.Tag = "0";
            }
        }

        private void cmdHFirstCheckEmp_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Employee_View cBarView = new DAL.ClsGy_Employee_View();
            // Cancelling the picker clears both the name and the ID, and the TextChanged handler
            // also sets the Tag to "0".
            if (cBarView.RefreshView())
            {
                txtHFirstCheckEmp.Text = cBarView.oModel.HName;
                txtHFirstCheckEmp.Tag = cBarView.oModel.HItemID.ToString();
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
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog receives grdMain and the form's Name. HideGridView then applies the
            // stored setting for that key from AppPath.
            Gy_GridView_Hide cf = new Gy_GridView_Hide();
            cf.KeyItem = this.Name;
            cf.oGrd = grdMain;
            cf.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name,ClsPub.AppPath);
        }
        /// <summary>
        /// The menu items route to the same routines as the toolbar buttons, so rights and
        /// permission checks are identical either way.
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

        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            // CurrentRow is null when the grid has no current row, and that case returns here.
            if (grdMain.CurrentRow == null) return;
            ShowStockQty(grdMain.CurrentRow.Index);
        }

        private void ShowStockQty(int sRow)
        {
        }
        #region 红蓝字生成采购入库单
        private void redblue_Click(object sender, EventArgs e)
        {
            Sub_ChangeSourceBill();
        }
        #endregion
        private void Sub_ChangeSourceBill()
        {
            // Acts only in Add or Edit: after OK it starts a fresh blank bill and discards the
            // input. In Browse it does nothing.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
                Sub_AddBill();
            }
        }

        private void cmdHICMOBillNo_Click(object sender, EventArgs e)
        {
        }

        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet sDs;
            ClsCN mClsCN = new ClsCN();
            // Changelock is held while the grid is rebuilt and filled, then released before grdSum
            // is refreshed.
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (DBUtility.BillSelect oTmp in oList)
            {
                i++;
                // Only selections of these two bill types add a row and fill the header. With
                // several such selections, each overwrites the header fields, so the last one
                // wins. Example query for main ID 12 and sub ID 3: "select * from
                // h_v_Sc_ProcessExchangeBillList where hmainid=12 and hsubid=3".
                if (oTmp.BillType=="3772" || oTmp.BillType=="3769")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    sDs = mClsCN.RunProcReturn("select * from h_v_Sc_ProcessExchangeBillList where hmainid=" + oTmp.BillMainID.ToString() + " and hsubid=" + oTmp.BillSubID.ToString(), "h_v_Sc_ProcessExchangeBillList");
                    Sub_WriteInForm(sDs.Tables[0], i);
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void FillSelectData2(List<DBUtility.BillSelect> oList)
        {
            DataSet sDs;
            ClsCN mClsCN = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (DBUtility.BillSelect oTmp in oList)
            {
                i++;
                // Only type "3772" is taken here. The result table goes to Sub_WriteInForm2.
                if (oTmp.BillType == "3772")
                {
                    grdMain.Rows.Add();
                    // Application.DoEvents processes pending window messages before and after each
                    // query.
                    Application.DoEvents();
                    sDs = mClsCN.RunProcReturn("select * from h_v_Sc_ProcessExchangeList where hmainid=" + oTmp.BillMainID.ToString() + " and hsubid=" + oTmp.BillSubID.ToString(), "h_v_Cg_POOrderBillList");
                    Sub_WriteInForm2(sDs.Tables[0], i);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        //Enter键的处理
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handles Enter only while a grid cell is being edited. In every column but
            // HProcNumberCol it returns true, which stops the default Enter handling, so the cell
            // stays in edit mode. Enter outside edit mode goes to the base class.
            enterkey = false;
            if (keyData == Keys.Enter)
            {
                if (grdMain.IsCurrentCellInEditMode)
                {
                    enterkey = true;
                    if (grdMain.CurrentCell.ColumnIndex != HProcNumberCol)
                    {
                        return true;
                    }
                    int sRow = grdMain.CurrentRow.Index;
                    int sCol = grdMain.CurrentCell.ColumnIndex;
                    // Copies the editor text into the cell first, then fills the process number
                    // and name from HProcIDCol when that ID is not 0. The number is put back into
                    // the editor, since ending the edit writes the editor text over the cell.
                    grdMain.Rows[sRow].Cells[sCol].Value = EditingControl.Text;
                    if (ClsPub.isLong(grdMain.Rows[sRow].Cells[HProcIDCol].Value) != 0)
                    {
                        DAL.ClsGy_Process_View cProcessView = new DAL.ClsGy_Process_View();
                        if (cProcessView.GetInfoByID(ClsPub.isLong(grdMain.Rows[sRow].Cells[HProcIDCol].Value)))
                        {
                            grdMain.Rows[sRow].Cells[HProcNumberCol].Value = cProcessView.omodel.HNumber;
                            grdMain.Rows[sRow].Cells[HProcNameCol].Value = cProcessView.omodel.HName;
                            EditingControl.Text = grdMain.Rows[sRow].Cells[sCol].Value.ToString();
                        }
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            DAL.Cls_S_Sc_ProcessExchangeBill cSourceView = new DAL.Cls_S_Sc_ProcessExchangeBill();
            // Passed to Refresh as a condition fragment that starts with " and " and tests the
            // 出站关联数量 column for a value above 0. The chosen rows go to FillSelectData.
            String sWhere = " and 出站关联数量>0 ";
            if (cSourceView.Refresh(sWhere))
            {
                FillSelectData(cSourceView.oBillSelectColl);
            }
        }

        private void txtHBadQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            VailInt(sender, e);
        }

        /// <summary>
        /// 输入数字处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void VailInt(Object sender, KeyPressEventArgs e)
        {
            // Only keys that are numbers or control characters get through, because punctuation is
            // also blocked. Example: '7' and Backspace pass, while '.' and '-' are blocked.
            // Char.IsNumber also accepts non-ASCII numerals, and pasted text does not pass through
            // this check, so Sub_AllowSave still tests the value.
            if (!Char.IsNumber(e.KeyChar) && !Char.IsPunctuation(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else if (Char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
        }
        #endregion
        #endregion
    }
}
