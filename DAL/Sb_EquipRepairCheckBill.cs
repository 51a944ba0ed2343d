/*
 * Sets up the base bill for Sb_EquipRepairCheckBillMain headers and Sb_EquipRepairCheckBillSub
 * entries, with report title 设备维修验收单 and bill type 3911.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSb_EquipRepairCheckBill : ClsXt_BaseBill<ClsSb_EquipRepairCheckBillMain, ClsSb_EquipRepairCheckBillSub>
    {
        public ClsSb_EquipRepairCheckBill()
        {
            MvarItemKey = "Sb_EquipRepairCheckBillMain";
            MvarItemKeySub = "Sb_EquipRepairCheckBillSub";
            MvarReportTitle = "设备维修验收单";
            BillType = "3911";
        }
    }
}
