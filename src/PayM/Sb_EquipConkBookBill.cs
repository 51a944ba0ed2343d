/*
 * Edits one equipment fault record: header fields in gbUp, detail rows in grdMain with a totals
 * grid, and audit labels in panel2. BillOld holds the record on screen and is loaded by its
 * HInterID, while BillNew is rebuilt from the screen on each save. BillStatus (Browse, Add or
 * Edit) is set by every action and then applied by Sub_OperStatus, either directly or through
 * Sub_ShowBill, which turns the toolbar and the input areas on or off. Lookup buttons store the
 * chosen item's ID in the text box's Tag, and Sub_SaveBill reads the IDs from those Tags and from
 * the hidden ID columns of the grid. A one-shot timer tick after loading decides whether the form
 * opens on a stored bill or on a blank new one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DAL;
using Pub_Class;
using SQLHelper;
using Model;
using DBUtility;

namespace PayM
{
    public partial class Sb_EquipConkBookBill : System.Windows.Forms.Form
    {

        #region  窗体内部变量定义

        /// <summary>
        /// Column indexes into grdMain. initGrid sets ColumnCount to 20, so they run from 0 to 19,
        /// and Sub_ShowBill, Sub_SaveBill and Sub_GridKey all address cells through them.
        /// </summary>
        public const short HTagCol = 0;		//标识
        public const short HSnoCol = 1;		//序号
        public const short HConkReasonIDCol = 2;		//故障原因
        public const short HConkReasonNumberCol = 3;		//故障原因代码
        public const short HConkReasonNameCol = 4;		//故障原因名称
        public const short HConkExplanationCol = 5;		//故障原因描述
        public const short HManagerIDCol = 6;		//负责人
        public const short HManagerNumberCol = 7;		//负责人代码
        public const short HManagerNameCol = 8;		//负责人名称
        public const short HEntryIDCol = 9;		//分录号
        public const short HRemarkCol = 10;		//备注
        public const short HSourceInterIDCol = 11;		//源单主内码
        public const short HSourceEntryIDCol = 12;		//源单子内码
        public const short HSourceBillNoCol = 13;		//源单单号
        public const short HSourceBillTypeCol = 14;		//源单类型
        public const short HRelationQtyCol = 15;		//关联数量
        public const short HRelationMoneyCol = 16;		//关联金额
        public const short HCloseManCol = 17;		//行关闭人
        public const short HEntryCloseDateCol = 18;		//关闭时间
        public const short HCloseTypeCol = 19;		//手工关闭

        /// <summary>
        /// 只适用用此通用修改窗口，一个窗口支持多套权限。即模块标识不用改变，其余的权限名称，打开视图里保存时都可以方便修改
        /// </summary>

        public const string ModName = "3907";
        /// <summary>
        /// Used as the window title, as the caption label and, with ModName, as the key passed to
        /// the print-template chooser.
        /// </summary>
        public const string ModCaption = "设备事故登记表";

        /// <summary>
        /// Permission keys passed to ClsPub.Security_Log. Each action continues only when that call
        /// returns true: edit uses the Edit key; check and uncheck use the Check key; close and
        /// reopen use the Close key; delete, void and unvoid use the Delete key.
        /// </summary>
        public const string ModRightName = "Sb_EquipConkBookBill";//功能权限名称
        public const string ModRightNameEdit = "Sb_EquipConkBookBill_Edit";
        public const string ModRightNameCheck = "Sb_EquipConkBookBill_Check";
        public const string ModRightNameClose = "Sb_EquipConkBookBill_Close";
        public const string ModRightNameDelete = "Sb_EquipConkBookBill_Delete";
        public const string ModRightNameMoney = "Sb_EquipConkBookBill_Money";
        public const string ModRightNameQty = "Sb_EquipConkBookBill_Qty";

        /// <summary>
        /// Rebuilt from the screen at the start of every save and then written through AddBill or
        /// ModifyBill. Its BillType is also passed to CreateBillCode for new bill numbers.
        /// </summary>
        public DAL.ClsSb_EquipConkBookBill BillNew = new DAL.ClsSb_EquipConkBookBill();
        /// <summary>
        /// The bill currently shown. Navigation, status actions and Sub_ShowBill all work on
        /// BillOld.omodel.HInterID. The code treats an HInterID of 0 as no bill loaded.
        /// </summary>
        public DAL.ClsSb_EquipConkBookBill BillOld = new DAL.ClsSb_EquipConkBookBill();

        /// <summary>
        /// Set to true after each call that writes to the store. It is also set when a delete
        /// fails.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Drives Sub_OperStatus, and Sub_SaveBill uses it to choose between insert and update.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// True only in Add and Edit. It gates the F7 lookups in Sub_GridKey and is passed to
        /// AllowEdit when a cell starts editing.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// Links grdMain with the totals grid grdSum. Sb_EquipConkBookBill_Load fills its fields
        /// before any show or add runs.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();

        #endregion

        public Sb_EquipConkBookBill()
        {
            InitializeComponent();
        }
        #region  窗体内部使用函数

        /// <summary>
        /// 清除单据
        /// </summary>
        public void Sub_ClearBill()
        {
            // The helper clears the header group box. If that empties a lookup text box, its
            // TextChanged handler also resets the Tag to "0". The current user is shown as maker
            // before the bill is saved.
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
            // initGrid rebuilds the grid columns, so any detail rows on screen are discarded.
            initGrid();
        }
        /// <summary>
        /// 编辑单据
        /// </summary>
        private void Sub_EditBill()
        {
            // Edit checks, in order: the permission, a fresh reload of the bill from the store,
            // that the bill is not checked, that HBillStatus is 1 or less, and then the shared
            // helper. The first failure shows a message and stops.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName)) return;

            string sErrInfo = "";

            // The reload updates BillOld.omodel only, not the screen. The checks below therefore
            // see the stored state even if the screen is out of date.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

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

            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许修改", "提示");
                return;
            }

            // Sub_OperStatus in Edit enables the header and grid entry. The updater label takes
            // the current user at once, but the bill number stays locked so the key of an existing
            // bill is not changed.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;

        }
        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Delete runs the same reload and state checks as edit. It asks for confirmation only
            // after every check has passed.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;
            string sErrInfo = "";

            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrInfo))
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

            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许删除", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // A failed delete still sets BillChange and leaves the screen on the same bill.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                MessageBox.Show("删除成功", "提示");
                BillChange = true;
                // The next bill is found from the number still in txtHBillNo, which belongs to the
                // deleted bill. If no next bill exists the HInterID stays 0, so the previous bill
                // is tried. If that also fails the form is cleared.
                BillOld = new ClsSb_EquipConkBookBill();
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
        

        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's column layout under this form's Name. The same key is used on
            // closing and by the column-hiding dialog.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row adding and removing go through oSumGrid, so the totals grid is kept in step with
            // grdMain.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Passes grdMain and this form's Name to DefaultGridView, the same key that bclk_Click
            // and closing use for SaveGrid.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        
        
        private void Sub_AbandonBill()//放弃更改
        {
            // The prompt appears only in Add or Edit. On OK, Sub_First drops all unsaved screen
            // values and loads the first stored bill, or opens a new bill if none exists.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    Sub_First();
            }
        }
        private void Sb_EquipConkBookBill_Paint(object sender, PaintEventArgs e)
        {
            // Runs on each paint of the form. It draws a one-pixel gray line along the bottom edge
            // of each of the ten audit labels in panel2.
            System.Drawing.Graphics g = panel2.CreateGraphics();
            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Gray);
            p.Width = 1;
            // The line runs from (Left, Top+Height) to (Left+Width, Top+Height). For txtHMaker at
            // (71,13) with size 98x15, it goes from (71,28) to (169,28).
            g.DrawLine(p, new System.Drawing.Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new System.Drawing.Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new System.Drawing.Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new System.Drawing.Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new System.Drawing.Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new System.Drawing.Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new System.Drawing.Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new System.Drawing.Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new System.Drawing.Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new System.Drawing.Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new System.Drawing.Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        private void Sub_ControlLocation()//控件调整
        {
            

        }
        private void Sb_EquipConkBookBill_Load(object sender, EventArgs e)
        {
            // Wires the totals helper to both grids, with the sequence column as HSnoCol. This
            // must be done before the first timer tick calls SetSumGrid.
            oSumGrid.NoCol = Sb_EquipConkBookBill.HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        private void Sub_First()//首张
        {
            // BillOld is replaced, so the first bill is found without reference to the current
            // one. If no bill exists at all, the form falls back to a new blank bill.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSb_EquipConkBookBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
            else
                Sub_AddBill();
        }
        private void Sub_Prev()//上张
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Previous and next are looked up relative to the bill number shown in txtHBillNo.
            // BillStatus becomes Browse even when nothing is found, and the toolbar is redrawn
            // only through Sub_ShowBill.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();
        }
        private void Sub_Next()//下张
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();
        }
        private void Sub_Last()//末张
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Unlike Sub_First, finding no bill leaves the screen as it was.
            BillOld = new ClsSb_EquipConkBookBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
        }
        private void Sub_CheckBill()
        {
            // The six status actions below follow one pattern: a permission check, a pre-check
            // helper whose error text is put in front of the refusal message, and a DAL call on
            // BillOld's HInterID. On success Sub_ShowBill reloads the bill so the audit labels and
            // toolbar show the new state. These actions do not reload the bill before the
            // pre-check.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;
            string sErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许审核", "提示");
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
        private void Sub_AbandonCheck()
        {
            // Unchecking is guarded by the same Check permission as checking.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName)) return;
            string sErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许反审核", "提示");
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
        private void Sub_CloseBill()//关闭单据
        {
            // Closing and the reopen in Sub_Cancel share the Close permission.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;
            string sErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许关闭", "提示");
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
        private void Sub_Cancel()
        {
            // Reverses a close through CancelClose, with the same reload on success.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;
            string sErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许恢复", "提示");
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
        private void Sub_Cancelltion()
        {
            // Voiding and restoring a void are guarded by the Delete permission, not by a separate
            // one.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;
            string sErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许作废", "提示");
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
        private void Sub_AbandonCancelltion()
        {
            // Restores a voided bill through AbandonCancelltion. Success reloads the bill, which
            // clears the Deleted.jpg state if the void label comes back empty.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;

            string sErrInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo + "，不允许恢复正常", "提示");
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
            Close();
        }
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Disabling the group box disables every header control inside it. The grid is only
            // recolored here; editing in it is gated by grdStatus instead.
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
            // The copy keeps every header value and grid row on screen and only issues a new
            // number and resets the audit labels. Because the status is Add and not Copy,
            // Sub_SaveBill inserts it as a new bill through AddBill.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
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
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The designer enables the timer, so this runs once after the form starts, and it
            // turns itself off first so it never repeats. Browse shows the bill whose ID BillOld
            // already holds; any other status opens a new bill.
            timer1.Enabled = false;

            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                // The totals grid is synced again after the add has rebuilt the empty grid.
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }
        private void Sb_EquipConkBookBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            // Column widths are saved on every close, including closes while a bill is unsaved.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// 增加单据
        /// </summary>
        private void Sub_AddBill()
        {
            // Both bill objects are replaced, so nothing from the last bill reaches the new one.
            // The toolbar is switched to Add before the clear, and a new bill number is generated
            // afterwards.
            BillNew = new ClsSb_EquipConkBookBill();
            BillOld = new ClsSb_EquipConkBookBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        /// <summary>
        /// 单据按扭设置
        /// </summary>
        public void Sub_OperStatus()//单据按扭设置
        {
            // Toolbar state follows BillStatus. Browse allows navigation and status actions. Add and
            // modify allow only entry, save and abandon.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse://浏览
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
                    // Three exclusive states come from the audit labels. An empty checker means
                    // unchecked: check is allowed and no stamp is shown. Checked with no closer
                    // shows Checked.jpg and allows uncheck only. Checked and closed shows
                    // Closed.jpg and allows neither. A closer on an unchecked bill still falls in
                    // the first case.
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
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {


                            // Checked bills cannot be edited or deleted from the toolbar.
                            // Sub_EditBill and Sub_DeleteBill also refuse them after reloading.
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // Image.FromFile throws if the picture is not found under the
                            // application's Pic folder.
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
                    // A non-empty void label overrides the earlier choice. Every editing and
                    // checking button is switched off and the Deleted.jpg stamp replaces any
                    // other.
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
                    // set, dy and the items under qt are not switched here, so they stay available
                    // in every status and rely on their own checks.
                    Sub_LrtextStatus(false);		//不可修改
                    grdStatus = false;
                    break;
                // Add and Edit set the same buttons. Entry, row changes, save and abandon are on;
                // navigation, copy, check and preview are off; any stamp is hidden.
                case ClsPub.Enum_BillStatus.Add://增加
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
                    Sub_LrtextStatus(true);			//可修改
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.Edit://编辑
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
                    Sub_LrtextStatus(true);			//可修改
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;


            }
        }

        public void Sub_ShowBill()
        {
            // The same lookup objects are reused for the header fields and every detail row. The
            // reason lookup serves both the header fault type and the row reasons.
            ClsGy_Employee_View oEmp = new ClsGy_Employee_View();
            ClsGy_Department_View oMO = new ClsGy_Department_View();
            ClsGy_EquipMent_View oEM = new ClsGy_EquipMent_View();
            ClsGy_ConkReason_View oRR = new ClsGy_ConkReason_View();
            // The bill is reloaded by ID before anything on screen changes. On failure the message
            // shows and the old screen stays as it was.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // The clear also rebuilds the grid, so rows from the previous bill never remain.
            Sub_ClearBill();
            // Text is set before Tag in each lookup field. The TextChanged handler could reset the
            // Tag to "0", and the ID written afterwards wins. An ID that the lookup does not find
            // leaves the field empty with Tag "0".
            if (oEM.GetInfoByID(BillOld.omodel.HEquipID))
            {
                txtHEquipID.Text = oEM.oModel.HName;
                txtHEquipID.Tag = oEM.oModel.HItemID.ToString();
            }
            if (oRR.GetInfoByID(BillOld.omodel.HConkTypeID))
            {
                txtHConkTypeID.Text = oRR.oModel.HName;
                txtHConkTypeID.Tag = oRR.oModel.HItemID.ToString();
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = oEmp.oModel.HName;
                txtHEmpID.Tag = oEmp.oModel.HItemID.ToString();
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HManagerID))
            {
                txtHManagerID.Text = oEmp.oModel.HName;
                txtHManagerID.Tag = oEmp.oModel.HItemID.ToString();
            }
            if (oMO.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = oMO.oModel.HName;
                txtHDeptID.Tag = oMO.oModel.HItemID.ToString();
            }
            // Audit labels are filled from the stored model. Sub_OperStatus, called at the end,
            // reads them to pick the toolbar state.
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            dtpHConkBeginDate.Value = BillOld.omodel.HConkBeginDate;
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

            int i = 0;
            foreach (ClsSb_EquipConkBookBillSub oSubModel in BillOld.DetailColl)
            {
                // A row is added whenever the index reaches the last row, so one spare row always
                // follows the details. For example, with 1 row: i=0 adds a row (2 rows), i=1 adds
                // another (3 rows).
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                // "*" marks a row that came from the stored bill. IDs and numbers are written as
                // strings, and save converts them back with ClsPub.isLong and isDoule.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HConkReasonIDCol].Value = oSubModel.HConkReasonID.ToString();
                if (oRR.GetInfoByID(oSubModel.HConkReasonID))
                {
                    oRow.Cells[HConkReasonNumberCol].Value = oRR.oModel.HNumber;
                    oRow.Cells[HConkReasonNameCol].Value = oRR.oModel.HName;
                }
                oRow.Cells[HConkExplanationCol].Value = oSubModel.HConkExplanation;
                oRow.Cells[HManagerIDCol].Value = oSubModel.HManagerID.ToString();
                if (oEmp.GetInfoByID(oSubModel.HManagerID))
                {
                    oRow.Cells[HManagerNumberCol].Value = oEmp.oModel.HNumber;
                    oRow.Cells[HManagerNameCol].Value = oEmp.oModel.HName;
                }
                oRow.Cells[HEntryIDCol].Value = oSubModel.HEntryID.ToString();
                oRow.Cells[HRemarkCol].Value = oSubModel.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oSubModel.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSubModel.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSubModel.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSubModel.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oSubModel.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = oSubModel.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = oSubModel.HCloseMan;
                // The close date is shown only when the row has a closer; otherwise the cell is
                // blank.
                oRow.Cells[HEntryCloseDateCol].Value = oSubModel.HCloseMan == "" ? "" : oSubModel.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = oSubModel.HCloseType;
                i++;
            }
            // The totals grid is synced after all rows are written, and the toolbar is redrawn
            // last, once the audit labels are filled.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        private bool Sub_AllowSave()
        {

            // Only the department and the finder Tags are required. An ID of 0, which is also what
            // a cleared text box gets, blocks the save.
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("生产车间没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHEmpID.Tag) == 0)
            {
                MessageBox.Show("生产班组没有选择！", "提示");
                return false;
            }
            // The status and the loaded ID are passed to the duplicate check along with the
            // trimmed bill number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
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
        private bool Sub_SaveBill()
        {
            Model.ClsSb_EquipConkBookBillSub oSubModel = new Model.ClsSb_EquipConkBookBillSub();
            // BillNew is rebuilt for every save attempt, so nothing from a failed attempt is
            // carried over.
            BillNew = new ClsSb_EquipConkBookBill();
            lblCaption.Focus();
            if (!Sub_AllowSave()) return false;

            // Edit reuses the loaded bill's HInterID so ModifyBill updates that record. In Add the
            // ID is left as the new object has it.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else
            {
                // Copy also keeps the loaded ID.
                if (BillStatus == ClsPub.Enum_BillStatus.Copy)
                {
                    BillNew.omodel.HInterID = BillOld.omodel.HInterID;
                }
            }

            string sErrInfo = "";
            int iYear = 0, iPeriod = 0;

            // Year and period are derived from the bill date. A date the helper rejects stops the
            // save before anything is written.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sErrInfo))
            {
                MessageBox.Show(sErrInfo, "提示");
                return false;
            }

            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Lookup IDs come from the Tags set by the picker buttons, not from the text typed in
            // the boxes.
            BillNew.omodel.HEquipID = ClsPub.isLong(txtHEquipID.Tag);
            BillNew.omodel.HConkTypeID = ClsPub.isLong(txtHConkTypeID.Tag);
            BillNew.omodel.HConkBeginDate = dtpHConkBeginDate.Value;
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);

            BillNew.DetailColl = new List<ClsSb_EquipConkBookBillSub>();
            // Only rows with a non-zero reason ID are saved, so blank and spare rows are skipped.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HConkReasonIDCol].Value) != 0)
                {
                    oSubModel = new ClsSb_EquipConkBookBillSub();
                    // Entry IDs are rebuilt from the grid position, not read from HEntryIDCol.
                    // Reasons in rows 0 and 2 with row 1 blank save as entries 1 and 3.
                    oSubModel.HEntryID = i+1;
                    oSubModel.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oSubModel.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oSubModel.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oSubModel.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oSubModel.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oSubModel.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oSubModel.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oSubModel.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oSubModel.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    oSubModel.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    oSubModel.HConkReasonID = ClsPub.isLong(grdMain.Rows[i].Cells[HConkReasonIDCol].Value);
                    oSubModel.HManagerID = ClsPub.isLong(grdMain.Rows[i].Cells[HManagerIDCol].Value);
                    oSubModel.HConkExplanation = ClsPub.isStrNull(grdMain.Rows[i].Cells[HConkExplanationCol].Value);
                    BillNew.DetailColl.Add(oSubModel);
                }

            }

            bool flag;
            // Only add inserts. Every other status, including Copy, goes through ModifyBill with
            // the kept ID.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                // Add inserts the bill; Edit and any other status update it by BillNew's HInterID.
                flag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                flag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }


            if (flag)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an insert, BillOld takes the HInterID that BillNew holds after AddBill,
                // and Sub_ShowBill reloads the saved bill by it.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else
                    if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                    {
                        // After an Edit save the screen is not reloaded; it keeps the values as
                        // entered, and only the toolbar is reset.
                        BillStatus = ClsPub.Enum_BillStatus.Browse;
                    }
                Sub_OperStatus();
                return true;

            }
            else
            {
                // On failure the status stays Add or Edit, so the user can correct the entry and
                // save again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }

        }


        

        #endregion

        private void initGrid()
        {
            // Twenty columns match the index constants. The ID, tag and entry columns are hidden,
            // and users see codes and names only.
            this.grdMain.ColumnCount = 20;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HConkReasonNumberCol].HeaderText = "故障原因代码";
            grdMain.Columns[HConkReasonNameCol].HeaderText = "故障原因名称";
            grdMain.Columns[HConkExplanationCol].HeaderText = "故障原因描述";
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

            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HConkReasonIDCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HManagerIDCol].Visible = false;

            string sColName, sColWidth;
            // With the current constants sColName is "3,7,5,10" and sColWidth is "3".
            sColName = HConkReasonNumberCol.ToString() + "," + HManagerNumberCol.ToString() + "," + HConkExplanationCol.ToString() + "," +  HRemarkCol.ToString();
            sColWidth = HConkReasonNumberCol.ToString() ;
            Xt_BaseBillFun.initGridLast(sColName, sColWidth, oSumGrid);

        }

        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)
            {
            }




        }

        public bool CheckGridCell(Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;


            // Clears the totals helper's edit flag and returns true for any cell.
            oSumGrid.EditStatus = false;


            return true;
        }
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            return true;
        }
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Employee_View oEmp = new ClsGy_Employee_View();
            ClsGy_Department_View oMO = new ClsGy_Department_View();
            ClsGy_EquipMent_View oEM = new ClsGy_EquipMent_View();
            ClsGy_ConkReason_View oRR = new ClsGy_ConkReason_View();

            // Lookups work only in Add or Edit. Any key pressed while editing a cell marks the
            // totals helper as being edited.
            if (!grdStatus) return;
            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {

                        // F7 in the reason code column opens the unfiltered reason picker. A pick
                        // fills the hidden ID, code and name cells. The code is also written into
                        // the editing control, because that control's text is committed to the
                        // cell when editing ends.
                        case HConkReasonNumberCol:
                            oRR.WherePart = "";
                            if (oRR.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HConkReasonIDCol].Value = oRR.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HConkReasonNumberCol].Value = oRR.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HConkReasonNameCol].Value = oRR.oModel.HName;
                                EditingControl.Text = oRR.oModel.HNumber;
                            }
                            else
                            {
                                // Cancelling the picker clears the row's reason. With ID 0,
                                // Sub_SaveBill skips the row.
                                grdMain.Rows[sRow].Cells[HConkReasonIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HConkReasonNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HConkReasonNameCol].Value = "";
                            }
                            break;
                        // The same pattern for the row manager, using the employee picker and the
                        // three manager columns.
                        case HManagerNumberCol:
                            oEmp.WherePart = "";
                            if (oEmp.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HManagerIDCol].Value = oEmp.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HManagerNumberCol].Value = oEmp.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HManagerNameCol].Value = oEmp.oModel.HName;
                                EditingControl.Text = oEmp.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HManagerIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HManagerNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HManagerNameCol].Value = "";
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
            // The edit is cancelled when AllowEdit returns true for the current column and grid
            // status.
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling realigns the totals grid with grdMain and shows the current row.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #region  Key事件定义
        /// <summary>
        /// 输完录入单元值可作用，否则移动时因为没有失去原单元格所有不作用
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl = null;
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                // The grid reuses its editing text box from cell to cell. Unhooking here keeps
                // KeyDown from being attached again each time editing starts, which would run
                // Sub_GridKey several times per key.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        //单元格失去光标
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

        }
        //调整表格时
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    // Only text editing controls are hooked, so F7 lookups work only in text
                    // cells.
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // The key value and the current cell's position are passed on to Sub_GridKey.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        //激活Grid右下角
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion Key事件定义

        /// <summary>
        /// On OK the name and ID are stored. On cancel the text is cleared, and its TextChanged
        /// handler then resets the Tag to "0", so a cancelled pick removes the previous choice.
        /// </summary>
        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            ClsGy_Employee_View oMo = new ClsGy_Employee_View();
            if (oMo.RefreshView())
            {
                txtHManagerID.Text = oMo.oModel.HName;
                txtHManagerID.Tag = oMo.oModel.HItemID.ToString();
            }
            else
            {
                txtHManagerID.Text = "";
            }

        }
        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box by hand also drops the stored ID. Typing a name does not set one;
            // only the picker does.
            if (txtHManagerID.Text.Trim() == "")
            {
                txtHManagerID.Tag = "0";
            }
        }
        private void cmdHEquipID_Click(object sender, EventArgs e)
        {
            // Equipment picker: same Text-then-Tag pattern, and cancelling clears the selection.
            ClsGy_EquipMent_View OM = new ClsGy_EquipMent_View();
            if (OM.RefreshView())
            {
                txtHEquipID.Text = OM.oModel.HName;
                txtHEquipID.Tag = OM.oModel.HItemID.ToString();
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
        private void cmdHConkTypeID_Click(object sender, EventArgs e)
        {
            // The fault type uses the same reason lookup as the grid's reason column.
            ClsGy_ConkReason_View oTM = new ClsGy_ConkReason_View();
            if (oTM.RefreshView())
            {
                txtHConkTypeID.Text = oTM.oModel.HName;
                txtHConkTypeID.Tag = oTM.oModel.HItemID.ToString();
            }
            else
            {
                txtHConkTypeID.Text = "";
            }
        }
        private void txtHConkTypeID_TextChanged(object sender, EventArgs e)
        {
            if (txtHConkTypeID.Text.Trim() == "")
            {
                txtHConkTypeID.Tag = "0";
            }
        }
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            // The finder is picked from the employee list. Sub_AllowSave requires this selection.
            ClsGy_Employee_View oMo = new ClsGy_Employee_View();
            if (oMo.RefreshView())
            {
                txtHEmpID.Text = oMo.oModel.HName;
                txtHEmpID.Tag = oMo.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }

        }
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // The department is picked from the department list. Sub_AllowSave requires this
            // selection.
            ClsGy_Department_View oMo = new ClsGy_Department_View();
            if (oMo.RefreshView())
            {
                txtHDeptID.Text = oMo.oModel.HName;
                txtHDeptID.Tag = oMo.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }

        }
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }

        #region  报表部份

        /// <summary>
        /// Created anew by Sub_SetReport for each preview or print, with both event handlers
        /// attached.
        /// </summary>
        grproLib.GridppReport Report;
        private void yl_Click(object sender, EventArgs e)
        {
            // The template chooser is keyed by ModName and ModCaption. Only an OK result builds
            // and previews the report.
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
            }

        }
        private void ReportBeforePostRecord()
        {
            // Header fields are filled from the screen, not from the stored bill, so unsaved
            // entries appear in the output.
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
            // Templates are loaded from the PrintTmp folder under the application path by the
            // chosen name plus ".grf".
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail records are taken from grdMain through grdPrint, the hidden grid.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 2);
        }


        #endregion

        #region  打印部份

        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template chooser on its own, without printing.
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                // Printing follows the same path as preview, but calls Print instead of
                // PrintPreview.
                Report.Print(true);
            }

        }

        #endregion

        #region  其他

        private void Sub_GridRelation(int iCol)
        {
        }

        private void FillSelectData(List<BillSelect> oList)
        {
            ClsCN oCN = new ClsCN();
            // Changelock is held while the grid is rebuilt and filled, and released before the
            // totals grid is synced.
            oSumGrid.Changelock = true;
            // Rows already on screen are discarded before the selection is copied in.
            this.initGrid();
            // sno counts only the selected entries that add a row, so each is written to the row
            // just added.
            int sno = -1;
            foreach (BillSelect oSel in oList)
            {
                // Only entries whose BillType is "3708" are taken in, each adding one row. Other
                // entries are passed over.
                if (oSel.BillType == "3708")
                {
                    sno++;
                    grdMain.Rows.Add();
                    // DoEvents lets the window repaint between rows while the selection is
                    // loading.
                    Application.DoEvents();
                    // The source row is read from the view by the selection's main and sub IDs,
                    // both converted with isLong.
                    DataSet oSet = oCN.RunProcReturn("select * from h_v_Sc_ICMOSortBillList_Source where hmainid=" + ClsPub.isLong(oSel.BillMainID) + " and hsubid=" + ClsPub.isLong(oSel.BillSubID), "h_v_Sc_ICMOSortBillList_Source");
                    Sub_WriteInForm(oSet.Tables[0], sno);
                    Application.DoEvents();
                }



            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }


        #endregion

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu items under qt call the same routines as the toolbar buttons, with the same
            // permission and state checks. Sub_OperStatus does not switch them.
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
            // The dialog receives this form's Name and grdMain. Once it closes, HideGridView
            // applies the hidden-column settings stored under that name.
            BLL.Gy_GridView_Hide frm = new BLL.Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

     }
}
