/*
 * Edits one planned-price bill. The header holds product, material and purchased-part codes,
 * weights, outsourced prices and per-process costs; a footer of labels shows who made, checked,
 * closed, voided and last updated the bill. BillOld holds the bill loaded through the DAL and
 * shown on screen, while Sub_SaveBill builds BillNew fresh from the controls. BillStatus (Browse,
 * Add or Edit) is the shared state that Sub_OperStatus turns into enabled buttons and an editable
 * or locked header. Load wires the sum grid, and the first timer tick then shows or starts a bill.
 * The status actions call a DAL method by HInterID, update the footer labels and re-run
 * Sub_OperStatus.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;

namespace WorkM
{
    public partial class Sc_PlanPriceBill : Form
    {
        /// <summary>
        /// Only builds and wires the controls. Which bill appears is decided later in timer1_Tick,
        /// from BillStatus and BillOld.
        /// </summary>
        public Sc_PlanPriceBill()
        {
            InitializeComponent();
        }

        #region "定义变量"

        #region "栏位常量定义"

        /// <summary>
        /// Column indexes into grdMain; initGrid sets ColumnCount to 9 to match indexes 0 through
        /// 8. Column 0 is hidden and holds the "*" change mark that CheckGridCell writes.
        /// </summary>
        public const short HTagCol = 0;
        /// <summary>
        /// Also given to oSumGrid.NoCol in Load. CheckGridCell returns false for this column, so
        /// its cells are never marked as changed.
        /// </summary>
        public const short HSnoCol = 1;
        /// <summary>
        /// IsNullRow tests this column to decide whether a row is empty. initGridLast receives it
        /// as the sNoCol string, and the report fill receives it as its column argument.
        /// </summary>
        public const short HRemarkCol = 2;


        /// <summary>
        /// Columns 3 to 8 carry the source-bill link. This form only sets their headers;
        /// HRelationQtyCol is also passed to initGridLast as sBaseCol.
        /// </summary>
        public const short HSourceInterIDCol = 3;          //源单主内码
        public const short HSourceEntryIDCol = 4;          //源单子内码
        public const short HSourceBillNoCol = 5;           //源单单号
        public const short HSourceBillTypeCol = 6;         //源单类型
        public const short HRelationQtyCol = 7;            //关联数量
        public const short HRelationMoneyCol = 8;          //关联金额
        #endregion

        #endregion

        #region "自定义函数"

        //清空单据
        public void Sub_ClearBill()
        {
            // The shared helper clears the controls inside gbUp. The footer labels live in panel2,
            // outside gbUp, so the lines below reset them one by one.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            // A cleared bill is treated as new, so the maker shows the current user while every
            // other footer label is blanked.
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
            // The grid is rebuilt on every clear, which also restores the column headers and the
            // hidden tag column.
            initGrid();
        }

        //编辑单据
        void Sub_EditBill()
        {
            string sErrorInfo = "";
            // Reloads the bill by HInterID before deciding anything, so the checked test below
            // uses stored data rather than the labels on screen.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrorInfo))
            {
                System.Windows.Forms.MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            // A non-empty HChecker blocks editing. The method returns with BillStatus and the
            // buttons unchanged.
            if (BillOld.omodel.HChecker != "")
            {
                System.Windows.Forms.MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            // Sub_OperStatus unlocks the header and switches the toolbar to the edit layout.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();

            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            // The bill number is locked in Edit, so IsExistBillNo later checks the number the bill
            // was loaded with.
            txtHBillNo.Enabled = false;
        }

        //删除单据
        void Sub_DeleteBill()
        {
            string sErrorInfo = "";
            // Same reload-then-test pattern as Sub_EditBill. A checked bill cannot be deleted.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrorInfo))
            {
                System.Windows.Forms.MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            if (BillOld.omodel.HChecker != "")
            {
                System.Windows.Forms.MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }

            if (System.Windows.Forms.MessageBox.Show("确定要删除当前单据？", "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                // On failure the DAL reason in sExeReturnInfo is shown and the form stays on the
                // current bill.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    System.Windows.Forms.MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                System.Windows.Forms.MessageBox.Show("删除成功", "提示");
                // BillOld is replaced before navigating. The next and previous lookups use the
                // deleted bill's number, which is still in txtHBillNo. HInterID == 0 after each
                // try means no neighbour was found, so the chain runs next, then previous, then an
                // empty form.
                BillOld = new DAL.ClsSc_PlanPriceBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }

                // Whichever path ran, the form ends in Browse with the matching button layout.
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }

        //保存表格列宽至初始化文件
        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves grdMain's column widths keyed by the form's Name. The same key is used by
            // mrlk_Click and on FormClosing.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        //插行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row insertion goes through oSumGrid, which Load tied to grdMain and grdSum. The row
            // is added in the helper's terms rather than directly on the grid.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }
        //删行
        private void DelRow_Click(object sender, EventArgs e)
        {
            // Row deletion is likewise delegated to oSumGrid.
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }
        //恢复默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default widths for this form's grid, keyed by the same Name used by
            // SaveGrid.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        //DataGridView修改了值
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        //DataGridView单元格光标移动时事件
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            // Grid bookkeeping runs only while grdStatus is true. Sub_OperStatus sets it true in
            // Add and Edit and false in Browse.
            if (!grdStatus)
            {
                return;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {

            }
        }

        //放弃单据
        void Sub_AbandonBill()
        {
            // Does nothing in Browse. In Add or Edit, after confirmation it jumps to the first
            // bill, which reloads the display and discards the typed values. If no bill exists,
            // Sub_First starts a fresh Add.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                if (System.Windows.Forms.MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        //画线
        private void Sc_PlanPriceBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a grey underline below each footer value label, on panel2's surface. For
            // example, txtHMaker at (71,13) with size 98x15 gets a line from (71,28) to (169,28).
            Graphics g = this.panel2.CreateGraphics();
            Pen pen = new Pen(Color.Gray);
            pen.Width = 1;
            g.DrawLine(pen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width,
                txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(pen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width,
                txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(pen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width,
                txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(pen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width,
                txtHCheckDate.Top + txtHCheckDate.Height));

            g.DrawLine(pen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width,
                txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(pen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width,
                txtHCloseDate.Top + txtHCloseDate.Height));

            g.DrawLine(pen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width,
                txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(pen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width,
                txtHDeleteDate.Top + txtHDeleteDate.Height));

            g.DrawLine(pen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width,
                txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(pen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width,
                txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        //修改部分控件的裁剪区域
        void Sub_ControlLocation()
        {
        }

        //窗体初始化
        private void Sc_PlanPriceBill_Load(object sender, EventArgs e)
        {
            // Defaults the header date to today; Sub_ShowBill overwrites it when an existing bill
            // is shown.
            dtpHDate.Value = System.DateTime.Today;

            // These links must exist before timer1_Tick calls SetSumGrid and before any grid event
            // reaches oSumGrid.
            oSumGrid.NoCol = HSnoCol;         //当前速查编码列
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            // The window title and the caption label both come from ModCaption.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        //首张
        void Sub_First()
        {
            // Browse is set first, so the Sub_OperStatus call inside Sub_ShowBill picks the browse
            // layout.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            // A fresh object is used so the lookup does not depend on the bill currently shown.
            BillOld = new DAL.ClsSc_PlanPriceBill();
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                // With no stored bill to show, the form falls back to a new bill in Add state.
                Sub_AddBill();
            }
        }
        //上张
        void Sub_Prev()
        {
            // Reuses BillOld and moves relative to the number in txtHBillNo, not the HInterID. If
            // there is no earlier bill, the display is left as it is.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //下张
        void Sub_Next()
        {
            // Mirror of Sub_Prev, moving forward from the number in txtHBillNo.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //末张
        void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            // Like Sub_First but with no fallback: if there is no bill, the display is left
            // unchanged.
            BillOld = new DAL.ClsSc_PlanPriceBill();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        //审核
        void Sub_CheckBill()
        {
            // On success the footer is updated locally instead of reloading. The label must be set
            // before Sub_OperStatus, because that method decides the layout from the txtHChecker
            // text.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = Pub_Class.ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //反审核
        void Sub_AbandonCheck()
        {
            // Clearing the checker labels makes Sub_OperStatus return to the unchecked layout,
            // where modify, delete and check are enabled again.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //关闭
        void Sub_CloseBill()
        {
            // Setting txtHCloseMan before Sub_OperStatus moves the form to the closed layout,
            // where only restore stays enabled among the check and close buttons.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //取消关闭
        void Sub_Cancel()
        {
            // With txtHCloseMan cleared and the checker still set, Sub_OperStatus goes back to the
            // checked, not-closed layout.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //作废
        void Sub_Cancelltion()
        {
            // A non-empty txtHDeleteMan makes Sub_OperStatus disable every edit, check and close
            // action and show the voided picture.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //取消作废
        void Sub_AbandonCancelltion()
        {
            // Clearing the void labels lets the check and close labels decide the layout again.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        #endregion

        #region "事件"

        /// <summary>
        /// 新增
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            // Starts a new bill; Sub_AddBill replaces both bill objects.
            Sub_AddBill();
        }
        /// <summary>
        /// 修改
        /// </summary>
        private void xg_Click(object sender, EventArgs e)
        {
            // May refuse with a message if the stored bill is already checked.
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
            // The return value of Sub_SaveBill is ignored here; messages are shown inside it.
            Sub_SaveBill();
        }
        /// <summary>
        /// 放弃
        /// </summary>
        private void fq_Click(object sender, EventArgs e)
        {
            // Asks before discarding only in Add or Edit.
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
        /// 取消审核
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
        /// 恢复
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
        /// 正常
        /// </summary>
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
        /// <summary>
        /// 首张
        /// </summary>
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }
        /// <summary>
        /// 上张
        /// </summary>
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }
        /// <summary>
        /// 下张
        /// </summary>
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }
        /// <summary>
        /// 末张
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
            // Closing raises FormClosing, which stores the grid column widths.
            this.Close();
        }
        /// <summary>
        /// 窗口大小改变时调用
        /// </summary>
        private void Sc_PlanPriceBill_Resize(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 全部文本框的状态设置
        /// </summary>
        void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enabling or disabling gbUp switches every header control it contains in one step.
            // The grid colour signals editable versus read-only.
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

        //复制
        void Sub_CopyBill()
        {
            // Unlike Sub_AddBill, this neither clears the header nor replaces BillNew and BillOld.
            // Saving in Add therefore stores the displayed values as a new bill under the new
            // number.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // Asks the shared generator for a fresh number for this bill type, so the copy does
            // not clash with the source bill's number.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            // The make date comes from the server; every other footer label is blanked so the copy
            // starts unchecked, open and not voided.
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
        /// <summary>
        /// 根据当前单据新增相同内容单据
        /// </summary>
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        //延时至FORM_LOAD后执行的部分
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick body runs once, after Load has finished and the form is
            // on screen.
            timer1.Enabled = false;
            Sub_ControlLocation();

            // The caller sets BillStatus to Browse together with BillOld's HInterID to open an
            // existing bill. Any other value, including the enum default, starts a new bill.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            // Runs after the grid has been built by Sub_ShowBill or Sub_AddBill, through
            // Sub_ClearBill and initGrid.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        //窗体关闭时发生
        private void Sc_PlanPriceBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The status is forced to Add while the form closes. SaveGrid then stores the grid
            // column widths under this form's name.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }


        #endregion

        #region "自定义函数"

        //新增单据
        void Sub_AddBill()
        {
            // Both objects are replaced, so no HInterID from an earlier bill can reach AddBill or
            // IsExistBillNo.
            BillNew = new DAL.ClsSc_PlanPriceBill();
            BillOld = new DAL.ClsSc_PlanPriceBill();
            // Add is set and applied before clearing, so the header is already enabled when the
            // clear and the focus call run.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // The number is generated after Sub_ClearBill, because txtHBillNo sits inside gbUp and
            // the clear would wipe it.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        //设置操作状态，根据相应的状态进行控件状态设置
        public void Sub_OperStatus()
        {
            // Only Browse, Add and Edit are handled; any other status leaves the buttons as they
            // are.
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

                    // In Browse the layout comes from the footer label texts. No checker means
                    // unchecked: modify, delete and check are enabled and no stamp picture is
                    // shown.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else
                    {
                        // Checked but not closed: the bill can be unchecked or closed, but not
                        // modified or deleted.
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            gb.Enabled = true;
                            hf.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // The stamp images are read from the Pic folder under the application
                            // path each time this layout is applied.
                            pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else
                        {
                            // Closed: among the status actions only restore (hf) is enabled.
                            sh.Enabled = false;
                            qsh.Enabled = false;
                            gb.Enabled = false;
                            hf.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                        }
                    }

                    // The void test runs after the check and close branches, so a voided bill
                    // overrides whatever they enabled.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else
                    {
                        zf.Enabled = false;
                        zc.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }

                    // Browse always locks the header and stops grid handling through grdStatus.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;

                // Add enables editing, row actions, save and abandon, and disables navigation and
                // every status action. Exit stays enabled.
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
                    gb.Enabled = false;
                    hf.Enabled = false;
                    zf.Enabled = false;
                    zc.Enabled = false;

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

                // Edit uses the same layout as Add; the two differ only in how Sub_SaveBill stores
                // the bill.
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
                    gb.Enabled = false;
                    hf.Enabled = false;
                    zf.Enabled = false;
                    zc.Enabled = false;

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
        /// 工具栏-显示
        /// </summary>
        public void Sub_ShowBill()
        {
            // One material view object serves the three lookups. Each GetInfoByID overwrites
            // omodel, so its fields are copied out before the next lookup.
            DAL.ClsK3_Material_View oMaterial = new DAL.ClsK3_Material_View();

            // On load failure the DAL message is shown and the previous display stays, because the
            // clear below has not run yet.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                System.Windows.Forms.MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();

            // The code goes into Text and the material item id into Tag; Sub_SaveBill saves the
            // Tag. Text is set before Tag, and the TextChanged handler only resets the Tag when
            // the text is empty.
            if (oMaterial.GetInfoByID(BillOld.omodel.HProductID))
            {
                txtHProductID.Text = oMaterial.omodel.HNumber;
                txtHProductID.Tag = oMaterial.omodel.HItemID.ToString();
                txtHProductName.Text = oMaterial.omodel.HName;
                txtHProductModel.Text = oMaterial.omodel.HModel;
            }
            else
            {
                // Emptying txtHProductID fires txtHMaterID_TextChanged, which sets the Tag to "0"
                // along with the name and model.
                txtHProductID.Text = "";
                txtHProductName.Text = "";
                txtHProductModel.Text = "";
            }

            // Same lookup for the material field. Clearing its text fires
            // txtHMaterID_TextChanged_1, which resets its Tag.
            if (oMaterial.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = oMaterial.omodel.HNumber;
                txtHMaterID.Tag = oMaterial.omodel.HItemID.ToString();
                txtHMaterName.Text = oMaterial.omodel.HName;
                txtHMaterModel.Text = oMaterial.omodel.HModel;
            }
            else
            {
                txtHMaterID.Text = "";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }

            // Same lookup for the purchased part; txtHMaterID_PO_TextChanged handles the cleared
            // case.
            if (oMaterial.GetInfoByID(BillOld.omodel.HMaterID_PO))
            {
                txtHMaterID_PO.Text = oMaterial.omodel.HNumber;
                txtHMaterID_PO.Tag = oMaterial.omodel.HItemID.ToString();
                txtHMaterName_PO.Text = oMaterial.omodel.HName;
                txtHMaterModel_PO.Text = oMaterial.omodel.HModel;
            }
            else
            {
                txtHMaterID_PO.Text = "";
                txtHMaterName_PO.Text = "";
                txtHMaterModel_PO.Text = "";
            }

            dtpHDate.Value = BillOld.omodel.HDate;
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHPicNo.Text = BillOld.omodel.HPicNo;
            txtHPicNo_PO.Text = BillOld.omodel.HPicNo_PO;

            txtHGongyi.Text = BillOld.omodel.HGongyi;

            // Numeric fields are shown with ToString; Sub_SaveBill parses them back with isDoule.
            txtHQty_M.Text = BillOld.omodel.HQty_M.ToString();
            txtHQty_J.Text = BillOld.omodel.HQty_J.ToString();

            txtHPrice_PO.Text = BillOld.omodel.HPrice_PO.ToString();
            txtHPrice.Text = BillOld.omodel.HPrice.ToString();
            txtHLvyz.Text = BillOld.omodel.HLvyz.ToString();
            txtHXinyz.Text = BillOld.omodel.HXinyz.ToString();
            txtHZhus.Text = BillOld.omodel.HZhus.ToString();
            txtHChongc.Text = BillOld.omodel.HChongc.ToString();
            txtHJijg.Text = BillOld.omodel.HJijg.ToString();
            txtHLag.Text = BillOld.omodel.HLag.ToString();
            txtHYangh.Text = BillOld.omodel.HYangh.ToString();
            txtHPenq.Text = BillOld.omodel.HPenq.ToString();
            txtHPens.Text = BillOld.omodel.HPens.ToString();
            txtHQit.Text = BillOld.omodel.HQit.ToString();

            // These label texts are what Sub_OperStatus reads below to choose the browse layout.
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

            // Re-aligns the sum grid, then applies the button layout for the current BillStatus.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        //判断是否允许保存
        bool Sub_AllowSave()
        {
            // Passes the trimmed number, the current status and the loaded bill's HInterID. A true
            // result means the number is taken, and saving stops.
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                System.Windows.Forms.MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            return true;
        }

        //保存单据
        bool Sub_SaveBill()
        {
            Model.ClsSc_PlanPriceBillSub oSub = new Model.ClsSc_PlanPriceBillSub();
            // A fresh object on every save, so values from an earlier save attempt are not carried
            // over.
            BillNew = new DAL.ClsSc_PlanPriceBill();
            lblCaption.Focus();

            // A duplicate number stops the save with BillStatus unchanged, so the user can correct
            // it.
            if (!Sub_AllowSave())
            {
                return false;
            }
            // Only Edit carries the loaded HInterID over; in Add it is left for AddBill to assign.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            // Year and period are derived from the header date; a date in March gives HPeriod 3.
            BillNew.omodel.HYear = dtpHDate.Value.Year;         //年份
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;          //月份

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HPicNo = txtHPicNo.Text.Trim();

            // Stores the receiver text chosen through cmdHUserID_Click.
            BillNew.omodel.HUser = txtHUserID.Text.Trim();

            BillNew.omodel.HPicNo_PO = txtHPicNo_PO.Text.Trim();
            BillNew.omodel.HGongyi = txtHGongyi.Text.Trim();

            // Ids are read from each code box's Tag, not its Text. The Tag is "0" after the code
            // is cleared.
            BillNew.omodel.HProductID = Pub_Class.ClsPub.isLong(txtHProductID.Tag);
            BillNew.omodel.HMaterID = Pub_Class.ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HMaterID_PO = Pub_Class.ClsPub.isLong(txtHMaterID_PO.Tag);

            // Weights, prices and process costs are parsed from the text boxes with the shared
            // isDoule helper.
            BillNew.omodel.HQty_M = Pub_Class.ClsPub.isDoule(txtHQty_M.Text);
            BillNew.omodel.HQty_J = Pub_Class.ClsPub.isDoule(txtHQty_J.Text);

            BillNew.omodel.HPrice_PO = Pub_Class.ClsPub.isDoule(txtHPrice_PO.Text);
            BillNew.omodel.HPrice = Pub_Class.ClsPub.isDoule(txtHPrice.Text);

            BillNew.omodel.HLvyz = Pub_Class.ClsPub.isDoule(txtHLvyz.Text);
            BillNew.omodel.HXinyz = Pub_Class.ClsPub.isDoule(txtHXinyz.Text);
            BillNew.omodel.HZhus = Pub_Class.ClsPub.isDoule(txtHZhus.Text);
            BillNew.omodel.HChongc = Pub_Class.ClsPub.isDoule(txtHChongc.Text);
            BillNew.omodel.HJijg = Pub_Class.ClsPub.isDoule(txtHJijg.Text);
            BillNew.omodel.HLag = Pub_Class.ClsPub.isDoule(txtHLag.Text);
            BillNew.omodel.HYangh = Pub_Class.ClsPub.isDoule(txtHYangh.Text);
            BillNew.omodel.HPenq = Pub_Class.ClsPub.isDoule(txtHPenq.Text);
            BillNew.omodel.HPens = Pub_Class.ClsPub.isDoule(txtHPens.Text);
            BillNew.omodel.HQit = Pub_Class.ClsPub.isDoule(txtHQit.Text);

            BillNew.omodel.HRemark = txtHRemark.Text.Trim();

            bool bOk;
            // Add inserts a new bill; any other status modifies the bill with BillNew's HInterID.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                bOk = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                bOk = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            if (bOk)
            {
                BillChange = true;
                System.Windows.Forms.MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an insert, the new id is copied to BillOld and the bill reloaded, so the
                // footer shows the stored values. After an edit only the status changes and the
                // display is kept.
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure the status is kept, so the user stays in Add or Edit with the typed
                // values.
                System.Windows.Forms.MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }



        //初始化表格属性
        void initGrid()
        {
            // Nine columns, matching the constants 0 through 8. initGridFst applies the shared
            // setup keyed by this form's Name before the headers are named.
            this.grdMain.ColumnCount = 9;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";

            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            // The tag column only carries the "*" change mark, so it is hidden.
            grdMain.Columns[HTagCol].Visible = false;

            // initGridLast takes the remark and related-quantity column indexes as strings.
            string sNoCol, sBaseCol;
            sNoCol = HRemarkCol.ToString();
            sBaseCol = HRelationQtyCol.ToString();

            DBUtility.Xt_BaseBillFun.initGridLast(sNoCol, sBaseCol, oSumGrid);
        }

        void RowCount(int sRow, int sTag)
        {
        }

        /// <summary>
        /// Refuses the sequence column. Any other column marks its row with "*" in the hidden tag
        /// column and resets oSumGrid.EditStatus.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int iRow, iCol;
            iRow = oCell.Row;
            iCol = oCell.Col;

            if (iCol == HSnoCol)
            {
                return false;
            }
            grdMain.Rows[iRow].Cells[HTagCol].Value = "*";

            oSumGrid.EditStatus = false;
            return true;
        }

        //是否为空行
        bool IsNullRow(int Row)
        {
            // Empty is judged by the remark column through the shared helper.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }

        //检查表格指定行数据
        bool CheckGridRow(int Row)
        {
            Cell theCell = new Cell();
            int Col;

            for (Col = 0; Col < grdMain.ColumnCount; Col++)
            {
                theCell.Row = Row;
                theCell.Col = Col;
            }
            return true;
        }

        //处理表格的按键
        void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Keys are ignored in Browse. Otherwise EditStatus is raised before the key is
            // examined.
            if (!grdStatus)
            {
                return;
            }

            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F6:
                    break;

                case (int)Keys.F7:
                    break;
            }
        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
        }

        void Sub_WriteInForm(DataTable oTable, int i)
        {
        }


        //单元格开始编辑
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The edit is cancelled when the shared AllowEdit helper returns true for this status,
            // column and sum grid.
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }

        //单元格结束编辑
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Re-aligns the sum grid after every committed edit.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // Unsubscribes from the editing control. DataGridView reuses its editing control, so
            // without this KeyDown handlers would pile up across edits.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        //当单元格失去焦点时发生
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Like grdMain_RowColChange, nothing runs in Browse.
            if (!grdStatus)
            {
                return;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {

            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column width changes re-run SetSumGrid so grdSum follows grdMain's layout.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Subscribes once per edit session to text-box editors only; CellEndEdit removes the
            // subscription.
            if ((grdMain.CurrentCell != null) && (e.Control is DataGridViewTextBoxEditingControl))
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }
        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key with the current row and column; Sub_GridKey returns early unless
            // editing is allowed.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);

        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            // Row header width changes also re-run SetSumGrid.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // After scrolling, the sum grid is re-laid out and oSumGrid shows the current row
            // again.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        #endregion

        private void yl_Click(object sender, EventArgs e)
        {
            // The template dialog is told this module's number and caption. Only a confirmed
            // choice loads the template and opens the preview.
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();

            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        private void ReportBeforePostRecord()
        {
            // Header fields are filled by name, so the template must define them. The date is
            // written with DateTime.ToString, which includes the time part.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();

            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built for every preview, loading the chosen .grf file from
            // the PrintTmp folder under the application path. The header and detail handlers are
            // attached before PrintPreview runs.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail records come from grdMain through grdPrint, with the remark column index
            // passed to the shared filler.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HRemarkCol);
        }

        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            // Picks the product. On a confirmed pick the Tag takes the chosen item id and the
            // code, name and model are fetched again by that id.
            DAL.ClsK3_Material_View oMaterial = new DAL.ClsK3_Material_View();

            if (oMaterial.RefreshView())
            {
                txtHProductID.Tag = oMaterial.omodel.HItemID.ToString();

                if (oMaterial.GetInfoByID(oMaterial.omodel.HItemID))
                {
                    txtHProductID.Text = oMaterial.omodel.HNumber;
                    txtHProductName.Text = oMaterial.omodel.HName;
                    txtHProductModel.Text = oMaterial.omodel.HModel;
                }
                else
                {
                    txtHProductID.Text = "";
                    txtHProductName.Text = "";
                    txtHProductModel.Text = "";
                }
            }
            else
            {
                // A cancelled pick empties the code, and txtHMaterID_TextChanged then sets the Tag
                // to "0".
                txtHProductID.Text = "";
                txtHProductName.Text = "";
                txtHProductModel.Text = "";
            }
        }

        /// <summary>
        /// Wired to txtHProductID. When its code is emptied, the id Tag goes back to "0" and the
        /// name and model are blanked, so Sub_SaveBill stores 0.
        /// </summary>
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHProductID.Text.Trim() == "")
            {
                txtHProductID.Tag = "0";
                txtHProductName.Text = "";
                txtHProductModel.Text = "";
            }
        }

        private void cmdHUserID_Click(object sender, EventArgs e)
        {
            // Single-selection user picker. IsOk == 1 takes the returned text; anything else
            // empties the receiver box.
            DBUtility.Gy_UserSelect UserSelect = new DBUtility.Gy_UserSelect();
            UserSelect.bSingle = true;
            UserSelect.ShowDialog();

            if (UserSelect.IsOk == 1)
            {
                txtHUserID.Text = UserSelect.sReturn;
            }
            else
            {
                txtHUserID.Text = "";
            }
        }

        private void cmdHMaterID_Click_1(object sender, EventArgs e)
        {
            // Same pick-and-refetch flow as the product button, applied to the material fields.
            DAL.ClsK3_Material_View oMaterial = new DAL.ClsK3_Material_View();
            if (oMaterial.RefreshView())
            {
                txtHMaterID.Tag = oMaterial.omodel.HItemID.ToString();
                if (oMaterial.GetInfoByID(oMaterial.omodel.HItemID))
                {
                    txtHMaterID.Text = oMaterial.omodel.HNumber;
                    txtHMaterName.Text = oMaterial.omodel.HName;
                    txtHMaterModel.Text = oMaterial.omodel.HModel;
                }
                else
                {
                    txtHMaterID.Text = "";
                    txtHMaterName.Text = "";
                    txtHMaterModel.Text = "";
                }
            }
            else
            {
                txtHMaterID.Text = "";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        private void cmdHMaterID_PO_Click(object sender, EventArgs e)
        {
            // Same flow for the purchased-part fields. A cancelled pick clears the code, which
            // resets the Tag through txtHMaterID_PO_TextChanged.
            DAL.ClsK3_Material_View oMaterial = new DAL.ClsK3_Material_View();
            if (oMaterial.RefreshView())
            {
                txtHMaterID_PO.Tag = oMaterial.omodel.HItemID.ToString();
                if (oMaterial.GetInfoByID(oMaterial.omodel.HItemID))
                {
                    txtHMaterID_PO.Text = oMaterial.omodel.HNumber;
                    txtHMaterName_PO.Text = oMaterial.omodel.HName;
                    txtHMaterModel_PO.Text = oMaterial.omodel.HModel;
                }
                else
                {
                    txtHMaterID_PO.Text = "";
                    txtHMaterName_PO.Text = "";
                    txtHMaterModel_PO.Text = "";
                }
            }
            else
            {
                txtHMaterID_PO.Text = "";
                txtHMaterName_PO.Text = "";
                txtHMaterModel_PO.Text = "";
            }
        }

        private void txtHMaterID_TextChanged_1(object sender, EventArgs e)
        {
            // Keeps the material Tag consistent with an emptied code, as the product handler does.
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        private void txtHMaterID_PO_TextChanged(object sender, EventArgs e)
        {
            // Same reset for the purchased-part code.
            if (txtHMaterID_PO.Text.Trim() == "")
            {
                txtHMaterID_PO.Tag = "0";
                txtHMaterName_PO.Text = "";
                txtHMaterModel_PO.Text = "";
            }
        }

        private void fs_Click(object sender, EventArgs e)
        {
            // A receiver is required before sending; the send itself is a normal save, which
            // stores the receiver text in HUser.
            if (txtHUserID.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("请选择接收人！", "提示");
                return;
            }
            Sub_SaveBill();
        }
    }
}
