/*
 * Binds the base bill to the K3 issue-list tables with bill type 88, the type that the
 * Cls_S_K3_PPBomList selector stamps on chosen rows.
 */
using DBUtility;
using Model;

namespace DAL
{
    /// <summary>生产投料单 in the K3 database (K3.Sc_PPBom_K3Main / K3.Sc_PPBom_K3Sub).</summary>
    public class ClsSc_PPBom_K3 : ClsXt_BaseBill<ClsSc_PPBom_K3Main, ClsSc_PPBomSub_K3>
    {
        public ClsSc_PPBom_K3()
        {
            MvarItemKey = "K3.dbo.Sc_PPBom_K3Main";
            MvarItemKeySub = "K3.dbo.Sc_PPBom_K3Sub";
            MvarReportTitle = "生产投料单";
            BillType = "88";
        }
    }
}
