using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_PPBomChange_K3 : ClsXt_BaseBill<ClsSc_PPBomChange_K3Main, ClsSc_PPBomChangeSub_K3>
    {
        public ClsSc_PPBomChange_K3()
        {
            MvarItemKey = "Sc_PPBomChange_K3Main";
            MvarItemKeySub = "Sc_PPBomChange_K3Sub";
            MvarReportTitle = "生产投料变更单";
            BillType = "1002502";
        }
    }
}
