/*
 * Loads regex rules from XML child elements, each with Specialty, Pattern and Ration attributes,
 * and maps a DeBh code to the first rule whose pattern matches it. GetMatched does the search, and
 * the By-Bh methods return that rule's Ration or Specialty, or a fallback value when nothing
 * matches.
 */
using System.Text.RegularExpressions;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    public class DeBhMatchHelper : XmlConfigHelper<DeBmMatchItem>
    {
        public DeBhMatchHelper()
        {

        }
        public DeBhMatchHelper(string path)
            : base(path)
        {

        }

        public override void Load(XElement element)
        {
            // Appends one item per child element in document order, without clearing Items first,
            // so the order in the file decides which rule wins.
            foreach (var xe in element.Elements())
            {
                DeBmMatchItem item = new DeBmMatchItem
                {
                    Specialty = xe.AttribAsString("Specialty"),
                    Pattern = xe.AttribAsString("Pattern"),
                    Ration = xe.AttribAsString("Ration"),
                };
                Items.Add(item);
            }
        }

        public DeBmMatchItem GetMatched(string debh)
        {
            // Null or empty codes stop here, before Regex.IsMatch, which would throw on null
            // input.
            if (string.IsNullOrEmpty(debh))
                return null;
            return Items.Find(p => p.IsMatched(debh));
        }

        public string GetRationByBh(string debh,string defRation)
        {
            var item = GetMatched(debh);
            if (item == null)
                return defRation;
            return item.Ration;
        }

        public string GetSpecialtyByBh(string debh, string defSpecialty)
        {
            var item = GetMatched(debh);
            if (item == null)
                return defSpecialty;
            return item.Specialty;
        }

        public string GetSpecialtyByBh(string debh)
        {
            var item = GetMatched(debh);
            if (item == null)
                return "";
            return item.Specialty;
        }
    }

    public class DeBmMatchItem
    {
        public string Specialty { get; set; }
        public string Pattern { get; set; }
        public string Ration { get; set; }

        /// <summary>
        /// The match is unanchored: the pattern "12" matches "A-12-3" unless it is written with ^
        /// and $.
        /// </summary>
        public bool IsMatched(string debh)
        {
            return Regex.IsMatch(debh, Pattern);
        }
    }
}
