/*
 * Header data holder for a plan price sheet. It holds a product, two material and drawing
 * references (plain and _PO), two prices and many double-valued figures. The entry type adds
 * nothing.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_PlanPriceBillMain : ClsXt_BaseBillMain
    {
        public double HChongc;
        public string HGongyi = "";
        public double HJijg;
        public double HLag;
        public double HLvyz;
        public long HMaterID;
        public long HMaterID_PO;
        public double HPenq;
        public double HPens;
        public string HPicNo = "";
        public string HPicNo_PO = "";
        public double HPrice;
        public double HPrice_PO;
        public long HProductID;
        public double HQit;
        public double HQty_J;
        public double HQty_M;
        public string HUser = "";
        public double HXinyz;
        public double HYangh;
        public double HZhus;
    }

    public class ClsSc_PlanPriceBillSub : ClsXt_BaseBillSub
    {
    }
}
