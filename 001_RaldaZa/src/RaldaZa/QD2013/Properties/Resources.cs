using System.IO;

namespace RaldaZa.QD2013.Properties
{
    internal static partial class Resources
    {
        /// <summary>Tab highlight image; null when the assembly carries none.</summary>
        internal static Stream Tab_Enable => typeof(Resources).Assembly.GetManifestResourceStream("RaldaZa.QD2013.Properties.Tab_Enable.png");
    }
}
