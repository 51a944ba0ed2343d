/*
 * Handles K3 task orders in two ways. GetCostObjByHMaterID looks up a cost object on the K3
 * connection. ProcessPlanBill_Add loads an order through the base bill, rejects a second push,
 * picks a routing, and copies each routing step into a new ClsSc_ProcessPlan entry before saving
 * it with AddBill.
 */
using System;
using System.Data;
using DBUtility;
using Model;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>
    /// 生产任务单 (and 返修任务单, HType 1055) in the K3 database: the base bill works on K3's table as
    /// K3.dbo.Sc_ICMOBill_K3Main. A task order has no entries.
    /// </summary>
    public class ClsSc_ICMOBill_K3 : ClsXt_BaseBill<ClsSc_ICMOBill_K3Main, ClsSc_ICMOBill_K3Sub>
    {
        public ClsSc_ICMOBill_K3()
        {
            MvarItemKey = "K3.dbo.Sc_ICMOBill_K3Main";
            MvarItemKeySub = "";
            MvarReportTitle = "生产任务单";
            // Type 85 is stamped on pushed-down plans as HMainSourceBillType, and it is also the
            // type of the Cls_S_IF_ICMOBillList and Cls_S_Sc_ICMOBillList_K3 selectors.
            BillType = "85";
        }

        //产品的成本对象（K3），没有时为0
        public long GetCostObjByHMaterID(long lngMaterID)
        {
            string sReturnInfo = "";
            // When one material has several cost objects, the one with the smallest HItemID wins.
            DataSet ds = new ClsCNK3().RunProcReturn("select HItemID from CostObj where HMaterID=@p0 order by HItemID", "CostObj", ref sReturnInfo, lngMaterID);
            // A failed query also returns 0, so an error looks the same as a material without a
            // cost object.
            if (ds == null || ds.Tables[0].Rows.Count == 0) return 0;
            return ClsPub.isLong(ds.Tables[0].Rows[0][0]);
        }

        //下推工序计划单：任务单指定的工艺路线，没有时用产品最新的工艺路线
        public bool ProcessPlanBill_Add(long lngBillKey, ref string sReturn)
        {
            return ProcessPlanBill_Add(lngBillKey, 0, ref sReturn);
        }

        //下推工序计划单：按lngRoutingID（为0时同上）的工序，一道工序一行
        public bool ProcessPlanBill_Add(long lngBillKey, long lngRoutingID, ref string sReturn)
        {
            ClsCN oCn = new ClsCN();
            sReturn = "";
            // Every omodel value read below comes from the task order this call loads, so the call
            // must succeed first.
            if (!ShowBill(lngBillKey, ref sReturn)) return false;
            // A plan whose header already names this order and type as its main source blocks the
            // push, because the plan built below stamps exactly these two fields.
            DataSet ds = oCn.RunProcReturn("select count(*) from Sc_ProcessPlanMain where HMainSourceInterID=@p0 and HMainSourceBillType=@p1", "Sc_ProcessPlanMain", ref sReturn, lngBillKey, BillType);
            if (ds == null) return false;
            if (ClsPub.isLong(ds.Tables[0].Rows[0][0]) > 0)
            {
                sReturn = "任务单" + omodel.HBillNo + "已下推工序计划单";
                return false;
            }
            // The routing is chosen in this order: the argument, then the order's HRoutingInterID,
            // then the material's routing with the highest HInterID. For example, 0 and 0 with
            // routings 12 and 15 gives 15.
            if (lngRoutingID == 0) lngRoutingID = omodel.HRoutingInterID;
            if (lngRoutingID == 0)
            {
                // With no routing at all, isnull yields 0, which finds no steps and ends in the
                // 没有工艺路线 message.
                ds = oCn.RunProcReturn("select isnull(max(HInterID),0) from Gy_RoutingBillMain where HMaterID=@p0", "Gy_RoutingBillMain", ref sReturn, omodel.HMaterID);
                if (ds == null) return false;
                lngRoutingID = ClsPub.isLong(ds.Tables[0].Rows[0][0]);
            }
            ds = oCn.RunProcReturn("select * from Gy_RoutingBillSub where HInterID=@p0 order by HProcNo,HEntryID", "Gy_RoutingBillSub", ref sReturn, lngRoutingID);
            if (ds == null) return false;
            if (ds.Tables[0].Rows.Count == 0)
            {
                sReturn = "任务单" + omodel.HBillNo + "的产品没有工艺路线";
                return false;
            }

            ClsSc_ProcessPlan oPlan = new ClsSc_ProcessPlan();
            int iYear = 0, iPeriod = 0;
            // Year and period follow today's date, not the order's planned dates.
            ClsPub.Sub_GetPeriodByDate(DateTime.Today, ref iYear, ref iPeriod);
            oPlan.omodel.HBillNo = ClsPub.CreateBillCode(oPlan.BillType, ref sReturn, true);
            oPlan.omodel.HDate = DateTime.Today;
            oPlan.omodel.HYear = iYear;
            oPlan.omodel.HPeriod = iPeriod;
            oPlan.omodel.HICMOBillNo = omodel.HBillNo;
            oPlan.omodel.HMaterID = omodel.HMaterID;
            oPlan.omodel.HUnitID = omodel.HUnitID;
            oPlan.omodel.HPlanQty = omodel.HPlanQty;
            oPlan.omodel.HPlanBeginDate = omodel.HPlanBeginDate;
            oPlan.omodel.HPlanEndDate = omodel.HPlanEndDate;
            oPlan.omodel.HMainSourceInterID = lngBillKey;
            oPlan.omodel.HMainSourceBillNo = omodel.HBillNo;
            oPlan.omodel.HMainSourceBillType = BillType;
            int i = 0;
            foreach (DataRow oRow in ds.Tables[0].Rows)
            {
                ClsSc_ProcessPlanSub oSub = new ClsSc_ProcessPlanSub();
                // Entries are renumbered in query order, so steps with HProcNo 10, 20 and 30
                // become HEntryID 1, 2 and 3.
                oSub.HEntryID = ++i;
                oSub.HBillNo = oPlan.omodel.HBillNo;
                oSub.HDate = oPlan.omodel.HDate;
                oSub.HProcNo = ClsPub.isLong(oRow["HProcNo"]);
                oSub.HProcID = ClsPub.isLong(oRow["HProcID"]);
                oSub.HCenterID = ClsPub.isLong(oRow["HCenterID"]);
                // A step with HDeptID 0 takes the order's department; for example, step 0 with
                // order 7 gives 7.
                oSub.HDeptID = ClsPub.isLong(oRow["HDeptID"]) != 0 ? ClsPub.isLong(oRow["HDeptID"]) : omodel.HDeptID;
                oSub.HGroupID = ClsPub.isLong(oRow["HGroupID"]);
                oSub.HSourceID = ClsPub.isLong(oRow["HSourceID"]);
                oSub.HWorkerID = ClsPub.isLong(oRow["HWorkerID"]);
                oSub.HTimeUnit = ClsPub.isStrNull(oRow["HTimeUnit"]);
                oSub.HReadyTimes = ClsPub.isDoule(oRow["HReadyTimes"]);
                oSub.HPlanWorkTimes = ClsPub.isDoule(oRow["HPlanWorkTimes"]);
                oSub.HWorkRemark = ClsPub.isStrNull(oRow["HWorkRemark"]);
                oSub.HICMOInterID = lngBillKey;
                oSub.HICMOBillNo = omodel.HBillNo;
                oSub.HMaterID = omodel.HMaterID;
                oSub.HUnitID = omodel.HUnitID;
                oSub.HPlanQty = omodel.HPlanQty;
                // Every step gets the order's full planned quantity as both HPlanQty and HQty.
                oSub.HQty = omodel.HPlanQty;
                oSub.HPlanBeginDate = omodel.HPlanBeginDate;
                oSub.HPlanEndDate = omodel.HPlanEndDate;
                oSub.HSeOrderInterID = omodel.HSeOrderInterID;
                oSub.HSeOrderEntryID = omodel.HSeOrderEntryID;
                oSub.HSeOrderBillNo = omodel.HSeOrderBillNo;
                oSub.HSourceInterID = lngBillKey;
                oSub.HSourceBillNo = omodel.HBillNo;
                oSub.HSourceBillType = BillType;
                oPlan.DetailColl.Add(oSub);
            }
            // Nothing is written before this call; its result and sReturn become the method's
            // result.
            return oPlan.AddBill(ref sReturn);
        }
    }
}
