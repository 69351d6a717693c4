/*
 * Classifies an item as a structure (构筑物) either by its code or by its name, using two lists
 * loaded lazily from CSSJ.ini in the current province folder. Both public checks call the loader
 * first. IsCsXmByBm tests a code against the ranges and exact codes of one section, and IsCsXmByMc
 * tests an exact name against the other section. The two lists and the init flag are shared static
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    public static class QdClassifyHelper
    {
        /// <summary>
        /// Set only after the file has been found and read, so while CSSJ.ini is missing every call
        /// looks for it again.
        /// </summary>
        private static bool _initialized = false;
        private static List<string> _csList;
        private static List<string> _csMc;

        private static void check_list_intialize()
        {
            if (_initialized)
            {
                return;
            }
            var value = QdPath.GetCurrentProvincePath();
            string fileName = System.IO.Path.Combine(value, "CSSJ.ini");
            if (System.IO.File.Exists(fileName))
            {
                _csList = new List<string>();
                _csMc = new List<string>();
                var arr = System.IO.File.ReadAllLines(fileName, System.Text.Encoding.Default);
                string str = string.Empty;
                // Lines under the [构建筑物说明] header go to _csList and lines under [名称构建筑物说明] go to
                // _csMc; empty lines and lines before either header are dropped.
                foreach (var s in arr)
                {
                    if (s.Contains("[构建筑物说明]"))
                    {
                        str = "构筑物";
                        continue;
                    }
                    if (s.Contains("[名称构建筑物说明]"))
                    {
                        str = "名称构筑物";
                        continue;
                    }
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }
                    switch (str)
                    {
                        case "构筑物":
                            _csList.Add(s);
                            break;
                        case "名称构筑物":
                            _csMc.Add(s);
                            break;
                    }
                }

                _initialized = true;
            }
        }

        public static bool IsCsXmByBm(string ybm)
        {
            check_list_intialize();
            // Null while CSSJ.ini has never been found, so every code is then reported as not
            // matching.
            if (_csList == null)
            {
                return false;
            }
            long start = 0;
            long end = 0;
            bool flag = false;
            foreach (var value in _csList)
            {
                // An entry of the form "a~b" is an inclusive numeric range: with entry "100~199",
                // code "150" gives 150 >= 100 and 150 <= 199, so the result is true. Any other
                // entry, including one with more than one '~', must equal the code exactly.
                if (value.Split('~').Count() == 2)
                {
                    start = value.Split('~')[0].ToInt64();
                    end = value.Split('~')[1].ToInt64();
                    if (ybm.ToInt64() < start)
                    {
                        continue;
                    }
                    if (ybm.ToInt64() <= end)
                    {
                        flag = true;
                        break;
                    }
                    continue;
                }
                if (ybm == value)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        public static bool IsCsXmByMc(string mc)
        {
            check_list_intialize();
            if (_csMc == null)
            {
                return false;
            }
            // Compares whole lines from the name section with the default case-sensitive string
            // equality.
            return _csMc.Contains(mc);
        }
    }
}
