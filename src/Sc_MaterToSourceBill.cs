/*
 * A Windows Forms editor for one kind of bill. The header holds a task order, production resource,
 * equipment, worker, group, date and remark, and grdMain holds material rows with quantities and
 * barcodes. grdSum shows totals through oSumGrid. BillOld is the bill on screen, which
 * Sub_ShowBill reloads from its internal ID, while BillNew is rebuilt from the controls on every
 * save. BillStatus (Browse, Add or Edit) drives Sub_OperStatus, which switches the toolbar and
 * locks or unlocks the header. Load wires the grids first, then the first timer1 tick either shows
 * a bill or starts a new one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Pub_Class;
using SQLHelper;
using BLL;
using DBUtility;
using DAL;
using Model;

namespace WorkM
{
    public partial class Sc_MaterToSourceBill : Form
    {
        #region 定义
        /// <summary>
        /// Passed as sBillName to the template dialog in yl_Click, dy_Click and set_Click, so it
        /// selects which print templates are offered.
        /// </summary>
        public string ModName = "3786";//单据注册的模块
        /// <summary>
        /// Used as the window title, the caption label text and the dialog's sBillModel.
        /// </summary>
        public string ModCaption = "上料单";

        /// <summary>
        /// Replaced by a fresh instance in Sub_AddBill and at the start of every Sub_SaveBill, so
        /// no header values or rows carry over between saves. Its BillType also feeds
        /// ClsPub.CreateBillCode when a new bill number is generated.
        /// </summary>
        public DAL.ClsSc_MaterToSourceBill BillNew = new DAL.ClsSc_MaterToSourceBill();
        /// <summary>
        /// The bill being browsed. Its omodel.HInterID is the key that ShowBill, CheckBill,
        /// CloseBill, DeleteBill and the other state calls act on. Sub_First, Sub_Last, Sub_AddBill
        /// and a successful delete replace it with an empty instance before loading.
        /// </summary>
        public DAL.ClsSc_MaterToSourceBill BillOld = new DAL.ClsSc_MaterToSourceBill();

        #endregion

        #region
        /// <summary>
        /// Grid column index map, used by Sub_SaveBill, Sub_WriteInForm and initGrid, whose
        /// ColumnCount of 25 covers them.
        /// </summary>
        public const short HTagCol = 0;
        /// <summary>
        /// Also assigned to oSumGrid.NoCol in the Load handler, which tells the sum-grid helper
        /// which column holds the row number.
        /// </summary>
        public const short HSnoCol = 1;
        /// <summary>
        /// The key column of a detail row. IsNullRow, the save loop and the report fill all test
        /// it, and a row whose value here is zero is treated as empty and is not stored.
        /// </summary>
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HUnitIDCol = 6;
        public const short HUnitNumberCol = 7;
        public const short HUnitNameCol = 8;
        /// <summary>
        /// Sub_SaveBill rejects any kept row whose value here is zero or negative. initGrid passes
        /// this column and HPieceQtyCol to the sum grid as the totalled columns.
        /// </summary>
        public const short HQtyCol = 9;
        public const short HPieceQtyCol = 10;
        public const short HScanDateCol = 11;
        public const short HBarCodeCol = 12;
        public const short HBarCode_PackCol = 13;
        public const short HRemarkCol = 14;
        public const short HSourceInterIDCol = 15;
        public const short HSourceEntryIDCol = 16;
        public const short HSourceBillNoCol = 17;
        public const short HSourceBillTypeCol = 18;
        public const short HRelationQtyCol = 19;
        public const short HRelationMoneyCol = 20;
        public const short HCloseManCol = 21;
        public const short HEntryCloseDateCol = 22;
        public const short HCloseTypeCol = 23;
        /// <summary>
        /// Hidden and filled from the stored entry in Sub_ShowBill. Sub_SaveBill does not read it
        /// back and numbers entries from the row position instead.
        /// </summary>
        public const short HEntryIDCol = 24;
        #endregion
        public const string ModRightName = "Sc_MaterToSourceBill"; //权限名称
        /// <summary>
        /// Checked in Sub_DeleteBill and Sub_SaveBill. Deleting needs this edit right, not
        /// ModRightNameDelete.
        /// </summary>
        public const string ModRightNameEdit = "Sc_MaterToSourceBill_Edit";
        /// <summary>
        /// Guards both Sub_CheckBill and Sub_AbandonCheck, so whoever can check a bill can also
        /// uncheck it.
        /// </summary>
        public const string ModRightNameCheck = "Sc_MaterToSourceBill_Check";
        /// <summary>
        /// Guards both closing (Sub_CloseBill) and restoring a closed bill (Sub_Cancel).
        /// </summary>
        public const string ModRightNameClose = "Sc_MaterToSourceBill_Close";
        /// <summary>
        /// Guards voiding (Sub_Cancelltion) and un-voiding (Sub_AbandonCancelltion), not the delete
        /// button.
        /// </summary>
        public const string ModRightNameDelete = "Sc_MaterToSourceBill_Delete";
        public const string ModRightNameMoney = "Sc_MaterToSourceBill_Money";
        public const string ModRightNameQty = "Sc_MaterToSourceBill_Qty";

        #region 公共变量
       
        /// <summary>
        /// Set to true after a save or a check, uncheck, close, restore, void or un-void, and also
        /// when Sub_DeleteBill's delete call fails. It is public, so code that opens this form can
        /// read it.
        /// </summary>
        public bool BillChange = false;    //单据是否发生变化
        /// <summary>
        /// Starts as None. timer1_Tick treats any value other than Browse as "start a new bill", so
        /// a form opened without changing this field comes up in Add state.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus = ClsPub.Enum_BillStatus.None;
        public long KeyID = 0;
        /// <summary>
        /// True only in Add and Edit. Sub_GridKey and grdMain_CellLeave return at once when it is
        /// false, and it is passed to Xt_BaseBillFun.AllowEdit to decide whether a cell edit is
        /// cancelled.
        /// </summary>
        public bool grdStatus = false;                                         //表格是否焦点
        #region 定义操作Grid的变量
        /// <summary>
        /// Links grdMain to the totals grid. Its Changelock is set to true around bulk row fills in
        /// Sub_ShowBill and FillSelectData and cleared afterwards.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        /// <summary>
        /// Holds the text editor of the cell being edited. grdMain_EditingControlShowing hooks its
        /// KeyDown, grdMain_CellEndEdit unhooks it and sets this field back to null, and
        /// ProcessCmdKey reads its Text when Enter is pressed.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxEditingControl EditingControl;
        #endregion
        /// <summary>
        /// Created anew by Sub_SetReport before every preview or print, so each run gets fresh
        /// event hookups.
        /// </summary>
        private gregn6Lib.GridppReport Report; 
        #endregion

        #region 构造函数
        /// <summary>
        /// Only builds the controls. No bill is loaded until the first timer1 tick after the form
        /// is shown.
        /// </summary>
        public Sc_MaterToSourceBill()
        {
            InitializeComponent();
        }
        #endregion
        #region--Sub_ClearBill()
        /// <summary>
        /// Empties every input in the header group through the shared helper, then sets the maker
        /// label to the current user and blanks all other audit labels. initGrid then rebuilds the
        /// 25 grid columns. It is used when starting a new bill and when a delete leaves no bill to
        /// show.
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
        #region---Sub_EditBill()
        /// <summary>
        /// Reloads BillOld from the database before any check, so the checks use the stored state
        /// and not what is on screen. Editing is refused when the bill is already checked, when
        /// HBillStatus is above 1, or when Xt_BaseBillFun.Fun_AllowEditBill reports a reason, which
        /// it writes into sPara. Only after all these checks pass does the state switch to Edit.
        /// </summary>
        private void Sub_EditBill()
        {
            string sPara = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sPara))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A non-empty checker name means the bill is checked. For example, "" passes this test
            // and any name stops the edit here.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示"); return;
            }
            // Status values 0 and 1 pass, and any larger value blocks editing. The same threshold
            // is used for deleting.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示"); return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sPara))
            {
                MessageBox.Show(sPara + "，不允许修改", "提示");
                return;
            }

            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // The current user is shown as the updater during the edit; the stored value comes
            // back with the next Sub_ShowBill.
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number cannot be changed while editing. Sub_AddBill and Sub_CopyBill enable
            // it again.
            txtHBillNo.Enabled = false;
        }
        #endregion
        #region--Sub_DeleteBill()
        /// <summary>
        /// Applies the same reload and checks as Sub_EditBill, then asks for confirmation.
        /// Cancelling the dialog changes nothing.
        /// </summary>
        private void Sub_DeleteBill()

            {
                if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
                    return;
                string sPara = "";
                if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sPara))
                {
                    MessageBox.Show("此单据有错误！", "提示");
                    return;
                }
                if (BillOld.omodel.HChecker != "")
                {
                    MessageBox.Show("此单据已经被审核，不允许删除", "提示"); return;
                }
                if (BillOld.omodel.HBillStatus > 1)
                {
                    MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                    return;
                }
                if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sPara))
                {
                    MessageBox.Show(sPara + "，不允许删除", "提示");
                    return;
                }
                if (MessageBox.Show("确定要删除当前单据？", "提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // On failure the reason comes back through ClsPub.sExeReturnInfo and the
                    // deleted bill stays on screen.
                    if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        BillChange = true;
                        MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    }
                    else
                    {
                        MessageBox.Show("删除成功", "提示");
                        //尝试往下翻一张单据
                        BillOld = new DAL.ClsSc_MaterToSourceBill();
                        // The navigation calls use txtHBillNo.Text, which still holds the deleted
                        // bill's number, as the anchor. For example, if bill 0005 is deleted, the
                        // code tries the bill after 0005. If none is found it tries the one
                        // before, and if that also leaves HInterID at 0 it clears the form.
                        Sub_Next();
                        if (BillOld.omodel.HInterID == 0) Sub_Prev();

                        if (BillOld.omodel.HInterID == 0)
                            Sub_ClearBill();
                        // Browse is set even when the form has just been cleared, so the toolbar
                        // shows browse buttons over an empty bill.
                        BillStatus = ClsPub.Enum_BillStatus.Browse;
                        Sub_OperStatus();
                    }
                }
            }
            #endregion
        #region --bclk_Click()
        /*******************************************************
       * 方法  :  bclk_Click()
       * 说明  :  保存表格设置
       * 描述  :
       * *****************************************************/
        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves grdMain's column layout under the form's Name. FormClosing uses the same key,
            // and mrlk_Click resets the layout stored under that key.
            Xt_BaseBillFun.SaveGrid(grdMain, Name.ToString());
        }
        #endregion
        #region--AddRow_Click、DelRow_Click、mrlk_Click()
        /*******************************************************
      * 方法  :  AddRow_Click()、DelRow_Click()、mrlk_Click()
      * 说明  :  操作按钮增行、删行、默认列宽
      * 描述  :
      * *****************************************************/
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Adds a row through the sum-grid helper. Sub_OperStatus enables this button only in
            // Add and Edit.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            // Removes a row through the same helper, under the same Add/Edit restriction.
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default column widths for this form's name. The stored layout changes
            // only when it is saved again with bclk_Click or on closing.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        #endregion
        #region--Sub_AbandonBill()
        /// <summary>
        /// Acts only in Add or Edit; in Browse nothing happens. Confirming calls Sub_First, which
        /// reloads the first stored bill in Browse state, or starts a new bill when none exists.
        /// Cancelling keeps the unsaved input on screen.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add ||
                    BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    Sub_First();
            }
        }
        #endregion
        #region--Sc_MaterToSourceBill_Paint(object sender, PaintEventArgs e)
        /*******************************************************
       * 方法  :  Sc_MaterToSourceBill_Paint(object sender, PaintEventArgs e)
       * 说明  :  
       * 描述  :
       * *****************************************************/
        private void Sc_MaterToSourceBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a gray underline under each audit label in panel2 at the label's bottom edge.
            // For example, txtHMaker at (71,13) with size 98x15 gets a line from (71,28) to
            // (169,28). The graphics object and pen are created on every paint of the form.
            Graphics oLine = panel2.CreateGraphics();
            Pen oPen = new Pen(Color.Gray);
            oPen.Width = 1;
            oLine.DrawLine(oPen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            oLine.DrawLine(oPen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            oLine.DrawLine(oPen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            oLine.DrawLine(oPen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            oLine.DrawLine(oPen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            oLine.DrawLine(oPen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            oLine.DrawLine(oPen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            oLine.DrawLine(oPen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            oLine.DrawLine(oPen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            oLine.DrawLine(oPen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));

        }
        #endregion
        #region--Sub_ControlLocation()
        /// <summary>
        /// Has no body. timer1_Tick calls it once before the first display, so layout code placed
        /// here would run a single time at startup.
        /// </summary>
        private void Sub_ControlLocation()
        {
        }
        #endregion
        #region---Sc_MaterToSourceBill_Load(object sender, EventArgs e)
        /*******************************************************
      * 方法  :  Sc_MaterToSourceBill_Load
      * 说明  :  载入加载
      * 描述  :
      * *****************************************************/

        private void Sc_MaterToSourceBill_Load(object sender, EventArgs e)
        {
            // The sum grid helper is tied to grdMain and grdSum here, before any grid call
            // uses it.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            // The title and caption both come from ModCaption, so changing that field renames the
            // window.
            this.Text = ModCaption;

            lblCaption.Text = ModCaption;
        }
        #endregion
        #region Sub_First()
        /// <summary>
        /// Sets Browse before loading, so that Sub_ShowBill's final Sub_OperStatus call applies the
        /// browse layout. When no bill exists, the form falls into a new bill instead.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_MaterToSourceBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        #endregion
        #region--Sub_Prev()
        /// <summary>
        /// Uses the current BillOld instance and the shown bill number as the anchor. If there is
        /// no earlier bill, the display is left as it was, but BillStatus has still been set to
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
        #endregion
        #region--Sub_Next()
        /// <summary>
        /// The mirror of Sub_Prev: it moves to the bill after the shown number and leaves the
        /// screen unchanged when there is none.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        #endregion
        #region--Sub_Last()
        /// <summary>
        /// Starts from a fresh instance like Sub_First, but does not fall back to a new bill when
        /// none is found.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_MaterToSourceBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        #endregion
        #region---Sub_CheckBill()
        /// <summary>
        /// Follows the pattern shared by every workflow action: right check, shared permission test
        /// with its reason in sPara, the DAL call on BillOld's internal ID, then Sub_ShowBill. The
        /// reload fills the checker label, which makes Sub_OperStatus switch to the checked button
        /// set and show the Checked image.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
                return;
            string sPara = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sPara))
            {
                MessageBox.Show(sPara + "，不允许审核", "提示");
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
        #region---Sub_AbandonCheck()
        /// <summary>
        /// Uses the check right, not a separate one. After success the reload empties the checker
        /// label, so editing and deleting become available again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
                return;
            string sPara = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sPara))
            {
                MessageBox.Show(sPara + "，不允许反审核", "提示");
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
        #region--Sub_CloseBill()
        /// <summary>
        /// On success the reload fills the close-man label, which sends Sub_OperStatus to its
        /// closed branch, where only restore (hf) stays enabled.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
                return;
            string sPara = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sPara))
            {
                MessageBox.Show(sPara + "，不允许关闭", "提示");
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
        #region--Sub_Cancel()
        /// <summary>
        /// Reverses a close under the close right. The reload empties the close-man label so the
        /// bill shows as checked and open again.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
                return;
            string sPara = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sPara))
            {
                MessageBox.Show(sPara + "，不允许恢复", "提示");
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
        #region--Sub_Cancelltion()
        /// <summary>
        /// Voids the bill under the delete right. Once the delete-man label is filled,
        /// Sub_OperStatus disables everything except un-void (zc) and shows the Deleted image.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
                return;
            string sPara = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sPara))
            {
                MessageBox.Show(sPara + "，不允许作废", "提示");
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
        #region---Sub_AbandonCancelltion()
        /// <summary>
        /// Reverses a void, again under the delete right, and then redisplays the bill.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
                return;
            string sPara = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sPara))
            {
                MessageBox.Show(sPara + "，不允许恢复正常", "提示");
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
        #region   //菜单
        /// <summary>
        /// Each toolbar handler below forwards to one Sub_ method. Whether a button can be clicked
        /// at all is decided by Sub_OperStatus.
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
            // The bool result of Sub_SaveBill is ignored here; every failure path has already
            // shown its own message.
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
            // Closing raises FormClosing, which saves the grid layout, and no unsaved-bill prompt
            // is shown.
            Close();
        }
        #endregion
        #region Sub_LrtextStatus()
        /// <summary>
        /// Enabling or disabling gbUp switches every header input at once. The grid background
        /// color only signals the mode; whether a cell can actually be edited goes through
        /// grdStatus and AllowEdit.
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
        #endregion
        #region fz_Click()
        /// <summary>
        /// Unlike Sub_AddBill, this keeps the header values and grid rows on screen and only
        /// switches to Add. It gives the bill a new number and resets the audit labels. When saved,
        /// the copied rows are stored as a new bill with entry numbers recomputed from row
        /// positions.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType,
            ref ClsPub.sExeReturnInfo, true);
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
        #endregion
        #region --timer1_Tick(object sender, EventArgs e)
        /*******************************************************
       * 方法  :  timer1_Tick
       * 说明  :  定时器
       * 描述  :
       * *****************************************************/
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled at once so the body runs only for the first tick after the form is shown.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // A caller that sets BillStatus to Browse and BillOld.omodel.HInterID before showing
            // the form gets that bill displayed. Any other state starts a new bill.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                // Lines the totals grid up with the freshly built grdMain columns.
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }
        #endregion
        #region --Sc_MaterToSourceBill_FormClosing(object sender, FormClosingEventArgs e)
        /*******************************************************
       * 方法  :  Sc_MaterToSourceBill_FormClosing
       * 说明  :  关闭窗口前将表格设置保存
       * 描述  : 
       * *****************************************************/
        private void Sc_MaterToSourceBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            // Stores the column layout under the same key as bclk_Click, so widths persist between
            // sessions without pressing that button.
            Xt_BaseBillFun.SaveGrid(grdMain, Name.ToString());
        }
        #endregion
        #region--Sub_AddBill()
        /// <summary>
        /// The order matters. BillNew is renewed before its BillType is used for the number, and
        /// the Add state is set before Sub_ClearBill. The number box is then enabled and focused so
        /// the generated number can be overwritten.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsSc_MaterToSourceBill();
            BillOld = new DAL.ClsSc_MaterToSourceBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType,
            ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        #endregion
        #region Sub_OperStatus()
        /// <summary>
        /// Must run after the audit labels are filled, because the Browse branch decides which
        /// buttons to enable by reading the checker, close-man and delete-man label texts, not the
        /// model. Sub_ShowBill therefore calls it last. The Add and Edit branches set identical
        /// states.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:
                    //工具栏
                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    //操作
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    bc.Enabled = false;
                    fq.Enabled = false;
                    //显示操作
                    sz.Enabled = true;
                    syz.Enabled = true;
                    xyz.Enabled = true;
                    mz.Enabled = true;
                    tc.Enabled = true;
                    fz.Enabled = true;
                    // Unchecked bill: it can be checked, edited and deleted, and no status image
                    // is shown.
                    if (txtHChecker.Text.Trim() == "")
                    {

                        //工具栏
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        //修改，删除按钮
                        xg.Enabled = true;
                        sc.Enabled = true;
                        //图像
                        pic1.Visible = false;
                        pic1.Image = null;

                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        //工具栏
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        //修改，删除按钮
                        xg.Enabled = false;
                        sc.Enabled = false;
                        //图像
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        //工具栏
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = true;
                        //修改，删除按钮
                        xg.Enabled = false;
                        sc.Enabled = false;
                        //图像
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");

                    }
                    // Runs after the check/close branch and overrides it. A filled delete-man
                    // label disables every state action except zc, whatever the check state was.
                    // The image files are loaded from the Pic folder under ClsPub.AppPath.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;

                    }
                    else
                    {
                        zf.Enabled = false;
                        zc.Enabled = true;
                        //修改，删除按钮
                        xg.Enabled = false;
                        sc.Enabled = false;
                        //操作
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        //工具栏
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        //图像
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");

                    }
                    // In Browse the header is locked and grid keys are ignored through grdStatus.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // In Add, navigation, state actions and copy are off, while row editing, save and
                // abandon are on.
                case ClsPub.Enum_BillStatus.Add:
                    //工具栏
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    //操作
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    //工具栏
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = false;
                    zf.Enabled = false;
                    zc.Enabled = false;
                    //操作按钮
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    //文本框状态
                    Sub_LrtextStatus(true);
                    //表格状态
                    grdStatus = true;
                    fz.Enabled = false;
                    //图像
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                // Same button set as Add. Only Sub_SaveBill tells the two apart, calling
                // ModifyBill instead of AddBill.
                case ClsPub.Enum_BillStatus.Edit:
                    //工具栏
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    //操作
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    //工具栏
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = false;
                    zf.Enabled = false;
                    zc.Enabled = false;
                    //操作按钮
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    //文本框状态
                    Sub_LrtextStatus(true);
                    //表格状态
                    grdStatus = true;
                    fz.Enabled = false;
                    //图像
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }
        #endregion
        #region --Sub_ShowBill()
        /*******************************************************
       * 方法  :  Sub_ShowBill()
       * 说明  :  显示单据
       * 描述  :  按BillOld的内码重新读取单据，写回表头与表体（Sub_SaveBill的逆过程）
       * *****************************************************/
        public void Sub_ShowBill()
        {
            // These lookups turn the stored IDs back into display names for the header and rows.
            DAL.ClsGy_Source_View oSource = new DAL.ClsGy_Source_View();
            DAL.ClsGy_EquipMent_View oEquip = new DAL.ClsGy_EquipMent_View();
            DAL.ClsGy_Employee_View oWorker = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Group_View oGroup = new DAL.ClsGy_Group_View();
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
            // If the reload fails, the message is shown and the form keeps whatever it displayed
            // before.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示"); return;
            }
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            // The process-card IDs are kept only in the Tag properties, and Sub_SaveBill reads
            // them back from the Tag.
            txtHProcExchInterID.Tag = BillOld.omodel.HProcExchInterID.ToString();
            txtHProcExchEntryID.Tag = BillOld.omodel.HProcExchEntryID.ToString();
            txtHProcExchBillNo.Text = BillOld.omodel.HProcExchBillNo;
            // Unlike the other header IDs, the task order ID goes into Text. Sub_AllowSave and
            // Sub_SaveBill both read it from Text.
            txtHICMOInterID.Text = BillOld.omodel.HICMOInterID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            // Name shown in Text, ID in Tag. If the ID is not found (for example ID 0), the box is
            // left empty while Tag still holds the ID.
            txtHSourceID.Text = oSource.GetInfoByID(BillOld.omodel.HSourceID) ? oSource.omodel.HName : "";
            txtHSourceID.Tag = BillOld.omodel.HSourceID.ToString();
            txtHSourceBarCode.Text = BillOld.omodel.HSourceBarCode;
            txtHEquipID.Text = oEquip.GetInfoByID(BillOld.omodel.HEquipID) ? oEquip.omodel.HName : "";
            txtHEquipID.Tag = BillOld.omodel.HEquipID.ToString();
            txtHWorkerID.Text = oWorker.GetInfoByID(BillOld.omodel.HWorkerID) ? oWorker.omodel.HName : "";
            txtHWorkerID.Tag = BillOld.omodel.HWorkerID.ToString();
            txtHWorkerBarCode.Text = BillOld.omodel.HWorkerBarCode;
            txtHGroupID.Text = oGroup.GetInfoByID(BillOld.omodel.HGroupID) ? oGroup.omodel.HName : "";
            txtHGroupID.Tag = BillOld.omodel.HGroupID.ToString();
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
            oSumGrid.Changelock = true;
            initGrid();
            int i = 0;
            foreach (Model.ClsSc_MaterToSourceBillSub oSub in BillOld.DetailColl)
            {
                // A row is added only when the grid has fewer than i+1 rows, so rows already
                // present after initGrid are reused in order.
                if (i >= grdMain.RowCount) grdMain.Rows.Add();
                // The "*" marker goes into the hidden tag column of every loaded row.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oSub.HMaterID;
                // Code, name and model are filled only when the material is found; otherwise those
                // cells stay as initGrid left them.
                if (oMater.GetInfoByID(oSub.HMaterID))
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                }
                grdMain.Rows[i].Cells[HUnitIDCol].Value = oSub.HUnitID;
                if (oUnit.GetInfoByID(oSub.HUnitID))
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                }
                grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty;
                grdMain.Rows[i].Cells[HPieceQtyCol].Value = oSub.HPieceQty;
                grdMain.Rows[i].Cells[HScanDateCol].Value = oSub.HScanDate;
                grdMain.Rows[i].Cells[HBarCodeCol].Value = oSub.HBarCode;
                grdMain.Rows[i].Cells[HBarCode_PackCol].Value = oSub.HBarCode_Pack;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID;
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID;
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
                grdMain.Rows[i].Cells[HCloseManCol].Value = oSub.HCloseMan;
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate;
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSub.HCloseType;
                grdMain.Rows[i].Cells[HEntryIDCol].Value = oSub.HEntryID;
                i++;
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Last, so the button state reflects the audit labels just written.
            Sub_OperStatus();
        }
        #endregion
        #region --Sub_AllowSave
        /*******************************************************
       * 方法  :  Sub_AllowSave()
       * 说明  :  是否允许保存
       * 描述  : 
       * *****************************************************/
        private bool Sub_AllowSave()
        {
            // Checks run in order and stop at the first failure with a message: task order ID,
            // production resource ID (read from its Tag), bill number, and at least one non-empty
            // detail row. The task order test reads the Text of its box, because Sub_ShowBill and
            // Sub_WriteInForm put the ID there.
            if (ClsPub.isLong(txtHICMOInterID.Text) == 0)
            {
                MessageBox.Show("任务单不存在！", "提示"); return false;
            }
            if (ClsPub.isLong(txtHSourceID.Tag) == 0)
            {
                MessageBox.Show("生产资源没有选择！", "提示"); return false;
            }
            #region 单据号是否重复
            // The trimmed number is sent with the current state and BillOld's internal ID.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(),
                BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示"); return false;
            }
            #endregion
            #region 明细行检查
            Boolean bIsExist = false;
            // A single row with a material ID is enough; empty rows among them are skipped when
            // saving.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    bIsExist = true;
                    break;
                }
            }
            if (!bIsExist)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示"); return false;
            }

            #endregion
            return true;
        }
        #endregion
        #region---Sub_SaveBill()
        /*******************************************************
       * 方法  :  Sub_SaveBill()
       * 说明  :  保存单据
       * 描述  :  需要分状态编写
       * *****************************************************/
        private bool Sub_SaveBill()
        {

            Model.ClsSc_MaterToSourceBillSub omodelSub = new Model.ClsSc_MaterToSourceBillSub();
            // Needs the edit right for both new and changed bills.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
                return false;

            BillNew = new DAL.ClsSc_MaterToSourceBill();

            lblCaption.Focus();
            if (!Sub_AllowSave())
                return false;
            // Edit reuses BillOld's internal ID so ModifyBill updates that bill. In the
            // Add state the fresh BillNew keeps whatever ID it was created with.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;

            int Year = 0, Period = 0;
            string sPara = "";
            // The bill date must map to an allowed accounting year and period. The helper returns
            // them through Year and Period, or a reason in sPara.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref Year, ref Period, ref sPara))
            {
                MessageBox.Show(sPara, "提示"); return false;
            }
            BillNew.omodel.HYear = Year;
            BillNew.omodel.HPeriod = Period;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            //工序流转卡单据体内码
            BillNew.omodel.HProcExchInterID = ClsPub.isLong(txtHProcExchInterID.Tag.ToString());
            //工序流转卡单据体单号
            BillNew.omodel.HProcExchEntryID = ClsPub.isLong(txtHProcExchEntryID.Tag.ToString());
            //工序流转卡单据号
            BillNew.omodel.HProcExchBillNo = ClsPub.isStrNull(txtHProcExchBillNo.Text);
            //生产任务单主内码
            BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOInterID.Text);
            //生产任务单单号
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);
            //生产资源内码
            BillNew.omodel.HSourceID = ClsPub.isLong(txtHSourceID.Tag.ToString());
            //生产资源的条码
            BillNew.omodel.HSourceBarCode = ClsPub.isStrNull(txtHSourceBarCode.Text);
            //生产设备内码
            BillNew.omodel.HEquipID = ClsPub.isLong(txtHEquipID.Tag.ToString());
            //操作工内码
            BillNew.omodel.HWorkerID = ClsPub.isLong(txtHWorkerID.Tag.ToString());
            //操作工条码
            BillNew.omodel.HWorkerBarCode = ClsPub.isStrNull(txtHWorkerBarCode.Text);
            //班组内码
            BillNew.omodel.HGroupID = ClsPub.isLong(txtHGroupID.Tag.ToString());
            BillNew.DetailColl = new List<Model.ClsSc_MaterToSourceBillSub>();
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                #region 首先判断是否是空行，只有不是空行的才能添加到集合里面
                // A row is kept only when its material ID (HMaterIDCol) is non-zero.
                // Rows with no material are skipped silently and are not stored.
                if (ClsPub.isLong(this.grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    Model.ClsSc_MaterToSourceBillSub omodelSubI = new Model.ClsSc_MaterToSourceBillSub();
                    // Entry numbers come from the grid position, not from HEntryIDCol. For
                    // example, if grid rows 1 and 3 have materials and row 2 is empty, the stored
                    // entries are 1 and 3.
                    omodelSubI.HEntryID = i + 1;
                    // Each entry carries a copy of the header bill number.
                    omodelSubI.HBillNo_bak = txtHBillNo.Text.Trim();
                    omodelSubI.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    //源单主内码
                    omodelSubI.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    //源单子内码
                    omodelSubI.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    //源单类型
                    omodelSubI.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    //源单单号
                    omodelSubI.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    omodelSubI.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    omodelSubI.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    omodelSubI.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    omodelSubI.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    omodelSubI.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    omodelSubI.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    omodelSubI.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    omodelSubI.HQty = ClsPub.isSingle(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // The first kept row with a quantity of zero or less aborts the whole save,
                    // and nothing is written. The message uses the grid row number i+1.
                    if (omodelSubI.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，数量不能为0或者小于0");
                        return false;
                    }
                    omodelSubI.HPieceQty = ClsPub.isSingle(grdMain.Rows[i].Cells[HPieceQtyCol].Value);
                    omodelSubI.HScanDate = ClsPub.isDate(grdMain.Rows[i].Cells[HScanDateCol].Value);
                    omodelSubI.HBarCode = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBarCodeCol].Value);
                    omodelSubI.HBarCode_Pack = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBarCode_PackCol].Value);
                    //将每一个明细行添加到明细集合里面
                    BillNew.DetailColl.Add(omodelSubI);
                    #endregion
                }
            }
            bool bsave;
            // Add inserts a new bill. Any other state updates the bill whose ID was copied from
            // BillOld above.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                bsave = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bsave = BillNew.ModifyBill(BillNew.omodel.HInterID,
                    ref ClsPub.sExeReturnInfo);
            }
            if (bsave)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(),
                    "提示");

                // After an insert, BillOld takes BillNew's internal ID as it stands after AddBill,
                // and the bill is reloaded so the audit labels show stored values.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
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
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }

        }
        #endregion
        #region --initGrid()
        /*******************************************************
       * 方法  :  initGrid()
       * 说明  :  初始化表格
       * 描述  :
       * *****************************************************/
        private void initGrid()
        {
            // Fixes the grid at 25 columns, enough for the constant map up to HEntryIDCol (24).
            // Xt_BaseBillFun.initGridFst is then called with the form's name.
            this.grdMain.ColumnCount = 25;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HUnitIDCol].HeaderText = "单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "单位名称";
            grdMain.Columns[HQtyCol].HeaderText = "数量";
            grdMain.Columns[HPieceQtyCol].HeaderText = "件量";
            grdMain.Columns[HScanDateCol].HeaderText = "扫描时间";
            grdMain.Columns[HBarCodeCol].HeaderText = "条形码";
            grdMain.Columns[HBarCode_PackCol].HeaderText = "箱号条码";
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
            // The tag, material ID, unit ID and entry ID columns are hidden; they hold internal
            // values only. The tag and entry ID columns get no header text.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            // The short constants are joined with strings into a comma list. With the values
            // above, sPara is "9,3,7,10,11,12,13,14" and ColNumberSum is "9,10".
            string sPara, ColNumberSum;
            // Lists the quantity, material code, unit code, piece quantity, scan date,
            // both barcodes and remark columns.
            sPara = HQtyCol + "," + HMaterNumberCol + "," + HUnitNumberCol + "," + HPieceQtyCol + "," + HScanDateCol + "," + HBarCodeCol + "," + HBarCode_PackCol + "," + HRemarkCol;
            // Quantity and piece quantity are the columns passed as totals to the sum
            // grid.
            ColNumberSum = HQtyCol + "," + HPieceQtyCol;
            Xt_BaseBillFun.initGridLast(sPara, ColNumberSum, oSumGrid);
        }
        #endregion
        #region --RowCount
        /*******************************************************
      * 方法  :  RowCount 
      * 说明  :  表格列记数
      * 描述  :  
      * *****************************************************/
        private void RowCount(int sRow, int sTag)
        {
        }
        #endregion
        #region CheckGridCell()
        /// <summary>
        /// Returns false for the material code and unit name columns. For any other column it
        /// clears oSumGrid.EditStatus and returns true.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int r = oCell.Row;
            int c = oCell.Col;
            if (c == HMaterNumberCol)
            {
                return false;
            }
            else if (c == HUnitNameCol)
            {
                return false;
            }
            oSumGrid.EditStatus = false;
            return true;
        }
        #endregion
        #region --CheckGridRow(int Row)
        /*******************************************************
       * 方法  :  CheckGridRow
       * 说明  :  判断值是否更改
       * 描述  :  
       * *****************************************************/
        private bool CheckGridRow(int Row)
        {
            // Always returns true, so the early return in grdMain_CellLeave is never taken.
            Cell sCell = new Cell();
            int intCol = 0;

            return true;
        }
        #endregion
        #region --Sub_GridKey()
        /*******************************************************
      * 方法  :  Sub_GridKey
      * 说明  :  需键盘响应的处理
      * 描述  :
      * *****************************************************/
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol,
            DataGridViewTextBoxEditingControl oEdit)
        {
            // Grid keys are ignored outside Add and Edit. Otherwise EditStatus is marked before
            // handling F7.
            if (!grdStatus)
            {
                return;
            }
            oSumGrid.EditStatus = true;

            switch (sKeyCode)
            {
                case (int)Keys.F7://KeyCode F7

                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            //弹出选择的框
                            ClsBaseSelect.SetGridByMater(grdMain, sRow, HMaterIDCol,
                               HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            // F7 opens a material picker that fills the ID, code, name, model and
                            // unit cells of the row. The editor text is then copied from the cell,
                            // because the open editor's text would otherwise overwrite the picked
                            // code when editing ends.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            // Unit picker: fills the unit ID, code and name cells, then syncs the
                            // editor text for the same reason.
                            ClsBaseSelect.SetGridByUnit(grdMain, sRow, HUnitIDCol,
                                HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HScanDateCol:
                            // Date picker for the scan-time cell, followed by the same editor
                            // sync.
                            ClsPub_BLL.Sub_SelectDate(grdMain, sRow, HScanDateCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HScanDateCol].Value);
                            break;
                    }
                    break;
                // F6 is accepted and does nothing.
                case (int)Keys.F6:
                    break;
            }

        }
        #endregion
        #region--IsNullRow(int Row)
        /*******************************************************
       * 方法  :  IsNullRow(int Row)
       * 说明  :  判断行是否为空
       * 描述  :   
       * *****************************************************/
        private bool IsNullRow(int Row)
        {
            // Emptiness is judged by the material ID column through the shared helper.
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }
        #endregion
        #region Grid事件处理过程
        #region--grdMain_CellBeginEdit
        /*******************************************************
       * 方法  :  grdMain_CellBeginEdit
       * 说明  :  设置对应的列是否可编辑
       * 描述  :   物料代码、物料名称、规格型号、计量单位列值不可编辑
       * *****************************************************/
        private void grdMain_CellBeginEdit(object sender,
            DataGridViewCellCancelEventArgs e)
        {
            int c;
            // AllowEdit returning true means the edit is blocked, so the cell stays read-only, for
            // example in Browse state.
            c = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, c))
            {
                e.Cancel = true;
            }
        }
        #endregion
        #region--grdMain_Scroll()
        /*******************************************************
       * 方法  :  grdMain_Scroll()
       * 说明  :  表格滚动条改变时
       * 描述  :  
       * *****************************************************/
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the totals grid scrolled in step with grdMain and shows the current row in it.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #endregion
        #region--grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        /*******************************************************
       * 方法  :  grdMain_CellEndEdit
       * 说明  :  
       * 描述  :  停止对单元格的编辑时触发
       * *****************************************************/
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //速示列
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // RowCount has no body, so only the totals refresh and the unhooking below take
            // effect.
            RowCount(e.RowIndex, 0);
            //还原令牌
            if (EditingControl != null)
            {
                // DataGridView reuses its editing control. Without this unhook, each later edit
                // would add another KeyDown handler, and F7 would open its picker once for every
                // attachment.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }

        }
        #endregion
        #region--grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        /*******************************************************
       * 方法  :  grdMain_CellLeave
       * 说明  :  表格鼠标离开事件
       * 描述  :  
       * *****************************************************/
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // In Browse nothing happens when a cell is left.
            if (!grdStatus)
                return;

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;
            }
        }
        #endregion
        #region--grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        /*******************************************************
       * 方法  :  grdMain_ColumnWidthChanged
       * 说明  :  列头宽度改变
       * 描述  :  
       * *****************************************************/
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion
        #region --grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        /*******************************************************
       * 方法  :  grdMain_EditingControlShowing
       * 说明  :  唤醒编辑状态
       * 描述  :  截获令牌
       * *****************************************************/
        private void grdMain_EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors are hooked; other editor types get no F7 handling.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)//令牌：文本编辑
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        #region---EditingControl_KeyDown
        /*******************************************************
      * 方法  :  EditingControl_KeyDown
      * 说明  :  组合键件捕捉
      * 描述  :  
      * *****************************************************/
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // The raw key value is forwarded with the current row and column; Sub_GridKey compares
            // it with (int)Keys.F7.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index,
              grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        #endregion

        #endregion
        #region-----grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        /*******************************************************
        * 方法  :   grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        * 说明  :  表格左部宽度改变时
        * 描述  :  
        * *****************************************************/
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion
        #endregion

        #region--工具栏
        #region 预览
        /// <summary>
        /// The template dialog lists the templates for ModName. Only an OK result loads the chosen
        /// template and previews it.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oOpenTmp = new Gy_OpenTmp();  //打开模板

            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpenTmp.sOpenTmp);

                Report.PrintPreview(true);
            }
        }

        //设置报表关联的数据
        private void ReportBeforePostRecord()
        {
            //以下参考相关的表头信息与对应的栏目进行书写
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // Loads PrintTmp/<name>.grf under ClsPub.AppPath. For example, a template called "A"
            // is read from PrintTmp/A.grf. The two handlers supply the header fields and the
            // detail records while the report runs.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        //将表格数据填充到报表
        private void ReportFetchRecordByDataTable()
        {
            // Detail records come from grdMain through the hidden grdPrint. HMaterIDCol is passed
            // along as the key column.
            Utility.FillRecordToReport(Report, grdMain, grdPrint, HMaterIDCol);

        }
        #endregion

        //--设置

        #region 设置
        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template dialog for template setup only; its result is not used.
            Gy_OpenTmp oOpenTmp = new Gy_OpenTmp();  //打开模板

            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
        }
        #endregion

        //--打印
        #region 打印
        private void dy_Click(object sender, EventArgs e)
        {
            // Same flow as preview, but sends the report to the printer.
            Gy_OpenTmp oOpenTmp = new Gy_OpenTmp();  //打开模板

            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpenTmp.sOpenTmp);
                Report.Print(true);
            }
        }
        #endregion

        #endregion

        #region--生产任务单查询
        /*******************************************************
       * 方法  :  cmdHICMOInterID_Click
       * 说明  :  生产任务单查询
       * 描述  :  
       * *****************************************************/
        private void cmdHICMOInterID_Click(object sender, EventArgs e)
        {
            // Runs the task-order search with an empty filter. Only a successful search passes its
            // selections on, and they replace the grid contents.
            Cls_S_Sc_ICMOBill oSearchBill = new Cls_S_Sc_ICMOBill();
            string sPara = "  ";
            if (oSearchBill.Refresh(""))
            {
                FillSelectData(oSearchBill.oBillSelectColl);
            }
        }

        /*******************************************************
      * 方法  :  txtHICMOInterID_TextChanged
      * 说明  :  生产任务单查询
      * 描述  :  
      * *****************************************************/
        private void txtHICMOInterID_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box resets its Tag to "0". Saving still reads the Text, not this Tag.
            if (txtHICMOInterID.Text.Trim() == "")
            {
                txtHICMOInterID.Tag = "0";
            }
        }
        /*******************************************************
     * 方法  :  FillSelectData()
     * 说明  :  填充单据
     * 描述  :  
     * *****************************************************/
        private void FillSelectData(List<BillSelect> oList)
        {
            // initGrid first clears the grid, so any rows typed before are replaced. Only
            // selections whose BillType is "3710" produce a row, each loaded from
            // h_v_Sc_ICMOBillList by main and sub ID. DoEvents lets the window repaint between the
            // queries.
            DataSet ds;
            ClsCN objCn = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int i = -1;
            foreach (BillSelect omodel in oList)
            {
                i++;
                #region 从生产任务单头表里面查询
                //加载每一个单据
                if (omodel.BillType == "3710")
                {
                    grdMain.Rows.Add();
                    System.Windows.Forms.Application.DoEvents();
                    ds = objCn.RunProcReturn("select * from h_v_Sc_ICMOBillList where hmainid="
                                + ClsPub.isLong(omodel.BillMainID) + " and hsubid=" + ClsPub.isLong(omodel.BillSubID) + "",
                     "h_v_Sc_ICMOBillList");
                    Sub_WriteInForm(ds.Tables[0], i);
                    System.Windows.Forms.Application.DoEvents();
                }
                #endregion
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion
        #region--填充单据信息
        /*******************************************************
       * 方法  :  Sub_WriteInForm(DataTable oTable, int i)
       * 说明  :  将任务单填充到表格里面
       * 描述  :  
       * *****************************************************/
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            //表头
            txtHICMOInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            // The header task-order ID and number are overwritten by every selection, so with
            // several selections the last one is shown in the header.
            txtHICMOBillNo.Text = oTable.Rows[0]["单据号"].ToString();

            //表体
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            // Only the first row of the table is read, so the query must return at least one
            // record. The planned quantity is written to the quantity column.
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            // Cells receive strings; Sub_SaveBill parses them later with isLong and isSingle.
            grdMain.Rows[i].Cells[HQtyCol].Value = oTable.Rows[0]["计划生产数量"].ToString();
        }
        #endregion
        #region 生产资源查询框
        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
            // Opens the resource picker, which sets the box's text and ID.
            ClsBaseSelect.SetTextBySource(txtHSourceID);
        }

        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
            // Runs ClsPub_BLL.Sub_ClearText on every edit of the resource box; the same pattern is
            // used for equipment, worker and group.
            ClsPub_BLL.Sub_ClearText(txtHSourceID);
        }
        #endregion
        #region 生产设备查询框
        private void cmdHEquipID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEquipMent(txtHEquipID);
        }

        private void txtHEquipID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHEquipID);
        }
        #endregion
        #region 操作工查询框
        private void cmdHWorkerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(txtHWorkerID);
        }

        private void txtHWorkerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHWorkerID);
        }
        #endregion
        #region 班组查询框
        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByGroup(txtHGroupID);
        }

        private void txtHGroupID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHGroupID);
        }
        #endregion
        #region 查询框的向下选择
        #region 生产任务单
        /// <summary>
        /// Has no body, so Enter in the task-order box does nothing and selection goes only through
        /// its button.
        /// </summary>
        private void txtHICMOInterID_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion

        #region 生产资源
        private void txtHSourceID_KeyDown(object sender, KeyEventArgs e)
        {
            // On Enter, SetXY computes a screen position from the form, P1, gbUp and the box, and
            // the drop-down list opens there.
            if (e.KeyCode == Keys.Return)//向下选择
            {
                int X = 0, Y = 0;
                ClsPub_BLL.SetXY(this, P1, gbUp, txtHSourceID, ref X, ref Y);
                ClsBaseDownSelect.SetTextBySource(txtHSourceID, X, Y);
            }
        }

        #endregion
        #region 生产设备
        private void txtHEquipID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)//向下选择
            {
                int X = 0, Y = 0;
                ClsPub_BLL.SetXY(this, P1, gbUp, txtHEquipID, ref X, ref Y);
                ClsBaseDownSelect.SetTextByEquipMent(txtHEquipID, X, Y);
            }
        }
        #endregion
        #region 操作工
        private void txtHWorkerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)//向下选择
            {
                int X = 0, Y = 0;
                ClsPub_BLL.SetXY(this, P1, gbUp, txtHWorkerID, ref X, ref Y);
                ClsBaseDownSelect.SetTextByEmployee(txtHWorkerID, X, Y);
            }
        }
        #endregion
        #region 班组
        private void txtHGroupID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)//向下选择
            {
                int X = 0, Y = 0;
                ClsPub_BLL.SetXY(this, P1, gbUp, txtHGroupID, ref X, ref Y);
                ClsBaseDownSelect.SetTextByGroup(txtHGroupID, X, Y);
            }
        }
        #endregion

        #endregion
        #region 组合键捕捉事件
        #region--ProcessCmdKey(ref Message msg, Keys keyData)
        /*******************************************************
       * 方法  :  ProcessCmdKey
       * 说明  :  组合键
       * 描述  :  
       * *****************************************************/
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handles only Enter while a grid cell is in edit mode. For the material code and unit
            // code columns it looks up the typed value and fills the row, then returns true so the
            // grid does not process the Enter itself. Every other key goes to the base class.
            DAL.ClsGy_Material_View omodelMaterial = new DAL.ClsGy_Material_View();    //物料视图类声明
            DAL.ClsGy_Unit_View omodelUnit = new DAL.ClsGy_Unit_View();                //计量单位视图类声明
            Boolean bl = false;

            if (keyData == Keys.Enter)   //回车完成值转换
            {
                if (grdMain.IsCurrentCellInEditMode)
                {
                    bl = true;
                    if (grdMain.CurrentCell.ColumnIndex != grdMain.CurrentCell.ColumnIndex)
                    {
                        return true;
                    }
                    // X sums row heights and Y sums column widths, each starting at 40; row 0 and
                    // column 0 are not counted. For example, with the cursor in row 2 and rows 1
                    // and 2 shown at 23 pixels each, X = 86 and PosY = form Y + grid Y + 86 + 35.
                    int X = 40, Y = 40, j;

                    for (j = grdMain.CurrentCell.RowIndex; j > 0; j--)
                    {
                        if (grdMain.Rows[j].Displayed)
                            X += grdMain.Rows[j].Height;
                    }
                    for (j = grdMain.CurrentCell.ColumnIndex; j > 0; j--)
                    {
                        if (grdMain.Columns[j].Displayed)
                            Y += grdMain.Columns[j].Width;
                    }

                    int PosX = Location.X + grdMain.Location.X + Y;
                    int PosY = Location.Y + grdMain.Location.Y + X + 35;

                    // The editor's text is not yet in the cell, so it is copied there first and
                    // the lookup reads the cell.
                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value = EditingControl.Text;
                    string sValue = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value);
                    switch (grdMain.CurrentCell.ColumnIndex)
                    {
                        case HMaterNumberCol:

                            // The drop-down matches the typed code and writes the material ID. If
                            // a non-zero ID results, the code, name and model are refreshed and
                            // the unit is set from the material's own unit.
                            ClsBaseDownSelect.SetGridByMater(grdMain, sValue, grdMain.CurrentRow.Index,
                                HMaterIDCol, PosX, PosY);

                            if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) != 0)
                            {
                                if (omodelMaterial.GetInfoByID(ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value)))
                                {
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNumberCol].Value = omodelMaterial.omodel.HNumber;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNameCol].Value = omodelMaterial.omodel.HName;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterModelCol].Value = omodelMaterial.omodel.HModel;
                                    // The unit ID is first set from the material as text, then
                                    // replaced by the unit record's HItemID when that unit is
                                    // found.
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = omodelMaterial.omodel.HUnitID.ToString();
                                    if (omodelUnit.GetInfoByID(omodelMaterial.omodel.HUnitID))
                                    {
                                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = omodelUnit.omodel.HItemID;
                                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = omodelUnit.omodel.HName;
                                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = omodelUnit.omodel.HNumber;
                                    }

                                    // The editor text is synced so that finishing the edit keeps
                                    // the looked-up code.
                                    EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                }
                            }
                            break;
                        case HUnitNumberCol:
                            // Same lookup for the unit code column: a non-zero unit ID refreshes
                            // the code and name cells and then the editor text.
                            ClsBaseDownSelect.SetGridByUnit(grdMain, sValue, grdMain.CurrentRow.Index,
                                HUnitIDCol, PosX, PosY);
                            if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value) != 0)
                            {
                                if (omodelUnit.GetInfoByID(ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value)))
                                {
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = omodelUnit.omodel.HNumber;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = omodelUnit.omodel.HName;
                                    EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                }
                            }
                            break;
                    }
                    // Enter is consumed whenever a cell was being edited, including columns other
                    // than the two handled here.
                    return true;
                }
            }



            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #endregion
    }
}
