/*
 * Header and entry field classes for one bill type, built on ClsXt_BaseBillMain and
 * ClsXt_BaseBillSub as plain public fields. Strings start as "" and numbers at zero.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsQC_NoPassProdCheckBillMain : ClsXt_BaseBillMain
    {
        public long HBadPNL;
        public long HBadQty;
        public long HCheckQty;
        public string HCheckerResult = "";
        public long HFirstCheckEmp;
        public string HGroupName = "";
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public long HInStockQty;
        public long HMaterID;
        public string HNote = "";
        public string HOrderProcNo = "";
        public long HPlanPNL;
        public long HPlanQty;
        public string HProcExchBillNo = "";
        public long HProcExchEntryID;
        public long HProcExchInterID;
        /// <summary>
        /// This quantity is a double while the other header quantities are long, so it can hold
        /// fractions where they cannot.
        /// </summary>
        public double HProcExchQty;
        public long HProcID;
        public long HRightQty;
        public long HSourceID;
        public long HWorkCenterID;
    }

    public class ClsQC_NoPassProdCheckBillSub : ClsXt_BaseBillSub
    {
        /// <summary>
        /// Entry quantities are decimal, unlike the long quantities of the header, so copying
        /// between them needs a conversion.
        /// </summary>
        public decimal HBadPCSQty;
        public decimal HBadQty;
        public long HBadReasonID;
        public string HDisposeNote = "";
        public string HEmpName = "";
        public string HMRBChecker = "";
        public long HMaterID;
        public decimal HMustQty;
        public string HPSProcName = "";
        public long HProcID;
        public string HPunishmentBillNo = "";
        public long HQCResultID;
        public string HSQProcName = "";
        public long HUnitID;
        public string HWasterReasonName = "";
        public string HZRProcName = "";
    }
}
