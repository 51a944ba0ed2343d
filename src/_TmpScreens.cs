namespace WorkM {
public partial class Sc_ProcExchReport_Fast : System.Windows.Forms.Form {}

public partial class MES_StationInBill : System.Windows.Forms.Form {}
public partial class MES_StationEntrustOutBill : System.Windows.Forms.Form {}
public partial class MES_StationEntrustInBill : System.Windows.Forms.Form {}
}
