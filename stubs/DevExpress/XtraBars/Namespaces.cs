// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// Namespaces that the program imports but takes no type from.
namespace DevExpress.XtraBars.Localization { internal class Marker { } }
namespace DevExpress.XtraBars.Docking { internal class Marker { } }
namespace DevExpress.XtraBars.Docking2010.Views { internal class Marker { } }
namespace DevExpress.XtraBars.Docking2010.Views.Tabbed { internal class Marker { } }
namespace DevExpress.XtraBars.Docking2010.Views.Widget { internal class Marker { } }
namespace DevExpress.XtraBars.Docking2010.Customization { internal class Marker { } }
namespace DevExpress.XtraBars.Ribbon.ViewInfo { internal class Marker { } }
