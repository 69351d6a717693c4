/*
 * Reads the current province's jzwyghsz.xml config file once and caches the result as a static
 * list of Jzwyg records. Each jzwyg element becomes a Jzwyg holding its BH and MC attributes, and
 * each gd element nested inside it becomes a Gd appended to that record's Gds list.
 */
using System.Collections.Generic;
using System.IO;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    public static class 建筑物檐高Unit
    {
        private static bool _isLoaded;
        private static List<Jzwyg> _jzwygs;
        public static List<Jzwyg> Jzwygs
        {
            get
            {
                // After the first access, the cached list is returned without reading the file
                // again, even if that list came out empty.
                if (_isLoaded)
                {
                    return _jzwygs;
                }
                _isLoaded = true;
                _jzwygs = new List<Jzwyg>();
                var path = QdPath.GetCurProvinceConfigFile("jzwyghsz.xml");
                // If the file is absent, callers get an empty list, not null.
                if (File.Exists(path))
                {
                    foreach (var jzwygEle in XElementEx.Load(path).Elements("jzwyg"))
                    {
                        var jzwyg = new Jzwyg
                        {
                            BH = jzwygEle.AttribAsString("BH"),
                            MC = jzwygEle.AttribAsString("MC")
                        };
                        foreach (var gdele in jzwygEle.Elements("gd"))
                        {
                            // The TdjcCount and DtjcCount attributes are read as int, with 0
                            // passed as the fallback value.
                            jzwyg.Gds.Add(new Gd
                            {
                                MC = gdele.AttribAsString("MC"),
                                TdjcCount = gdele.AttribAs<int>("TdjcCount", 0),
                                DtjcCount = gdele.AttribAs<int>("DtjcCount", 0),
                                TdBh = gdele.AttribAsString("TdBh"),
                                DtBh = gdele.AttribAsString("DtBh")
                            });
                        }
                        _jzwygs.Add(jzwyg);
                    }
                }
                return _jzwygs;
            }
        }
    }

    public class Jzwyg
    {
        /// <summary>
        /// Gds starts as an empty list, so the loader can add Gd entries without a null check.
        /// </summary>
        public Jzwyg()
        {
            Gds = new List<Gd>();
        }

        public string MC { get; set; }
        public string BH { get; set; }
        public List<Gd> Gds { get; set; }
    }

    public class Gd
    {
        public string MC { get; set; }
        public int TdjcCount { get; set; }
        public int DtjcCount { get; set; }
        public string TdBh { get; set; }
        public string DtBh { get; set; }
    }
}
