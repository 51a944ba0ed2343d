/*
 * Records a station-out report for one process of a production flow card, loading a stored bill
 * for browsing or starting a new one. Pressing Enter on a card number fills the product and order
 * fields and shows the card's processes in grdMain. Pressing Enter on a process number then fixes
 * that process entry, its work center and the price rate. Employees go into the header boxes and
 * the grdSub rows, and Sub_SaveBill copies everything into BillNew, adds or modifies the bill, and
 * reloads it through Sub_ShowBill. BillStatus, BillOld and the two scanned keys are shared by
 * every step, and the card must be scanned before the process, and both before saving.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using Model;
using DAL;
using BLL;
using SQLHelper;
using DBUtility;
using Pub_Class;
using Pub_Control;

namespace WorkM
{
    public partial class MES_StationOutBill : Form
    {
        public string ModName = "3791";
        public string ModCaption = "工序出站汇报单";
        /// <summary>
        /// Right name checked by ClsPub.Security_Log in Sub_EditBill before a bill may be switched
        /// into edit status.
        /// </summary>
        public const string ModRightNameEdit = "MES_StationOutBill_Edit";
        /// <summary>
        /// BillNew is rebuilt from the form on every save; BillOld holds the stored bill, and its
        /// omodel.HInterID drives reload, edit, the edit-control check and the QC form.
        /// </summary>
        public ClsSc_StationOutBill BillNew = new ClsSc_StationOutBill();
        public ClsSc_StationOutBill BillOld = new ClsSc_StationOutBill();
        /// <summary>
        /// Set true only after a successful save, the same kind of flag this form reads back from
        /// the QC form it opens in cmdChecker_Click.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Set by the caller before the form is shown; Load reads it once, and Sub_AddBill,
        /// Sub_ShowBill and Sub_EditBill change it afterwards.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// The scanned flow card (hmainid) and its process entry (hsubid), saved as the bill's
        /// HProcExchInterID and HProcExchEntryID.
        /// </summary>
        public long lngBillKey = 0;
        public long lngBillSubKey = 0;
        /// <summary>
        /// True only in add or edit status (Sub_OperStatus); Sub_GridKey_Sub does nothing while it
        /// is false, and grdSub_CellBeginEdit passes it to AllowEdit.
        /// </summary>
        public bool grdStatus = false;
        private bool enterkey = false;
        /// <summary>
        /// oSumGrid is bound to grdMain and oSumGrid_Sub to grdSub in Load; the sub one also learns
        /// the 序号 column and the editable columns.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        private ClsGridViewSum oSumGrid_Sub = new ClsGridViewSum();
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Text box that grdSub hands out while a cell is edited; its KeyDown is routed to
        /// Sub_GridKey_Sub, and ProcessCmdKey reads and rewrites its text on Enter.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl_Sub;
        //grdSub 作业人员列
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HEmpNumberCol = 2;
        public const short HRemarkCol = 5;
        public const short HEmpIDCol = 6;

        public MES_StationOutBill()
        {
            InitializeComponent();
        }

        #region 单据操作
        /// <summary>
        /// The caller's BillStatus picks the start: a shown (browse) status reloads BillOld, any
        /// other starts a new bill.
        /// </summary>
        private void MES_StationOutBill_Load(object sender, EventArgs e)
        {
            this.Text = ModCaption;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid_Sub.ogrdMain = grdSub;
            // Points the sub grid's row-number handling at the 序号 column.
            oSumGrid_Sub.NoCol = HSnoCol;
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
                Sub_ShowBill();
            else
                Sub_AddBill();
        }

        private void initGrid()
        {
            grdSub.ColumnCount = 7;
            // The key this.Name + "1" is the same one bclk_Click saves the grdSub layout under, so
            // a saved layout is what initGridFst can find here.
            Xt_BaseBillFun.initGridFst(grdSub, this.Name + "1");
            grdSub.Columns[HSnoCol].HeaderText = "序号";
            grdSub.Columns[HEmpNumberCol].HeaderText = "员工代码";
            grdSub.Columns[3].HeaderText = "工号";
            grdSub.Columns[4].HeaderText = "姓名";
            grdSub.Columns[HRemarkCol].HeaderText = "备注";
            grdSub.Columns[HEmpIDCol].HeaderText = "员工ID";
            // The tag and employee ID columns stay hidden; the ID column is the one Sub_SaveBill
            // reads to build detail rows.
            grdSub.Columns[HTagCol].Visible = false;
            grdSub.Columns[HEmpIDCol].Visible = false;
            // The editable-column list is built by string concatenation, so with HEmpNumberCol 2
            // and HRemarkCol 5 it is "2,5": only employee code and remark can be typed into.
            Xt_BaseBillFun.initGridLast(HEmpNumberCol + "," + HRemarkCol, "", oSumGrid_Sub);
        }

        /// <summary>
        /// A new bill: the header is cleared and numbered, and the card and process boxes are open
        /// for scanning again. The scanned keys are left to the caller (cmdAddNew clears them).
        /// </summary>
        private void Sub_AddBill()
        {
            // Fresh objects leave BillOld.omodel.HInterID at its new-object value, which
            // Sub_OperStatus compares with 0 to enable edit, check and the two extra buttons only
            // for saved bills.
            BillNew = new ClsSc_StationOutBill();
            BillOld = new ClsSc_StationOutBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // Any error text from numbering lands in ClsPub.sExeReturnInfo; uniqueness of the
            // number is checked later by Sub_AllowSave.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBarCode.Enabled = true;
            txtHProcExchBillNo.Enabled = true;
            txtHProcNo.Enabled = true;
            // grdMain stays empty until a card scan calls Display again.
            grdMain.DataSource = null;
            // Rebuilding grdSub drops employee rows left over from the previous bill.
            initGrid();
            Sub_OperStatus();
            txtHBarCode.Focus();
        }

        /// <summary>
        /// Browse locks the header and the grids; add and edit open them. Check and uncheck are
        /// open on a saved bill that is not being edited: their handlers read the stored bill and
        /// refuse what doesn't apply.
        /// </summary>
        public void Sub_OperStatus()
        {
            bool bEdit = BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit;
            // A bill counts as checked when HChecker holds anything besides blanks; that alone
            // blocks the edit button.
            bool bChecked = BillOld.omodel.HChecker.Trim() != "";
            gbUp.Enabled = bEdit;
            grdStatus = bEdit;
            grdSub.BackColor = bEdit ? ClsPub.EditColor : ClsPub.ViewColor;
            cmdOK.Enabled = bEdit;
            // A new bill can be started from here only while already adding; browse and edit rely
            // on the other buttons.
            cmdAddNew.Enabled = BillStatus == ClsPub.Enum_BillStatus.Add;
            cmdXZ.Enabled = !bEdit;
            // Edit opens only for a saved, unchecked bill that is not already being edited;
            // cmdXG_Click then asks the database whether the bill may still change.
            cmdXG.Enabled = !bEdit && !bChecked && BillOld.omodel.HInterID != 0;
            button1.Enabled = !bEdit && BillOld.omodel.HInterID != 0;
            button2.Enabled = button1.Enabled;
            cmdChecker.Enabled = !bEdit && BillOld.omodel.HInterID != 0;
        }

        /// <summary>
        /// Reloads BillOld by its HInterID and writes it into the form, the reverse of
        /// Sub_SaveBill; the card it was scanned at is shown again in grdMain.
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsGy_Employee_View oEmp = new ClsGy_Employee_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            ClsGy_Process_View oProc = new ClsGy_Process_View();
            ClsGy_Material_View oMater = new ClsGy_Material_View();
            ClsGy_WorkCenter_View oCenter = new ClsGy_WorkCenter_View();
            // On a failed load the message is shown and the form, BillStatus and the buttons are
            // left exactly as they were.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            ClsSc_StationOutBillMain m = BillOld.omodel;
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            txtHBillNo.Text = m.HBillNo;
            txtHBarCode.Text = m.HBarCode;
            txtHProcExchBillNo.Text = m.HProcExchBillNo;
            txtHProcNo.Text = m.HProcNo.ToString();
            // Each base-data box shows the looked-up name but always gets the stored ID in Tag, so
            // a later save writes back the same ID even if the lookup failed.
            txtHProcID.Text = oProc.GetInfoByID(m.HProcID) ? oProc.omodel.HName : "";
            txtHProcID.Tag = m.HProcID.ToString();
            txtHCenterID.Text = oCenter.GetInfoByID(m.HCenterID) ? oCenter.omodel.HName : "";
            txtHCenterID.Tag = m.HCenterID.ToString();
            txtHICMOBillNo.Text = m.HICMOBillNo;
            txtHICMOBillNo.Tag = m.HICMOInterID.ToString();
            txtHICMOQty.Text = m.HICMOQty.ToString();
            txtHPlanQty.Text = m.HPlanQty.ToString();
            txtHOrderProcNO.Text = m.HOrderProcNO;
            // When the material is not found the code, name and model boxes are not written here,
            // yet the Tag still keeps the stored material ID.
            if (oMater.GetInfoByID(m.HMaterID))
            {
                txtHMaterID.Text = oMater.omodel.HNumber;
                txtHMaterName.Text = oMater.omodel.HName;
                txtHMaterModel.Text = oMater.omodel.HModel;
            }
            txtHMaterID.Tag = m.HMaterID.ToString();
            txtHPayProcID.Text = oProc.GetInfoByID(m.HPayProcID) ? oProc.omodel.HName : "";
            txtHPayProcID.Tag = m.HPayProcID.ToString();
            txtHPriceRate.Text = m.HPriceRate.ToString();
            // One employee view object serves all five workers and the QC checker, since each
            // Sub_ShowBase call reloads it by ID before reading it.
            Sub_ShowBase(oEmp, m.HEmpID, txtHEmpID, txtHEmpName);
            Sub_ShowBase(oEmp, m.HEmpID2, txtHEmpID2, txtHEmpName2);
            Sub_ShowBase(oEmp, m.HEmpID3, txtHEmpID3, txtHEmpName3);
            Sub_ShowBase(oEmp, m.HEmpID4, txtHEmpID4, txtHEmpName4);
            Sub_ShowBase(oEmp, m.HEmpID5, txtHEmpID5, txtHEmpName5);
            Sub_ShowBase(oEmp, m.HQCCheckID, txtHQCCheckID, txtHQCCheckName);
            Sub_ShowBase(oSource, m.HSourceID, txtHSourceID, txtHSourceName);
            Sub_ShowBase(oSource, m.HSourceID2, txtHSourceID2, txtHSourceName2);
            Sub_ShowBase(oSource, m.HSourceID3, txtHSourceID3, txtHSourceName3);
            Sub_ShowBase(oSource, m.HSourceID4, txtHSourceID4, txtHSourceName4);
            Sub_ShowBase(oSource, m.HSourceID5, txtHSourceID5, txtHSourceName5);
            Sub_ShowBase(new ClsGy_Group_View(), m.HGroupID, txtHGroupID, txtHGroupName);
            txtHQty.Text = m.HQty.ToString();
            txtHDSQty.Text = m.HDSQty.ToString();
            txtHWasterQty.Text = m.HWasterQty.ToString();
            txtHBadPNL.Text = m.HBadPNL.ToString();
            txtHPieceQty.Text = m.HPieceQty.ToString();
            txtHUnitChongQty.Text = m.HUnitChongQty.ToString();
            txtHChongQty.Text = m.HChongQty.ToString();
            //流转卡已扫描
            lngBillKey = m.HProcExchInterID;
            lngBillSubKey = m.HProcExchEntryID;
            txtHBarCode.Enabled = false;
            txtHProcExchBillNo.Enabled = false;
            txtHProcNo.Enabled = false;
            // Display queries by lngBillKey, so it has to run after the key is restored above.
            Display();
            // Detail rows are written over a freshly built grid; a row is added only when the
            // index reaches RowCount, so with one row present and three details, two rows get
            // added.
            initGrid();
            int i = 0;
            foreach (ClsSc_StationOutBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdSub.RowCount) grdSub.Rows.Add();
                // The hidden tag column marks rows that came from the stored bill.
                grdSub.Rows[i].Cells[HTagCol].Value = "*";
                grdSub.Rows[i].Cells[HEmpIDCol].Value = oSub.HEmpID;
                // The employee number goes into both the editable code column and the read-only
                // number column; the name goes into column 4.
                if (oEmp.GetInfoByID(oSub.HEmpID))
                {
                    grdSub.Rows[i].Cells[HEmpNumberCol].Value = oEmp.omodel.HNumber;
                    grdSub.Rows[i].Cells[3].Value = oEmp.omodel.HNumber;
                    grdSub.Rows[i].Cells[4].Value = oEmp.omodel.HName;
                }
                grdSub.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                i++;
            }
            // Status is set to browse before this call, so the header and grids end up locked.
            Sub_OperStatus();
        }

        //基础资料: 代码框显示代码, Tag 为内码, 名称框显示名称
        private void Sub_ShowBase(ClsGy_Base_View oView, long lngID, TextBox txtID, TextBox txtName)
        {
            // The Tag receives the long ID itself rather than its text; Sub_SaveBill reads Tags
            // through ClsPub.isLong, which is also given the string Tags set elsewhere.
            bool bFound = oView.GetInfoByID(lngID);
            // Text is written before Tag and name because some code boxes (source, group) blank
            // their name box on every text change; writing the name last keeps it.
            txtID.Text = bFound ? oView.omodel.HNumber : "";
            txtID.Tag = lngID;
            txtName.Text = bFound ? oView.omodel.HName : "";
        }

        /// <summary>The processes of the scanned flow card (lngBillKey).</summary>
        private void Display()
        {
            // The card key is passed as parameter @p0 and the rows come back ordered by process
            // number; the error text from the call is added to the message when the query fails.
            DataSet ds = new ClsCN().RunProcReturn("select * from h_v_Sc_ProcessExchangeBillList where hmainid=@p0 order by 工序号", "h_v_Sc_ProcessExchangeBillList", ref ClsPub.sExeReturnInfo, lngBillKey);
            if (ds == null)
            {
                MessageBox.Show("流转卡工序读取失败！" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // The grid binds to the table's default view, so grdMain shows the card's process list
            // read-only in the layout the view returns.
            grdMain.DataSource = ds.Tables[0].DefaultView;
        }

        /// <summary>A card must be scanned and one of its processes chosen before saving.</summary>
        private bool Sub_AllowSave()
        {
            // A disabled box marks a finished scan: the card Enter handler disables
            // txtHProcExchBillNo, and Sub_WriteInForm_SM2 disables txtHProcNo; the key checks
            // catch a box disabled without a key.
            if (txtHProcExchBillNo.Enabled || lngBillKey == 0)
            {
                MessageBox.Show("流转卡没有扫描！", "提示");
                return false;
            }
            if (txtHProcNo.Enabled || lngBillSubKey == 0)
            {
                MessageBox.Show("工序号没有扫描！", "提示");
                return false;
            }
            // Status and the old HInterID go along so that, in edit, the bill's own stored number
            // does not count as a duplicate.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }

        private bool Sub_SaveBill()
        {
            // A new object on every attempt means DetailColl starts empty, so rows collected by a
            // failed earlier save are not added twice.
            BillNew = new ClsSc_StationOutBill();
            if (!Sub_AllowSave())
                return false;
            ClsSc_StationOutBillMain m = BillNew.omodel;
            // Edit keeps the stored ID, date and station-out time; add stamps the station-out time
            // with the current clock and leaves HDate as the new model has it.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                m.HInterID = BillOld.omodel.HInterID;
                m.HDate = BillOld.omodel.HDate;
                m.HStationOutTime = BillOld.omodel.HStationOutTime;
            }
            else
            {
                m.HStationOutTime = DateTime.Now;
            }
            int iYear = 0, iPeriod = 0;
            string sInfo = "";
            // The bill date must fall in an allowed year and period; the returned year and period
            // are stored on the bill, and a refusal stops the save with the message.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(m.HDate, ref iYear, ref iPeriod, ref sInfo))
            {
                MessageBox.Show(sInfo, "提示");
                return false;
            }
            m.HYear = iYear;
            m.HPeriod = iPeriod;
            m.HBillNo = txtHBillNo.Text.Trim();
            m.HBarCode = txtHBarCode.Text.Trim();
            m.HProcExchInterID = lngBillKey;
            m.HProcExchEntryID = lngBillSubKey;
            m.HProcExchBillNo = txtHProcExchBillNo.Text.Trim();
            m.HProcNo = ClsPub.isLong(txtHProcNo.Text);
            m.HProcID = ClsPub.isLong(txtHProcID.Tag);
            m.HCenterID = ClsPub.isLong(txtHCenterID.Tag);
            m.HICMOInterID = ClsPub.isLong(txtHICMOBillNo.Tag);
            m.HICMOBillNo = txtHICMOBillNo.Text.Trim();
            // The order and plan quantities are stored as whole numbers: text "12.7" becomes 12.7
            // and then 12 after the cast.
            m.HICMOQty = (long)ClsPub.isDoule(txtHICMOQty.Text);
            m.HPlanQty = (long)ClsPub.isDoule(txtHPlanQty.Text);
            m.HOrderProcNO = txtHOrderProcNO.Text.Trim();
            m.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            m.HPayProcID = ClsPub.isLong(txtHPayProcID.Tag);
            m.HPriceRate = ClsPub.isDoule(txtHPriceRate.Text);
            m.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            m.HEmpID2 = ClsPub.isLong(txtHEmpID2.Tag);
            m.HEmpID3 = ClsPub.isLong(txtHEmpID3.Tag);
            m.HEmpID4 = ClsPub.isLong(txtHEmpID4.Tag);
            m.HEmpID5 = ClsPub.isLong(txtHEmpID5.Tag);
            m.HQCCheckID = ClsPub.isLong(txtHQCCheckID.Tag);
            m.HSourceID = ClsPub.isLong(txtHSourceID.Tag);
            m.HSourceID2 = ClsPub.isLong(txtHSourceID2.Tag);
            m.HSourceID3 = ClsPub.isLong(txtHSourceID3.Tag);
            m.HSourceID4 = ClsPub.isLong(txtHSourceID4.Tag);
            m.HSourceID5 = ClsPub.isLong(txtHSourceID5.Tag);
            m.HGroupID = ClsPub.isLong(txtHGroupID.Tag);
            m.HQty = ClsPub.isDoule(txtHQty.Text);
            m.HDSQty = ClsPub.isDoule(txtHDSQty.Text);
            m.HWasterQty = ClsPub.isDoule(txtHWasterQty.Text);
            m.HBadPNL = ClsPub.isDoule(txtHBadPNL.Text);
            m.HPieceQty = ClsPub.isDoule(txtHPieceQty.Text);
            m.HUnitChongQty = ClsPub.isDoule(txtHUnitChongQty.Text);
            m.HChongQty = ClsPub.isDoule(txtHChongQty.Text);
            // Rows without an employee ID are skipped, but HEntryID still follows grid position,
            // so filled rows 0 and 2 become entries 1 and 3.
            for (int i = 0; i < grdSub.RowCount; i++)
            {
                if (ClsPub.isLong(grdSub.Rows[i].Cells[HEmpIDCol].Value) == 0) continue;
                ClsSc_StationOutBillSub oSub = new ClsSc_StationOutBillSub();
                oSub.HEntryID = i + 1;
                oSub.HEmpID = ClsPub.isLong(grdSub.Rows[i].Cells[HEmpIDCol].Value);
                oSub.HRemark = ClsPub.isStrNull(grdSub.Rows[i].Cells[HRemarkCol].Value);
                BillNew.DetailColl.Add(oSub);
            }
            // Add status inserts; any other status modifies the bill whose ID was copied from
            // BillOld above.
            bool bReturn = BillStatus == ClsPub.Enum_BillStatus.Add ? BillNew.AddBill(ref ClsPub.sExeReturnInfo) : BillNew.ModifyBill(m.HInterID, ref ClsPub.sExeReturnInfo);
            if (!bReturn)
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
            BillChange = true;
            MessageBox.Show("单据存盘完毕!单据号:" + m.HBillNo, "提示");
            // Sub_ShowBill reloads by BillOld.omodel.HInterID, so the saved bill's ID is copied
            // there first; the reload also switches the form to browse.
            BillOld.omodel.HInterID = m.HInterID;
            Sub_ShowBill();
            return true;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }
        #endregion

        #region 列表输入控制

        /// <summary>
        /// Handles keys typed into a grdSub cell. F7 in the employee-code column opens the employee
        /// picker, which fills HEmpNumberCol, HEmpIDCol and columns 3 (number) and 4 (name).
        /// </summary>
        private void Sub_GridKey_Sub(int sKeyCode, int sRow, int sCol, System.Windows.Forms.DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsGy_Employee_View oView = new DAL.ClsGy_Employee_View();
            // The view object is created before this check, but nothing else runs while the grid
            // is locked.
            if (grdStatus == false)
                return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)System.Windows.Forms.Keys.F7:
                    switch (sCol)
                    {
                        case HEmpNumberCol://员工代码
                            // RefreshView opens the employee picker; the chosen item is then
                            // reloaded by its ID and copied into the editor, the code, ID, number
                            // and name cells.
                            if (oView.RefreshView())
                            {
                                if (oView.GetInfoByID(oView.oModel.HItemID))
                                {
                                    oEdit.Text = oView.omodel.HNumber;
                                    grdSub.Rows[sRow].Cells[HEmpNumberCol].Value = oView.oModel.HNumber;
                                    grdSub.Rows[sRow].Cells[HEmpIDCol].Value = oView.oModel.HItemID;
                                    grdSub.Rows[sRow].Cells[3].Value = oView.oModel.HNumber;
                                    grdSub.Rows[sRow].Cells[4].Value = oView.oModel.HName;
                                }
                                else
                                {
                                    // A failed lookup or a cancelled picker blanks the four cells,
                                    // which leaves the row without an employee ID for Sub_SaveBill
                                    // to skip.
                                    grdSub.Rows[sRow].Cells[HEmpNumberCol].Value = "";
                                    grdSub.Rows[sRow].Cells[HEmpIDCol].Value = "";
                                    grdSub.Rows[sRow].Cells[3].Value = "";
                                    grdSub.Rows[sRow].Cells[4].Value = "";
                                }

                            }
                            else
                            {
                                grdSub.Rows[sRow].Cells[HEmpNumberCol].Value = "";
                                grdSub.Rows[sRow].Cells[HEmpIDCol].Value = "";
                                grdSub.Rows[sRow].Cells[3].Value = "";
                                grdSub.Rows[sRow].Cells[4].Value = "";

                            }
                            break;
                    }
                    break;
                // F6 is taken for the tag column but does nothing there.
                case (int)System.Windows.Forms.Keys.F6:
                    switch (sCol)
                    {
                        case HTagCol:
                            break;
                    }
                    break;

            }
        }

        #endregion


        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Material_View oView = new DAL.ClsIF_Material_View();
            if (oView.RefreshView())
            {
                // The Tag is written before the lookup, so it holds the picked ID even when the
                // lookup fails and only the texts are cleared.
                txtHMaterID.Tag = oView.oModel.HItemID.ToString();
                if (oView.GetInfoByID(oView.oModel.HItemID))
                {
                    txtHMaterID.Text = oView.omodel.HNumber;
                    txtHMaterName.Text = oView.omodel.HName;
                    txtHMaterModel.Text = oView.omodel.HModel;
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
                // Clearing the code text fires txtHMaterID_TextChanged, which also resets the Tag
                // to "0".
                txtHMaterID.Text = "";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            // A blanked material code resets the ID to "0" and clears name and model, so the bill
            // is saved with no material.
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
        }


        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Employee_View oView = new DAL.ClsGy_Employee_View();
            // A picked employee fills code, ID and name straight from the picker; a cancelled pick
            // blanks the code, and txtHEmpID_TextChanged then clears ID and name.
            if (oView.RefreshView())
            {
                    txtHEmpID.Text = oView.oModel.HNumber;
                    txtHEmpID.Tag = oView.oModel.HItemID.ToString();
                    txtHEmpName.Text = oView.oModel.HName;
            }
            else
            {
                txtHEmpID.Text = "";
            }
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            // The ID is reset to the number 0 here while other handlers store text; Sub_SaveBill
            // reads both kinds through ClsPub.isLong.
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = 0;
                txtHEmpName.Text = "";

            }
        }

        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Source_View oView = new DAL.ClsGy_Source_View();
            if (oView.RefreshView())
            {
                // Text goes first: its TextChanged handler blanks the name on every change, so Tag
                // and name must be written after it.
                txtHSourceID.Text = oView.oModel.HNumber;
                txtHSourceID.Tag = oView.oModel.HItemID.ToString();
                txtHSourceName.Text = oView.oModel.HName;
            }
            else
            {
                txtHSourceID.Text = "";
                txtHSourceName.Text = "";
            }
        }

        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change, including changes made by the picker, the Enter lookup and
            // Sub_ShowBase, which is why those write the name after the text.
            ClsPub_BLL.Sub_ClearText(txtHSourceID);
            txtHSourceName.Text = "";
        }

        private void cmdHProcID_Click(object sender, EventArgs e)
        {

        }

        private void txtHProcID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHProcID);
        }

        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            // The group picker fills both the group code and name boxes.
            ClsBaseSelect.SetTextByGroup(txtHGroupID, txtHGroupName);

        }

        private void txtHGroupID_TextChanged(object sender, EventArgs e)
        {
            // Like the source box, every change blanks the group name.
            ClsPub_BLL.Sub_ClearText(txtHGroupID);
            txtHGroupName.Text = "";
        }



        private void txtHProcExchBillNo_KeyDown(object sender, KeyEventArgs e)
        {

            // Only Enter starts the card lookup, so a scanner must send Enter after the card
            // number.
            if (e.KeyCode == Keys.Return)
            {
                if (txtHProcExchBillNo.Text.Trim() == "")
                {
                    MessageBox.Show("工序流转卡卡号，不能为空！");
                    return;
                }

                DataSet ds;
                ClsCN oCN = new ClsCN();
                string sCardNo = txtHProcExchBillNo.Text.Trim();
                // The card number is quoted with single quotes doubled; top 1 returns at most one
                // row, so the loop below runs at most once.
                ds = oCN.RunProcReturn("select top 1 * from h_v_Sc_ProcessExchangeBillList  where 单据号= '" + sCardNo.Replace("'", "''") + "'", "h_v_Sc_ProcessExchangeBillList");
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    // An unknown card blanks the box and keeps it enabled, leaving the form
                    // waiting for another scan.
                    txtHProcExchBillNo.Text = "";
                    MessageBox.Show("未查询到流转卡信息！");
                    return;
                }
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    Sub_WriteInForm_SM(ds.Tables[0], i);
                }
                txtHProcNo.Focus();
                // Disabling the box after filling the form is the scan marker that
                // txtHProcNo_KeyDown and Sub_AllowSave test.
                txtHProcExchBillNo.Enabled = false;

            }
        }
        /// <summary>
        /// Always reads row 0 whatever i is: fills order, product and quantity boxes from the card
        /// row, sets lngBillKey from hmainid, then lists the card's processes.
        /// </summary>
        private void Sub_WriteInForm_SM(DataTable oTable, int i)  //扫描赋值
        {
            txtHICMOBillNo.Tag = oTable.Rows[0]["hicmointerid"].ToString();
            txtHICMOBillNo.Text = oTable.Rows[0]["任务单号"].ToString();
            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            txtHMaterName.Text = oTable.Rows[0]["产品"].ToString();
            txtHMaterID.Text = oTable.Rows[0]["产品代码"].ToString();
            txtHMaterModel.Text = oTable.Rows[0]["规格型号"].ToString();
            // The good quantity starts at 0 on each scan, and piece and plan quantity both take
            // the card quantity.
            txtHQty.Text = "0";
            txtHPieceQty.Text = ClsPub.isDoule(oTable.Rows[0]["流转卡数量"], 0);
            txtHPlanQty.Text = ClsPub.isDoule(oTable.Rows[0]["流转卡数量"], 0);
            // Only the card key is set here; the process entry key waits for the process-number
            // scan.
            lngBillKey = ClsPub.isLong(oTable.Rows[0]["hmainid"]);
            txtHProcExchBillNo.Text = ClsPub.isStrNull(oTable.Rows[0]["单据号"]);
            txtHICMOQty.Text = ClsPub.isStrNull(oTable.Rows[0]["任务单数量"]);
            txtHOrderProcNO.Text = ClsPub.isStrNull(oTable.Rows[0]["订单跟踪号"]);
            Display();
        }
        private void txtHProcID_KeyDown(object sender, KeyEventArgs e)
        {
        }



        private void txtHEmpID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // A blank code clears ID and name; a known code is normalised to the stored number
                // and focus moves on to the good quantity, while an unknown one clears all three.
                if (Pub_Class.ClsPub.isStrNull(txtHEmpID.Text) != "")
                {
                    DAL.ClsGy_Employee_View oView = new DAL.ClsGy_Employee_View();
                    if (oView.GetInfoByNumber(Pub_Class.ClsPub.isStrNull(txtHEmpID.Text)) == true)
                    {
                        txtHEmpID.Text = oView.omodel.HNumber;
                        txtHEmpID.Tag = oView.omodel.HItemID;
                        txtHEmpName.Text = oView.omodel.HName;
                        txtHQty.Focus();
                    }
                    else
                    {
                        txtHEmpID.Text = "";
                        txtHEmpID.Tag = 0;
                        txtHEmpName.Text = "";
                    }
                }
                else
                {
                    txtHEmpID.Text = "";
                    txtHEmpID.Tag = 0;
                    txtHEmpName.Text = "";
                }
            }
        }



        private void txtHSourceID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Same rule as the employee box, but focus stays in the source box after a
                // successful lookup.
                if (Pub_Class.ClsPub.isStrNull(txtHSourceID.Text) != "")
                {
                    DAL.ClsGy_Source_View oView = new DAL.ClsGy_Source_View();
                    if (oView.GetInfoByNumber(Pub_Class.ClsPub.isStrNull(txtHSourceID.Text)) == true)
                    {
                        txtHSourceID.Text = oView.omodel.HNumber;
                        txtHSourceID.Tag = oView.omodel.HItemID;
                        txtHSourceName.Text = oView.omodel.HName;
                    }
                    else
                    {
                        txtHSourceID.Text = "";
                        txtHSourceID.Tag = 0;
                        txtHSourceName.Text = "";
                    }
                }
                else
                {
                    txtHSourceID.Text = "";
                    txtHSourceID.Tag = 0;
                    txtHSourceName.Text = "";
                }

            }
        }

        private void txtHGroupID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on the group code just moves on to the good quantity.
                txtHQty.Select();
            }
        }
        private void cmdAddNew_Click(object sender, EventArgs e)
        {
            // Sub_AddBill does not touch the scanned keys, so they are cleared here first;
            // otherwise a new bill could pass Sub_AllowSave with the previous card's keys.
            lngBillKey = 0;
            lngBillSubKey = 0;
            Sub_AddBill();
            
        }

        private void grdSub_KeyDown(object sender, KeyEventArgs e)
        {

          
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
           
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
           
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
           
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            
        }

        private void grdSub_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdSub.CurrentCell.ColumnIndex;
            // Editing is cancelled whenever AllowEdit returns true for the grid state, the sum
            // grid and the column.
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid_Sub, iCol))
            {
                e.Cancel = true;
            }
        }

        private void grdSub_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling hides the floating combo box and has the sum grid show the current row
            // again.
            cmb.Visible = false;
            oSumGrid_Sub.DisplayCurRow();
        }

        private void grdSub_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // EditingControlShowing subscribes on each edit, so unhooking here keeps
            // Sub_GridKey_Sub to one call per key press.
            if (EditingControl_Sub != null)
            {
                EditingControl_Sub.KeyDown -= new KeyEventHandler(EditingControl_Sub_KeyDown);
                EditingControl = null;
            }
        }

        private void grdSub_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdSub.CurrentCell != null)
            {
                // Only text-box editors get the key hook; the handler later passed to
                // Sub_GridKey_Sub is this same editor.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl_Sub = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl_Sub.KeyDown += new KeyEventHandler(EditingControl_Sub_KeyDown);
                }
            }
        }

        private void EditingControl_Sub_KeyDown(object sender, KeyEventArgs e)
        {
            // The row and column come from the grid's current cell at the moment of the key press.
            Sub_GridKey_Sub(e.KeyValue, grdSub.CurrentRow.Index, grdSub.CurrentCell.ColumnIndex, EditingControl_Sub);
        }

        private void grdSub_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            // Width changes realign the sum grid with grdSub's columns.
            Xt_BaseBillFun.SetSumGrid(oSumGrid_Sub);
        }

        private void grdSub_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            cmb.Visible = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid_Sub);
        }

        private void grdSub_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the grdSub layout under the key initGrid loads it from.
            Xt_BaseBillFun.SaveGrid(grdSub, this.Name + "1");
        }
        private void cmdBF_Click(object sender, EventArgs e)
        {
        }

        private void txtHSourceName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the source name moves to the first employee code.
                txtHEmpID.Select();
            }
        }

        private void txtHQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter walks the quantities: good quantity, then the next quantity box.
                txtHDSQty.Focus();
            }
        }

        private void txtHPieceQty_KeyDown(object sender, KeyEventArgs e)
        {

        }


        private void txtHWasterQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on the waste quantity moves focus to the save button.
                cmdOK.Focus();
            }
        }

        private void txtHBadPNL_KeyDown(object sender, KeyEventArgs e)
        {

        }
        #region 离开事件
        private void txtHPieceQty_Leave(object sender, EventArgs e)
        {
 
        }

        private void txtHQty_Leave(object sender, EventArgs e)
        {
        }

        private void txtHWasterQty_Leave(object sender, EventArgs e)
        {

        }

        private void txtHBadPNL_Leave(object sender, EventArgs e)
        {

        }
        #endregion

        private void Sub_EditBill()
        {
            string sInfo = "";
            // A refused right stops here with nothing changed.
            if (ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName) == false)
                return;

            // The bill is reloaded so edit starts from the stored record; the form keeps showing
            // what it had, and the reloaded HInterID is what Sub_SaveBill modifies.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo) == false)
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            // Sub_OperStatus has just unlocked the header, so the bill number box is locked again
            // to keep the stored number.
            txtHBillNo.Enabled = false;
        }


        private void cmdXG_Click(object sender, EventArgs e)
        {
            ClsCN oCN = new ClsCN();
            // The bill number, with single quotes doubled, goes to the edit-control procedure; a
            // failed call stops the edit.
            DataSet ds = oCN.RunProcReturn("exec h_p_MES_StationOutBill_DelCtrl  '" + ClsPub.isStrNull(BillOld.omodel.HBillNo).Replace("'", "''") + "'", "h_p_MES_StationOutBill_DelCtrl");
            if (ds == null)
            {
                MessageBox.Show("判断关联失败!");
                return;
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A first row whose first column is 2 blocks editing and shows the second column
                // as the reason; no rows or any other value lets the edit go on.
                if (ClsPub.isInt(ds.Tables[0].Rows[0][0]) == 2)
                {
                    MessageBox.Show(ClsPub.isStrNull(ds.Tables[0].Rows[0][1]));
                    return;
                }
            }
            Sub_EditBill();
        }

        private void cmdChecker_Click(object sender, EventArgs e)
        {


            QC_NoPassProdCheckBill oFrm = new QC_NoPassProdCheckBill();
            // The QC form opens as a new bill linked to this bill's ID and the scanned card and
            // process keys, with product, process, work center, order and quantity boxes copied
            // in.
            oFrm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            oFrm.HMainSourceInterID = BillOld.omodel.HInterID;

            oFrm.HProcExchInterID = lngBillKey;
            oFrm.HProcExchEntryID = lngBillSubKey;
            oFrm.txtHLotNo.Text = txtHProcExchBillNo.Text;
            oFrm.txtHOrderProcNo.Text = txtHOrderProcNO.Text;
            oFrm.txtHMaterID.Text = txtHMaterName.Text;
            oFrm.txtHMaterNumber.Text = txtHMaterID.Text;
            oFrm.txtHModel.Text = txtHMaterModel.Text;
            oFrm.txtHMaterID.Tag = txtHMaterID.Tag;
            oFrm.txtHProcID.Tag = txtHProcID.Tag;
            oFrm.txtHProcID.Text = txtHProcID.Text;
            oFrm.txtHWorkCenterID.Text = txtHCenterID.Text;
            oFrm.txtHWorkCenterID.Tag = txtHCenterID.Tag;
            oFrm.txtHICMOInterID.Text = ClsPub.isStrNull(txtHICMOBillNo.Tag);
            oFrm.txtHICMOBillNo.Text = txtHICMOBillNo.Text;
            oFrm.txtHProcExchQty.Text = ClsPub.isStrNull(ClsPub.isDoule(txtHPlanQty.Text));
            oFrm.txtHPlanQty.Text = ClsPub.isStrNull(ClsPub.isDoule(txtHWasterQty.Text));
            oFrm.txtHPlanPNL.Text = ClsPub.isStrNull(ClsPub.isDoule(txtHBadPNL.Text));
            oFrm.txtHBadPNL.Text = ClsPub.isStrNull(ClsPub.isDoule(txtHBadPNL.Text));
            oFrm.txtHBadQty.Text = ClsPub.isStrNull(ClsPub.isDoule(txtHWasterQty.Text));
            oFrm.ShowDialog();
            // The dialog is modal, so this runs after it closes; a save there makes this form
            // reload its own bill.
            if (oFrm.BillChange)
            {
                Sub_ShowBill();
            }
        }

        private void label20_Click(object sender, EventArgs e)
        {

        }



        private void txtHProcNo_KeyDown(object sender, KeyEventArgs e)
        {
            DAL.ClsGy_Process_View oView = new DAL.ClsGy_Process_View();
            DataSet ds;
            ClsCN oCN = new ClsCN();
            string sProcNo = txtHProcNo.Text.Trim();//工序号
            string sCardNo = txtHProcExchBillNo.Text.Trim();
            if (e.KeyCode == Keys.Return)
            {
                // The process can be looked up only after the card box has been locked by a
                // successful card scan.
                if (txtHProcExchBillNo.Enabled == true)
                {
                    MessageBox.Show("流转卡没有扫描，或者没有按回车键，请扫描流转卡或者在流转卡文本框中按回车键！");
                    return;
                }
                // Matches the scanned card and process number, keeping only rows whose 下道流转工序 is
                // not '转', whose 委外标记 is 0 and whose 流转标记 is 1; quotes are doubled in both values.
                ds = oCN.RunProcReturn("select top 1 * from h_v_Sc_ProcessExchangeBillList  where 单据号= '" + sCardNo.Replace("'", "''") + "'  and 下道流转工序<>'转' and 委外标记=0 and 流转标记=1  and 工序号='" + sProcNo.Replace("'", "''") + "'   ", "h_v_Sc_ProcessExchangeBillList");
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    // No match blanks the process number and leaves the box open for another try.
                    txtHProcNo.Text = "";
                    MessageBox.Show("流水号错误，请重新输入！");
                    return;
                }
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    Sub_WriteInForm_SM2(ds.Tables[0], i);
                }
                // After the process is fixed, focus moves to the pay process box.
                txtHPayProcID.Focus();
            }
        }


        private void Sub_WriteInForm_SM2(DataTable oTable, int i)
        {
            DAL.ClsGy_Group_View oView = new DAL.ClsGy_Group_View();
            // Both keys are taken from the same row, so the card key is reset together with the
            // chosen process entry.
            lngBillKey = ClsPub.isLong(oTable.Rows[0]["hmainid"]);
            lngBillSubKey = ClsPub.isLong(oTable.Rows[0]["hsubid"]);
            txtHProcID.Tag = oTable.Rows[0]["HProcID"].ToString();
            txtHProcID.Text = oTable.Rows[0]["工序"].ToString();
            txtHCenterID.Tag = oTable.Rows[0]["HCenterID"].ToString();
            txtHCenterID.Text = oTable.Rows[0]["工作中心"].ToString();
            // Locking the process box marks the process scan as done for Sub_AllowSave.
            txtHProcNo.Enabled = false;

            ClsCN oCN = new ClsCN();
            // The price rate comes from a procedure given the card and entry keys; with no result
            // the rate defaults to "1", otherwise the first column is shown with 4 decimals.
            DataSet ds = oCN.RunProcReturn("exec h_p_Sc_GetRateByOrderProcNo_New  " + lngBillKey.ToString() + "," + lngBillSubKey.ToString(), "h_p_Sc_GetRateByOrderProcNo_New",ref ClsPub.sExeReturnInfo);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                txtHPriceRate.Text = "1";
            }
            else
            {
                txtHPriceRate.Text = ClsPub.isDoule(ds.Tables[0].Rows[0][0],4);
            }

        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)//捕获回车
        {
            DAL.ClsGy_Employee_View oView = new DAL.ClsGy_Employee_View();
            DataSet ds;
            ClsCN oCN = new ClsCN();
            // Runs on every command key; only Enter while a grdSub cell is being edited is handled
            // here, and every other key goes to the base class.
            enterkey = false;
                if (keyData == Keys.Enter)
                {
                    if (this.grdSub.IsCurrentCellInEditMode)
                    {
                        enterkey = true;
                        // Enter in any other grdSub column is swallowed, so it neither commits the
                        // cell nor moves the selection.
                        if (grdSub.CurrentCell.ColumnIndex != HEmpNumberCol)
                        {
                            return true;
                        }
                        // The editor's text is copied into the cell first, because the cell value
                        // is not committed yet when Enter arrives here.
                        grdSub.Rows[grdSub.CurrentRow.Index].Cells[grdSub.CurrentCell.ColumnIndex].Value = this.EditingControl_Sub.Text;
                        string sNUm = ClsPub.isStrNull(grdSub.Rows[grdSub.CurrentRow.Index].Cells[grdSub.CurrentCell.ColumnIndex].Value);
                        switch (grdSub.CurrentCell.ColumnIndex)
                        {
                            case HEmpNumberCol: 
                                    string NUM = sNUm;
                                    // A known employee number fills ID, name and number and
                                    // normalises the editor text; the two Tabs then move focus out
                                    // of the code cell.
                                    if (oView.GetInfoByNumber(NUM) == true)
                                    {
                                        
                                            grdSub.Rows[grdSub.CurrentRow.Index].Cells[HEmpIDCol].Value = oView.omodel.HItemID;
                                            grdSub.Rows[grdSub.CurrentRow.Index].Cells[4].Value = oView.omodel.HName;
                                            grdSub.Rows[grdSub.CurrentRow.Index].Cells[3].Value = oView.omodel.HNumber;
                                            grdSub.Rows[grdSub.CurrentRow.Index].Cells[HEmpNumberCol].Value = oView.omodel.HNumber;
                                            this.EditingControl_Sub.Text = oView.omodel.HNumber;
                                            SendKeys.Send("{Tab}");
                                            SendKeys.Send("{Tab}");
                                            return true;
               
                                    }
                                    else
                                    {
                                        
                                        // An unknown number blanks the editor, number, ID and name
                                        // cells, so Sub_SaveBill skips the row; Enter is still
                                        // swallowed.
                                        this.EditingControl_Sub.Text = "";
                                        grdSub.Rows[grdSub.CurrentRow.Index].Cells[3].Value = "";
                                        grdSub.Rows[grdSub.CurrentRow.Index].Cells[HEmpIDCol].Value = "";
                                        grdSub.Rows[grdSub.CurrentRow.Index].Cells[4].Value = "";
                                        MessageBox.Show("员工工号错误，请重新输入！");
                                    }
                                break;
                                

                        }
                        return true;
                    }
                }
           
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void txtHPayProcID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DAL.ClsGy_Process_View oView = new DAL.ClsGy_Process_View();
                // The chosen process ID limits the pay process drop-down, and SetXY works out
                // where the drop-down appears next to the box.
                long lngParentID = ClsPub.isLong(txtHProcID.Tag);
                int iLeft = 0;
                int iTop = 0;
                ClsPub_BLL.SetXY(this, panel4, gbUp, txtHPayProcID, ref iLeft, ref iTop);
                ClsBaseDownSelect.SetTextByProcess(txtHPayProcID, lngParentID, iLeft, iTop);
                // After the pay process, focus moves to the first employee code.
                txtHEmpID.Select();
            }
        }

        private void txtHPayProcID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHPayProcID);
        }

        private void txtHEmpID2_TextChanged(object sender, EventArgs e)
        {
            // Employees 2 to 5 follow the first one's rule: a blanked code sets the ID to 0 and
            // clears the name.
            if (txtHEmpID2.Text.Trim() == "")
            {
                txtHEmpID2.Tag = 0;
                txtHEmpName2.Text = "";

            }
        }

        private void txtHEmpID3_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID3.Text.Trim() == "")
            {
                txtHEmpID3.Tag = 0;
                txtHEmpName3.Text = "";

            }
        }

        private void txtHEmpID4_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID4.Text.Trim() == "")
            {
                txtHEmpID4.Tag = 0;
                txtHEmpName4.Text = "";

            }
        }

        private void txtHEmpID5_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID5.Text.Trim() == "")
            {
                txtHEmpID5.Tag = 0;
                txtHEmpName5.Text = "";

            }
        }

        private void txtHEmpID2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter looks up the code: a known number fills ID and name and moves to the next
                // employee box, an unknown or blank one clears code, ID and name.
                if (Pub_Class.ClsPub.isStrNull(txtHEmpID2.Text) != "")
                {
                    DAL.ClsGy_Employee_View oView = new DAL.ClsGy_Employee_View();
                    if (oView.GetInfoByNumber(Pub_Class.ClsPub.isStrNull(txtHEmpID2.Text)) == true)
                    {
                        txtHEmpID2.Text = oView.omodel.HNumber;
                        txtHEmpID2.Tag = oView.omodel.HItemID;
                        txtHEmpName2.Text = oView.omodel.HName;
                        txtHEmpID3.Focus();
                    }
                    else
                    {
                        txtHEmpID2.Text = "";
                        txtHEmpID2.Tag = 0;
                        txtHEmpName2.Text = "";
                    }
                }
                else
                {
                    txtHEmpID2.Text = "";
                    txtHEmpID2.Tag = 0;
                    txtHEmpName2.Text = "";
                }
            }
        }

        private void txtHEmpID3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (Pub_Class.ClsPub.isStrNull(txtHEmpID3.Text) != "")
                {
                    DAL.ClsGy_Employee_View oView = new DAL.ClsGy_Employee_View();
                    if (oView.GetInfoByNumber(Pub_Class.ClsPub.isStrNull(txtHEmpID3.Text)) == true)
                    {
                        txtHEmpID3.Text = oView.omodel.HNumber;
                        txtHEmpID3.Tag = oView.omodel.HItemID;
                        txtHEmpName3.Text = oView.omodel.HName;
                        // Focus moves to the next employee box only after a successful lookup; a
                        // miss keeps focus here.
                        txtHEmpID4.Focus();
                    }
                    else
                    {
                        txtHEmpID3.Text = "";
                        txtHEmpID3.Tag = 0;
                        txtHEmpName3.Text = "";
                    }
                }
                else
                {
                    txtHEmpID3.Text = "";
                    txtHEmpID3.Tag = 0;
                    txtHEmpName3.Text = "";
                }
            }
        }

        private void txtHEmpID4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (Pub_Class.ClsPub.isStrNull(txtHEmpID4.Text) != "")
                {
                    DAL.ClsGy_Employee_View oView = new DAL.ClsGy_Employee_View();
                    if (oView.GetInfoByNumber(Pub_Class.ClsPub.isStrNull(txtHEmpID4.Text)) == true)
                    {
                        txtHEmpID4.Text = oView.omodel.HNumber;
                        txtHEmpID4.Tag = oView.omodel.HItemID;
                        txtHEmpName4.Text = oView.omodel.HName;
                        // The chain stops at the fifth employee box, which gets focus after the
                        // fourth is found.
                        txtHEmpID5.Focus();
                    }
                    else
                    {
                        txtHEmpID4.Text = "";
                        txtHEmpID4.Tag = 0;
                        txtHEmpName4.Text = "";
                    }
                }
                else
                {
                    txtHEmpID4.Text = "";
                    txtHEmpID4.Tag = 0;
                    txtHEmpName4.Text = "";
                }
            }
        }


    }
}
