// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// Namespaces that the program imports but takes no type from.
namespace DevExpress.XtraSpreadsheet { internal class Marker { } }
namespace DevExpress.XtraSpreadsheet.Commands { internal class Marker { } }
namespace DevExpress.XtraSpreadsheet.Export { internal class Marker { } }
namespace DevExpress.XtraSpreadsheet.Forms { internal class Marker { } }
namespace DevExpress.XtraSpreadsheet.Forms.Dialogs { internal class Marker { } }
namespace DevExpress.XtraSpreadsheet.Import.Xml { internal class Marker { } }
namespace DevExpress.XtraSpreadsheet.Menu { internal class Marker { } }
namespace DevExpress.XtraSpreadsheet.Model { internal class Marker { } }
namespace DevExpress.XtraSpreadsheet.Printing { internal class Marker { } }
namespace DevExpress.XtraSpreadsheet.Utils { internal class Marker { } }
