using System.Collections.Generic;
using System.IO;
using RaldaZa.QD2013.QDCommon;

namespace 信息价维护
{
    /// <summary>
    /// The areas that have price files: each folder under the information-price folder, by name,
    /// with its path; the shared "信息价" folder is no area.
    /// </summary>
    internal static class MarActionTypes
    {
        internal static void Fill(Dictionary<string, string> areas)
        {
            areas.Clear();
            string root = QdPath.GetSystemInfoPricePath();
            if (!Directory.Exists(root))
                return;
            foreach (string dir in Directory.GetDirectories(root))
            {
                string name = Path.GetFileName(dir);
                if (name != "信息价")
                    areas[name] = dir;
            }
        }
    }
}
