/*
 * Edits equipment repair acceptance bills in a WinForms form. Header fields sit in gbUp,
 * acceptance item lines sit in grdMain, and grdSum is kept in step with grdMain through oSumGrid.
 * Browsing loads the stored bill into BillOld through its DAL class, and Sub_ShowBill copies it
 * onto the controls. Saving builds a fresh BillNew from the controls and calls AddBill or
 * ModifyBill. BillStatus (Browse, Add, Edit) is the shared state that Sub_OperStatus turns into
 * toolbar enables, a locked or open header, and grid edit rights. The first display waits for one
 * timer tick after Load, and record operations return their failure text in ClsPub.sExeReturnInfo,
 * which the form shows in message boxes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using grproLib;
using Pub_Class;
using SQLHelper;
using BLL;
using DAL;
using Model;
using System.Collections.Generic;

namespace PayM
{
    public partial class Sb_EquipRepairCheckBill : Form
    {
        /// <summary>
        /// Column indexes into grdMain. initGrid creates exactly 20 columns, so 0 to 19 line up
        /// with these constants. initGrid, Sub_ShowBill, Sub_SaveBill and Sub_GridKey all address
        /// cells through them, so renumbering one means changing all four together.
        /// </summary>
        public const short HTagCol = 0;           //选择
        public const short HSnoCol = 1;           //序号

        /// <summary>
        /// The acceptance item's ID, code and name form a trio: the ID column is hidden,
        /// Sub_GridKey writes all three together, and Sub_SaveBill keeps a line only when the
        /// hidden ID is non-zero.
        /// </summary>
        public const short HRepairCheckIDCol = 2;         //验收项目ID
        public const short HRepairCheckNumberCol = 3;     //验收项目
        public const short HRepairCheckNameCol = 4;       //验收项目名称
        public const short HRepairCheckContentCol = 5;    //验收内容
        /// <summary>
        /// Same trio pattern for the line's responsible person, with the ID column hidden and the
        /// person picked with F7 on the code column.
        /// </summary>
        public const short HManagerIDCol = 6;             //负责人
        public const short HManagerNumberCol = 7;         //负责人NUmber
        public const short HManagerNameCol = 8;            //负责人名字

        /// <summary>
        /// Hidden column. Sub_ShowBill fills it from the stored line, while Sub_SaveBill does not
        /// read it and numbers lines from their grid position instead.
        /// </summary>
        public const short HEntryIDCol = 9;  //行号，主要被打印查询用

        public const short HRemarkCol = 10;          //备注
        /// <summary>
        /// The source-document link and relation columns are loaded by Sub_ShowBill and written
        /// back by Sub_SaveBill as they stand.
        /// </summary>
        public const short HSourceInterIDCol = 11;   //源单主ID
        public const short HSourceEntryIDCol = 12;   //源单子ID
        public const short HSourceBillNoCol = 13;    //源单号
        public const short HSourceBillTypeCol = 14;  //源单类型
        public const short HRelationQtyCol = 15;     //关联数量
        public const short HRelationMoneyCol = 16;   //关联金额
        /// <summary>
        /// Line close columns. The close date is shown only when a closer name is present, and
        /// Sub_SaveBill reads it back through ClsPub.isDate and the close type through
        /// ClsPub.isBool.
        /// </summary>
        public const short HCloseManCol = 17;        //关闭人
        public const short HEntryCloseDateCol = 18;  //关闭日期
        public const short HCloseTypeCol = 19;       //关闭类型


        #region 模块常量
        /// <summary>
        /// ModName and ModCaption are handed to the template dialog Gy_OpenTmp as sBillName and
        /// sBillModel by the preview, print and setup buttons.
        /// </summary>
        public const string ModName = "3911";
        public const string ModCaption = "设备维修验收单";
        public const string ModRightName = "Sb_EquipRepairCheckBill";
        //=========
        public const string ModRightNameEdit = "Sb_EquipRepairCheckBill_Edit";      //修改
        /// <summary>
        /// The Check right guards both check and uncheck, the Close right guards both close and
        /// reopen, and the Delete right guards delete, void and undo void. Each check passes the
        /// current user name to Security_Log.
        /// </summary>
        public const string ModRightNameCheck = "Sb_EquipRepairCheckBill_Check";      //审核
        public const string ModRightNameClose = "Sb_EquipRepairCheckBill_Close";      //关闭
        public const string ModRightNameDelete = "Sb_EquipRepairCheckBill_Delete";      //删除
        public const string ModRightNameMoney = "Sb_EquipRepairCheckBill_Money";      //查看金额
        public const string ModRightNameQty = "Sb_EquipRepairCheckBill_Qty";      //查看数量
        #endregion

        #region 变量
        /// <summary>
        /// Set to true after each successful write (check, uncheck, close, reopen, void, undo void,
        /// save, delete) and also when a delete fails.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Current mode. Sub_OperStatus maps it to button states, Sub_SaveBill uses it to choose
        /// AddBill or ModifyBill, and timer1_Tick uses it to choose between showing BillOld and
        /// starting a new bill.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// BillNew is rebuilt from the controls on each save and for a new bill. BillOld holds the
        /// bill on screen, and its omodel.HInterID is the key that show, edit, delete, check, close
        /// and void all work on.
        /// </summary>
        public DAL.ClsSb_EquipRepairCheckBill BillNew = new DAL.ClsSb_EquipRepairCheckBill();
        public DAL.ClsSb_EquipRepairCheckBill BillOld = new DAL.ClsSb_EquipRepairCheckBill();
        public long KeyID = 0;
        /// <summary>
        /// Binds grdMain to grdSum. Load sets its grids and serial-number column before the first
        /// timer tick uses it.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// True only in Add and Edit. While it is false, Sub_GridKey ignores keys and AllowEdit is
        /// told editing is off.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// The text box grdMain uses for the cell being edited. KeyDown is attached when the box is
        /// shown and detached when editing ends, so only one handler is live at a time.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl = null;
        /// <summary>
        /// Created afresh by Sub_SetReport for each preview or print. Its event handlers read the
        /// form's controls at the moment they fire.
        /// </summary>
        private GridppReport Report;
        #endregion

        #region 过程===============================
        public Sb_EquipRepairCheckBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the screen for a new or reloaded bill. The shared helper clears gbUp, the audit
        /// labels are blanked with the current user as maker, and initGrid rebuilds the detail
        /// grid. Sub_ShowBill runs this before filling, so any field whose lookup fails stays
        /// blank.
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

        private void Sub_EditBill()
        {
            // Each guard returns without changing mode. The order is: the right check, a fresh
            // reload, then the state checks.
            if (!ClsPub.Security_Log(Sb_EquipRepairCheckBill.ModRightNameEdit, 1, true, ClsPub.CurUserName)) return;
            string sInfo = "";
            // Reloads the bill by key so the checks below use the stored state, not what the
            // screen shows.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A non-empty checker means the bill is checked. An HBillStatus above 1 also blocks
            // editing; for example, a status of 2 stops here even when the bill is unchecked.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许修改", "提示");
                return;
            }
            // The form enters Edit only after every guard passes. The updater label then shows the
            // current user, and the bill number box is disabled for the edit.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();

            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        private void Sub_DeleteBill()
        {
            // Delete runs the same guards as Sub_EditBill, using the Delete right, and then asks
            // for OK/Cancel confirmation.
            if (!ClsPub.Security_Log(Sb_EquipRepairCheckBill.ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;
            string sInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo))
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
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // On failure the reason comes back in ClsPub.sExeReturnInfo and the screen stays
                // on the bill.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))	// 删除失败
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // After a delete the form moves to a neighbour. A fresh BillOld is used while
                // txtHBillNo still holds the deleted bill's number. Sub_Next is tried first, then
                // Sub_Prev if the key is still 0, and the screen is cleared if both leave it at 0.
                this.BillOld = new ClsSb_EquipRepairCheckBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                    Sub_Prev();
                if (BillOld.omodel.HInterID == 0) Sub_ClearBill();
                // Browse is set last so the toolbar matches whatever ended up on screen.
                BillStatus = ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves grdMain's column widths under the form's Name; mrlk passes the same key to
            // DefaultGridView.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row add and delete go through oSumGrid, the object that carries both grdMain and
            // grdSum.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain,this.Name);
        }

        private void Sub_AbandonBill()
        {
            // Asks only in Add or Edit; clicks in Browse do nothing. On OK the unsaved changes are
            // dropped by reloading the first bill, and Sub_First falls into a new bill when none
            // exists.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit ||
                BillStatus == ClsPub.Enum_BillStatus.Add)
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
        }

        /// <summary>
        /// Draws a grey 1-pixel underline beneath each audit label on panel2, from the label's left
        /// edge to its right edge at its bottom. For txtHMaker at (71, 13) with size 98 by 15, the
        /// line runs from (71, 28) to (169, 28). The lines are drawn on panel2's graphics each time
        /// the form paints.
        /// </summary>
        private void Sb_EquipRepairCheckBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            g.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height),
                 new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height),
                 new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height),
                 new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height),
                 new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height),
                 new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height),
                 new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height),
                 new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height),
                 new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height),
                 new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height),
                 new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        private void Sb_EquipRepairCheckBill_Load(object sender, EventArgs e)
        {
            // Wires oSumGrid to both grids and to the serial-number column before timer1's first
            // tick shows or creates a bill.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            this.Text = Sb_EquipRepairCheckBill.ModCaption;
            lblCaption.Text = Sb_EquipRepairCheckBill.ModCaption;
        }
        #endregion======

        private void Sub_First()
        {
            // Starts from a fresh BillOld. If no first bill is found, the form switches to adding
            // a new one instead of leaving an empty Browse screen.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSb_EquipRepairCheckBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
            else
                Sub_AddBill();
        }
        private void Sub_Prev()
        {
            // Previous and next move relative to the bill number in txtHBillNo and reuse BillOld.
            // When there is no neighbour nothing is reloaded and the screen stays as it was,
            // though BillStatus is still set to Browse.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();
        }
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();
        }
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Unlike Sub_First, finding no bill leaves the screen as it is rather than starting a
            // new bill.
            BillOld = new ClsSb_EquipRepairCheckBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
        }

        #region 审核   
        private void Sub_CheckBill()
        {
            // Every state change follows the same steps: the right check; the helper's rule check
            // on BillOld, with its reason shown on refusal; the DAL call by key; and on success a
            // reload through Sub_ShowBill, so the stamps, picture and toolbar show the new state.
            if (!ClsPub.Security_Log(Sb_EquipRepairCheckBill.ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;
            string sInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许审核", "提示");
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

        #region 反审核   
        private void Sub_AbandonCheck()
        {
            // Uncheck shares the Check right with Sub_CheckBill.
            if (!ClsPub.Security_Log(Sb_EquipRepairCheckBill.ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;
            string sInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(this.BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许反审核", "提示");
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

        #region 关闭   
        private void Sub_CloseBill()
        {
            // Closing uses the Close right, as does its reversal in Sub_Cancel.
            if (!ClsPub.Security_Log(Sb_EquipRepairCheckBill.ModRightNameClose, 1, true, ClsPub.CurUserName)) return;
            string sInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许关闭", "提示");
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

        #region 恢复   
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(Sb_EquipRepairCheckBill.ModRightNameClose, 1, true, ClsPub.CurUserName)) return;
            string sInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(this.BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许恢复", "提示");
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

        #region 作废  
        private void Sub_Cancelltion()
        {
            // Void uses the Delete right, as does undo void in Sub_AbandonCancelltion.
            if (!ClsPub.Security_Log(Sb_EquipRepairCheckBill.ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;
            string sInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许作废", "提示");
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

        #region 撤销作废   
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(Sb_EquipRepairCheckBill.ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;
            string sInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sInfo))
            {
                MessageBox.Show(sInfo + "，不允许恢复正常", "提示");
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
        /// These four handlers route to the same close, reopen, void and undo void methods as the
        /// drop-down menu items.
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
            this.Close();
        }

        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Only gbUp is enabled or disabled here. The grid is never disabled; its colour just
            // shows the mode, while grdStatus and AllowEdit decide whether a cell can be edited.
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
        private void Sub_CopyBill()
        {
            // Copy keeps the header and grid on screen. It only switches to Add, issues a new bill
            // number and resets the audit stamps. Because the status is Add, Sub_SaveBill does not
            // copy BillOld's key and stores the lines as a new bill through AddBill.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo,true);//单据流水单号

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
            // Disables itself first, so this runs once, after the form has loaded. With BillStatus
            // at Browse it shows the bill for BillOld's key; otherwise it opens a new bill and
            // refreshes the sum grid.
            timer1.Enabled = false;
            //处理界面
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
                Sub_ShowBill();
            else
            {
                this.Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            }
        }

        private void Sb_EquipRepairCheckBill_FormClosing(object sender, FormClosingEventArgs e)
        {//关闭时保存
            // Stores grdMain's column widths under the form's Name on every close, after setting
            // BillStatus to Add.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void Sub_AddBill()
        {//增加模式----------------------
            // Both bill objects are replaced so no key from a previous bill carries into the new
            // one. The mode is set before clearing, so the header is enabled, and then a fresh
            // bill number is issued and focused.
            this.BillNew = new ClsSb_EquipRepairCheckBill();
            this.BillOld = new ClsSb_EquipRepairCheckBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            Sub_ClearBill();

            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo,true);//单据流水单号
            this.txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        public void Sub_OperStatus()
        {
            // Applies BillStatus to the toolbar, the header group and the grid edit flag. In
            // Browse it also reads the audit labels, so it must run after they are filled.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:
                    {
                        this.yl.Enabled = true;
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

                        // In Browse the stamps decide the state. No checker allows check, edit and
                        // delete, with no picture. A checker but no closer allows only uncheck and
                        // shows Checked.jpg. A checker and a closer turn off all four and show
                        // Closed.jpg. For example, a set checker with a blank closer takes the
                        // middle branch. The closer is never tested when the checker is blank.
                        if (this.txtHChecker.Text.Trim() == "")
                        {
                            sh.Enabled = true;
                            qsh.Enabled = false;
                            xg.Enabled = true;
                            sc.Enabled = true;
                            pic1.Visible = false;
                            pic1.Image = null;
                        }
                        else
                            if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // Pictures are loaded from the Pic folder under ClsPub.AppPath on each
                            // status refresh.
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
                        // A voider overrides the branch above: edit, delete, row, save, abandon
                        // and check buttons go off, and Deleted.jpg replaces the picture.
                        if (this.txtHDeleteMan.Text.Trim() != "")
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

                        break;
                    }
                case ClsPub.Enum_BillStatus.Add:		// 增加
                    {
                        // Add and Edit set the same states. Navigation, print preview, new, edit,
                        // delete, check and copy go off; row editing, save and abandon come on;
                        // exit stays available.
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
                        this.fz.Enabled = false;
                        pic1.Visible = false;
                        pic1.Image = null;
                        break;
                    }
                case ClsPub.Enum_BillStatus.Edit:
                    {
                        this.yl.Enabled = false;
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
                        this.fz.Enabled = false;

                        pic1.Visible = false;
                        pic1.Image = null;

                        break;
                    }
            }
        }

        public void Sub_ShowBill()
        {
            ClsGy_Department_View Dal1 = new ClsGy_Department_View();
            ClsGy_EquipMent_View Dal2 = new ClsGy_EquipMent_View();
            ClsGy_Repair_View viewDal5 = new ClsGy_Repair_View();
            ClsGy_Employee_View viewDal6 = new ClsGy_Employee_View();
            // Reloads BillOld by its key and rebuilds the screen from it. If the load fails, the
            // message is shown and the current screen is left untouched.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            // Each lookup puts the name into Text and the ID into Tag. Tag must be set after Text,
            // because the TextChanged handlers reset Tag to "0" when the text is blank. The same
            // employee view object serves both the acceptor and the manager.
            if (Dal2.GetInfoByID(BillOld.omodel.HEquipID))
            {
                txtHEquipID.Text = Dal2.oModel.HName;
                txtHEquipID.Tag = Dal2.oModel.HItemID.ToString();
            }
            if (viewDal6.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = viewDal6.oModel.HName;
                txtHEmpID.Tag = viewDal6.oModel.HItemID.ToString();
            }
            if (viewDal6.GetInfoByID(BillOld.omodel.HManagerID))
            {
                txtHManagerID.Text = viewDal6.oModel.HName;
                txtHManagerID.Tag = viewDal6.oModel.HItemID.ToString();
            }
            if (Dal1.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = Dal1.oModel.HName;
                txtHDeptID.Tag = Dal1.oModel.HItemID.ToString();
            }
            txtHBillNo.Text = BillOld.omodel.HBillNo; //单据号
            dtpHDate.Value = BillOld.omodel.HDate; //单据日期
            txtHRemark.Text = BillOld.omodel.HRemark; //备注
            txtHCheckResult.Text = BillOld.omodel.HCheckResult;   //验收结论
            dtpHCheckBeginDate.Value = BillOld.omodel.HCheckBeginDate;  //维修日期
            txtHExplanation.Text = BillOld.omodel.HExplanation;   //摘要
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;   //内部单据号
            // The audit labels come straight from the model strings, and Sub_OperStatus later
            // reads them to set the toolbar.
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

            #region 明细
            int i = 0;
            foreach (ClsSb_EquipRepairCheckBillSub oDetailInfo in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                // "*" marks the row as loaded in the hidden tag column.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HRepairCheckIDCol].Value = oDetailInfo.HRepairCheckID.ToString();
                // Code and name are filled only when the lookup by ID succeeds; the ID is written
                // either way.
                if (viewDal5.GetInfoByID(oDetailInfo.HRepairCheckID))
                {
                    oRow.Cells[HRepairCheckNumberCol].Value = viewDal5.oModel.HNumber;
                    oRow.Cells[HRepairCheckNameCol].Value = viewDal5.oModel.HName;
                }
                oRow.Cells[HRepairCheckContentCol].Value = oDetailInfo.HRepairCheckContent;
                oRow.Cells[HManagerIDCol].Value = oDetailInfo.HManagerID.ToString();
                if (viewDal6.GetInfoByID(oDetailInfo.HManagerID))
                {
                    oRow.Cells[HManagerNumberCol].Value = viewDal6.oModel.HNumber;
                    oRow.Cells[HManagerNameCol].Value = viewDal6.oModel.HName;
                }
                oRow.Cells[HEntryIDCol].Value = oDetailInfo.HEntryID.ToString();
                oRow.Cells[HRemarkCol].Value = oDetailInfo.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oDetailInfo.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oDetailInfo.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oDetailInfo.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oDetailInfo.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oDetailInfo.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = oDetailInfo.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = oDetailInfo.HCloseMan;
                // The close date is left blank when the line has no closer.
                oRow.Cells[HEntryCloseDateCol].Value = oDetailInfo.HCloseMan == "" ? "" : oDetailInfo.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = oDetailInfo.HCloseType;
                i++;
            }
            #endregion
            // The sum grid is refreshed before Sub_OperStatus, so both reflect the filled rows and
            // the loaded stamps.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// Returns false after showing the first problem found. The department and employee must be
        /// picked, so their Tags hold non-zero IDs, and the bill number must not already exist.
        /// </summary>
        private bool Sub_AllowSave()
        {
            // A blank field has Tag "0" through its TextChanged handler, so clearing the text is
            // enough to fail here.
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("生产车间没有选择！","提示");
                return false;
            }


            if (ClsPub.isLong(txtHEmpID.Tag) == 0)
            {
                MessageBox.Show("生产班组没有选择！", "提示");
                return false;
            }


            // The current mode and BillOld's key are passed to IsExistBillNo along with the
            // trimmed number.
            if (this.BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), this.BillStatus,this.BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！","提示");
                return false;
            }

            for (int i = 0; i < grdMain.RowCount ; i++ )
            {
                if (IsNullRow(i))
                {
                    continue;
                }
            }
            return true;
        }

        private bool Sub_SaveBill()
        {
            ClsSb_EquipRepairCheckBillSub oDetailInfo = new ClsSb_EquipRepairCheckBillSub();
            // A fresh BillNew is built on every attempt, so nothing from an earlier failed save
            // carries over.
            BillNew = new ClsSb_EquipRepairCheckBill();
            lblCaption.Focus();
            if (!Sub_AllowSave()) return false;

            // Edit and Copy carry BillOld's key over; Add keeps the fresh object's key.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (BillStatus == ClsPub.Enum_BillStatus.Copy)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;

            int year = 0;
            int period = 0;
            string sInfo = "";
            // Year and period are derived from the bill date by the helper. A date it refuses
            // stops the save with its reason.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref year, ref period, ref sInfo))
            {
                MessageBox.Show(sInfo, "提示");
                return false;
            }
            BillNew.omodel.HYear = year;
            BillNew.omodel.HPeriod = period;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim(); //单据号
            BillNew.omodel.HDate = dtpHDate.Value; //单据日期
            BillNew.omodel.HRemark = txtHRemark.Text.Trim(); //备注

            // IDs come from the Tags set by the pickers and lookups, never from the displayed
            // names.
            BillNew.omodel.HEquipID = ClsPub.isLong(txtHEquipID.Tag);           //设备
            BillNew.omodel.HCheckResult = ClsPub.isStrNull(txtHCheckResult.Text);   //验收结论
            BillNew.omodel.HCheckBeginDate = dtpHCheckBeginDate.Value;              //维修日期

            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);               //验收人
            BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag);       //负责人
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag); //验收部门
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);   //摘要
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);   //内部单据号

            BillNew.DetailColl = new List<ClsSb_EquipRepairCheckBillSub>();

            #region 明细
            // Only rows with a non-zero acceptance item ID are saved; blank and cancelled rows are
            // skipped.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HRepairCheckIDCol].Value) != 0)
                {
                    ClsSb_EquipRepairCheckBillSub oDetailInfo1 = new ClsSb_EquipRepairCheckBillSub();
                    #region 公共字段
                    // The entry number is the grid row position plus one, so skipped rows leave
                    // gaps. Items in rows 0 and 2 with row 1 empty are stored as entries 1 and 3.
                    oDetailInfo1.HEntryID = i + 1;
                    
                    #region 表中必录字段
                    oDetailInfo1.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HRemarkCol].Value);
                    oDetailInfo1.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HSourceInterIDCol].Value);
                    oDetailInfo1.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HSourceEntryIDCol].Value);
                    oDetailInfo1.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HSourceBillTypeCol].Value);
                    oDetailInfo1.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HSourceBillNoCol].Value);
                    oDetailInfo1.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HRelationQtyCol].Value);
                    oDetailInfo1.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HRelationMoneyCol].Value);
                    oDetailInfo1.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HCloseManCol].Value);
                    oDetailInfo1.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HEntryCloseDateCol].Value);
                    oDetailInfo1.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HCloseTypeCol].Value);



                    #endregion

                    #endregion

                    #region 本单据字段

                    oDetailInfo1.HRepairCheckID = ClsPub.isLong(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HRepairCheckIDCol].Value);         //验收项目
                    oDetailInfo1.HManagerID = ClsPub.isLong(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HManagerIDCol].Value);                 //负责人
                    oDetailInfo1.HRepairCheckContent = ClsPub.isStrNull(grdMain.Rows[i].Cells[Sb_EquipRepairCheckBill.HRepairCheckContentCol].Value);    //验收内容

                    #endregion

                    BillNew.DetailColl.Add(oDetailInfo1);
                }
            }
            #endregion

            bool isSucess = false;
            // Add inserts a new bill; every other mode modifies the bill that has BillNew's key.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                isSucess = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                isSucess = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (isSucess)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, BillNew's key is copied into BillOld and the bill is reloaded in
                // Browse. After an edit the mode changes to Browse without a reload, so the screen
                // keeps the values as typed.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    this.BillOld.omodel.HInterID = this.BillNew.omodel.HInterID;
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
                // On failure the mode stays as it was, so the user can correct the bill and save
                // again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        private void initGrid()
        {
            // Rebuilds grdMain with 20 columns, one per index constant, sets the headers, and
            // hides the tag, item ID, entry and manager ID columns.
            grdMain.ColumnCount = 20;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[Sb_EquipRepairCheckBill.HSnoCol].HeaderText = "序号";
            grdMain.Columns[Sb_EquipRepairCheckBill.HRepairCheckNumberCol].HeaderText = "验收项目代码";
            grdMain.Columns[Sb_EquipRepairCheckBill.HRepairCheckNameCol].HeaderText = "验收项目";
            grdMain.Columns[Sb_EquipRepairCheckBill.HRepairCheckContentCol].HeaderText = "验收内容";
            grdMain.Columns[Sb_EquipRepairCheckBill.HManagerNumberCol].HeaderText = "负责人代码";
            grdMain.Columns[Sb_EquipRepairCheckBill.HManagerNameCol].HeaderText = "负责人名称";
            grdMain.Columns[Sb_EquipRepairCheckBill.HRemarkCol].HeaderText = "备注";
            grdMain.Columns[Sb_EquipRepairCheckBill.HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[Sb_EquipRepairCheckBill.HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[Sb_EquipRepairCheckBill.HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[Sb_EquipRepairCheckBill.HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[Sb_EquipRepairCheckBill.HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[Sb_EquipRepairCheckBill.HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[Sb_EquipRepairCheckBill.HCloseManCol].HeaderText = "行关闭人";
            grdMain.Columns[Sb_EquipRepairCheckBill.HEntryCloseDateCol].HeaderText = "关闭时间";
            grdMain.Columns[Sb_EquipRepairCheckBill.HCloseTypeCol].HeaderText = "手工关闭";

            grdMain.Columns[Sb_EquipRepairCheckBill.HTagCol].Visible = false;
            grdMain.Columns[Sb_EquipRepairCheckBill.HRepairCheckIDCol].Visible = false;
            grdMain.Columns[Sb_EquipRepairCheckBill.HEntryIDCol].Visible = false;
            grdMain.Columns[Sb_EquipRepairCheckBill.HManagerIDCol].Visible = false;


            string cCols = ""; string cNotEdit = "";
            // Adding a short to a string concatenates, so this builds "3,7,5,10": the item code,
            // manager code, content and remark columns. The list goes to initGridLast together
            // with an empty cNotEdit list.
            cCols = Sb_EquipRepairCheckBill.HRepairCheckNumberCol
                    + "," + Sb_EquipRepairCheckBill.HManagerNumberCol
                    + "," + Sb_EquipRepairCheckBill.HRepairCheckContentCol
                    + "," + Sb_EquipRepairCheckBill.HRemarkCol;
            Xt_BaseBillFun.initGridLast(cCols, cNotEdit, oSumGrid);
        }

        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)//数量字段
            {
            }
        }

        /// <summary>
        /// Clears oSumGrid's edit flag and accepts every cell.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int nRow = oCell.Row;
            int nCol = oCell.Col;
            oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            return true;
        }
        
        /// <summary>
        /// Handles keys typed in a grid cell editor while in Add or Edit, after flagging oSumGrid
        /// as editing. F7 in a code column opens the matching picker.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            
            ClsGy_Department_View Dal1 = new ClsGy_Department_View();
            ClsGy_EquipMent_View Dal2 = new ClsGy_EquipMent_View();
            ClsGy_Repair_View viewDal5= new ClsGy_Repair_View();
            ClsGy_Employee_View viewDal6=new ClsGy_Employee_View ();
            if (!grdStatus) return;
            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            {
                case (int)Keys.F7://从帮助文件中选择数据

                    switch (sCol)
                    {
                        
                        // On a pick, the hidden ID, code and name are written, and the editor text
                        // is set to the code so the value committed when editing ends is the
                        // picked code. On cancel, all three cells are cleared with ID 0, and
                        // Sub_SaveBill then skips that row.
                        case Sb_EquipRepairCheckBill.HRepairCheckNumberCol:
                            {
                                viewDal5.WherePart = "";
                                if (viewDal5.RefreshView())
                                {
                                    grdMain.Rows[sRow].Cells[Sb_EquipRepairCheckBill.HRepairCheckIDCol].Value = viewDal5.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[Sb_EquipRepairCheckBill.HRepairCheckNumberCol].Value = viewDal5.oModel.HNumber;
                                    grdMain.Rows[sRow].Cells[Sb_EquipRepairCheckBill.HRepairCheckNameCol].Value = viewDal5.oModel.HName;
                                    oEdit.Text = viewDal5.oModel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[Sb_EquipRepairCheckBill.HRepairCheckIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[Sb_EquipRepairCheckBill.HRepairCheckNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[Sb_EquipRepairCheckBill.HRepairCheckNameCol].Value = "";
                                }                 
                            }
                            break;

                        // Same pattern for the manager columns, using the employee view.
                        case Sb_EquipRepairCheckBill.HManagerNumberCol:
                            {
                                viewDal6.WherePart = "";
                                if (viewDal6.RefreshView())
                                {
                                    grdMain.Rows[sRow].Cells[Sb_EquipRepairCheckBill.HManagerIDCol].Value = viewDal6.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[Sb_EquipRepairCheckBill.HManagerNumberCol].Value = viewDal6.oModel.HNumber;
                                    grdMain.Rows[sRow].Cells[Sb_EquipRepairCheckBill.HManagerNameCol].Value = viewDal6.oModel.HName;
                                    oEdit.Text = viewDal6.oModel.HNumber;
                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[Sb_EquipRepairCheckBill.HManagerIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[Sb_EquipRepairCheckBill.HManagerNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[Sb_EquipRepairCheckBill.HManagerNameCol].Value = "";
                                } 
                            }
                            break;
                    }
                    break;
            }
        }

        private bool IsNullRow(int Row)
        {
            return true;
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled whenever AllowEdit returns true for the current column, given
            // grdStatus and oSumGrid.
            int nCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, nCol))
                e.Cancel = true;
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps grdSum aligned with grdMain as it scrolls and marks the current row.
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.RowCount(e.RowIndex, 0);

            // Detaches the KeyDown handler attached in grdMain_EditingControlShowing, so reusing
            // the editor for the next cell does not add a second handler.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }

        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                // Only text-box editors get the F7 handling; editors of other types are not
                // hooked.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = e.Control as DataGridViewTextBoxEditingControl;

                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the key value with the current row and column, and Sub_GridKey writes into
            // that row.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        #region 预览打印============================
        private void yl_Click(object sender, EventArgs e)
        {
            // The template chooser runs first, and only an OK result loads the chosen template and
            // opens the preview.
            Gy_OpenTmp f = new Gy_OpenTmp();
            f.sBillName = Sb_EquipRepairCheckBill.ModName;
            f.sBillModel = Sb_EquipRepairCheckBill.ModCaption;
            f.ShowDialog();
            if (f.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(f.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
            // Fills the template's header fields by name, so these names must match fields defined
            // in the template. The values are read from the controls when the report posts its
            // record.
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
            Report = new GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // BeforePostRecord fills the header fields, and FetchRecord supplies the detail rows
            // from grdMain through the hidden grdPrint.
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()//重表格设置中的直接拉列
        {
            Utility.FillRecordToReport(Report, grdMain, grdPrint, 2);
        }


        #endregion

        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template dialog and prints nothing afterwards, whatever the result.
            Gy_OpenTmp f = new Gy_OpenTmp();
            f.sBillName = Sb_EquipRepairCheckBill.ModName;
            f.sBillModel = Sb_EquipRepairCheckBill.ModCaption;
            f.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            // Same flow as yl_Click, but prints the report instead of previewing it.
            Gy_OpenTmp f = new Gy_OpenTmp();
            f.sBillName = Sb_EquipRepairCheckBill.ModName;
            f.sBillModel = Sb_EquipRepairCheckBill.ModCaption;
            f.ShowDialog();
            if (f.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(f.sOpenTmp);
                Report.Print(true);
            }
        }


        /// <summary>
        /// Rebuilds the grid, then adds one row for each selected entry of bill type "3708" and
        /// fills it from the source view by main and sub ID. Other entries are skipped.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet oSet;
            ClsCN oCn = new ClsCN();

            // Changelock is held while rows are added and released before the sum grid is
            // refreshed.
            oSumGrid.Changelock = true;

            this.initGrid();
            int j = -1;
            // j counts only the entries that add a row, so the row index passed on is the row just
            // added.
            foreach (DBUtility.BillSelect oModel in oList)
            {
                if (oModel.BillType == "3708")
                {
                    j = j + 1;
                    grdMain.Rows.Add();
                    // Application.DoEvents lets the form repaint between rows.
                    Application.DoEvents();

                    // The source row is read from h_v_Sc_ICMOSortBillList_Source by main and sub
                    // ID and handed to Sub_WriteInForm with the index of the row just added.
                    oSet = oCn.RunProcReturn("select * from h_v_Sc_ICMOSortBillList_Source where hmainid=" + oModel.BillMainID + " and hsubid=" + oModel.BillSubID, "h_v_Sc_ICMOSortBillList_Source");
                    this.Sub_WriteInForm(oSet.Tables[0], j);
                    Application.DoEvents();
                }
            }

            oSumGrid.Changelock = false;

            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);

        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {

        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu items call the same operations as the toolbar, with the same rights and
            // checks.
            this.Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After the dialog closes, HideGridView applies the column visibility for this form's
            // Name and AppPath to grdMain.
            Gy_GridView_Hide f = new Gy_GridView_Hide();
            f.KeyItem = this.Name;
            f.oGrd = grdMain;
            f.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            // Header picker pattern: a pick sets the name and the ID. Cancelling clears the text,
            // which makes txtHManagerID_TextChanged reset the Tag to "0".
            DAL.ClsGy_Employee_View dal = new DAL.ClsGy_Employee_View();
            if (dal.RefreshView())
            {
                txtHManagerID.Text = dal.oModel.HName;
                txtHManagerID.Tag = dal.oModel.HItemID.ToString();
            }
            else
            {
                txtHManagerID.Text = "";
            }
        }

        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            // Only blank text resets the ID; typing other text leaves the Tag from the last pick.
            if (txtHManagerID.Text.Trim() == "")
            {
                txtHManagerID.Tag = "0";
            }
        }

        private void cmdHEquipID_Click(object sender, EventArgs e)
        {
            // Same picker pattern for the equipment field, using the equipment view.
            DAL.ClsGy_EquipMent_View dal = new DAL.ClsGy_EquipMent_View();
            if (dal.RefreshView())
            {
                txtHEquipID.Text = dal.oModel.HName;
                txtHEquipID.Tag = dal.oModel.HItemID.ToString();
            }
            else
            {
                txtHEquipID.Text = "";
            }
        }

        private void txtHEquipID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEquipID.Text.Trim() == "")
            {
                txtHEquipID.Tag = "0";
            }
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            // Same picker pattern for the acceptor, using the employee view.
            DAL.ClsGy_Employee_View dal = new DAL.ClsGy_Employee_View();
            if (dal.RefreshView())
            {
                txtHEmpID.Text = dal.oModel.HName;
                txtHEmpID.Tag = dal.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            // A blank acceptor gives Tag "0", which Sub_AllowSave refuses.
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // Same picker pattern for the department, using the department view.
            DAL.ClsGy_Department_View dal = new DAL.ClsGy_Department_View();
            if (dal.RefreshView())
            {
                txtHDeptID.Text = dal.oModel.HName;
                txtHDeptID.Tag = dal.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // A blank department gives Tag "0", which Sub_AllowSave refuses.
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }
    }
}
