/*
 * Loads a list of strings once, when the class is first used, from the dw element of the current
 * province's Dw.xml file, located through QdPath, and exposes it through the static DwList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon.Configs
{
    public static class DwConfigHelper
    {
        static string path;

        public static List<string> DwList { get; set; }

        static DwConfigHelper()
        {
            path = QdPath.GetCurProvinceConfigFile("Dw.xml");
            ReadList();
        }

        static void ReadList()
        {
            try
            {
                // The list is reset before reading, so a missing file, a missing element or any
                // exception caught below leaves DwList empty rather than null.
                DwList = new List<string>();
                if (File.Exists(path))
                {                    
                    var element = XElement.Load(path).Element(XName.Get("dw"));
                    if (element != null)
                    {
                        var dw = element.Value;
                        // Full-width semicolons become 、 so both separators split alike, e.g.
                        // "A；B、C" gives A, B and C.
                        if (dw.Contains("；"))
                        {
                            dw = dw.Replace("；", "、");
                        }
                        // Only text holding a separator fills the list; a single value without one
                        // leaves DwList empty.
                        if (dw.Contains("、"))
                        {
                            DwList = dw.Split('、').ToList();
                        }
                    }
                }
            }
            catch
            {

            }
        }
    }
}
