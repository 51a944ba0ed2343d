/*
 * Maps the base bill onto Sb_EquipRepairWorkBillMain and Sb_EquipRepairWorkBillSub, with report
 * title 模具维修单 and bill type 3793.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSb_EquipRepairWorkBill : ClsXt_BaseBill<ClsSb_EquipRepairWorkBillMain, ClsSb_EquipRepairWorkBillSub>
    {
        public ClsSb_EquipRepairWorkBill()
        {
            MvarItemKey = "Sb_EquipRepairWorkBillMain";
            MvarItemKeySub = "Sb_EquipRepairWorkBillSub";
            MvarReportTitle = "模具维修单";
            BillType = "3793";
        }
    }
}
