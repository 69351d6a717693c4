/*
 * Loads range-to-category rules from XML into the inherited Items list, then looks up a category
 * for a code by range matching. GetLrLb searches only what Items holds, so the XML entries are
 * found only after Load has run.
 */
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Model.工具类.特殊利润
{
    public class TsLrHelper : XmlConfigHelper<TsLrXm>
    {
        public override void Load(XElement element)
        {
            foreach (XElement xElement in element.Elements())
                this.Items.Add(new TsLrXm()
                {
                    Defw = xElement.AttribAsString("定额编号"),
                    LrLb = xElement.AttribAsString("利润类别")
                });
        }

        public string GetLrLb(string deBh)
        {
            string str;
            if (string.IsNullOrEmpty(deBh))
                str = string.Empty;
            else
            {
                // Find returns the first item whose range contains deBh, so with overlapping
                // ranges the earlier-loaded entry wins. If nothing matches, an empty string is
                // returned.
                TsLrXm tsLrXm = this.Items.Find(lrXm => DeBmUtils.BmInRange(deBh, lrXm.Defw));
                str = tsLrXm == null ? string.Empty : tsLrXm.LrLb;
            }
            return str;
        }
    }
}
