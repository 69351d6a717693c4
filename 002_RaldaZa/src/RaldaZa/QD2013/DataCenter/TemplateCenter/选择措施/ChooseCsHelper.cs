/*
 * Builds a tree of selectable measure items from a configuration element. Each top-level child
 * becomes a root node holding Zy, Mc, Bm and Bl. The elements nested under it become up to three
 * further levels that hold only Mc, Bm and Bl. Every node starts with an empty CsItems list, so a
 * leaf can be walked without a null check. Roots go into the inherited Items list, while deeper
 * nodes are reachable only through their parent's CsItems.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model.选择措施项;
using System.Xml.Linq;

namespace RaldaZa.QD2013.DataCenter.TemplateCenter.选择措施
{
    /// <summary>
    /// 可选择措施费
    /// </summary>
    public class ChooseCsHelper : XmlConfigHelper<ChooseCsItem>
    {
        public override void Load(XElement element)
        {
            foreach (var xElement in element.Elements())
            {
                var item = new ChooseCsItem()
                {
                    Zy = xElement.AttribAsString("Zy"),
                    Mc = xElement.AttribAsString("Mc"),
                    Bm = xElement.AttribAsString("Bm"),
                    Bl = xElement.AttribAsString("Bl"),
                    CsItems = new List<ChooseCsItem>(),
                };
                // This is the second level, made of the children of a root; Zy is read only at the
                // root, so nodes here and below leave it unset.
                foreach (var xElement1 in xElement.Elements())
                {
                    var v1 =
                       new ChooseCsItem()
                       {
                           Mc = xElement1.AttribAsString("Mc"),
                           Bm = xElement1.AttribAsString("Bm"),
                           Bl = xElement1.AttribAsString("Bl"),
                           CsItems = new List<ChooseCsItem>(),
                       };
                    item.CsItems.Add(v1);

                    // This is the third level; for example, a root with two children that each
                    // have one child gives two second-level nodes, each with a one-entry CsItems.
                    foreach (var xElement2 in xElement1.Elements())
                    {
                        var v2 =
                      new ChooseCsItem()
                      {
                          Mc = xElement2.AttribAsString("Mc"),
                          Bm = xElement2.AttribAsString("Bm"),
                          Bl = xElement2.AttribAsString("Bl"),
                          CsItems = new List<ChooseCsItem>(),
                      };
                        v1.CsItems.Add(v2);

                        // This is the fourth and deepest level; any elements nested under
                        // xElement3 are not read, so the tree never goes past four levels.
                        foreach (var xElement3 in xElement2.Elements())
                        {
                            var v3 =
                         new ChooseCsItem()
                         {
                             Mc = xElement3.AttribAsString("Mc"),
                             Bm = xElement3.AttribAsString("Bm"),
                             Bl = xElement3.AttribAsString("Bl"),
                             CsItems = new List<ChooseCsItem>(),
                         };
                            v2.CsItems.Add(v3);
                        }
                    }
                }
                Items.Add(item);
            }
        }
    }
}
