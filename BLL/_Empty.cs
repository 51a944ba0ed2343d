namespace BLL {
public partial class ClsBaseDownSelect {}
public partial class ClsBaseSelect {}
public partial class ClsBaseSelect_InterFace {}
public partial class ClsBaseSelect_K3 {}
public partial class ClsPub_BLL {}
public partial class FrmMonthCalendar {}
public partial class Gy_GridView_Hide {}
public partial class Gy_OpenTmp {}
public partial class Utility {}
}
