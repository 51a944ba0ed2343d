namespace Pub_Class {
public partial class Cell {}
public partial class ClsGridListSum {}
public partial class ClsGridViewSum {}
public partial class ClsListItem {}
public partial class ClsPub {}
public partial class ClsSqlHelper {}
public partial class EnumPub {}
}
namespace Pub_Class {
public partial class ClsPub {
 public enum Enum_BillStatus { Add }
 public enum Enum_OKTag { OK }
}}
