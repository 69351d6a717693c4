// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// Small types of the data namespaces that the program imports.
namespace DevExpress.Data.Helpers
{
    internal class Marker { }
}

namespace DevExpress.Data.Summary
{
    internal class Marker { }
}

namespace DevExpress.Data.Filtering
{
    internal class Marker { }
}

namespace DevExpress.Data.Utils.ServiceGenerator
{
    internal class Marker { }
}
