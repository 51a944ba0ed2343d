namespace DBUtility {
public partial class BillSelect {}
public partial class ClsXt_BaseBill {}
public partial class ClsXt_BaseBillMain {}
public partial class ClsXt_BaseBillSub {}
public partial class Gy_BaseFun {}
public partial class Gy_BillRuleFun {}
public partial class Gy_UserSelect {}
public partial class Xt_BaseBillFun {}
public partial class Xt_Wait {}
public partial class frmBillQueryCondition_New {}
}
