// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// Namespaces that the program imports but takes no type from.
namespace DevExpress.XtraRichEdit.API.Word { internal class Marker { } }
namespace DevExpress.XtraRichEdit.Commands { internal class Marker { } }
namespace DevExpress.XtraRichEdit.Export.Rtf { internal class Marker { } }
namespace DevExpress.XtraRichEdit.Fields { internal class Marker { } }
namespace DevExpress.XtraRichEdit.Forms { internal class Marker { } }
namespace DevExpress.XtraRichEdit.Layout { internal class Marker { } }
namespace DevExpress.XtraRichEdit.Menu { internal class Marker { } }
namespace DevExpress.XtraRichEdit.Model { internal class Marker { } }
namespace DevExpress.XtraRichEdit.Model.History { internal class Marker { } }
namespace DevExpress.XtraRichEdit.Utils { internal class Marker { } }
