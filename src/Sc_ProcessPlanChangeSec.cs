/*
 * Runs a WinForms editor for one bill that has a header and a detail grid. Header controls and
 * grdMain are filled either from BillOld, loaded through the DAL class, or from a plan picked with
 * cmdHICMO. Sub_SaveBill copies them back into a fresh BillNew and then adds or modifies the bill.
 * BillStatus (Browse, Add or Edit) is the state everything shares: each action sets it and then
 * calls Sub_OperStatus, which enables toolbar buttons and locks or unlocks the header and grid.
 * The first bill is shown on the first timer1 tick after Load. All grid reads and writes go
 * through the fixed column constants, so initGrid, Sub_ShowBill, Sub_SaveBill and the fill methods
 * must agree on them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using System.Collections.Generic;

using DBUtility;
namespace WorkM
{
    public partial class Sc_ProcessPlanChangeSec : System.Windows.Forms.Form
    {

        #region "Initialize"

        /// <summary>
        /// Passed as sBillName to the print-template picker in yl_Click.
        /// </summary>
        public string ModName = "3715"; //单据类型
        /// <summary>
        /// Used as the window title and caption in Load, and passed as sBillModel to the
        /// print-template picker.
        /// </summary>
        public string ModCaption = "工序计划变更单"; //单据名称
        /// <summary>
        /// Set to true after every database action that succeeds or is attempted (save, delete,
        /// check, close, void and their reversals). This form only writes it, so whoever opened the
        /// form can read it afterwards.
        /// </summary>
        public bool BillChange; //单据改变
        /// <summary>
        /// Drives Sub_OperStatus. It also decides whether Sub_SaveBill calls AddBill or ModifyBill,
        /// and what timer1_Tick shows first. Every navigation method resets it to Browse before
        /// loading.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus; //单据状态
        /// <summary>
        /// Copied into txtHInnerBillNo by Sub_AddBill. Because it is public, a caller can preset it
        /// before the form shows.
        /// </summary>
        public string HInnerBillNo = ""; //内部单据号
        /// <summary>
        /// Suffix counter for generated detail numbers in Sub_SaveBill. For example, with
        /// txtHBillNo.Tag = 25 and PlanNoCount = 3, the number is "GXJH" + (25*10000+3) =
        /// GXJH250003, and the counter moves to 4. FillSelectData resets and recounts it.
        /// </summary>
        public long PlanNoCount = 1;
        //'定义该窗体的对象
        public DAL.ClsSc_ProcessPlanChangeSec  BillNew = new DAL.ClsSc_ProcessPlanChangeSec();
        /// <summary>
        /// Holds the bill being viewed. Its omodel.HInterID is the key for ShowBill, CheckBill,
        /// CloseBill, DeleteBill and the others. Sub_First, Sub_Last and Sub_AddBill replace it
        /// with a fresh instance, so their loads start from an empty model.
        /// </summary>
        public DAL.ClsSc_ProcessPlanChangeSec  BillOld = new DAL.ClsSc_ProcessPlanChangeSec();
        public long KeyID;
        /// <summary>
        /// True only in Add and Edit (set by Sub_OperStatus). While it is false, Sub_GridKey,
        /// grdMain_CellLeave and grdMain_RowColChange return at once. It is also the flag passed to
        /// AllowEdit when a cell edit begins.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// The text box the grid shows while a cell is edited. It is captured, with a KeyDown
        /// handler attached, in grdMain_EditingControlShowing, and released in grdMain_CellEndEdit.
        /// Sub_GridKey writes lookup results into it.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        //'定义报表
        private grproLib.GridppReport Report;

        //小计计算类
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();

        #endregion

        #region "Windows 窗体设计器生成的代码 "

        /// <summary>
        /// Only builds the controls. Loading waits for Load and the first timer1 tick.
        /// </summary>
        public Sc_ProcessPlanChangeSec()
        {
            //该调用是 Windows 窗体设计器所必需的。
            InitializeComponent();

        }
        #endregion
        #region "变量"
        /// <summary>
        /// Column positions in grdMain run from 0 to 42, giving 43 columns; initGrid sets
        /// ColumnCount to match. Every cell access in this form uses these constants, so
        /// renumbering one moves data in all of them together.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HBillNoCol = 2;
        public const short HProcNoCol = 3;
        /// <summary>
        /// A detail row counts as filled only when this ID cell is nonzero. IsNullRow and the save
        /// loop both test it.
        /// </summary>
        public const short HProcIDCol = 4;
        public const short HProcNumberCol = 5;
        public const short HProcNameCol = 6;
        public const short HWorkRemarkCol = 7;

        public const short HCenterIDCol = 8;
        public const short HCenterNumberCol = 9;
        public const short HCenterNameCol = 10;
        public const short HDeptIDCol = 11;
        public const short HDeptNumberCol = 12;
        public const short HDeptNameCol = 13;
        public const short HGroupIDCol = 14;
        public const short HGroupNumberCol = 15;
        public const short HGroupNameCol = 16;
        public const short HWorkerIDCol = 17;
        public const short HWorkerNumberCol = 18;
        public const short HWorkerNameCol = 19;
        public const short HSourceIDCol = 20;
        public const short HSourceNumberCol = 21;
        public const short HSourceNameCol = 22;

        /// <summary>
        /// The only column summed into grdSum (see zSumCol in initGrid). Sub_SaveBill also requires
        /// it to be greater than zero.
        /// </summary>
        public const short HQtyCol = 23;
        public const short HWorkingQtyCol = 24;
        public const short HTimeUnitCol = 25;
        public const short HPlanWorkTimesCol = 26;
        public const short HPlanBeginDateCol = 27;
        public const short HPlanEndDateCol = 28;

        public const short HICMOInterIDCol = 29;
        public const short HICMOBillNoCol = 30;
        public const short HSeOrderInterIDCol = 31;
        public const short HSeOrderEntryIDCol = 32;
        public const short HSeOrderBillNoCol = 33;
        public const short HCloseManCol = 34;
        public const short HCloseTypeCol = 35;

        /// <summary>
        /// The linked quantity. DelRow_Click refuses to delete a row where it is nonzero, and
        /// Sub_SaveBill and RowCount compare HQty against it.
        /// </summary>
        public const short HRelationQtyCol = 36;
        public const short HRelationMoneyCol = 37;
        public const short HSourceInterIDCol = 38;
        public const short HSourceEntryIDCol = 39;
        public const short HSourceBillNoCol = 40;
        public const short HSourceBillTypeCol = 41;
        public const short HRemarkCol = 42;
        #endregion
        #region "清单"

        /// <summary>
        /// Resets the form to a blank bill. The shared helper clears the header group, the maker
        /// label gets the current user, the other audit labels are blanked, and initGrid rebuilds
        /// the grid. Sub_ShowBill calls this before refilling, and Sub_AddBill calls it after
        /// switching to Add.
        /// </summary>
        public void Sub_ClearBill()
        {
            // Only controls inside gbUp are handed to the helper. The audit labels in panel2 are
            // cleared one by one below.
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);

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
            txtHBacker.Text = "";
            txtHBackDate.Text = "";

            // Rebuilds the columns and the sum grid, so every detail row on screen is dropped.
            initGrid();

        }

        /// <summary>
        /// Reloads the bill from the database before allowing an edit, so the check state tested
        /// comes from the stored record and not from the screen. If the load fails, or the bill is
        /// checked, BillStatus stays unchanged.
        /// </summary>
        private void Sub_EditBill()
        {
            string zMessage = "";
            // ShowBill refreshes BillOld.omodel by the current HInterID and puts any error text in
            // zMessage, which is not shown here.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref zMessage) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A non-empty HChecker marks a checked bill. Editing is allowed only while it is
            // empty.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            // The status must change before Sub_OperStatus runs, because that method reads it to
            // unlock the header, the grid and the save button.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            // The bill number stays fixed while editing an existing bill.
            txtHBillNo.Enabled = false;

        }

        /// <summary>
        /// Deletes the viewed bill after four gates: it reloads, it must be unchecked, the user
        /// must confirm, and no detail line may have a nonzero HWorkingQty in the database. It then
        /// deletes by HInterID, and afterwards by HICMOInterID.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string zMessage = "";
            DataSet ods = null; 
            string zSql = ""; 
            Pub_Class.ClsSqlHelper ocls = new Pub_Class.ClsSqlHelper();
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref zMessage) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Returns one row per detail line of this bill whose HWorkingQty is not zero. Any
                // returned row blocks the delete. The ID is concatenated into the SQL text as a
                // number.
                zSql = "select isnull(HWorkingQty,0) from Sc_ProcessPlanChangeSecSub where HWorkingQty<>0 and hinterid=" + BillOld.omodel.HInterID;
                ods = ocls.RunProcReturn(zSql, "Sc_ProcessPlanChangeSecSub");
                if (ods.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show("删除失败,原因:已有关联数量" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                // Pub_Class.ClsPub.sExeReturnInfo is a shared static that receives the failure
                // text from the DAL call and is then shown in the message.
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
                {
                    // The second delete, keyed by the task order ID, runs only after DeleteBill
                    // has returned true. If it fails, the message reports failure even though the
                    // first call already succeeded.
                    if (BillOld.DeleteBill2(BillOld.omodel.HICMOInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
                    {
                        BillChange = true;
                        MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }

                    // After a successful delete the form stays on the same screen. No navigation
                    // follows, so the deleted bill's values remain displayed.
                    BillChange = true;

                    MessageBox.Show("删除成功", "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        #endregion

        #region "表格方法"
        /// <summary>
        /// Stores the current grdMain column widths under this form's Name. FormClosing makes the
        /// same call.
        /// </summary>
        private void bclk_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun. SaveGrid(grdMain ,this.Name) ;
        }
        /// <summary>
        /// The shared helper works on oSumGrid. Load wired oSumGrid to grdMain and grdSum, so the
        /// new row and the refreshed sum both come from there.
        /// </summary>
        private void AddRow_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }
        /// <summary>
        /// Checks every selected row before deleting anything. A single row with a linked quantity
        /// cancels the whole delete, and only then does the helper remove rows.
        /// </summary>
        private void DelRow_Click(object sender, System.EventArgs e)
        {
            int i = 0;
            for (i = 0; i < grdMain .SelectedRows .Count ; i++)
            {
                // If any selected row has a linked quantity, the whole delete is refused.
                if (Pub_Class.ClsPub.isDoule(grdMain.SelectedRows[i].Cells[HRelationQtyCol].Value) != 0)
                {
                    MessageBox.Show("当前行物料有关联数量，不能删除!", "提示");
                    return;
                }
            }
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }
        #endregion

        #region "窗体"

        /// <summary>
        /// Resets grdMain to the default column layout kept for this form's Name.
        /// </summary>
        private void mrlk_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name); 
        } 
  
        private void grdMain_LeaveCell(object sender, System.EventArgs e)
        {
            // Forwards to the sum helper so it can record the cell just left.
            oSumGrid.LeaveCell();
        }
        /// <summary>
        /// Refreshes the sum row after a row or column change, but only while the grid is editable.
        /// </summary>
        private void grdMain_RowColChange(System.Object sender, System.EventArgs e)
        {
            if (grdStatus == false)
            {
                return;
            }
            //'刷新合计行
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            //'检控当前行数据正确性
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
            }
        }
        /// <summary>
        /// Acts only in Add or Edit. When the user confirms, Sub_First throws away the inputs by
        /// loading the first stored bill, or by opening a new blank bill if none exists.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add | BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    Sub_First();
            }
        }

        /// <summary>
        /// Draws a gray 1-pixel underline beneath each of the twelve audit labels on panel2, from
        /// the label's left edge to its right edge at its bottom. For txtHMaker at (71,13), size
        /// 98x15, the line runs from (71,28) to (169,28). Drawing goes through
        /// panel2.CreateGraphics, not the event's Graphics.
        /// </summary>
        private void Sc_ProcessPlanChangeSec_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = panel2.CreateGraphics();
            Pen p = new System.Drawing.Pen(Color.Gray);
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

        private void Sub_ControlLocation()
        {

        }
        /// <summary>
        /// Sets today's date, points the sum helper at the grids and the serial-number column, and
        /// sets both titles. Grid columns are not built here; they are built when the first timer
        /// tick reaches Sub_ClearBill.
        /// </summary>
        private void Sc_ProcessPlanChangeSec_Load(object sender, System.EventArgs e)
        {
            dtpHDate.Value = System.DateTime.Today;

            //'初始化小计处理类
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;

        }

        /// <summary>
        /// Loads the first stored bill into a fresh BillOld. When GetFirstBill fails, for example
        /// because there are no bills, it opens a new bill instead.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;

            BillOld = new DAL.ClsSc_ProcessPlanChangeSec();

            // On true, Sub_ShowBill reloads and displays the bill by the HInterID that BillOld now
            // holds.
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        /// <summary>
        /// Steps back from the bill number shown in txtHBillNo. When there is no earlier bill, the
        /// screen is left as it was.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Steps forward from the bill number in txtHBillNo. When there is no later bill, nothing
        /// is redrawn.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;

            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
            {
                Sub_ShowBill();
            }

        }

        /// <summary>
        /// Like Sub_First, it starts from a fresh BillOld. Unlike Sub_First, a failed load leaves
        /// the screen unchanged instead of opening a new bill.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;

            BillOld = new DAL.ClsSc_ProcessPlanChangeSec();

            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo) == true)
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// On success, the checker label gets the current user and the check date comes from
        /// BillOld.omodel. The labels must be filled before Sub_OperStatus, because that method
        /// decides the buttons and the stamp picture from their text.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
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
        /// <summary>
        /// The check labels are cleared first, so that Sub_OperStatus sees an unchecked bill and
        /// enables check, edit and delete again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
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

        /// <summary>
        /// Sets the close labels. Sub_OperStatus then treats a bill that is both checked and closed
        /// as fully locked and shows the Closed picture.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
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
        /// <summary>
        /// Clears the close labels, so a checked bill falls back to the Checked state with un-check
        /// enabled.
        /// </summary>
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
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
        /// <summary>
        /// Once txtHDeleteMan is filled, Sub_OperStatus disables edit, delete, save and the check
        /// buttons whatever the check state, and shows the Deleted picture.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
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
        /// <summary>
        /// Clears the void labels, so the next Sub_OperStatus falls back to the check and close
        /// rules alone.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == true)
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
        /// <summary>
        /// Each toolbar handler forwards to one Sub_ method. What keeps an action out of the wrong
        /// state is the buttons' Enabled flags, set in Sub_OperStatus.
        /// </summary>
        private void xz_Click(System.Object sender, System.EventArgs e)
        {
            Sub_AddBill();
        }
        private void xg_Click(System.Object sender, System.EventArgs e)
        {
            Sub_EditBill();
        }
        private void sc_Click(System.Object sender, System.EventArgs e)
        {
            Sub_DeleteBill();
        }
        private void bc_Click(System.Object sender, System.EventArgs e)
        {
            Sub_SaveBill();
        }
        private void fq_Click(System.Object sender, System.EventArgs e)
        {
            Sub_AbandonBill();
        }
        private void sh_Click(System.Object sender, System.EventArgs e)
        {
            Sub_CheckBill();
        }
        private void qsh_Click(System.Object sender, System.EventArgs e)
        {
            Sub_AbandonCheck();
        }
        /// <summary>
        /// Closes the bill; the qt dropdown's close item calls the same method.
        /// </summary>
        private void gb_Click(System.Object sender, System.EventArgs e)
        {
            Sub_CloseBill();
        }
        private void hf_Click(System.Object sender, System.EventArgs e)
        {
            Sub_Cancel();
        }
        private void zf_Click(System.Object sender, System.EventArgs e)
        {
            Sub_Cancelltion();
        }
        private void zc_Click(System.Object sender, System.EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
        /// <summary>
        /// The four navigation buttons are enabled only in Browse.
        /// </summary>
        private void sz_Click(System.Object sender, System.EventArgs e)
        {
            Sub_First();
        }
        private void syz_Click(System.Object sender, System.EventArgs e)
        {
            Sub_Prev();
        }
        private void xyz_Click(System.Object sender, System.EventArgs e)
        {
            Sub_Next();
        }
        private void mz_Click(System.Object sender, System.EventArgs e)
        {
            Sub_Last();
        }
        /// <summary>
        /// Close raises FormClosing, which saves the column widths.
        /// </summary>
        private void tc_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void Sc_ProcessPlanChangeSec_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Enables or disables the whole header group and recolors the grid. Whether grid cells can
        /// be edited is a separate switch, grdStatus.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled == true)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor =Pub_Class.ClsPub.ViewColor ;
            }
        }
        /// <summary>
        /// Keeps the header fields and grid rows on screen and switches to Add, so the next save
        /// stores them as a new bill under a newly generated number. The audit labels are reset to
        /// a fresh maker and the server date.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // Asks for the next number for BillNew's bill type. Any error text goes to
            // sExeReturnInfo.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate();
            txtHChecker.Text = "";
            txtHCloseDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            txtHBacker.Text = "";
            txtHBackDate.Text = "";
        }
        private void fz_Click(object sender, System.EventArgs e)
        {
            Sub_CopyBill();
        }
        /// <summary>
        /// Disables itself first, so the body runs once, on the first tick after Load. When
        /// BillStatus is Browse it shows the bill with BillOld.omodel.HInterID; any other status
        /// starts a new bill. A caller that wants an existing bill must set both of those before
        /// the form's first tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            //'刷新合计行
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Saves grdMain column widths under the form Name on every close, the same call as
        /// bclk_Click.
        /// </summary>
        private void Sc_ProcessPlanChangeSec_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun. SaveGrid(grdMain,this.Name) ;
        }

        /// <summary>
        /// Reloads BillOld by its HInterID, clears the form, and fills the header. It then fills
        /// one grid row per detail model, looking up display names through the view classes by ID.
        /// A name stays blank when its lookup fails. Last, it refreshes the sum row and the
        /// toolbar.
        /// </summary>
        public void Sub_ShowBill()
        {
            // One instance of each lookup view is reused for every row in the loop below.
            DAL.ClsK3_Material_View oClsK3_Material_View = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View oClsK3_Unit_View = new DAL.ClsK3_Unit_View();
            DAL.ClsGy_Process_View oProcess = new DAL.ClsGy_Process_View();
            DAL.ClsGy_WorkCenter_View oWorkCenter = new DAL.ClsGy_WorkCenter_View();
            DAL.ClsK3_Department_View oDept = new DAL.ClsK3_Department_View();
            DAL.ClsGy_Group_View oGroup = new DAL.ClsGy_Group_View();
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
            DAL.ClsGy_Source_View oSource = new DAL.ClsGy_Source_View();
            // On failure the message is shown and the previous screen is kept untouched, because
            // Sub_ClearBill has not run yet.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Must come after the successful load and before the fill, because it rebuilds the
            // grid and would wipe rows written earlier.
            Sub_ClearBill();
            //'表头信息
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            // The bill's HInterID is kept in the Tag. Sub_SaveBill reads it back as the header ID.
            txtHBillNo.Tag = BillOld.omodel.HInterID;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            // The task order's ID is kept in the Tag, and Sub_SaveBill reads it back into
            // HICMOInterID.
            txtHICMOBillNo.Tag = BillOld.omodel.HICMOInterID;
            if (oClsK3_Material_View.GetInfoByID(BillOld.omodel.HMaterID) == true)
            {
                txtHMaterID.Text = oClsK3_Material_View.omodel.HName;
                // IDs are stored in Tag as strings. Sub_AllowSave parses them back and treats 0 as
                // missing.
                txtHMaterID.Tag = oClsK3_Material_View.omodel.HItemID.ToString();
                txtHMaterNumber.Text = oClsK3_Material_View.omodel.HNumber;
                txtHMaterModel.Text = oClsK3_Material_View.omodel.HModel;
            }
            if (oClsK3_Unit_View.GetInfoByID(BillOld.omodel.HUnitID) == true)
            {
                txtHUnitID.Text = oClsK3_Unit_View.omodel.HName;
                txtHUnitID.Tag = oClsK3_Unit_View.omodel.HItemID.ToString();
                txtHUnitNumber.Text = oClsK3_Unit_View.omodel.HNumber;
            }
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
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
            //'物料信息
            int i = 0;
            foreach (Model.ClsSc_ProcessPlanSub omodel in BillOld.DetailColl)
            {
                // Adds a row whenever i reaches the last existing row. Starting from one row with
                // three details, rows are added at i = 0, 1 and 2, giving four rows with one empty
                // row after the data.
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                // The hidden tag column gets "*" on every filled row; CheckGridCell sets the same
                // mark.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HBillNoCol].Value = omodel.HBillNo;
                grdMain.Rows[i].Cells[HProcNoCol].Value = omodel.HProcNo;
                grdMain.Rows[i].Cells[HProcIDCol].Value = omodel.HProcID;
                grdMain.Rows[i].Cells[HProcNumberCol].Value = omodel.HProcNumber;
                // Only the name comes from the process view; the number is taken from the stored
                // detail.
                if (oProcess.GetInfoByID(omodel.HProcID) == true)
                {
                    grdMain.Rows[i].Cells[HProcNameCol].Value = oProcess.omodel.HName;
                }
                grdMain.Rows[i].Cells[HWorkRemarkCol].Value = omodel.HWorkRemark;
                grdMain.Rows[i].Cells[HCenterIDCol].Value = omodel.HCenterID;
                if (oWorkCenter.GetInfoByID(omodel.HCenterID) == true)
                {
                    grdMain.Rows[i].Cells[HCenterNumberCol].Value = oWorkCenter.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCenterNameCol].Value = oWorkCenter.omodel.HName;
                }
                grdMain.Rows[i].Cells[HDeptIDCol].Value = omodel.HDeptID;
                grdMain.Rows[i].Cells[HDeptNumberCol].Value = omodel.HDeptNumber;
                if (oDept.GetInfoByID(omodel.HDeptID) == true)
                {
                    grdMain.Rows[i].Cells[HDeptNameCol].Value = oDept.omodel.HName;
                }
                grdMain.Rows[i].Cells[HGroupIDCol].Value = omodel.HGroupID;
                grdMain.Rows[i].Cells[HGroupNumberCol].Value = omodel.HGroupNumber;
                if (oGroup.GetInfoByID(omodel.HGroupID) == true)
                {
                    grdMain.Rows[i].Cells[HGroupNameCol].Value = oGroup.omodel.HName;
                }
                grdMain.Rows[i].Cells[HWorkerIDCol].Value = omodel.HWorkerID;
                grdMain.Rows[i].Cells[HWorkerNumberCol].Value = omodel.HWorkerNumber;
                if (oEmp.GetInfoByID(omodel.HWorkerID) == true)
                {
                    grdMain.Rows[i].Cells[HWorkerNameCol].Value = oEmp.omodel.HName;
                }
                grdMain.Rows[i].Cells[HSourceIDCol].Value = omodel.HSourceID;
                if (oSource.GetInfoByID(omodel.HSourceID) == true)
                {
                    grdMain.Rows[i].Cells[HSourceNumberCol].Value = oSource.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSourceNameCol].Value = oSource.omodel.HName;
                }
                grdMain.Rows[i].Cells[HQtyCol].Value = omodel.HQty;
                grdMain.Rows[i].Cells[HWorkingQtyCol].Value = omodel.HWorkingQty;
                grdMain.Rows[i].Cells[HTimeUnitCol].Value = omodel.HTimeUnit;
                grdMain.Rows[i].Cells[HPlanWorkTimesCol].Value = omodel.HPlanWorkTimes;
                // Dates go into the grid as short-date strings, and Sub_SaveBill parses them back
                // with isDate.
                grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = omodel.HPlanBeginDate.ToShortDateString();
                grdMain.Rows[i].Cells[HPlanEndDateCol].Value = omodel.HPlanEndDate.ToShortDateString();
                grdMain.Rows[i].Cells[HICMOInterIDCol].Value = omodel.HICMOInterID;
                grdMain.Rows[i].Cells[HICMOBillNoCol].Value = omodel.HICMOBillNo;
                grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = omodel.HSeOrderInterID;
                grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = omodel.HSeOrderEntryID;
                grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = omodel.HSeOrderBillNo;
                grdMain.Rows[i].Cells[HCloseManCol].Value = omodel.HCloseMan;
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = omodel.HCloseType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = omodel.HRelationQty;
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = omodel.HRelationMoney;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = omodel.HSourceInterID;
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = omodel.HSourceEntryID;
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = omodel.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = omodel.HSourceBillType;
                grdMain.Rows[i].Cells[HRemarkCol].Value = omodel.HRemark;
                i++;
            }
            //'刷新合计行
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Runs last, so the toolbar reflects the checker, close and void labels just filled.
            Sub_OperStatus();
        }

        /// <summary>
        /// Replaces both bill objects, so neither keeps the previous bill's ID. It then switches to
        /// Add and clears the form; the maker becomes the current user and the make date stays
        /// blank.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsSc_ProcessPlanChangeSec  ();
            BillOld = new DAL.ClsSc_ProcessPlanChangeSec();

            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            // The bill number starts empty. It is either typed in or filled by a cmdHICMO
            // selection through Sub_WriteInForm.
            txtHBillNo.Text = "";
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHInnerBillNo.Text = HInnerBillNo;

            
        }

        /// <summary>
        /// Only sets Enabled and Visible flags and the stamp picture, from BillStatus and the text
        /// of the audit labels. It changes no bill data.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                // Browse applies a base set first, then the check and close rules, then the void
                // rule, and each later rule can switch off what an earlier one enabled.
                case Pub_Class.ClsPub.Enum_BillStatus.Browse:
                    #region "Observe"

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
                    //'审核相关
                    if (txtHChecker.Text.Trim() == "")
                    {
                        // Unchecked: check is allowed, edit and delete stay on, and no stamp is
                        // shown. A bill that is closed but unchecked also lands here.
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else
                    {
                        // Checked but not closed: only un-check is allowed. Image.FromFile throws
                        // if the picture file under AppPath/Pic is missing.
                        if (txtHCloseMan.Text.Trim() == "" & txtHChecker.Text.Trim() != "")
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
                            // Checked and closed: check, un-check, edit and delete are all off,
                            // and the Closed picture is shown.
                            sh.Enabled = false;
                            qsh.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                        }
                    }
                    //'作废相关
                    if (txtHDeleteMan.Text.Trim() != "")
                    {
                        // A voided bill overrides the settings above whatever its check or close
                        // state.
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
                    
                    // Browse locks the header group and stops grid editing.
                    Sub_LrtextStatus(false);
                    grdStatus = false;

                    #endregion
                    break;
                // Add turns off navigation, edit, delete, check, copy and preview, and turns on
                // row editing, save and abandon. Edit below applies the same set.
                case Pub_Class.ClsPub.Enum_BillStatus.Add:
                    #region "Add"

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



                    #endregion
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.Edit:
                    #region "Edit"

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

                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Save needs a nonzero material ID and unit ID in the Tags, a non-empty task order number,
        /// and at least one grid row with a process ID. The first failing rule shows its message
        /// and stops.
        /// </summary>
        private bool Sub_AllowSave()
        {
            // Clearing the material text sets its Tag to "0" in txtHMaterID_TextChanged, so a
            // blanked field is caught here.
            if(Pub_Class.ClsPub.isLong (txtHMaterID  .Tag )==0)
            {
                MessageBox.Show("产品不存在！","提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHUnitID.Tag) == 0)
            {
                MessageBox.Show("单位不存在！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isStrNull(txtHICMOBillNo.Text) == "")
            {
                MessageBox.Show("任务单不存在！", "提示");
                return false;
            }
            bool isgrderror = false;
            // isgrderror becomes true when a row with data is found. The loop stops at the first
            // such row.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)
                {
                    isgrderror = true;
                    break;
                }
            }
            if (isgrderror == false)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds BillNew from the screen, validates it, and saves. Grid cells are rewritten along
        /// the way (process numbers, default dates, filled-down links, generated numbers). Returns
        /// true only when the DAL call succeeds.
        /// </summary>
        private bool Sub_SaveBill()
        {
            Model.ClsSc_ProcessPlanSub omodel;
            bool returnvalue = false;
            //******************设置焦点跳出
            lblCaption.Focus();
            //******************定义新对象
            BillNew = new DAL.ClsSc_ProcessPlanChangeSec();
            //******************检查是否满足存盘条件
            if (Sub_AllowSave() == false)
            {
                // BillNew has already been replaced, but the screen and BillStatus are unchanged,
                // so the user can correct the input and save again.
                return false;
            }
            //******************存盘
            //*循环设置单据ID
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit )
            {
                // In Edit the ID starts as the loaded bill's. The assignment from txtHBillNo.Tag
                // further down then sets it again.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID ;
            }
            //*循环设置其它属性
            //'表头信息
            
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            // Year and period both come from the bill date; a date in March gives HPeriod 3.
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;

            //'基础信息
            BillNew.omodel.HICMOBillNo = txtHICMOBillNo.Text.Trim();
            BillNew.omodel.HICMOInterID = Pub_Class.ClsPub.isLong(txtHICMOBillNo.Tag);
            BillNew.omodel.HMaterID = Pub_Class.ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HMaterNumber = txtHMaterNumber.Text.Trim();
            BillNew.omodel.HUnitID = Pub_Class.ClsPub.isLong(txtHUnitID.Tag);
            BillNew.omodel.HUnitNumber = txtHUnitNumber.Text.Trim();
            BillNew.omodel.HPlanQty = Pub_Class.ClsPub.isDoule(txtHPlanQty.Text);
            BillNew.omodel.HPlanBeginDate = dtpHPlanBeginDate.Value;
            BillNew.omodel.HPlanEndDate = dtpHPlanEndDate.Value;
            BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            BillNew.omodel.HInnerBillNo = txtHInnerBillNo.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // The header ID is taken from txtHBillNo.Tag in both Add and Edit. That Tag is written
            // by Sub_ShowBill and Sub_WriteInForm.
            BillNew.omodel.HInterID = Pub_Class.ClsPub.isLong(txtHBillNo.Tag);



            //'物料信息
            BillNew.DetailColl= new List<Model.ClsSc_ProcessPlanSub>();
            // Only rows with a nonzero process ID are saved. HEntryID is the grid row index, so if
            // rows 0 and 2 are filled and row 1 is empty, the entry IDs are 0 and 2 and the
            // process numbers are 1 and 3.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol ].Value) != 0)
                {
                    omodel = new Model.ClsSc_ProcessPlanSub();

                    omodel.HEntryID = i;
                    // The process number is renumbered from the row position before it is read, so
                    // a value typed into that cell is replaced.
                    grdMain.Rows[i].Cells[HProcNoCol].Value = Convert.ToString(i + 1);
                    omodel.HProcNo = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HProcNoCol ].Value);
                    omodel.HProcID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value);
                    omodel.HProcNumber = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HProcNumberCol].Value);
                    omodel.HWorkRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HWorkRemarkCol ].Value);
                    omodel.HCenterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HCenterIDCol ].Value);
                    omodel.HDeptID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HDeptIDCol ].Value);
                    omodel.HDeptNumber = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HDeptNumberCol ].Value);
                    omodel.HGroupID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HGroupIDCol ].Value);
                    omodel.HGroupNumber = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HGroupNumberCol ].Value);
                    omodel.HWorkerID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HWorkerIDCol ].Value);
                    omodel.HWorkerNumber = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HWorkerNumberCol ].Value);
                    omodel.HSourceID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceIDCol ].Value);
                    omodel.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol ].Value);
                    omodel.HTimeUnit = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HTimeUnitCol ].Value);
                    omodel.HPlanWorkTimes = Pub_Class.ClsPub.isSingle(grdMain.Rows[i].Cells[HPlanWorkTimesCol ].Value);
                    // An empty start or end date defaults to today and is written back into the
                    // grid before it is parsed.
                    if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HPlanBeginDateCol].Value) == "")
                    {
                        grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = DateTime.Today.ToShortDateString();
                    }
                    omodel.HPlanBeginDate = Pub_Class.ClsPub.isDate(grdMain.Rows[i].Cells[HPlanBeginDateCol ].Value);
                    if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HPlanEndDateCol].Value) == "")
                    {
                        grdMain.Rows[i].Cells[HPlanEndDateCol].Value = DateTime.Today.ToShortDateString();
                    }
                    omodel.HPlanEndDate = Pub_Class.ClsPub.isDate(grdMain.Rows[i].Cells[HPlanEndDateCol ].Value);
                    // For rows after the first, an empty task order, sales order or source field
                    // is copied from the row above. If row 0 holds task order ID 7 and row 1's is
                    // 0, row 1 is saved with 7.
                    if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HICMOInterIDCol ].Value) == 0 & i != 0)
                    {
                        grdMain.Rows[i].Cells[HICMOInterIDCol].Value = grdMain.Rows[i - 1].Cells[HICMOInterIDCol].Value;
                    }
                    omodel.HICMOInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HICMOInterIDCol].Value);
                    if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HICMOBillNoCol ].Value) == "" & i != 0)
                    {
                        grdMain.Rows[i].Cells[HICMOBillNoCol].Value = grdMain.Rows[i - 1].Cells[HICMOBillNoCol].Value;
                    }
                    omodel.HICMOBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HICMOBillNoCol ].Value);
                    if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol ].Value) == 0 & i != 0)
                    {
                        grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = grdMain.Rows[i - 1].Cells[HSeOrderInterIDCol].Value;
                    }
                    omodel.HSeOrderInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol ].Value);
                    if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol ].Value) == 0 & i != 0)
                    {
                        grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = grdMain.Rows[i - 1].Cells[HSeOrderEntryIDCol].Value;
                    }
                    omodel.HSeOrderEntryID =Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol ].Value);
                    if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol ].Value) == "" & i != 0)
                    {
                        grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = grdMain.Rows[i - 1].Cells[HSeOrderBillNoCol].Value;
                    }
                    omodel.HSeOrderBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol ].Value);
                    omodel.HWorkingQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HWorkingQtyCol ].Value);
                    omodel.HRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol ].Value);



                    //'关联数据
                    if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol ].Value) == 0 & i != 0)
                    {
                        grdMain.Rows[i].Cells[HSourceInterIDCol].Value = grdMain.Rows[i - 1].Cells[HSourceInterIDCol].Value;
                    }
                    omodel.HSourceInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol ].Value);
                    if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value) == 0 & i != 0)
                    {
                        grdMain.Rows[i].Cells[HSourceEntryIDCol ].Value = grdMain.Rows[i - 1].Cells[HSourceEntryIDCol ].Value;
                    }
                    omodel.HSourceEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value) == "" & i != 0)
                    {
                        grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = grdMain.Rows[i - 1].Cells[HSourceBillTypeCol].Value;
                    }
                    omodel.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol ].Value) == "" & i != 0)
                    {
                        grdMain.Rows[i].Cells[HSourceBillNoCol].Value = grdMain.Rows[i - 1].Cells[HSourceBillNoCol].Value;
                    }

                    omodel.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol ].Value);
                    omodel.HRelationQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol ].Value);
                    // Every saved row needs a quantity above zero. Returning here saves nothing,
                    // but cells already rewritten for earlier rows keep their new values.
                    if (Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol ].Value) <= 0)
                    {
                        MessageBox.Show("第" + (i + 1).ToString () + "行数量异常");
                        return false;
                    }
                    // The quantity may not fall below the linked quantity, but the rule is applied
                    // only to rows that already carry a plan number.
                    if (Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol ].Value) < Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[
                        HRelationQtyCol ].Value) && grdMain.Rows[i].Cells[HBillNoCol ].Value.ToString () != "")
                    {
                        
                        MessageBox.Show("第" + (i + 1).ToString() + "行小于关联数量");
                        return false;
                    }
                    // A row without a plan number gets "GXJH" + (header Tag × 10000 +
                    // PlanNoCount), and the counter moves on. With Tag 25 and PlanNoCount 4 this
                    // gives GXJH250004 and leaves the counter at 5.
                    if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HBillNoCol].Value) == "")
                    {
                    grdMain.Rows[i].Cells[HBillNoCol].Value  = "GXJH" + Convert.ToString(Pub_Class.ClsPub.isLong(txtHBillNo.Tag) * 10000 + PlanNoCount);
                    PlanNoCount ++;
                    }
                    omodel.HBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HBillNoCol].Value);
                    omodel.HRelationMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol ].Value);
                    // A row is added to the collection only after all of its checks pass.
                    BillNew.DetailColl.Add(omodel);
                }
            }
            //'存盘操作
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                // Add inserts a new bill; Edit modifies the bill with BillNew's HInterID. Failure
                // text arrives in sExeReturnInfo.
                returnvalue = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                returnvalue = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            if (returnvalue == true)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    // After an add, BillOld takes BillNew's ID and Sub_ShowBill reloads it, so the
                    // screen then shows what the database holds.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
                {
                    // After an edit the form returns to Browse without reloading. The grid keeps
                    // the values entered, including generated numbers and filled-down fields.
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        //'初始化表格
        private void initGrid()
        {
            // 43 columns match the index constants 0 to 42. The helper prepares grdMain for this
            // form's Name, and the lines below set the header texts and hide the ID and link
            // columns.
            grdMain.ColumnCount = 43;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name); //'初始化grdmain表格
            grdMain.Columns[HSnoCol  ].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HBillNoCol].HeaderText = "工序计划单号";
            grdMain.Columns[HProcNoCol].HeaderText = "工序号";
            grdMain.Columns[HProcNameCol].HeaderText = "工序";

            grdMain.Columns[HProcNumberCol].HeaderText = "工序代码";
            grdMain.Columns[HWorkRemarkCol].HeaderText = "加工说明";
            grdMain.Columns[HCenterNameCol].HeaderText = "工作中心";
            grdMain.Columns[HDeptNameCol].HeaderText = "加工车间";
            grdMain.Columns[HDeptNumberCol].HeaderText = "加工车间代码";
            grdMain.Columns[HGroupNameCol].HeaderText = "班组";
            grdMain.Columns[HGroupNumberCol].HeaderText = "班组代码";
            grdMain.Columns[HWorkerNameCol].HeaderText = "操作工";
            grdMain.Columns[HWorkerNumberCol].HeaderText = "操作工代码";
            grdMain.Columns[HSourceNameCol].HeaderText = "生产资源";
            grdMain.Columns[HQtyCol].HeaderText = "计划数量";
            grdMain.Columns[HWorkingQtyCol].HeaderText = "在制品数量";
            grdMain.Columns[HTimeUnitCol].HeaderText = "时间单位";
            grdMain.Columns[HPlanWorkTimesCol].HeaderText = "计划加工时间";
            grdMain.Columns[HPlanBeginDateCol].HeaderText = "计划开工日期";
            grdMain.Columns[HPlanEndDateCol].HeaderText = "计划完工日期";
            grdMain.Columns[HICMOInterIDCol].HeaderText = "任务单ID";
            grdMain.Columns[HICMOBillNoCol].HeaderText = "任务单号";
            grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主ID";
            grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子ID";
            grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭";
            grdMain.Columns[HCloseTypeCol].HeaderText = "关闭类型";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            // Hidden here are the ID and code columns, plus several plan and link columns. The
            // hidden-column dialog can add more per user.
            grdMain.Columns[HProcIDCol ].Visible = false;
            grdMain.Columns[HCenterIDCol ].Visible = false;
            grdMain.Columns[HCenterNumberCol  ].Visible = false;
            grdMain.Columns[HDeptIDCol ].Visible = false;
            grdMain.Columns[HGroupIDCol ].Visible = false;
            grdMain.Columns[HWorkerIDCol  ].Visible = false;
            grdMain.Columns[HSourceIDCol ].Visible = false;
            grdMain.Columns[HSourceNumberCol  ].Visible = false;

            grdMain.Columns[HTagCol  ].Visible = false;
            grdMain.Columns[HGroupNameCol ].Visible = false;
            grdMain.Columns[HGroupNumberCol ].Visible = false;
            grdMain.Columns[HWorkerNumberCol  ].Visible = false;
            grdMain.Columns[HWorkerNameCol ].Visible = false;
            grdMain.Columns[HSourceNameCol  ].Visible = false;
            grdMain.Columns[HWorkingQtyCol  ].Visible = false;
            grdMain.Columns[HTimeUnitCol  ].Visible = false;
            grdMain.Columns[HPlanWorkTimesCol  ].Visible = false;
            grdMain.Columns[HPlanBeginDateCol  ].Visible = false;
            grdMain.Columns[HPlanEndDateCol  ].Visible = false;
            grdMain.Columns[HICMOInterIDCol  ].Visible = false;
            grdMain.Columns[HICMOBillNoCol  ].Visible = false;
            grdMain.Columns[HSeOrderInterIDCol  ].Visible = false;
            grdMain.Columns[HSeOrderEntryIDCol  ].Visible = false;
            grdMain.Columns[HSeOrderBillNoCol  ].Visible = false;
            grdMain.Columns[HCloseManCol  ].Visible = false;
            grdMain.Columns[HCloseTypeCol  ].Visible = false;
            string zFstCol ="";
            // A comma list of column indices for initGridLast's title columns. With the constants
            // above it reads "3,6,5,7,10,13,12,16,15,19,18,22,23,24,25,26,27,28,29,30,31,32,33".
            zFstCol= HProcNoCol .ToString ()+","+HProcNameCol  .ToString ()+","+HProcNumberCol   .ToString ()+","+ HWorkRemarkCol  .ToString () +","+
                HCenterNameCol   .ToString ()+ "," + HDeptNameCol   .ToString ()+"," + HDeptNumberCol   .ToString ()+","+HGroupNameCol   .ToString () +
                ","+HGroupNumberCol   .ToString ()+","+HWorkerNameCol   .ToString ()+","+HWorkerNumberCol   .ToString ()+","
                +HSourceNameCol   .ToString ()+","+HQtyCol .ToString ()+","+HWorkingQtyCol  .ToString () +","+HTimeUnitCol  .ToString () +
                ","+HPlanWorkTimesCol   .ToString ()+","+HPlanBeginDateCol   .ToString ()+","+HPlanEndDateCol   .ToString ()+","+HICMOInterIDCol   .ToString ()+","
                +HICMOBillNoCol   .ToString ()+","+HSeOrderInterIDCol   .ToString ()+","+HSeOrderEntryIDCol   .ToString ()+
                ","+HSeOrderBillNoCol   .ToString () ; // '标题列
            string zSumCol = "";//'合计列

            // Only the plan quantity column, index 23, is summed.
            zSumCol = HQtyCol .ToString ();
            // Sets up grdSum and oSumGrid from the two column lists.
            DBUtility.Xt_BaseBillFun.initGridLast(zFstCol  , zSumCol , oSumGrid );//'初始化grdsum及oSumGrid
            

        }

        //'数量检查
        private void RowCount(int sRow, int sTag)
        {
            //    '看数量大小
            if (sTag == 0)
            {
                // Only sTag 0 does anything. Qty and working qty are rewritten through isDoule
                // with a second argument of 2. A qty below the linked qty gives a warning but is
                // kept; the hard stop is in Sub_SaveBill.
                grdMain.Rows[sRow].Cells[HQtyCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value, 2);
                grdMain.Rows[sRow].Cells[HWorkingQtyCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HWorkingQtyCol].Value, 2);
                if (Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value) < Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HRelationQtyCol].Value))
                {

                    MessageBox.Show("第" + sRow.ToString () + "行小于关联数量");
                }
            }
        }

        //'表格检查
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            // Returns false for the process ID column. Any other cell marks its row with "*" in
            // the tag column and clears the sum helper's edit flag.
            int Row = 0;
            int Col = 0;
            Row = oCell.Row;
            Col = oCell.Col;

            //***************************************************************
            //******必须录入项
            //***************************************************************

            if (Col == HProcIDCol)
            {
                return false;
            }

            //***************************************************************
            //******判断是否为空行
            grdMain.Rows[Row].Cells[HTagCol].Value = "*";

            oSumGrid.EditStatus = false;
            return true;
        }


        //'判断空行
        private bool IsNullRow(int Row)
        {
            // The shared helper judges a row by its process ID cell. Sub_AllowSave uses the result
            // to require at least one filled row.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HProcIDCol, grdMain);
        }

        //'检查整行
        private bool CheckGridRow(int Row)
        {
            // Steps through every column of the row but runs no check, and returns true for any
            // row. The callers' tests on its result therefore never act.
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            int Icol = 0;

                for (Icol = 0; Icol < grdMain.ColumnCount; Icol++)
                {
                    oCell.Row = Row;
                    oCell.Col = Icol;
                }
         
            return true;
        }


        /// <summary>
        /// Handles keys pressed inside a grid cell while editing is allowed; only F7 does anything.
        /// The column decides which lookup opens. A pick writes the ID, number and name cells plus
        /// the editor text, and a cancel clears all three cells.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsGy_Process_View oClsGy_Process_View  = new DAL.ClsGy_Process_View ();
            DAL.ClsGy_WorkCenter_View oClsGy_WorkCenter_View = new DAL.ClsGy_WorkCenter_View();
            DAL.ClsK3_Department_View oClsK3_Department_View = new DAL.ClsK3_Department_View();
            DAL.ClsGy_Group_View oClsGy_Group_View = new DAL.ClsGy_Group_View();
            DAL.ClsK3_Employee_View oClsK3_Employee_View = new DAL.ClsK3_Employee_View();
            DAL.ClsGy_Source_View oClsGy_Source_View = new DAL.ClsGy_Source_View();
            //***************************************************************
            //******判断是否可以编辑表格
            //***************************************************************
            if (grdStatus == false)
            {
                return;
            }
            // Tells the sum helper that an edit is under way.
            oSumGrid.EditStatus = true;
            //***************************************************************
            //******判断模式
            //***************************************************************
            switch (sKeyCode)
            {
                // F7 opens a lookup for the current column. A cancelled
                // lookup clears the ID, number and name cells together.
                case (int)Keys.F7:
                    //'F7
                    switch (sCol)
                    {
                        // The picked process fills the ID, number and name cells.
                        case HProcNumberCol:
                            #region "工序"
                            
                            // An empty WherePart opens the lookup unfiltered.
                            oClsGy_Process_View .WherePart = "";
                            if (oClsGy_Process_View.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = oClsGy_Process_View.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = oClsGy_Process_View.oModel.HNumber ;
                                grdMain.Rows[sRow].Cells[HProcNameCol].Value = oClsGy_Process_View.oModel.HName ;
                                // The pick is also written into the open editor. Otherwise, when
                                // the edit ends, the grid commits the editor's old text into the
                                // number cell over the value just set.
                                this.EditingControl.Text = oClsGy_Process_View.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HProcNameCol].Value = "";
                            }
                            #endregion
                            break;
                        case HCenterNameCol:
                            #region "工作中心"

                            oClsGy_WorkCenter_View.WherePart = "";
                            if (oClsGy_WorkCenter_View.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HCenterIDCol].Value = oClsGy_WorkCenter_View.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = oClsGy_WorkCenter_View.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HCenterNameCol].Value = oClsGy_WorkCenter_View.oModel.HName;
                                // This column shows the name, not the number, so the name goes
                                // into the editor.
                                this.EditingControl.Text = oClsGy_WorkCenter_View.oModel.HName;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HCenterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HCenterNameCol].Value = "";
                            }
                            #endregion
                            break;
                        case HDeptNumberCol:
                            #region "加工车间"

                            oClsK3_Department_View .WherePart = "";
                            if (oClsK3_Department_View.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HDeptIDCol].Value = oClsK3_Department_View.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = oClsK3_Department_View.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HDeptNameCol].Value = oClsK3_Department_View.oModel.HName;
                                this.EditingControl.Text = oClsK3_Department_View.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HDeptIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HDeptNameCol].Value = "";
                            }
                            #endregion
                            break;
                        case HGroupNumberCol:
                            #region "班组"

                            oClsGy_Group_View.WherePart = "";
                            if (oClsGy_Group_View.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = oClsGy_Group_View.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = oClsGy_Group_View.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = oClsGy_Group_View.oModel.HName;
                                this.EditingControl.Text = oClsGy_Group_View.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                            }
                            #endregion
                            break;
                        case HWorkerNumberCol:
                            #region "操作工"

                            oClsK3_Employee_View.WherePart = "";
                            if (oClsK3_Employee_View.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = oClsK3_Employee_View.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = oClsK3_Employee_View.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = oClsK3_Employee_View.oModel.HName;
                                this.EditingControl.Text = oClsK3_Employee_View.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = "";
                            }
                            #endregion
                            break;
                        case HSourceNameCol:
                            #region "生产资源"

                            oClsGy_Source_View.WherePart = "";
                            if (oClsGy_Source_View.RefreshView() == true)
                            {
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = oClsGy_Source_View.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = oClsGy_Source_View.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = oClsGy_Source_View.oModel.HName;
                                this.EditingControl.Text = oClsGy_Source_View.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";
                            }
                            #endregion
                            break;
                    }
                    break;
            }

        }
        private void cmdSourceBillNo_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Fills the bill from the plan chosen in the select dialog. oSumGrid.Changelock is held
        /// while the grid is rebuilt, and the grid is cleared. Each plan row from the view is
        /// written in hsubid order, then PlanNoCount is set past the numbers already used.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet ods = null;
            string zSql = "";
            SQLHelper.ClsCN ocls = new SQLHelper.ClsCN();
                oSumGrid.Changelock  = true;

            initGrid();//'清空表格内容

            if (oList.Count > 0)
            {
                // The counter restarts at 0 and grows by one per loaded row, so three rows leave
                // it at 3.
                PlanNoCount = 0;
                // Only the first selected entry's BillMainID is used. The ID is concatenated into
                // the SQL text.
                zSql = "select * from h_v_Sc_ProcessPlanList where hmainid=" + oList [0].BillMainID + " order by hsubid";
                ods = ocls.RunProcReturn(zSql, "h_v_Sc_ProcessPlanList");
                for (int j = 0; j < ods.Tables[0].Rows.Count ; j++)
                {
                   
                        Sub_WriteInForm(ods.Tables [0], j);
                        PlanNoCount += 1;
                }
                // Scans the rows once and bumps the counter whenever a row already holds the
                // number it would generate next. With Tag 25 and PlanNoCount 3, a row holding
                // GXJH250003 moves it to 4.
                for (int x = 0; x < grdMain.RowCount; x++)
                {
                    string zbillno = "";
                    zbillno = "GXJH" + Convert.ToString(Pub_Class.ClsPub.isLong(txtHBillNo.Tag) * 10000 + PlanNoCount);
                    if (zbillno == Pub_Class.ClsPub.isStrNull(grdMain.Rows[x].Cells[HBillNoCol].Value))
                    {
                        PlanNoCount++;
                    }
                }
               
            }
            oSumGrid.Changelock  = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
             
        }
        /// <summary>
        /// Writes one plan row into header controls and grid row i from a table with a different
        /// column set. It adds no grid row itself, so row i must already exist. Each row gets a
        /// fresh number from CreateBillCode.
        /// </summary>
        private void Sub_WriteInForm2(DataTable  oTable, int i)
        {
            //***************************************************************
            //******表头信息
            txtHMaterID.Tag = Pub_Class.ClsPub.isInt(oTable.Rows[i]["HMaterID"].ToString());
            txtHMaterID.Text = oTable.Rows[i]["物料名称"].ToString();
            txtHMaterNumber.Text = oTable.Rows[i]["物料代码"].ToString();
            txtHMaterModel.Text = oTable.Rows[i]["规格型号"].ToString();
            txtHUnitID.Tag = Pub_Class.ClsPub.isInt(oTable.Rows[i]["HUnitID"].ToString());
            txtHUnitID.Text = oTable.Rows[i]["计量单位"].ToString();
            txtHUnitNumber.Text = oTable.Rows[i]["计量单位代码"].ToString();
            dtpHPlanBeginDate.Value =Pub_Class.ClsPub.isDate(oTable.Rows[i]["计划开工日期"].ToString());
            dtpHPlanEndDate.Value = Pub_Class.ClsPub.isDate(oTable.Rows[i]["计划完工日期"].ToString());
            txtHICMOBillNo.Text = oTable.Rows[i]["单据号"].ToString();
            //***************************************************************
            //******物料信息
             grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HCenterIDCol].Value = oTable.Rows[i]["Hcenterid"].ToString();
            grdMain.Rows[i].Cells[HCenterNumberCol].Value = oTable.Rows[i]["工作中心代码"].ToString();
            grdMain.Rows[i].Cells[HCenterNameCol].Value = oTable.Rows[i]["工作中心"].ToString();
            grdMain.Rows[i].Cells[HDeptIDCol].Value = oTable.Rows[i]["HDeptID"].ToString();
            grdMain.Rows[i].Cells[HDeptNumberCol].Value = oTable.Rows[i]["部门代码"].ToString();
            grdMain.Rows[i].Cells[HDeptNameCol].Value = oTable.Rows[i]["部门"].ToString();
            grdMain.Rows[i].Cells[HProcNoCol].Value = oTable.Rows[i]["工序号"].ToString();
            grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[i]["hprocid"].ToString();
            grdMain.Rows[i].Cells[HProcNumberCol].Value = oTable.Rows[i]["工序代码"].ToString();
            grdMain.Rows[i].Cells[HProcNameCol].Value = oTable.Rows[i]["工序名称"].ToString();
            grdMain.Rows[i].Cells[HBillNoCol].Value  = Pub_Class .ClsPub .CreateBillCode (BillNew .BillType ,ref Pub_Class .ClsPub .sExeReturnInfo ,true );
            grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = oTable.Rows[i]["计划开工日期"].ToString();
            grdMain.Rows[i].Cells[HPlanEndDateCol].Value = oTable.Rows[i]["计划完工日期"].ToString();
            grdMain.Rows[i].Cells[HQtyCol].Value = oTable.Rows[i]["任务数量"].ToString();
            grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[i]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[i]["单据号"].ToString();
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[i]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[i]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[i]["hbilltype"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[i]["单据号"].ToString();
         
        }

        /// <summary>
        /// Adds a grid row and writes table row i into grid row i, so grid rows must line up with
        /// table rows from index 0. The header controls are rewritten from every row, so the last
        /// row's values are the ones that stay.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            grdMain.Rows.Add();

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            //***************************************************************
            //******表头信息
            txtHMaterID.Tag = Pub_Class.ClsPub.isInt(oTable.Rows[i]["HMaterID"].ToString());
            txtHMaterID.Text = oTable.Rows[i]["物料名称"].ToString();
            txtHMaterNumber.Text = oTable.Rows[i]["物料代码"].ToString();
            txtHMaterModel.Text = oTable.Rows[i]["规格型号"].ToString();
            txtHUnitID.Tag = Pub_Class.ClsPub.isInt(oTable.Rows[i]["HUnitID"].ToString());
            txtHUnitID.Text = oTable.Rows[i]["计量单位"].ToString();
            txtHUnitNumber.Text = oTable.Rows[i]["计量单位代码"].ToString();
            dtpHPlanBeginDate.Value = Pub_Class.ClsPub.isDate(oTable.Rows[i]["计划开工日期"].ToString());
            dtpHPlanEndDate.Value = Pub_Class.ClsPub.isDate(oTable.Rows[i]["计划完工日期"].ToString());
            // The header ID and bill number come from the selected plan's hmainid and 单据号.
            // Sub_SaveBill uses that Tag both as HInterID and as the prefix of generated plan
            // numbers.
            txtHBillNo.Tag = Pub_Class.ClsPub.isInt(oTable.Rows[i]["Hmainid"].ToString());
            txtHBillNo.Text = oTable.Rows[i]["单据号"].ToString();
            txtHICMOBillNo.Tag = Pub_Class.ClsPub.isInt(oTable.Rows[i]["hicmointerid"].ToString());
            txtHICMOBillNo.Text = oTable.Rows[i]["任务单号"].ToString();
            txtHPlanQty.Text = Pub_Class.ClsPub.isDoule(oTable.Rows[i]["生产数量"].ToString(),2).ToString();
            txtHMaker.Text = oTable.Rows[i]["制单人"].ToString();
            txtHMakeDate.Text = oTable.Rows[i]["制单日期"].ToString();
            txtHUpDater.Text = oTable.Rows[i]["审核人"].ToString();
            txtHUpDateDate .Text= oTable.Rows[i]["审核日期"].ToString();
            //***************************************************************
            //******物料信息
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HCenterIDCol].Value = oTable.Rows[i]["Hcenterid"].ToString();
            grdMain.Rows[i].Cells[HCenterNumberCol].Value = oTable.Rows[i]["工作中心代码"].ToString();
            grdMain.Rows[i].Cells[HCenterNameCol].Value = oTable.Rows[i]["工作中心"].ToString();
            grdMain.Rows[i].Cells[HDeptIDCol].Value = oTable.Rows[i]["HDeptID"].ToString();
            grdMain.Rows[i].Cells[HDeptNumberCol].Value = oTable.Rows[i]["加工车间代码"].ToString();
            grdMain.Rows[i].Cells[HDeptNameCol].Value = oTable.Rows[i]["加工车间"].ToString();
            // The process number is hsubid + 1; hsubid 0 becomes 1.
            grdMain.Rows[i].Cells[HProcNoCol].Value = Pub_Class.ClsPub.isInt(oTable.Rows[i]["hsubid"].ToString())+1;
            grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[i]["hprocid"].ToString();
            grdMain.Rows[i].Cells[HProcNumberCol].Value = oTable.Rows[i]["工序代码"].ToString();
            grdMain.Rows[i].Cells[HProcNameCol].Value = oTable.Rows[i]["工序"].ToString();
            grdMain.Rows[i].Cells[HBillNoCol].Value = oTable.Rows[i]["工序计划单号"].ToString();
            grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = oTable.Rows[i]["计划开工日期"].ToString();
            grdMain.Rows[i].Cells[HPlanEndDateCol].Value = oTable.Rows[i]["计划完工日期"].ToString();
            // Quantity is stored as a number, while most other cells here hold strings.
            grdMain.Rows[i].Cells[HQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[i]["计划数量"]);
            grdMain.Rows[i].Cells[HRelationQtyCol].Value = oTable.Rows[i]["关联数量"].ToString();
            grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[i]["hicmointerid"].ToString();
            grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[i]["任务单号"].ToString();
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[i]["源单主内码"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[i]["源单子内码"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[i]["源单类型"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[i]["源单单号"].ToString();

        }
        #region "物料方法"
        //'选产品
        private void cmdHMaterID_Click(System.Object  sender, System.EventArgs  e)
        {
            // Opens the material lookup, reloads the picked item by ID, and takes the unit from
            // the material's HUnitID. A failed reload clears the fields. cmdHMaterID is created
            // hidden, so this runs only if the button is made visible.
            DAL.ClsK3_Material_View oClsK3_Material_View = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View oClsK3_Unit_View = new DAL.ClsK3_Unit_View();
            //设置选单号
            if (oClsK3_Material_View.RefreshView() == true)
            {
                txtHMaterID.Tag = oClsK3_Material_View.omodel.HItemID.ToString();
                if (oClsK3_Material_View.GetInfoByID(oClsK3_Material_View.omodel.HItemID) == true)
                {
                    txtHMaterNumber.Text = oClsK3_Material_View.omodel.HNumber;
                    txtHMaterID.Text = oClsK3_Material_View.omodel.HName;
                    txtHMaterModel.Text = oClsK3_Material_View.omodel.HModel;
                    if (oClsK3_Unit_View.GetInfoByID(oClsK3_Material_View.omodel.HUnitID) == true)
                    {
                        txtHUnitID.Tag = oClsK3_Unit_View.omodel.HItemID.ToString();
                        txtHUnitID.Text = oClsK3_Unit_View.omodel.HName;
                        txtHUnitNumber.Text = oClsK3_Unit_View.omodel.HNumber;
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
                // A cancelled lookup clears the text fields. txtHMaterID_TextChanged then resets
                // its Tag to "0".
                txtHMaterID.Text = "";
                txtHMaterNumber.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        //'选择单位
        private void cmdHUnitID_Click(System.Object  sender, System.EventArgs  e)
        {
            // Unit lookup; a cancel clears the name and code. The hidden cmdHUnitID button is the
            // only way in.
            DAL.ClsK3_Unit_View oClsK3_Unit_View = new DAL.ClsK3_Unit_View();
            if (oClsK3_Unit_View.RefreshView() == true)
            {
                txtHUnitID.Text = oClsK3_Unit_View.oModel.HName;
                txtHUnitID.Tag=oClsK3_Unit_View.oModel.HItemID .ToString ();
                txtHUnitNumber.Text = oClsK3_Unit_View.oModel.HNumber;
            }
            else
            {
                txtHUnitID.Text = "";
                txtHUnitNumber.Text = "";
            }

        }

        #endregion

        #region "表格事件函数"

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int Col = 0;

            // Reads the column from CurrentCell, not from e.ColumnIndex.
            Col = grdMain.CurrentCell.ColumnIndex;

            // The edit is cancelled whenever AllowEdit returns true for this status and column.
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, Col) == true)
            {
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
                //'刷新合计行
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            //'数量检查
            RowCount(e.RowIndex, 0);
            if (this.EditingControl != null)
            {
                // The grid can hand back the same editor for later edits, so the handler is
                // removed here. Otherwise each edit would attach another KeyDown handler, and one
                // F7 would open the lookup several times.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing happens in Browse.
            if (grdStatus == false)
            {
                return;
            }
            //'刷新合计行
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            //'检控当前行数据正确性
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Keeps the sum grid's columns aligned with grdMain after a width change.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

      

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors are hooked, and a handler is added on each show. The matching
            // removal in grdMain_CellEndEdit keeps just one handler attached.
            if ( grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl )
            {
                this.EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown); 
            }
        }
        
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the key plus the current row and column. Only F7 leads to a lookup.
            Sub_GridKey(e.KeyValue,grdMain.CurrentRow.Index,grdMain.CurrentCell.ColumnIndex,EditingControl );
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Realigns the sum grid to the scrolled position and redisplays the current row.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #endregion

        #endregion

        #region "预览"
        private void yl_Click(object sender, System.EventArgs e)
        {
            // Lets the user choose a print template for this bill type. Only an OK result loads
            // the template and opens the preview.
            BLL.Gy_OpenTmp oOpenTmp = new BLL.Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            if (oOpenTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpenTmp.sOpenTmp);
                //'生成报表
                Report.PrintPreview(true);
            }
        }
        private void ReportBeforePostRecord()
        {
            // Fills the header fields by name when the report posts a record, so the .grf template
            // must define these field names.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString ();
            Report.FieldByName("业务员").AsString = txtHMaterID.Text;
            Report.FieldByName("内部单据号").AsString = txtHInnerBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
           
        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is made for each preview, loaded from
            // AppPath/PrintTmp/<template>.grf, and given the two record handlers.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
           
        }
        #endregion
        #region "文本框"
        private void txtHMaterID_TextChanged(System.Object sender, System.EventArgs e)
        {
            // Clearing the material name resets its Tag to "0" and clears its code, which
            // Sub_AllowSave then rejects.
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterNumber.Text = "";
            }
        }
        private void txtHUnitID_TextChanged(System.Object sender, System.EventArgs e)
        {
            // Clearing the unit name resets its Tag to "0" and clears its code, so save reports a
            // missing unit.
            if (txtHUnitID.Text.Trim() == "")
            {
                txtHUnitID.Tag = "0";
                txtHUnitNumber.Text = "";
            }
        }
        #endregion

        private void cmdHICMO_Click(object sender, EventArgs e)
        {
            // Opens the plan select dialog with the query object's default condition. When
            // Refresh2 returns true, the form is filled from the selection collection.
            string strcondition = "";
            DAL.Cls_S_Sc_ProcessPlan oCls_S = new DAL.Cls_S_Sc_ProcessPlan();
            //模糊查询条件
            strcondition = oCls_S.sCondtion;
            //'刷新选单界面所需数据并弹出选单界面
            if (oCls_S.Refresh2(strcondition))
            {
                FillSelectData(oCls_S.oBillSelectColl);
            }
        }

        /// <summary>
        /// The dropdown items call the same methods as the toolbar, but Sub_OperStatus never
        /// enables or disables them. The DAL calls are what accept or refuse these actions in any
        /// state.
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

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lets the user choose the hidden columns for this form. Afterwards HideGridView
            // applies the stored choice to grdMain.
            BLL.Gy_GridView_Hide oGy_GridView_Hide = new BLL.Gy_GridView_Hide();
            oGy_GridView_Hide.KeyItem = this.Name;
            oGy_GridView_Hide.oGrd = grdMain;
            oGy_GridView_Hide.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

    }
}
