/*
 * Entry data holder for a production BOM change, using field names prefixed F rather than H. The
 * header adds nothing. Each entry carries production order and PPBom identifiers alongside the
 * component item, quantity, scrap, stock and flag values.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_PPBomChange_K3Main : ClsXt_BaseBillMain
    {
    }

    /// <summary>
    /// The suffix order differs from the header's ClsSc_PPBomChange_K3Main, so the two class names
    /// do not follow one pattern.
    /// </summary>
    public class ClsSc_PPBomChangeSub_K3 : ClsXt_BaseBillSub
    {
        public double FAuxQty;
        public double FAuxQtyLoss;
        public double FAuxQtyMust;
        public double FAuxQtyPick;
        public double FAuxQtySupply;
        public double FAuxStockQty;
        public double FBOMInPutAuxQTY;
        public bool FBackFlush;
        public string FBatchNo = "";
        public long FBomInterID;
        /// <summary>
        /// FChangeFlag is a free string, and nothing here restricts its values.
        /// </summary>
        public string FChangeFlag = "";
        public double FDisCardAuxQty;
        public string FICMOInterBN = "";
        public long FICMOInterID;
        /// <summary>
        /// These three flags default to false until set.
        /// </summary>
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
        public string FPPBomBillNo = "";
        public long FPPBomEntryID;
        public long FPPBomInterID;
        public string FPositionNo = "";
        public long FProductItemID;
        public long FProductUnitID;
        public double FQtyScrap;
        public double FRealScrap;
        public double FScrap;
        public DateTime FSendItemDate = DateTime.Today;
        public long FStockID;
        public long FUnitID;
        public string FUseStatus = "";
    }
}
