/*
 * Reads a per-province XML file into static lists the first time any property is read: numbers and
 * categories to exclude, plus two lists of coefficient entries picked by each infos element's
 * depart attribute. Every getter calls Load while Loaded is false, and Load sets it at its end, so
 * the file is read once for the process. GetJgTzXsList and AllowEdit use the same exclusion test:
 * a number or category found in the ignore lists yields no coefficients and no editing.
 */
using RaldaZa.QD2013.Model.调整系数;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;


namespace RaldaZa.QD2013.Model.帮助类
{
    public class 消耗量价格调整系数帮助者
    {
        static List<String> _ignoreBhs;
        static List<String> _ignoreLbs;
        /// <summary>
        /// Set at the end of Load even when reading threw, so a failed read is not retried and the
        /// lists stay as far as they were filled.
        /// </summary>
        static bool Loaded;

        private static List<消耗量价格调整系数> _departYbTzXs;
        private static List<消耗量价格调整系数> _departJyTzXs;

        static List<String> IgnoreBhs
        {
            get
            {
                if (!Loaded)
                    Load();
                return _ignoreBhs;
            }
        }

        static List<String> IgnoreLbs
        {
            get
            {
                if (!Loaded)
                    Load();
                return _ignoreLbs;
            }
        }

        static List<消耗量价格调整系数> DepartYbTzXs
        {
            get
            {
                if (!Loaded)
                    Load();
                return _departYbTzXs;
            }
        }

        static List<消耗量价格调整系数> DepartJyTzXs
        {
            get
            {
                if (!Loaded)
                    Load();
                return _departJyTzXs;
            }
        }

        /// <summary>
        /// 初始加载数据，主要是判断编号及类别能否调整
        /// </summary>
        static void Load()
        {
            // The lists are created before the file is touched, so a missing file leaves them
            // empty rather than null.
            _ignoreBhs = new List<string>();
            _ignoreLbs = new List<string>();
            _departYbTzXs = new List<消耗量价格调整系数>();
            _departJyTzXs = new List<消耗量价格调整系数>();

            try
            {
                var path = Path.Combine(QdPath.GetCurrentProvincePath(), "系数\\消耗量及价格调整系数.xml");
                if (File.Exists(path))
                {
                    var doc = XDocument.Load(path);
                    var root = doc.Root;
                    var bhEl = root.Attribute("ignoreBh").Value;
                    // Values are split on commas only, so "A,B" gives two entries "A" and "B", and
                    // each must match a number exactly.
                    if (!string.IsNullOrEmpty(bhEl))
                        _ignoreBhs.AddRange(bhEl.Split(','));
                    var lbEl = root.Attribute("ignoreLb").Value;
                    if (!string.IsNullOrEmpty(lbEl))
                        _ignoreLbs.AddRange(lbEl.Split(','));

                    foreach (var rootEl in root.Elements("infos"))
                    {
                        var departStr = rootEl.Attribute("depart").Value;
                        if (string.IsNullOrEmpty(departStr))
                            continue;
                        List<消耗量价格调整系数> departTzXs = null;
                        // Entries under depart "预算" are returned for mode yb, those under "建研" for
                        // mode jy.
                        if (departStr == "预算")
                            departTzXs = _departYbTzXs;
                        else if (departStr == "建研")
                            departTzXs = _departJyTzXs;

                        foreach (var info in rootEl.Elements("info"))
                            departTzXs.Add(new 消耗量价格调整系数(info));
                    }
                }
            }
            catch { }

            Loaded = true;
        }
        /// <summary>
        /// 获取不同模式下的系数集合
        /// </summary>
        /// <param name="bh">条目编号</param>
        /// <param name="lb">类别  消耗量 或 价格</param>
        /// <param name="mode">计价模式</param>
        /// <returns></returns>
        public static List<String> GetJgTzXsList(String bh, String lb, GcPayTaxMode mode)
        {
            if (!String.IsNullOrEmpty(bh) && !String.IsNullOrEmpty(lb))
            {
                // List.Contains compares whole strings with ordinal, case-sensitive equality.
                var bhYes = IgnoreBhs.Contains(bh);
                var lbYes = IgnoreLbs.Contains(lb);
                if (!bhYes && !lbYes)
                {
                    // Any mode other than yb or jy skips the switch and gets the empty list below.
                    switch (mode)
                    {
                        case GcPayTaxMode.yb:
                            // A fresh list of Val strings is built on each call, so changing it
                            // leaves the loaded entries untouched.
                            return DepartYbTzXs.Select(x => x.Val).ToList();
                        case GcPayTaxMode.jy:
                            return DepartJyTzXs.Select(x => x.Val).ToList();
                    }
                }
            }
            return new List<string>();
        }
        /// <summary>
        /// 是否可以编辑系数项
        /// </summary>
        /// <param name="bh">条目编号</param>
        /// <param name="lb">类别</param>
        /// <returns></returns>
        public static bool AllowEdit(String bh, String lb, GcPayTaxMode mode)
        {
            // The mode argument is not read here; only empty input and the two ignore lists decide
            // the result.
            if (String.IsNullOrEmpty(bh))
                return false;
            if (String.IsNullOrEmpty(lb))
                return false;
            var bhYes = IgnoreBhs.Contains(bh);
            var lbYes = IgnoreLbs.Contains(lb);
            if (bhYes || lbYes)
                return false;
            return true;
        }
    }
}
