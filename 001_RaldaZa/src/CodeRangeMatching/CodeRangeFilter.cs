/*
 * Decides whether a code, or an item's code fields, falls inside include and exclude ranges built
 * from delimited text. Callers set the source text, category, Tj and exclusion text first. The
 * first MatchesAny or MatchesItem call parses them once into CodeRanges.CodeRangeFilter lists, and
 * later calls reuse those lists, so setting the texts or category afterwards changes nothing.
 * Exclusion wins over inclusion. In MatchesAny, a group-code hit against GcLb accepts a code that
 * no include range covers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RaldaZa.QD2013.Model;
using System.Runtime.CompilerServices;

namespace CodeRangeMatching
{
    class CodeRangeFilter
    {
        /// <summary>
        /// False until ParseRanges runs; once it is true, the range lists are not rebuilt.
        /// </summary>
        private bool isParsed;
        private List<CodeRanges.CodeRangeFilter> includeRanges;
        private List<CodeRanges.CodeRangeFilter> excludeRanges;
        private string sourceText;
        private string lb;
        private string itemsText;
        private string gcLb;
        private string category;
        private string tj;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CodeRangeFilter()
        {
            SetParsed(false);
            SetIncludeRanges(new List<CodeRanges.CodeRangeFilter>());
            SetExcludeRanges(new List<CodeRanges.CodeRangeFilter>());
            // An empty exclusion text gives no exclude ranges; sourceText, category and Tj stay
            // null until set.
            SetItemsText("");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsParsed()
        {
            return isParsed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetParsed(bool value)
        {
            isParsed = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<CodeRanges.CodeRangeFilter> GetIncludeRanges()
        {
            return includeRanges;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetIncludeRanges(List<CodeRanges.CodeRangeFilter> ranges)
        {
            includeRanges = ranges;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<CodeRanges.CodeRangeFilter> GetExcludeRanges()
        {
            return excludeRanges;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetExcludeRanges(List<CodeRanges.CodeRangeFilter> ranges)
        {
            excludeRanges = ranges;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParseRanges()
        {
            // With no category, the include ranges come from the source text. With either of the
            // two looked-up categories, they come from Tj instead. Any other category leaves the
            // include list empty and builds only exclusions.
            if (string.IsNullOrEmpty(GetCategory()))
            {
                AddRanges(GetSourceText(), GetIncludeRanges());
            }
            else if (GetCategory() == StringLookup.StringResources.ry2dlVIvIiM(232546)
                || GetCategory() == StringLookup.StringResources.ry2dlVIvIiM(232560))
            {
                AddRanges(Tj, GetIncludeRanges());
            }
            // Exclusions come from the items text whatever the category.
            AddRanges(GetItemsText(), GetExcludeRanges());
            SetParsed(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddRanges(string text, List<CodeRanges.CodeRangeFilter> ranges)
        {
            // Null or empty text adds nothing, and an empty include list makes ContainsCode return
            // false for every code.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            // Comma and semicolon both separate ranges, so "A01-A05;B02" yields two entries. Empty
            // pieces, such as the middle of "A,,B", are kept and still become range objects.
            string[] parts = text.Split(new char[]{ ',', ';'});
            for (int i = 0; i < parts.Length; ++i)
            {
                CodeRanges.CodeRangeFilter range = new CodeRanges.CodeRangeFilter(parts[i]);
                // Each range is stamped with the category current at parse time.
                range.SetMode(GetCategory());
                ranges.Add(range);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSourceText()
        {
            return sourceText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSourceText(string value)
        {
            sourceText = value;
        }

        public string Lb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return lb; }
            [MethodImpl(MethodImplOptions.NoInlining)]set { lb = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetItemsText()
        {
            return itemsText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetItemsText(string value)
        {
            itemsText = value;
        }

        public string GcLb
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return gcLb; }
            [MethodImpl(MethodImplOptions.NoInlining)]set { gcLb = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetCategory()
        {
            return category;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCategory(string value)
        {
            category = value;
        }

        public string Tj
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return tj; }
            [MethodImpl(MethodImplOptions.NoInlining)]set { tj = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MatchesAny(string code, string groupCode = "")
        {
            // Parsing is lazy and happens on the first call only.
            if (!IsParsed())
            {
                ParseRanges();
            }
            if (!IsParsed())
            {
                return false;
            }
            // An excluded code is rejected before the group check, so GcLb cannot override an
            // exclusion.
            if (ContainsCode(code, GetExcludeRanges()))
            {
                return false;
            }
            // A group-code hit accepts the code even when no include range covers it.
            if (IsGroupCodeMatch(groupCode))
            {
                return true;
            }
            return ContainsCode(code, GetIncludeRanges());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MatchesItem(XmItem item, string groupCode = "")
        {
            if (!IsParsed())
            {
                ParseRanges();
            }
            if (!IsParsed())
            {
                return false;
            }
            // No category, or the first looked-up category, tests the item's BH against the
            // ranges; the second category tests BHBM instead.
            if (string.IsNullOrEmpty(GetCategory())
                || GetCategory() == StringLookup.StringResources.ry2dlVIvIiM(232546))
            {
                return !ContainsCode(item.BH, GetExcludeRanges()) && ContainsCode(item.BH, GetIncludeRanges());
            }
            if (GetCategory() == StringLookup.StringResources.ry2dlVIvIiM(232560))
            {
                return !ContainsCode(item.BHBM, GetExcludeRanges()) && ContainsCode(item.BHBM, GetIncludeRanges());
            }
            // For the third category, Tj is used as a regular expression on BH and the exclude
            // ranges are not consulted. The Regex is built anew on each call.
            if (GetCategory() == StringLookup.StringResources.ry2dlVIvIiM(172898))
            {
                return new Regex(Tj).IsMatch(item.BH);
            }
            // Any other category matches nothing.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsGroupCodeMatch(string groupCode)
        {
            if (string.IsNullOrEmpty(GcLb))
            {
                return false;
            }
            if (string.IsNullOrEmpty(groupCode))
            {
                return false;
            }
            // The first capture group of the looked-up pattern supplies the part of the group code
            // that is compared with GcLb.
            Regex regex = new Regex(StringLookup.StringResources.ry2dlVIvIiM(232574));
            if (!regex.IsMatch(groupCode))
            {
                return false;
            }
            string value = regex.Match(groupCode).Groups[1].Value;
            // This is a substring test, not a token test: a captured "3" matches GcLb "12,34". An
            // empty capture matches any non-empty GcLb.
            return GcLb.Contains(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ContainsCode(string code, List<CodeRanges.CodeRangeFilter> ranges)
        {
            // True if any range accepts the code; an empty list gives false.
            return ranges.Any(qfRange => qfRange.IsCodeInRange(code));
        }
    }
}
