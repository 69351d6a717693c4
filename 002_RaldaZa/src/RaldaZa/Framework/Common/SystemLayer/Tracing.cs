using System.Diagnostics;

namespace RaldaZa.Framework.Common.SystemLayer
{
    public static class Tracing
    {
        public static void LogFeature(string featureName)
        {
            Trace.WriteLine(featureName, "Feature");
        }
    }
}
