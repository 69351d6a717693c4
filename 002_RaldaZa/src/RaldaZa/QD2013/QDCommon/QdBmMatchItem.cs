/*
 * One configuration rule: a regex Pattern tested against a code, with Specialty and Ration
 * attached.
 */
using System.Text.RegularExpressions;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.QDCommon
{
    public class QdBmMatchItem
    {
        public string Specialty { get; set; }

        public string Pattern { get; set; }

        public string Ration { get; set; }

        public bool IsMatched(string qdbh)
        {
            // Pattern is a regular expression, so an unanchored pattern matches anywhere inside
            // the code.
            return Regex.IsMatch(qdbh, Pattern);
        }

    }
}
