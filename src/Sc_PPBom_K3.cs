/*
 * Edits one bill made of a header (workshop, unit, product, quantity and order numbers) and a grid
 * of material detail lines, and stores it through ClsSc_PPBom_K3 objects. BillOld holds the bill
 * loaded from the database and is the target of every navigation, audit, close, void and delete
 * action, while BillNew is rebuilt from the controls on each save. BillStatus (Browse, Add or
 * Edit) is read by Sub_OperStatus to decide which toolbar buttons and inputs are live, and it sets
 * grdStatus, which gates the grid key and cell handlers. After Load, a one-shot timer tick either
 * shows the current bill or starts a new one, and each action that changes the stored bill
 * refreshes the button set from the audit labels. Detail fields live at fixed column indices given
 * by the constants below, which Sub_ShowBill, Sub_SaveBill, initGrid and Sub_GridKey all share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using Model;
using DAL;
using Pub_Control;

namespace WorkM
{
    public partial class Sc_PPBom_K3 : Form
    {
        /// <summary>
        /// Each detail field has a fixed column index in grdMain. initGrid sets ColumnCount to 45,
        /// so indices 0 to 44 all exist, with HItemSuiteCol = 44 as the last one. Sub_ShowBill,
        /// Sub_SaveBill, initGrid and Sub_GridKey address cells only through these constants, so
        /// moving a column means changing its constant and nothing else.
        /// </summary>
        public const short HTagCol = 0;
        /// <summary>
        /// Handed to oSumGrid as its NoCol at load.
        /// </summary>
        public const short HSnoCol = 1;
        /// <summary>
        /// This hidden column holds the material ID. IsNullRow tests this column, so a row with
        /// nothing here is skipped on save and does not count as a detail row in Sub_AllowSave.
        /// </summary>
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HMaterielTypeCol = 6;
        public const short HQtyScrapCol = 7;
        public const short HUnitIDCol = 8;
        public const short HUnitNumberCol = 9;
        public const short HUnitNameCol = 10;
        public const short HBOMInPutAuxQTYCol = 11;
        public const short HScrapCol = 12;
        public const short HAuxQtyLossCol = 13;
        public const short HRealScrapCol = 14;
        public const short HAuxQtyPickCol = 15;
        public const short HAuxQtyMustCol = 16;
        public const short HAuxStockQtyCol = 17;
        public const short HDisCardAuxQtyCol = 18;
        public const short HSendItemDateCol = 19;
        public const short HStockIDCol = 20;
        public const short HStockNumberCol = 21;
        public const short HStockNameCol = 22;
        public const short HSPIDCol = 23;
        public const short HSPNumberCol = 24;
        public const short HSPNameCol = 25;
        public const short HBatchNoCol = 26;
        public const short HBackFlushCol = 27;
        public const short HOPerIDCol = 28;
        public const short HOPerNumberCol = 29;
        public const short HOPerNameCol = 30;
        public const short HMachinePosCol = 31;
        public const short HMachinePosNumberCol = 32;
        public const short HMachinePosNameCol = 33;
        public const short HISForBidenCol = 34;
        public const short HISPrimaryCol = 35;
        public const short HUseStatusCol = 36;
        public const short HNoteCol = 37;
        public const short HAuxQtySupplyCol = 38;
        public const short HOperSNCol = 39;
        public const short HBomInterIDCol = 40;
        public const short HIsREPITEMCol = 41;
        public const short HPositionNoCol = 42;
        public const short HItemSizeCol = 43;
        public const short HItemSuiteCol = 44;
        /// <summary>
        /// ModName is passed to the template dialog as sBillName. ModCaption becomes the window
        /// title and the caption label at load, and is also passed to the dialog as sBillModel.
        /// </summary>
        public string ModName = "88";
        public string ModCaption = "生产投料单";
        /// <summary>
        /// BillNew is replaced at the start of every save and filled from the controls. BillOld is
        /// the loaded bill, and its omodel.HInterID is the ID passed to every check, close, void
        /// and delete call.
        /// </summary>
        public ClsSc_PPBom_K3 BillNew = new ClsSc_PPBom_K3();
        public ClsSc_PPBom_K3 BillOld = new ClsSc_PPBom_K3();
        /// <summary>
        /// Set to true after each successful save, audit, close or void action, after a successful
        /// delete path, and also when a delete fails.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Sub_OperStatus reads this to enable controls. First, Prev, Next and Last all set it to
        /// Browse before looking anything up.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID = 0;
        /// <summary>
        /// Connects grdMain with the summary grid grdSum and the serial-number column. It is wired
        /// in Sc_PPBom_K3_Load, so it must not be used before Load runs. Row add and delete,
        /// summary refresh, edit tracking and the old-cell position all go through it.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// True only in Add or Edit. The grid handlers that return early on false treat the grid
        /// as read-only.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// Created anew by Sub_SetReport for each preview; ReportBeforePostRecord and
        /// ReportFetchRecordByDataTable read whichever instance is current.
        /// </summary>
        private grproLib.GridppReport Report;

        public Sc_PPBom_K3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The header controls inside gbUp are reset through the shared helper. The maker label is
        /// set to the current user and every other audit label is blanked. These labels matter
        /// beyond display, because Sub_OperStatus picks the Browse button set from the texts of
        /// txtHChecker, txtHCloseMan and txtHDeleteMan. initGrid then rebuilds the grid's columns
        /// and layout.
        /// </summary>
        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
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
        /// <summary>
        /// Reloads the bill from the database before switching to Edit, so the audit check sees
        /// the stored state rather than what the form last showed.
        /// </summary>
        private void Sub_EditBill()
        {
            string sMsg = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsg) == false)
            {
                MessageBox.Show("此单据有错误！", "提示"); return;
            }
            // A non-empty HChecker after the reload means the bill is audited. The method returns
            // before BillStatus changes, so the form stays in Browse.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示"); return;
            }
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // The current user is shown as updater on screen. The bill number box is locked while
            // editing; Sub_SaveBill copies BillOld's InterID into BillNew, so the save updates the
            // loaded record.
            txtHUpDater.Text = ClsPub.CurUserName;//
            txtHBillNo.Enabled = false;
        }

        private void Sub_DeleteBill()
        {
            string sMsg = "";
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sMsg) == false)
            {
                MessageBox.Show("此单据有错误！", "提示"); return;
            }
            // Uses the same reload-and-audit guard as Sub_EditBill: an audited bill is refused
            // before any confirmation is asked.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示"); return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    // BillOld is replaced by a fresh object before moving on. Sub_Next still
                    // passes the number shown in txtHBillNo, which is the deleted bill's number,
                    // so the search starts from where that bill was. If BillOld still has an
                    // HInterID of 0 afterwards, Sub_Prev is tried. If that also leaves 0, the form
                    // is cleared.
                    BillOld = new ClsSc_PPBom_K3();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0) Sub_Prev();
                    if (BillOld.omodel.HInterID == 0) Sub_ClearBill();
                    // Whichever bill was reached, or none, the form ends in Browse with the button
                    // set recomputed.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_OperStatus();
                }

            }
        }
        /// <summary>
        /// Stores the current column widths of grdMain under the form's Name. mrlk_Click restores
        /// defaults under the same key, and FormClosing also saves on every close.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Both row buttons act on grdMain through oSumGrid rather than on the grid directly.
        /// Sub_OperStatus enables them only in Add and Edit.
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
        /// Forwards the cell-leave notice to oSumGrid, which keeps track of the previous cell
        /// position that CheckGridRow callers read as OldCell.
        /// </summary>
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// Ignored outside Add/Edit. Otherwise the summary grid is refreshed and the row that was
        /// just left is checked.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (grdStatus == false) return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
            }
        }

        /// <summary>
        /// Only acts in Add or Edit. On confirmation the unsaved edits are dropped by jumping to
        /// the first bill, which reloads from the database or opens a new bill if none exist.
        /// </summary>
        private void Sub_AbandonBill()
        {
            // 修改情况下按此按钮
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// Draws a one-pixel gray line under each audit label on panel2, from the label's left edge
        /// to its right edge at its bottom. For example, txtHMaker sits at (71,13) with size 98x15,
        /// so its line runs from (71,28) to (169,28). The labels are children of panel2, so their
        /// coordinates match the panel's Graphics. The lines are redrawn on every paint of the
        /// form.
        /// </summary>
        private void Sc_PPBom_K3_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = this.panel2.CreateGraphics();
            Pen graypen = new Pen(Color.Gray);
            graypen.Width = 1;
            g.DrawLine(graypen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(graypen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(graypen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(graypen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(graypen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(graypen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(graypen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(graypen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(graypen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(graypen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        /// <summary>
        /// 控制控件位置
        /// </summary>
        private void Sub_ControlLocation()
        {
        }
        /// <summary>
        /// Only sets the date to today and wires oSumGrid to the grids and the serial column.
        /// Loading or creating a bill is left to timer1, which the designer enables, so it fires
        /// shortly after the form appears.
        /// </summary>
        private void Sc_PPBom_K3_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = System.DateTime.Today;
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// 首张
        /// </summary>
        private void Sub_First()
        {
            // BillOld is reset so GetFirstBill starts from an empty object. When it returns false
            // the form falls back to a new bill instead of staying blank; otherwise Sub_ShowBill
            // loads the bill that GetFirstBill selected.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_PPBom_K3();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo) == false)
            {
                Sub_AddBill(); //当无单据时，返回false
            }
            else //有单据
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 上章
        /// </summary>
        private void Sub_Prev()
        {
            // Keeps the current BillOld and passes the shown bill number as the reference point.
            // On false nothing on screen changes, though BillStatus has already been set to
            // Browse.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text) == false)
            {
                return;
            }
            else //有单据
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 下章
        /// </summary>
        private void Sub_Next()
        {
            // Mirrors Sub_Prev but moves forward from the bill number shown in txtHBillNo.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text) == false)
            {
                return;
            }
            else //有单据
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 末张
        /// </summary>
        private void Sub_Last()
        {
            // Like Sub_First, BillOld is reset before the lookup. Unlike Sub_First, a false result
            // simply returns without opening a new bill.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_PPBom_K3();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo) == false)
            {
                return;
            }
            else //有单据
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 审核单据
        /// </summary>
        private void Sub_CheckBill()
        {
            // Acts on the InterID already in BillOld without reloading it. On success the checker
            // label gets the current user, and the date label gets whatever
            // BillOld.omodel.HCheckDate holds after the call. Sub_OperStatus then sees a non-empty
            // txtHChecker and switches to the audited button set with the checked image.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 反审核单据
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Clearing txtHChecker sends Sub_OperStatus back to the unaudited branch, which
            // re-enables the audit button and the edit and delete buttons.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 关闭单据
        /// </summary>
        private void Sub_CloseBill()
        {
            // With txtHChecker filled and txtHCloseMan now filled too, Sub_OperStatus falls into
            // its final branch, which leaves only the restore button on and shows the closed
            // image.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 恢复关闭
        /// </summary>
        private void Sub_Cancel()
        {
            // Emptying txtHCloseMan while txtHChecker stays filled returns Sub_OperStatus to the
            // audited branch, with unaudit and close enabled again.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 作废单据
        /// </summary>
        private void Sub_Cancelltion()
        {
            // A filled txtHDeleteMan makes Sub_OperStatus apply its void block last. That block
            // switches off editing, saving and every audit action whatever the audit state, and
            // shows the deleted image.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// 恢复作废
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Clearing txtHDeleteMan re-enables the void button. The other buttons then follow the
            // audit and close labels again.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Each toolbar click handler from here down to tc_Click forwards to one Sub_ method and
        /// does nothing else. Whether a button can be clicked at all is decided by Sub_OperStatus.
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
            // Closing raises FormClosing, which saves the grid's column layout.
            this.Close();
        }

        private void Sc_PPBom_K3_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enabling or disabling gbUp switches all header inputs inside it at once. The grid only
        /// changes its back color to the shared edit or view color; whether cells can be edited is
        /// decided by grdStatus through AllowEdit in grdMain_CellBeginEdit.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled == true)
            {
                this.gbUp.Enabled = true;
                grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                grdMain.BackColor = ClsPub.ViewColor;
            }
        }
        private void Sub_CopyBill()
        {
            // Enters Add while keeping the header and grid as they are on screen, so the next save
            // inserts a new bill with the copied content. Only the bill number, maker, make date
            // and audit labels are replaced, and BillNew and BillOld are not recreated here.
            BillStatus = ClsPub.Enum_BillStatus.Add; //复制新增新单据
            Sub_OperStatus();
            // A new number is generated from BillNew.BillType. The box is enabled and focused so
            // the user can overwrite it.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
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
            // The timer turns itself off first, so this body runs once. BillStatus and BillOld are
            // public, so whatever they hold when the tick fires decides between showing a bill and
            // starting a new one. The summary grid is refreshed after the grid has been filled.
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sc_PPBom_K3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The column layout is saved on every close, whether or not the bill was saved.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// 新增
        /// </summary>
        private void Sub_AddBill()
        {
            // Both bill objects are recreated, so the later duplicate check and save start from
            // empty objects. The Add buttons are set before Sub_ClearBill empties the header and
            // rebuilds the grid. The new bill number is generated last so the clear step does not
            // wipe it. This method also runs after each successful Add save, opening the next
            // blank bill straight away.
            BillNew = new ClsSc_PPBom_K3();
            BillOld = new ClsSc_PPBom_K3();
            BillStatus = ClsPub.Enum_BillStatus.Add; //新增
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        /// <summary>
        /// 根据当前状态控件enabled
        /// </summary>
        public void Sub_OperStatus()
        {
            // Browse first enables the navigation, new, edit, delete, copy and preview buttons. It
            // then picks one of three audit states from the label texts, and finally lets the void
            // state override. For example, with a checker name, an empty close label and a filled
            // void label, the audited branch first enables unaudit and close. The void block then
            // turns both off, leaves zf off and zc on, and replaces the checked image with the
            // deleted one.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:
                    {
                        this.yl.Enabled = true;
                        this.xz.Enabled = true;
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;
                        this.fq.Enabled = false;
                        this.sz.Enabled = true;
                        this.syz.Enabled = true;
                        this.xyz.Enabled = true;
                        this.mz.Enabled = true;
                        this.tc.Enabled = true;
                        this.fz.Enabled = true;
                        if (this.txtHChecker.Text.Trim() == "")//未审核
                        {
                            this.sh.Enabled = true;
                            this.qsh.Enabled = false;
                            this.gb.Enabled = false;
                            this.hf.Enabled = false;
                            this.xg.Enabled = true;
                            this.sc.Enabled = true;
                            pic1.Visible = false;
                            pic1.Image = null;
                        }
                        else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                        {
                            this.sh.Enabled = false;
                            this.qsh.Enabled = true;
                            this.gb.Enabled = true;
                            this.hf.Enabled = false;
                            this.xg.Enabled = false;
                            this.sc.Enabled = false;
                            pic1.Visible = true;
                            // The stamp image is read from the Pic folder under AppPath each time
                            // this state is applied. Image.FromFile throws if the file is not
                            // there.
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else
                        {
                            this.sh.Enabled = false;
                            this.qsh.Enabled = false;
                            this.gb.Enabled = false;
                            this.hf.Enabled = true;
                            this.xg.Enabled = false;
                            this.sc.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                        }
                        // The void check runs after the audit branches so it can override their
                        // choices.
                        if (this.txtHDeleteMan.Text.Trim() == "")
                        {
                            this.zf.Enabled = true;
                            this.zc.Enabled = false;
                        }
                        else
                        {
                            this.zf.Enabled = false;
                            this.zc.Enabled = true;
                            this.xg.Enabled = false;
                            this.sc.Enabled = false;
                            this.AddRow.Enabled = false;
                            this.DelRow.Enabled = false;
                            this.bc.Enabled = false;
                            this.fq.Enabled = false;
                            this.sh.Enabled = false;
                            this.qsh.Enabled = false;
                            this.gb.Enabled = false;
                            this.hf.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                        }
                        // In Browse the header group is disabled and grdStatus is false, so
                        // Sub_GridKey and the cell-leave and row-change handlers return at once.
                        Sub_LrtextStatus(false);
                        grdStatus = false;
                    }
                    break;
                // Add and Edit enable the same buttons. Navigation, copy, preview and all audit
                // actions are off until save or abandon.
                case ClsPub.Enum_BillStatus.Add:
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.gb.Enabled = false;
                    this.hf.Enabled = false;
                    this.zf.Enabled = false;
                    this.zc.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    // The copy button and the status stamp are switched off for the whole Add or
                    // Edit session.
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.Edit:
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.gb.Enabled = false;
                    this.hf.Enabled = false;
                    this.zf.Enabled = false;
                    this.zc.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }
        /// <summary>
        /// 从数据库调单据显示到窗体上
        /// </summary>
        public void Sub_ShowBill()
        {
            // The bill is reloaded by BillOld's InterID. If that fails, a message is shown and the
            // form is left untouched. Otherwise the form is cleared and refilled from
            // BillOld.omodel and BillOld.DetailColl.
            ClsK3_Employee_View oEmplView= new ClsK3_Employee_View();
            ClsK3_Material_View oMaterView= new ClsK3_Material_View();
            ClsK3_Department_View oDeptView= new ClsK3_Department_View();
            ClsGy_Group_View oS_GroupAll= new ClsGy_Group_View();
            ClsK3_Unit_View oUnitView= new ClsK3_Unit_View();
            ClsGy_Source_View oS_SourceView= new ClsGy_Source_View();
            ClsK3_Warehouse_View oWhView= new ClsK3_Warehouse_View();
            ClsK3_Process_View oProcView= new ClsK3_Process_View();

            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }

            Sub_ClearBill();
            // For each header reference, the stored ID is looked up through a view: the Tag gets
            // the ID and the text box gets the name. When the lookup fails, only the text is
            // blanked. For the workshop, blanking a non-empty text also fires
            // txtHDeptID_TextChanged, which sets the Tag back to "0".
            if (oDeptView.GetInfoByID(BillOld.omodel.FWorkShop))
            {
                this.txtHDeptID.Tag = oDeptView.omodel.HItemID.ToString().Trim();
                this.txtHDeptID.Text = oDeptView.omodel.HName;
            }
            else { this.txtHDeptID.Text = ""; }
            if (oUnitView.GetInfoByID(BillOld.omodel.FUnitID))
            {
                this.txtHUnitID.Text = oUnitView.omodel.HName;
                this.txtHUnitID.Tag = oUnitView.omodel.HItemID.ToString().Trim();
            }
            else { this.txtHUnitID.Text = ""; }
            // For the product, the code goes into the text box and the ID into the Tag, and the
            // name and model fill their own boxes. All three texts are blanked when the ID is not
            // found.
            if (oMaterView.GetInfoByID(BillOld.omodel.FItemID))
            {
                this.txtHMaterID.Text = oMaterView.omodel.HNumber;
                this.txtHMaterID.Tag = oMaterView.omodel.HItemID.ToString();
                this.txtHMaterName.Text = oMaterView.omodel.HName;
                this.txtHMaterModel.Text = oMaterView.omodel.HModel;
            }
            else
            {
                this.txtHMaterID.Text = ""; this.txtHMaterName.Text = ""; this.txtHMaterModel.Text = "";
            }
            this.dtpHDate.Value = BillOld.omodel.HDate;
            this.txtHBillNo.Text = BillOld.omodel.HBillNo;
            this.txtHAuxQty.Text = BillOld.omodel.FAuxQty.ToString();
            // FICMOInterID is shown as plain text. Sub_SaveBill reads it back with isLong, so a
            // non-numeric edit there goes through that helper.
            this.txtHICMOInterID.Text = BillOld.omodel.FICMOInterID.ToString();
            this.txtHOrderBillNo.Text = BillOld.omodel.FOrderBillNo.ToString();
            this.txtHMaker.Text = BillOld.omodel.HMaker;
            // Only the maker, checker and check date are filled here, and Sub_ClearBill has
            // blanked the close and void labels. So Sub_OperStatus at the end of this method picks
            // between the unaudited and audited branches from the checker alone.
            this.txtHChecker.Text = BillOld.omodel.HChecker;
            this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            // i is both the detail index and the grid row index. A row is added only once i
            // reaches the last existing row, which keeps one empty row below the data when the
            // grid starts with at least one row. For example, with 3 rows and 3 lines, rows 0 and
            // 1 are reused, i = 2 adds a fourth row, and row 3 stays empty.
            int i = 0;
            foreach (ClsSc_PPBomSub_K3 sqlModel in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                // The "*" in the hidden tag column marks the row as holding a bill line.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                // The raw ID always goes into the hidden ID column. Only the visible number and
                // name depend on the lookup, so a line whose material cannot be found keeps its ID
                // and saves it back unchanged.
                grdMain.Rows[i].Cells[HMaterIDCol].Value = sqlModel.FItemID.ToString();
                if (oMaterView.GetInfoByID(sqlModel.FItemID))
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = oMaterView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = oMaterView.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = oMaterView.omodel.HModel;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
                grdMain.Rows[i].Cells[HUnitIDCol].Value = sqlModel.FUnitID.ToString();
                if (oUnitView.GetInfoByID(sqlModel.FUnitID))
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = oUnitView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = oUnitView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                }
                grdMain.Rows[i].Cells[HStockIDCol].Value = sqlModel.FStockID.ToString();
                if (oWhView.GetInfoByID(sqlModel.FStockID))
                {
                    grdMain.Rows[i].Cells[HStockNumberCol].Value = oWhView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HStockNameCol].Value = oWhView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HStockNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HStockNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HOPerIDCol].Value = sqlModel.FOPerID.ToString();
                if (oProcView.GetInfoByID(sqlModel.FOPerID))
                {
                    grdMain.Rows[i].Cells[HOPerNumberCol].Value = oProcView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HOPerNameCol].Value = oProcView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HOPerNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HOPerNameCol].Value = "";
                }
                // The remaining fields are written as text with ToString. Sub_SaveBill parses them
                // back with isLong, isDoule, isBool and isDate, so the text shown here is exactly
                // what those helpers receive on the next save.
                grdMain.Rows[i].Cells[HMaterielTypeCol].Value = sqlModel.FMaterielType.ToString();
                grdMain.Rows[i].Cells[HQtyScrapCol].Value = sqlModel.FQtyScrap.ToString();
                grdMain.Rows[i].Cells[HBOMInPutAuxQTYCol].Value = sqlModel.FBOMInPutAuxQTY.ToString();
                grdMain.Rows[i].Cells[HScrapCol].Value = sqlModel.FScrap.ToString();
                grdMain.Rows[i].Cells[HAuxQtyLossCol].Value = sqlModel.FAuxQtyLoss.ToString();
                grdMain.Rows[i].Cells[HRealScrapCol].Value = sqlModel.FRealScrap.ToString();
                grdMain.Rows[i].Cells[HAuxQtyPickCol].Value = sqlModel.FAuxQtyPick.ToString();
                grdMain.Rows[i].Cells[HAuxQtyMustCol].Value = sqlModel.FAuxQtyMust.ToString();
                grdMain.Rows[i].Cells[HAuxStockQtyCol].Value = sqlModel.FAuxStockQty.ToString();
                grdMain.Rows[i].Cells[HDisCardAuxQtyCol].Value = sqlModel.FDisCardAuxQty.ToString();
                grdMain.Rows[i].Cells[HSendItemDateCol].Value = sqlModel.FSendItemDate.ToString();
                grdMain.Rows[i].Cells[HBatchNoCol].Value = sqlModel.FBatchNo;
                grdMain.Rows[i].Cells[HBackFlushCol].Value = sqlModel.FBackFlush.ToString();
                grdMain.Rows[i].Cells[HISForBidenCol].Value = sqlModel.FISForBiden.ToString();
                grdMain.Rows[i].Cells[HISPrimaryCol].Value = sqlModel.FISPrimary.ToString();
                grdMain.Rows[i].Cells[HUseStatusCol].Value = sqlModel.FUseStatus.ToString();
                grdMain.Rows[i].Cells[HNoteCol].Value = sqlModel.FNote;
                grdMain.Rows[i].Cells[HAuxQtySupplyCol].Value = sqlModel.FAuxQtySupply.ToString();
                grdMain.Rows[i].Cells[HOperSNCol].Value = sqlModel.FOperSN.ToString();
                grdMain.Rows[i].Cells[HBomInterIDCol].Value = sqlModel.FBomInterID.ToString();
                grdMain.Rows[i].Cells[HIsREPITEMCol].Value = sqlModel.FIsREPITEM.ToString();
                grdMain.Rows[i].Cells[HPositionNoCol].Value = sqlModel.FPositionNo;
                grdMain.Rows[i].Cells[HItemSizeCol].Value = sqlModel.FItemSize;
                grdMain.Rows[i].Cells[HItemSuiteCol].Value = sqlModel.FItemSuite;
                i++;
            }
            // The summary grid is recalculated after all rows are in. The button set is then
            // derived from the audit labels just filled.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// 是否允许保存
        /// </summary>
        /// <returns>允许返回true</returns>
        private bool Sub_AllowSave()
        {
            // The checks run in order and the first failure shows its message and returns false. A
            // Tag of "0" means nothing has been picked. The designer starts both Tags at "0", a
            // cancelled unit pick resets it, and clearing the workshop text resets it through
            // txtHDeptID_TextChanged.
            if (this.txtHDeptID.Tag.ToString().Trim() == "0")
            {
                MessageBox.Show("生产车间没有选择！", "提示");
                return false;
            }
            if (this.txtHUnitID.Tag.ToString().Trim() == "0")
            {
                MessageBox.Show("班组没有选择！", "提示");
                return false;
            }

            // The trimmed number is checked together with the current BillStatus and BillOld's
            // InterID.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo,this.txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            // Saving needs at least one row with a material ID. A grid of only empty rows fails
            // here with the detail-row message.
            bool blnExistRow = false;//判断是否存在存货行
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)
                {
                    blnExistRow = true;
                    break;
                }
            }
            if (blnExistRow == false)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        private bool Sub_SaveBill()
        {
            // BillNew is rebuilt from scratch each time, so nothing from an earlier failed attempt
            // carries into this save. Validation runs before any field is copied.
            ClsSc_PPBomSub_K3 sqlModel = new ClsSc_PPBomSub_K3();
            BillNew = new ClsSc_PPBom_K3();
            if (!Sub_AllowSave())
            {
                return false;
            }
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                // In Edit the save keeps the loaded bill's InterID, so ModifyBill updates that
                // record rather than inserting one.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            // Year and period both come from the bill date, so a date in month 3 gives HPeriod 3.
            BillNew.omodel.HYear = this.dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = this.dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = this.dtpHDate.Value;
            // Header IDs come from the Tags set by the pickers or by Sub_ShowBill, not from the
            // visible text. The quantity and the order InterID are parsed from the text boxes.
            BillNew.omodel.FWorkShop = ClsPub.isLong(this.txtHDeptID.Tag);
            BillNew.omodel.FItemID = ClsPub.isLong(this.txtHMaterID.Tag);
            BillNew.omodel.FUnitID = ClsPub.isLong(this.txtHUnitID.Tag);
            BillNew.omodel.FAuxQty = ClsPub.isDoule(this.txtHAuxQty.Text);
            BillNew.omodel.FICMOInterID = ClsPub.isLong(this.txtHICMOInterID.Text);
            BillNew.omodel.FOrderBillNo = this.txtHOrderBillNo.Text.Trim();
            BillNew.DetailColl = new List<ClsSc_PPBomSub_K3>();
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                // Rows without a material are skipped; the entry ID is the grid row number plus one.
                if (IsNullRow(i)) continue;
                DataGridViewRow oRow = grdMain.Rows[i];
                sqlModel = new ClsSc_PPBomSub_K3();
                // Because empty rows are skipped while the index keeps counting, entry IDs can
                // have gaps. For example, with rows 0 and 2 filled and row 1 empty, the saved
                // entries get IDs 1 and 3.
                sqlModel.HEntryID = i + 1;
                sqlModel.FItemID = ClsPub.isLong(oRow.Cells[HMaterIDCol].Value);
                sqlModel.FUnitID = ClsPub.isLong(oRow.Cells[HUnitIDCol].Value);
                sqlModel.FStockID = ClsPub.isLong(oRow.Cells[HStockIDCol].Value);
                sqlModel.FOPerID = ClsPub.isLong(oRow.Cells[HOPerIDCol].Value);
                sqlModel.FMaterielType = ClsPub.isLong(oRow.Cells[HMaterielTypeCol].Value);
                sqlModel.FQtyScrap = ClsPub.isDoule(oRow.Cells[HQtyScrapCol].Value);
                sqlModel.FBOMInPutAuxQTY = ClsPub.isDoule(oRow.Cells[HBOMInPutAuxQTYCol].Value);
                sqlModel.FScrap = ClsPub.isDoule(oRow.Cells[HScrapCol].Value);
                sqlModel.FAuxQtyLoss = ClsPub.isDoule(oRow.Cells[HAuxQtyLossCol].Value);
                sqlModel.FRealScrap = ClsPub.isDoule(oRow.Cells[HRealScrapCol].Value);
                sqlModel.FAuxQtyPick = ClsPub.isDoule(oRow.Cells[HAuxQtyPickCol].Value);
                sqlModel.FAuxQtyMust = ClsPub.isDoule(oRow.Cells[HAuxQtyMustCol].Value);
                sqlModel.FAuxStockQty = ClsPub.isDoule(oRow.Cells[HAuxStockQtyCol].Value);
                sqlModel.FDisCardAuxQty = ClsPub.isDoule(oRow.Cells[HDisCardAuxQtyCol].Value);
                sqlModel.FSendItemDate = ClsPub.isDate(oRow.Cells[HSendItemDateCol].Value);
                sqlModel.FBatchNo = ClsPub.isStrNull(oRow.Cells[HBatchNoCol].Value);
                sqlModel.FBackFlush = ClsPub.isBool(oRow.Cells[HBackFlushCol].Value);
                sqlModel.FISForBiden = ClsPub.isBool(oRow.Cells[HISForBidenCol].Value);
                sqlModel.FISPrimary = ClsPub.isBool(oRow.Cells[HISPrimaryCol].Value);
                sqlModel.FUseStatus = ClsPub.isStrNull(oRow.Cells[HUseStatusCol].Value);
                sqlModel.FNote = ClsPub.isStrNull(oRow.Cells[HNoteCol].Value);
                sqlModel.FAuxQtySupply = ClsPub.isDoule(oRow.Cells[HAuxQtySupplyCol].Value);
                sqlModel.FOperSN = ClsPub.isStrNull(oRow.Cells[HOperSNCol].Value);
                sqlModel.FBomInterID = ClsPub.isLong(oRow.Cells[HBomInterIDCol].Value);
                sqlModel.FIsREPITEM = ClsPub.isBool(oRow.Cells[HIsREPITEMCol].Value);
                sqlModel.FPositionNo = ClsPub.isStrNull(oRow.Cells[HPositionNoCol].Value);
                sqlModel.FItemSize = ClsPub.isStrNull(oRow.Cells[HItemSizeCol].Value);
                sqlModel.FItemSuite = ClsPub.isStrNull(oRow.Cells[HItemSuiteCol].Value);
                BillNew.DetailColl.Add(sqlModel);
            }
            bool _Status = false;
            // Add inserts a new bill. Edit calls ModifyBill with the InterID copied from BillOld
            // above.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                _Status = BillNew.AddBill(ref ClsPub.sExeReturnInfo);

            }
            else
            {
                _Status = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (_Status)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                // After an Add, Sub_AddBill clears the form and issues the next bill number. After
                // an Edit, the form drops to Browse and keeps showing the values just saved.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    Sub_AddBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                { BillStatus = ClsPub.Enum_BillStatus.Browse; }
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure BillStatus is left as it was, so the user stays in Add or Edit with
                // their input intact.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        /// <summary>
        /// 表格初始化
        /// </summary>
        private void initGrid()
        {
            // Forty-five columns cover indices 0 to 44 used by the constants. initGridFst receives
            // the form's Name, the same key that SaveGrid and DefaultGridView use for the layout.
            grdMain.ColumnCount = 45;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HUnitIDCol].HeaderText = "单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "单位名称";
            grdMain.Columns[HMaterielTypeCol].HeaderText = "子项类型";
            grdMain.Columns[HQtyScrapCol].HeaderText = "基本单位用量";
            grdMain.Columns[HBOMInPutAuxQTYCol].HeaderText = "标准用量";
            grdMain.Columns[HScrapCol].HeaderText = "损耗率(%)";
            grdMain.Columns[HAuxQtyLossCol].HeaderText = "损耗数量";
            grdMain.Columns[HRealScrapCol].HeaderText = "实际损耗率(%)";
            grdMain.Columns[HAuxQtyPickCol].HeaderText = "应发数量";
            grdMain.Columns[HAuxQtyMustCol].HeaderText = "计划投料数量";
            grdMain.Columns[HAuxStockQtyCol].HeaderText = "已领数量";
            grdMain.Columns[HDisCardAuxQtyCol].HeaderText = "报废数量";
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HSendItemDateCol].HeaderText = "计划发料日期";
            grdMain.Columns[HStockIDCol].HeaderText = "仓库ID";
            grdMain.Columns[HStockNumberCol].HeaderText = "仓库代码";
            grdMain.Columns[HStockNameCol].HeaderText = "仓库";
            grdMain.Columns[HSPIDCol].HeaderText = "仓位ID";
            grdMain.Columns[HSPNumberCol].HeaderText = "仓位代码";
            grdMain.Columns[HSPNameCol].HeaderText = "仓位";
            grdMain.Columns[HBatchNoCol].HeaderText = "批号";
            grdMain.Columns[HBackFlushCol].HeaderText = "倒冲";
            grdMain.Columns[HOPerIDCol].HeaderText = "工序ID";
            grdMain.Columns[HOPerNumberCol].HeaderText = "工序代码";
            grdMain.Columns[HOPerNameCol].HeaderText = "工序";
            grdMain.Columns[HMachinePosCol].HeaderText = "工位ID";
            grdMain.Columns[HMachinePosNumberCol].HeaderText = "工位代码";
            grdMain.Columns[HMachinePosNameCol].HeaderText = "工位";
            grdMain.Columns[HISForBidenCol].HeaderText = "禁用";
            grdMain.Columns[HISPrimaryCol].HeaderText = "关键件";
            grdMain.Columns[HUseStatusCol].HeaderText = "使用状态";
            grdMain.Columns[HNoteCol].HeaderText = "备注";
            grdMain.Columns[HAuxQtySupplyCol].HeaderText = "补料数量";
            grdMain.Columns[HOperSNCol].HeaderText = "工序号";
            grdMain.Columns[HBomInterIDCol].HeaderText = "客户BOM编号";
            grdMain.Columns[HIsREPITEMCol].HeaderText = "存在替代关系";
            grdMain.Columns[HPositionNoCol].HeaderText = "位置号";
            grdMain.Columns[HItemSizeCol].HeaderText = "坯料尺寸";
            grdMain.Columns[HItemSuiteCol].HeaderText = "坯料数";

            // The tag column and every ID column are hidden, so users see codes and names while
            // the save still reads the IDs.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HOPerIDCol].Visible = false;
            grdMain.Columns[HMachinePosCol].Visible = false;
            grdMain.Columns[HStockIDCol].Visible = false;
            grdMain.Columns[HSPIDCol].Visible = false;
            string sSQL = "";
            string sPlanSQL = "";
            // Empty SQL strings are passed along with oSumGrid for the final setup step.
            DBUtility.Xt_BaseBillFun.initGridLast(sSQL, sPlanSQL, oSumGrid);
        }

        private void RowCount(int sRow, int sTag)
        {
        }
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only an empty text resets the Tag. Typing over a picked workshop name leaves the last
        /// picked ID in the Tag, and that ID is what gets saved.
        /// </summary>
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHDeptID.Text.Length == 0)
            {
                this.txtHDeptID.Tag = "0";
            }
        }

        public bool CheckGridCell(Cell oCell)
        {
            // The material-number and unit-ID columns make this return false. Any other column
            // marks its row with "*", clears oSumGrid.EditStatus and returns true.
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            if (iCol == HMaterNumberCol)
            {
                return false;
            }
            if (iCol == HUnitIDCol)
            {
                return false;
            }
            grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        /// <summary>
        /// A row counts as empty or not only by its material ID cell.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }
        /// <summary>检查行是否允许失去焦点
        /// </summary>
        /// <param name="Row">行号，-1代表没有检查到合法行把焦点放到第一行合法列上</param>
        private bool CheckGridRow(int Row)
        {
            Cell iCell = new Cell();
            int i = 0;
            i = 0;
            for (int j = 0; j < grdMain.ColumnCount; j++)
            {
                iCell.Row = Row;
                iCell.Col = j;
            }
            return true;
        }
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Process_View oBaseView = new ClsGy_Process_View();
            ClsK3_Employee_View oEmplView = new ClsK3_Employee_View();
            ClsK3_Material_View oMViewMain = new ClsK3_Material_View();
            ClsK3_Unit_View oUnitView = new ClsK3_Unit_View() ;
            ClsGy_Source_View oSourceView = new ClsGy_Source_View() ;
            // Keys are ignored outside Add/Edit. Otherwise the grid is put into edit status
            // before any lookup.
            if (grdStatus == false) return;
            // EditStatus is set for any key pressed while editing, before the key code is checked.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // F7 opens the lookup for the current column.
                case (int)Keys.F7://【F7】F7功能键
                    switch (sCol)
                    {
                        // The material picker is opened without a filter. The chosen item is then
                        // fetched again by its ID to get the number, name and default unit ID that
                        // are written into the row.
                        case HMaterNumberCol:
                            oMViewMain.WherePart = "";
                            if (oMViewMain.RefreshView())
                            {
                                if(oMViewMain.GetInfoByID(oMViewMain.omodel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HMaterIDCol].Value = oMViewMain.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = oMViewMain.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HMaterNameCol].Value = oMViewMain.omodel.HName;
                                    // The unit cells are filled from the material's own HUnitID.
                                    // If that unit cannot be found, the three unit cells are
                                    // emptied.
                                    if (oUnitView.GetInfoByID(oMViewMain.omodel.HUnitID))
                                    {
                                        grdMain.Rows[sRow].Cells[HUnitIDCol].Value = oUnitView.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = oUnitView.omodel.HNumber;
                                        grdMain.Rows[sRow].Cells[HUnitNameCol].Value = oUnitView.omodel.HName;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[HUnitIDCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                                    }
                                }
                                else
                                {
                                    // If the chosen material cannot be re-read by its ID, the
                                    // material and unit cells are reset, with 0 in both ID
                                    // columns.
                                    grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                                }
                            }
                            else
                            {
                                // When the picker returns false, the material cells and the unit
                                // ID are cleared.
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                            }
                            break;
                        // The unit picker fills the ID, number and name of the unit from oModel. A
                        // false return empties them, with 0 as the ID.
                        case HUnitNumberCol:
                            oUnitView.WherePart = "";
                            if(oUnitView.RefreshView()){grdMain.Rows[sRow].Cells[HUnitIDCol].Value = oUnitView.oModel.HItemID.ToString();
                            grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = oUnitView.oModel.HNumber;
                            grdMain.Rows[sRow].Cells[HUnitNameCol].Value = oUnitView.oModel.HName;}
                            else{grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";}
                            break;

                    }
                    break;
            }
        }
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // The button is hidden in the designer. The search runs only when the combo text
            // matches that item. The workshop Tag becomes the filter, so Tag "0" produces " and
            // HDeptID=0".
            if (cmbSourceBillType.Text.Trim() == "生产派工单")
            {
                string sWherePart = " and HDeptID=" + Pub_Class.ClsPub.isLong(txtHDeptID.Tag).ToString();
                DAL.Cls_S_Sc_ICMOSortBill oSourceBill = new DAL.Cls_S_Sc_ICMOSortBill();
                if (oSourceBill.Refresh(sWherePart))
                {
                    FillSelectData(oSourceBill.oBillSelectColl);
                }
            }
        }
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet oDataSet = new DataSet();
            SQLHelper.ClsCN myCommon = new SQLHelper.ClsCN();
            // Changelock is held while initGrid rebuilds the grid and the rows are written. It is
            // released before the summary grid is refreshed.
            oSumGrid.Changelock = true;
            initGrid();
            int e = -1;

            foreach (DBUtility.BillSelect f in oList)
            {
                // e moves on for every entry in oList, including entries that are not written to
                // the grid.
                e++; //**行号自动加1
                // Only entries whose BillType equals this literal add a row and query the view by
                // their main and sub IDs. The first result table and the row index are then passed
                // to Sub_WriteInForm.
                if (f.BillType == "3708")//生产派工单
                {
                    grdMain.Rows.Add(); grdMain.Rows[e].Cells[HTagCol].Value = "*";
                    oDataSet = myCommon.RunProcReturn("select * from h_v_Sc_ICMOSortBillList where hmainid=" + f.BillMainID + " and hsubid=" + f.BillSubID, "h_v_Sc_ICMOSortBillList");
                    Sub_WriteInForm(oDataSet.Tables[0], e);
                }
            }
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
        }

        /// <summary>
        /// A cancelled pick clears the text and resets the Tag to "0", so Sub_AllowSave reports no
        /// unit.
        /// </summary>
        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            ClsK3_Unit_View view = new ClsK3_Unit_View();
            if (view.RefreshView())
            {
                txtHUnitID.Text = view.oModel.HName;
                txtHUnitID.Tag = view.oModel.HItemID.ToString();
            }
            else { txtHUnitID.Text = ""; txtHUnitID.Tag = "0"; }
        }

        private void cmdHDeptID_Click_1(object sender, EventArgs e)
        {
            // On cancel only the text is cleared. If the box had text, txtHDeptID_TextChanged then
            // sets the Tag to "0", which gives the same result as a cancelled unit pick.
            ClsK3_Department_View view = new ClsK3_Department_View();
            if (view.RefreshView())
            {
                txtHDeptID.Text = view.oModel.HName;
                txtHDeptID.Tag = view.oModel.HItemID.ToString();
            }
            else { txtHDeptID.Text = ""; }
        }

        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            ClsK3_Material_View view = new ClsK3_Material_View();
            // The material code goes into the text and the ID into the Tag. The model is not in
            // oModel, so the item is read again by ID through GetInfoByID, and the model is taken
            // from omodel. A cancelled pick resets all three boxes and sets the Tag to "0".
            if (view.RefreshView())
            {
                txtHMaterID.Text = view.oModel.HNumber;
                txtHMaterID.Tag = view.oModel.HItemID.ToString();
                txtHMaterName.Text = view.oModel.HName;
                if(view.GetInfoByID(view.oModel.HItemID))
                {
                    txtHMaterModel.Text = view.omodel.HModel;
                }
            }
            else
            {
                txtHMaterID.Text = "";
                txtHMaterID.Tag = "0";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // A true result from AllowEdit cancels the edit. The helper is given grdStatus,
            // oSumGrid and the current column index.
            int iCol = grdMain.CurrentCell.ColumnIndex; //取得列位置          
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            { e.Cancel = true; return; }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After each edit the summary grid is refreshed. The KeyDown handler is detached and
            // the reference dropped, so the next EditingControlShowing attaches exactly one
            // handler. DataGridView reuses its text box editor between cells, so without this each
            // edit would add another handler and Sub_GridKey would run several times per key.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            this.RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        { //当焦点离开单元格后触发     
            // Same gate and summary refresh as grdMain_RowColChange.
            if (grdStatus == false) return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            { }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        { //当列被调整时
            // Column width, row-header width and scroll changes all re-run SetSumGrid, so the
            // summary grid is recalculated after every layout change of grdMain.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Holds the text box editor whose KeyDown is hooked, from EditingControlShowing until
        /// CellEndEdit releases it.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {//编辑格建立时   
            if (grdMain.CurrentCell == null) return;
            // Only text box editors get the key hook. Any other kind of editing control is left
            // alone.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (e.Control as DataGridViewTextBoxEditingControl);
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the raw key value together with the current row and column indices, so
            // Sub_GridKey knows which cell the F7 lookup should fill.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }


        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {//当行头的宽度被调整时发生   
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // After a scroll, oSumGrid also redisplays the current row.
            oSumGrid.DisplayCurRow();
        }
        private void yl_Click(object sender, EventArgs e)
        {
            // The template dialog is shown modally with this module's name and caption. Only an OK
            // result loads the chosen template and opens the preview.
            BLL.Gy_OpenTmp ot = new BLL.Gy_OpenTmp();
            ot.sBillName = ModName;
            ot.sBillModel = ModCaption;
            ot.ShowDialog();
            if (ot.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(ot.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        private void ReportBeforePostRecord()
        {
            // Header fields are looked up by the names given here, so those names have to match
            // the fields defined in the loaded template.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHMaterID.Text;
            Report.FieldByName("内部单据号").AsString = txtHOrderBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtHAuxQty.Text;
        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created each time, so handlers are never attached twice to
            // the same instance. A template named "A" is loaded from AppPath + "/PrintTmp/A.grf".
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// 取得表格数据
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            // The detail records come from grdMain through the shared helper. It also receives the
            // hidden grdPrint grid from the form and HMaterIDCol as the column index.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HMaterIDCol);
        }
    }
}
