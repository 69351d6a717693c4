/*
 * Collects the checked AdjustPriceCatalog entries from a tree, records catalog amounts by Ident,
 * and scales HLItem values by factors typed into the form. CollectHlItem skips an item based on
 * the form's check boxes, a blank Bh, or a record for it in koVLGPFctns. For each text box whose
 * condition matches and whose text parses as a decimal, it passes that factor to a caller-supplied
 * action. AddDjValue and AddHlValue fit that action's shape: each stores the item's Dj or ToJs()
 * multiplied by the factor.
 */
namespace RaldaZa.QD2013.WorkSpace.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using RaldaZa.QD2013;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Model.工具类.ClHz;
    using RaldaZa.QD2013.QDBusiness;
    using RaldaZa.QD2013.QDCommon;
    using DevExpress.XtraTreeList.Nodes;

    public partial class TytjForZjxsForm : Form
    {
        private static IMemento CreateMemento(HLItem i)
        {
            // Passing an empty name array means no specific properties are named for the
            // ChangedPropValue memento.
            return i.GenerateMemento(MementoKind.ChangedPropValue, new string[0]);
        }

        private static bool HasHlRec(List<ClHzItem> items, HLItem i)
        {
            // ForEach cannot stop early, so every item is scanned even after a match; the result
            // is true if any record refers to i.
            bool haveHl = false;
            items.ForEach(delegate (ClHzItem k)
            {
                if (k.HLRecList.FirstOrDefault(h => h.HlItem == i) != null)
                {
                    haveHl = true;
                }
            });
            return haveHl;
        }

        private static void AddCatalogJe(Dictionary<long, double> dict, GcCatalog x)
        {
            // Only the first catalog seen for an Ident is stored; later ones with the same Ident
            // are ignored.
            if (!dict.ContainsKey(x.Ident))
            {
                dict.Add(x.Ident, DoubleUtils.FormatIt(Math.Round(x.GetJe(), ProjectCalcAccuracyHelper.GetElementAccuracy("", "", "", GcDefaultSetting.DefWsRule.WsGczj))));
            }
        }

        private static void CollectSelectedCatalogs(TreeListNodes nodes, List<GcCatalog> catalogList, List<AdjustPriceCatalog> selectedCatalogs, ref AdjustPriceCatalog selectedDocument)
        {
            // The search is depth-first, and children are visited even when their parent is not
            // selected.
            foreach (TreeListNode node in nodes)
            {
                AdjustPriceCatalog c = node.Tag as AdjustPriceCatalog;
                if ((c != null) && c.TzSelect)
                {
                    // Dwgc catalogs go into both lists. For Document catalogs, the one visited
                    // last overwrites selectedDocument.
                    if (c.catalog is Dwgc)
                    {
                        catalogList.Add((Dwgc)c.catalog);
                        selectedCatalogs.Add(c);
                    }
                    else if (c.catalog is Document)
                    {
                        selectedDocument = c;
                    }
                }
                if (node.Nodes.Count != 0)
                {
                    CollectSelectedCatalogs(node.Nodes, catalogList, selectedCatalogs, ref selectedDocument);
                }
            }
        }

        private static void AddDjValue(Dictionary<HLItem, double> djDic, HLItem i, decimal value)
        {
            double num = i.Dj * Convert.ToDouble(value);
            double num2;
            // The product is round-tripped through its string form, with ParseDouble as the
            // fallback parser. Dictionary.Add throws if i is already a key.
            if (!double.TryParse(num.ToString(), out num2))
            {
                num2 = DoubleUtils.ParseDouble(num.ToString(), false);
            }
            djDic.Add(i, num2);
        }

        private static void AddHlValue(Dictionary<HLItem, double> hlDic, HLItem i, decimal value)
        {
            // For example, ToJs() of 2 and a factor of 1.5 store 3.
            double num = i.ToJs() * Convert.ToDouble(value);
            hlDic.Add(i, num);
        }

        private void CollectHlItem(HLItem i, Action<HLItem, decimal> djAction)
        {
            if (this.checkBoxFirst1.Checked && (i.OrderDesc == "税后预算价"))
            {
                return;
            }
            if (this.checkBoxFirst2.Checked && i.IsZg)
            {
                return;
            }
            if (this.checkBoxFirst3.Checked && (i.OrderDesc == "企业定额价"))
            {
                return;
            }
            if (this.checkBoxFirst4.Checked && (i.Lb == ""))
            {
                return;
            }
            if (string.Equals(i.Bh, ""))
            {
                return;
            }
            foreach (ClHzItem item in (this.koVLGPFctns ?? new List<ClHzItem>()))
            {
                bool haveHl = false;
                // The predicate always returns false, so the whole list is scanned and only the
                // flag carries the result.
                item.HLRecList.FirstOrDefault(delegate (HLRec h)
                {
                    if (h.HlItem == i)
                    {
                        haveHl = true;
                    }
                    return false;
                });
                if (haveHl)
                {
                    return;
                }
            }
            decimal num;
            // Text that does not parse as a decimal skips that factor. Several conditions can
            // match, so djAction may run more than once for the same item.
            if (i.IsRg && decimal.TryParse(this.textBoxFirst1.Text, out num))
            {
                djAction(i, num);
            }
            if ((i.Lb == "") && decimal.TryParse(this.textBoxFirst2.Text, out num))
            {
                djAction(i, num);
            }
            if (new string[] { "", "", "", "" }.Contains(i.Lb) && decimal.TryParse(this.textBoxFirst3.Text, out num))
            {
                djAction(i, num);
            }
            if ((i.Lb == "") && decimal.TryParse(this.textBoxFirst4.Text, out num))
            {
                djAction(i, num);
            }
        }
    }
}
