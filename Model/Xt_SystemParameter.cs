using System;
using DBUtility;

namespace Model
{
    public class ClsXt_SystemParameterMain : ClsXt_BaseBillMain
    {
        public long HItemID;
        public string HModel = "";
        public string HName = "";
        public string HNumber = "";
        public long HUnitID;
        public string WMS_CampanyName = "";
    }

    public class ClsXt_SystemParameterSub : ClsXt_BaseBillSub
    {
    }
}
