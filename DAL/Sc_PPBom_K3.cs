using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_PPBom_K3 : ClsXt_BaseBill<ClsSc_PPBom_K3Main, ClsSc_PPBomSub_K3>
    {
        public ClsSc_PPBom_K3()
        {
            MvarItemKey = "Sc_PPBom_K3Main";
            MvarItemKeySub = "Sc_PPBom_K3Sub";
            MvarReportTitle = "生产投料单";
            BillType = "88";
        }
    }
}
