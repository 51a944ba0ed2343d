/*
 * Sets up the work-in-process transfer bill over the shared bill base and fills its receiving side
 * from the process plan. GetNextProcessPlan finds the line after a given plan line and writes it
 * into omodel and DetailColl, the bill's header and entry state. It replaces DetailColl with a
 * single entry, so any entries already there are lost.
 */
using System;
using System.Collections.Generic;
using System.Data;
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

        /// <summary>
        /// The process plan line after lngInterID/lngEntryID (the same plan's next process number):
        /// omodel.HInProcID takes its process, and DetailColl one entry with its plan, work center and
        /// resource as the receiving side. False when the line is the plan's last or not found.
        /// </summary>
        public bool GetNextProcessPlan(long lngInterID, long lngEntryID, ref string sReturn)
        {
            try
            {
                DataSet ds = new SQLHelper.ClsCN().RunProcReturn(
                    "select top 1 n.HEntryID,n.HProcID,n.HCenterID,n.HSourceID,m.HBillNo from Sc_ProcessPlanSub c"
                    + " join Sc_ProcessPlanSub n on n.HInterID=c.HInterID and n.HProcNo>c.HProcNo"
                    + " join Sc_ProcessPlanMain m on m.HInterID=c.HInterID"
                    + " where c.HInterID=@p0 and c.HEntryID=@p1 order by n.HProcNo,n.HEntryID", "Sc_ProcessPlanSub", ref sReturn, lngInterID, lngEntryID);
                // A null DataSet means the query failed; sReturn keeps what RunProcReturn set
                // through its ref argument.
                if (ds == null) return false;
                if (ds.Tables[0].Rows.Count == 0)
                {
                    sReturn = "没有下道工序计划";
                    return false;
                }
                DataRow oRow = ds.Tables[0].Rows[0];
                ClsSc_ProcProdMoveBillSub oSub = new ClsSc_ProcProdMoveBillSub();
                // The next line belongs to the same plan, so its interior ID is the caller's own.
                oSub.HInProcPlanInterID = lngInterID;
                oSub.HInProcPlanEntryID = Convert.ToInt64(oRow["HEntryID"]);
                oSub.HInProcPlanBillNo = Convert.ToString(oRow["HBillNo"]);
                oSub.HInCenterID = Convert.ToInt64(oRow["HCenterID"]);
                oSub.HInSourceID = Convert.ToInt64(oRow["HSourceID"]);
                // The receiving process goes on the header, while the plan, center and resource go
                // on the entry.
                omodel.HInProcID = Convert.ToInt64(oRow["HProcID"]);
                DetailColl = new List<ClsSc_ProcProdMoveBillSub> { oSub };
                return true;
            }
            catch (Exception e)
            {
                sReturn = e.Message;
                return false;
            }
        }
    }
}
