/*
 * Turns each child element of a config XML element into an LxclTyjxItem and appends it to the
 * inherited Items list in document order, without merging duplicates. ZC and PPBH are kept as
 * strings, and LXCL and TYJX are parsed to doubles.
 */
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.工程量.Helps;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.DataCenter.TemplateCenter
{
    public class LxclTyjxHelper : XmlConfigHelper<LxclTyjxItem>
    {
        public override void Load(XElement element)
        {
            LxclTyjxItem ly_item = null;
            foreach (var xElement in element.Elements())
            { 
                if (true)
                {
                    var it = new LxclTyjxItem();
                    it.ZC = xElement.AttribAsString("ZC");
                    it.LXCL = xElement.AttribAsString("LXCL").ToParseDouble();
                    it.TYJX = xElement.AttribAsString("TYJX").ToParseDouble();
                    it.PPBH = xElement.AttribAsString("PPBH");
                    ly_item = it;
                }
                Items.Add(ly_item);
            }
        }
    }
}
