/*
 * Helper methods of this partial import class turn raw text from an imported document into codes,
 * names and enum values. Column and ration lookups scan the ration lists from GcSpecialtyConfig,
 * and font sizes come from GcFontConfig. Base64 text is decoded as UTF-8, and a tax-mode label
 * becomes a GcPayTaxMode. The helpers keep no state of their own, so they can be called in any
 * order.
 */
using RaldaZa.Framework.Audit;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public partial class 导入重庆导则 : QgDzTranf, Framework.Common.IFjDzTranf
    {
        /// <summary>
        /// Maps a value to a column code through an ordered chain of text tests. The first test
        /// that matches wins, so reordering branches changes the result; no match returns an empty
        /// string.
        /// </summary>
        private string GetColumnCode(string a)
        {
            string result = string.Empty;
            if (a.Contains(""))
                result = "";
            else if (a == "")
                result = "";
            else if (a.Contains(""))
                result = "";
            else if (a.Contains(""))
                result = "";
            else if (a.Contains(""))
                result = "";
            else if (a.Contains(""))
                result = "";
            else if (a.Contains(""))
                result = "";
            return result;
        }

        private string GetFontSize(string a)
        {
            // When no key matches, FirstOrDefault yields a default pair whose Value is null, and
            // the next line turns that null into an empty string.
            KeyValuePair<string, string> item = GcFontConfig.GetFontSizes().FirstOrDefault(p => p.Key == a);
            return item.Value ?? "";
        }

        /// <summary>
        /// The exact value of a selects a fragment, and the result is the first ration entry
        /// containing that fragment. Every branch searches the same list, and FirstOrDefault may
        /// give null.
        /// </summary>
        private string GetColumnName(string a)
        {
            string result = "";
            List<string> rations = GcSpecialtyConfig.GetAllRation("");
            if (a == "")
                result = rations.FirstOrDefault(x => x.Contains(""));
            else if (a == "")
                result = rations.FirstOrDefault(x => x.Contains(""));
            else if (a == "")
                result = rations.FirstOrDefault(x => x.Contains(""));
            else if (a == "")
                result = rations.FirstOrDefault(x => x.Contains(""));
            else if (a == "")
                result = rations.FirstOrDefault(x => x.Contains(""));
            else if (a == "")
                result = rations.FirstOrDefault(x => x.Contains(""));
            else if (a == "")
            {
                // This branch retries with a second fragment when the first finds nothing.
                result = rations.FirstOrDefault(x => x.Contains(""));
                if (string.IsNullOrEmpty(result))
                    result = rations.FirstOrDefault(x => x.Contains(""));
            }
            else if (a == "")
                result = rations.FirstOrDefault(x => x.Contains(""));
            else if (a == "")
                result = rations.FirstOrDefault(x => x.Contains(""));
            else if (a == "")
                result = rations.FirstOrDefault(x => x.Contains(""));
            else if (a == "")
                result = rations.FirstOrDefault(x => x.Contains(""));
            else if (a == "")
                result = rations.FirstOrDefault(x => x.Contains(""));
            else if (a == "")
                result = rations.FirstOrDefault(x => x.Contains(""));
            else if (a == "")
                result = rations.FirstOrDefault(x => x.Contains(""));

            // This fallback runs when no branch matched or the chosen fragment found nothing. The
            // result can still be null if no entry contains it.
            if (string.IsNullOrEmpty(result))
                result = rations.FirstOrDefault(x => x.Contains(""));
            return result;
        }

        /// <summary>
        /// Checks each ration in list order: an exact name match returns a unchanged, then a
        /// containing the code, then two code and text pairings. The first ration that passes any
        /// test wins.
        /// </summary>
        private string GetRationName(string a)
        {
            if (string.IsNullOrEmpty(a))
                return "";

            string defaultName = "";
            foreach (GcRation ration in GcSpecialtyConfig.GetAllRation())
            {
                if (a == ration.Name)
                    return a;

                string code = ration.Code;
                if (a.Contains(code))
                    return ration.Name;

                if (code.Contains("") && a.Contains(""))
                    return ration.Name;

                if (code.Contains("") && a.Contains(""))
                    return ration.Name;

                // Remembers one ration's name as a fallback; if several codes match, the last one
                // seen is kept.
                if (code == "")
                    defaultName = ration.Name;
            }

            if (a.Contains("") || a.Contains("") || a.Contains("") || a.Contains(""))
                return defaultName;
            return a;
        }

        private string DecodeText(string a)
        {
            // Invalid Base64 throws FormatException, and a null input throws
            // ArgumentNullException.
            byte[] bytes = Convert.FromBase64String(a);
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Any label other than the two known ones, including null, falls back to the same yb value
        /// as "一般计税".
        /// </summary>
        public GcPayTaxMode ConvertPayTaxMode(string payTaxMode)
        {
            if (payTaxMode == "一般计税")
                return GcPayTaxMode.yb;
            else if (payTaxMode == "简易计税")
                return GcPayTaxMode.jy;
            return GcPayTaxMode.yb;
        }
    }
}
