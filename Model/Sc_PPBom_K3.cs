/*
 * Header and entry data holders for a production BOM. The header names the order, item, unit and
 * workshop, along with an FAuxQty. Each entry holds one component's quantities, scrap values,
 * flags, stock and send date.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_PPBom_K3Main : ClsXt_BaseBillMain
    {
        public double FAuxQty;
        public long FICMOInterID;
        public long FItemID;
        public string FOrderBillNo = "";
        public long FUnitID;
        public long FWorkShop;
    }

    /// <summary>
    /// This type lacks several fields that the change bill's entry has: FAuxQty, FChangeFlag,
    /// FICMOInterBN, FICMOInterID, the three FPPBom fields, FProductItemID and FProductUnitID. The
    /// two entry types are therefore not interchangeable.
    /// </summary>
    public class ClsSc_PPBomSub_K3 : ClsXt_BaseBillSub
    {
        public double FAuxQtyLoss;
        public double FAuxQtyMust;
        public double FAuxQtyPick;
        public double FAuxQtySupply;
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
        public long FMaterielType;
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
