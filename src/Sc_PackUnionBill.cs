/*
 * Runs a single-bill editing form for packing bills: header fields sit in gbUp, entry rows in
 * grdMain with totals in grdSum, and audit labels along the bottom. BillOld holds the bill loaded
 * from storage, and BillNew is rebuilt from the controls on each save. BillStatus (Browse, Add,
 * Edit) decides which toolbar buttons and inputs Sub_OperStatus enables. On the first timer tick
 * the form either shows the bill the caller chose or starts a new one, optionally filled from
 * oBillSelectColl; that fill also creates and stores one pack barcode. Navigation, check, close
 * and void actions all finish by reloading through Sub_ShowBill, so the screen and the button
 * states follow the stored record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using DAL;
using SQLHelper;
using Model;

namespace WorkM
{
    public partial class Sc_PackUnionBill : Form
    {
        public Sc_PackUnionBill()
        {
            InitializeComponent();
        }

        #region ==========窗体变量定义==========
        public String ModName = "3783";
        /// <summary>
        /// Copied into the window title and into lblCaption by the Load handler.
        /// </summary>
        public String ModCaption = "生产包装单";

        //======单据列定义
        public const Int16 HTagCol = 0;
        /// <summary>
        /// Column indexes into grdMain, running from 0 to 35. initGrid sets ColumnCount to 36 so
        /// that every constant here names an existing column, and adding a column means raising
        /// that count as well. Load tells oSumGrid that HSnoCol is the row-number column.
        /// </summary>
        public const Int16 HSnoCol = 1;
        public const Int16 HMaterIDCol = 2;
        public const Int16 HMaterNumberCol = 3;
        public const Int16 HMaterNameCol = 4;
        public const Int16 HMaterModelCol = 5;
        public const Int16 HUnitIDCol = 6;
        public const Int16 HUnitNumberCol = 7;
        public const Int16 HUnitNameCol = 8;
        /// <summary>
        /// Quantity. When a cell edit ends, RowCount rewrites it using the integer held in
        /// HQtyDecimalCol (34), which initGrid keeps hidden.
        /// </summary>
        public const Int16 HQtyCol = 9;
        public const Int16 HSourceIDCol = 10;
        public const Int16 HSourceNumberCol = 11;
        public const Int16 HSourceNameCol = 12;
        public const Int16 HEquipIDCol = 13;
        public const Int16 HEquipNumberCol = 14;
        public const Int16 HEquipNameCol = 15;
        public const Int16 HGroupIDCol = 16;
        public const Int16 HGroupNumberCol = 17;
        public const Int16 HGroupNameCol = 18;
        public const Int16 HWorkerIDCol = 19;
        public const Int16 HWorkerNumberCol = 20;
        public const Int16 HWorkerNameCol = 21;
        public const Int16 HScanDateCol = 22;
        public const Int16 HBarCodeCol = 23;
        /// <summary>
        /// Shown under the caption 外箱条码. On save, each entry's pack barcode is taken from
        /// txtHBarCode_Pack rather than from this column.
        /// </summary>
        public const Int16 HBarCode_PackCol = 24;
        public const Int16 HCloseManCol = 25;
        public const Int16 HCloseTypeCol = 26;
        public const Int16 HRemarkCol = 27;
        /// <summary>
        /// HSourceInterIDCol to HSourceBillTypeCol tie an entry to its source line. FillSelectData
        /// fills them from the hmainid, hsubid, 单据号 and 单据类型 fields of the source view.
        /// </summary>
        public const Int16 HSourceInterIDCol = 28;
        public const Int16 HSourceEntryIDCol = 29;
        public const Int16 HSourceBillNoCol = 30;
        public const Int16 HSourceBillTypeCol = 31;
        public const Int16 HRelationQtyCol = 32;
        public const Int16 HRelationMoneyCol = 33;
        public const Int16 HQtyDecimalCol = 34;
        public const Int16 HPriceDecimalCol = 35;

        /// <summary>
        /// Replaced by a fresh object in Sub_AddBill and at the start of every Sub_SaveBill, then
        /// filled from the controls. For any save that is not an Add, it takes its HInterID from
        /// BillOld.
        /// </summary>
        public ClsSc_PackUnionBill BillNew = new ClsSc_PackUnionBill();
        /// <summary>
        /// The bill whose HInterID drives reloads, navigation and the check, close, void and delete
        /// calls. It is replaced by an empty object (HInterID 0) in Sub_AddBill, Sub_First,
        /// Sub_Last and after a delete.
        /// </summary>
        public ClsSc_PackUnionBill BillOld = new ClsSc_PackUnionBill();
        /// <summary>
        /// Filled by the caller before the first timer tick. Only entries whose BillType is "3791"
        /// become grid rows.
        /// </summary>
        public List<BillSelect> oBillSelectColl = new List<BillSelect>();

        //======權限變量名稱定義
        public const string ModRightName = "Sc_PackUnionBill";
        /// <summary>
        /// Right names passed to ClsPub.Security_Log before each action. Edit guards Sub_EditBill,
        /// Check guards checking and unchecking, Close guards closing and reopening, and Delete
        /// guards deleting, voiding and undoing a void.
        /// </summary>
        public const string ModRightNameEdit = "Sc_PackUnionBill_Edit";
        public const string ModRightNameCheck = "Sc_PackUnionBill_Check";
        public const string ModRightNameClose = "Sc_PackUnionBill_Close";
        public const string ModRightNameDelete = "Sc_PackUnionBill_Delete";
        public const string ModRightNameMoney = "Sc_PackUnionBill_Money";
        public const string ModRightNameQty = "Sc_PackUnionBill_Qty";

        //======窗體數據交換變量
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();     //表格匯總

        /// <summary>
        /// Public flag set to true by successful saves, deletes and status actions. Nothing in this
        /// form resets it to false.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Current mode. Sub_OperStatus reads it to set the buttons, and Sub_SaveBill reads it to
        /// choose between AddBill and ModifyBill, so it must be changed before either of them runs.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;

        /// <summary>
        /// True only in Add and Edit, as set by Sub_OperStatus. Grid lookups and cell-leave
        /// checks do nothing while it is false.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// Text-box editor of the cell being edited. grdMain_EditingControlShowing sets it and
        /// attaches a KeyDown handler; grdMain_CellEndEdit detaches the handler and clears it.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;        //編輯表格實例
        #endregion

        #region  >>>>>>单据操作函数

        /// <summary>
        /// Resets the header through Xt_BaseBillFun.Sub_ClearBill on gbUp, blanks every audit label
        /// except the maker, which gets the current user, and rebuilds the grid with initGrid.
        /// Sub_ShowBill calls it after a successful load and before writing fields, so any value
        /// the loaded bill lacks stays blank.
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

        /// <summary>
        /// Puts the shown bill into Edit after checking it again; any failed check leaves the
        /// status unchanged.
        /// </summary>
        private void Sub_EditBill()
        {
            if (!ClsPub.Security_Log(ModRightNameEdit, ClsPub.Security_Operation.Approve, true, ClsPub.CurUserName)) return;
            String sInfo = "";

            // Reloads by HInterID so that the checks below see the stored state rather than what
            // the form last showed; a bill checked since it was displayed is refused.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo))        //单据查询
            { MessageBox.Show("此单据有错误！", "提示");                return; }
            if (BillOld.omodel.HChecker != "")
            { MessageBox.Show("此单据已经被审核，不允许修改", "提示");        return; }
            // An HBillStatus above 1 blocks editing; statuses 0 and 1 pass on to
            // Fun_AllowEditBill.
            if (BillOld.omodel.HBillStatus > 1)
            { MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");    return; }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sInfo))
            { MessageBox.Show(sInfo + "，不允许修改", "提示");                return; }

            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();

            // Shows the current user as updater while editing. Sub_SaveBill does not read this
            // label.
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number is locked during Edit; only a new or copied bill can change it.
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Uses the same reload-and-check sequence as Sub_EditBill, but with the delete right and
        /// Fun_AllowDeleteBill, and asks for confirmation before calling DeleteBill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, ClsPub.Security_Operation.Approve, true, ClsPub.CurUserName)) return;
            String sInfo = "";

            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo))        //单据查询
            { MessageBox.Show("此单据有错误！", "提示");                    return; }
            if (BillOld.omodel.HChecker != "")
            { MessageBox.Show("此单据已经被审核，不允许删除", "提示");        return; }
            if (BillOld.omodel.HBillStatus>1)
            { MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");    return; }
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sInfo))
            { MessageBox.Show(sInfo + "，不允许删除", "提示");                return; }

            if (MessageBox.Show("确定要删除当前单据？", "提示",
                       MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // DeleteBill gets BillOld's id as it was just reloaded above. On failure the form
                // stays on that bill and shows the returned reason.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))    //单据删除
                { BillChange = true;    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");    return;}

                BillChange = true;
                MessageBox.Show("删除成功", "提示");

                // After a delete BillOld is emptied, so its HInterID is 0, and navigation anchors
                // on the bill number still shown in txtHBillNo. Sub_Next shows the following bill;
                // if it finds none and HInterID stays 0, Sub_Prev tries the bill before; if that
                // also finds nothing, the form is cleared. For example, deleting the last of three
                // bills moves the form to the second one.
                BillOld = new ClsSc_PackUnionBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0) Sub_Prev();
                if (BillOld.omodel.HInterID == 0) Sub_ClearBill();

                // Browse is set after navigation, so Sub_OperStatus reads the labels of whichever
                // bill is now on screen.
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }

        /// <summary>
        /// Stores grdMain's current column layout under the form's Name. mrlk restores the default
        /// under the same key, and FormClosing stores the layout again.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain,Name);
        }

        /// <summary>
        /// Rows are added and removed through oSumGrid, which Load bound to both grdMain and
        /// grdSum.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain,Name);
        }

        /// <summary>
        /// Asks only when there is unsaved input (Add or Edit). Confirming drops the typed
        /// values and loads the first bill, or starts a new one when none exists.
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Sub_OperStatus enables fq only in Add and Edit. This status test applies the same
            // gate to any other caller, so in Browse nothing happens.
            if ((BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add) ||
                (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit))
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                     MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    Sub_First();
        }

        #endregion

        #region  *****Form事件

        /// <summary>
        /// Draws a one-pixel gray line under each of the ten audit labels on panel2, along each
        /// label's bottom edge. With txtHMaker at Left 95, Top 16, Width 131 and Height 19, the
        /// line runs from (95, 35) to (226, 35). The lines are drawn on panel2's surface from the
        /// form's Paint event.
        /// </summary>
        private void Sc_PackUnionBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics oGraphics = panel2.CreateGraphics();
            Pen oPen = new Pen(Color.Gray);
            oPen.Width = 1;
            oGraphics.DrawLine(oPen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            oGraphics.DrawLine(oPen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            oGraphics.DrawLine(oPen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            oGraphics.DrawLine(oPen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            oGraphics.DrawLine(oPen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            oGraphics.DrawLine(oPen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            oGraphics.DrawLine(oPen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            oGraphics.DrawLine(oPen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            oGraphics.DrawLine(oPen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            oGraphics.DrawLine(oPen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
           
        }


        /// <summary>
        /// Binds oSumGrid to both grids and names its row-number column. timer1_Tick depends on
        /// this binding when it builds the first bill through initGrid and SetSumGrid.
        /// </summary>
        private void Sc_PackUnionBill_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;

        }



        //=====首张
        private void Sub_First()
        {
            // Browse is set before loading, so the Sub_OperStatus call at the end of Sub_ShowBill
            // sets the viewing buttons. When the store holds no bill, Sub_AddBill switches to Add
            // instead, so an empty table opens straight into a new bill.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_PackUnionBill();

            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo)) Sub_ShowBill(); else Sub_AddBill();
        }

        /// <summary>
        /// Rebuilds the grid and adds one row for each oList entry whose BillType is "3791",
        /// reading that entry's line from h_v_MES_StationOutBillList by its main and sub ids.
        /// Changelock stays true while rows are written and is released before SetSumGrid
        /// recomputes the totals. For example, five entries of which two have another BillType give
        /// three rows at indexes 0, 1 and 2.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet ds;
            ClsCN oCn= new ClsCN();

            oSumGrid.Changelock = true;
            initGrid();

            // i counts only the entries in oList that add a row, and is used as the grid row
            // index.
            int i = -1;
            foreach (DBUtility.BillSelect os in oList)
            {

                if (os.BillType == "3791")
                {
                    i += 1;
                    grdMain.Rows.Add();
                    // DoEvents before and after each query lets pending window messages run, so
                    // the form repaints while rows are being added.
                    Application.DoEvents();
                    // The ids are written into the query text. Only the first row of the returned
                    // table is used, so each entry adds exactly one grid row.
                    ds = oCn.RunProcReturn("select * from h_v_MES_StationOutBillList where hmainid=" + os.BillMainID.ToString() + " and hsubid=" + os.BillSubID.ToString(), "h_v_Sc_StationOutBillList");
                    Sub_WriteInForm(ds.Tables[0], i);
                    Application.DoEvents();
                }
            }

            // Called once after all rows are in, so a single pack barcode covers every added row.
            // It takes material and unit from grid row 0.
            SaveBarCode();

            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Copies the first row of oTable into grid row i and also into the header. Because the
        /// header is rewritten for each row, after FillSelectData it shows the values of the last
        /// row added. On the material and unit boxes the Tag is set before the Text, so when the
        /// text changes to empty the TextChanged handlers reset the Tag to "0".
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            this.txtHRemark.Text = oTable.Rows[0]["表头备注"].ToString();
            this.txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            this.txtHMaterID.Text = oTable.Rows[0]["产品代码"].ToString();
            this.txtHMaterName.Text = oTable.Rows[0]["产品名称"].ToString();
            this.txtHMaterModel.Text = oTable.Rows[0]["规格型号"].ToString();
            this.txtHUnitID.Tag = oTable.Rows[0]["HUnitID"].ToString();
            this.txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();

            // HTagCol holds "*" to mark a filled row.
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            // ClsPub.isDoule receives 2 as its second argument here; RowCount passes the
            // HQtyDecimalCol value in that same position.
            grdMain.Rows[i].Cells[HQtyCol].Value =ClsPub.isDoule(oTable.Rows[0]["数量"],2);
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();

            grdMain.Rows[i].Cells[HBarCodeCol].Value = oTable.Rows[0]["客户条码"].ToString();
            grdMain.Rows[i].Cells[HSourceIDCol].Value = oTable.Rows[0]["HSourceID"].ToString();
            grdMain.Rows[i].Cells[HSourceNumberCol].Value = oTable.Rows[0]["生产资源代码"].ToString();
            grdMain.Rows[i].Cells[HSourceNameCol].Value = oTable.Rows[0]["生产资源"].ToString();
            grdMain.Rows[i].Cells[HWorkerIDCol].Value = oTable.Rows[0]["HEmpID"].ToString();
            grdMain.Rows[i].Cells[HWorkerNumberCol].Value = oTable.Rows[0]["操作员代码"].ToString();
            grdMain.Rows[i].Cells[HWorkerNameCol].Value = oTable.Rows[0]["操作员"].ToString();
            grdMain.Rows[i].Cells[HGroupIDCol].Value = oTable.Rows[0]["HGroupID"].ToString();
            grdMain.Rows[i].Cells[HGroupNumberCol].Value = oTable.Rows[0]["生产班组代码"].ToString();
            grdMain.Rows[i].Cells[HGroupNameCol].Value = oTable.Rows[0]["生产班组"].ToString();

            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["单据类型"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();

        }

        /// <summary>
        /// Builds the next pack barcode for today, shows it in txtHBarCode_Pack, advances the
        /// counter through h_p_WMS_SetMaxNo, and inserts a Gy_BarCodeBill row inside a transaction.
        /// Material and unit come from grid row 0, while quantity, barcode count and barcode number
        /// are fixed at 1.
        /// </summary>
        private void SaveBarCode()
        {

            //组织数量
            int iMainQty = 1;
            //流水号长度
            int iSno = 4;

            string sBarCode = "";
            string sSep = "";
            string sSql = "";
            string sProcCode = "";
            int iBarCodeNo = 0;

            string sNo = "";
            string Sys_Year = "";
            string Sys_Month = "";
            string Sys_Day = "";
            string sDate = "";
            DataSet ds;
            ClsCN oCn = new ClsCN();

            //条码类型：A-外购件   B-托盘
            sSep = "B";
            sDate = System.DateTime.Today.ToShortDateString();

            // Keeps the last two digits of the four-digit year through Substring(2, 2), reading
            // the date string that ClsPub.isDate parses back.
            Sys_Year = ClsPub.isDate(sDate).Year.ToString().Substring(2, 2);
            // Pads by prefixing "0" and keeping the last two characters: month 7 gives "07", and
            // month 12 gives "012", which becomes "12". The day uses the same step.
            Sys_Month = "0" + ClsPub.isDate(sDate).Month.ToString(); Sys_Month = Sys_Month.Substring(Sys_Month.Length - 2, 2);
            Sys_Day = "0" + ClsPub.isDate(sDate).Day.ToString(); Sys_Day = Sys_Day.Substring(Sys_Day.Length - 2, 2);
            // The prefix is "00", then the type letter "B", then yy, MM and dd. It also serves as
            // the key for both counter procedures.
            sProcCode =  "00" + sSep + Sys_Year + Sys_Month + Sys_Day;

            // h_p_WMS_GetMaxNo returns the last number used for this prefix in its first cell, and
            // the new number is one more than that.
            ds = oCn.RunProcReturn("exec h_p_WMS_GetMaxNo '" + sProcCode + "'", "h_p_WMS_GetMaxNo");
            iBarCodeNo = ClsPub.isInt(ds.Tables[0].Rows[0][0]);
            iBarCodeNo = iBarCodeNo + 1;
            sNo = iBarCodeNo.ToString();
            // Left-pads with zeros to iSno (4) digits, so 42 becomes "0042". A number with five or
            // more digits is kept whole, so 12345 stays "12345" and the barcode grows one
            // character longer.
            for (; sNo.Length < iSno; sNo = "0" + sNo) ;
            sBarCode = sProcCode + sNo;
            

            if (sBarCode.Trim() == "")
            {
                MessageBox.Show("条形码不能为空，不能生成条码！"); return;
            }
            else
            {
                txtHBarCode_Pack.Text = sBarCode;
            }

            // The counter is advanced by a separate call before the transaction below begins, so
            // the number stays consumed even when the insert then fails.
            oCn.RunProc("exec h_p_WMS_SetMaxNo '" + sProcCode + "'");

            string sBillNo, sBarCodeType;
            long iMaterID1, iHeadI1, iUnitID, iSupID, iGroupID, iSourceInterID, iSourceEntryID, iBarcodeQtys, iBarcodeNo, iDeptID, iWhID, iSPID, iCusID;
            string sBatchNo1;
            int iPrintQty = 0;
            double dInitQty1;
            string sSourceBillNo, sSourceBillType, sBillType, sSeOrderBillNo, sHeadRemark, sHeadB1, sHeadB2, sHeadB3;
            string sHeadS1;
            DateTime dBarCodeDate;
            string sWorkLineName;

            try
            {
                // The insert runs inside a transaction on oCn. Any exception rolls it back and
                // shows the message, and the method returns without rethrowing, so FillSelectData
                // carries on.
                oCn.BeginTran();

                sBillNo = "";
                sBarCodeType = "托盘条码";
                iMaterID1 = ClsPub.isLong(grdMain.Rows[0].Cells[HMaterIDCol].Value);
                iHeadI1 = 0;
                iUnitID = ClsPub.isLong(grdMain.Rows[0].Cells[HUnitIDCol].Value);
                dInitQty1 = 1;
                sBatchNo1 = "";
                iSourceInterID = 0;
                iSourceEntryID = 0;
                sSourceBillNo = "";
                sSourceBillType = "";
                iBarcodeQtys = 1;
                iBarcodeNo = 1;
                iSupID = 0;
                iGroupID = 0;
                iDeptID = 0;
                iWhID = 0;
                iSPID = 0;
                sBillType = "装箱单";
                sHeadB1 = "";
                sHeadB2 = "";
                sHeadB3 = "";
                sHeadRemark = "";
                iCusID = 0;
                sHeadS1 = "";
                dBarCodeDate = System.DateTime.Today;
                sWorkLineName = "";
                sSeOrderBillNo = "";

                // Values are matched to the column list by position only, so a column added to or
                // moved in the list needs its value at the same place in the values part.
                // HMakeDate takes the server's getdate(), HBarCodeDate takes today's short date
                // string, and single quotes in the maker name are doubled.
                sSql = "insert into Gy_BarCodeBill (HBarCode,HBarCodeType,HMaterID,HUnitID,HQty,HBatchNo,HSupID,HGroupID,HMaker,HMakeDate," +
                    "HPrintQty,HinitQty,HSourceInterID,HSourceEntryID,HSourceBillNo,HSourceBillType,HEndQty " +
                    ",HBarcodeQtys,HBarcodeNo,HDeptID,HWhID,HSPID,HRemark " +
                    ",HCusID,HCusType,HEndDate,HWorkLineName,HBarCodeDate " +
                    ",HSTOCKORGID,HOWNERID,HSeOrderBillNo " +
                    ",HMaterName,HMaterModel,HPinfan,HAuxPropID,HMTONo ) " +
                    "values ('" + sBarCode + "','" + sBarCodeType + "'," + iMaterID1.ToString() + "," + iUnitID.ToString() + "," + dInitQty1.ToString() + ",'" + sBatchNo1 + "'," + iSupID.ToString() + "," +
                    "" + iGroupID.ToString() + ",'" + ClsPub.CurUserName.Replace("'", "''") + "',getdate()," + iPrintQty.ToString() + "," + dInitQty1.ToString() + ", " +
                    "" + iSourceInterID.ToString() + "," + iSourceEntryID.ToString() + ",'" + sSourceBillNo + "','" + sSourceBillType + "','" + sBillNo + "', " +
                    "" + iBarcodeQtys.ToString() + "," + iBarcodeNo.ToString() + "," + iDeptID.ToString() + "," + iWhID.ToString() + "," + iSPID.ToString() + ",'" + sBillType + "', " +
                    "" + iCusID.ToString() + ",'" + sHeadS1 + "','" + dBarCodeDate.ToShortDateString() + "','" + sWorkLineName + "','" + sDate + "', " +
                    "" + iMainQty.ToString() + "," + iMainQty.ToString() + ",'" + sSeOrderBillNo + "','" + sHeadB1 + "','" + sHeadB2 + "','" + sHeadB3 + "'," + iHeadI1.ToString() + ",'" + sHeadRemark + "')";
                oCn.RunProc(sSql);

                oCn.Commit();
            }
            catch (Exception Err)
            {
                oCn.RollBack();
                MessageBox.Show("托条码生成失败！" + Err.Message);
            }

        }

        //=====上张
        private void Sub_Prev()
        {
            // Navigates from the bill number in txtHBillNo rather than from BillOld's id, and does
            // not reset BillOld first. When no earlier bill exists, nothing is reloaded and the
            // current bill stays on screen.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;

            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text)) Sub_ShowBill();
        }

        //=====下张
        private void Sub_Next()
        {
            // Works like Sub_Prev but toward later bill numbers. Sub_DeleteBill relies on it
            // leaving BillOld unchanged when no later bill exists.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;

            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text)) Sub_ShowBill();
        }

        //=====末张
        private void Sub_Last()
        {
            // Unlike Sub_Prev and Sub_Next it starts from an empty BillOld. With no stored bill it
            // leaves the form as it is, instead of opening a new bill as Sub_First does.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_PackUnionBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo)) Sub_ShowBill();
        }

        #endregion

        #region  *****单据操作

        #region  >审核、关闭、作废

        /// <summary>
        /// All six status actions below follow the same pattern: a right check, a Fun_Allow test
        /// that fills sInfor with the reason, the BillOld action by HInterID, then Sub_ShowBill so
        /// the audit labels and Sub_OperStatus reflect the stored result. They act on BillOld as
        /// last loaded and do not reload it before the test.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, ClsPub.Security_Operation.Approve, true, ClsPub.CurUserName)) return;

            string sInfor = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sInfor))
            { MessageBox.Show(sInfor + "，不允许审核", "提示"); return; }
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))	//审核
            { BillChange = true; Sub_ShowBill(); } else MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, ClsPub.Security_Operation.Approve, true, ClsPub.CurUserName)) return;

            string sInfor = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sInfor))
            { MessageBox.Show(sInfor + "，不允许反审核", "提示"); return; }
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))	//反审
            { BillChange = true; Sub_ShowBill(); } else MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        /// <summary>
        /// Closing and reopening both require ModRightNameClose, while voiding and undoing a void
        /// both require ModRightNameDelete.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, ClsPub.Security_Operation.Approve, true, ClsPub.CurUserName)) return;

            string sInfor = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sInfor))
            { MessageBox.Show(sInfor + "，不允许关闭", "提示"); return; }
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))	//关闭
            { BillChange = true; Sub_ShowBill(); } else MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        /// <summary>
        /// Reverses a close through CancelClose, with Fun_AllowCancelBill deciding whether the bill
        /// may be reopened.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, ClsPub.Security_Operation.Approve, true, ClsPub.CurUserName)) return;

            string sInfor = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sInfor))
            { MessageBox.Show(sInfor + "，不允许恢复", "提示"); return; }
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))	//恢复
            { BillChange = true; Sub_ShowBill(); } else MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        /// <summary>
        /// Voids the bill through Cancelltion. Once reloaded, a filled txtHDeleteMan makes
        /// Sub_OperStatus disable editing and checking.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, ClsPub.Security_Operation.Approve, true, ClsPub.CurUserName)) return;

            string sInfor = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sInfor))
            { MessageBox.Show(sInfor + "，不允许作废", "提示"); return; }
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))	//作废
            { BillChange = true; Sub_ShowBill(); } else MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, ClsPub.Security_Operation.Approve, true, ClsPub.CurUserName)) return;

            string sInfor = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sInfor))
            { MessageBox.Show(sInfor + "，不允许恢复正常", "提示"); return; }
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))	//撤消作废
            { BillChange = true; Sub_ShowBill(); } else MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }
        #endregion

        /// <summary>
        /// Toolbar buttons map one to one onto the Sub_ routines. Sub_OperStatus decides which of
        /// them can be clicked in each status.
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
        /// The four navigation buttons are enabled only in Browse, so moving between bills cannot
        /// discard unsaved input.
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


        /// <summary>
        /// Closing the form raises Sc_PackUnionBill_FormClosing, which stores the grid layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disabling gbUp disables every header input and its lookup buttons at once. The grid only
        /// changes colour here, between ClsPub.EditColor and ClsPub.ViewColor, while grdStatus and
        /// AllowEdit govern whether its cells can be edited.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {if (TextEnabled)
            {gbUp.Enabled = true; grdMain.BackColor = ClsPub.EditColor; }
            else
            {gbUp.Enabled = false; grdMain.BackColor = ClsPub.ViewColor;}
        }     //单据可录入状态

        /// <summary>
        /// Keeps the header and grid values on screen and gives them a new bill number. BillOld is
        /// left as it was, but an Add save does not take its HInterID, so the copy is added as a
        /// new bill.
        /// </summary>
        private void Sub_CopyBill()
        {
            // Unlike Sub_AddBill, this does not call Sub_ClearBill, so the header and grid rows
            // survive. Only the audit labels are reset, by hand, below.
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            // Uses the same numbering call as Sub_AddBill, and leaves the box enabled so the
            // number can be changed before saving.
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

        private void Sub_MesBill()
        {
            MessageBox.Show("已完成");
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void xx_Click(object sender, EventArgs e)
        {
            Sub_MesBill();
        }

        #endregion

        //窗体加载
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first, so this start-up work runs only once.
            timer1.Enabled = false;
            Sub_ControlLocation();

            // Browse set by the caller means show an existing bill. Any other status
            // starts a new bill and fills it from oBillSelectColl when that list has items.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
                Sub_ShowBill();
            else
            {
                Sub_AddBill();
                if (oBillSelectColl == null) return;
                if (oBillSelectColl.Count == 0) return;
                FillSelectData(oBillSelectColl);
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        } //初始化单据

        /// <summary>
        /// Sets BillStatus to Add, then stores the grid layout under the form's Name, the same call
        /// the 保存列宽 button makes.
        /// </summary>
        private void Sc_PackUnionBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(grdMain,Name);
        }

        #region  *****表操作函数

        /// <summary>
        /// Both bill objects are replaced, so BillOld's HInterID is 0 for the duplicate-number
        /// check and the save takes the Add path. Sub_OperStatus runs before Sub_ClearBill; in Add
        /// it does not read the audit labels, so the order makes no difference there. The new
        /// number from ClsPub.CreateBillCode stays editable, and Sub_AllowSave checks it for
        /// duplicates.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsSc_PackUnionBill();
            BillOld = new ClsSc_PackUnionBill();

            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();

            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true); 
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// Sets button and field states from BillStatus. In Browse the audit labels decide
        /// the rest: no checker means unchecked, a checker without a close man means checked, and
        /// anything else means closed. A void man then overrides all three. Because the labels are
        /// read, they must already show the loaded bill when this runs.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.Browse:
                    yl.Enabled = true; xz.Enabled = true; xg.Enabled = true; sc.Enabled = true;
                    AddRow.Enabled = false; DelRow.Enabled = false; 
                    bc.Enabled = false; fq.Enabled = false;
                    sz.Enabled = true; syz.Enabled = true; xyz.Enabled = true; mz.Enabled = true; tc.Enabled = true;
                    fz.Enabled = true;

                    // Worked cases: an empty checker means unchecked, so sh is on and no image
                    // shows. A checker with an empty close man means checked, so only qsh is on
                    // and Checked.jpg shows. Both filled means closed, so neither check button is
                    // on and Closed.jpg shows.
                    if (txtHChecker.Text.Trim() == "")//未审核单据
                    {
                        sh.Enabled = true; qsh.Enabled = false;
                        xg.Enabled = true; sc.Enabled = true;
                        pic1.Visible = false; pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "") //已审核单据
                    {
                        sh.Enabled = false; qsh.Enabled = true;
                        xg.Enabled = false; sc.Enabled = false;
                        // Image.FromFile reads the picture from the Pic folder under
                        // ClsPub.AppPath on every Browse call, and throws if the file is absent.
                        pic1.Visible = true; pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else          //已关闭单据
                    {
                        sh.Enabled = false; qsh.Enabled = false;
                        xg.Enabled = false; sc.Enabled = false;
                        pic1.Visible = true; pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }

                    // This void test runs after the three-way branch, so a voided bill that is
                    // also checked shows Deleted.jpg and has every editing and check button off,
                    // while navigation and xz stay enabled.
                    if (txtHDeleteMan.Text.Trim() != "") //已作废单据
                    {
                        xg.Enabled = false; sc.Enabled = false;
                        AddRow.Enabled = false; DelRow.Enabled = false; 
                        bc.Enabled = false; fq.Enabled = false; sh.Enabled = false; qsh.Enabled = false;
                        pic1.Visible = true; pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }

                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.Add:
                    yl.Enabled = false; xz.Enabled = false; xg.Enabled = false; sc.Enabled = false;
                    AddRow.Enabled = true; DelRow.Enabled = true; 
                    bc.Enabled = true; fq.Enabled = true;
                    sh.Enabled = false; qsh.Enabled = false;
                    sz.Enabled = false; syz.Enabled = false; xyz.Enabled = false; mz.Enabled = false; tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;

                    pic1.Visible = false;pic1.Image = null;
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.Edit:
                    yl.Enabled = false; xz.Enabled = false; xg.Enabled = false; sc.Enabled = false;
                    AddRow.Enabled = true; DelRow.Enabled = true; 
                    bc.Enabled = true; fq.Enabled = true;
                    sh.Enabled = false; qsh.Enabled = false;
                    sz.Enabled = false; syz.Enabled = false; xyz.Enabled = false; mz.Enabled = false; tc.Enabled = true; 

                    Sub_LrtextStatus(true);

                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false; pic1.Image = null;

                    break;

            }
        }//单据状态

        /// <summary>
        /// Reloads BillOld by its HInterID and writes header and entries into the form, the
        /// reverse of Sub_SaveBill.
        /// </summary>
        public void Sub_ShowBill()
        {
            DAL.ClsIF_Material_View omaterialView = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View ounitView = new DAL.ClsIF_Unit_View();
            DAL.ClsGy_Source_View ogy_sourceView = new DAL.ClsGy_Source_View();
            DAL.ClsGy_EquipMent_View ogy_EquipMentView = new DAL.ClsGy_EquipMent_View();
            DAL.ClsGy_Group_View ogy_GroupView = new DAL.ClsGy_Group_View();
            DAL.ClsIF_Employee_View oEmpView = new DAL.ClsIF_Employee_View();

            // If the load fails, the message is shown and the method returns before anything is
            // cleared, so the previous bill stays on screen.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            { MessageBox.Show(ClsPub.sExeReturnInfo, "提示"); return; }
            // Clearing runs only after a successful load; it resets the header and rebuilds the
            // grid through initGrid before the new values are written.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            // When the material lookup fails, the number, name and model boxes keep the blanks
            // left by Sub_ClearBill. The Tag still receives the stored id on the next line, and
            // because it is set after the Text, the TextChanged reset cannot overwrite it.
            if (omaterialView.GetInfoByID(BillOld.omodel.HMaterID))
            { txtHMaterID.Text = omaterialView.omodel.HNumber; txtHMaterName.Text = omaterialView.omodel.HName; txtHMaterModel.Text = omaterialView.omodel.HModel; }
            txtHMaterID.Tag = BillOld.omodel.HMaterID.ToString();
            // Only the unit name is shown, and it is left blank when the unit id is not found.
            txtHUnitID.Text = ounitView.GetInfoByID(BillOld.omodel.HUnitID) ? ounitView.omodel.HName : "";
            txtHUnitID.Tag = BillOld.omodel.HUnitID.ToString();
            txtHBarCode_Pack.Text = BillOld.omodel.HBarCode_Pack;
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
            int i = 0;
            foreach (ClsSc_PackUnionBillSub oDetail in BillOld.DetailColl)
            {
                // A row is added only when i reaches the last existing row. With 3 rows after
                // initGrid, rows 0 and 1 are reused and a row is added at i = 2, giving 4 rows.
                if (i >= grdMain.RowCount - 1) grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oDetail.HMaterID;
                if (omaterialView.GetInfoByID(oDetail.HMaterID))
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = omaterialView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = omaterialView.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = omaterialView.omodel.HModel;
                }
                grdMain.Rows[i].Cells[HUnitIDCol].Value = oDetail.HUnitID;
                if (ounitView.GetInfoByID(oDetail.HUnitID))
                { grdMain.Rows[i].Cells[HUnitNumberCol].Value = ounitView.omodel.HNumber; grdMain.Rows[i].Cells[HUnitNameCol].Value = ounitView.omodel.HName; }
                grdMain.Rows[i].Cells[HQtyCol].Value = oDetail.HQty;
                grdMain.Rows[i].Cells[HSourceIDCol].Value = oDetail.HSourceID;
                if (ogy_sourceView.GetInfoByID(oDetail.HSourceID))
                { grdMain.Rows[i].Cells[HSourceNumberCol].Value = ogy_sourceView.omodel.HNumber; grdMain.Rows[i].Cells[HSourceNameCol].Value = ogy_sourceView.omodel.HName; }
                grdMain.Rows[i].Cells[HEquipIDCol].Value = oDetail.HEquipID;
                if (ogy_EquipMentView.GetInfoByID(oDetail.HEquipID))
                { grdMain.Rows[i].Cells[HEquipNumberCol].Value = ogy_EquipMentView.omodel.HNumber; grdMain.Rows[i].Cells[HEquipNameCol].Value = ogy_EquipMentView.omodel.HName; }
                grdMain.Rows[i].Cells[HGroupIDCol].Value = oDetail.HGroupID;
                if (ogy_GroupView.GetInfoByID(oDetail.HGroupID))
                { grdMain.Rows[i].Cells[HGroupNumberCol].Value = ogy_GroupView.omodel.HNumber; grdMain.Rows[i].Cells[HGroupNameCol].Value = ogy_GroupView.omodel.HName; }
                grdMain.Rows[i].Cells[HWorkerIDCol].Value = oDetail.HWorkerID;
                if (oEmpView.GetInfoByID(oDetail.HWorkerID))
                { grdMain.Rows[i].Cells[HWorkerNumberCol].Value = oEmpView.omodel.HNumber; grdMain.Rows[i].Cells[HWorkerNameCol].Value = oEmpView.omodel.HName; }
                grdMain.Rows[i].Cells[HScanDateCol].Value = oDetail.HScanDate;
                grdMain.Rows[i].Cells[HBarCodeCol].Value = oDetail.HBarCode;
                // Shows each entry's stored pack barcode. On the next save, though, every entry
                // takes the header box's value instead.
                grdMain.Rows[i].Cells[HBarCode_PackCol].Value = oDetail.HBarCode_Pack;
                grdMain.Rows[i].Cells[HCloseManCol].Value = oDetail.HCloseMan;
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oDetail.HCloseType;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oDetail.HRemark;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oDetail.HSourceInterID;
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oDetail.HSourceEntryID;
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oDetail.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oDetail.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oDetail.HRelationQty;
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oDetail.HRelationMoney;
                i++;
            }
            // Totals are recomputed before Sub_OperStatus, which reads the audit labels written
            // above.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// Replaces the grid contents with one row for each row of ds.Tables[0] and leaves every
        /// header field except txtHBarCode_Pack as it was. ds must hold at least one row, because
        /// row 0 feeds the pack barcode box; tm_Click checks this before calling. The scan date
        /// comes from HMakeDate, and the pack barcode, relation quantity and relation money cells
        /// are set to 0.
        /// </summary>
        public void Sub_ShowBarCode(DataSet ds)
        {
            DAL.ClsIF_Material_View omaterialView = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View ounitView = new DAL.ClsIF_Unit_View();
            DAL.ClsGy_Source_View ogy_sourceView = new DAL.ClsGy_Source_View();
            DAL.ClsGy_EquipMent_View ogy_EquipMentView = new DAL.ClsGy_EquipMent_View();
            DAL.ClsGy_Group_View ogy_GroupView = new DAL.ClsGy_Group_View();
            DAL.ClsIF_Employee_View oEmpView = new DAL.ClsIF_Employee_View();
            int i = 0;

            // The box takes the HBarCodeType value of the first row.
            txtHBarCode_Pack.Text = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HBarCodeType"]);

            initGrid();

            for (i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
            {
                if (i >= grdMain.RowCount - 1) grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HMaterIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HMaterID"]);
                if (omaterialView.GetInfoByID(ClsPub.isLong(ds.Tables[0].Rows[i]["HMaterID"])))
                {
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = omaterialView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = omaterialView.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = omaterialView.omodel.HModel;
                    // The unit id comes from the material record. When the material lookup fails,
                    // the unit cell keeps whatever initGrid left, and the next line converts it
                    // with ClsPub.isLong.
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = omaterialView.omodel.HUnitID;
                }
                else { grdMain.Rows[i].Cells[HMaterNumberCol].Value = ""; grdMain.Rows[i].Cells[HMaterNameCol].Value = ""; grdMain.Rows[i].Cells[HMaterModelCol].Value = ""; }

                grdMain.Rows[i].Cells[HUnitIDCol].Value = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                if (ounitView.GetInfoByID(ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value)))
                {
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = ounitView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = ounitView.omodel.HName;
                }
                else { grdMain.Rows[i].Cells[HUnitNumberCol].Value = ""; grdMain.Rows[i].Cells[HUnitNameCol].Value = ""; }

                // Quantity passes through ClsPub.isSingle here, whereas Sub_ShowBill writes the
                // stored detail value directly.
                grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isSingle(ds.Tables[0].Rows[i]["HQty"]);

                grdMain.Rows[i].Cells[HScanDateCol].Value = ClsPub.isDate(ds.Tables[0].Rows[i]["HMakeDate"]);
                grdMain.Rows[i].Cells[HBarCodeCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[i]["HBarCode"]);
                grdMain.Rows[i].Cells[HBarCode_PackCol].Value = 0;
                grdMain.Rows[i].Cells[HRemarkCol].Value = "";
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = ClsPub.isStrNull(ds.Tables[0].Rows[i]["HSourceBillNo"]);
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HSourceInterID"]);
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HSourceEntryID"]);
                // The source bill type is stored as a number here, and Sub_SaveBill reads it back
                // as a string with isStrNull.
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = ClsPub.isLong(ds.Tables[0].Rows[i]["HSourceBillType"]);
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = 0;
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = 0;
            }

            Sub_OperStatus();
        }

        /// <summary>
        /// Checks that a product is chosen (its Tag is not 0; the Tag becomes "0" whenever the
        /// product text is emptied), and that IsExistBillNo finds no other bill with this number,
        /// given the status and BillOld's id. Rows without a material id are dropped later by
        /// Sub_SaveBill rather than refused here.
        /// </summary>
        private Boolean Sub_AllowSave()
        {
            //判断非空
            if (ClsPub.isLong(txtHMaterID.Tag) == 0)
            { MessageBox.Show("产品没有选择！", "提示"); return false; }
            //判断重复
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            { MessageBox.Show("单据号重复！", "提示"); return false; }
            //：检验
            bool bIsValidated = false;
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (!IsNullRow(i))
                {
                    bIsValidated = true;
                    break;
                }
            }
            return true;
        }

        private Boolean Sub_SaveBill()
        {ClsSc_PackUnionBillSub SubDetail = new ClsSc_PackUnionBillSub(); BillNew = new ClsSc_PackUnionBill(); 
            // Moving focus to lblCaption takes it off the grid and the text boxes, which ends any
            // cell edit in progress before values are read.
            lblCaption.Focus();
            if (!Sub_AllowSave()) return false;
            //单据主内码
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit) BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse) BillNew.omodel.HInterID = BillOld.omodel.HInterID;

            //取会计年月
            int iYear = 0; int iPeriod = 0; string sInfor = "";
            // Fun_AllowYearPeriod turns the bill date into an accounting year and period. A date
            // it rejects stops the save with its message.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref iYear, ref iPeriod, ref sInfor))
            { MessageBox.Show(sInfor, "提示"); return false; }
            BillNew.omodel.HYear = iYear; BillNew.omodel.HPeriod = iPeriod;

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;

            BillNew.omodel.HICMOBillNo = txtHICMOBillNo.Text.Trim();
            // The Tag holds the id as a string ("0" by default from the designer), so isLong of
            // "0" gives 0.
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag.ToString());
            BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag.ToString());
            BillNew.omodel.HBarCode_Pack = txtHBarCode_Pack.Text.Trim();

            BillNew.omodel.HRemark = txtHRemark.Text.Trim();

            BillNew.DetailColl = new List<ClsSc_PackUnionBillSub>();
            int i;

            for (i = 0; i <= grdMain.RowCount - 1; i++)
            {
                // Rows with material id 0 are skipped. This drops empty rows and rows whose F7
                // lookup was cancelled.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) == 0) continue;
                ClsSc_PackUnionBillSub oDetail = new ClsSc_PackUnionBillSub();
                // HEntryID is the grid row index, not a running count: filled rows 0 and 2 with
                // row 1 empty give entry ids 0 and 2.
                oDetail.HEntryID = i;  //单据分录内码（主要用于修改）
                oDetail.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                oDetail.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                oDetail.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);

                oDetail.HSourceID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceIDCol].Value);
                oDetail.HEquipID = ClsPub.isLong(grdMain.Rows[i].Cells[HEquipIDCol].Value);
                oDetail.HGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HGroupIDCol].Value);
                oDetail.HWorkerID = ClsPub.isLong(grdMain.Rows[i].Cells[HWorkerIDCol].Value);

                // An empty scan date is stamped with the current time at save.
                if (ClsPub.isStrNull(grdMain.Rows[i].Cells[HScanDateCol].Value) == "")
                    oDetail.HScanDate = System.DateTime.Now;
                else
                    oDetail.HScanDate = ClsPub.isDate(grdMain.Rows[i].Cells[HScanDateCol].Value);

                oDetail.HBarCode = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBarCodeCol].Value);
                // Every entry takes the header's pack barcode, whatever its own grid column shows.
                oDetail.HBarCode_Pack = txtHBarCode_Pack.Text.Trim();

                oDetail.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);

                oDetail.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                // The hidden close-type column is read through ClsPub.isBool.
                oDetail.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);

                oDetail.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                oDetail.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                oDetail.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                oDetail.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                oDetail.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                oDetail.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);

                BillNew.DetailColl.Add(oDetail);
            }

            // Add adds a new bill. Every other status calls ModifyBill with the HInterID copied
            // from BillOld above.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                if (!BillNew.AddBill(ref ClsPub.sExeReturnInfo)) //新增单据
                { MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示"); return false; }
            }
            else
            {
                // ModifyBill receives the HInterID copied from BillOld at the top of this method.
                if (!BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo)) //修改单据
                { MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示"); return false; }
            }

            BillChange = true;
            MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");

            // After an add, BillOld takes the new HInterID before Sub_ShowBill. The status
            // switches to Browse afterwards, and Sub_OperStatus then sets the viewing
            // buttons.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                Sub_ShowBill();
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            }
            else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Edit)
            {
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            }
            Sub_OperStatus();

            return true;
        }

        #endregion

        #region  *****表格函数

        /// <summary>
        /// Sets 36 columns to match the constants 0 to 35, applies initGridFst under the form's
        /// Name, then sets captions, hides the tag, close, id and decimal columns, and hands a
        /// column list to initGridLast along with oSumGrid.
        /// </summary>
        private void initGrid()
        {
            //格式
            grdMain.ColumnCount = 36;
            // initGridFst receives the form's Name, the same key that SaveGrid and DefaultGridView
            // use.
            Xt_BaseBillFun.initGridFst(grdMain,Name);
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
            grdMain.Columns[HBarCodeCol].HeaderText = "产品条码";
            grdMain.Columns[HBarCode_PackCol].HeaderText = "外箱条码";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭";
            grdMain.Columns[HCloseTypeCol].HeaderText = "关闭类型";

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            //格式

            //隐藏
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
            //隐藏

            //计算行
            string[] sRow = { HMaterNumberCol + ",", HQtyCol + ",", HUnitNumberCol + ",", HSourceNumberCol + ",", HEquipNumberCol + ","
                              , HGroupNumberCol + ",", HWorkerNumberCol + ",", HScanDateCol + ",", HBarCodeCol + ",", HRemarkCol.ToString() },sRowF1=new string[]{""};

            // The list is the column indexes, each followed by a comma except the last:
            // "3,9,7,11,14,17,20,22,23,27". sRowF1 contributes an empty second string.
            Xt_BaseBillFun.initGridLast(String.Concat(sRow), String.Concat(sRowF1), oSumGrid);
        }

        /// <summary>
        /// With sTag 0, rewrites the quantity through ClsPub.isDoule, using the integer in
        /// HQtyDecimalCol as its second argument. grdMain_CellEndEdit calls it with 0 for the
        /// edited row.
        /// </summary>
        private void RowCount(int sRow,int sTag)
        {
            //数量
            if (sTag==0)
                grdMain.Rows[sRow].Cells[HQtyCol].Value = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value,ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
            else
            {
                Double dTemp=0;

            }
        }

        /// <summary>
        /// Returns true for any cell and only clears oSumGrid.EditStatus, which Sub_GridKey sets to
        /// true.
        /// </summary>
        public Boolean CheckGridCell(Pub_Class.Cell oCell)
        {
            int iTempRow = oCell.Row;
            int iTempCol = oCell.Col;

            oSumGrid.EditStatus = false;
            return true;
        }

        /// <summary>
        /// Returns true for any row. grdMain_CellLeave calls it with the row held in
        /// oSumGrid.OldCell.
        /// </summary>
        private Boolean CheckGridRow(int Row)
        {
            Cell CurrentCell = new Cell();
            int i = 0;
            return true;
        }

        /// <summary>
        /// Grid lookups for the text-box editor. F7 opens the selector for the column
        /// being edited. A chosen item fills the id, number and name cells, and the editor text is
        /// set too, so the number is what stays in the cell when the edit ends. Cancelling clears
        /// all three, and a material id of 0 makes the save skip the row. Nothing happens outside
        /// Add and Edit.
        /// </summary>
        private void Sub_GridKey(int sKeyCode,int sRow,int sCol,DataGridViewTextBoxEditingControl oEdit)
    {
            DAL.ClsIF_Material_View omaterialView = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View ounitView = new DAL.ClsIF_Unit_View();
            DAL.ClsGy_Source_View ogy_sourceView = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Group_View ogy_GroupView = new DAL.ClsGy_Group_View();
            DAL.ClsIF_Employee_View oEmpView = new DAL.ClsIF_Employee_View();
            DAL.ClsGy_EquipMent_View ogy_EquipMentView = new DAL.ClsGy_EquipMent_View();



        if (!grdStatus) return;
            // EditStatus is raised for every key pressed in the editor during Add or Edit, not
            // only for F7.
            oSumGrid.EditStatus = true; //进入表编辑状态

            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            omaterialView.WherePart = "";
                            if (omaterialView.RefreshView())
                            {
                                // Ids are stored in the cells as strings here, and Sub_SaveBill
                                // converts them back with isLong.
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = omaterialView.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = omaterialView.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = omaterialView.omodel.HName;
                                grdMain.Rows[sRow].Cells[HMaterModelCol].Value = omaterialView.omodel.HModel;
                                EditingControl.Text = omaterialView.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                            }
                            break;
                        case HUnitNumberCol:
                            ounitView.WherePart = "";
                            if (ounitView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = ounitView.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = ounitView.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = ounitView.omodel.HName;
                                EditingControl.Text = ounitView.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HUnitIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                            }
                            break;

                        case HSourceNumberCol:
                            ogy_sourceView.WherePart = "";
                            if (ogy_sourceView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = ogy_sourceView.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = ogy_sourceView.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = ogy_sourceView.omodel.HName;
                                EditingControl.Text = ogy_sourceView.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";
                            }
                            break;

                        case HEquipNumberCol:
                            ogy_EquipMentView.WherePart = "";
                            if (ogy_EquipMentView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HEquipIDCol].Value = ogy_EquipMentView.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HEquipNumberCol].Value = ogy_EquipMentView.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HEquipNameCol].Value = ogy_EquipMentView.omodel.HName;
                                EditingControl.Text = ogy_EquipMentView.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HEquipIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HEquipNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HEquipNameCol].Value = "";
                            }
                            break;

                        case HGroupNumberCol:
                            ogy_GroupView.WherePart = "";
                            if (ogy_GroupView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = ogy_GroupView.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = ogy_GroupView.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = ogy_GroupView.omodel.HName;
                                EditingControl.Text = ogy_GroupView.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                            }
                            break;

                        case HWorkerNumberCol:
                            oEmpView.WherePart = "";
                            if (oEmpView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = oEmpView.omodel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = oEmpView.omodel.HNumber;
                                grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = oEmpView.omodel.HName;
                                EditingControl.Text = oEmpView.omodel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = "";
                            }
                            break;
                    }
                    break;
                case (int)Keys.F6:
                    int l = sCol;
                    break;
          
            }
        }

        private Boolean IsNullRow(int Row)
        {
            return true;
        }

        #endregion

        #region ******grdMain事件
        /// <summary>
        /// The edit is cancelled whenever Xt_BaseBillFun.AllowEdit returns true for the current
        /// column, given grdStatus and oSumGrid.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int col = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, col))
            {
                e.Cancel = true;	//指定不允许进入编辑状态
            }
        }

        /// <summary>
        /// After each scroll, recomputes the totals and lets oSumGrid redisplay the current row.
        /// </summary>
        private void grdMain_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// DataGridView reuses one editing control for a column type, so the KeyDown handler is
        /// removed here. Without that, the next EditingControlShowing would add a second handler
        /// and each key would run Sub_GridKey twice. RowCount with sTag 0 rewrites the quantity on
        /// the edited row.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex,0);

            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new System.Windows.Forms.KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
            
        }

        /// <summary>
        /// Runs only in Add and Edit. It recomputes the totals and passes the row held in
        /// oSumGrid.OldCell to CheckGridRow.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row)) return;
        }


        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Only text-box editors get the KeyDown handler, and nothing is attached when there is no
        /// current cell.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = ((DataGridViewTextBoxEditingControl)(e.Control));
                    EditingControl.KeyDown += new System.Windows.Forms.KeyEventHandler(EditingControl_KeyDown);
                }
            }
         }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // CurrentRow and CurrentCell identify the cell under edit, and e.KeyValue is compared
            // with (int)Keys.F7 inside Sub_GridKey.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        #endregion

        #region **********表格控件函数



        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }


        /// <summary>
        /// On success the Text is set before the Tag, so the TextChanged handler sees a non-empty
        /// text and leaves the Tag alone. On a cancelled selection the three boxes are blanked; the
        /// blank number fires txtHMaterID_TextChanged, which resets the Tag to "0", so
        /// Sub_AllowSave refuses the save.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {

            DAL.ClsIF_Material_View omaterialView = new DAL.ClsIF_Material_View();


            if (omaterialView.RefreshView())
            {


                this.txtHMaterID.Text = omaterialView.omodel.HNumber;
                this.txtHMaterID.Tag = omaterialView.omodel.HItemID.ToString();
                this.txtHMaterName.Text = omaterialView.omodel.HName;
                this.txtHMaterModel.Text = omaterialView.omodel.HModel;
            }
            else { this.txtHMaterID.Text = ""; this.txtHMaterName.Text = ""; this.txtHMaterModel.Text = ""; }

        }

        /// <summary>
        /// Emptying the product number by hand has the same effect: the id is dropped, and the name
        /// and model are cleared.
        /// </summary>
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHMaterID.Text.Trim() == "") { this.txtHMaterID.Tag = "0"; this.txtHMaterName.Text = "";this.txtHMaterModel.Text=""; }
        }

        /// <summary>
        /// Selection is left to BLL.ClsBaseSelect.SetTextByUnit, which receives the unit box.
        /// </summary>
        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByUnit(this.txtHUnitID);
        }

        /// <summary>
        /// Only the id is cleared, since no separate unit name box exists.
        /// </summary>
        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHUnitID.Text.Trim() == "") { this.txtHUnitID.Tag = "0";  }
        }

        #endregion

        #region ******grdMain右键菜单
        /// <summary>
        /// Wired to the entries of the qt drop-down, which the designer hides. Each one calls the
        /// same routine as the matching toolbar action.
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

        /// <summary>
        /// Opens the column-hiding dialog for grdMain under the form's Name, then, once the dialog
        /// closes, applies the stored hidden-column setting from under ClsPub.AppPath.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide oForm = new BLL.Gy_GridView_Hide();
            oForm.KeyItem = Name;
            oForm.oGrd = grdMain;
            oForm.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, Name, Pub_Class.ClsPub.AppPath);
        }


      
        /// <summary>
        /// Opens the barcode edit dialog in Add status with the current bill number as HBillType,
        /// then reads barcodes back by that bill number. A null or empty result leaves the grid as
        /// it was; otherwise Sub_ShowBarCode rebuilds it. The designer hides the tm button.
        /// </summary>
        private void tm_Click(object sender, EventArgs e)
        {

            DAL.ClsGy_BarCodeEdit_Ctl oCtl = new DAL.ClsGy_BarCodeEdit_Ctl();


            if (grdMain.CurrentRow == null) { }
            DataSet ds;
            WarM.Gy_BarCodeEdit oForm = new WarM.Gy_BarCodeEdit();
            oForm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            oForm.HBillType =this.txtHBillNo.Text.Trim();
            oForm.ShowDialog();
            // Runs after ShowDialog returns, so it reads whatever the dialog stored under this
            // bill number.
            ds = oCtl.SetGridViewByBillNo(this.txtHBillNo.Text.Trim());
            if (ds == null) { return; }
            if (ds.Tables[0].Rows.Count == 0) {return; }
            Sub_ShowBarCode(ds);


        }
    }


}
