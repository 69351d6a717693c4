// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
namespace DevExpress.Export
{
    internal class Marker { }
}

namespace DevExpress.Export.Xl
{
    internal class Marker { }
}
