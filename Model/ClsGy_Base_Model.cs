namespace Model
{
    /// <summary>A base-data row as the screens read it from a view class.</summary>
    public class ClsGy_Base_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
        public string HModel = "";
        public long HUnitID;
        public long HWorkCenterID;
    }

    /// <summary>A check item of a QC check project (table Gy_QCCheckProjectSub).</summary>
    public class ClsGy_QCCheckProjectSub
    {
        public long HQCCheckItemID;
        public string HQCStd = "";
        public string HQCStdMax = "";
        public string HQCUnit = "";
    }
}
