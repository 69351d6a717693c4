/*
 * Supplies and stores the cell values of the form's two tree lists, which hold GcCatalog nodes
 * with GkItemTag rows beneath them. DoGetNodeValue reads a node's data object and returns the
 * property that matches the column's field name, numbering catalog rows by their position in the
 * tree. DoSetNodeValue accepts edits to a GkItemTag's Range or MaxJe and recomputes Je and Result.
 * For MaxJe edits it also records the entered text in GcgkItemToChange, keyed by catalog and then
 * by Mc. GetCatalogFee maps a fee name to one or more GetFeeValue lookups on a catalog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;


namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MinAmountCheckForm : Form
    {

        // Methods
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double GetCatalogFee(GcCatalog catalog, string feeName)
        {
            // Fee names are compared by exact string equality. The first two names are composite
            // values built from several catalog fees, and each of the rest reads a single fee.
            if (feeName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273808))
            {
                // Sum of five catalog fees; the same five are subtracted as a group in the next
                // branch.
                return catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380734))
                    + catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380748))
                    + catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380762))
                    + catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380780))
                    + catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380792));
            }
            if (feeName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273830))
            {
                // One fee minus a second fee minus the five-fee sum above, e.g. 1000 - 200 -
                // (50+40+30+20+10) = 650.
                return catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(286708))
                    - catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380710))
                    - (catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380734))
                    + catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380748))
                    + catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380762))
                    + catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380780))
                    + catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380792)));
            }
            if (feeName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273748))
            {
                return catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269668));
            }
            if (feeName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273894))
            {
                return catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233126));
            }
            if (feeName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273770))
            {
                return catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(286708));
            }
            if (feeName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273882))
            {
                return catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232646));
            }
            if (feeName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273848))
            {
                return catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(286724));
            }
            if (feeName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273784))
            {
                return catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380710));
            }
            if (feeName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273866))
            {
                return catalog.GetFeeValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285224));
            }
            // A fee name not listed here, including null, yields 0.0 rather than an error.
            return 0.0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void DoGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            // Nodes without a data object and columns without a field name are left untouched.
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }
            if (e.Column == null || string.IsNullOrEmpty(e.Column.FieldName))
            {
                return;
            }

            // A node whose data is a GcCatalog answers only the name column and the numbering
            // column; every other column returns without setting a value.
            GcCatalog item = e.Node.DataAs<GcCatalog>();
            if (item != null)
            {
                if (e.Column.FieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166034))
                {
                    e.SetValue(item.Name);
                    return;
                }
                if (e.Column.FieldName != HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(448136))
                {
                    return;
                }

                // Numbering is computed against the tree list of the current tab: index 0 uses the
                // Gc list, and any other index uses the Dwgc list.
                cxTreeList treeList = tabControl.SelectedIndex == 0 ? tlMinAmountCheckForGc : tlMinAmountCheckForDwgc;
                if (e.Node.Level == 0)
                {
                    // Top-level rows get a 1-based position, e.g. the third root node shows 3.
                    e.SetValue(treeList.Nodes.IndexOf(e.Node) + 1);
                }
                else if (e.Node.Level == 1)
                {
                    // Second-level rows combine the 1-based parent and child positions through a
                    // format string, e.g. the second child of the first root gets 1 and 2. Deeper
                    // levels get no number.
                    e.SetValue(string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(23778),
                        treeList.Nodes.IndexOf(e.Node.ParentNode) + 1,
                        e.Node.ParentNode.Nodes.IndexOf(e.Node) + 1));
                }
                return;
            }

            // Any node that is not a catalog is read as a GkItemTag, and each column maps to one
            // of its properties.
            GkItemTag rateItem = e.Node.DataAs<GkItemTag>();
            string fieldName = e.Column.FieldName;
            if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(448144))
            {
                e.SetValue(rateItem.MaxJe);
            }
            else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(448136))
            {
                e.SetValue(rateItem.Xh);
            }
            else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(236242))
            {
                // Result is shown as one of two fixed strings instead of the raw boolean.
                e.SetValue(rateItem.Result
                    ? HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(448186)
                    : HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(448180));
            }
            else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166034))
            {
                e.SetValue(rateItem.Mc);
            }
            else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(448158))
            {
                e.SetValue(rateItem.Je);
            }
            else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(178174))
            {
                e.SetValue(rateItem.Range);
            }
            else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(448166))
            {
                e.SetValue(rateItem.MinJe);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void DoSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)
            {
                return;
            }
            // Only GkItemTag rows take edits here; edits on catalog rows are ignored.
            if (!(e.Node.Tag is GkItemTag))
            {
                return;
            }
            if (string.IsNullOrEmpty(e.Column.FieldName))
            {
                return;
            }

            GkItemTag rateItem = e.Node.DataAs<GkItemTag>();
            string fieldName = e.Column.FieldName;

            if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(178174))
            {
                double rate;
                // If parsing fails, TryParse sets the out value to 0, so bad input stores a Range
                // of 0 and Je becomes 0.
                double.TryParse(e.Value.ToString(), out rate);
                rateItem.Range = rate;
                // Range is a percentage of MaxJe. MaxJe 2000 with Range 5 gives Je 100, and with
                // MinJe 80 Result is true because 80 <= 100 <= 2000.
                rateItem.Je = rateItem.MaxJe * rate / 100d;
                rateItem.Result = rateItem.Je >= rateItem.MinJe && rateItem.Je <= rateItem.MaxJe;
                // Range edits only update the row and are not added to GcgkItemToChange.
                return;
            }

            if (fieldName != HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(448144))
            {
                return;
            }

            double maxValue;
            double.TryParse(e.Value.ToString(), out maxValue);
            rateItem.MaxJe = maxValue;
            // Changing MaxJe recomputes Je with the row's existing Range, so Range 5 and a new
            // MaxJe of 3000 give Je 150.
            rateItem.Je = rateItem.MaxJe * rateItem.Range / 100d;
            rateItem.Result = rateItem.Je >= rateItem.MinJe && rateItem.Je <= rateItem.MaxJe;

            // On the tab with this name the change is recorded against the workspace's active
            // catalog; other tabs find the catalog from the tree.
            if (tabControl.SelectedTab.Name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(448192))
            {
                // The entered text is recorded as given, not the parsed number, so an unparsable
                // entry is still stored as text.
                RecordItemChange(Workspace.ActiveCatalog, rateItem.Mc, e.Value.ToString());
                return;
            }

            // A row under a GkItemTag parent sits two levels below its catalog, so the walk steps
            // up one more level. Otherwise the direct parent is taken as the catalog node.
            TreeListNode parentNode = e.Node.ParentNode;
            if (parentNode != null && parentNode.Tag is GkItemTag)
            {
                parentNode = parentNode.ParentNode;
            }
            // Root rows have no parent, and their change is not recorded.
            if (parentNode != null)
            {
                GcCatalog catalog = parentNode.DataAs<GcCatalog>();
                RecordItemChange(catalog, rateItem.Mc, e.Value.ToString());
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RecordItemChange(GcCatalog item, string propertyName, string value)
        {
            // Changes are kept per catalog and then per Mc. A repeat edit of the same Mc
            // overwrites the earlier text, so only the last value is kept.
            if (this.GcgkItemToChange.ContainsKey(item))
            {
                if (!this.GcgkItemToChange[item].ContainsKey(propertyName))
                {
                    this.GcgkItemToChange[item].Add(propertyName, value);
                }
                else
                {
                    this.GcgkItemToChange[item][propertyName] = value;
                }
            }
            else
            {
                // The first change for a catalog creates its inner map with that single entry.
                this.GcgkItemToChange.Add(item, new Dictionary<string, string> {
{ propertyName, value } });
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTabSelectedIndexChanged(object sender, EventArgs e)
        {
            // vutLpC3saZ7 runs on a tab change only while DwgcPageInited is false.
            if (!DwgcPageInited)
            {
                vutLpC3saZ7();
            }
        }

    }
}
