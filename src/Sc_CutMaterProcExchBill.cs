/*
 * A Windows Forms editor for one bill of the type named in ModCaption, made of a header (date,
 * bill number, workshop, material, finished product, batch, remark) and a detail grid of crushing
 * records (machine, operator, batch, date, count and weight). BillOld holds the bill loaded from
 * the database and is keyed by omodel.HInterID. On save, BillNew is built fresh from the form and
 * passed to AddBill or ModifyBill. BillStatus (Browse, Add or Edit) decides what Sub_OperStatus
 * enables, and grdStatus follows it to gate grid editing and the F7 pickers. After Load, timer1
 * fires once and either shows BillOld or opens a blank bill. The audit, close and void actions
 * call the matching BillOld method, write the result into the audit labels, and then call
 * Sub_OperStatus, which reads those labels to pick buttons and the status stamp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DAL;
using DBUtility;
using Model;
using BLL;
using Pub_Class;

namespace WorkM
{
    public partial class Sc_CutMaterProcExchBill : Form
    {
        /// <summary>
        /// Column indexes of grdMain, used by initGrid, Sub_SaveBill, Sub_GridKey and
        /// CheckGridCell.
        /// </summary>
        public const short HTagCol = 0;
        /// <summary>
        /// Handed to oSumGrid as its row-number column in the Load handler. Sub_ShowBill and
        /// Sub_SaveBill never read or write it.
        /// </summary>
        public const short HSnoCol = 1;
        /// <summary>
        /// The only summed column: initGridLast receives it as sSumCol, so grdSum shows the total
        /// of the crush counts.
        /// </summary>
        public const short HQtyCol = 2;
        public const short HDateCol = 3;
        public const short HWeightCol = 4;
        /// <summary>
        /// Columns 5-7, 8-10, 12-14, 15-17 and 18-20 are ID, code and name triples.
        /// Sub_ShowGridItem and the F7 pickers rely on the code sitting at ID+1 and the name at
        /// ID+2, so a triple must stay contiguous if columns are reordered.
        /// </summary>
        public const short HSourceID_CutCol = 5;
        public const short HSourceNumber_CutCol = 6;
        public const short HSourceName_CutCol = 7;
        public const short HEmpID_CutCol = 8;
        public const short HEmpNumber_CutCol = 9;
        public const short HEmpName_CutCol = 10;
        /// <summary>
        /// Plain typed text, saved with isStrNull. It sits between the cut and put triples, which
        /// is why the put triple starts at 12 rather than 11.
        /// </summary>
        public const short HBatchNoCol = 11;
        public const short HSourceID_PutCol = 12;
        public const short HSourceNumber_PutCol = 13;
        public const short HSourceName_PutCol = 14;
        public const short HEmpID_PutCol = 15;
        public const short HEmpNumber_PutCol = 16;
        public const short HEmpName_PutCol = 17;
        public const short HEmpID_MaterCol = 18;
        public const short HEmpNumber_MaterCol = 19;
        public const short HEmpName_MaterCol = 20;
        public const short HRemarkCol = 21;
        public const short HCloseManCol = 22;
        public const short HCloseTypeCol = 23;
        /// <summary>
        /// The source-link columns 24-29 are hidden. Sub_ShowBill fills them from the stored entry
        /// and Sub_SaveBill reads them back, so an edited bill keeps its links.
        /// </summary>
        public const short HSourceInterIDCol = 24;
        public const short HSourceEntryIDCol = 25;
        public const short HSourceBillNoCol = 26;
        public const short HSourceBillTypeCol = 27;
        public const short HRelationQtyCol = 28;
        public const short HRelationMoneyCol = 29;

        /// <summary>
        /// Set to true after a successful save, audit, unaudit, close, reopen, void or unvoid, and
        /// also when a delete fails.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Read by timer1_Tick to choose between showing BillOld and starting a new bill. After
        /// that it is switched by each operation, and Sub_OperStatus enables buttons from it.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// ModName is passed as sBillName and ModCaption as sBillModel to the print-template
        /// dialog. ModCaption also becomes the form title and caption label at Load.
        /// </summary>
        public string ModName = "8501";
        public string ModCaption ="碎料流传单";
        public long KeyID = 0;
        /// <summary>
        /// True only in Add and Edit, as set by Sub_OperStatus. Sub_GridKey, the cell-leave
        /// handlers and AllowEdit check it before allowing grid work.
        /// </summary>
        public bool grdStatus = false;

        /// <summary>
        /// Copied into txtHInnerBillNo when a new bill is started. Sub_SaveBill does not read it.
        /// </summary>
        public string HInnerBillNo = "";
        /// <summary>
        /// Rebuilt empty at the start of every save, so no value from an earlier save carries over
        /// into the next one.
        /// </summary>
        public ClsSc_CutMaterProcExchBill BillNew = new ClsSc_CutMaterProcExchBill();
        /// <summary>
        /// The bill currently shown. Its omodel.HInterID is the key every status method and
        /// ShowBill call uses, so a zero HInterID means no stored bill is loaded.
        /// </summary>
        public ClsSc_CutMaterProcExchBill BillOld = new ClsSc_CutMaterProcExchBill();
        /// <summary>
        /// Links grdMain to the totals grid grdSum. The Load handler sets its grids and row-number
        /// column, and this must happen before initGrid calls initGridLast with it.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();//合计类
        #region 单据初始化
        public Sc_CutMaterProcExchBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the header and rebuilds the grid with no rows. Sub_ShowBill calls it before
        /// filling, so values from a previously shown bill never remain.
        /// </summary>
        public void Sub_ClearBill()
        {
            // The shared helper clears the controls inside gbUp. The audit labels live on panel2,
            // outside gbUp, so they are reset one by one below.
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);

            // A cleared bill is shown as made by the current user; Sub_ShowBill then overwrites
            // this with the stored maker.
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

            // initGrid sets RowCount to 0 and redefines all 30 columns, so every detail value is
            // dropped.
            initGrid();
        }
        #endregion

        #region 功能菜单
        /// <summary>
        /// Enters Edit mode only for a bill that still loads and has no checker.
        /// </summary>
        private void Sub_EditBill()
        {
            string sExeInfo = "";
            // Reloads from the database before testing HChecker, so a bill audited from elsewhere
            // since it was shown is also refused.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sExeInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number stays locked while editing. Only Sub_AddBill and Sub_CopyBill enable
            // the box.
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Deletes the shown bill after a reload, an audit check and a confirmation, then moves to
        /// a neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sExeInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sExeInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }    

            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            } 
            
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                     DialogResult.OK)
            {
                // The failure reason comes back through the shared ClsPub.sExeReturnInfo, which
                // every database call in this form also writes.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    // BillOld is replaced, so its HInterID is 0. txtHBillNo still holds the
                    // deleted number, and Sub_Next and Sub_Prev use it as the starting point.
                    BillOld = new ClsSc_CutMaterProcExchBill();
                    Sub_Next();
                    // A HInterID that is still 0 means no next bill was loaded, so the previous
                    // bill is tried. If that also fails, the form is emptied.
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
        }

        /// <summary>
        /// Stores the current column layout of grdMain under the form's Name. The mrlk button
        /// restores the default layout, and closing the form saves it again.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Row insertion and removal go through oSumGrid, which knows both grdMain and grdSum.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        #endregion

        #region Grid事件
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }
        /// <summary>
        /// Outside Add and Edit nothing happens. Otherwise the totals grid is realigned.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus) { return; }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row)) { ; }
        }
        #endregion

        #region 操作
        /// <summary>
        /// Only acts while a bill is being added or edited. On OK it jumps to the first stored
        /// bill, not the one being edited. If none exists, Sub_First opens another blank bill.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                     DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        #endregion

        #region  表头样式
        /// <summary>
        /// Draws a grey underline under each of the twelve audit labels on panel2. It uses each
        /// label's Left, Top and Height, which are relative to panel2 because the labels are its
        /// children.
        /// </summary>
        private void Sc_CutMaterProcExchBill_Paint(object sender, PaintEventArgs e)
        {
            // The Graphics comes from panel2, not from e.Graphics, because the labels are on
            // panel2 and the form's paint surface would use different coordinates.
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

            g.DrawLine(p, new Point(txtHBacker.Left, txtHBacker.Top + txtHBacker.Height), new Point(txtHBacker.Left + txtHBacker.Width, txtHBacker.Top + txtHBacker.Height));
            g.DrawLine(p, new Point(txtHBackDate.Left, txtHBackDate.Top + txtHBackDate.Height), new Point(txtHBackDate.Left + txtHBackDate.Width, txtHBackDate.Top + txtHBackDate.Height));
        }
        #endregion

        #region 功能界面加载
        private void Sub_ControlLocation()
        {

        }

        /// <summary>
        /// Runs before timer1's first tick. oSumGrid must know grdMain and grdSum here, because the
        /// tick's Sub_ShowBill or Sub_AddBill rebuilds the grid through initGridLast.
        /// </summary>
        private void Sc_CutMaterProcExchBill_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = System.DateTime.Today;
            // HSnoCol is column 1, so oSumGrid numbers rows in that column.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        #endregion

        #region 功能选项
        /// <summary>
        /// Starts from an empty BillOld and loads the first stored bill. If there is none, it falls
        /// back to a new blank bill, so the form never stays in Browse with nothing loaded.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_CutMaterProcExchBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo)) { Sub_ShowBill(); }
            else { Sub_AddBill(); }
        }

        /// <summary>
        /// Keeps BillOld and asks for the bill before the number now in txtHBillNo. On a miss
        /// nothing is reloaded and the form keeps its content.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text)) { Sub_ShowBill(); }
        }

        /// <summary>
        /// Same as Sub_Prev but in the other direction. Sub_DeleteBill depends on it reading
        /// txtHBillNo rather than BillOld.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text)) { Sub_ShowBill(); }
        }

        /// <summary>
        /// Unlike Sub_First, a miss here only sets BillStatus; the form is not redrawn and
        /// Sub_OperStatus is not called.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_CutMaterProcExchBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo)) { Sub_ShowBill(); }
        }

        /// <summary>
        /// Audits BillOld in the database. On success the checker label is filled, which is what
        /// makes Sub_OperStatus switch to the checked layout.
        /// </summary>
        private void Sub_CheckBill()
        {
            // The audit label date is read from BillOld.omodel after the call, not from the local
            // clock.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                // Must come after the labels are set, because Sub_OperStatus reads txtHChecker,
                // txtHCloseMan and txtHDeleteMan rather than BillOld.
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reverses the audit. Clearing both labels returns Sub_OperStatus to the unchecked branch,
        /// which enables editing and deleting again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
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
        /// Closes the bill. A filled txtHCloseMan together with a checker makes Sub_OperStatus show
        /// the closed stamp and disable audit, unaudit, edit and delete.
        /// </summary>
        private void Sub_CloseBill()
        {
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
        /// Reopens a closed bill by clearing the close labels, so the layout falls back to checked
        /// or unchecked according to txtHChecker.
        /// </summary>
        private void Sub_Cancel()
        {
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
        /// Voids the bill. A filled txtHDeleteMan overrides every other state in Sub_OperStatus and
        /// shows the voided stamp.
        /// </summary>
        private void Sub_Cancelltion()
        {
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
        /// Clears the void labels so the bill's audit and close state decides the layout again.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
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
        #endregion

        #region 功能菜单
        /// <summary>
        /// Each toolbar button only forwards to its Sub_ method. Sub_OperStatus enables and
        /// disables the buttons, so a click can only reach an operation allowed in the current
        /// state.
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
        /// The four navigation buttons are disabled in Add and Edit, so leaving an unsaved bill
        /// goes through fq and its confirmation.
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
        #endregion

        #region 退出

        /// <summary>
        /// Closing raises FormClosing, which saves the grid layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region 单据界面调整
        private void Sc_CutMaterProcExchBill_Resize(object sender, EventArgs e)
        {
        }
        #endregion

        #region 单据状态
        /// <summary>
        /// Locks or unlocks the header group box and recolours the grid. Whether grid cells accept
        /// edits is decided separately through grdStatus and AllowEdit.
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

        #region 单据复制
        /// <summary>
        /// Turns the shown bill into a new one. Header fields and grid rows are kept, a new bill
        /// number is issued, and the audit labels are reset, so saving inserts a copy under the new
        /// number.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            // The number comes from the shared generator for BillNew.BillType. The box stays
            // enabled so the user can overwrite it; Sub_AllowSave checks for duplicates.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType , ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

            txtHMaker.Text = ClsPub.CurUserName;
            // The make date is taken from the server through ClsPub.GetServerDate rather than from
            // the local clock.
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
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
        #endregion

        #region 各类型按钮

        /// <summary>
        /// The copy button is enabled only in Browse, so a copy always starts from a stored bill.
        /// </summary>
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        #endregion

        #region 计数器
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is turned off first so this runs once, after Load. If the caller set
            // BillStatus to Browse (with BillOld loaded), that bill is shown. Any other status
            // opens a new blank bill.
            timer1.Enabled = false;
            // Sub_ControlLocation has an empty body, so this call has no effect.
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            // Aligns the totals grid with the freshly built grdMain columns.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion

        #region 结束退出
        /// <summary>
        /// BillStatus is set to Add before the grid layout is saved under the form's Name, the same
        /// key used by bclk and mrlk.
        /// </summary>
        private void Sc_CutMaterProcExchBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        #endregion

        #region 单据编辑
        /// <summary>
        /// Starts a blank bill. Both bill objects are replaced, so BillOld.omodel.HInterID is 0
        /// until a save succeeds.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsSc_CutMaterProcExchBill();

            BillOld = new ClsSc_CutMaterProcExchBill();

            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // Runs after Sub_OperStatus. Sub_ClearBill resets the audit labels, and Add mode does
            // not read them.
            Sub_ClearBill();

            // A fresh number is generated on every new bill. If it is changed by hand,
            // Sub_AllowSave still catches a duplicate.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            // Whatever a caller put in HInnerBillNo is shown here, although Sub_SaveBill stores an
            // empty inner number.
            txtHInnerBillNo.Text = HInnerBillNo;
            
        }
        #endregion


        #region 单据操作
        /// <summary>
        /// Sets every toolbar button, the header lock, the grid colour, grdStatus and the status
        /// stamp from BillStatus. In Browse it also uses the audit labels.
        /// </summary>
        public void Sub_OperStatus()
        {

            // Add and Edit set the same buttons and differ only in the order of the grdStatus and
            // Sub_LrtextStatus calls.
            switch (BillStatus)
            {

                case ClsPub.Enum_BillStatus.Browse:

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
                    
                    #region  单据状态判断

                    // With no checker the bill can be audited, edited and deleted, whatever
                    // txtHCloseMan holds: a closer with no checker also lands here.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;

                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;

                        
                        pic1.Visible = true;
                        // The stamp image is loaded from the Pic folder under ClsPub.AppPath each
                        // time the state is refreshed.
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;

                        pic1.Visible = true;

                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg"); 
                    }

                    // Tested last, so a voided bill shows the voided stamp and loses edit, delete,
                    // row, save, abandon, audit and unaudit buttons, even if it is also checked or
                    // closed.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                    }
                    else
                    {
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;
                        this.fq.Enabled = false;

                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;

                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");  
                    }
                    #endregion

                    // Browse locks the header and clears grdStatus, so F7 pickers and grid edits
                    // are refused.
                    Sub_LrtextStatus(false);
                    this.grdStatus = false;
                    
                    break;

                // Editing layout: row, save and abandon buttons are on, and navigation, audit,
                // copy and preview are off. Exit stays available.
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
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.fz.Enabled = false;

                    
                    pic1.Visible = false;
                    pic1.Image = null;  
                    
                    break;

                // Identical button set to Add. Only the bill number box differs, and Sub_EditBill
                // locks it after this call.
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
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    this.grdStatus = true;
                    Sub_LrtextStatus(true);
                    this.fz.Enabled = false;

                    
                    pic1.Visible = false;
                    pic1.Image = null; 

                    
                    
                    break;
            }

        }
        #endregion

        #region 单据显示
        /// <summary>
        /// Reloads BillOld by its HInterID and writes header, audit labels and rows into the form,
        /// the inverse of Sub_SaveBill; codes and names come from the stored IDs.
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsGy_Department_View oDept = new ClsGy_Department_View();
            ClsGy_Material_View oMater = new ClsGy_Material_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            ClsGy_Employee_View oEmp = new ClsGy_Employee_View();
            // Reloads BillOld from the database by its HInterID. On failure the reason is shown
            // and the form keeps what it had.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing first rebuilds the grid with no rows, so the loop below fills it from row
            // 0.
            Sub_ClearBill();
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHBatchNo.Text = BillOld.omodel.HBatchNo;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            txtHRemark.Text = BillOld.omodel.HRemark;
            // The workshop box shows the name, while the material boxes show the code. Each Tag
            // keeps the ID, which is what Sub_AllowSave and Sub_SaveBill read.
            if (oDept.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = oDept.omodel.HName;
                txtHDeptID.Tag = oDept.omodel.HItemID.ToString();
            }
            // If a lookup fails, the boxes keep the empty values set by Sub_ClearBill, and the Tag
            // stays unset, so a save would then be refused as not selected.
            if (oMater.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = oMater.omodel.HNumber;
                txtHMaterID.Tag = oMater.omodel.HItemID.ToString();
                txtHMaterName.Text = oMater.omodel.HName;
                txtHMaterModel.Text = oMater.omodel.HModel;
            }
            // The same material view is reused for the finished product. Each lookup overwrites
            // its omodel, so the first one's values are copied out before this call.
            if (oMater.GetInfoByID(BillOld.omodel.HMaterProdID))
            {
                txtHMaterProdID.Text = oMater.omodel.HNumber;
                txtHMaterProdID.Tag = oMater.omodel.HItemID.ToString();
                txtHMaterProdName.Text = oMater.omodel.HName;
                txtHMaterProdModel.Text = oMater.omodel.HModel;
            }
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

            // i is the grid row and follows the order of DetailColl, not each entry's HEntryID.
            int i = 0;
            foreach (ClsSc_CutMaterProcExchBillSub oSub in BillOld.DetailColl)
            {
                // A row is added once i reaches the last existing row. Starting from 5 rows, 6
                // entries add rows at i=4 and i=5, leaving 7 rows with the last one blank;
                // starting from 0 rows, every entry adds one.
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                // HTagCol is hidden, and CheckGridCell also sets "*" in it when a cell is
                // accepted.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                grdMain.Rows[i].Cells[HDateCol].Value = oSub.HDate.ToShortDateString();
                grdMain.Rows[i].Cells[HWeightCol].Value = oSub.HWeight.ToString();
                Sub_ShowGridItem(oSource, oSub.HSourceID_Cut, i, HSourceID_CutCol);
                Sub_ShowGridItem(oEmp, oSub.HEmpID_Cut, i, HEmpID_CutCol);
                grdMain.Rows[i].Cells[HBatchNoCol].Value = oSub.HBatchNo;
                Sub_ShowGridItem(oSource, oSub.HSourceID_Put, i, HSourceID_PutCol);
                Sub_ShowGridItem(oEmp, oSub.HEmpID_Put, i, HEmpID_PutCol);
                Sub_ShowGridItem(oEmp, oSub.HEmpID_Mater, i, HEmpID_MaterCol);
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[i].Cells[HCloseManCol].Value = oSub.HCloseMan;
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSub.HCloseType;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                i++;
            }
            // Recomputes the totals row from the filled grid before the buttons are reset.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Called after the labels are filled, so the Browse branch sees the stored checker,
            // closer and voider.
            Sub_OperStatus();
        }

        /// <summary>
        /// Writes a base-data ID and its code and name into the three grid columns from iIDCol on,
        /// as the F7 pickers do.
        /// </summary>
        private void Sub_ShowGridItem(ClsGy_Base_View oView, long lngID, int iRow, int iIDCol)
        {
            // The ID is written even when the lookup fails. In that case the code and name cells
            // stay empty while the hidden ID still counts for saving.
            grdMain.Rows[iRow].Cells[iIDCol].Value = lngID.ToString();
            if (oView.GetInfoByID(lngID))
            {
                grdMain.Rows[iRow].Cells[iIDCol + 1].Value = oView.omodel.HNumber;
                grdMain.Rows[iRow].Cells[iIDCol + 2].Value = oView.omodel.HName;
            }
        }
        #endregion

        #region 单据保存
        /// <summary>
        /// Checks the header selections, bill-number uniqueness and that at least one detail row
        /// exists, in that order. The first failure shows its message and stops the save.
        /// </summary>
        private bool Sub_AllowSave()
        {

            // isLong on the Tag returns 0 for a cleared picker, which sets the Tag to "0", and for
            // the Tag left unset by Sub_ClearBill.
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("车间没有选择！", "提示");
                return false;
            }

            if (ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("物料没有选择！", "提示");
                return false;
            }

            if (ClsPub.isLong(txtHMaterProdID.Tag) == 0)
            {
                MessageBox.Show("产成品没有选择！", "提示");
                return false;
            }

            // The status and BillOld's HInterID are passed along with the number, so the check can
            // treat an edited bill's own number differently from a new one.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }


            // Despite its name, the flag becomes true once a row that IsNullRow does not treat as
            // empty is found, judged by the hidden machine ID column.
            bool dtIsNull = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    dtIsNull = true;
                    break;
                }
            }
            if (!dtIsNull)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates, builds BillNew from the header and every grid row with a machine ID, inserts
        /// or updates it, and on success reloads it read-only.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsSc_CutMaterProcExchBillSub oSub = new ClsSc_CutMaterProcExchBillSub();

            this.lblCaption.Focus();

            // A fresh BillNew per attempt. A failed validation returns before any field is set.
            BillNew = new ClsSc_CutMaterProcExchBill();
            if (!Sub_AllowSave()) { return false; }

            // Only an edit carries the stored HInterID. An Add leaves it for AddBill to assign.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;

            // Year and period are derived from the header date: a date in March gives HPeriod 3.
            BillNew.omodel.HYear = this.dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = this.dtpHDate.Value.Month;

            // The inner bill number is always saved empty, whatever txtHInnerBillNo shows.
            BillNew.omodel.HInnerBillNo = "";

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();

            BillNew.omodel.HDate = this.dtpHDate.Value;

            BillNew.omodel.HBatchNo = txtHBatchNo.Text.Trim();

            // IDs come from the Tags set by the pickers, not from the displayed text.
            BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);

            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);//物料

            BillNew.omodel.HMaterProdID = ClsPub.isLong(txtHMaterProdID.Tag); //产成品

            BillNew.omodel.HRemark = txtHRemark.Text.Trim();

            // A new detail list replaces any earlier rows, so an update sends the complete set of
            // kept rows.
            BillNew.DetailColl = new List<ClsSc_CutMaterProcExchBillSub>();
            for (int i = 0; i <= this.grdMain.RowCount - 1; i++)
            {
                // Only rows whose hidden machine ID is non-zero are saved, the same
                // column IsNullRow tests. HEntryID keeps the grid position, so skipped rows leave
                // gaps: if rows 0 and 2 are filled and row 1 is blank, the saved entries are 1 and
                // 3.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HSourceID_CutCol].Value) != 0)
                {
                    ClsSc_CutMaterProcExchBillSub oSubs = new ClsSc_CutMaterProcExchBillSub();
                    oSubs.HEntryID = i + 1;
                    oSubs.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    oSubs.HDate  = ClsPub.isDate(grdMain.Rows[i].Cells[HDateCol].Value);
                    oSubs.HWeight = ClsPub.isDoule(grdMain.Rows[i].Cells[HWeightCol].Value);
                    oSubs.HSourceID_Cut  = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceID_CutCol].Value); //碎料机台
                    oSubs.HEmpID_Cut = ClsPub.isLong(grdMain.Rows[i].Cells[HEmpID_CutCol].Value);    //碎料操作员代码
                    oSubs.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);  //注射生产批次号
                    oSubs.HSourceID_Put = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceID_PutCol].Value);
                    oSubs.HEmpID_Put  = ClsPub.isLong(grdMain.Rows[i].Cells[HEmpID_PutCol].Value);  //注塑操作员代码
                    oSubs.HEmpID_Mater  = ClsPub.isLong(grdMain.Rows[i].Cells[HEmpID_MaterCol].Value);//物料员代码
                    oSubs.HRemark  =  ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);//备注
                    // Each row also stores the header bill number.
                    oSubs.HBillNo_bak = txtHBillNo.Text.Trim();//原始单据号   
                    oSubs.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);//行关闭 
                    // Read with isBool from the hidden close-type cell that Sub_ShowBill fills
                    // from the stored entry.
                    oSubs.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);//关闭类型
                    oSubs.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);//源单主内码
                    oSubs.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);//源单子内码
                    oSubs.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);//源单类型
                    oSubs.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);//源单单号
                    oSubs.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);//关联数量
                    oSubs.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);//关联金额
                    BillNew.DetailColl.Add(oSubs);
                }
            }

            // The choice between insert and update is made only from BillStatus.
            bool myTag;
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                myTag = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                myTag = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            // Both outcomes report through MessageBox, and only the success path leaves Add or
            // Edit.
            if (myTag)
            {
                this.BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                
                // Status goes back to Browse before Sub_ShowBill and Sub_OperStatus, so the
                // reloaded bill is shown read-only with browse buttons.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    // AddBill is relied on to put the new key into BillNew. Copying it into
                    // BillOld lets Sub_ShowBill reload the bill just inserted.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_ShowBill();
                }
                // Repeats the button update Sub_ShowBill already made, so the Browse layout also
                // applies if the status was neither Add nor Edit.
                Sub_OperStatus();

                return true;
            }
            else
            {
                // On failure BillStatus is unchanged, so the form stays editable with the user's
                // input intact.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        #endregion

        #region  表格初始化
        /// <summary>
        /// Rebuilds grdMain from scratch: clears rows, sets 30 columns to match the constants 0-29,
        /// names the visible headers, hides the ID and link columns, and registers required and
        /// summed columns.
        /// </summary>
        private void initGrid()
        {
            // Setting RowCount to 0 before ColumnCount drops every row, so no old cell values
            // survive a column rebuild.
            grdMain.RowCount = 0;
            grdMain.ColumnCount = 30;
            // Called before the headers and visibility below are set, so those settings apply to
            // the columns it prepares; the form's Name keys the stored layout.
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            

            grdMain.Columns[HRemarkCol].HeaderText = "备注";

            grdMain.Columns[HQtyCol].HeaderText = "碎料次数";

            

            grdMain.Columns[HDateCol].HeaderText = "日期";

            grdMain.Columns[HWeightCol].HeaderText = "重量";

            
            
            grdMain.Columns[HSourceNumber_CutCol].HeaderText = "碎料机台号代码";

            grdMain.Columns[HSourceName_CutCol].HeaderText = "碎料机台号";
            

            grdMain.Columns[HEmpNumber_CutCol].HeaderText = "碎料操作员代码";

            grdMain.Columns[HEmpName_CutCol].HeaderText = "碎料操作员";

            grdMain.Columns[HBatchNoCol].HeaderText = "注射生产批次号";



            grdMain.Columns[HSourceNumber_PutCol].HeaderText = "注射机台号代码";

            grdMain.Columns[HSourceName_PutCol].HeaderText = "注射机台号";


            grdMain.Columns[HEmpNumber_PutCol].HeaderText = "注塑操作员代码";

            grdMain.Columns[HEmpName_PutCol].HeaderText = "注塑操作员";



            grdMain.Columns[HEmpNumber_MaterCol].HeaderText = "物料员代码";

            grdMain.Columns[HEmpName_MaterCol].HeaderText = "物料员";






            grdMain.Columns[HCloseManCol].HeaderText = "行关闭";

            grdMain.Columns[HCloseTypeCol].HeaderText = "关闭类型";

            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";

            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";

            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";

            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";

            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";

            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";

            //Hiden
            grdMain.Columns[HTagCol].Visible  = false;
            // Each hidden ID column is filled only by an F7 picker or by Sub_ShowGridItem. Its
            // visible code and name columns show what it points to.
            grdMain.Columns[HSourceID_CutCol].Visible  = false;
            grdMain.Columns[HEmpID_CutCol].Visible  = false;
            grdMain.Columns[HSourceID_PutCol].Visible  = false;
            grdMain.Columns[HEmpID_PutCol].Visible  = false;
            grdMain.Columns[HEmpID_MaterCol].Visible  = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillNoCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;

            string sMustFill,sSumCol;
            // Lists the visible code columns plus date, count, weight, batch and remark, never the
            // hidden ID columns. sSumCol totals the crush count into grdSum.
            sMustFill = HDateCol + "," + HQtyCol + "," + HWeightCol + "," 
                + HSourceNumber_CutCol + "," + HEmpNumber_CutCol + "," + HBatchNoCol + "," + 
                + HSourceNumber_PutCol + "," 
                + HEmpNumber_PutCol + "," + HEmpNumber_MaterCol + "," + HRemarkCol ;
            // A single column index as text. Adding more summed columns would mean listing them
            // here, comma-separated like sMustFill.
            sSumCol = HQtyCol + "";
            // Hands both lists to the shared helper through oSumGrid, which must already be wired
            // to grdMain and grdSum.
            Xt_BaseBillFun.initGridLast(sMustFill, sSumCol, oSumGrid);
        }
        #endregion

        #region 网格行合计
        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0) { return; }

            double dTotal = 0;
        }
        #endregion

        #region 检查表格
        public bool CheckGridCell(Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;

            // The hidden machine ID is filled only through the F7 picker. For any other column,
            // the row marker HTagCol gets "*" and EditStatus is cleared.
            if (iCol == HSourceID_CutCol) { return false; }

            grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;

        }

        /// <summary>
        /// A row counts as empty when its hidden cutting-machine ID is empty, the same test
        /// Sub_SaveBill uses to skip rows.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HSourceID_CutCol, grdMain);
        }

        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }
        #endregion

        #region 表格键
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            string sSQL = "";

            // Keys are ignored in browse mode. grdStatus is true only in Add and Edit.
            if (!grdStatus) { return; }
            // Marks oSumGrid as editing before any picker runs; CheckGridCell clears it again.
            oSumGrid.EditStatus = true;


            switch (sKeyCode)
            {
                case (int)Keys.F7: // F7
                    switch (sCol)
                    {
                        // The date picker writes the chosen date into the cell. The edit box is
                        // then updated so ending the edit commits the picked value, not the text
                        // typed before F7.
                        case HDateCol://碎料日期
                            ClsPub_BLL.Sub_SelectDate(grdMain, sRow, HDateCol);
                            // Every picker case ends by copying the cell back into oEdit for the
                            // same reason: the editing control's text is what gets committed.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HDateCol].Value);
                            break;
                        case HSourceNumber_CutCol://碎料机台号
                            // Each picker gets three columns: the hidden ID column, then the code
                            // and name columns.
                            ClsBaseSelect.SetGridBySource(grdMain, sRow, HSourceID_CutCol, HSourceNumber_CutCol, HSourceName_CutCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSourceNumber_CutCol].Value);
                            break;
                        case HEmpNumber_CutCol://碎料操作员
                            ClsBaseSelect.SetGridByEmp(grdMain, sRow, HEmpID_CutCol, HEmpNumber_CutCol, HEmpName_CutCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HEmpNumber_CutCol].Value);
                            break;
                        case HSourceNumber_PutCol://注塑机台号
                            ClsBaseSelect.SetGridBySource(grdMain, sRow, HSourceID_PutCol, HSourceNumber_PutCol, HSourceName_PutCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSourceNumber_PutCol].Value);
                            break;
                        case HEmpNumber_PutCol://注塑操作员
                            ClsBaseSelect.SetGridByEmp(grdMain, sRow, HEmpID_PutCol, HEmpNumber_PutCol, HEmpName_PutCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HEmpNumber_PutCol].Value);
                            break;

                        case HEmpNumber_MaterCol://物料员
                            ClsBaseSelect.SetGridByEmp(grdMain, sRow, HEmpID_MaterCol, HEmpNumber_MaterCol, HEmpName_MaterCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HEmpNumber_MaterCol].Value);
                            break;
                    }
                   break;
                case (int)Keys.F6://F6 
                    int iCol = sCol;
                    break;
            }
        }
        #endregion

        #region 网格
        /// <summary>
        /// When Xt_BaseBillFun.AllowEdit returns true for the current column, the edit is
        /// cancelled. It is given grdStatus and oSumGrid to decide.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            { e.Cancel = true; }
        }

        /// <summary>
        /// Runs when any cell edit ends. It refreshes the totals and detaches the key handler
        /// attached in EditingControlShowing.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);

            // DataGridView reuses its editing control, so without this unhook each new edit would
            // add another KeyDown handler and one key press would run Sub_GridKey several times.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }  
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus) { return; }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row)) { }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Hooks KeyDown on the text editing control so F7 can be caught while a cell is being
        /// typed in. Non-text editing controls are left alone.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    // 将网格的基本编辑控件赋给文本框控件
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    // Paired with the unhook in grdMain_CellEndEdit, so at most one handler is
                    // attached at a time.
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        /// <summary>
        /// The row and column come from the grid's current cell, not from the editing control.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Scrolling moves grdMain, so the totals grid is realigned and the current row
        /// redisplayed.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #endregion

        #region 相关选项

        /// <summary>
        /// Lets the user pick a print template for this bill type. Only an OK result builds the
        /// report and opens a preview.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oOpen = new Gy_OpenTmp();
            oOpen.sBillName = ModName;
            oOpen.sBillModel = ModCaption;
            oOpen.ShowDialog();

            if (oOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                // The report is rebuilt for each preview, so handlers from an earlier template are
                // not reused.
                Sub_SetReport(oOpen.sOpenTmp);

                Report.PrintPreview(true);
            }
        }
        #endregion

        #region 利用报表打印单据
        /// <summary>
        /// Fills the report header from the form as it is shown, including unsaved edits. The "业务员"
        /// field receives the workshop name.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("业务员").AsString = txtHDeptID.Text;

            Report.FieldByName("内部单据号").AsString = txtHInnerBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            // The template file is the chosen name with a .grf extension in the PrintTmp folder
            // under ClsPub.AppPath.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // BeforePostRecord fills the header fields and FetchRecord supplies detail rows.
            // ReportFetchRecordByDataTable has an empty body, so no detail rows are added from
            // here.
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {

        }
        #endregion

        #region 车间
        /// <summary>
        /// Opens the workshop picker. A confirmed pick stores the name as text and the ID in Tag;
        /// any other result clears both, with Tag "0".
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsGy_Department_View ov = new ClsGy_Department_View();
            if (ov.RefreshView())
            {
                txtHDeptID.Text = ov.oModel.HName;
                txtHDeptID.Tag = ov.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Tag = "0";
                txtHDeptID.Text = "";
            }

        }

        /// <summary>
        /// Clearing the text also resets Tag to "0", so Sub_AllowSave rejects the bill instead of
        /// saving a hidden ID with no visible name.
        /// </summary>
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
                txtHDeptID.Text = "";
            }
        }
        #endregion

        #region 物料
        /// <summary>
        /// Material picker: code, ID, name and model are filled together, or all cleared when the
        /// pick is not confirmed.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            ClsGy_Material_View ov = new ClsGy_Material_View();
            if (ov.RefreshViewMul())
            {
                txtHMaterID.Text = ov.omodel.HNumber;
                txtHMaterID.Tag = ov.omodel.HItemID.ToString();
                txtHMaterName.Text = ov.omodel.HName;
                txtHMaterModel.Text = ov.omodel.HModel;
            }
            else
            {
                txtHMaterID.Tag = "0";
                txtHMaterID.Text = "";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }

        }

        /// <summary>
        /// Keeps the name and model boxes in step with the code box: once the code is empty, all
        /// three and the Tag are reset.
        /// </summary>
        private void txtHMaterID_TextChanged_1(object sender, EventArgs e)
        {
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterID.Text = "";

                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        
        #endregion

        #region 产成品
        /// <summary>
        /// Same as the material picker but for the finished-product fields, which Sub_AllowSave
        /// also requires.
        /// </summary>
        private void cmdHMaterProdID_Click(object sender, EventArgs e)
        {
            ClsGy_Material_View ov = new ClsGy_Material_View();
            if (ov.RefreshViewMul())
            {
                txtHMaterProdID.Text = ov.omodel.HNumber;
                txtHMaterProdID.Tag = ov.omodel.HItemID.ToString();
                txtHMaterProdName.Text = ov.omodel.HName;
                txtHMaterProdModel.Text = ov.omodel.HModel;

            }
            else
            {
                txtHMaterProdID.Tag = "0";
                txtHMaterProdID.Text = "";
                txtHMaterProdName.Text = "";
                txtHMaterProdModel.Text = "";
            }
        }

        private void txtHMaterProdID_TextChanged(object sender, EventArgs e)
        {
            if (txtHMaterProdID.Text.Trim() == "")
            {
                txtHMaterProdID.Tag = "0";
                txtHMaterProdID.Text = "";
                txtHMaterProdName.Text = "";
                txtHMaterProdModel.Text = "";
            }
        }
        #endregion

        #region 状态按钮
        /// <summary>
        /// The drop-down menu items call the same methods as the toolbar, but their enabled state
        /// is not set by Sub_OperStatus.
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
        #endregion

        #region 隐藏列设置
        /// <summary>
        /// Lets the user choose hidden columns for grdMain under the form's Name. After the dialog
        /// closes, the stored choice is applied to the grid.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_GridView_Hide oOpenWin = new Gy_GridView_Hide();
            oOpenWin.KeyItem = this.Name;
            oOpenWin.oGrd = this.grdMain;
            oOpenWin.ShowDialog();

            // Applied after ShowDialog returns, so the grid reflects whatever the dialog saved.
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }
        #endregion


    }
}
