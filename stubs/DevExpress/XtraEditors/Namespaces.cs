// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// Empty namespaces of the editors that the program imports.
namespace DevExpress.XtraEditors.ViewInfo
{
    internal class Marker { }
}

namespace DevExpress.XtraEditors.Popup
{
    internal class Marker { }
}

namespace DevExpress.XtraEditors.Internal
{
    internal class Marker { }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    internal class Marker { }
}
