/*
 * Builds the XML for one project's fee data. The entry method adds eight fixed child elements
 * under the given element, then fills each from a different part of the model, or with null when
 * no model is given. Each fee table is written as header attributes followed by its items. An item
 * that has children gets a "SubItems" element, written recursively, placed just before its own
 * "Item" element. One walk finds children through GetBHSSubItems, while the other enumerates the
 * FyItem itself.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Models;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.tools;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出
    {

        /// <summary>
        /// Entry point for the project section. Any exception raised while building is replaced by
        /// a new Exception with a fixed message.
        /// </summary>
        private void aterYljU6iK(XElement xElement, Dwgc dwgcModel = null)
        {
            try
            {
                // All eight elements are created first and in a fixed order, so the output has the
                // same shape whether or not a model is supplied.
                XElement dwgcElement = AddElement(xElement, "Dwgc");
                XElement jsgsElement = AddElement(xElement, "Jsgs");
                XElement showQdElement = AddElement(xElement, "showqd");
                XElement zfstxzElement = AddElement(xElement, "Zfstxz");
                XElement jgsmElement = AddElement(xElement, "Jgsm");
                XElement gcxxElement = AddElement(xElement, "Gcxx");
                XElement factorsElement = AddElement(xElement, "Factors");
                XElement gcqdElement = AddElement(xElement, "Gcqd");
                if (dwgcModel != null)
                {
                    zbfrYDS8UXy(dwgcElement, dwgcModel.GetZFHT());
                    BKsrYWnu5uR(jsgsElement, dwgcModel.GetJSGSQDModel());
                    // The same GetTSZJQF result feeds both "showqd" and "Zfstxz".
                    ItDrYQjcS7v(showQdElement, dwgcModel.GetTSZJQF());
                    VDYrYVCkTqr(zfstxzElement, dwgcModel.GetTSZJQF());
                    alrrYiNiNMj(jgsmElement, dwgcModel);
                    x9XrYq1mVxm(gcxxElement, dwgcModel.GetFyTable());
                    Y6ErYzEnqH5(factorsElement, dwgcModel.GetQDYJModel());
                    w9brxrELtBR(gcqdElement, dwgcModel.GetQDYJModel());
                }
                else
                {
                    // Each writer still runs with null. zbfrYDS8UXy and BKsrYWnu5uR then emit only
                    // their header attributes and return.
                    zbfrYDS8UXy(dwgcElement, null);
                    BKsrYWnu5uR(jsgsElement, null);
                    ItDrYQjcS7v(showQdElement, null);
                    VDYrYVCkTqr(zfstxzElement, null);
                    alrrYiNiNMj(jgsmElement, null);
                    x9XrYq1mVxm(gcxxElement, null);
                    Y6ErYzEnqH5(factorsElement, null);
                    w9brxrELtBR(gcqdElement, null);
                }
            }
            catch
            {
                throw new Exception("导出工程数据失败");
            }
        }

        /// <summary>
        /// Writes the table's header attributes, then one entry per top-level item. With no table,
        /// Code is empty and Fee is 0.
        /// </summary>
        private void zbfrYDS8UXy(XElement xElement, FyTable fyTable = null)
        {
            if (fyTable == null)
            {
                AddAttribute(xElement, "Code", "");
            }
            else
            {
                AddAttribute(xElement, "Code", fyTable.Bh);
            }
            
            AddNumberAttribute(xElement, "Fee", fyTable == null ? 0 : fyTable.GetTotalFee(""));
            AddNumberAttribute(xElement, "Sqr", 0);
            // The date is a fixed literal, not taken from the table.
            AddAttribute(xElement, "Sqrq", "1970-01-01");
            AddAttribute(xElement, "Rate", "");

            if (fyTable == null)
            {
                return;
            }
            // items
            foreach (FyItem fyItem in fyTable)
            {
                // The sibling order matters. An item with sub-items produces a "SubItems" element
                // followed by an "Item" element, both direct children of xElement. An item without
                // sub-items produces only "Item".
                if (fyItem.GetBHSSubItems().Any())
                {
                    XElement subItemsElement = AddElement(xElement, "SubItems");

                    JNWrYjWqutd(subItemsElement, fyItem);
                }
                XElement itemElement = AddElement(xElement, "Item");
                
                KdYrYAA2D1Z(itemElement, fyItem);
            }
        }

        /// <summary>
        /// Recurses through GetBHSSubItems. Deeper levels nest inside this "SubItems" element, so
        /// the XML depth follows the item tree depth.
        /// </summary>
        private void JNWrYjWqutd(XElement xElement, FyItem fyItem)
        {
            AddAttribute(xElement, "Code", fyItem.Code);
            AddAttribute(xElement, "Name", fyItem.Name);
            AddNumberAttribute(xElement, "Fee", fyItem.BHSFee);
            AddNumberAttribute(xElement, "Sqr", 0);
            // Unlike the table header, nested levels leave Sqrq empty.
            AddAttribute(xElement, "Sqrq", "");
            AddNumberAttribute(xElement, "year", 0);
            AddAttribute(xElement, "Rate", fyItem.Rate);

            // item
            foreach (FyItem subFyItem in fyItem.GetBHSSubItems())
            {
                if (subFyItem.GetBHSSubItems().Any())
                {
                    XElement subItemsElement = AddElement(xElement, "SubItems");

                    JNWrYjWqutd(subItemsElement, subFyItem);
                }
                XElement subItemElement = AddElement(xElement, "Item");
                KdYrYAA2D1Z(subItemElement, subFyItem);
            }
        }

        /// <summary>
        /// Writes one item's attributes without recursing. "total" comes from GetTotalFee, while
        /// "Fee" is BHSFee, so the two can differ.
        /// </summary>
        private void KdYrYAA2D1Z(XElement xElement, FyItem fyItem)
        {
            AddAttribute(xElement, "Code", fyItem.Code);
            AddAttribute(xElement, "Name", fyItem.Name);
            AddNumberAttribute(xElement, "total", fyItem.GetTotalFee());
            AddAttribute(xElement, "time", Convert.ToString(fyItem.ShowText));
            AddNumberAttribute(xElement, "Fee", fyItem.BHSFee);
            AddNumberAttribute(xElement, "Sqr", 0);
            AddAttribute(xElement, "Sqrq", "");
            AddNumberAttribute(xElement, "year", 0);
            AddAttribute(xElement, "Rate", fyItem.Rate);
        }

        /// <summary>
        /// Unlike zbfrYDS8UXy, this header has no Sqr attribute, and Fee is omitted entirely when
        /// the table is null.
        /// </summary>
        private void BKsrYWnu5uR(XElement xElement, FyTable fyTable = null)
        {
            AddAttribute(xElement, "Code", fyTable == null ? "" : fyTable.Bh);
            if (fyTable != null)
            {
                AddNumberAttribute(xElement, "Fee", fyTable.GetTotalFee(""));
            }
            // Sqrq holds the literal "true" here rather than a date.
            AddAttribute(xElement, "Sqrq", "true");
            AddAttribute(xElement, "Rate", "");
            if (fyTable == null)
            {
                return;
            }

            // items
            foreach (FyItem fyItem in fyTable)
            {
                // Children are detected by enumerating the FyItem itself, not through
                // GetBHSSubItems as in the other table.
                if (fyItem.Any<FyItem>())
                {
                    XElement subItemsElement = AddElement(xElement, "SubItems");

                    SgKrYeXrIGp(subItemsElement, fyItem);
                }
                XElement itemElement = AddElement(xElement, "Item");
                Ge1rYHXRccB(itemElement, fyItem);
            }
        }

        /// <summary>
        /// The recursive counterpart of JNWrYjWqutd for this table. It writes no Sqr or Sqrq
        /// attributes, and it descends by enumerating each item directly.
        /// </summary>
        private void SgKrYeXrIGp(XElement xElement, FyItem fyItem)
        {
            AddAttribute(xElement, "Code", fyItem.Code);
            AddAttribute(xElement, "Name", fyItem.Name);
            AddNumberAttribute(xElement, "Fee", fyItem.BHSFee);
            AddNumberAttribute(xElement, "year", 0);
            AddAttribute(xElement, "Rate", fyItem.Rate);

            foreach (FyItem subFyItem in fyItem)
            {
                if (subFyItem.Any<FyItem>())
                {
                    XElement subItemsElement = AddElement(xElement, "SubItems");
                    SgKrYeXrIGp(subItemsElement, subFyItem);
                }
                XElement subItemElement = AddElement(xElement, "Item");
                Ge1rYHXRccB(subItemElement, subFyItem);
            }

        }
    }
}
