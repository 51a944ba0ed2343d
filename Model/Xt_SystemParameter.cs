namespace Model
{
    /// <summary>The system parameters the screens read, each under its key in Xt_SystemParameter.</summary>
    public class ClsXt_SystemParameterMain
    {
        public string WMS_CampanyName = "";
    }
}
