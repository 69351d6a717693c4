/*
 * Reads the current province's qd2013/技术措施默认项目.xml once, turns each 专业 element into a JsCsMrFz_Zy
 * holding its 项目 children as JsCsMrFz_Xm objects, and answers lookups by name. Every lookup calls
 * Init first, so the file is loaded lazily on first use and the static list is then shared by all
 * later calls.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model.工具类.技术措施默认项目
{
    public class JsCsMrFzHelper
    {

        /// <summary>
        /// Built inside Init before the file is opened, so it is non-null after the first call even
        /// when loading fails.
        /// </summary>
        private static List<JsCsMrFz_Zy> _zys;
        private static bool hasRead = false;
        private static void Init()
        {
            try
            {
                if (!hasRead)
                {
                    _zys = new List<JsCsMrFz_Zy>();

                    string provincePath = QdPath.GetCurrentProvincePath();
                    string mrflxml_path = Path.Combine(provincePath, "qd2013/技术措施默认项目.xml");

                    XDocument mrflXDoc = XDocument.Load(mrflxml_path);

                    XElement mrflXEl = mrflXDoc.Root;

                    if (mrflXEl != null)
                    {
                        // Each item is added to its group right after the group joins the list, so
                        // a failure partway through keeps every group and item read so far.
                        foreach (XElement zyEl in mrflXEl.Elements("专业"))
                        {
                            JsCsMrFz_Zy jcmrfzZy = new JsCsMrFz_Zy(zyEl);
                            _zys.Add(jcmrfzZy);

                            foreach (XElement xmEl in zyEl.Elements("项目"))
                            {
                                JsCsMrFz_Xm jsCsMrFz_Xm = new JsCsMrFz_Xm(xmEl);
                                jcmrfzZy.JsCsMrFz_Xms.Add(jsCsMrFz_Xm);
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Set outside the try, so a missing or malformed file is not retried; later lookups
            // search whatever was loaded before the exception.
            hasRead = true;
        }
        /// <summary>
        /// Linear search in file order, returning the first group whose Mc equals s, or null when
        /// none matches; a group with a null Mc matches only a null s.
        /// </summary>
        public static JsCsMrFz_Zy GetJsCsMrFz_Zy(string s)
        {
            Init();

            if (_zys == null)
            {
                return null;
            }

            foreach (JsCsMrFz_Zy zy in _zys)
            {
                if (zy.Mc == s)
                {
                    return zy;
                }
            }

            return null;
        }
    }
}
