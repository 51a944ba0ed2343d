/*
 * The outsourcing receive form: the shared form with its caption set and NewBill returning
 * ClsSc_StationEntrustOutBill, so saves and duplicate checks use that bill.
 */
using DAL;
using DBUtility;

namespace WorkM
{
    /// <summary>委外接收单 (3793), opened from 委外接收列表.</summary>
    public partial class MES_StationEntrustOutBill : MES_StationEntrustBill
    {
        public MES_StationEntrustOutBill()
        {
            Text = "委外接收单";
        }

        /// <summary>
        /// Must be set before the form loads for browse or edit to show it; reading it casts the
        /// stored bill to this type.
        /// </summary>
        public ClsSc_StationEntrustOutBill BillOld
        {
            get { return (ClsSc_StationEntrustOutBill)oBillOld; }
            set { oBillOld = value; }
        }

        protected override ClsXt_BaseBill NewBill() { return new ClsSc_StationEntrustOutBill(); }
    }
}
