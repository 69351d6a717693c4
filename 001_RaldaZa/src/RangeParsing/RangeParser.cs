using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RaldaZa.QD2013.Model;

namespace RangeParsing
{
    class RangeParser
    {
        /// <summary>
        /// When true, IsInRange accepts every code without reading the bounds; only empty or
        /// all-whitespace input sets it.
        /// </summary>
        private bool matchAll = false;
        private string lowerBound = null;
        private string upperBound = null;
        private string category = null;

        /// <summary>
        /// Tries the patterns in order and stops at the first match; null input, or input matching
        /// none of them, leaves both bounds null and matchAll false.
        /// </summary>
        public RangeParser(string text)
        {
            if (text != null)
            {
                string trimmed = text.Trim();

                // For "0012.34-56" this yields lower "0012.34" and upper "56"; it is tried only
                // after firstRegex, which needs letters after the separator.
                Regex secondRegex = new Regex("^(00[0-9]+\\.[0-9]+)-([0-9]+)$");
                // Case-insensitive, and the separator class accepts '.', '|' or '-': "0012.34-ABC"
                // gives lower "0012.34" and upper "ABC", while "0012.34.abc-5" gives upper
                // "abc-5".
                Regex firstRegex = new Regex("^(?i)(00[0-9]+\\.[0-9]+)[.|-]([A-Z]+(?:-[0-9]+)?)$");


                if (trimmed.Equals(""))
                {
                    SetMatchAll(true);
                    return;
                }
                else if (firstRegex.IsMatch(trimmed))
                {

                    Match match = firstRegex.Match(trimmed);

                    SetLowerBound(match.Groups[1].Value);
                    SetUpperBound(match.Groups[2].Value);
                    return;
                }
                else if (secondRegex.IsMatch(trimmed))
                {
                    Match match = secondRegex.Match(trimmed);

                    SetLowerBound(match.Groups[1].Value);
                    SetUpperBound(match.Groups[2].Value);
                    return;
                }
                else if (text.Contains("-"))
                {
                    // Splits on '~' when the text has one, otherwise on '-', so "A~B-C" gives "A"
                    // and "B-C"; any part count other than two leaves the bounds unset.
                    List<string> parts = text.Split(text.Contains("~") ? '~' : '-').ToList();
                    if (parts.Count == 2)
                    {
                        SetLowerBound(parts[0]);
                        SetUpperBound(parts[1]);
                    }
                    return;
                }
                else if (Regex.IsMatch(trimmed, "^~[0-9]+~[0-9]+$"))
                {
                    // A value such as "~12~34" is kept whole as both bounds; its '~' parts are not
                    // separated here.
                    SetLowerBound(trimmed);
                    SetUpperBound(trimmed);
                    return;
                }
            }
            return;
        }


        private bool IsMatchAll()
        {
            return this.matchAll;
        }

        private void SetMatchAll(bool value)
        {
            this.matchAll = value;
        }

        public string GetLowerBound()
        {
            return this.lowerBound;
        }
        public void SetLowerBound(string value)
        {
            this.lowerBound = value;
        }
        public string GetUpperBound()
        {
            return this.upperBound;
        }
        public void SetUpperBound(string value)
        {
            this.upperBound = value;
        }
        public string GetCategory()
        {
            return this.category;
        }
        public void SetCategory(string value)
        {
            this.category = value;
        }

        /// <summary>
        /// 判断该Excel中的编码是否在自己的请求范围内
        /// </summary>
        public bool IsInRange(string code)
        {
            // Match-all returns before the category or the bounds are read.
            if (IsMatchAll())
            {
                return true;
            }
            // An exact match on this category string selects OrderBmInRange; any other category,
            // including null, falls through to BmInRange.
            if (GetCategory() == "怿隦翃镥尒琄苋俊肨荊萑穞陌昴两氉弸悘夅玏餆")
            {
                return DeBmUtils.OrderBmInRange(code, GetLowerBound(), GetUpperBound());
            }

            return DeBmUtils.BmInRange(code, GetLowerBound(), GetUpperBound());
        }
    }
}
