/*
 * Sets up the process flow card bill and adds a header-only load and a print counter, both keyed
 * by HInterID in the header table that MvarItemKey names.
 */
using System.Collections.Generic;
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ProcessExchangeBill : ClsXt_BaseBill<ClsSc_ProcessExchangeBillMain, ClsSc_ProcessExchangeBillSub>
    {
        public ClsSc_ProcessExchangeBill()
        {
            MvarItemKey = "Sc_ProcessExchangeBillMain";
            MvarItemKeySub = "Sc_ProcessExchangeBillSub";
            MvarReportTitle = "工序流转卡";
            BillType = "3772";
        }

        /// <summary>
        /// bShowSub false reads the header only: the rules that judge the stored state need no entries.
        /// </summary>
        public bool ShowBill(long lngBillKey, ref string sReturn, bool bShowSub)
        {
            if (!ShowBill(lngBillKey, ref sReturn)) return false;
            // The base load has already filled the entries; clearing them afterwards keeps the
            // header and leaves an empty entry list.
            if (!bShowSub) DetailColl = new List<ClsSc_ProcessExchangeBillSub>();
            return true;
        }

        //打印次数加一
        public bool Set_PrintQty(long lngBillKey)
        {
            string sReturn = "";
            // The count goes up inside SQL, not by a read and write-back. A NULL HPrintQty stays
            // NULL.
            return new SQLHelper.ClsCN().RunProc("update " + MvarItemKey + " set HPrintQty=HPrintQty+1 where HInterID=@p0", ref sReturn, lngBillKey);
        }
    }
}
