// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// Namespaces that the program imports but takes no type from.
namespace DevExpress.XtraGrid.Blending { internal class Marker { } }
namespace DevExpress.XtraGrid.Repository { internal class Marker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo { internal class Marker { } }
namespace DevExpress.XtraGrid.Views.Base.ViewInfo { internal class Marker { } }
namespace DevExpress.XtraGrid.Views.BaseGrid { internal class Marker { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal class Marker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal class Marker { } }
