using DBUtility;
using Model;

namespace DAL
{
    public class ClsXt_SystemParameter : ClsXt_BaseBill<ClsXt_SystemParameterMain, ClsXt_SystemParameterSub>
    {
        public ClsXt_SystemParameter()
        {
            MvarItemKey = "Xt_SystemParameterMain";
            MvarItemKeySub = "Xt_SystemParameterSub";
            MvarReportTitle = "";
            BillType = "";
        }
    }
}
