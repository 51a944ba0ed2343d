namespace gregn6Lib { public partial class GridppReport {} }
namespace grproLib { public partial class GridppReport : gregn6Lib.GridppReport {} }
namespace grdes6Lib { public partial class GRDesigner {} }
