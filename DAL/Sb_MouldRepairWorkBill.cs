/*
 * Points the base bill at Sb_MouldRepairWorkBillMain and Sb_MouldRepairWorkBillSub, printing as
 * 模具维修工单 with bill type 3807.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSb_MouldRepairWorkBill : ClsXt_BaseBill<ClsSb_MouldRepairWorkBillMain, ClsSb_MouldRepairWorkBillSub>
    {
        public ClsSb_MouldRepairWorkBill()
        {
            MvarItemKey = "Sb_MouldRepairWorkBillMain";
            MvarItemKeySub = "Sb_MouldRepairWorkBillSub";
            MvarReportTitle = "模具维修工单";
            BillType = "3807";
        }
    }
}
