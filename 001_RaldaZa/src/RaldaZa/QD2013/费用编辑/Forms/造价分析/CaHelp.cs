/*
 * Turns each child of an XML element into a view model with four string attributes and adds it to
 * the inherited Items list, loading only once per instance; GetHsItems hands back that same list.
 */
using RaldaZa.Framework.Extension;
using  RaldaZa.QD2013.QDCommon;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    public class CaHelp : XmlConfigHelper<CostAnalysisDwgcViewModel>
    {
        private bool _loaded;

        public override void Load(XElement element)
        {
            if(element==null)return;
            // Repeated loads add nothing, so entries are never duplicated; a null element leaves
            // the flag unset.
            if(_loaded)return;
            
            foreach (var c in element.Elements())
            {
                // Child element names aren't checked, so every child becomes one entry.
                var qd = new CostAnalysisDwgcViewModel()
                {
                    Mc=c.AttribAs<string>("Mc")
                    ,Bm=c.AttribAs<string>("Bm")
                    ,Bl=c.AttribAs<string>("Bl")
                    ,Tag=c.AttribAs<string>("Tag")
                };
                Items.Add(qd);
            }
            _loaded = true;
        }

        public List<CostAnalysisDwgcViewModel> GetHsItems()
        {
            // Returns the list itself, not a copy.
            return Items;
        }
    }
}
