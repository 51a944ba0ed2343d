/*
 * Shows, enters, edits and saves one production report tied to a single process line of a flow
 * card. A one-shot timer tick either reloads BillOld by its HInterID (Browse) or starts a new bill
 * (any other status). Ids are kept as strings in control Tags and names in Text; both picker
 * buttons and Sub_ShowBill fill them in pairs. Saving validates the input, builds a fresh BillNew
 * from the controls, adds or modifies the record, then reloads it through Sub_ShowBill, which puts
 * the form back in Browse and lets Sub_OperStatus set the toolbar.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace WorkM
{
    /// <summary>
    /// 产量汇报单: the output of one process line of a flow card (工序流转卡), as Sc_ProcExchReportList
    /// opens it: a chosen report is shown (BillStatus browse, BillOld), a new one is entered and saved;
    /// BillChange tells the list to refresh.
    /// </summary>
    public partial class Sc_ProcExchReport_Fast : Form
    {
        public const string ModName = "3773";
        public string ModCaption = "产量汇报单";

        /// <summary>
        /// BillNew is rebuilt from the controls on every save. BillOld holds the loaded record and
        /// supplies the HInterID used for reloading, the edit check and modifying.
        /// </summary>
        public DAL.ClsSc_ProcExchReport BillNew = new DAL.ClsSc_ProcExchReport();
        public DAL.ClsSc_ProcExchReport BillOld = new DAL.ClsSc_ProcExchReport();
        /// <summary>
        /// Set to true only after a successful save and never reset in this class.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Drives Sub_OperStatus and chooses between AddBill and ModifyBill on save. The opener
        /// sets it before the first timer tick.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;

        public Sc_ProcExchReport_Fast()
        {
            InitializeComponent();
        }

        private void Sc_ProcExchReport_Fast_Load(object sender, EventArgs e)
        {
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled before loading, so a message box or a slow load cannot cause a
            // second tick and a second load.
            timer1.Enabled = false;
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        private void xz_Click(object sender, EventArgs e)
        {
            Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }

        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //新增单据
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsSc_ProcExchReport();
            // Replacing BillOld as well drops the previously loaded id, so the next save takes the
            // Add branch.
            BillOld = new DAL.ClsSc_ProcExchReport();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // The chained assignment puts "0" in all four Tags. Sub_AllowSave then rejects the
            // bill until a flow card line is picked.
            txtHProcExchBillNo.Tag = txtHICMOBillNo.Tag = txtHMaterID.Tag = txtHProcID.Tag = "0";
            txtHMaker.Text = ClsPub.CurUserName;
            txtHChecker.Text = "";
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            Sub_OperStatus();
        }

        //修改单据
        private void Sub_EditBill()
        {
            // The bill is reloaded from the database before HChecker is tested, so a check made
            // after this form loaded still blocks editing.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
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
        }

        //工具条状态
        private void Sub_OperStatus()
        {
            // Add and Edit both count as editing. Example: in Browse with an empty checker, xz and
            // xg are on while bc and gbUp are off. Once checked, xg is off as well.
            bool bEdit = BillStatus != ClsPub.Enum_BillStatus.Browse;
            xz.Enabled = !bEdit;
            xg.Enabled = !bEdit && txtHChecker.Text.Trim() == "";
            bc.Enabled = bEdit;
            gbUp.Enabled = bEdit;
            // The bill number is editable only in Add, so a modify keeps the number the record
            // already has.
            txtHBillNo.Enabled = BillStatus == ClsPub.Enum_BillStatus.Add;
        }

        //显示单据
        public void Sub_ShowBill()
        {
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Process_View oProcess = new DAL.ClsGy_Process_View();
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHProcExchBillNo.Text = BillOld.omodel.HProcExchBillNo;
            txtHProcExchBillNo.Tag = BillOld.omodel.HProcExchInterID.ToString();
            txtHProcExchEntryID.Text = BillOld.omodel.HProcExchEntryID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            txtHICMOBillNo.Tag = BillOld.omodel.HICMOInterID.ToString();
            txtHMaterID.Tag = BillOld.omodel.HMaterID.ToString();
            if (oMater.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = oMater.omodel.HName;
            }
            txtHProcID.Tag = BillOld.omodel.HProcID.ToString();
            if (oProcess.GetInfoByID(BillOld.omodel.HProcID))
            {
                txtHProcID.Text = oProcess.omodel.HName;
            }
            // The Tag is set after the Text because setting an empty Text fires
            // txtHEmpID_TextChanged, which sets the Tag to "0". In this order the stored id
            // survives even when the name lookup fails.
            if (oEmp.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = oEmp.omodel.HName;
            }
            txtHEmpID.Tag = BillOld.omodel.HEmpID.ToString();
            txtHQty.Text = BillOld.omodel.HQty.ToString();
            txtHBadCount.Text = BillOld.omodel.HBadCount.ToString();
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHMaker.Text = BillOld.omodel.HMaker;
            txtHChecker.Text = BillOld.omodel.HChecker;
            // Any successful display, including the one after a save, leaves the form in Browse.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            Sub_OperStatus();
        }

        //判断是否允许保存
        private bool Sub_AllowSave()
        {
            // A Tag of "0" from Sub_AddBill, or a card that was never picked, stops the save here.
            if (ClsPub.isLong(txtHProcExchBillNo.Tag) == 0)
            {
                MessageBox.Show("流转卡没有选择！", "提示");
                return false;
            }
            // Zero or negative quantities are refused, e.g. "0" or "-5".
            if (ClsPub.isDoule(txtHQty.Text) <= 0)
            {
                MessageBox.Show("汇报数量必须大于0！", "提示");
                return false;
            }
            // A true result means the bill number counts as taken, and the save is blocked. The
            // status and the current id are passed along with the number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            return true;
        }

        //保存单据
        private bool Sub_SaveBill()
        {
            // A new instance is created so that no field from an earlier save carries into this
            // one.
            BillNew = new DAL.ClsSc_ProcExchReport();
            if (!Sub_AllowSave()) return false;
            int iYear = 0;
            int iPeriod = 0;
            string sMsg = "";
            // The year and period are derived from the bill date. If that fails, its message is
            // shown and nothing is written.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sMsg))
            {
                MessageBox.Show(sMsg, "提示");
                return false;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HProcExchInterID = ClsPub.isLong(txtHProcExchBillNo.Tag);
            BillNew.omodel.HProcExchEntryID = ClsPub.isLong(txtHProcExchEntryID.Text);
            BillNew.omodel.HProcExchBillNo = txtHProcExchBillNo.Text.Trim();
            BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOBillNo.Tag);
            BillNew.omodel.HICMOBillNo = txtHICMOBillNo.Text.Trim();
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HProcID = ClsPub.isLong(txtHProcID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HQty = ClsPub.isDoule(txtHQty.Text);
            BillNew.omodel.HBadCount = ClsPub.isDoule(txtHBadCount.Text);
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            bool bOk;
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                bOk = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                // In Edit the id is copied from BillOld, so ModifyBill updates the record that was
                // loaded.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
                bOk = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (!bOk)
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
            BillChange = true;
            MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
            // The saved id is copied into BillOld so that Sub_ShowBill reloads the record just
            // written and returns the form to Browse.
            BillOld.omodel.HInterID = BillNew.omodel.HInterID;
            Sub_ShowBill();
            return true;
        }

        //选流转卡的工序行: 流转卡号、任务单、产品(流转卡的产品, 没有时是其物料)与工序取自流转卡
        private void cmdHProcExchBillNo_Click(object sender, EventArgs e)
        {
            DAL.Cls_S_Sc_ProcessExchangeBill oSelect = new DAL.Cls_S_Sc_ProcessExchangeBill();
            // If nothing is chosen the method returns and every field stays as it was. Only the
            // first selected line is used.
            if (!oSelect.Refresh("")) return;
            DBUtility.BillSelect oBill = oSelect.oBillSelectColl[0];
            // The CASE takes HMaterID2 when it is non-zero and HMaterID otherwise. Example:
            // HMaterID2 = 0 and HMaterID = 15 gives 15.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select m.HBillNo, m.HICMOInterID, m.HICMOBillNo, CASE WHEN m.HMaterID2 <> 0 THEN m.HMaterID2 ELSE m.HMaterID END AS HMaterID, s.HProcID from Sc_ProcessExchangeBillMain m"
                + " join Sc_ProcessExchangeBillSub s on s.HInterID = m.HInterID where m.HInterID = @p0 and s.HEntryID = @p1", "Sc_ProcessExchangeBillMain", ref ClsPub.sExeReturnInfo, oBill.BillMainID, oBill.BillSubID);
            // Every control is assigned after this check, so an empty result leaves the form
            // unchanged.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("未查询到流转卡信息！", "提示");
                return;
            }
            DataRow oRow = ds.Tables[0].Rows[0];
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Process_View oProcess = new DAL.ClsGy_Process_View();
            txtHProcExchBillNo.Text = ClsPub.isStrNull(oRow["HBillNo"]);
            // The card and entry ids come from the selection, not from the query row.
            txtHProcExchBillNo.Tag = oBill.BillMainID.ToString();
            txtHProcExchEntryID.Text = oBill.BillSubID.ToString();
            txtHICMOBillNo.Text = ClsPub.isStrNull(oRow["HICMOBillNo"]);
            txtHICMOBillNo.Tag = ClsPub.isLong(oRow["HICMOInterID"]).ToString();
            txtHMaterID.Tag = ClsPub.isLong(oRow["HMaterID"]).ToString();
            // If the material or process lookup fails, the name is blank but the Tag still holds
            // the id.
            txtHMaterID.Text = oMater.GetInfoByID(ClsPub.isLong(oRow["HMaterID"])) ? oMater.omodel.HName : "";
            txtHProcID.Tag = ClsPub.isLong(oRow["HProcID"]).ToString();
            txtHProcID.Text = oProcess.GetInfoByID(ClsPub.isLong(oRow["HProcID"])) ? oProcess.omodel.HName : "";
        }

        //职员
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            if (oEmp.RefreshView())
            {
                txtHEmpID.Text = oEmp.oModel.HName;
                txtHEmpID.Tag = oEmp.oModel.HItemID.ToString();
            }
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            // Clearing the employee name resets the Tag to "0", so a stale id is not saved with an
            // empty name.
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }
    }
}
