/*
 * Configures the base bill for the 开工单 tables and adds a lookup of a task order's first process,
 * taken from its 工序计划单 entries.
 */
using System.Data;
using DBUtility;
using Model;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    public class ClsSc_MESBeginWorkBill : ClsXt_BaseBill<ClsSc_MESBeginWorkBillMain, ClsSc_MESBeginWorkBillSub>
    {
        public ClsSc_MESBeginWorkBill()
        {
            MvarItemKey = "Sc_MESBeginWorkBillMain";
            MvarItemKeySub = "Sc_MESBeginWorkBillSub";
            MvarReportTitle = "开工单";
            BillType = "3787";
        }

        /// <summary>
        /// 任务单的工序: 任务单(lngICMOInterID)的工序计划中排在最前的工序(工序号最小)。没有工序计划时返回 false。
        /// </summary>
        public bool GetICMOProc(long lngICMOInterID, ref long lngProcID, ref string sProcNumber, ref string sProcName, ref string sReturn)
        {
            // The left join keeps a plan line whose process is missing from h_v_Gy_Process, giving
            // it an empty number and name. Ties on HProcNo go to the lower HInterID, then the
            // lower HEntryID.
            DataSet ds = new ClsCN().RunProcReturn("select s.HProcID, p.HNumber, p.HName from Sc_ProcessPlanSub s left join h_v_Gy_Process p on p.HItemID = s.HProcID"
                + " where s.HICMOInterID = @p0 order by s.HProcNo, s.HInterID, s.HEntryID", "Sc_ProcessPlanSub", ref sReturn, lngICMOInterID);
            // A null DataSet means the query failed; false is returned with whatever sReturn the
            // query left.
            if (ds == null) return false;
            if (ds.Tables[0].Rows.Count == 0)
            {
                sReturn = "任务单没有工序计划";
                return false;
            }
            DataRow oRow = ds.Tables[0].Rows[0];
            lngProcID = ClsPub.isLong(oRow["HProcID"]);
            sProcNumber = ClsPub.isStrNull(oRow["HNumber"]);
            sProcName = ClsPub.isStrNull(oRow["HName"]);
            return true;
        }
    }
}
