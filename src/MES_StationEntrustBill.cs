/*
 * A form for one header-only outsourcing bill. The user scans a flow card number, then the number
 * of one of its outsourced processes, then a supplier, then enters a quantity. Handlers share the
 * card and process keys in two fields and keep lookup IDs in the Tag of each text box. Saving
 * fills a fresh bill from NewBill, so subclasses change which bill type is stored without touching
 * the flow, and the saved bill is then reloaded by its HInterID. The process scan depends on the
 * card scan that comes before it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DAL;
using DBUtility;
using Model;
using Pub_Class;
using SQLHelper;

namespace WorkM
{
    /// <summary>
    /// 委外发出/委外接收: the bill of a flow card process sent to or taken back from a supplier.
    /// MES_StationEntrustInBill and MES_StationEntrustOutBill are this form over their own bill
    /// class (NewBill); both bills keep the header fields of ClsSc_StationEntrustInBillMain.
    /// The caller's BillStatus picks the start: browse shows BillOld, edit shows it open for
    /// editing, any other starts a new bill.
    /// </summary>
    public partial class MES_StationEntrustBill : Form
    {
        /// <summary>
        /// Read once at load to choose the start mode, then kept as Add, Browse or Edit. It drives
        /// which buttons are enabled and whether a save adds or modifies.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// Set to true after every successful save and never set back to false here.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// The bill shown on the form; the HInterID of its omodel is what Sub_ShowBill loads and
        /// what ModifyBill updates.
        /// </summary>
        protected ClsXt_BaseBill oBillOld;
        //扫描的流转卡(hmainid)及其工序(hsubid)
        private long lngBillKey = 0;
        /// <summary>
        /// 0 means no outsourced process is chosen; Sub_AllowSave refuses to save while it is 0.
        /// </summary>
        private long lngBillSubKey = 0;

        public MES_StationEntrustBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every save and every duplicate check creates a new object through this method, so an
        /// override changes the bill type in all of them.
        /// </summary>
        protected virtual ClsXt_BaseBill NewBill() { return new ClsSc_StationEntrustInBill(); }

        /// <summary>
        /// The cast depends on every bill from NewBill keeping its header as
        /// ClsSc_StationEntrustInBillMain.
        /// </summary>
        private ClsSc_StationEntrustInBillMain omodel { get { return (ClsSc_StationEntrustInBillMain)oBillOld.omodel; } }

        private void MES_StationEntrustBill_Load(object sender, EventArgs e)
        {
            // A caller that sets no bill gets an empty one, so omodel is never read from null.
            if (oBillOld == null) oBillOld = NewBill();
            // Sub_ShowBill sets BillStatus to Browse, so the requested mode is kept here and
            // restored afterwards; without this an Edit start would open read-only.
            ClsPub.Enum_BillStatus oStart = BillStatus;
            if (oStart == ClsPub.Enum_BillStatus.Browse || oStart == ClsPub.Enum_BillStatus.Edit)
            {
                Sub_ShowBill();
                BillStatus = oStart;
                Sub_OperStatus();
            }
            else
                Sub_AddBill();
        }

        private void Sub_AddBill()
        {
            // A new bill object means its HInterID is unset, and the later save takes the AddBill
            // path.
            oBillOld = NewBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            lngBillKey = 0;
            lngBillSubKey = 0;
            // The next bill number comes from the bill type, and any error text goes to
            // sExeReturnInfo.
            txtHBillNo.Text = ClsPub.CreateBillCode(oBillOld.BillType, ref ClsPub.sExeReturnInfo, true);
            Sub_OperStatus();
        }

        /// <summary>Reloads BillOld by its HInterID and writes it into the form.</summary>
        public void Sub_ShowBill()
        {
            // On failure the form keeps its current values and status and only shows the message.
            if (!oBillOld.ShowBill(omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            ClsGy_Process_View oProc = new ClsGy_Process_View();
            ClsGy_Material_View oMater = new ClsGy_Material_View();
            ClsGy_Supplier_View oSup = new ClsGy_Supplier_View();
            txtHBillNo.Text = omodel.HBillNo;
            dtpHDate.Value = omodel.HDate;
            txtHProcExchBillNo.Text = omodel.HProcExchBillNo;
            // Restores the card and process keys from the saved bill, so re-saving after an edit
            // keeps the same card without a rescan.
            lngBillKey = omodel.HProcExchInterID;
            lngBillSubKey = omodel.HProcExchEntryID;
            // The bill stores only IDs, so the process number shown is read back from the card
            // view; with no matching row it is left blank.
            DataTable dt = Fun_Card("hmainid=@p0 and hsubid=@p1", lngBillKey, lngBillSubKey);
            txtHProcNo.Text = dt != null && dt.Rows.Count > 0 ? ClsPub.isStrNull(dt.Rows[0]["工序号"]) : "";
            txtHProcID.Text = oProc.GetInfoByID(omodel.HProcID) ? oProc.omodel.HName : "";
            txtHProcID.Tag = omodel.HProcID.ToString();
            txtHMaterID.Text = oMater.GetInfoByID(omodel.HMaterID) ? oMater.omodel.HName : "";
            txtHMaterID.Tag = omodel.HMaterID.ToString();
            txtHICMOBillNo.Text = omodel.HICMOBillNo;
            txtHICMOBillNo.Tag = omodel.HICMOInterID.ToString();
            txtHSupID.Text = oSup.GetInfoByID(omodel.HSupID) ? oSup.omodel.HNumber : "";
            txtHSupID.Tag = omodel.HSupID.ToString();
            txtHSupName.Text = oSup.omodel.HName;
            txtHQty.Text = omodel.HQty.ToString();
            txtHPNL.Text = omodel.HPNL.ToString();
            txtHRemark.Text = omodel.HRemark;
            Sub_OperStatus();
        }

        /// <summary>
        /// Fields and Save are enabled only outside Browse, while Modify and New are enabled only
        /// in Browse.
        /// </summary>
        private void Sub_OperStatus()
        {
            bool bEdit = BillStatus != ClsPub.Enum_BillStatus.Browse;
            gbUp.Enabled = bEdit;
            bc.Enabled = bEdit;
            xg.Enabled = !bEdit;
            xz.Enabled = !bEdit;
        }

        //流转卡工序(h_v_Sc_ProcessExchangeBillList)中符合条件的行; 出错时为null
        private DataTable Fun_Card(string sWhere, params object[] oArgs)
        {
            // sWhere is pasted into the SQL text, so callers pass only fixed text with @p0, @p1
            // placeholders and put the values in oArgs in that order. Rows come back sorted by
            // process number.
            DataSet ds = new ClsCN().RunProcReturn("select * from h_v_Sc_ProcessExchangeBillList where " + sWhere + " order by 工序号", "h_v_Sc_ProcessExchangeBillList", ref ClsPub.sExeReturnInfo, oArgs);
            // Returns null on error, with the message left in ClsPub.sExeReturnInfo.
            return ds == null ? null : ds.Tables[0];
        }

        /// <summary>Enter loads the card by its number: product, task order; the process is then scanned.</summary>
        private void txtHProcExchBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            DataTable dt = Fun_Card("单据号=@p0", txtHProcExchBillNo.Text.Trim());
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("未查询到流转卡信息！", "提示");
                return;
            }
            // The card key is taken from the first returned row.
            lngBillKey = ClsPub.isLong(dt.Rows[0]["hmainid"]);
            // Clears the process and its fields, so a process from a card scanned earlier cannot
            // be saved with the new card.
            lngBillSubKey = 0;
            txtHProcNo.Text = "";
            txtHProcID.Text = "";
            txtHMaterID.Text = ClsPub.isStrNull(dt.Rows[0]["产品"]);
            txtHMaterID.Tag = ClsPub.isStrNull(dt.Rows[0]["HMaterID"]);
            txtHICMOBillNo.Text = ClsPub.isStrNull(dt.Rows[0]["任务单号"]);
            txtHICMOBillNo.Tag = ClsPub.isStrNull(dt.Rows[0]["hicmointerid"]);
            txtHProcNo.Focus();
        }

        /// <summary>Enter takes the card's process with this number; only an outsourced one (委外标记 1) is taken.</summary>
        private void txtHProcNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            // Only matches a process on the current card that has 委外标记 set to 1. For example, with
            // card key 1001 and 3 typed in, the values passed are @p0 = 1001 and @p1 = 3.
            DataTable dt = Fun_Card("hmainid=@p0 and 工序号=@p1 and 委外标记=1", lngBillKey, ClsPub.isLong(txtHProcNo.Text));
            if (dt == null || dt.Rows.Count == 0)
            {
                // A failed lookup also clears any earlier process, so a save stays blocked until a
                // valid one is scanned.
                lngBillSubKey = 0;
                MessageBox.Show("流转卡没有此委外工序，请重新输入！", "提示");
                return;
            }
            lngBillSubKey = ClsPub.isLong(dt.Rows[0]["hsubid"]);
            txtHProcID.Text = ClsPub.isStrNull(dt.Rows[0]["工序"]);
            txtHProcID.Tag = ClsPub.isStrNull(dt.Rows[0]["HProcID"]);
            txtHSupID.Focus();
        }

        private void txtHSupID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            ClsGy_Supplier_View oSup = new ClsGy_Supplier_View();
            // Found by supplier number; when it is not found, Tag becomes "0" so Sub_AllowSave
            // refuses the bill, and focus stays on this box.
            bool bFound = oSup.GetInfoByNumber(txtHSupID.Text.Trim());
            txtHSupID.Tag = bFound ? oSup.omodel.HItemID.ToString() : "0";
            txtHSupName.Text = bFound ? oSup.omodel.HName : "";
            if (bFound) txtHQty.Focus();
        }

        /// <summary>A process of a card, a supplier and a quantity above 0 are needed.</summary>
        private bool Sub_AllowSave()
        {
            // Checks run in order and only the first failing reason is shown.
            string sRefuse = "";
            if (lngBillKey == 0 || lngBillSubKey == 0) sRefuse = "流转卡委外工序没有扫描！";
            else if (ClsPub.isLong(txtHSupID.Tag) == 0) sRefuse = "供应商没有选择！";
            else if (ClsPub.isDoule(txtHQty.Text) <= 0) sRefuse = "数量必须大于0！";
            else if (NewBill().IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, omodel.HInterID)) sRefuse = "单据号重复！";
            if (sRefuse == "") return true;
            MessageBox.Show(sRefuse, "提示");
            return false;
        }

        private bool Sub_SaveBill()
        {
            if (!Sub_AllowSave()) return false;
            // Saving goes through a fresh bill object filled from the form, not through oBillOld.
            ClsXt_BaseBill oBill = NewBill();
            ClsSc_StationEntrustInBillMain m = (ClsSc_StationEntrustInBillMain)oBill.omodel;
            int iYear = 0, iPeriod = 0;
            string sInfo = "";
            // Year and period come from the bill date; if the date is refused, nothing is written.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sInfo))
            {
                MessageBox.Show(sInfo, "提示");
                return false;
            }
            m.HYear = iYear;
            m.HPeriod = iPeriod;
            m.HBillNo = txtHBillNo.Text.Trim();
            // Only the date part is stored; any time of day is dropped.
            m.HDate = dtpHDate.Value.Date;
            m.HProcExchInterID = lngBillKey;
            m.HProcExchEntryID = lngBillSubKey;
            m.HProcExchBillNo = txtHProcExchBillNo.Text.Trim();
            m.HProcID = ClsPub.isLong(txtHProcID.Tag);
            m.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            m.HICMOInterID = ClsPub.isLong(txtHICMOBillNo.Tag);
            m.HICMOBillNo = txtHICMOBillNo.Text.Trim();
            m.HSupID = ClsPub.isLong(txtHSupID.Tag);
            m.HQty = ClsPub.isDoule(txtHQty.Text);
            m.HPNL = ClsPub.isDoule(txtHPNL.Text);
            m.HRemark = txtHRemark.Text.Trim();
            // In Add mode a new bill is inserted; in Edit mode the bill with the shown HInterID is
            // replaced.
            bool bReturn = BillStatus == ClsPub.Enum_BillStatus.Add ? oBill.AddBill(ref ClsPub.sExeReturnInfo) : oBill.ModifyBill(omodel.HInterID, ref ClsPub.sExeReturnInfo);
            if (!bReturn)
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
            BillChange = true;
            MessageBox.Show("单据存盘完毕!单据号:" + m.HBillNo, "提示");
            // Copies the HInterID from the saved object into the shown bill, so Sub_ShowBill
            // reloads what was just saved and returns the form to Browse.
            omodel.HInterID = m.HInterID;
            Sub_ShowBill();
            return true;
        }

        private void xz_Click(object sender, EventArgs e)
        {
            Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {
            // Only unlocks the fields; they keep the values Sub_ShowBill wrote.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
        }

        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
