using System.IO;

namespace RaldaZa.Framework.Core.Utils
{
    /// <summary>
    /// The command line of the program, stored by Main before login.
    /// </summary>
    public static class StartArgUtils
    {
        public static string[] Args { get; set; }

        /// <summary>
        /// The first argument that names an existing file (a project opened from the shell), or null.
        /// </summary>
        public static string AnalysisFilePath()
        {
            if (Args != null)
            {
                foreach (string arg in Args)
                {
                    if (File.Exists(arg))
                        return arg;
                }
            }
            return null;
        }
    }
}
