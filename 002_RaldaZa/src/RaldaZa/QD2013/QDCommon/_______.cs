/*
 * Maps machine sub-item codes to unit prices, read from the BH and DJ attributes of SB_GC elements
 * in an XML file under the current province path into a static dictionary that IsJxZx fills on
 * first use.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO;

namespace RaldaZa.QD2013.QDCommon
{
    public class 机械子项帮助者
    {
        private static Dictionary<string, double> dict;

        private static bool isInit;

        /// <summary>
        /// Gives true and the stored price for a loaded code; null, empty or unknown codes give
        /// false with dj 0, e.g. with BH "A1" DJ "12.5" loaded, "A1" yields true and 12.5.
        /// </summary>
        public static bool IsJxZx(string bh, out double dj)
        {
            dj = 0;
            if (isInit == false)
            {
                InitMachine();
            }
            if (string.IsNullOrEmpty(bh))
            {
                return false;
            }
            if (dict.ContainsKey(bh))
            {
                dj = dict[bh];
                return true;
            }
            return false;
        }


        static 机械子项帮助者()
        {
            dict = new Dictionary<string, double>();
        }

        /// <summary>
        /// 初始化机械库的设备
        /// </summary>
        private static void InitMachine()
        {
            try
            {
                string xmlPath = Path.Combine(QdPath.GetCurrentProvincePath(), QDBusiness.StrDefine.MachinePath);
                if (File.Exists(xmlPath))
                {
                    XDocument xd = XDocument.Load(xmlPath);
                    if (xd.Root != null)
                    {
                        foreach (XElement xe in xd.Root.Elements("SB_GC"))
                        {
                            string bh = xe.Attribute("BH").Value;
                            if (string.IsNullOrEmpty(bh))
                                continue;
                            // Skipping known codes also keeps a retry after a partial load from
                            // throwing on duplicate keys.
                            if (dict.ContainsKey(bh))
                                continue;
                            double dj;
                            // An unparsable DJ still records the code, with price 0.
                            double.TryParse(xe.Attribute("DJ").Value, out dj);
                            dict.Add(bh, dj);
                        }
                        // Set only after a full pass over an existing file, so a missing file or a
                        // swallowed exception makes the next lookup retry the load.
                        isInit = true;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
