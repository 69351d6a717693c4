/*
 * Turns each child element of a configuration element into an LxclTyjxItem and appends it to the
 * inherited Items collection. ZC and PPBH are read as text, and LXCL and TYJX are parsed as
 * numbers.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Helps;
using System.Xml.Linq;

namespace RaldaZa.QD2013.DataCenter.TemplateCenter
{
    public class LxclTyjxHelper : XmlConfigHelper<LxclTyjxItem>
    {
        public override void Load(XElement element)
        {
            foreach (var xElement in element.Elements())
            {
                LxclTyjxItem newItem;
                newItem = new LxclTyjxItem
                {
                    ZC = xElement.AttribAsString("ZC"),
                    LXCL = xElement.AttribAsString("LXCL").ToParseDouble(),
                    TYJX = xElement.AttribAsString("TYJX").ToParseDouble(),
                    PPBH = xElement.AttribAsString("PPBH"),
                };

                // Nothing here clears Items first, so a second Load on the same instance appends
                // after the earlier entries.
                Items.Add(newItem);
            }
        }
    }
}
