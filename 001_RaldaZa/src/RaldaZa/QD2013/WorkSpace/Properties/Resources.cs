using System.Drawing;

namespace RaldaZa.QD2013.WorkSpace.Properties
{
    // The workspace's image resources; the .resx they come from is not in the first commit, so none is carried (null).
    internal static class Resources
    {
        internal static Image nNHZVnSJRWr() => null;

        internal static Image s0yZ39sreXe() => null;
    }
}
