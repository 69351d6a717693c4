/*
 * Parses the 实体措施 settings. Load turns every child element of the given element into a StCsItem
 * holding its GROUP and BH attribute strings and appends it to the inherited Items list in
 * document order.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model.实体措施;
using RaldaZa.QD2013.QDCommon;
using System.Xml.Linq;

namespace RaldaZa.QD2013.DataCenter.TemplateCenter.实体措施
{
    public class StCsHelper : XmlConfigHelper<StCsItem>
    {

        public override void Load(XElement element)
        {
            StCsItem stCsItem = null;

            foreach (var subEle in element.Elements())
            {
                stCsItem = new StCsItem
                {
                    Group = subEle.AttribAsString("GROUP"),
                    Bh = subEle.AttribAsString("BH")
                };
                Items.Add(stCsItem);
            }
        }
    }
}
