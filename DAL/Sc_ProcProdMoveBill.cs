using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ProcProdMoveBill : ClsXt_BaseBill<ClsSc_ProcProdMoveBillMain, ClsSc_ProcProdMoveBillSub>
    {
        public ClsSc_ProcProdMoveBill()
        {
            MvarItemKey = "Sc_ProcProdMoveBillMain";
            MvarItemKeySub = "Sc_ProcProdMoveBillSub";
            MvarReportTitle = "在制品转移单";
            BillType = "3771";
        }
    }
}
