/*
 * Edits one process report bill (工序汇报单). Header fields sit in gbUp and detail rows in grdMain, and
 * oSumGrid keeps the grdSum totals row aligned under grdMain. Load binds the sum grid and fills
 * the source-type list. timer1's first tick then shows BillOld or starts a new bill. Toolbar and
 * menu handlers call Sub_ methods, which call DAL.ClsSc_ProcessReport: BillOld holds the bill on
 * screen, keyed by omodel.HInterID, and BillNew is rebuilt on each save. After each state change,
 * Sub_OperStatus sets the buttons from BillStatus and the operator labels. Detail rows come from
 * F7 lookups in Sub_GridKey or from source-bill rows in FillSelectData, and every method indexes
 * cells through the shared H...Col constants.
 */
using System.Data;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace WorkM
{
    public partial class Sc_ProcessReport : Form
    {
        //*******************************************************************************
        //引用说明部分
        //1:使用公用变量
        //命名空间:Pub_Class
        //类      :ClsPub.类中属性与方法都是静态的,可以直接用 类名.静态属性或方法引用
        //***1.3*****************************************************
        //引用的库
        //Pub_Class                 公用库
        //Pub_Control               控件类
        //BLL                       业务逻辑库
        //DAL                       数据库访问库
        //Model                     单据模型
        //DBUtility                 数据库操作对象
        //System.Windows.Forms      Windows窗体库
        //System.Data               数据相关库

        //2:在本项目内公用的变量/常量用mod开头，本变量内部公用的变量用m开头
        public string ModName = "3714";     //用于BaseInof
        /// <summary>
        /// Used as the window title, as the caption label text and as sBillModel for the print
        /// template chooser.
        /// </summary>
        public string ModCaption = "工序汇报单";
        /// <summary>
        /// Sub_AddBill copies this into txtHInnerBillNo each time a new bill is started. While it
        /// stays empty, new bills start with a blank inner number.
        /// </summary>
        public string HInnerBillNo = "";   //内部单据号
        //2:单据操作类
        public DAL.ClsSc_ProcessReport BillNew = new DAL.ClsSc_ProcessReport();
        /// <summary>
        /// The bill currently on screen. Its omodel.HInterID is the key for show, edit, delete,
        /// check, close and void. Sub_First, Sub_Last and Sub_AddBill replace it with a fresh
        /// instance, while Sub_Prev and Sub_Next reuse it.
        /// </summary>
        public DAL.ClsSc_ProcessReport BillOld = new DAL.ClsSc_ProcessReport();

        /// <summary>
        /// Set true after a successful save, check, close or void or one of their reversals, and
        /// also when a delete call returns false.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Controls which branch Sub_OperStatus takes and whether Sub_SaveBill calls AddBill or
        /// ModifyBill. timer1_Tick reads it once at startup to choose between showing BillOld and
        /// starting a new bill.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// Sub_OperStatus sets this true only for Add and Edit. While it is false, Sub_GridKey and
        /// grdMain_CellLeave return at once, and grdMain_CellBeginEdit passes it to AllowEdit.
        /// </summary>
        public bool grdStatus;

        /// <summary>
        /// The text-box editor of the grid cell being edited. grdMain_EditingControlShowing sets it
        /// and attaches the KeyDown handler, and grdMain_CellEndEdit detaches the handler and sets
        /// it back to null. This keeps a single F7 handler on the editor.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Sub_SetReport creates a new instance for each preview, then yl_Click previews it.
        /// </summary>
        private grproLib.GridppReport Report;

        //4:临时记录文件列对应表

        public const short HTagCol = 0;
        /// <summary>
        /// This column shows the row number. Sub_ShowBill never writes to it, so its content comes
        /// from the sum-grid helpers.
        /// </summary>
        public const short HSnoCol = 1;
        /// <summary>
        /// Each ID column holds a numeric key stored as a string. The number and name columns that
        /// follow it are for display. Sub_SaveBill reads the key through isLong and reads the
        /// number as text.
        /// </summary>
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        /// <summary>
        /// This is the key column of a detail row. IsNullRow judges a row by it, and Sub_SaveBill
        /// keeps only rows where it converts to a nonzero value, so a row without a process is
        /// silently dropped.
        /// </summary>
        public const short HProcIDCol = 6;
        public const short HProcNumberCol = 7;
        public const short HProcNameCol = 8;
        public const short HEmpIDCol = 9;
        public const short HEmpNumberCol = 10;
        public const short HEmpNameCol = 11;
        /// <summary>
        /// Filled by the F7 lookup on HSourceNameCol, not on the number column. initGrid hides both
        /// this column and HSourceNumberCol.
        /// </summary>
        public const short HSourceIDCol = 12;
        public const short HSourceNumberCol = 13;
        public const short HSourceNameCol = 14;
        public const short HRelBeginDateCol = 15;
        public const short HRelEndDateCol = 16;
        /// <summary>
        /// HTimesCol through HWasterQty2Col, plus HMoneyCol, make up the second column list that
        /// initGrid passes to initGridLast.
        /// </summary>
        public const short HTimesCol = 17;
        /// <summary>
        /// Quantity cell. RowCount rounds it with the row's HQtyDecimal digits. An F7 material pick
        /// sets it to 1, and a process-plan pick sets it to planned minus related quantity.
        /// </summary>
        public const short HQtyCol = 18;
        public const short HCheckQtyCol = 19;
        public const short HBadCountCol = 20;
        public const short HWasterQtyCol = 21;
        public const short HWasterQty2Col = 22;
        public const short HPriceCol = 23;
        public const short HMoneyCol = 24;
        public const short HBadPrirceCol = 25;
        public const short HBadMoneyCol = 26;
        public const short HWasterPriceCol = 27;
        public const short HWasterMoneyCol = 28;
        public const short HQualityRateCol = 29;
        public const short HSecUnitQty1Col = 30;
        public const short HSecUnitRate1Col = 31;
        public const short HSecUnitQty2Col = 32;
        public const short HSecUnitRate2Col = 33;
        public const short HUsingQtyCol = 34;
        public const short HSelfBadCountCol = 35;
        public const short HPreBadCountCol = 36;
        public const short HPayMentQtyCol = 37;
        public const short HOtherDeductCol = 38;
        public const short HRelPayCol = 39;
        public const short HOtherItem1Col = 40;
        public const short HOtherItem2Col = 41;
        public const short HOtherItem3Col = 42;
        public const short HOtherItem4Col = 43;
        public const short HOtherItem5Col = 44;
        public const short HPackTypeCol = 45;
        public const short HCheckEmpIDCol = 46;
        public const short HCheckEmpNumberCol = 47;
        public const short HCheckEmpNameCol = 48;
        public const short HProcPlanInterIDCol = 49;
        public const short HProcPlanEntryIDCol = 50;
        public const short HProcPlanBillNoCol = 51;
        public const short HICMOInterIDCol = 52;
        public const short HICMOBillNoCol = 53;
        public const short HSeOrderInterIDCol = 54;
        public const short HSeOrderEntryIDCol = 55;
        public const short HSeOrderBillNoCol = 56;
        /// <summary>
        /// The detail-row remark. It is separate from the header remark in txtHRemark.
        /// </summary>
        public const short HRemarkCol = 57;
        /// <summary>
        /// Sub_ShowBill fills this column and HCloseTypeCol from the stored entry, but Sub_SaveBill
        /// does not read either of them back.
        /// </summary>
        public const short HCloseManCol = 58;
        public const short HCloseTypeCol = 59;
        /// <summary>
        /// Sub_WriteInForm and Sub_WriteInForm_SW write hmainid and hsubid into both this pair and
        /// the HProcPlan pair, so the two pairs hold the same values for picked rows.
        /// </summary>
        public const short HSourceInterIDCol = 60;
        public const short HSourceEntryIDCol = 61;
        public const short HSourceBillNoCol = 62;
        public const short HSourceBillTypeCol = 63;
        public const short HRelationQtyCol = 64;
        public const short HRelationMoneyCol = 65;
        /// <summary>
        /// Hidden. Holds the quantity decimal places of the row's material. It is filled from
        /// h_v_K3_Material in Sub_ShowBill, from the source view in the fill methods, or by
        /// SetGridByMater_K3. RowCount reads it.
        /// </summary>
        public const short HQtyDecimalCol = 66;
        /// <summary>
        /// The highest index is 67, so initGrid sets ColumnCount to 68. Adding a column means
        /// adding a constant here, raising that count, and extending Sub_ShowBill and Sub_SaveBill.
        /// </summary>
        public const short HPriceDecimalCol = 67;

        //9:局部对象变量
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();

        /// <summary>
        /// Builds the controls only. No bill is loaded until timer1's first tick, because timer1 is
        /// enabled in the designer and disables itself on that tick.
        /// </summary>
        public Sc_ProcessReport()
        {
            //必须的设计器代码
            InitializeComponent();
        }

        /// <summary>
        /// Resets the form to an empty bill. A shared helper clears every input in gbUp, the
        /// operator labels are blanked, and initGrid rebuilds the detail grid. Sub_AddBill and the
        /// start of Sub_ShowBill both call this, so a shown bill never keeps rows from the previous
        /// one.
        /// </summary>
        public void Sub_ClearBill()
        {
            //清除单据控件内容
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // The maker label is preset to the current user for a new bill. Sub_ShowBill
            // overwrites it with the stored maker right after clearing.
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            //操作员
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            txtHBacker.Text = "";
            txtHBackDate.Text = "";
            //清除Grid控件的值
            initGrid();
        }
        //编辑单据
        void Sub_EditBill()
        {
            // Reloads BillOld from the database by its id before testing the checker, so the
            // audited test uses the stored state rather than what was loaded earlier.
            string ReturnInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A bill with a non-empty checker cannot enter Edit. The user must unaudit it first
            // through qsh or the 反审核 menu item.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Edit must be set before Sub_OperStatus so that gbUp and the grid unlock. The updater
            // label then shows the current user, and txtHBillNo is disabled afterwards so the bill
            // number cannot change during an edit.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        //删除单据
        void Sub_DeleteBill()
        {
            // Uses the same reload and audited check as Sub_EditBill, then asks for confirmation
            // before DeleteBill runs on BillOld's id.
            string ReturnInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ReturnInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The DAL call writes its failure reason into the shared
                // Pub_Class.ClsPub.sExeReturnInfo, which the message then shows.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                MessageBox.Show("删除成功", "提示");
                // After a delete, BillOld is replaced by an empty instance, and navigation starts
                // from the number still shown in txtHBillNo. Sub_Next loads the following bill. If
                // HInterID is still 0, Sub_Prev tries the preceding one. If that also finds
                // nothing, the form is cleared. For example, deleting the last bill in number
                // order falls through to the bill before it.
                BillOld = new DAL.ClsSc_ProcessReport();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_Prev();
                }
                if (BillOld.omodel.HInterID == 0)
                {
                    Sub_ClearBill();
                }
                // Browse is set at the end whichever branch ran, so Sub_OperStatus locks the form
                // even after Sub_ClearBill.
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }

        //人工保存列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            //用户在修改表格列宽后，按保存列宽按钮，将表格宽度存到数据库中
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        //增行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // The helper adds the row through oSumGrid, whose ogrdMain is grdMain, so the totals
            // row stays in step.
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }
        //减行
        private void DelRow_Click(object sender, EventArgs e)
        {
            // Removes a row through the same oSumGrid binding as AddRow_Click.
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }
        //人工列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default column layout stored for this form's Name. bclk saves to the
            // same key.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);

        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus) return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            //检查行的准确性:行/列
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        //放弃单据
        void Sub_AbandonBill()
        {
            // Acts only in Add or Edit, and only after confirmation. Sub_First then reloads the
            // first bill in Browse and discards unsaved input. If no bill exists at all, Sub_First
            // starts a new blank bill instead.
            if ((BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add) | (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// Draws a gray line along the bottom edge of each operator label in panel2. For example,
        /// txtHMaker at Left 71, Top 13, Height 15 and Width 98 gets a line from (71,28) to
        /// (169,28).
        /// </summary>
        private void Sc_ProcessReport_Paint(object sender, PaintEventArgs e)
        {
            //在操作员信息下面画线
            Graphics oGraphics = panel2.CreateGraphics();
            Pen oPen = new Pen(Color.Gray);
            oPen.Width = 1;
            Label[] oLabels =
            {
                txtHMaker, txtHMakeDate, txtHChecker, txtHCheckDate, txtHCloseMan, txtHCloseDate,
                txtHDeleteMan, txtHDeleteDate, txtHUpDater, txtHUpDateDate, txtHBacker, txtHBackDate
            };
            foreach (Label oLabel in oLabels)
            {
                oGraphics.DrawLine(oPen, new Point(oLabel.Left, oLabel.Top + oLabel.Height), new Point(oLabel.Left + oLabel.Width, oLabel.Top + oLabel.Height));
            }
        }

        private void Sub_ControlLocation()
        {
            //控制控件的位置
        }

        /// <summary>
        /// Sets the date to today, binds oSumGrid to grdMain and grdSum, sets the captions, and
        /// fills cmbHSourceBillType through GetBillSource with ModName. Loading a bill is left to
        /// timer1_Tick.
        /// </summary>
        private void Sc_ProcessReport_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = DateTime.Today;//系统日期
            // HSnoCol holds the row number shown at the top left of the grid, as the sum grid
            // expects.
            oSumGrid.NoCol = HSnoCol;//表格左上角序号的列数
            // These two bindings must exist before any SetSumGrid or initGridLast call. The first
            // of those calls comes from timer1_Tick, after Load has finished.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            // The window title and the caption label both come from ModCaption.
            Text = ModCaption;
            lblCaption.Text = ModCaption;

            //单据来源的冲填
            BLL.ClsPub_BLL.GetBillSource(ModName, false, cmbHSourceBillType);
        }
        //第一笔
        void Sub_First()
        {
            // Browse is set and BillOld is replaced before the lookup. If GetFirstBill finds
            // nothing, the form switches to Add with a new blank bill, so an empty bill table
            // opens ready for input.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ProcessReport();
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        //上张
        void Sub_Prev()
        {
            // Moves relative to the bill number shown in txtHBillNo. If there is no earlier bill,
            // the form keeps its current contents.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //下张
        void Sub_Next()
        {
            // Moves to the bill after the number in txtHBillNo. Sub_DeleteBill depends on HInterID
            // staying 0 when nothing follows.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //最后
        void Sub_Last()
        {
            // Replaces BillOld before looking up the last bill. If none is found, nothing is shown
            // and the fresh BillOld keeps its default id.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new DAL.ClsSc_ProcessReport();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Audits BillOld's bill. On success the checker label takes the current user and the check
        /// date comes from BillOld's model. Sub_OperStatus then sees a non-empty checker and takes
        /// the audited branch. The success message appends whatever the check call left in
        /// sExeReturnInfo.
        /// </summary>
        void Sub_CheckBill()
        {
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = Pub_Class.ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                //修改按钮的属性
                Sub_OperStatus();
                MessageBox.Show("审核成功!生成移交单: " + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        //反审核
        void Sub_AbandonCheck()
        {
            // On success both check labels are emptied, so Sub_OperStatus falls back to the
            // unaudited branch and re-enables edit, delete and check.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                //修改按钮的属性
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //关闭
        void Sub_CloseBill()
        {
            // On success the close labels are filled before Sub_OperStatus runs. The closed-stamp
            // branch is reached only when the checker label is also non-empty. A closed bill that
            // was never audited still takes the unaudited branch.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                //修改按钮的属性
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //恢复关闭
        void Sub_Cancel()
        {
            // Clears the close labels on success, so an audited bill returns to the audited branch
            // with qsh enabled.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                //修改按钮的属性
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //作废
        void Sub_Cancelltion()
        {
            // Fills the void labels on success. The void check in Sub_OperStatus runs last and
            // overrides the other stamps and buttons.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                //修改按钮的属性
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //撤销作废
        void Sub_AbandonCancelltion()
        {
            // Clears the void labels on success, so the next Sub_OperStatus shows the stamp and
            // buttons for the bill's check and close state.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                //修改按钮的属性
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        //
        //按钮操作部分
        void xz_Click(object sender, EventArgs e)
        {
            // Toolbar xz (新增): starts a new blank bill.
            Sub_AddBill();
        }
        //修改
        void xg_Click(object sender, EventArgs e)
        {
            // Toolbar xg (修改): enters Edit unless the bill is audited.
            Sub_EditBill();
        }
        //删除
        void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        //保存
        void bc_Click(object sender, EventArgs e)
        {
            // Toolbar bc (保存). Sub_SaveBill's bool result is not used here.
            Sub_SaveBill();
        }
        //放弃
        void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }
        //审核
        void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        //弃审
        void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        //关闭
        void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }
        //恢复
        void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }
        //作废
        void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }
        //撤销
        void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        //首张
        private void sz_Click(object sender, EventArgs e)
        {
            // sz, syz, xyz and mz (首张, 上张, 下张, 末张) are enabled only in Browse, so navigation
            // cannot discard edits.
            Sub_First();
        }
        //上张
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }
        //下张
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }
        //末张
        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }
        //退出
        private void tc_Click(object sender, EventArgs e)
        {
            // Closing raises Sc_ProcessReport_FormClosing, which saves grdMain's column widths.
            Close();
        }

        private void Sc_ProcessReport_Resize(object sender, EventArgs e)
        {
        }
        //控制文本框是否可以输入
        void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enabling or disabling gbUp switches every header input at once. grdMain is read-only
            // in the designer, so only the back color changes here. Whether a cell can be edited
            // is decided by grdStatus and AllowEdit in grdMain_CellBeginEdit.
            if (TextEnabled == true)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = Pub_Class.ClsPub.ViewColor;
            }

        }

        void Sub_CopyBill()
        {
            // Keeps the header and grid exactly as shown and switches to Add. It then assigns a
            // new bill number and blanks every operator label except the maker. Because the status
            // is Add, the next save calls AddBill and stores a new bill with the copied content.
            // BillOld is not replaced.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // The code comes from CreateBillCode for BillNew's BillType. Any failure text goes
            // into the shared sExeReturnInfo.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            // The make date is taken from the server through GetServerDate rather than from the
            // local clock.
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

       //复制
        void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// Disables itself first so this startup work runs only once. If BillStatus is Browse at
        /// this point, the bill whose id is in BillOld is shown; otherwise a new bill is started.
        /// Either way the sum row is laid out afterwards.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus==Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            // Runs after the grid has its columns and rows, so the totals row matches the final
            // layout.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Saves grdMain's column widths under this form's Name every time the form closes,
        /// whatever state the bill is in.
        /// </summary>
        private void Sc_ProcessReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        //新增单据
        void Sub_AddBill()
        {
            // Both instances are replaced, so BillOld's id goes back to its default. Sub_AllowSave
            // passes that id to the duplicate-number check, and a later save must not update
            // another bill.
            BillNew = new DAL.ClsSc_ProcessReport();
            BillOld = new DAL.ClsSc_ProcessReport();

            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            // Sub_OperStatus runs before clearing so that gbUp is enabled. txtHBillNo.Focus can
            // only take effect on an enabled control.
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);           
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            // Sub_ClearBill has just emptied this field. It is then refilled from HInnerBillNo.
            txtHInnerBillNo.Text = HInnerBillNo;
        }
        //操作员控制
        public void Sub_OperStatus()
        {
            // Every button's Enabled state is set from BillStatus alone in Add and Edit. In Browse
            // it also depends on the checker, close and void labels. Any other status leaves the
            // controls untouched.
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.Browse:

                    // Browse first enables preview, new, edit, delete, copy and navigation and
                    // disables row, save and abandon buttons. The label checks below then narrow
                    // this.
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

                    // The Browse buttons follow a priority order: not audited, then audited and
                    // open, otherwise closed. A voided state is checked last and overrides the
                    // other three. The checks read the label text, so the labels must be filled
                    // before this runs.
                    if (txtHChecker.Text.Trim() == "")//没有审核
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        // The stamp pictures load from AppPath/Pic with Image.FromFile, which
                        // throws if the file is missing.
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")//审核
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                       
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else//关闭
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    if (txtHDeleteMan.Text.Trim()!="")//作废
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
                    // Browse disables the header and grid editing. grdStatus false also makes
                    // Sub_GridKey and the cell handlers return early.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;

                // Add and Edit enable exactly the same controls: rows, save and abandon.
                // Navigation, preview, copy and audit buttons are disabled, and the stamp is
                // hidden.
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

        //保存单据
        bool Sub_AllowSave()
        {
            // The checks run in order: department, product, unit, duplicate number, then at least
            // one detail row. The first failure shows a message and stops. Each header check reads
            // the Tag, which the TextChanged handlers set to "0" when the text is cleared. For
            // example, if the user erases the department name, its Tag becomes "0", isLong gives
            // 0, and "部门没有选择" is shown. The group is not required.
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }

            if (Pub_Class.ClsPub.isLong(txtHUnitID.Tag) == 0)
            {
                MessageBox.Show("单位没有选择！", "提示");
                return false;
            }
            // The check takes the trimmed bill number, the current status and BillOld's id, so an
            // edit can keep its own number.
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            // Any row that IsNullRow does not judge empty by HProcIDCol is enough to allow the
            // save.
            bool i = false;
            for (int iRow = 0; iRow < grdMain.RowCount; iRow++)
            {
                if (!IsNullRow(iRow))
                {
                    i = true;
                    break;
                }
            }
            if (i == false)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }
            return true;
        }

        //保存单据
        bool Sub_SaveBill()
        {
            Model.ClsSc_ProcessReportSub oSub = new Model.ClsSc_ProcessReportSub();
            // BillNew is rebuilt on each save, so details from an earlier failed save are not
            // carried over. Validation runs before anything is read.
            BillNew = new DAL.ClsSc_ProcessReport();
            if (!Sub_AllowSave())
            {
                return false;
            }
            //对于修改的单据
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                // An edit carries BillOld's id so that ModifyBill updates the same record. In Add
                // the fresh BillNew keeps its default id for AddBill.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            //数据部分
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            //表头
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;

            BillNew.omodel.HICMOBillNo = txtHICMOBillNo.Text.Trim();
            // Header keys come from the Tags set by the lookups or fill methods, and number fields
            // come from the read-only number boxes.
            BillNew.omodel.HDeptID = Pub_Class.ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HDeptNumber = txtHDeptNumber.Text.Trim();
            BillNew.omodel.HGroupID = Pub_Class.ClsPub.isLong(txtHGroupID.Tag);
            BillNew.omodel.HGroupNumber = txtHGroupNumber.Text.Trim();
            BillNew.omodel.HMaterID = Pub_Class.ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HMaterNumber = txtHMaterNumber.Text.Trim();
            BillNew.omodel.HUnitID = Pub_Class.ClsPub.isLong(txtHUnitID.Tag);
            BillNew.omodel.HUnitNumber = txtHUnitNumber.Text.Trim();
            // Numeric text goes through isDoule or isSingle, so the stored value depends on how
            // those helpers treat blank or malformed text.
            BillNew.omodel.HPlanQty = Pub_Class.ClsPub.isDoule(txtHPlanQty.Text);
            BillNew.omodel.HInStockQty = Pub_Class.ClsPub.isDoule(txtHInStockQty.Text);
            BillNew.omodel.HSumTimes = Pub_Class.ClsPub.isSingle(txtHSumTimes.Text);
            BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            BillNew.omodel.HInnerBillNo = txtHInnerBillNo.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            //表体
            BillNew.DetailColl = new List<Model.ClsSc_ProcessReportSub>();
            // Only rows with a nonzero process id are saved. HEntryID is the grid row index, so
            // entries can have gaps. For example, with rows 0 and 2 filled and row 1 blank, the
            // entries are 0 and 2.
            for (int iRow = 0; iRow <= grdMain.RowCount - 1; iRow++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HProcIDCol].Value) != 0)
                {
                    Model.ClsSc_ProcessReportSub o = new Model.ClsSc_ProcessReportSub();
                    o.HEntryID = iRow;
                    o.HMaterID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value);
                    o.HMaterNumber = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HMaterNumberCol].Value);
                    o.HProcID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HProcIDCol].Value);
                    o.HProcNumber = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HProcNumberCol].Value);
                    o.HEmpID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HEmpIDCol].Value);
                    o.HEmpNumber = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HEmpNumberCol].Value);
                    o.HSourceID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceIDCol].Value);
                    // The date cells hold text, such as the short-date strings Sub_ShowBill
                    // writes, and isDate converts them back.
                    o.HRelBeginDate = Pub_Class.ClsPub.isDate(grdMain.Rows[iRow].Cells[HRelBeginDateCol].Value);
                    o.HRelEndDate = Pub_Class.ClsPub.isDate(grdMain.Rows[iRow].Cells[HRelEndDateCol].Value);
                    o.HTimes = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HTimesCol].Value);
                    o.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[iRow].Cells[HQtyCol].Value);
                    o.HCheckQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[iRow].Cells[HCheckQtyCol].Value);
                    o.HBadCount = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HBadCountCol].Value);
                    o.HWasterQty = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HWasterQtyCol].Value);
                    o.HWasterQty2 = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HWasterQty2Col].Value);
                    o.HPrice = Pub_Class.ClsPub.isDoule(grdMain.Rows[iRow].Cells[HPriceCol].Value);
                    o.HMoney = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HMoneyCol].Value);
                    o.HBadPrirce = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HBadPrirceCol].Value);
                    o.HBadMoney = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HBadMoneyCol].Value);
                    o.HWasterPrice = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HWasterPriceCol].Value);
                    o.HWasterMoney = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HWasterMoneyCol].Value);
                    o.HQualityRate = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HQualityRateCol].Value);
                    o.HSecUnitQty1 = Pub_Class.ClsPub.isDoule(grdMain.Rows[iRow].Cells[HSecUnitQty1Col].Value);
                    o.HSecUnitRate1 = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HSecUnitRate1Col].Value);
                    o.HSecUnitQty2 = Pub_Class.ClsPub.isDoule(grdMain.Rows[iRow].Cells[HSecUnitQty2Col].Value);
                    o.HSecUnitRate2 = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HSecUnitRate2Col].Value);
                    o.HUsingQty = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HUsingQtyCol].Value);
                    o.HSelfBadCount = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HSelfBadCountCol].Value);
                    o.HPreBadCount = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HPreBadCountCol].Value);
                    o.HPayMentQty = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HPayMentQtyCol].Value);
                    o.HOtherDeduct = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HOtherDeductCol].Value);
                    o.HRelPay = Pub_Class.ClsPub.isSingle(grdMain.Rows[iRow].Cells[HRelPayCol].Value);
                    o.HOtherItem1 = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HOtherItem1Col].Value);
                    o.HOtherItem2 = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HOtherItem2Col].Value);
                    o.HOtherItem3 = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HOtherItem3Col].Value);
                    o.HOtherItem4 = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HOtherItem4Col].Value);
                    o.HOtherItem5 = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HOtherItem5Col].Value);
                    o.HPackType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HPackTypeCol].Value);
                    o.HCheckEmpID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HCheckEmpIDCol].Value);
                    o.HProcPlanInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HProcPlanInterIDCol].Value);
                    o.HProcPlanEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HProcPlanEntryIDCol].Value);
                    o.HProcPlanBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HProcPlanBillNoCol].Value);
                    o.HICMOInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HICMOInterIDCol].Value);
                    o.HICMOBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HICMOBillNoCol].Value);
                    o.HSeOrderInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HSeOrderInterIDCol].Value);
                    o.HSeOrderEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HSeOrderEntryIDCol].Value);
                    o.HSeOrderBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HSeOrderBillNoCol].Value);
                    o.HRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HRemarkCol].Value);
                    o.HSourceInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceInterIDCol].Value);
                    o.HSourceEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceEntryIDCol].Value);
                    o.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HSourceBillTypeCol].Value);
                    o.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[HSourceBillNoCol].Value);
                    o.HRelationQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[iRow].Cells[HRelationQtyCol].Value);
                    o.HRelationMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[iRow].Cells[HRelationMoneyCol].Value);

                    BillNew.DetailColl.Add(o);
                }
            }

            bool b;
            // BillStatus alone decides between insert and update. Copy and New both arrive here in
            // Add.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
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
                // After an insert, BillOld takes BillNew's id and Sub_ShowBill reloads the bill
                // from the database, which also runs Sub_OperStatus. After an edit the status just
                // returns to Browse and the grid keeps what was typed.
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
                // Locks the form in Browse for both paths. After an insert this runs a second
                // time, since Sub_ShowBill already called it.
                Sub_OperStatus();
                return true;
            }
            // On failure the status stays Add or Edit, so the user can correct the input and save
            // again.
            MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            return false;
        }
        //显示单据
        public void Sub_ShowBill()
        {
            // One lookup object per master table turns stored ids into display names. If ShowBill
            // fails, its message is shown and the form keeps its previous content.
            DAL.ClsK3_Department_View oDept = new DAL.ClsK3_Department_View();
            DAL.ClsGy_Group_View oGroup = new DAL.ClsGy_Group_View();
            DAL.ClsK3_Material_View oMater = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View oUnit = new DAL.ClsK3_Unit_View();
            DAL.ClsGy_Process_View oProcess = new DAL.ClsGy_Process_View();
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Source_View oSource = new DAL.ClsGy_Source_View();
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clears the form only after the load succeeds, then fills the header from BillOld.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            // The name and Tag come from the department lookup. The number box shows the stored
            // number even when the lookup fails. In that case the name stays blank and the Tag
            // stays as Sub_ClearBill left it, which Sub_AllowSave would treat as unchosen.
            if (oDept.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = oDept.omodel.HName;
                txtHDeptID.Tag = oDept.omodel.HItemID.ToString();
            }
            txtHDeptNumber.Text = BillOld.omodel.HDeptNumber;
            if (oGroup.GetInfoByID(BillOld.omodel.HGroupID))
            {
                txtHGroupID.Text = oGroup.omodel.HName;
                txtHGroupID.Tag = oGroup.omodel.HItemID.ToString();
            }
            txtHGroupNumber.Text = BillOld.omodel.HGroupNumber;
            // The material lookup also supplies the model text, which is not stored in the bill
            // header.
            if (oMater.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = oMater.omodel.HName;
                txtHMaterID.Tag = oMater.omodel.HItemID.ToString();
                txtHMaterModel.Text = oMater.omodel.HModel;
            }
            txtHMaterNumber.Text = BillOld.omodel.HMaterNumber;
            if (oUnit.GetInfoByID(BillOld.omodel.HUnitID))
            {
                txtHUnitID.Text = oUnit.omodel.HName;
                txtHUnitID.Tag = oUnit.omodel.HItemID.ToString();
            }
            txtHUnitNumber.Text = BillOld.omodel.HUnitNumber;
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            txtHInStockQty.Text = BillOld.omodel.HInStockQty.ToString();
            txtHSumTimes.Text = BillOld.omodel.HSumTimes.ToString();
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            txtHRemark.Text = BillOld.omodel.HRemark;
            // The operator labels must be filled before Sub_OperStatus runs at the end, because
            // the Browse branch reads them to pick buttons and stamps.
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
            int i = 0;
            // Used for the per-row decimal query. One connection object serves the whole loop.
            SQLHelper.ClsCNK3 oCnK3 = new SQLHelper.ClsCNK3();
            foreach (Model.ClsSc_ProcessReportSub oSub in BillOld.DetailColl)
            {
                // A row is added whenever i reaches RowCount-1, so one spare row always stays
                // below the filled ones. For example, with 3 rows, details 0 and 1 use existing
                // rows, and detail 2 adds a fourth row before filling row 2.
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                // Each loaded row is marked with the same "*" that CheckGridCell and the fill
                // methods write.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                oRow.Cells[HMaterNumberCol].Value = oSub.HMaterNumber;
                // The name, model and decimal places are refreshed from the material master. The
                // decimal query runs only when the material is found, so rows with an unknown
                // material keep blank decimal cells.
                if (oMater.GetInfoByID(oSub.HMaterID))
                {
                    oRow.Cells[HMaterNameCol].Value = oMater.omodel.HName;
                    oRow.Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                    //数量、单价小数位
                    DataSet ds = oCnK3.RunProcReturn("select HQtyDecimal, HPriceDecimal from h_v_K3_Material where HItemID = @p0", "h_v_K3_Material", ref Pub_Class.ClsPub.sExeReturnInfo, oSub.HMaterID);
                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oRow.Cells[HQtyDecimalCol].Value = ds.Tables[0].Rows[0]["HQtyDecimal"].ToString();
                        oRow.Cells[HPriceDecimalCol].Value = ds.Tables[0].Rows[0]["HPriceDecimal"].ToString();
                    }
                }
                oRow.Cells[HProcIDCol].Value = oSub.HProcID.ToString();
                oRow.Cells[HProcNumberCol].Value = oSub.HProcNumber;
                if (oProcess.GetInfoByID(oSub.HProcID))
                {
                    oRow.Cells[HProcNameCol].Value = oProcess.omodel.HName;
                }
                oRow.Cells[HEmpIDCol].Value = oSub.HEmpID.ToString();
                oRow.Cells[HEmpNumberCol].Value = oSub.HEmpNumber;
                if (oEmp.GetInfoByID(oSub.HEmpID))
                {
                    oRow.Cells[HEmpNameCol].Value = oEmp.omodel.HName;
                }
                // For the inspector, the number and name both come from the employee lookup rather
                // than from the stored entry. If the lookup fails, only the id cell is filled.
                oRow.Cells[HCheckEmpIDCol].Value = oSub.HCheckEmpID.ToString();
                if (oEmp.GetInfoByID(oSub.HCheckEmpID))
                {
                    oRow.Cells[HCheckEmpNumberCol].Value = oEmp.omodel.HNumber;
                    oRow.Cells[HCheckEmpNameCol].Value = oEmp.omodel.HName;
                }
                oRow.Cells[HSourceIDCol].Value = oSub.HSourceID.ToString();
                if (oSource.GetInfoByID(oSub.HSourceID))
                {
                    oRow.Cells[HSourceNumberCol].Value = oSource.omodel.HNumber;
                    oRow.Cells[HSourceNameCol].Value = oSource.omodel.HName;
                }
                // Dates are written as short-date text, which Sub_SaveBill turns back into dates
                // through isDate.
                oRow.Cells[HRelBeginDateCol].Value = oSub.HRelBeginDate.ToShortDateString();
                oRow.Cells[HRelEndDateCol].Value = oSub.HRelEndDate.ToShortDateString();
                oRow.Cells[HTimesCol].Value = oSub.HTimes.ToString();
                oRow.Cells[HQtyCol].Value = oSub.HQty.ToString();
                oRow.Cells[HCheckQtyCol].Value = oSub.HCheckQty.ToString();
                oRow.Cells[HBadCountCol].Value = oSub.HBadCount.ToString();
                oRow.Cells[HWasterQtyCol].Value = oSub.HWasterQty.ToString();
                oRow.Cells[HWasterQty2Col].Value = oSub.HWasterQty2.ToString();
                oRow.Cells[HPriceCol].Value = oSub.HPrice.ToString();
                oRow.Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                oRow.Cells[HBadPrirceCol].Value = oSub.HBadPrirce.ToString();
                oRow.Cells[HBadMoneyCol].Value = oSub.HBadMoney.ToString();
                oRow.Cells[HWasterPriceCol].Value = oSub.HWasterPrice.ToString();
                oRow.Cells[HWasterMoneyCol].Value = oSub.HWasterMoney.ToString();
                oRow.Cells[HQualityRateCol].Value = oSub.HQualityRate.ToString();
                oRow.Cells[HSecUnitQty1Col].Value = oSub.HSecUnitQty1.ToString();
                oRow.Cells[HSecUnitRate1Col].Value = oSub.HSecUnitRate1.ToString();
                oRow.Cells[HSecUnitQty2Col].Value = oSub.HSecUnitQty2.ToString();
                oRow.Cells[HSecUnitRate2Col].Value = oSub.HSecUnitRate2.ToString();
                oRow.Cells[HUsingQtyCol].Value = oSub.HUsingQty.ToString();
                oRow.Cells[HSelfBadCountCol].Value = oSub.HSelfBadCount.ToString();
                oRow.Cells[HPreBadCountCol].Value = oSub.HPreBadCount.ToString();
                oRow.Cells[HPayMentQtyCol].Value = oSub.HPayMentQty.ToString();
                oRow.Cells[HOtherDeductCol].Value = oSub.HOtherDeduct.ToString();
                oRow.Cells[HRelPayCol].Value = oSub.HRelPay.ToString();
                oRow.Cells[HOtherItem1Col].Value = oSub.HOtherItem1;
                oRow.Cells[HOtherItem2Col].Value = oSub.HOtherItem2;
                oRow.Cells[HOtherItem3Col].Value = oSub.HOtherItem3;
                oRow.Cells[HOtherItem4Col].Value = oSub.HOtherItem4;
                oRow.Cells[HOtherItem5Col].Value = oSub.HOtherItem5;
                oRow.Cells[HPackTypeCol].Value = oSub.HPackType;
                oRow.Cells[HProcPlanInterIDCol].Value = oSub.HProcPlanInterID.ToString();
                oRow.Cells[HProcPlanEntryIDCol].Value = oSub.HProcPlanEntryID.ToString();
                oRow.Cells[HProcPlanBillNoCol].Value = oSub.HProcPlanBillNo;
                oRow.Cells[HICMOInterIDCol].Value = oSub.HICMOInterID.ToString();
                oRow.Cells[HICMOBillNoCol].Value = oSub.HICMOBillNo;
                oRow.Cells[HSeOrderInterIDCol].Value = oSub.HSeOrderInterID.ToString();
                oRow.Cells[HSeOrderEntryIDCol].Value = oSub.HSeOrderEntryID.ToString();
                oRow.Cells[HSeOrderBillNoCol].Value = oSub.HSeOrderBillNo;
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HCloseManCol].Value = oSub.HCloseMan;
                oRow.Cells[HCloseTypeCol].Value = oSub.HCloseType;
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                i++;
            }
            // Recomputes the totals row after all rows are filled, then sets the buttons for the
            // loaded bill.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        #region "初始化Grid"
        //初始化Grid
        void initGrid()
        {
            // Setting 68 columns matches the constants up to index 67. initGridFst then applies
            // the user's saved widths and names. The header texts below are assigned afterwards,
            // so they replace any saved names.
            grdMain.ColumnCount = 68;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);  //加载用户自定义的行的宽度和名称

            //给各列的标题命名
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HProcNumberCol].HeaderText = "工序代码";
            grdMain.Columns[HProcNameCol].HeaderText = "工序";
            grdMain.Columns[HEmpNumberCol].HeaderText = "操作员代码";
            grdMain.Columns[HEmpNameCol].HeaderText = "操作员";
            grdMain.Columns[HSourceNameCol].HeaderText = "生产资源";
            grdMain.Columns[HRelBeginDateCol].HeaderText = "实际开工日期";
            grdMain.Columns[HRelEndDateCol].HeaderText = "实际完工日期";
            grdMain.Columns[HTimesCol].HeaderText = "实作时间";
            grdMain.Columns[HQtyCol].HeaderText = "实作数量";
            grdMain.Columns[HCheckQtyCol].HeaderText = "合格数量";
            grdMain.Columns[HBadCountCol].HeaderText = "不良品数";
            grdMain.Columns[HWasterQtyCol].HeaderText = "因工报废数量";
            grdMain.Columns[HWasterQty2Col].HeaderText = "因料报废数量";
            grdMain.Columns[HPriceCol].HeaderText = "工序工价";
            grdMain.Columns[HMoneyCol].HeaderText = "计件金额";
            grdMain.Columns[HBadPrirceCol].HeaderText = "不良单价";
            grdMain.Columns[HBadMoneyCol].HeaderText = "不良金额";
            grdMain.Columns[HWasterPriceCol].HeaderText = "报废单价";
            grdMain.Columns[HWasterMoneyCol].HeaderText = "报废金额";
            grdMain.Columns[HQualityRateCol].HeaderText = "质量系数";
            grdMain.Columns[HSecUnitQty1Col].HeaderText = "辅助单位数量1";
            grdMain.Columns[HSecUnitRate1Col].HeaderText = "换算率1";
            grdMain.Columns[HSecUnitQty2Col].HeaderText = "辅助单位数量2";
            grdMain.Columns[HSecUnitRate2Col].HeaderText = "换算率2";
            grdMain.Columns[HUsingQtyCol].HeaderText = "让步数量";
            grdMain.Columns[HSelfBadCountCol].HeaderText = "本道返工";
            grdMain.Columns[HPreBadCountCol].HeaderText = "前道不良数";
            grdMain.Columns[HPayMentQtyCol].HeaderText = "结算数量";
            grdMain.Columns[HOtherDeductCol].HeaderText = "其他扣款（油石费）";
            grdMain.Columns[HRelPayCol].HeaderText = "实得工资";
            grdMain.Columns[HOtherItem1Col].HeaderText = "其他属性1（游隙）";
            grdMain.Columns[HOtherItem2Col].HeaderText = "其他属性2（盖子）";
            grdMain.Columns[HOtherItem3Col].HeaderText = "其他属性3（油脂）";
            grdMain.Columns[HOtherItem4Col].HeaderText = "其他属性4（级别）";
            grdMain.Columns[HOtherItem5Col].HeaderText = "其他属性5";
            grdMain.Columns[HPackTypeCol].HeaderText = "包装类型";
            grdMain.Columns[HCheckEmpNumberCol].HeaderText = "检验员代码";
            grdMain.Columns[HCheckEmpNameCol].HeaderText = "检验员";
            grdMain.Columns[HProcPlanInterIDCol].HeaderText = "工序计划单ID";
            grdMain.Columns[HProcPlanEntryIDCol].HeaderText = "工序计划单子ID";
            grdMain.Columns[HProcPlanBillNoCol].HeaderText = "工序计划单号";
            grdMain.Columns[HICMOInterIDCol].HeaderText = "任务单ID";
            grdMain.Columns[HICMOBillNoCol].HeaderText = "任务单号";
            grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主ID";
            grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售子ID";
            grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭";
            grdMain.Columns[HCloseTypeCol].HeaderText = "关闭类型";
            //隐藏相关的列
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HProcIDCol].Visible = false;
            grdMain.Columns[HEmpIDCol].Visible = false;
            grdMain.Columns[HCheckEmpIDCol].Visible = false;
            grdMain.Columns[HSourceIDCol].Visible = false;
            grdMain.Columns[HSourceNumberCol].Visible = false;
            grdMain.Columns[HQtyDecimalCol].Visible = false;
            grdMain.Columns[HPriceDecimalCol].Visible = false;
           

            //设置Grid的列
            string sHGridCell1, sHGridCell2;
            // Builds a comma-separated list of column indices as text. It starts
            // "18,57,3,8,11,10,14,15,16,17,18," and ends with "56", so 18 (HQtyCol) appears twice.
            string[] sArrH1 =
            {
                   HQtyCol.ToString(),",",HRemarkCol.ToString(),",",HMaterNumberCol.ToString(),",",
                   HProcNameCol.ToString(),",",HEmpNameCol.ToString(),",",HEmpNumberCol.ToString(),",",
                   HSourceNameCol.ToString(),",",HRelBeginDateCol.ToString(),",",HRelEndDateCol.ToString(),",",
                   HTimesCol.ToString(),",",HQtyCol.ToString(),",",HCheckQtyCol.ToString(),",",
                   HBadCountCol.ToString(),",",HWasterQtyCol.ToString(),",",HWasterQty2Col.ToString(),",",
                   HPriceCol.ToString(),",",HMoneyCol.ToString(),",",HBadPrirceCol.ToString(),",",
                   HBadMoneyCol.ToString(),",",HWasterPriceCol.ToString(),",",HWasterMoneyCol.ToString(),",",
                   HQualityRateCol.ToString(),",",HSecUnitQty1Col.ToString(),",",HSecUnitRate1Col.ToString(),",",
                   HSecUnitQty2Col.ToString(),",",HSecUnitRate2Col.ToString(),",",HUsingQtyCol.ToString(),",",
                   HSelfBadCountCol.ToString(),",",HPreBadCountCol.ToString(),",",HPayMentQtyCol.ToString(),",",
                   HOtherDeductCol.ToString(),",",HRelPayCol.ToString(),",",HOtherItem1Col.ToString(),",",
                   HOtherItem2Col.ToString(),",",HOtherItem3Col.ToString(),",",HOtherItem4Col.ToString(),",",
                   HOtherItem5Col.ToString(),",",HPackTypeCol.ToString(),",",HCheckEmpNumberCol.ToString(),",",
                   HProcPlanInterIDCol.ToString(),",",HProcPlanEntryIDCol.ToString(),",",HProcPlanBillNoCol.ToString(),",",
                   HICMOInterIDCol.ToString(),",",HICMOBillNoCol.ToString(),",",HSeOrderInterIDCol.ToString(),",",
                   HSeOrderEntryIDCol.ToString(),",",HSeOrderBillNoCol.ToString()
            };
            // string.Concat joins the pieces with no extra separators, because the commas are
            // already array items.
            sHGridCell1 = string.Concat(sArrH1);

            // The second list is "17,18,19,20,21,22,24": time, quantity, passed quantity, defect
            // count, the two scrap quantities and piece money.
            string[] sArrH2 =
            {
                HTimesCol.ToString(),",",HQtyCol.ToString(),",",HCheckQtyCol.ToString(),",",
                HBadCountCol.ToString(),",",HWasterQtyCol.ToString(),",",HWasterQty2Col.ToString(),",",
                HMoneyCol.ToString()
            };
            sHGridCell2 = string.Concat(sArrH2);
            // Passes both index lists and the bound sum grid to the shared helper that finishes
            // the grid setup.
            DBUtility.Xt_BaseBillFun.initGridLast(sHGridCell1, sHGridCell2, oSumGrid);
        }
        #endregion

        #region "数量重新计算"
        //数量重新计算,数量变化时调用
        void RowCount(int sRow, int sTag)
        {
            // Only tag 0 does anything. It rewrites each numeric cell of the row through isDoule
            // with a digit count. Quantity columns, plus HOtherDeductCol, use the row's
            // HQtyDecimal. Price columns, including HWasterPriceCol, use HPriceDecimal. The three
            // money columns and HRelPayCol use a fixed 2. Each digit count is read through isInt
            // from the hidden decimal cells.
            if (sTag == 0)
            {
                grdMain.Rows[sRow].Cells[HQtyCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
                grdMain.Rows[sRow].Cells[HBadCountCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HBadCountCol].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
                grdMain.Rows[sRow].Cells[HCheckQtyCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HCheckQtyCol].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
                grdMain.Rows[sRow].Cells[HWasterQtyCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HWasterQtyCol].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
                grdMain.Rows[sRow].Cells[HWasterQty2Col].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HWasterQty2Col].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
                grdMain.Rows[sRow].Cells[HPriceCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HPriceDecimalCol].Value));
                grdMain.Rows[sRow].Cells[HBadPrirceCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HBadPrirceCol].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HPriceDecimalCol].Value));
                // Money cells always use 2 digits, whatever the material's decimal settings are.
                grdMain.Rows[sRow].Cells[HMoneyCol].Value =  Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HMoneyCol].Value, 2);
                grdMain.Rows[sRow].Cells[HBadMoneyCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HBadMoneyCol].Value, 2);
                grdMain.Rows[sRow].Cells[HWasterPriceCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HWasterPriceCol].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HPriceDecimalCol].Value));
                grdMain.Rows[sRow].Cells[HWasterMoneyCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HWasterMoneyCol].Value, 2);

                grdMain.Rows[sRow].Cells[HUsingQtyCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HUsingQtyCol].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
                grdMain.Rows[sRow].Cells[HSelfBadCountCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HSelfBadCountCol].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
                grdMain.Rows[sRow].Cells[HPreBadCountCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPreBadCountCol].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
                grdMain.Rows[sRow].Cells[HPayMentQtyCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPayMentQtyCol].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
                grdMain.Rows[sRow].Cells[HOtherDeductCol].Value = Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HOtherDeductCol].Value, Pub_Class.ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));

                //实得工资
                grdMain.Rows[sRow].Cells[HRelPayCol].Value =Pub_Class.ClsPub.isDoule(grdMain.Rows[sRow].Cells[HRelPayCol].Value, 2);
            }

        }
        #endregion

        #region "辅助窗体的开启"
        //窗口开启
        //部门
        void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // RefreshView opens the department picker. If a department is chosen, its name, id and
            // number are written. If not, the texts are cleared, and the TextChanged handler then
            // resets the Tag to "0".
            DAL.ClsK3_Department_View CompView = new DAL.ClsK3_Department_View();
            if (CompView.RefreshView())
            {
                txtHDeptID.Text = CompView.oModel.HName;
                txtHDeptID.Tag = CompView.oModel.HItemID.ToString();
                txtHDeptNumber.Text = CompView.oModel.HNumber;
            }
            else
            {
                txtHDeptID.Text = "";
                txtHDeptNumber.Text = "";
            }
        }

        /// <summary>
        /// The Tag changes here only when the text becomes empty. Typing other text keeps the last
        /// chosen id, so the name box alone does not decide what is saved.
        /// </summary>
        void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
                txtHDeptNumber.Text = "";
            }
        }

        //班组
        void cmdHGroupID_Click(object sender, EventArgs e)
        {
            // Works like the department picker, but Sub_AllowSave does not require a group.
            DAL.ClsGy_Group_View CompView = new DAL.ClsGy_Group_View();
            if (CompView.RefreshView())
            {
                txtHGroupID.Text = CompView.oModel.HName;
                txtHGroupID.Tag = CompView.oModel.HItemID.ToString();
                txtHGroupNumber.Text = CompView.oModel.HNumber;
            }
            else
            {
                txtHGroupID.Text = "";
                txtHGroupNumber.Text = "";
            }
        }

        /// <summary>
        /// Resets the group Tag and number when the name is cleared, as the department handler
        /// does.
        /// </summary>
        void txtHGroupID_TextChanged(object sender, EventArgs e)
        {
            if (txtHGroupID.Text.Trim() == "")
            {
                txtHGroupID.Tag = "0";
                txtHGroupNumber.Text = "";
            }
        }
        //物料
        void cmdHMaterID_Click(object sender, EventArgs e)
        {
            // After a material is picked, it is reloaded by id to get its number, name, model and
            // default unit. The unit fields follow that unit. If the reload fails, all material
            // and unit texts are cleared. That clearing fires the TextChanged handlers, which turn
            // the Tag set just above back to "0".
            DAL.ClsK3_Material_View MaterView = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View UnitView = new DAL.ClsK3_Unit_View();
            if (MaterView.RefreshView())
            {
                txtHMaterID.Tag = MaterView.omodel.HItemID.ToString();
                if (MaterView.GetInfoByID(MaterView.omodel.HItemID))
                {
                    txtHMaterNumber.Text = MaterView.omodel.HNumber;
                    txtHMaterID.Text = MaterView.omodel.HName;
                    txtHMaterModel.Text = MaterView.omodel.HModel;
                    if (UnitView.GetInfoByID(MaterView.omodel.HUnitID))
                    {
                        txtHUnitID.Tag = UnitView.omodel.HItemID.ToString();
                        txtHUnitID.Text = UnitView.omodel.HName;
                        txtHUnitNumber.Text = UnitView.omodel.HNumber;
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
                // A cancelled pick clears the material texts only. The unit chosen earlier stays.
                txtHMaterID.Text = "";
                txtHMaterNumber.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterNumber.Text = "";
            }
        }


        //计量单位
        void cmdHUnitID_Click(object sender, EventArgs e)
        {
            // Picks the unit on its own, overriding the one copied from the material.
            DAL.ClsK3_Unit_View CompView = new DAL.ClsK3_Unit_View();
            if (CompView.RefreshView())
            {
                txtHUnitID.Text = CompView.oModel.HName;
                txtHUnitID.Tag = CompView.oModel.HItemID.ToString();
                txtHUnitNumber.Text = CompView.oModel.HNumber;
            }
            else
            {
                txtHUnitID.Text = "";
                txtHUnitNumber.Text = "";
            }
        }

        /// <summary>
        /// Resets the unit Tag to "0" when the text is cleared, which makes Sub_AllowSave reject
        /// the save.
        /// </summary>
        void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            if (txtHUnitID.Text.Trim() == "")
            {
                txtHUnitID.Tag = "0";
                txtHUnitNumber.Text = "";
            }
        }

        #endregion

        #region "表格事件"
        //检查表格的当前单元格
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            // Returns false for the process-id and employee-id columns. For any other column it
            // marks the row with "*" and turns off EditStatus on the sum grid.
            int Row = oCell.Row;
            int Col = oCell.Col;
            if ((Col == HProcIDCol) |
                (Col == HEmpIDCol))
            {
                return false;
            }
            //编辑的[只要修改过单据的一个低价就要加*号
            grdMain.Rows[Row].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        //
        private bool IsNullRow(int Row)
        {
          // A row counts as empty according to its HProcIDCol cell, as judged by the shared
          // helper.
          return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HProcIDCol, grdMain);
        }

        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();

            //表格的列
            for (int Col = 0; Col < grdMain.ColumnCount; Col++)
            {
                oCell.Row = Row;
                oCell.Col = Col;
            }
            return true;
        }



        /// <summary>
        /// Runs for each key pressed in a cell editor, receiving the key code and the current row
        /// and column. It returns at once outside Add and Edit. EditStatus is set true before any
        /// lookup.
        /// </summary>
        void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
       
            DAL.ClsK3_Material_View MaterView = new DAL.ClsK3_Material_View();
            DAL.ClsGy_Process_View oProcess = new DAL.ClsGy_Process_View();
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Source_View oSource = new DAL.ClsGy_Source_View();
            if (!grdStatus)
            { return; }
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // F7 opens a lookup for the employee, inspector, process,
                // material or resource column under the cursor, and a cancelled lookup clears the
                // id, code and name cells of that column. F6 does nothing.
                case (int)Keys.F7:
                    switch (sCol)
                    {                   
                        // F7 in the operator number column opens the employee picker with no
                        // filter.
                        case HEmpNumberCol:
                            oEmp.WherePart = "";
                            if (oEmp.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HEmpIDCol].Value = oEmp.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HEmpNumberCol].Value = oEmp.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HEmpNameCol].Value = oEmp.oModel.HName;
                                // Setting the editor text as well keeps the chosen code when the
                                // edit commits, because DataGridView writes the editor's text into
                                // the cell at end of edit.
                                EditingControl.Text = oEmp.oModel.HNumber;
                            }
                            else
                            {
                                // A cancelled pick writes the integer 0 into the id cell, which
                                // isLong still reads as no selection.
                                grdMain.Rows[sRow].Cells[HEmpIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HEmpNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HEmpNameCol].Value = "";
                            }
                            break;
                        // F7 in the inspector number column uses the same employee picker, but
                        // writes to the inspector's three columns.
                        case HCheckEmpNumberCol:
                            oEmp.WherePart = "";
                            if (oEmp.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HCheckEmpIDCol].Value = oEmp.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HCheckEmpNumberCol].Value = oEmp.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HCheckEmpNameCol].Value = oEmp.oModel.HName;
                                EditingControl.Text = oEmp.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HCheckEmpIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HCheckEmpNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HCheckEmpNameCol].Value = "";
                            }
                            break;

                        // F7 in the process number column fills HProcIDCol, which makes the row
                        // count as filled for saving.
                        case HProcNumberCol:
                            oProcess.WherePart = "";
                            if (oProcess.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = oProcess.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = oProcess.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HProcNameCol].Value = oProcess.oModel.HName;
                                EditingControl.Text = oProcess.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HProcNameCol].Value = "";
                            }
                            break;
                        // The shared helper fills the material id, number, name, model and decimal
                        // columns from a K3 material pick. The quantity is then set to 1 and the
                        // editor shows the resulting number, which is blank if nothing was picked.
                        case HMaterNumberCol:
                            BLL.ClsBaseSelect_K3.SetGridByMater_K3(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol,
                                0,0,0,
                                HQtyDecimalCol, HPriceDecimalCol);
                            grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        // The resource lookup is triggered from the visible name column, since the
                        // number column is hidden, and the editor is given the resource number.
                        case HSourceNameCol:
                            oSource.WherePart = "";
                            if (oSource.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = oSource.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = oSource.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = oSource.oModel.HName;
                                EditingControl.Text = oSource.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";
                            }
                            break;
                    }
                    break;
                // F6 is caught but does nothing, and other keys fall through.
                case (int)Keys.F6:
                    break;
            }
        }

        /// <summary>
        /// The choice depends on the combo text. Process plans and dispatch orders each open their
        /// own selection list. For 手工录入, or anything else, nothing happens.
        /// </summary>
        void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (cmbHSourceBillType.Text.Trim() == "工序计划单")
            {
                string Condition = "";
                DAL.Cls_S_Sc_ProcessPlan TempView = new DAL.Cls_S_Sc_ProcessPlan();
                if (TempView.Refresh(Condition))
                {
                    FillSelectData(TempView.oBillSelectColl);
                }
            }
            else if (cmbHSourceBillType.Text.Trim() == "工序派工单")
            {
                string Condition = "";
                DAL.Cls_S_Sc_ProcessSendWork TempView = new DAL.Cls_S_Sc_ProcessSendWork();
                if (TempView.Refresh(Condition))
                {
                    FillSelectData(TempView.oBillSelectColl);
                }
            }
        }


        #endregion

        /// <summary>
        /// Replaces the whole detail grid with the selected source rows. Changelock is held during
        /// the fill, and the totals are recomputed at the end. initGrid runs first, so rows entered
        /// earlier are lost.
        /// </summary>
        void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet oDS;
            SQLHelper.ClsCN Tempsh = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;
            initGrid();
            int iRow = -1;
            foreach (DBUtility.BillSelect oSelect in oList)
            {
                // iRow advances once per selection, and the matching grid row is added just before
                // it is filled.
                iRow = iRow + 1;

                // The two BillType strings choose which list view is queried and which writer
                // method fills the row.
                if (oSelect.BillType == "3715")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
                    // Each selection is read back by its main and sub id, and only the first row
                    // of the result is used.
                    oDS = Tempsh.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hmainid=" + Pub_Class.ClsPub.isLong(oSelect.BillMainID) + " and hsubid=" + Pub_Class.ClsPub.isLong(oSelect.BillSubID), "h_v_Sc_ProcessPlanList");
                    Sub_WriteInForm(oDS.Tables[0], iRow);
                }
                else if (oSelect.BillType == "3712")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
                    oDS = Tempsh.RunProcReturn("select * from h_v_Sc_ProcessSendWorkList where hmainid=" + Pub_Class.ClsPub.isLong(oSelect.BillMainID) + " and hsubid=" + Pub_Class.ClsPub.isLong(oSelect.BillSubID), "h_v_Sc_ProcessSendWorkList");
                    Sub_WriteInForm_SW(oDS.Tables[0], iRow);
                }
            }
            // Releases the lock only after every row is written, so the totals are computed once
            // over the final rows.
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Copies one process-plan row into the form. The header fields are overwritten on every
        /// call, so with several selections the last one decides the header.
        /// </summary>
        void Sub_WriteInForm(System.Data.DataTable oTable, int i)
        {

            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["加工车间"].ToString();
            txtHDeptNumber.Text = oTable.Rows[0]["加工车间代码"].ToString();

            txtHGroupID.Tag = oTable.Rows[0]["HGroupID"].ToString();
            txtHGroupID.Text = oTable.Rows[0]["班组名称"].ToString();
            txtHGroupNumber.Text = oTable.Rows[0]["班组代码"].ToString();

            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            txtHMaterID.Text = oTable.Rows[0]["物料名称"].ToString();
            txtHMaterNumber.Text = oTable.Rows[0]["物料代码"].ToString();
            txtHMaterModel.Text = oTable.Rows[0]["规格型号"].ToString();

            txtHUnitID.Tag = oTable.Rows[0]["HUnitID"].ToString();
            txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();
            txtHUnitNumber.Text = oTable.Rows[0]["计量单位代码"].ToString();
            txtHPlanQty.Text = oTable.Rows[0]["生产数量"].ToString();


            // HTagCol is set to "*" to mark the row as changed, the same marker CheckGridCell
            // writes.
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();          
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[0]["hprocid"].ToString();
            grdMain.Rows[i].Cells[HProcNumberCol].Value = oTable.Rows[0]["工序代码"].ToString();
            grdMain.Rows[i].Cells[HProcNameCol].Value = oTable.Rows[0]["工序"].ToString();
            grdMain.Rows[i].Cells[HEmpIDCol].Value = oTable.Rows[0]["HWorkerID"].ToString();
            grdMain.Rows[i].Cells[HEmpNumberCol].Value = oTable.Rows[0]["操作员代码"].ToString();
            grdMain.Rows[i].Cells[HEmpNameCol].Value = oTable.Rows[0]["操作员"].ToString();
            grdMain.Rows[i].Cells[HSourceIDCol].Value = oTable.Rows[0]["HSourceID"].ToString();
            grdMain.Rows[i].Cells[HSourceNameCol].Value = oTable.Rows[0]["生产资源"].ToString();
            grdMain.Rows[i].Cells[HSourceNumberCol].Value = oTable.Rows[0]["资源代码"].ToString();
            grdMain.Rows[i].Cells[HRelBeginDateCol].Value = oTable.Rows[0]["工序计划开工日期"].ToString();
            grdMain.Rows[i].Cells[HRelEndDateCol].Value = oTable.Rows[0]["工序计划完工日期"].ToString();
            grdMain.Rows[i].Cells[HTimesCol].Value = oTable.Rows[0]["计划加工时间"].ToString();

            // The reported quantity is the planned quantity minus what is already related,
            // computed to 2 digits. For example, 100 planned and 30 related gives 70. RowCount
            // then applies the row's own quantity decimals.
            grdMain.Rows[i].Cells[HQtyCol].Value = Pub_Class.ClsPub.isDoule(Pub_Class.ClsPub.isDoule(oTable.Rows[0]["计划数量"]) - Pub_Class.ClsPub.isDoule(oTable.Rows[0]["关联数量"]), 2);
            

            // The same hmainid and hsubid fill both the source-id pair and the process-plan pair.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();

            grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[0]["hicmointerid"].ToString();
            grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[0]["任务单号"].ToString();

            grdMain.Rows[i].Cells[HProcPlanBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HProcPlanInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HProcPlanEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();

            grdMain.Rows[i].Cells[HQtyDecimalCol].Value = oTable.Rows[0]["HQtyDecimal"].ToString();
            grdMain.Rows[i].Cells[HPriceDecimalCol].Value = oTable.Rows[0]["HPriceDecimal"].ToString();
            // Rounds the new row's numbers to its material decimals.
            RowCount(i, 0);//数量重新计算
        }

        /// <summary>
        /// Copies one dispatch-order row into the form, using that view's column names. Unlike the
        /// process-plan path, the quantity is copied as given, with nothing subtracted.
        /// </summary>
        void Sub_WriteInForm_SW(System.Data.DataTable oTable, int i)
        {
            //表头部分值
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();
            txtHDeptNumber.Text = oTable.Rows[0]["部门代码"].ToString();
            txtHGroupID.Tag = oTable.Rows[0]["HGroupID"].ToString();
            txtHGroupID.Text = oTable.Rows[0]["班组名称"].ToString();
            txtHGroupNumber.Text = oTable.Rows[0]["班组代码"].ToString();

            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            txtHMaterID.Text = oTable.Rows[0]["物料名称"].ToString();
            txtHMaterNumber.Text = oTable.Rows[0]["物料代码"].ToString();
            txtHMaterModel.Text = oTable.Rows[0]["规格型号"].ToString();

            txtHUnitID.Tag = oTable.Rows[0]["HUnitID"].ToString();
            txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();
            txtHUnitNumber.Text = oTable.Rows[0]["计量单位代码"].ToString();
            // The planned header quantity comes from the dispatch quantity, the same value placed
            // in HQtyCol below.
            txtHPlanQty.Text = oTable.Rows[0]["数量"].ToString();
            //表体部分值

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[0]["HprocID"].ToString();
            grdMain.Rows[i].Cells[HProcNumberCol].Value = oTable.Rows[0]["工序代码"].ToString();
            grdMain.Rows[i].Cells[HProcNameCol].Value = oTable.Rows[0]["工序"].ToString();
            grdMain.Rows[i].Cells[HEmpIDCol].Value = oTable.Rows[0]["HWorkerID"].ToString();
            grdMain.Rows[i].Cells[HEmpNumberCol].Value = oTable.Rows[0]["职员代码"].ToString();
            grdMain.Rows[i].Cells[HEmpNameCol].Value = oTable.Rows[0]["职员"].ToString();
            grdMain.Rows[i].Cells[HSourceIDCol].Value = oTable.Rows[0]["HSourceID"].ToString();
            grdMain.Rows[i].Cells[HSourceNameCol].Value = oTable.Rows[0]["生产资源"].ToString();
            grdMain.Rows[i].Cells[HSourceNumberCol].Value = oTable.Rows[0]["资源代码"].ToString();

            grdMain.Rows[i].Cells[HRelBeginDateCol].Value = oTable.Rows[0]["计划开工日期"].ToString();
            grdMain.Rows[i].Cells[HRelEndDateCol].Value = oTable.Rows[0]["计划完工日期"].ToString();
            grdMain.Rows[i].Cells[HTimesCol].Value = oTable.Rows[0]["计划工时"].ToString();
            grdMain.Rows[i].Cells[HQtyCol].Value = oTable.Rows[0]["数量"].ToString();

            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();

            // The task order id and number come from this view's own columns, HICMOInterID and
            // 生产任务单号.
            grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[0]["HICMOInterID"].ToString();
            grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[0]["生产任务单号"].ToString();
            grdMain.Rows[i].Cells[HProcPlanBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HProcPlanInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HProcPlanEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();

            grdMain.Rows[i].Cells[HQtyDecimalCol].Value = oTable.Rows[0]["HQtyDecimal"].ToString();
            grdMain.Rows[i].Cells[HPriceDecimalCol].Value = oTable.Rows[0]["HPriceDecimal"].ToString();
            RowCount(i, 0);//数量重新计算
        }
        /// <summary>
        /// The edit is cancelled when AllowEdit returns true for the current grdStatus, sum-grid
        /// state and column.
        /// </summary>
        void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int Col = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, Col))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// After an edit, the totals are recomputed and the edited row is re-rounded. Then the
        /// KeyDown handler is detached from the editor.
        /// </summary>
        void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);

            if (EditingControl != null)
            {
                // Removing the handler with a new delegate still works, because delegates compare
                // by target and method.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        /// <summary>
        /// Outside Add and Edit nothing happens. Otherwise the totals row is resynchronized.
        /// </summary>
        void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus) return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            //检查行的准确性:行/列
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        /// <summary>
        /// Column width changes realign the totals row under the main grid.
        /// </summary>
        void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Only text-box editors get the F7 handler, so combo or check cells would be ignored.
        /// </summary>
        void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null && e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }

        /// <summary>
        /// Forwards the key to Sub_GridKey with the current row and column indexes.
        /// </summary>
        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            //EditingControl keydown
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        /// <summary>
        /// Row header width changes shift every column, so the totals row is realigned.
        /// </summary>
        void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Keeps the totals row scrolled with the main grid and updates the current-row display.
        /// </summary>
        void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// Opens the template chooser for this bill. On OK, a report is loaded from the chosen
        /// template and previewed.
        /// </summary>
        void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frmReportChoose = new BLL.Gy_OpenTmp();
            frmReportChoose.sBillName = this.ModName;
            frmReportChoose.sBillModel = this.ModCaption;
            frmReportChoose.ShowDialog();

            if (frmReportChoose.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frmReportChoose.sOpenTmp);
                Report.PrintPreview(true);
            }

        }
        /// <summary>
        /// Writes header values into report fields by name. The template must define fields with
        /// these names.
        /// </summary>
        void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHMaterID.Text;
            Report.FieldByName("内部单据号").AsString = txtHInnerBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // Creates a new report for each call, so the handlers attached below belong only to
            // this preview. The template is loaded from AppPath/PrintTmp/<name>.grf.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            // The BeforePostRecord event fills the header fields from the form's current controls.
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        void ReportFetchRecordByDataTable()
        {
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu items duplicate the toolbar actions. This one closes the bill.
            Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reopens a closed bill.
            Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Audits the bill, the same as the sh toolbar button.
            Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unaudits the bill, the same as qsh.
            Sub_AbandonCheck();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Voids the bill.
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restores a voided bill.
            Sub_AbandonCancelltion();
        }

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog edits hidden-column settings stored under this form's Name. HideGridView
            // then applies them to grdMain as soon as the dialog closes.
            BLL.Gy_GridView_Hide frmGridV = new BLL.Gy_GridView_Hide();
            frmGridV.KeyItem = this.Name;
            frmGridV.oGrd = grdMain;
            frmGridV.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

    }
}
