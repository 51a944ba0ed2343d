using System;
using DBUtility;

namespace Model
{
    public class ClsSc_PPBom_K3Main : ClsXt_BaseBillMain
    {
        public double FAuxQty;
        public string FBillNo = "";
        public long FBillerID;
        public DateTime FCheckDate = DateTime.Today;
        public long FCheckerID;
        public DateTime FDate = DateTime.Today;
        public long FICMOInterID;
        public long FItemID;
        public string FOrderBillNo = "";
        public long FUnitID;
        public string FWorkShop = "";
    }

    public class ClsSc_PPBomSub_K3 : ClsXt_BaseBillSub
    {
        public double FAuxQtyLoss;
        public string FAuxQtyMust = "";
        public string FAuxQtyPick = "";
        public string FAuxQtySupply = "";
        public double FAuxStockQty;
        public double FBOMInPutAuxQTY;
        public bool FBackFlush;
        public string FBatchNo = "";
        public long FBomInterID;
        public double FDisCardAuxQty;
        public bool FISForBiden;
        public bool FISPrimary;
        public bool FIsREPITEM;
        public long FItemID;
        public string FItemSize = "";
        public string FItemSuite = "";
        public string FMaterielType = "";
        public string FNote = "";
        public long FOPerID;
        public string FOperSN = "";
        public string FPositionNo = "";
        public double FQtyScrap;
        public double FRealScrap;
        public double FScrap;
        public DateTime FSendItemDate = DateTime.Today;
        public long FStockID;
        public long FUnitID;
        public string FUseStatus = "";
    }
}
