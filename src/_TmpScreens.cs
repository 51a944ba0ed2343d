namespace WorkM {

public partial class MES_StationInBill : System.Windows.Forms.Form {}
public partial class MES_StationEntrustOutBill : System.Windows.Forms.Form {}
public partial class MES_StationEntrustInBill : System.Windows.Forms.Form {}
}
namespace WarM { public partial class Sc_MonthSourceDlg : System.Windows.Forms.Form {} }
