/*
 * Parses a range expression into a start code and end code, or into a match-everything flag, and
 * then tests codes against it. The constructor tries its text forms in a fixed order and stops at
 * the first one that fits. IsCodeInRange later reads the stored fields and picks one of two range
 * checks based on the separately set mode.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CodeRanges
{

    class CodeRangeFilter
    {

        bool GetMatchAll() => matchAll;
        /// <summary>
        /// Set only from the constructor; when true, IsCodeInRange accepts any code without reading
        /// the bounds.
        /// </summary>
        private bool matchAll;
        void SetMatchAll(bool value) => matchAll = value;


        public string GetStartCode() => startCode;
        private string startCode;
        public void SetStartCode(string value) => startCode = value;

        public string GetEndCode() => endCode;
        private string endCode;
        public void SetEndCode(string value) => endCode = value;

        public string GetMode() => mode;
        private string mode;
        public void SetMode(string value) => mode = value;



        public CodeRangeFilter(string text)
        {
            string trimmed;
            System.Text.RegularExpressions.Regex regex;
            System.Text.RegularExpressions.Regex secondRegex;
            System.Text.RegularExpressions.Match firstMatch;
            Match secondMatch;
            List<string> parts;
            // Null input leaves every field unset, so matchAll stays false and the range checks
            // get null bounds.
            if (text == null)
            {
                return;
            }
            trimmed = text.Trim();
            if (trimmed == StringLookup.StringResources.ry2dlVIvIiM(27584))
            {
                SetMatchAll(true);
                return;
            }
            else
            {
                regex = new System.Text.RegularExpressions.Regex(StringLookup.StringResources.ry2dlVIvIiM(232592));
                secondRegex = new System.Text.RegularExpressions.Regex(StringLookup.StringResources.ry2dlVIvIiM(232650));
                // The first regex wins when both could match; group 1 is the start and group 2 the
                // end.
                if (regex.IsMatch(trimmed))
                {
                    firstMatch = regex.Match(trimmed);
                    SetStartCode(firstMatch.Groups[1].Value);
                    SetEndCode(firstMatch.Groups[2].Value);
                    return;
                }
                else if (secondRegex.IsMatch(trimmed))
                {
                    secondMatch = secondRegex.Match(trimmed);
                    SetStartCode(secondMatch.Groups[1].Value);
                    SetEndCode(secondMatch.Groups[2].Value);
                    return;
                }
                else if (text.Contains(StringLookup.StringResources.ry2dlVIvIiM(176996)))
                {
                    // Anything other than exactly two pieces, such as a text with two separators
                    // giving three, leaves both bounds unset.
                    parts = text.Split(new char[] { '~' }).ToList();
                    if (parts.Count != 2)
                    {
                        return;
                    }
                    SetStartCode(parts[0]);
                    SetEndCode(parts[1]);
                }
                else if (Regex.IsMatch(trimmed, StringLookup.StringResources.ry2dlVIvIiM(232692)))
                {
                    // A lone code becomes a range of one, with start and end equal.
                    SetStartCode(trimmed);
                    SetEndCode(trimmed);
                }

            }


        }

        public bool IsCodeInRange(string code)
        {

            if (GetMatchAll())
                return true;

            // Mode comes from SetMode alone; any value other than the one compared here falls
            // through to BmInRange.
            if (GetMode() == StringLookup.StringResources.ry2dlVIvIiM(232560))
                return RaldaZa.QD2013.Model.DeBmUtils.OrderBmInRange(code, GetStartCode(), GetEndCode());

            return RaldaZa.QD2013.Model.DeBmUtils.BmInRange(code, GetStartCode(), GetEndCode());


        }
    }
}
