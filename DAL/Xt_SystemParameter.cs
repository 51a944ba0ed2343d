using System;
using System.Data;
using System.Reflection;
using DBUtility;
using Model;

namespace DAL
{
    public class ClsXt_SystemParameter : ClsXt_BaseBill<ClsXt_SystemParameterMain, ClsXt_SystemParameterSub>
    {
        public ClsXt_SystemParameter()
        {
            MvarItemKey = "Xt_SystemParameterMain";
            MvarItemKeySub = "Xt_SystemParameterSub";
            MvarReportTitle = "";
            BillType = "";
        }

        /// <summary>Reads the system parameters (Xt_SystemParameter: HKey, HValue) into the fields of omodel named as the keys.</summary>
        public bool ShowBill(ref string sReturn)
        {
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select HKey,HValue from Xt_SystemParameter", "Xt_SystemParameter", ref sReturn);
            if (ds == null) return false;
            omodel = new ClsXt_SystemParameterMain();
            foreach (DataRow oRow in ds.Tables[0].Rows)
            {
                FieldInfo f = typeof(ClsXt_SystemParameterMain).GetField(Convert.ToString(oRow["HKey"]));
                if (f != null && f.FieldType == typeof(string)) f.SetValue(omodel, Convert.ToString(oRow["HValue"]));
            }
            return true;
        }
    }
}
