namespace DBUtility
{
    /// <summary>One source-bill row chosen in a selector.</summary>
    public class BillSelect
    {
        public long BillMainID;
        public long BillSubID;
        public string BillNo = "";
        public string BillType = "";
        public string BillTitle = "";
    }
}
