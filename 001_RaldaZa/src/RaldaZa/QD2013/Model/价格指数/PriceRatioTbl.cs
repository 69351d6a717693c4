/*
 * Holds a named table of price-index rows, copies another table into itself, and looks up an index
 * pair for a category under a chosen fee mode.
 */
using System;
using RaldaZa.Framework.Core;
using System.Xml.Serialization ;

namespace RaldaZa.QD2013.Model.价格指数
{
    [Serializable]
    public class PriceRatioTbl : Element
    {
        private int _order;
        private ElementList<PriceRatio> _items;

        [XmlIgnore]
        public int Order
        {
            get { return _order; }
            set { _order = value; }
        }

        public ElementList<PriceRatio> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        public void Assign(PriceRatioTbl priceRatioTbl)
        {

            if (priceRatioTbl == null)
            {
                return;
            }
            // Existing rows are dropped first so the result mirrors the source, and each source
            // row is copied into a newly added row rather than shared; Items must already be
            // non-null.
            Items.Clear();  
            Name = priceRatioTbl.Name;
            foreach (var item in priceRatioTbl.Items)
            {
                Items.Add().Assign(item);
            }

        }

        public void GetZsByXmLb(string xmlb, string qfbl, out double fbqzs, out double jqzs)
        {
            fbqzs = 0d;
            jqzs = 0d;
            // Only the first row whose Mc equals xmlb exactly is used.
            foreach (var item in Items)
            {
                if (item.Mc == xmlb)
                {
                    // The qfbl string picks which index pair to return: the Rg, Jx or Gl pair.
                    if (qfbl == "完全取费")
                    {
                        fbqzs = item.RgFbqZs;
                        jqzs = item.RgJqZs;
                    }
                    else if (qfbl == "优良")
                    {
                        fbqzs = item.JxFbqZs;
                        jqzs = item.JxJqZs;
                    }
                    else if (qfbl == "GlQfbl")
                    {
                        fbqzs = item.GlFbqZs;
                        jqzs = item.GlJqZs;
                    }
                    else
                    {
                        // An unrecognised qfbl stops the search with both outputs left at zero,
                        // the same result as when no row matches.
                        break;
                    }
                    return;
                }
            }
        }
    }
}
