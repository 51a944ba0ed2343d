/*
 * Handles the K3 生产投料变更单. Check and uncheck pass straight to the base bill, and ChangeBill_K3
 * applies an approved change to the issue-list entries inside one K3 transaction.
 */
using System;
using DBUtility;
using Model;
using SQLHelper;

namespace DAL
{
    /// <summary>
    /// 生产投料变更单 in the K3 database (K3.Sc_PPBomChange_K3Main / Sub): each entry changes the issue-list
    /// entry it names (FPPBomInterID, FPPBomEntryID).
    /// </summary>
    public class ClsSc_PPBomChange_K3 : ClsXt_BaseBill<ClsSc_PPBomChange_K3Main, ClsSc_PPBomChangeSub_K3>
    {
        public ClsSc_PPBomChange_K3()
        {
            MvarItemKey = "K3.dbo.Sc_PPBomChange_K3Main";
            MvarItemKeySub = "K3.dbo.Sc_PPBomChange_K3Sub";
            MvarReportTitle = "生产投料变更单";
            BillType = "1002502";
        }

        public bool CheckBill_K3(long lngBillKey, ref string sReturn)
        {
            return CheckBill(lngBillKey, ref sReturn);
        }

        public bool AbandonCheck_K3(long lngBillKey, ref string sReturn)
        {
            return AbandonCheck(lngBillKey, ref sReturn);
        }

        //变更：审核后的变更单关闭，并把各行写入它所指的投料单行；写入失败时恢复关闭
        public bool ChangeBill_K3(long lngBillKey, ref string sReturn)
        {
            // The bill is loaded, which fills DetailColl, and closed before any write; if either
            // step fails, nothing is written. Because the bill is closed first, the failure path
            // below must reopen it.
            if (!ShowBill(lngBillKey, ref sReturn) || !CloseBill(lngBillKey, ref sReturn)) return false;
            ClsCNK3 oCn = new ClsCNK3();
            try
            {
                oCn.BeginTran();
                foreach (ClsSc_PPBomChangeSub_K3 oSub in DetailColl)
                {
                    // Each entry overwrites the Sc_PPBom_K3Sub row whose HInterID and HEntryID
                    // equal its FPPBomInterID and FPPBomEntryID. An entry naming no existing row
                    // changes nothing.
                    oCn.RunProc("update Sc_PPBom_K3Sub set FItemID=@p0,FUnitID=@p1,FBomInterID=@p2,FMaterielType=@p3,FQtyScrap=@p4,FBOMInPutAuxQTY=@p5,"
                        + "FAuxQtyPick=@p6,FAuxQtyMust=@p7,FSendItemDate=@p8,FStockID=@p9 where HInterID=@p10 and HEntryID=@p11", ref sReturn,
                        oSub.FItemID, oSub.FUnitID, oSub.FBomInterID, oSub.FMaterielType, oSub.FQtyScrap, oSub.FBOMInPutAuxQTY,
                        oSub.FAuxQtyPick, oSub.FAuxQtyMust, oSub.FSendItemDate, oSub.FStockID, oSub.FPPBomInterID, oSub.FPPBomEntryID);
                }
                oCn.Commit();
                return true;
            }
            catch (Exception e)
            {
                // On an exception, the updates roll back and the bill is reopened with
                // CancelClose. CancelClose's own message goes to sInfo, so sReturn keeps the
                // original error.
                oCn.RollBack();
                sReturn = e.Message;
                string sInfo = "";
                CancelClose(lngBillKey, ref sInfo);
                return false;
            }
        }
    }
}
