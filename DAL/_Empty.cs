namespace DAL {
public partial class ClsGy_BarCodeEdit_Ctl {}
public partial class ClsGy_QCCheckProjectMain {}
}
