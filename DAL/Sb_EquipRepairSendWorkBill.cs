/*
 * Gives the generic base bill its header table Sb_EquipRepairSendWorkBillMain, entry table
 * Sb_EquipRepairSendWorkBillSub, report title 设备维修派工单 and bill type 3909.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSb_EquipRepairSendWorkBill : ClsXt_BaseBill<ClsSb_EquipRepairSendWorkBillMain, ClsSb_EquipRepairSendWorkBillSub>
    {
        public ClsSb_EquipRepairSendWorkBill()
        {
            MvarItemKey = "Sb_EquipRepairSendWorkBillMain";
            MvarItemKeySub = "Sb_EquipRepairSendWorkBillSub";
            MvarReportTitle = "设备维修派工单";
            BillType = "3909";
        }
    }
}
