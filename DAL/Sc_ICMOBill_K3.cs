using System;
using System.Collections.Generic;
using System.Data;
using DBUtility;
using Model;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    public class ClsSc_ICMOBill_K3 : ClsXt_BaseBill<ClsSc_ICMOBill_K3Main, ClsSc_ICMOBill_K3Sub>
    {
        public ClsSc_ICMOBill_K3()
        {
            MvarItemKey = "Sc_ICMOBill_K3Main";
            MvarItemKeySub = "Sc_ICMOBill_K3Sub";
            MvarReportTitle = "生产任务单";
            BillType = "85";
        }

        /// <summary>下推工序计划单：按任务单自己的工艺路线（没有时取其产品的第一条）。</summary>
        public bool ProcessPlanBill_Add(long lngICMOInterID, ref string sReturn)
        {
            return ProcessPlanBill_Add(lngICMOInterID, 0, ref sReturn);
        }

        /// <summary>
        /// 下推工序计划单：任务单的产品、数量、日期为表头，工艺路线 lngRoutingID（0 为任务单自己的）的
        /// 各道工序为表体（h_v_K3_ICMOProcByMaterType）。
        /// </summary>
        public bool ProcessPlanBill_Add(long lngICMOInterID, long lngRoutingID, ref string sReturn)
        {
            DataSet ds = new ClsCN().RunProcReturn("select * from h_v_K3_ICMOProcByMaterType where hmainid=@p0 order by HRoutingInterID,hsubid",
                "h_v_K3_ICMOProcByMaterType", ref sReturn, lngICMOInterID);
            if (ds == null) return false;
            List<DataRow> oRows = new List<DataRow>();
            foreach (DataRow oRow in ds.Tables[0].Rows)
            {
                long lngRouting = ClsPub.isLong(oRow["HRoutingInterID"]);
                if (lngRoutingID == 0)
                {
                    lngRoutingID = ClsPub.isLong(oRow["HICMORoutingID"]) != 0 ? ClsPub.isLong(oRow["HICMORoutingID"]) : lngRouting;
                }
                if (lngRouting == lngRoutingID) oRows.Add(oRow);
            }
            if (oRows.Count == 0)
            {
                sReturn = "任务单没有工艺路线工序";
                return false;
            }
            ClsSc_ProcessPlan oPlan = new ClsSc_ProcessPlan();
            DataRow oFst = oRows[0];
            oPlan.omodel.HBillNo = ClsPub.CreateBillCode(oPlan.BillType, ref sReturn, true);
            oPlan.omodel.HDate = DateTime.Today;
            oPlan.omodel.HICMOBillNo = ClsPub.isStrNull(oFst["单据号"]);
            oPlan.omodel.HMaterID = ClsPub.isLong(oFst["HMaterID"]);
            oPlan.omodel.HMaterNumber = ClsPub.isStrNull(oFst["物料代码"]);
            oPlan.omodel.HUnitID = ClsPub.isLong(oFst["HUnitID"]);
            oPlan.omodel.HUnitNumber = ClsPub.isStrNull(oFst["计量单位代码"]);
            oPlan.omodel.HPlanQty = ClsPub.isDoule(oFst["任务数量"]);
            oPlan.omodel.HPlanBeginDate = ClsPub.isDate(oFst["计划开工日期"]);
            oPlan.omodel.HPlanEndDate = ClsPub.isDate(oFst["计划完工日期"]);
            foreach (DataRow oRow in oRows)
            {
                ClsSc_ProcessPlanSub oSub = new ClsSc_ProcessPlanSub();
                oSub.HEntryID = oPlan.DetailColl.Count;
                oSub.HBillNo = ClsPub.CreateBillCode(oPlan.BillType, ref sReturn, true);
                oSub.HProcNo = ClsPub.isLong(oRow["工序号"]);
                oSub.HProcID = ClsPub.isLong(oRow["hprocid"]);
                oSub.HProcNumber = ClsPub.isStrNull(oRow["工序代码"]);
                oSub.HCenterID = ClsPub.isLong(oRow["Hcenterid"]);
                oSub.HDeptID = ClsPub.isLong(oRow["HDeptID"]);
                oSub.HDeptNumber = ClsPub.isStrNull(oRow["部门代码"]);
                oSub.HQty = ClsPub.isDoule(oRow["任务数量"]);
                oSub.HPlanBeginDate = ClsPub.isDate(oRow["计划开工日期"]);
                oSub.HPlanEndDate = ClsPub.isDate(oRow["计划完工日期"]);
                oSub.HICMOInterID = ClsPub.isLong(oRow["hmainid"]);
                oSub.HICMOBillNo = ClsPub.isStrNull(oRow["单据号"]);
                oSub.HSourceInterID = ClsPub.isLong(oRow["hmainid"]);
                oSub.HSourceEntryID = ClsPub.isLong(oRow["hsubid"]);
                oSub.HSourceBillType = ClsPub.isStrNull(oRow["hbilltype"]);
                oSub.HSourceBillNo = ClsPub.isStrNull(oRow["单据号"]);
                oPlan.DetailColl.Add(oSub);
            }
            if (!oPlan.AddBill(ref sReturn)) return false;
            sReturn = oPlan.omodel.HBillNo;
            return true;
        }
    }
}
