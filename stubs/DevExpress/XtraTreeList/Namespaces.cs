// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// Namespaces that the program imports but takes no type from.
namespace DevExpress.XtraTreeList.Bars { internal class Marker { } }
namespace DevExpress.XtraTreeList.Columns.Customization { internal class Marker { } }
namespace DevExpress.XtraTreeList.Handler { internal class Marker { } }
namespace DevExpress.XtraTreeList.Helpers { internal class Marker { } }
namespace DevExpress.XtraTreeList.Localization { internal class Marker { } }
namespace DevExpress.XtraTreeList.Menu { internal class Marker { } }
namespace DevExpress.XtraTreeList.Native { internal class Marker { } }
namespace DevExpress.XtraTreeList.Repository { internal class Marker { } }
namespace DevExpress.XtraTreeList.Rows { internal class Marker { } }
namespace DevExpress.XtraTreeList.StyleFormatConditions { internal class Marker { } }
namespace DevExpress.XtraTreeList.ViewInfo.Updating { internal class Marker { } }
