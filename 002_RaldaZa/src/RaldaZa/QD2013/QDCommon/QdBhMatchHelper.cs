/*
 * Maps a code string to a Ration or Specialty by testing it against regex rules read from an XML
 * configuration. The XML is loaded through the XmlConfigHelper base. Load turns each child element
 * into a QdBmMatchItem appended to Items in document order. GetMatched returns the first item
 * whose Pattern matches, so the order of the rules decides priority. The two getters fall back to
 * a caller-supplied default when the code is empty or no rule matches.
 */
using System.CodeDom;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Core.Data;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    public class QdBhMatchHelper:XmlConfigHelper<QdBmMatchItem>
    {
        public QdBhMatchHelper()
        {
            
        }

        public QdBhMatchHelper(string path) : base(path)
        {
            
        }
        public override void Load(XElement element)
        {
            QdBmMatchItem item = null;
            // Every child element becomes a rule whatever its name.
            foreach (XElement e in element.Elements())
            {
                QdBmMatchItem it=new QdBmMatchItem();
                it.Specialty = e.AttribAsString("Specialty");
                it.Pattern = e.AttribAsString("Pattern");
                it.Ration = e.AttribAsString("Ration");
                item = it;
                this.Items.Add(item);
            }
        }

        public QdBmMatchItem GetMatched(string debh)
        {
            var qdbh = debh;
            if (string.IsNullOrEmpty(qdbh))
                return null;
            // List order decides ties: with rules "^01" then "^0", the code "0101" returns the
            // "^01" rule.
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
    }
}
