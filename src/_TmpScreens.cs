namespace WorkM {
public partial class Sc_ProcExchReport_Fast : System.Windows.Forms.Form {}

}
namespace WarM { public partial class Sc_MonthSourceDlg : System.Windows.Forms.Form {} }
