using System;
using System.Data;
using System.Windows.Forms;

namespace Pub_Class
{
    public partial class ClsPub
    {
        /// <summary>
        /// 审核流程: whether the bill sHBillMain.HInterID may be checked now; 1 when it may, 0 (after
        /// telling the user why) when it is missing, voided, closed or already checked. lngCheckFlowID
        /// names the bill's check flow; no multi-step flow is kept here, so every bill checks in one step.
        /// </summary>
        public static int Xt_BillCheckFlowStatus(long lngBillKey, string sBillNo, string sModName, long lngCheckFlowID, string sBillMain)
        {
            return Fun_CheckFlowStatus(lngBillKey, sBillNo, sBillMain, true);
        }

        /// <summary>反审核流程: 1 when the checked bill may be unchecked, else 0 after a message.</summary>
        public static int Xt_BillCheckFlowStatusback1(long lngBillKey, string sBillNo, string sModName, long lngCheckFlowID, string sBillMain)
        {
            return Fun_CheckFlowStatus(lngBillKey, sBillNo, sBillMain, false);
        }

        private static int Fun_CheckFlowStatus(long lngBillKey, string sBillNo, string sBillMain, bool bCheck)
        {
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select HChecker,HCloseMan,HDeleteMan from " + sBillMain + " where HInterID=@p0", sBillMain, lngBillKey);
            string sRefuse = "";
            if (ds == null || ds.Tables[0].Rows.Count == 0) sRefuse = "单据不存在!";
            else if (isStrNull(ds.Tables[0].Rows[0]["HDeleteMan"]).Trim() != "") sRefuse = "单据已作废!";
            else if (isStrNull(ds.Tables[0].Rows[0]["HCloseMan"]).Trim() != "") sRefuse = "单据已关闭!";
            else if (bCheck && isStrNull(ds.Tables[0].Rows[0]["HChecker"]).Trim() != "") sRefuse = "单据已审核!不能再次审核";
            else if (!bCheck && isStrNull(ds.Tables[0].Rows[0]["HChecker"]).Trim() == "") sRefuse = "单据未审核!不需要反审核!";
            if (sRefuse == "") return 1;
            MessageBox.Show(sBillNo + " " + sRefuse, "提示");
            return 0;
        }
    }
}
