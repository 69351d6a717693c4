/*
 * Marks or lists material summary items for the selection form: two overloads flag a matching item
 * in ClHzItems by ID, one appends an item to gllist, a filter tests names, and a helper fills a
 * band list without repeats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总
{
    public partial class RcjSummarySelectForm : Form
    {
        private void AddSelectMaterial(ZYCL i)
        {
            // Only the first item with the same ID is flagged, and an unmatched ID is ignored.
            var item = this.ClHzItems.FirstOrDefault(o => o.ZyCbrClID == i.ZyCbrClID);
            if (item != null)
            {
                item.Selected = true;
            }
        }
        private void AddSelectMaterial(ZGCL i)
        {
            var item = this.ClHzItems.FirstOrDefault(o => o.ZGCLID == i.ZGCLID);
            if (item != null)
            {
                item.Selected = true;
            }
        }
        private void AddSelectMaterial(ClHzItem i)
        {
            this.gllist.AppendObject(null, i);
        }
        private bool FindMaterialNode(ClHzItem i)
        {
            // Case-sensitive substring match of the name against the filter box text.
            return i.MC.Contains(this.filterTextBox.Text);
        }
        private static void AddBandMaterial(List<ClHzItem> newBandList, ClHzItem i, HLRec k, string firstLb, string secondLb)
        {
            // If the record's HlItem has no BcpItems, every item qualifies; otherwise only items
            // whose LB equals one of the two labels do.
            if (k.HlItem.BcpItems.Count == 0 || i.LB == firstLb || i.LB == secondLb)
            {
                if (!newBandList.Contains(i))
                {
                    newBandList.Add(i);
                }
            }
        }
    }
}
