/*
 * Edits one assembly document at a time: a header (bill number, date, task order, product, unit,
 * product barcode, remark), a detail grid of scanned rows, and a footer showing who made, checked,
 * closed, voided and last changed it. BillOld holds the document on screen and is filled by the
 * DAL navigation calls, while BillNew is rebuilt from the controls on every save. Sub_ShowBill
 * copies BillOld into the controls and Sub_SaveBill copies the controls back into BillNew.
 * BillStatus is the shared state that Sub_OperStatus turns into enabled buttons, an enabled header
 * and grdStatus, and grdStatus in turn gates grid editing and F7 lookups. Grid totals and row
 * insertion and deletion go through oSumGrid, which Load binds to grdMain and grdSum before the
 * self-disabling timer first builds the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using DAL;
using Model;
using Pub_Class;
using BLL;
using WorkM;

namespace WorkM
{
    public partial class Sc_AssemblyBill : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only builds the controls. No document is loaded until the first timer tick, which
        /// chooses between showing BillOld and starting a new document according to BillStatus.
        /// </summary>
        public Sc_AssemblyBill()
        {
            InitializeComponent();
        }

        #region 变量定义
        public string ModName = "3720";//此模块标识
        /// <summary>
        /// Load uses this text for both the window title and the bold caption above the header.
        /// </summary>
        public string ModCaption = "生产组装单";
        //单据状态（1--增加；2--修改；3--复制；4--查看）
        public bool BillChange = false;
        public Pub_Class.ClsPub.Enum_OKTag OkTag;
        /// <summary>
        /// Drives Sub_OperStatus and decides between AddBill and ModifyBill at save. A caller can
        /// set it, together with BillOld's key, before the form is shown: the first timer tick
        /// displays BillOld when it is Browse and starts a blank document for any other value.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID = 0;
        /// <summary>
        /// True only while Sub_OperStatus has put the form in Add or Edit. Cell editing, cell-leave
        /// totals and F7 lookups all return early or cancel while it is false.
        /// </summary>
        public bool grdStatus = false;
        public bool BillRedblue = false;
        /// <summary>
        /// Built fresh from the controls inside Sub_SaveBill, so whatever it held before a save is
        /// discarded. It is also used, before any save, for its BillType when a new bill number is
        /// generated.
        /// </summary>
        public DAL.ClsSc_AssemblyBill BillNew = new DAL.ClsSc_AssemblyBill();
        /// <summary>
        /// The document currently displayed. Check, close, void, delete and their reversals all act
        /// on its omodel.HInterID, and Sub_Prev and Sub_Next step from it.
        /// </summary>
        public DAL.ClsSc_AssemblyBill BillOld = new DAL.ClsSc_AssemblyBill();

        /// <summary>
        /// Load points it at grdMain, grdSum and the sequence-number column. initGrid hands it the
        /// editable-column list, and the grid event handlers call it to recompute and redraw
        /// totals.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        #endregion

        #region 列定义
            /// <summary>
            /// Fixed grid column positions. initGrid sets exactly 36 columns, so these must stay 0
            /// to 35, and every cell read or write in this form goes through them rather than
            /// through column names.
            /// </summary>
            public const short HTagCol = 0;                    //Tag
            public const short HSnoCol = 1;                    //序号
            public const short HMaterIDCol = 2;                    //物料
            public const short HMaterNumberCol = 3;                    //物料代码
            public const short HMaterNameCol = 4;                    //物料名称
            public const short HMaterModelCol = 5;                    //规格型号
            public const short HUnitIDCol = 6;                    //单位
            public const short HUnitNumberCol = 7;                    //单位代码
            public const short HUnitNameCol = 8;                    //单位名称
            public const short HQtyCol = 9;                    //数量
            public const short HSourceIDCol = 10;                    //生产资源ID
            public const short HSourceNumberCol = 11;                    //生产资源代码
            public const short HSourceNameCol = 12;                    //生产资源名称
            public const short HEquipIDCol = 13;                    //生产设备ID
            public const short HEquipNumberCol = 14;                    //生产设备代码
            public const short HEquipNameCol = 15;                    //生产设备名称
            public const short HGroupIDCol = 16;                    //生产班组ID
            public const short HGroupNumberCol = 17;                    //生产班组代码
            public const short HGroupNameCol = 18;                    //生产班组名称
            public const short HWorkerIDCol = 19;                    //操作工ID
            public const short HWorkerNumberCol = 20;                    //操作工代码
            public const short HWorkerNameCol = 21;                    //操作工名称
            public const short HScanDateCol = 22;                    //扫描时间
            public const short HBarCodeCol = 23;                    //条形码
            public const short HBarCode_PCol = 24;                    //产品条码
            public const short HCloseManCol = 25;                    //行关闭
            public const short HCloseTypeCol = 26;                    //关闭类型
            public const short HRemarkCol = 27;                    //备注
            public const short HSourceInterIDCol = 28;                    //源单主内码
            public const short HSourceEntryIDCol = 29;                    //源单子内码
            public const short HSourceBillNoCol = 30;                    //源单单号
            public const short HSourceBillTypeCol = 31;                    //源单类型
            public const short HRelationQtyCol = 32;                    //关联数量
            public const short HRelationMoneyCol = 33;                    //关联金额
            /// <summary>
            /// The two decimal columns are hidden per-row values. SetGridDecimal_K3 and the F7
            /// material lookup fill them, and RowCount reads the quantity one when it reformats the
            /// quantity cell.
            /// </summary>
            public const short HQtyDecimalCol = 34;                    //数量小数位
            public const short HPriceDecimalCol = 35;                    //单价小数位
        #endregion 列定义

        #region 界面菜单
        /// <summary>
        /// Thin wrapper so display code can refresh grid totals without touching oSumGrid directly.
        /// </summary>
        private void Total()
        {
            oSumGrid.Total();
        }
        //清空单据
        public void Sub_ClearBill()
        {
            // Only direct children of gbUp are reset. The footer labels live in panel2 and are
            // reset by hand below.
            foreach (Control oControl in gbUp.Controls)
            {
                // Dispatch is on the runtime type name, so a subclassed control (for example a
                // custom TextBox) would not match any case and would be left unchanged.
                switch (oControl.GetType().Name.ToString())
                {
                    case "ListBox":
                        ((ListBox)oControl).Items.Clear();
                        break;
                    case "CheckBox":
                        ((CheckBox)oControl).Checked = false;
                        break;
                    case "ComboBox":
                        ((ComboBox)oControl).SelectedIndex = 0;
                        break;
                    // Emptying txtHMaterID and txtHUnitID fires their TextChanged handlers, which
                    // reset both Tags to "0" and clear the product name, model and unit. After
                    // clearing, the saved IDs are 0 until a new lookup fills them.
                    case "TextBox":
                        ((TextBox)oControl).Text = "";
                        break;
                    case "DateTimePicker":
                        ((DateTimePicker)oControl).Value = DateTime.Today;
                        break;
                }
            }
            // A cleared document is attributed to the current user, while every date and the other
            // footer people are blanked.
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            // Rebuilds the grid columns and layout, which also discards any rows left from the
            // previous document.
            initGrid();
        }
        //编辑单据
        private void Sub_EditBill()
        {
            // Editing is refused once the document has a checker; the same field is what
            // Sub_OperStatus uses to disable the edit button.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Switching to Edit before Sub_OperStatus is what enables the header, the grid and the
            // save and abandon buttons.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // Only the label changes here. Sub_SaveBill does not copy it into BillNew.
            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
        }
        //删除单据
        private void Sub_DeleteBill()
        {
            // Checked documents cannot be deleted, which is the same test as in Sub_EditBill.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Deletion is by the stored key. The controls still show the deleted document's
                // number afterwards, which the navigation below relies on.
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    // BillOld is replaced with an empty object so HInterID reads 0 unless one of
                    // the moves finds a document. Sub_Next steps forward from the bill number
                    // still shown. If nothing follows, Sub_Prev steps back from it. If neither
                    // finds a document, the screen is cleared.
                    BillOld = new DAL.ClsSc_AssemblyBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0) Sub_Prev();
                    if (BillOld.omodel.HInterID == 0) Sub_ClearBill(); 
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    Sub_OperStatus();
                }
            }
        }
        //保存布局
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's current column layout under this form's name. mrlk_Click restores
            // the default layout under the same key.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);            
        }
        //增行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // The row buttons are enabled only in Add and Edit, so rows are never added or removed
            // while browsing.
            oSumGrid.Sub_AddRow();
        }
        //删行
        private void DelRow_Click(object sender, EventArgs e)
        {
            oSumGrid.Sub_DelRow();
        }
        //默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        //离开格
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            // Passes the cell-leave event to oSumGrid, which tracks the previous cell.
            oSumGrid.LeaveCell();            
        }
        #endregion
        #region 单据操作
        //放弃单据
        private void Sub_AbandonBill()
        {
            // Abandoning matters only while a document is being entered or changed. In Browse the
            // button is disabled and nothing happens.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add ||
                BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Unsaved input is thrown away by loading the first stored document. If none
                    // exists, Sub_First starts a fresh blank one instead.
                    Sub_First();
                }
            }
        }
        #endregion

        private void Sc_AssemblyBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a grey underline beneath each footer label directly on panel2. The Graphics
            // object is taken from panel2 itself, so the lines are drawn whenever the form paints.
            Graphics ig = panel2.CreateGraphics();
            Pen ip = new Pen(Color.Gray);
            ip.Width = 1;
            // Each line runs along the label's bottom edge. For txtHMaker at (71,13) with size
            // 98x15, it goes from (71,28) to (169,28).
            ig.DrawLine(ip, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            ig.DrawLine(ip, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            ig.DrawLine(ip, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            ig.DrawLine(ip, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            ig.DrawLine(ip, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            ig.DrawLine(ip, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            ig.DrawLine(ip, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            ig.DrawLine(ip, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            ig.DrawLine(ip, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            ig.DrawLine(ip, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Runs before the first timer tick, so the grid helper is wired up before any initGrid
        /// call passes oSumGrid on.
        /// </summary>
        private void Sc_AssemblyBill_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = System.DateTime.Today;

            // Tells oSumGrid which column holds the row sequence number and which grids to total
            // and mirror.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;

        }
        #region 单据操作
        //首张
        private void Sub_First()
        {
            // Starts from an empty BillOld so GetFirstBill does not depend on the document
            // currently shown.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_AssemblyBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                // With no stored documents the form falls straight into entering a new one, in Add
                // state.
                Sub_AddBill();
            }
        }
        //上张
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // If there is no earlier document, nothing changes except that BillStatus becomes
            // Browse.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //下张
        private void Sub_Next()
        {
            // Steps from the bill number currently in txtHBillNo, not from a key. If nothing
            // follows, the screen is left as it is, apart from BillStatus becoming Browse.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //末张
        private void Sub_Last()
        {
            // Unlike Sub_First, a failed GetLastBill does not start a new document. Only BillOld
            // and BillStatus are reset.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_AssemblyBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        //审核单据
        private void Sub_CheckBill()
        {
            // The status change is applied to the stored document by key. On success, the footer
            // is updated from the current user and the date BillOld.omodel holds after the call.
            // Sub_OperStatus then re-evaluates the buttons from those labels. The five methods
            // below follow the same pattern for their own status.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = Pub_Class.ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //反审核单据
        private void Sub_AbandonCheck()
        {
            // Clearing both check labels makes Sub_OperStatus enable checking, editing and
            // deleting again when in Browse.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //关闭单据
        private void Sub_CloseBill()
        {
            // A document counts as closed in Sub_OperStatus only while it also has a checker. See
            // the branch order there.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //恢复单据
        private void Sub_Cancel()        {
            // Reverses a close by key and blanks the close labels on success.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //作废单据
        private void Sub_Cancelltion()
        {
            // A non-empty void label overrides every other state in Sub_OperStatus and disables
            // editing, deleting, checking and saving.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //撤销作废单据
        private void Sub_AbandonCancelltion()
        {
            // Reverses a void by key. On success, the blank void labels let the other Browse rules
            // apply again.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        #endregion
        #region 工具条
        /// <summary>
        /// The toolbar handlers only forward to the Sub_ methods. Which ones a user can reach at
        /// any moment is decided by Sub_OperStatus enabling or disabling the buttons.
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
            // Closing raises FormClosing, which resets BillStatus to Add.
            this.Close();
        }
        #endregion


        private void Sc_AssemblyBill_Resize(object sender, EventArgs e)
        {
            Sub_ControlLocation();
        }
        //单据状态
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // A single switch for whether the header can be typed in. The grid's background colour
            // signals the same mode, since the grid itself is gated by grdStatus.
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
            // A copy keeps every header field and grid row on screen and only changes the state to
            // Add. Because Sub_SaveBill copies no key in Add, saving creates a new document rather
            // than overwriting the source.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            // A new bill number is generated so the copy does not collide with the source
            // document's number in the duplicate check.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            // The make date is taken from the server through ClsPub rather than from the local
            // clock.
            txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
        }
        //复制
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so this runs only once, on the first tick after the form is shown.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // Chooses the starting document. Browse shows whatever BillOld points at, and any
            // other status opens a blank new document.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            oSumGrid.SetGridsum();
        }

        private void Sc_AssemblyBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaves BillStatus at Add once closing begins. Closing is never cancelled here.
            BillStatus = ClsPub.Enum_BillStatus.Add;
        }

        //新增单据
        private void Sub_AddBill()
        {
            // Both objects are replaced so no key or detail rows from the previous document
            // survive into the new one.
            BillNew = new DAL.ClsSc_AssemblyBill();
            BillOld = new DAL.ClsSc_AssemblyBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // Sub_OperStatus runs before the clear so the header is already enabled. The clear
            // then empties txtHBillNo, which is why the new number is written afterwards.
            Sub_ClearBill();
            // The generated number is shown in the box but can be changed by the user;
            // Sub_AllowSave checks it for duplicates at save time.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        //操作状态
        public void Sub_OperStatus()
        {
            // Turns BillStatus plus the footer labels into button and picture state. In Browse,
            // the check, close and void labels decide which actions apply; in Add and Edit, the
            // result is the same fixed layout.
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.Browse://查看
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

                    // The branches are tested in order. No checker means the document is open and
                    // can be checked, edited or deleted. A checker with no closer shows the
                    // checked picture and allows only un-checking. A checker with a closer shows
                    // the closed picture. A closer without a checker falls into the first branch.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image=null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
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
                    // The void test runs after the other branches and overrides them, so a voided
                    // document shows the deleted picture whatever its check or close state.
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
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse always locks the header and the grid, whatever the document's status.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.Add://增加
                    // Add and Edit produce identical button states. Navigation, copy, check and
                    // preview are off so the unsaved input cannot be left by moving to another
                    // document.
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
                case Pub_Class.ClsPub.Enum_BillStatus.Edit://修改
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
                // Copy changes no buttons. Sub_CopyBill switches to Add instead.
                case Pub_Class.ClsPub.Enum_BillStatus.Copy://复制
                    break;
            }
        }
        //显示条码
        public void Sub_ShowBarCode(DataSet ds)
        {
            // Fills the grid from the first table of ds and uses only material, quantity and
            // source-document columns. The row is rebuilt from scratch by initGrid, so any rows
            // already on screen are replaced.
            ClsK3_Material_View oMater = new ClsK3_Material_View();
            ClsK3_Unit_View oUnit = new ClsK3_Unit_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            ClsGy_EquipMent_View oEquip = new ClsGy_EquipMent_View();
            ClsGy_Group_View oGroup = new ClsGy_Group_View();
            ClsK3_Employee_View oWorker = new ClsK3_Employee_View();

            int iRow = 0;
            initGrid();
            for (iRow = 0; iRow < ds.Tables[0].Rows.Count; iRow++)
            {
                // A row is added whenever the loop reaches the grid's last row. Starting with one
                // row and two data rows, steps 0 and 1 each add a row, leaving three rows with one
                // spare at the end.
                if (iRow >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                // The "*" tag marks the row as filled, in the same way CheckGridCell and
                // Sub_ShowBill mark rows.
                grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
                //物料
                grdMain.Rows[iRow].Cells[HMaterIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[iRow]["HMaterID"]);
                if (oMater.GetInfoByID(ClsPub.isLong(ds.Tables[0].Rows[iRow]["HMaterID"])))
                {
                    grdMain.Rows[iRow].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    grdMain.Rows[iRow].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    grdMain.Rows[iRow].Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                    // The unit comes from the material's own unit, not from ds. The unit lookup
                    // below then resolves its number and name.
                    grdMain.Rows[iRow].Cells[HUnitIDCol].Value = oMater.omodel.HUnitID;
                }
                else
                {
                    // When the material is unknown, its text cells are blanked but the unit ID
                    // cell keeps whatever initGrid left in it.
                    grdMain.Rows[iRow].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[iRow].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[iRow].Cells[HMaterModelCol].Value = "";
                }
                //单位
                if (oUnit.GetInfoByID(ClsPub.isLong(grdMain.Rows[iRow].Cells[HUnitIDCol].Value)))
                {
                    grdMain.Rows[iRow].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                    grdMain.Rows[iRow].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                }
                else
                {
                    grdMain.Rows[iRow].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[iRow].Cells[HUnitNameCol].Value = "";
                }
                //数量
                grdMain.Rows[iRow].Cells[HQtyCol].Value = ClsPub.isSingle(ds.Tables[0].Rows[iRow]["HQty"]);
                //源单单号
                grdMain.Rows[iRow].Cells[HSourceBillNoCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[iRow]["HSourceBillNo"]);
                //源单主内码
                grdMain.Rows[iRow].Cells[HSourceInterIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[iRow]["HSourceInterID"]);
                //源单子内码
                grdMain.Rows[iRow].Cells[HSourceEntryIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[iRow]["HSourceEntryID"]);
                //源单类型
                grdMain.Rows[iRow].Cells[HSourceBillTypeCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[iRow]["HSourceBillType"]);
                //关联数量
                grdMain.Rows[iRow].Cells[HRelationQtyCol].Value = 0;
                //关联金额
                grdMain.Rows[iRow].Cells[HRelationMoneyCol].Value = 0;
            }
            // Totals and button states are refreshed once, after all rows are filled.
            Total();
            Sub_OperStatus();
        }
        //显示单据
        public void Sub_ShowBill()
        {
            // Reloads the document by BillOld's key and paints it. It is the common display step
            // after navigation, after a save in Add state, and on the first tick in Browse.
            ClsK3_Material_View oMater = new ClsK3_Material_View();
            ClsK3_Unit_View oUnit = new ClsK3_Unit_View();
            ClsGy_Unit_View oHUnit = new ClsGy_Unit_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            ClsGy_EquipMent_View oEquip = new ClsGy_EquipMent_View();
            ClsGy_Group_View oGroup = new ClsGy_Group_View();
            ClsGy_Employee_View oWorker = new ClsGy_Employee_View();

            // If the load fails, the message is shown and the controls keep their previous
            // content.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing first resets the grid and the Tags, so any field whose lookup fails below
            // stays blank with ID "0".
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            // The header lookups below put the product's number into txtHMaterID, but its internal
            // ID into Tag. Sub_SaveBill reads the Tag, so the displayed text and the saved value
            // are separate.
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHICMOInterID.Text = BillOld.omodel.HICMOInterID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            if (oMater.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = oMater.omodel.HNumber;
                txtHMaterID.Tag = oMater.omodel.HItemID.ToString();
                txtHMaterName.Text = oMater.omodel.HName;
                txtHMaterModel.Text = oMater.omodel.HModel;
            }
            // The header unit uses a different lookup class from the grid's unit column and shows
            // the unit name, not its number.
            if (oHUnit.GetInfoByID(BillOld.omodel.HUnitID))
            {
                txtHUnitID.Text = oHUnit.omodel.HName;
                txtHUnitID.Tag = oHUnit.omodel.HItemID.ToString();
            }
            txtHBarCode_P.Text = BillOld.omodel.HBarCode_P;
            txtHRemark.Text = BillOld.omodel.HRemark;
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
            int iRow = 0;
            // Detail rows go back into the grid in DetailColl order, one grid row each, with ID
            // columns set directly and number and name columns filled only when the matching
            // lookup succeeds.
            foreach (ClsSc_AssemblyBillSub oSub in BillOld.DetailColl)
            {
                // Same growth rule as in Sub_ShowBarCode: a row is added each time the loop
                // reaches the grid's last row.
                if (iRow >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
                grdMain.Rows[iRow].Cells[HMaterIDCol].Value = oSub.HMaterID;
                if (oMater.GetInfoByID(oSub.HMaterID))
                {
                    grdMain.Rows[iRow].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                    grdMain.Rows[iRow].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    grdMain.Rows[iRow].Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                    // Decimal places are set only for materials that resolve. An unknown material
                    // leaves the hidden decimal cells as initGrid left them.
                    ClsBaseSelect_K3.SetGridDecimal_K3(grdMain, iRow, oSub.HMaterID, HQtyDecimalCol, HPriceDecimalCol);
                }
                grdMain.Rows[iRow].Cells[HUnitIDCol].Value = oSub.HUnitID;
                if (oUnit.GetInfoByID(oSub.HUnitID))
                {
                    grdMain.Rows[iRow].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                    grdMain.Rows[iRow].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                }
                grdMain.Rows[iRow].Cells[HQtyCol].Value = oSub.HQty;
                grdMain.Rows[iRow].Cells[HSourceIDCol].Value = oSub.HSourceID;
                if (oSource.GetInfoByID(oSub.HSourceID))
                {
                    grdMain.Rows[iRow].Cells[HSourceNumberCol].Value = oSource.omodel.HNumber;
                    grdMain.Rows[iRow].Cells[HSourceNameCol].Value = oSource.omodel.HName;
                }
                grdMain.Rows[iRow].Cells[HEquipIDCol].Value = oSub.HEquipID;
                if (oEquip.GetInfoByID(oSub.HEquipID))
                {
                    grdMain.Rows[iRow].Cells[HEquipNumberCol].Value = oEquip.omodel.HNumber;
                    grdMain.Rows[iRow].Cells[HEquipNameCol].Value = oEquip.omodel.HName;
                }
                grdMain.Rows[iRow].Cells[HGroupIDCol].Value = oSub.HGroupID;
                if (oGroup.GetInfoByID(oSub.HGroupID))
                {
                    grdMain.Rows[iRow].Cells[HGroupNumberCol].Value = oGroup.omodel.HNumber;
                    grdMain.Rows[iRow].Cells[HGroupNameCol].Value = oGroup.omodel.HName;
                }
                grdMain.Rows[iRow].Cells[HWorkerIDCol].Value = oSub.HWorkerID;
                if (oWorker.GetInfoByID(oSub.HWorkerID))
                {
                    grdMain.Rows[iRow].Cells[HWorkerNumberCol].Value = oWorker.omodel.HNumber;
                    grdMain.Rows[iRow].Cells[HWorkerNameCol].Value = oWorker.omodel.HName;
                }
                grdMain.Rows[iRow].Cells[HScanDateCol].Value = oSub.HScanDate;
                grdMain.Rows[iRow].Cells[HBarCodeCol].Value = oSub.HBarCode;
                grdMain.Rows[iRow].Cells[HBarCode_PCol].Value = oSub.HBarCode_P;
                grdMain.Rows[iRow].Cells[HCloseManCol].Value = oSub.HCloseMan;
                grdMain.Rows[iRow].Cells[HCloseTypeCol].Value = oSub.HCloseType;
                grdMain.Rows[iRow].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[iRow].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID;
                grdMain.Rows[iRow].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID;
                grdMain.Rows[iRow].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[iRow].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[iRow].Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                grdMain.Rows[iRow].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
                iRow = iRow + 1;
            }
            Total();
            // Runs after the footer labels are filled, so the check, close and void state it reads
            // belongs to this document.
            Sub_OperStatus();
        }
        #region 保存单据
        //保存单据时的条件控制
        private bool Sub_AllowSave()
        {
            // The current state and key are passed along with the number so the duplicate check
            // can tell the document being saved apart from other documents.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            bool blnNoData = false;
            // At least one row must have a non-zero material ID. Rows without one are also skipped
            // when the details are collected.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)
                {
                    blnNoData = true;
                    break;
                }
            }
            if (blnNoData == false)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;
        }
        //保存单据
        private bool Sub_SaveBill()
        {
            // Saves only after the number, row and accounting-period checks pass, then builds
            // BillNew from the controls and adds or modifies it.
            ClsSc_AssemblyBillSub m = new ClsSc_AssemblyBillSub();
            // Moving focus into the header takes it out of the grid, which ends any cell edit in
            // progress, so the typed value is in its cell before the rows are read.
            txtHBillNo.Focus();
            BillNew = new DAL.ClsSc_AssemblyBill();
            if (!Sub_AllowSave()) return false;
            int i;
            bool b;
            int iYear = 0;
            int iPeriod = 0;
            // The document date must fall in a known accounting period; otherwise the save stops
            // with a message.
            if (Pub_Class.ClsPub.Sub_GetPeriodByDate(Pub_Class.ClsPub.isDate(dtpHDate.Value, 0), ref iYear, ref iPeriod))
            {
                // Year and period are packed as year*100+period so they compare as one number. For
                // example, year 24 period 11 gives 2411, which is below 2412 for year 24 period
                // 12, so that date is rejected as belonging to a closed period. The current and
                // later periods pass.
                if (iYear * 100 + iPeriod < Pub_Class.ClsPub.CurYear * 100 + Pub_Class.ClsPub.CurPeriod)
                {
                    MessageBox.Show("您选择的日期的会计期间已结账！请与管理员联系", "提示");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("您选择的日期不属于合理的会计期间！请与管理员联系", "提示");
                return false;
            }
            // Only Edit keeps the existing key. Add and copied documents leave it unset, so
            // AddBill creates a new record.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOInterID.Text);
            BillNew.omodel.HICMOBillNo = txtHICMOBillNo.Text.Trim();
            // Product and unit IDs come from the Tags that the lookups and TextChanged handlers
            // maintain, not from the text shown.
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag.ToString());
            BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag.ToString());
            BillNew.omodel.HBarCode_P = txtHBarCode_P.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.DetailColl = new List<ClsSc_AssemblyBillSub>();
            for (i = 0; i <= grdMain.RowCount - 1; i++)
            {
                // Rows whose material ID converts to 0 are skipped, matching IsNullRow, so blank
                // spare rows never reach the database.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    m = new ClsSc_AssemblyBillSub();
                    // The entry number is the grid row index, so skipped rows leave gaps. Filled
                    // rows 0 and 2 are saved with entry numbers 0 and 2.
                    m.HEntryID = i; //分录号
                    m.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    m.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    m.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    m.HSourceID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceIDCol].Value);
                    m.HEquipID = ClsPub.isLong(grdMain.Rows[i].Cells[HEquipIDCol].Value);
                    m.HGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HGroupIDCol].Value);
                    m.HWorkerID = ClsPub.isLong(grdMain.Rows[i].Cells[HWorkerIDCol].Value);
                    m.HScanDate = ClsPub.isDate(grdMain.Rows[i].Cells[HScanDateCol].Value);
                    m.HBarCode = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBarCodeCol].Value);    
                    m.HBarCode_P = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBarCode_PCol].Value);                 
                    m.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);   
                    m.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    m.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    m.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    m.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    m.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    m.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);    
                    m.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    m.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    BillNew.DetailColl.Add(m);
                }
            }
            // Any status other than Add is saved through ModifyBill using the key set above.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                // In Add, the key of the saved document is read from BillNew afterwards.
                b = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                b = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            if (b)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
                {
                    // The new key is handed to BillOld so Sub_ShowBill reloads the document as
                    // stored, rather than showing the input left on screen.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    // Sub_ShowBill runs while BillStatus is still Add. The switch to Browse
                    // comes after it.
                    Sub_ShowBill();
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                }
                // The toolbar is refreshed only after BillStatus has reached Browse.
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        #endregion
        #region grid列定义
        private void initGrid()
        {
            // Must match the column constants, which run from 0 to 35.
            grdMain.ColumnCount = 36;
            // Applies the stored per-form layout keyed by this form's name before the headers and
            // visibility below are set.
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HUnitIDCol].HeaderText = "单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "单位名称";
            grdMain.Columns[HQtyCol].HeaderText = "数量";
            grdMain.Columns[HSourceIDCol].HeaderText = "生产资源ID";
            grdMain.Columns[HSourceNumberCol].HeaderText = "生产资源代码";
            grdMain.Columns[HSourceNameCol].HeaderText = "生产资源名称";
            grdMain.Columns[HEquipIDCol].HeaderText = "生产设备ID";
            grdMain.Columns[HEquipNumberCol].HeaderText = "生产设备代码";
            grdMain.Columns[HEquipNameCol].HeaderText = "生产设备名称";
            grdMain.Columns[HGroupIDCol].HeaderText = "生产班组ID";
            grdMain.Columns[HGroupNumberCol].HeaderText = "生产班组代码";
            grdMain.Columns[HGroupNameCol].HeaderText = "生产班组名称";
            grdMain.Columns[HWorkerIDCol].HeaderText = "操作工ID";
            grdMain.Columns[HWorkerNumberCol].HeaderText = "操作工代码";
            grdMain.Columns[HWorkerNameCol].HeaderText = "操作工名称";
            grdMain.Columns[HScanDateCol].HeaderText = "扫描时间";
            grdMain.Columns[HBarCodeCol].HeaderText = "条形码";
            grdMain.Columns[HBarCode_PCol].HeaderText = "产品条码";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭";
            grdMain.Columns[HCloseTypeCol].HeaderText = "关闭类型";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            // ID, tag, close and decimal columns stay in the row data but are hidden; users see
            // and type only numbers, names and plain values.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HSourceIDCol].Visible = false;
            grdMain.Columns[HEquipIDCol].Visible = false;
            grdMain.Columns[HGroupIDCol].Visible = false;
            grdMain.Columns[HWorkerIDCol].Visible = false;
            grdMain.Columns[HQtyDecimalCol].Visible = false;
            grdMain.Columns[HPriceDecimalCol].Visible = false;

            string strNoNumeric;
            string strNumeric;
            // The column indexes are joined with commas. With the constants above this gives
            // "3,9,7,11,14,17,20,22,24,23,27", which initGridLast passes to oSumGrid;
            // CellBeginEdit later checks columns against oSumGrid.
            strNoNumeric = HMaterNumberCol + "," + HQtyCol + "," + HUnitNumberCol + "," + HSourceNumberCol + "," + HEquipNumberCol + ","
                         + HGroupNumberCol + "," + HWorkerNumberCol + "," + HScanDateCol + "," + HBarCode_PCol + "," + HBarCodeCol + "," + HRemarkCol;
            strNumeric = "";
            Xt_BaseBillFun.initGridLast(strNoNumeric, strNumeric, oSumGrid);
        }

        #endregion

        #region  grid操作
        private void RowCount(int sRow, int sTag)
        {
            // Only tag 0 does anything. The quantity cell is passed back through ClsPub.isDoule
            // with that row's quantity decimal count and rewritten.
            if (sTag == 0)
            {
                grdMain.Rows[sRow].Cells[HQtyCol].Value = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value, ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
            }
        }

        /// <summary>
        /// Marks the row as touched with "*" and clears oSumGrid's edit flag. It accepts every
        /// cell.
        /// </summary>
        public Boolean CheckGridCell(Pub_Class.Cell oCell)
        {
            int ri = oCell.Row;
            int ci = oCell.Col;
            grdMain.Rows[ri].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        private bool IsNullRow(int Row)
        {
            // A row counts as empty when its material ID converts to 0. The save checks and the
            // detail loop use the same rule.
            if (ClsPub.isLong(grdMain.Rows[Row].Cells[HMaterIDCol].Value) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private bool CheckGridRow(int Row)//检查表体
        {
            // Returns true for every row. The loop only moves oCell across the row's columns.
            Cell oCell = new Cell();
            for (int j = 0; j < grdMain.ColumnCount; j++)
            {
                oCell.Row = Row;
                oCell.Col = j;
            }
            return true;
        }
        //F7值改变
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Lookups are ignored while browsing. Setting EditStatus tells oSumGrid that a
            // key-driven edit is under way.
            if (!grdStatus) return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // F7 opens a selection for the lookup column under the cursor. The chosen record
                // fills the row's hidden ID cell plus its number and name cells, and for materials
                // also the unit and decimal cells.
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            ClsBaseSelect_K3.SetGridByMater_K3(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol, HQtyDecimalCol, HPriceDecimalCol);
                            // The edit box text is overwritten with the chosen number, because
                            // when the edit ends the box's text is committed to the cell and would
                            // otherwise replace the lookup result.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            ClsBaseSelect_K3.SetGridByUnit_K3(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HSourceNumberCol:
                            ClsBaseSelect.SetGridBySource(grdMain, sRow, HSourceIDCol, HSourceNumberCol, HSourceNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSourceNumberCol].Value);
                            break;
                        case HGroupNumberCol:
                            ClsBaseSelect.SetGridByGroup(grdMain, sRow, HGroupIDCol, HGroupNumberCol, HGroupNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HGroupNumberCol].Value);
                            break;
                        case HWorkerNumberCol:
                            ClsBaseSelect.SetGridByEmp(grdMain, sRow, HWorkerIDCol, HWorkerNumberCol, HWorkerNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value);
                            break;
                    }
                    break;
            }
        }
        //源单引用
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {

        }
        //开始更改
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Both checks can cancel. Editing needs Add or Edit state, and the column must be one
            // oSumGrid allows, from the list initGrid gave it.
            if (!grdStatus)
            {
                e.Cancel = true;
            }
            if (!oSumGrid.FindAllowEditCol(grdMain.CurrentCell.ColumnIndex))
            {
                e.Cancel = true;
            }
        }
        //更改结束
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After each edit the totals grid is redrawn and recomputed, then the quantity is
            // reformatted to its row's decimals.
            oSumGrid.SetGridsum();
            oSumGrid.Total();
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                // The grid reuses its text edit control, so the KeyDown handler is removed here.
                // Otherwise every later edit would add another handler, and one F7 press would run
                // the lookup several times.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        //离开格
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Totals are recalculated on cell leave only while the document is editable.
            if (!grdStatus) return;
            oSumGrid.SetGridsum();
            oSumGrid.Total();
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        //表格滚动
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps oSumGrid's view of the current row in step as the grid scrolls.
            oSumGrid.DisplayCurRow();
        }
        //表格行标题宽度
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            // A change in row-header width shifts every column, so grdSum is redone and retotalled
            // to stay aligned with grdMain.
            oSumGrid.SetGridsum();
            oSumGrid.Total();
        }
        //键盘按下
        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// The edit box of the cell being edited, set when editing starts and cleared when it ends.
        /// The F7 handler writes the lookup result into it.
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl;
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //用户选择编辑框事件处理
            if (grdMain.CurrentCell != null)
            {
                // Only text cells get the KeyDown hook. Other editor types never trigger F7
                // lookups.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the raw key value and the grid's current position, so the lookup targets the
            // cell being edited.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        #endregion grid操作
        #region 按钮点击事件

        //列宽改变
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column resizing realigns the totals grid, but it is not retotalled.
            oSumGrid.SetGridsum();
        }
        //物料
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            // A picker chooses the product. On success the number, internal ID, name and model are
            // filled together so Tag and text agree.
            ClsK3_Material_View ogrd = new ClsK3_Material_View();
            if (ogrd.RefreshView())
            {
                txtHMaterID.Text = ogrd.omodel.HNumber;
                txtHMaterID.Tag = ogrd.omodel.HItemID.ToString();
                txtHMaterName.Text = ogrd.omodel.HName;
                txtHMaterModel.Text = ogrd.omodel.HModel;
            }
            else
            {
                // A cancelled picker clears the product. The empty text then makes TextChanged
                // reset the Tag and the unit as well.
                txtHMaterID.Text = "";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
        }
        //物料
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            // Any empty product text, typed or set in code, drops the product ID and also clears
            // the unit, since the unit belongs to the product.
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
                txtHUnitID.Tag = "0";
                txtHUnitID.Text = "";
            }
        }
        //单位
        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            // The unit selection writes straight into txtHUnitID through ClsBaseSelect.
            ClsBaseSelect.SetTextByUnit(this.txtHUnitID);
        }

        //单位
        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            // Emptying the unit text resets its ID to "0", so a cleared unit is saved as 0.
            if (txtHUnitID.Text.Trim() == "")
            {
                txtHUnitID.Tag = "0";
            }
        }
        //生成条码
        private void tm_Click(object sender, EventArgs e)
        {
        }
        #endregion
        //关闭菜单
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The 其他 drop-down items call the same methods as the toolbar, so both paths share
            // their rules and messages.
            Sub_CloseBill();
        }
        //反关闭菜单
        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }
        //审核菜单
        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        //反审核菜单
        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        //作废菜单
        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }
        //撤销作废菜单
        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
        //隐藏列设置菜单
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The column-visibility dialog works on grdMain under this form's name and is shown
            // modally.
            Gy_GridView_Hide frm = new Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
            // Re-applies the stored hidden-column setting after the dialog closes, so changes take
            // effect without reopening the form.
            ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);

        }
    }
}
