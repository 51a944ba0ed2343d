namespace WorkM {

}
namespace WarM { public partial class Sc_MonthSourceDlg : System.Windows.Forms.Form {} }
