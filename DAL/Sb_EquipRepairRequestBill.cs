/*
 * Configures the base bill to read and write Sb_EquipRepairRequestBillMain and
 * Sb_EquipRepairRequestBillSub, reporting as 设备请修单 under bill type 3908.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSb_EquipRepairRequestBill : ClsXt_BaseBill<ClsSb_EquipRepairRequestBillMain, ClsSb_EquipRepairRequestBillSub>
    {
        public ClsSb_EquipRepairRequestBill()
        {
            MvarItemKey = "Sb_EquipRepairRequestBillMain";
            MvarItemKeySub = "Sb_EquipRepairRequestBillSub";
            MvarReportTitle = "设备请修单";
            BillType = "3908";
        }
    }
}
