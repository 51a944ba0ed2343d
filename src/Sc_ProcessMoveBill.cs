/*
 * Runs the process-move bill editor (工序移转单), a header-only bill form, through the
 * ClsSc_ProcessMoveBill business object. BillOld holds the record on screen and the navigation
 * position. Sub_SaveBill rebuilds BillNew from the controls and stores it with AddBill or
 * ModifyBill. BillStatus (Browse, Add or Edit) is the shared state: each action sets it and then
 * calls Sub_OperStatus, which uses it and the audit labels to set the buttons, the status stamp
 * and whether the header is editable. Picker buttons put a name in a TextBox and the id in its
 * Tag; Sub_AllowSave rejects zero ids.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DBUtility;
using BLL;
using DAL;
using Pub_Class;
using Model;
using SQLHelper;
using grproLib;
namespace WorkM
{
    /// <summary>
    /// 工序移转单
    /// </summary>
    public partial class Sc_ProcessMoveBill : Form
    {
        /// <summary>
        /// Column indexes into grdMain. HTagCol is the cell that Sub_ShowBill and CheckGridCell
        /// fill with "*" to mark a row as holding data or changed.
        /// </summary>
        public const Int16 HTagCol = 0;
        public const Int16 HSnoCol = 1;
        public const Int16 HRemarkCol = 2;
        public const Int16 HCloseManCol = 3;
        public const Int16 HCloseTypeCol = 4;
        public const Int16 HSourceInterIDCol = 5;
        public const Int16 HSourceEntryIDCol = 6;
        public const Int16 HSourceBillNoCol = 7;
        public const Int16 HSourceBillTypeCol = 8;
        public const Int16 HRelationQtyCol = 9;
        public const Int16 HRelationMoneyCol = 10;

        /// <summary>
        /// ModName is passed as sBillName to the print template chooser in yl_Click. ModCaption
        /// becomes the window title, the caption label and the chooser's sBillModel.
        /// </summary>
        public String ModName = "3770";
        public String ModCaption = "工序移转单";
        public String HInnerBillNo = "";

        /// <summary>
        /// BillNew is rebuilt from the controls on every save. BillOld holds the record shown on
        /// screen, and its omodel.HInterID is the id that edit, delete, audit, close, void and
        /// reload all act on. Sub_AddBill replaces both with empty objects.
        /// </summary>
        public ClsSc_ProcessMoveBill BillNew = new ClsSc_ProcessMoveBill();
        public ClsSc_ProcessMoveBill BillOld = new ClsSc_ProcessMoveBill();

        /// <summary>
        /// Set to true after each successful save, audit, un-audit, close, reopen, void or un-void,
        /// and also when a delete fails.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Drives Sub_OperStatus and the save path: Add saves through AddBill, Edit through
        /// ModifyBill, and Browse locks the header group. timer1_Tick reads it once to decide
        /// between showing BillOld and starting a new bill.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;

        public Int64 KeyID = 0;
        /// <summary>
        /// True while the bill is in Add or Edit and false in Browse; Sub_OperStatus keeps it in
        /// step with gbUp's Enabled state.
        /// </summary>
        public Boolean grdStatus = false;
        /// <summary>
        /// Holds the grid's text editor, captured in grdMain_EditingControlShowing, so keystrokes
        /// can be forwarded to Sub_GridKey together with it.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Created anew by Sub_SetReport for each preview; its events read the form's controls.
        /// </summary>
        private GridppReport Report;

        public Sc_ProcessMoveBill()
        {
            // Only builds the controls here; the first bill is loaded on the first timer1 tick,
            // after the form has finished loading.
            InitializeComponent();
        }
        /// <summary>
        /// 当单据不存在时清除界面已经显示的数据
        /// </summary>
        public void Sub_ClearBill()
        {
            // The shared helper clears the header group gbUp. The audit labels sit in panel2,
            // outside gbUp, so they are reset one by one below.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);

            // A cleared bill shows the current user as maker, while the make date stays blank
            // until a bill is copied or loaded from the database.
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
            txtHBacker.Text = "";
            txtHBackDate.Text = "";

            initGrid();
        }

        // ###############################################################
        // #                                                             #
        // #                      功能按钮子过程                         #
        // #                                                             #
        // ###############################################################

        /// <summary>
        /// 修改当前单据
        /// </summary>
        private void Sub_EditBill()
        {
            string n = "";
            // ShowBill reloads BillOld from the database by its HInterID, so the audit test below
            // uses the stored HChecker rather than what the labels show.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref n))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // A non-empty checker means the bill is audited. Editing is refused and BillStatus
            // stays Browse.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            // Switching to Edit before calling Sub_OperStatus unlocks gbUp and enables save and
            // abandon.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();    //界面方式变为“编辑中”
            txtHUpDater.Text = ClsPub.CurUserName;
            // The number box is disabled during an edit so the bill number of an existing record
            // cannot be changed; Sub_AddBill and Sub_CopyBill enable it again.
            txtHBillNo.Enabled = false;
        }
        /// <summary>
        /// 单据删除
        /// </summary>
        private void Sub_DeleteBill()
        {
            string n = "";
            // Reloads the record first so the audit test uses the stored state; an audited bill
            // cannot be deleted.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref n))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            //确认是否删除
            if (MessageBox.Show("确定要删除当前单据？", "提示",
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.OK)
            {
                // ClsPub.sExeReturnInfo is a shared string that each business call fills with its
                // result text, which the failure message below shows.
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    // After a successful delete, BillOld becomes an empty object with HInterID 0,
                    // while txtHBillNo still shows the deleted number, and Sub_Next and Sub_Prev
                    // use that number as their anchor. If GetNextBill finds a bill after that
                    // number, it is shown. Otherwise HInterID stays 0, so Sub_Prev tries the one
                    // before. If that also fails, the screen is cleared.
                    BillOld = new ClsSc_ProcessMoveBill();
                    //显示下一张单据
                    Sub_Next();
                    //在显示上一张单据
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    //如果还是没有数据，则清除界面       
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // Whatever was found, the form returns to Browse and the buttons are
                    // recomputed.
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;    //界面状态为“浏览”
                    Sub_OperStatus();
                }
            }
        }
        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves grdMain's current column widths under the form's Name as the key. mrlk_Click
            // restores the defaults under the same key, and FormClosing saves the widths again.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }


        // ###############################################################
        // #                                                             #
        // #                      表格控制与函数                         #
        // #                                                             #
        // ###############################################################

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {

        }
        private void grdMain_RowColChange(object sender, EventArgs e)
        {

        }

        // ###############################################################
        // #                                                             #
        // #                      私有子过程                             #
        // #                                                             #
        // ###############################################################

        /// <summary>
        /// 放弃编辑中的单据
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Abandon acts only while adding or editing. In Browse, Sub_OperStatus disables the
            // button and this call does nothing.
            if (BillStatus == ClsPub.Enum_BillStatus.Add ||
                BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                    MessageBoxButtons.OKCancel,
                      MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Nothing is rolled back field by field. Sub_First replaces BillOld and
                    // redraws from the database, which discards the typed values; if no bill is
                    // stored at all, it starts a fresh Add instead.
                    Sub_First();
                }
            }
        }

        private void Sc_ProcessMoveBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a gray 1-pixel underline along the bottom edge of each audit label in panel2,
            // from the label's left edge to its right edge. Example: txtHMaker at (71, 13) with
            // size 98×15 gets a line from (71, 28) to (169, 28). The lines are computed from the
            // labels' current bounds on every repaint of the form.
            Graphics g = this.panel2.CreateGraphics();
            Pen aPen = new Pen(Color.Gray);
            aPen.Width = 1.0F;
            g.DrawLine(aPen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height),
                    new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(aPen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height),
                new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));

            g.DrawLine(aPen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height),
                    new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(aPen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height),
                new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));

            g.DrawLine(aPen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height),
                    new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(aPen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height),
                new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));

            g.DrawLine(aPen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height),
                    new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(aPen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height),
                new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));

            g.DrawLine(aPen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height),
                    new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(aPen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height),
                new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
            g.DrawLine(aPen, new Point(txtHBacker.Left, txtHBacker.Top + txtHBacker.Height),
                  new Point(txtHBacker.Left + txtHBacker.Width, txtHBacker.Top + txtHBacker.Height));
            g.DrawLine(aPen, new Point(txtHBackDate.Left, txtHBackDate.Top + txtHBackDate.Height),
                new Point(txtHBackDate.Left + txtHBackDate.Width, txtHBackDate.Top + txtHBackDate.Height));

        }
        // ###############################################################
        // #                                                             #
        // #                      内部过程                             #
        // #                                                             #
        // ###############################################################
        /// <summary>
        /// 设定界面布局
        /// </summary>
        private void Sub_ControlLocation()
        {
        }


        // ###############################################################
        // #                                                             #
        // #                      定义按钮子过程                         #
        // #                                                             #
        // ###############################################################
        /// <summary>
        /// 窗体装载时间
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>

        private void Sc_ProcessMoveBill_Load(System.Object eventSender, System.EventArgs eventArgs)
        {

            // The date defaults to today. Sub_ShowBill overwrites it with the stored HDate when a
            // bill is displayed.
            dtpHDate.Value = DateTime.Today;
            // Title and caption label both come from ModCaption.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// 显示第一张单据
        /// </summary>
        private void Sub_First()
        {
            // Browse is set first so that the Sub_OperStatus call at the end of Sub_ShowBill locks
            // the header.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;    //界面状态为“浏览”

            // A fresh BillOld drops the previous navigation position before GetFirstBill loads the
            // first record into it.
            this.BillOld = new ClsSc_ProcessMoveBill();

            //如果数据读取成功，则显示数据
            if (this.BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
                //如果数据不存在，则新增一张单据
            else
            {
                // With no stored bill, the form starts a new one instead of showing an empty
                // browse screen.
                Sub_AddBill();
            }
        }

        /// <summary>
        /// 显示上一张单据
        /// </summary>
        private void Sub_Prev()
        {
            // BillOld is reused, not replaced, and the bill number on screen is the anchor for
            // finding the previous bill. If none exists, BillStatus is still set to Browse, but
            // the displayed bill and the buttons are left as they were, because Sub_OperStatus is
            // not called.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;    //界面状态为“浏览”

            //如果数据读取成功，则显示数据
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();
            //如果数据不存在，则保持原样，不做修改操作
        }

        /// <summary>
        /// 显示下一张单据
        /// </summary>
        private void Sub_Next()
        {
            // Mirrors Sub_Prev with GetNextBill. At the end of the list, the status becomes Browse
            // while the screen and buttons stay unchanged.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;    //界面状态为“浏览”

            //如果数据读取成功，则显示数据
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();
            //如果数据不存在，则保持原样，不做修改操作
        }

        /// <summary>
        /// 显示最后一张单据
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;    //界面状态为“浏览”
            // Like Sub_First, a fresh object is used, so the last bill is found independently of
            // the one on screen.
            BillOld = new ClsSc_ProcessMoveBill();
            //如果数据读取成功，则显示数据
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
            //如果数据不存在，则保持原样，不做修改操作
        }
        /// <summary>
        /// 审核单据
        /// </summary>
        private void Sub_CheckBill()
        {
            // CheckBill works on the stored id. On success the labels are set before
            // Sub_OperStatus, because that method reads txtHChecker and txtHCloseMan to choose the
            // buttons and the stamp. The check date shown is whatever BillOld.omodel.HCheckDate
            // holds after the call.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();    //界面方式变为“浏览”
            }
            else
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// 反审核
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Clearing both audit labels makes Sub_OperStatus take its unaudited branch: audit,
            // edit and delete come back and the stamp is hidden.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();    //界面方式变为“浏览”
            }
            else
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void Sub_CloseBill()
        {
            // Filling txtHCloseMan while txtHChecker is set sends Sub_OperStatus to its closed
            // branch, which disables both audit buttons, edit and delete and shows the closed
            // stamp.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();    //界面方式变为“浏览”
            }
            else
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// 取消关闭
        /// </summary>
        private void Sub_Cancel()
        {
            // Clearing the close labels of an audited bill returns Sub_OperStatus to the checked
            // branch, which re-enables un-audit.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();    //界面方式变为“浏览”
            }
            else
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        private void Sub_Cancelltion()
        {
            // Voids the bill. Once txtHDeleteMan is filled, Sub_OperStatus disables edit, delete,
            // save, abandon, the row buttons and both audit buttons, and shows the deleted stamp
            // whatever the audit and close state.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();    //界面方式变为“浏览”
            }
            else
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// 反作废
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Un-voiding clears the void labels, so Sub_OperStatus again judges the bill by its
            // audit and close labels alone.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();    //界面方式变为“浏览”
            }
            else
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }



        /// <summary>
        /// Toolbar buttons forward straight to the Sub_ procedures. Of those procedures, only
        /// Sub_AbandonBill checks BillStatus itself, so the Enabled states set by Sub_OperStatus
        /// are what keep the others from running in the wrong mode.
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
        /// <summary>
        /// Sub_OperStatus disables the navigation buttons in Add and Edit, so unsaved input is left
        /// only through save, abandon or exit.
        /// </summary>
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
            // Closing raises Sc_ProcessMoveBill_FormClosing, which saves the grid column widths.
            Close();
        }
        private void Sc_ProcessMoveBill_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 设置界面为【编辑】
        /// </summary>
        /// <param name="TextEnabled"></param>
        private void Sub_LrtextStatus(Boolean TextEnabled)
        {
            // Enabling or disabling gbUp switches every header input at once. grdMain's background
            // shows the mode using ClsPub's shared edit and view colours.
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

        /// <summary>
        /// 将当前单据的基本信息复制为新增信息
        /// </summary>
        private void Sub_CopyBill()
        {
            //执行数据保存过程
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            // Copying keeps every header input as it is and only switches to Add, so Sub_SaveBill
            // will pass these values to AddBill under a freshly issued number. BillOld is not
            // replaced here.
            Sub_OperStatus();    //操作界面方式
            //设置单据编号(自动取一个新的编号，并锁定已经取的号，防止重复)
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            // GetServerDate(-1) supplies the make date. The audit, close, void, update and return
            // labels are cleared because the copy has none of those yet.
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
            Sub_CopyBill();
        }

        /// <summary>
        /// timer1 is enabled in the designer with its default interval, so this runs once shortly
        /// after the form appears and disables itself first so it cannot fire again. If BillStatus
        /// is Browse at that moment, the bill whose id is already in BillOld.omodel.HInterID is
        /// displayed; any other status starts a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //只运行一次
            timer1.Enabled = false;

            //设定布局
            Sub_ControlLocation();

            //当状态为浏览时则显示单据，否则新增一张单据
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                //显示单据
                Sub_ShowBill();
            }
            else
            {
                //新增一张单据
                Sub_AddBill();
            }
        }
        private void Sc_ProcessMoveBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // BillStatus is set to Add before the column widths are saved under the form name.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// 增加新的单据(并且初始化)
        /// </summary>
        private void Sub_AddBill()
        {
            // Both business objects are replaced so no id from the previous bill carries into the
            // new one. BillOld.omodel.HInterID is then 0, and that is the value Sub_AllowSave
            // passes to the duplicate-number check.
            BillNew = new ClsSc_ProcessMoveBill();
            BillOld = new ClsSc_ProcessMoveBill();

            //执行数据保存过程
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            // Add is set before Sub_OperStatus so the header unlocks. Sub_ClearBill then empties
            // it, and the new number is requested last so clearing does not wipe it.
            Sub_OperStatus();    //操作界面方式

            Sub_ClearBill();

            //设置单据编号(自动取一个新的编号，并锁定已经取的号，防止重复)
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            // Unlike in an edit, the number box stays enabled for a new bill and takes the focus,
            // so the user can change the issued number.
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// 以保存操作结果来初始化工具按钮状态
        /// </summary>
        public void Sub_OperStatus()
        {
            // Browse enables navigation, new, copy and preview and disables save, abandon and the
            // row buttons. Add and Edit do the reverse and unlock gbUp. In Browse, the audit
            // buttons and the stamp picture are chosen from the labels by the checks below, in
            // order.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse: //浏览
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

                    // Unaudited: audit, edit and delete are allowed and no stamp is shown.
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
                        // Audited but not closed: only un-audit is allowed, and the checked stamp
                        // is loaded from the Pic folder under ClsPub.AppPath.
                        sh.Enabled = false;
                        qsh.Enabled = true;

                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");

                    }
                    else
                    {
                        // Reached only when both checker and closer are filled, since an empty
                        // checker was caught first. A closed bill allows neither audit, un-audit,
                        // edit nor delete. Example: checker filled and closer filled gives the
                        // closed stamp.
                        sh.Enabled = false;
                        qsh.Enabled = false;

                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // The void test runs after the audit and close checks and overrides them. A
                    // voided bill loses edit, delete, save and the audit buttons and shows the
                    // deleted stamp even if it is also audited or closed.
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
                    // Browse always locks the header group, whichever branch was taken above.
                    Sub_LrtextStatus(false);
                    grdStatus = false;

                    break;
                // Add and Edit set the same button pattern; they differ only in how Sub_SaveBill
                // stores the record.
                case ClsPub.Enum_BillStatus.Add:    //新增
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
                case ClsPub.Enum_BillStatus.Edit:    //修改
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

        /// <summary>
        /// 显示单据
        /// </summary>
        public void Sub_ShowBill()
        {
            // Lookup views turn the stored ids into names and codes. g1 and e1 are each reused for
            // an out lookup and an in lookup, so their omodel is read right after each call.
            ClsK3_Material_View k1 = new ClsK3_Material_View();
            ClsK3_Unit_View k2 = new ClsK3_Unit_View();
            ClsGy_WorkCenter_View g1 = new ClsGy_WorkCenter_View();
            ClsGy_Source_View g2 = new ClsGy_Source_View();
            ClsK3_Employee_View e1 = new ClsK3_Employee_View();
            // Reloads BillOld by its HInterID. On failure, only the message is shown and the
            // screen is left untouched.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // The screen is cleared only after a successful load, so any box not set below keeps
            // what Sub_ClearBill left.
            Sub_ClearBill();
            // Each lookup that succeeds fills the name text, the code box and the id Tag. When it
            // fails, the texts are blanked and the Tag is not set here.
            if (k1.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Tag = k1.omodel.HItemID.ToString().Trim();
                txtHMaterID.Text = k1.omodel.HName;
                txtHMaterNumber.Text = k1.omodel.HNumber;
                txtHMaterModel.Text = k1.omodel.HModel;
            }
            else
            {
                txtHMaterID.Text = "";
                txtHMaterNumber.Text = "";
                txtHMaterModel.Text = "";
            }
            
            if (k2.GetInfoByID(BillOld.omodel.HUnitID))
            {
                txtHUnitID.Text = k2.omodel.HName;
                txtHUnitID.Tag = k2.omodel.HItemID.ToString().Trim();
                txtHUnitNumber.Text = k2.omodel.HNumber;
            }
            else
            {
                txtHUnitID.Text = "";
                txtHUnitNumber.Text = "";
            }
            if (g1.GetInfoByID(BillOld.omodel.HOutCenterID))
            {
                txtHOutCenterID.Tag = g1.omodel.HItemID.ToString().Trim();
                txtHOutCenterID.Text = g1.omodel.HName;
                txtHOutCenterNumber.Text = g1.omodel.HNumber;
            }
            else
            {
                txtHOutCenterID.Text = "";
                txtHOutCenterNumber.Text = "";
            }
            if (g1.GetInfoByID(BillOld.omodel.HInCenterID))
            {
                txtHInCenterID.Tag = g1.omodel.HItemID.ToString().Trim();
                txtHInCenterID.Text = g1.omodel.HName;
                txtHInCenterNumber.Text = g1.omodel.HNumber;
            }
            else
            {
                txtHInCenterID.Text = "";
                txtHInCenterNumber.Text = "";
            }

            if (g2.GetInfoByID(BillOld.omodel.HOutSourceID))
            {
                txtHOutSourceID.Tag = g2.omodel.HItemID.ToString().Trim();
                txtHOutSourceID.Text = g2.omodel.HName;
                txtHOutSourceNumber.Text = g2.omodel.HNumber;
            }
            else
            {
                txtHOutSourceID.Text = "";
                txtHOutSourceNumber.Text = "";
            }
            if (g2.GetInfoByID(BillOld.omodel.HInSourceID))
            {
                txtHInSourceID.Tag = g2.omodel.HItemID.ToString().Trim();
                txtHInSourceID.Text = g2.omodel.HName;
                txtHInSourceNumber.Text = g2.omodel.HNumber;
            }
            else
            {
                txtHInSourceID.Text = "";
                txtHInSourceNumber.Text = "";
            }

            if (e1.GetInfoByID(BillOld.omodel.HOutEmpID))
            {
                txtHOutEmpID.Text = e1.omodel.HName;
                txtHOutEmpID.Tag = e1.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHOutEmpID.Text = "";
            }
            if (e1.GetInfoByID(BillOld.omodel.HInEmpID))
            {
                txtHInEmpID.Text = e1.omodel.HName;
                txtHInEmpID.Tag = e1.omodel.HItemID.ToString().Trim();
            }
            else
            {
                txtHInEmpID.Text = "";
            }

            // Plain fields are copied straight from the model. Numeric links are shown with
            // ToString, so a zero id appears as "0".
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            txtHBatchNo.Text = BillOld.omodel.HBatchNo;
            txtHOutProcPlanBillNo.Text = BillOld.omodel.HOutProcPlanBillNo;
            txtHOutProcPlanInterID.Text = BillOld.omodel.HOutProcPlanInterID.ToString();
            txtHOutProcPlanEntryID.Text = BillOld.omodel.HOutProcPlanEntryID.ToString();
            txtHInProcPlanBillNo.Text = BillOld.omodel.HInProcPlanBillNo;
            txtHInProcPlanInterID.Text = BillOld.omodel.HInProcPlanInterID.ToString();
            txtHInProcPlanEntryID.Text = BillOld.omodel.HInProcPlanEntryID.ToString();
            txtHQty.Text = BillOld.omodel.HQty.ToString();
            txtHSeOrderBillNo.Text = BillOld.omodel.HSeOrderBillNo;
            txtHSeOrderInterID.Text = BillOld.omodel.HSeOrderInterID.ToString();
            txtHSeOrderEntryID.Text = BillOld.omodel.HSeOrderEntryID.ToString();

            txtHBacker.Text = BillOld.omodel.HBacker;
            txtHBackDate.Text = BillOld.omodel.HBackDate;

            txtHChecker.Text = BillOld.omodel.HChecker;
            txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            txtHMaker.Text = BillOld.omodel.HMaker;
            txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            txtHUpDater.Text = BillOld.omodel.HUpDater;
            txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
            txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;


            // One grid row is marked per detail record. RowCount - 1 leaves out the grid's
            // trailing new-row line, so a row is added only when the marked rows reach it.
            // Example: a grid showing just the new-row line has RowCount 1; for n = 0, 0 >= 0 adds
            // a row, and row 0 gets "*".
            int n = 0;
            foreach (ClsSc_ProcessMoveBillSub s in BillOld.DetailColl)
            {
                if (n >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                grdMain.Rows[n].Cells[HTagCol].Value = "*";
                n++; 
            }

            // Buttons are recomputed last, after the audit, close and void labels have been
            // filled, because Sub_OperStatus reads them.
            Sub_OperStatus();
        }

        /// <summary>
        /// 进行保存前的数据合法性进行检查
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {
            // Required ids come from the Tag of each picker box, read through isLong. A Tag of
            // "0", which the TextChanged handlers write when a box is cleared, stops the save with
            // the matching message. Product, unit and both work centres are checked in that order;
            // resources, employees and plan links are not checked here.
            if (ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHUnitID.Tag) == 0)
            {
                MessageBox.Show("单位没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHOutCenterID.Tag) == 0)
            {
                MessageBox.Show("转出工作中心没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHInCenterID.Tag) == 0)
            {
                MessageBox.Show("接收工作中心没有选择！", "提示");
                return false;
            }

            //单据号保存前再检查一次(检查是否有其他人取了相同的单据号)
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            // Reached only when all four ids are non-zero and IsExistBillNo does not report the
            // number as taken.
            return true;
        }

        /// <summary>
        /// 保存数据过程
        /// </summary>
        /// <returns></returns>
        private bool Sub_SaveBill()
        {
            ClsSc_ProcessMoveBillSub s = new ClsSc_ProcessMoveBillSub();
            // BillNew is rebuilt from scratch on each save, so its HInterID stays 0 unless the
            // edit branch below copies BillOld's id into it.
            BillNew = new ClsSc_ProcessMoveBill();
            if (!Sub_AllowSave())
            {
                return false;
            }
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            // Year and period are derived from the bill date. A date in month 3 gives HPeriod 3,
            // with its year in HYear.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HICMOBillNo = txtHICMOBillNo.Text.Trim();
            // Picker-backed ids are read from the Tags, and typed ids and the quantity from the
            // Text, through isLong and isDoule.
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag);
            BillNew.omodel.HBatchNo = txtHBatchNo.Text.Trim();
            BillNew.omodel.HOutProcPlanBillNo = txtHOutProcPlanBillNo.Text.Trim();
            BillNew.omodel.HOutProcPlanInterID = ClsPub.isLong(txtHOutProcPlanInterID.Text);
            BillNew.omodel.HOutProcPlanEntryID = ClsPub.isLong(txtHOutProcPlanEntryID.Text);
            BillNew.omodel.HInProcPlanBillNo = txtHInProcPlanBillNo.Text.Trim();
            BillNew.omodel.HInProcPlanInterID = ClsPub.isLong(txtHInProcPlanInterID.Text);
            BillNew.omodel.HInProcPlanEntryID = ClsPub.isLong(txtHInProcPlanEntryID.Text);
            BillNew.omodel.HOutCenterID = ClsPub.isLong(txtHOutCenterID.Tag);
            BillNew.omodel.HInCenterID = ClsPub.isLong(txtHInCenterID.Tag);
            BillNew.omodel.HOutSourceID = ClsPub.isLong(txtHOutSourceID.Tag);
            BillNew.omodel.HInSourceID = ClsPub.isLong(txtHInSourceID.Tag);
            BillNew.omodel.HQty = ClsPub.isDoule(txtHQty.Text);
            BillNew.omodel.HOutEmpID = ClsPub.isLong(txtHOutEmpID.Tag);
            BillNew.omodel.HInEmpID = ClsPub.isLong(txtHInEmpID.Tag);
            BillNew.omodel.HSeOrderBillNo = txtHSeOrderBillNo.Text.Trim();
            BillNew.omodel.HSeOrderInterID = ClsPub.isLong(txtHSeOrderInterID.Text);
            BillNew.omodel.HSeOrderEntryID = ClsPub.isLong(txtHSeOrderEntryID.Text);
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.DetailColl = new System.Collections.Generic.List<ClsSc_ProcessMoveBillSub>();
            for (int n = 0; n < grdMain.RowCount - 1; n++)
            {
            }
            Boolean k;

            // Add inserts through AddBill. Any other status updates through ModifyBill, using the
            // id copied from BillOld above.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                k = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                k = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (k == true)
            {
                BillChange = true;

                // The success message shows the trimmed number from the box, which is the number
                // just stored in HBillNo.
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");

                //将编辑类型改为浏览
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    // After an insert, BillNew's HInterID is copied into BillOld and Sub_ShowBill
                    // reloads from the database, so the screen then shows stored values. After an
                    // edit, the form simply returns to Browse with the typed values still on
                    // screen.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    //保存ID序号
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    //以读取数据库中的数据形式显示
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                }
                // Runs in both cases so the header locks and the browse buttons return.
                Sub_OperStatus();    //操作界面方式
                return true;
            }

            else
            {
                // On failure BillStatus stays Add or Edit, so the user can correct the input and
                // save again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }

        }

        private void initGrid()
        {
        }

        private void RowCount(int sRow, int sTag)
        {
        }



        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            //取消选择时则直接跳出
            ClsK3_Department_View v = new ClsK3_Department_View();
            v.WherePart = txtHInCenterID.Text.Trim();
            if (v.RefreshView())
            {
                txtHInCenterID.Text = v.oModel.HName;
                txtHInCenterID.Tag = v.oModel.HItemID.ToString();
            }
            else
                txtHInCenterID.Text = "";
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            //如果为空,则客商代码为空
            if (txtHInCenterID.Text.Trim() == "")
            {
                txtHInCenterID.Tag = "0";
                txtHInCenterNumber.Text = "";
            }
        }
        /// <summary>
        /// 表格事件标记为修改标记
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            // Marks the cell's row as changed by writing "*" into the tag column.
            Int32 r = oCell.Row;
            Int32 c = oCell.Col;
            grdMain.Rows[r].Cells[HTagCol].Value = "*";
            return true;
        }


        private bool IsNullRow(Int32 Row)
        {
            return false;
        }

        private bool CheckGridRow(Int32 Row)
        {
            Cell k = new Cell();
            for (Int32 c = 0; c < grdMain.ColumnCount; c++)
            {
                k.Row = Row;
                k.Col = c;
            }

            return true;
        }
        /// <summary>
        /// 在表格输入的键盘事件
        /// </summary>
        /// <param name="sKeyCode"></param>
        /// <param name="sRow"></param>
        /// <param name="sCol"></param>

        private void Sub_GridKey(Int32 sKeyCode, Int32 sRow, Int32 sCol, DataGridViewTextBoxEditingControl oEdit)
        {
        }


        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
        }

        private void FillSelectData(List<BillSelect> oList, Boolean b)
        {
            // Only the first selection is used: k starts at -1 and becomes 0 on the first item, so
            // later items fall through. A selection of bill type "3715" is looked up by its main
            // and sub ids and written into the out or in side according to b; selections of any
            // other type are ignored.
            ClsCN c = new ClsCN();


            Int32 k = -1;

            foreach (BillSelect oSel in oList)
            {
                if (k == -1)
                {
                    k++;
                    if (oSel.BillType == "3715") //工序计划单
                    {
                        // Main and sub ids are converted with isLong before being placed in the
                        // query text. The view's first table is handed on whole.
                        DataSet dSet = c.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hmainid=" +
                            ClsPub.isLong(oSel.BillMainID) + " and hsubid=" + ClsPub.isLong(oSel.BillSubID), "h_v_Sc_ProcessPlanList");
                        Sub_WriteInForm(dSet.Tables[0], b);

                    }
                }

            }
        }

        private void Sub_WriteInForm(DataTable oTable, Boolean b)
        {
            // Reads the first row only, so the table must hold at least one row. Columns are
            // addressed by the view's captions, so renaming a view column breaks this mapping.
            // Task number, material, unit and sales order fields are written for both sides.
            txtHICMOBillNo.Text = ClsPub.isStrNull(oTable.Rows[0]["任务单号"]);
            txtHICMOBillNo.Tag = ClsPub.isStrNull(oTable.Rows[0]["HICMOInterID"]);
            txtHMaterNumber.Text = ClsPub.isStrNull(oTable.Rows[0]["物料代码"]);
            txtHMaterID.Tag = ClsPub.isStrNull(oTable.Rows[0]["HMaterID"]);
            txtHMaterID.Text = ClsPub.isStrNull(oTable.Rows[0]["物料名称"]);
            txtHMaterModel.Text = ClsPub.isStrNull(oTable.Rows[0]["规格型号"]);
            txtHUnitNumber.Text = ClsPub.isStrNull(oTable.Rows[0]["计量单位代码"]);
            txtHUnitID.Tag = ClsPub.isStrNull(oTable.Rows[0]["HUnitID"]);
            txtHUnitID.Text = ClsPub.isStrNull(oTable.Rows[0]["计量单位"]);
            // b is true for the out (转出) side and false for the in (接收) side. The same plan
            // columns fill that side's plan ids and number, work centre and resource boxes.
            if (b == true)
            {
                txtHOutProcPlanInterID.Text = ClsPub.isStrNull(oTable.Rows[0]["HMainID"]);
                txtHOutProcPlanEntryID.Text = ClsPub.isStrNull(oTable.Rows[0]["HSubID"]);
                txtHOutProcPlanBillNo.Text = ClsPub.isStrNull(oTable.Rows[0]["单据号"]);
                txtHOutCenterNumber.Text = ClsPub.isStrNull(oTable.Rows[0]["工作中心代码"]);
                txtHOutCenterID.Tag = ClsPub.isStrNull(oTable.Rows[0]["HCenterID"]);
                txtHOutCenterID.Text = ClsPub.isStrNull(oTable.Rows[0]["工作中心"]);
                txtHOutSourceNumber.Text = ClsPub.isStrNull(oTable.Rows[0]["资源代码"]);
                txtHOutSourceID.Tag = ClsPub.isStrNull(oTable.Rows[0]["HSourceID"]);
                txtHOutSourceID.Text = ClsPub.isStrNull(oTable.Rows[0]["生产资源"]);
            }
            else
            {
                txtHInProcPlanInterID.Text = ClsPub.isStrNull(oTable.Rows[0]["HMainID"]);
                txtHInProcPlanEntryID.Text = ClsPub.isStrNull(oTable.Rows[0]["HSubID"]);
                txtHInProcPlanBillNo.Text = ClsPub.isStrNull(oTable.Rows[0]["单据号"]);
                txtHInCenterNumber.Text = ClsPub.isStrNull(oTable.Rows[0]["工作中心代码"]);
                txtHInCenterID.Tag = ClsPub.isStrNull(oTable.Rows[0]["HCenterID"]);
                txtHInCenterID.Text = ClsPub.isStrNull(oTable.Rows[0]["工作中心"]);
                txtHInSourceNumber.Text = ClsPub.isStrNull(oTable.Rows[0]["资源代码"]);
                txtHInSourceID.Tag = ClsPub.isStrNull(oTable.Rows[0]["HSourceID"]);
                txtHInSourceID.Text = ClsPub.isStrNull(oTable.Rows[0]["生产资源"]);
            }
            txtHSeOrderInterID.Text = ClsPub.isStrNull(oTable.Rows[0]["销售订单主ID"]);
            txtHSeOrderEntryID.Text = ClsPub.isStrNull(oTable.Rows[0]["销售订单子ID"]);
            txtHSeOrderBillNo.Text = ClsPub.isStrNull(oTable.Rows[0]["销售订单号"]);
        }

        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            //取消选择时则直接跳出
            ClsK3_Material_View v = new ClsK3_Material_View();
            ClsK3_Unit_View k2 = new ClsK3_Unit_View();

            // On a confirmed pick, the id goes into Tag first. GetInfoByID then reloads the
            // material to fill the name, code and model, and to look up its unit, which replaces
            // any unit chosen earlier.
            if (v.RefreshView() == true)
            {
                txtHMaterID.Tag = v.omodel.HItemID.ToString();
                if (v.GetInfoByID(v.omodel.HItemID))
                {
                    txtHMaterNumber.Text = v.omodel.HNumber;
                    txtHMaterID.Text = v.omodel.HName;
                    txtHMaterModel.Text = v.omodel.HModel;
                    if (k2.GetInfoByID(v.omodel.HUnitID))
                    {
                        txtHUnitID.Tag = k2.omodel.HItemID.ToString();
                        txtHUnitID.Text = k2.omodel.HName;
                        txtHUnitNumber.Text = k2.omodel.HNumber;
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
                // On cancel, the material texts are blanked. When the name box held a name,
                // clearing it fires txtHMaterID_TextChanged, which resets the Tag to "0", so
                // Sub_AllowSave then reports the product as missing.
                txtHMaterID.Text = "";
                txtHMaterNumber.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            //取消选择时则直接跳出
            ClsK3_Unit_View v = new ClsK3_Unit_View();
            // A pick fills the name, id and code. A cancel blanks the name, which through
            // txtHUnitID_TextChanged resets the id to "0".
            if (v.RefreshView() == true)
            {
                txtHUnitID.Text = v.oModel.HName;
                txtHUnitID.Tag = v.oModel.HItemID.ToString();
                txtHUnitNumber.Text = v.oModel.HNumber;
            }
            else
            {
                txtHUnitID.Text = "";
                txtHUnitNumber.Text = "";
            }
        }

        private void cmdHOutCenterID_Click_1(object sender, EventArgs e)
        {
            //取消选择时则直接跳出
            ClsGy_WorkCenter_View v = new ClsGy_WorkCenter_View();
            // Same pattern for the out work centre: cancelling the picker clears the current
            // choice rather than keeping it.
            if (v.RefreshView() == true)
            {
                txtHOutCenterID.Text = v.oModel.HName;
                txtHOutCenterID.Tag = v.oModel.HItemID.ToString();
                txtHOutCenterNumber.Text = v.oModel.HNumber;
            }
            else
            {
                txtHOutCenterID.Text = "";
                txtHOutCenterNumber.Text = "";
            }
        }

        

        private void cmdHInCenterID_Click_1(object sender, EventArgs e)
        {
            //取消选择时则直接跳出
            ClsGy_WorkCenter_View v = new ClsGy_WorkCenter_View();
            // In work centre: same pick-or-clear pattern, with txtHInCenterID_TextChanged
            // resetting the id on a cleared name.
            if (v.RefreshView() == true)
            {
                txtHInCenterID.Text = v.oModel.HName;
                txtHInCenterID.Tag = v.oModel.HItemID.ToString();
                txtHInCenterNumber.Text = v.oModel.HNumber;
            }
            else
            {
                txtHInCenterID.Text = "";
                txtHInCenterNumber.Text = "";
            }
        }

        private void cmdHOutSourceID_Click(object sender, EventArgs e)
        {
            //取消选择时则直接跳出
            ClsGy_Source_View v = new ClsGy_Source_View();
            // Resources follow the same pattern; Sub_AllowSave does not require them, so a cleared
            // resource saves as id 0.
            if (v.RefreshView() == true)
            {
                txtHOutSourceID.Text = v.oModel.HName;
                txtHOutSourceID.Tag = v.oModel.HItemID.ToString();
                txtHOutSourceNumber.Text = v.oModel.HNumber;
            }
            else
            {
                txtHOutSourceID.Text = "";
                txtHOutSourceNumber.Text = "";
            }
        }

        private void cmdHInSourceID_Click(object sender, EventArgs e)
        {
            //取消选择时则直接跳出
            ClsGy_Source_View v = new ClsGy_Source_View();
            if (v.RefreshView() == true)
            {
                txtHInSourceID.Text = v.oModel.HName;
                txtHInSourceID.Tag = v.oModel.HItemID.ToString();
                txtHInSourceNumber.Text = v.oModel.HNumber;
            }
            else
            {
                txtHInSourceID.Text = "";
                txtHInSourceNumber.Text = "";
            }
        }

        private void cmdHOutEmpID_Click(object sender, EventArgs e)
        {
            //取消选择时则直接跳出
            ClsK3_Employee_View v = new ClsK3_Employee_View();
            // Employees have no code box; only the name and the id Tag are kept.
            if (v.RefreshView() == true)
            {
                txtHOutEmpID.Text = v.oModel.HName;
                txtHOutEmpID.Tag = v.oModel.HItemID.ToString();
            }
            else
            {
                txtHOutEmpID.Text = "";
            }
        }

        private void cmdHInEmpID_Click(object sender, EventArgs e)
        {
            //取消选择时则直接跳出
            ClsK3_Employee_View v = new ClsK3_Employee_View();
            if (v.RefreshView())
            {
                txtHInEmpID.Text = v.oModel.HName;
                txtHInEmpID.Tag = v.oModel.HItemID.ToString();
            }
            else
            {
                txtHInEmpID.Text = "";
            }
        }
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {

        }
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors are hooked, and only while a cell is current, so the handler
            // below can read the current row and column.
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key code with the current row index, column index and the captured
            // editor.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {

        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {

        }


        private void yl_Click(object sender, EventArgs e)
        {
            // Lets the user pick a print template registered under ModName. Only an OK result
            // builds the report and opens its preview.
            BLL.Gy_OpenTmp ofrm = new Gy_OpenTmp();
            ofrm.sBillName = ModName;
            ofrm.sBillModel = ModCaption;
            ofrm.ShowDialog();
            if (ofrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(ofrm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
            // Runs before each record is posted and copies header values from the on-screen
            // controls, so unsaved edits also appear in the preview.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHInCenterID.Text;
            Report.FieldByName("业务员").AsString = txtHMaterID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object on each call starts with no handlers, so handlers from an
            // earlier preview are not attached twice.
            Report = new GridppReport();
            // Templates are .grf files in the PrintTmp folder under the application path, named
            // after the chosen template.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            // Clearing a picker box by hand resets its id Tag to "0" and blanks the code box, so
            // no stale id is saved under an empty name. Sub_AllowSave relies on this for the
            // required fields.
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterNumber.Text = "";
            }
        }

        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            if (txtHUnitID.Text.Trim() == "")
            {
                txtHUnitID.Tag = "0";
                txtHUnitNumber.Text = "";
            }
        }

        private void txtHOutCenterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHOutCenterID.Text.Trim() == "")
            {
                txtHOutCenterID.Tag = "0";
                txtHOutCenterNumber.Text = "";
            }
        }

        private void txtHInCenterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHInCenterID.Text.Trim() == "")
            {
                txtHInCenterID.Tag = "0";
                txtHInCenterNumber.Text = "";
            }
        }

        private void txtHOutSourceID_TextChanged(object sender, EventArgs e)
        {
            if (txtHOutSourceID.Text.Trim() == "")
            {
                txtHOutSourceID.Tag = "0";
                txtHOutSourceNumber.Text = "";
            }
        }

        private void txtHInSourceID_TextChanged(object sender, EventArgs e)
        {
            if (txtHInSourceID.Text.Trim() == "")
            {
                txtHInSourceID.Tag = "0";
                txtHInSourceNumber.Text = "";
            }
        }

        private void txtHOutEmpID_TextChanged(object sender, EventArgs e)
        {
            // Employee boxes have no code box, so only the id is reset.
            if (txtHOutEmpID.Text.Trim() == "")
                txtHOutEmpID.Tag = "0";
        }

        private void txtHInEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHInEmpID.Text.Trim() == "")
                txtHInEmpID.Tag = "0";
        }

        private void cmdHOutProcPlanInterID_Click(object sender, EventArgs e)
        {
            // An empty where part asks the process-plan selector for an unfiltered list. true
            // writes the chosen plan into the out side.
            string wPart = "";
            Cls_S_Sc_ProcessPlan o3 = new Cls_S_Sc_ProcessPlan();
            if (o3.Refresh(wPart))
                FillSelectData(o3.oBillSelectColl,true);
        }

        private void cmdHInProcPlanInterID_Click(object sender, EventArgs e)
        {
            // Same selector, but false writes the chosen plan into the in side.
            string wPart = "";
            Cls_S_Sc_ProcessPlan o3 = new Cls_S_Sc_ProcessPlan();
            if (o3.Refresh(wPart))
                FillSelectData(o3.oBillSelectColl, false);
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The 其他 menu items call the same procedures as the toolbar. Sub_OperStatus does not
            // manage the Enabled state of these menu items.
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
            // Opens the column-hiding dialog for grdMain, keyed by the form's Name. When the
            // dialog closes, the stored hidden-column set is reapplied from the application path.
            BLL.Gy_GridView_Hide frm = new Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }


    }
}
