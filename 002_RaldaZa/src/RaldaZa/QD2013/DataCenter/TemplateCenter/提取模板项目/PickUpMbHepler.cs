/*
 * Parses the 提取模板项目 settings. For every child element, Load builds a PickUpMbItem from six
 * attributes and appends it to the inherited Items list in document order.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model.提取模板项目;
using RaldaZa.QD2013.QDCommon;
using System.Xml.Linq;

namespace RaldaZa.QD2013.DataCenter.TemplateCenter.提取模板项目
{
    public class PickUpMbHepler : XmlConfigHelper<PickUpMbItem>
    {

        public override void Load(XElement element)
        {
            PickUpMbItem sdtem = null;
            foreach (var subEle in element.Elements())
            {
                sdtem = new PickUpMbItem
                {
                    DebmFw = subEle.AttribAsString("DEBMFW"),
                    CsdeBm = subEle.AttribAsString("CSDEBM"),
                    CsqdBh = subEle.AttribAsString("CSQDBH"),
                    Lb = subEle.AttribAsString("LB"),
                    IsMbLbSelected = subEle.AttribAsString("ISMBLBSELECTED").ToParseBool(),
                    Xs = subEle.AttribAsString("XS").ToParseDouble(),
                };
                Items.Add(sdtem);
            }
        }
    }
}
