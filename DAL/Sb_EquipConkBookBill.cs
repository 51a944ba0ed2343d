/*
 * Points the shared base bill at the Sb_EquipConkBookBillMain and Sb_EquipConkBookBillSub tables,
 * with report title 设备事故登记表 and bill type 3907.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSb_EquipConkBookBill : ClsXt_BaseBill<ClsSb_EquipConkBookBillMain, ClsSb_EquipConkBookBillSub>
    {
        public ClsSb_EquipConkBookBill()
        {
            MvarItemKey = "Sb_EquipConkBookBillMain";
            MvarItemKeySub = "Sb_EquipConkBookBillSub";
            MvarReportTitle = "设备事故登记表";
            BillType = "3907";
        }
    }
}
