/*
 * Works out check-box states for conversion rows and supplies their values to a tree view.
 * ChangeCheckStatus sets one flag on an SjHs row from its field name. CheckExistBm, IsCheckSameBm
 * and CheckKindIsNotSbsj scan the shared sjHsItems list, building a matcher from each item's code
 * with BmCodeMatchFactory and testing it against the GetHsHpExpr form of the input. DemoData
 * answers cell-value requests from each node's tag or data.
 */
using System;
using System.Windows.Forms;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class SjHsForm : Form
    {
        private void ChangeCheckStatus(SjHs item)
        {
            // A non-blank field name is handled here and always returns; any other name, such as
            // "IsXbsjQz", changes nothing.
            if (!string.IsNullOrWhiteSpace(item.FieldName))
            {
                // Replace removes every "Xz" and "Sz", wherever it occurs, so "IsGhybsjXz" becomes
                // "IsGhybsj" and "IsSbsjSz" becomes "IsSbsj".
                string name = item.FieldName.Replace("Xz", "").Replace("Sz", "").Trim();
                if (name == "IsGhybsj")
                {
                    item.IsGhybsj = true;
                    return;
                }
                if (name == "IsSbybsj")
                {
                    item.IsSbybsj = true;
                    return;
                }
                if (name == "IsSbsj")
                {
                    // Unlike the two cases above, this copies the "Sz" flag rather than forcing
                    // true.
                    item.IsSbsj = item.IsSbsjSz;
                }
                return;
            }
            // The static string.Equals returns false when ChXZ7SxPa9N is null, so a null value
            // falls through to setting IsGhybsj.
            if (string.Equals(ChXZ7SxPa9N, "Xbsj"))
            {
                item.IsXbsj = true;
                return;
            }
            item.IsGhybsj = true;
        }

        /// <summary>
        /// Returns true if any item's BmBh matcher finds the expression, and false for an empty
        /// list. The loop does not stop at the first match, so every item is tested.
        /// </summary>
        private bool CheckExistBm(string match)
        {
            bool rt = false;
            foreach (SjHsItem item in sjHsItems)
            {
                var 后判方程 = match.GetHsHpExpr();
                var find = RaldaZa.QD2013.QDBusiness.BmCodeMatchFactory.Generate(item.BmBh).Find(后判方程);
                if (find != null)
                {
                    rt = true;
                }
            }
            return rt;
        }

        /// <summary>
        /// Same test as CheckExistBm but against each item's Bh, and it returns at the first match.
        /// </summary>
        bool IsCheckSameBm(string bh)
        {
            foreach (SjHsItem item in sjHsItems)
            {
                var matchExpr = bh.GetHsHpExpr();
                var find = RaldaZa.QD2013.QDBusiness.BmCodeMatchFactory.Generate(item.Bh).Find(matchExpr);

                if (find != null)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True at the first item whose XsXmBh equals deItem.Bh and whose XsBmBh is either empty or
        /// yields a matcher that finds deItem.Bh's expression.
        /// </summary>
        bool CheckKindIsNotSbsj(XmItem deItem)
        {
            foreach (SjHsItem item in sjHsItems)
            {
                if (item.XsXmBh == deItem.Bh && item.XsBmBh != "")
                {
                    if (BmCodeMatchFactory.Generate(item.XsBmBh).Find(deItem.Bh.GetHsHpExpr()) != null)
                    {
                        return true;
                    }
                }
                if (item.XsXmBh == deItem.Bh && item.XsBmBh == "")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Leaves the cell unset when selectedXmItems, the node or the column is null, and for any
        /// column not listed below.
        /// </summary>
        private void DemoData(object sender, GetNodeValueEventArgs e)
        {
            if (selectedXmItems == null) return;
            if (e.Node == null) return;
            if (e.Column == null) return;
            // The as cast gives null when the tag is not an XmItem, so the SjHs data is read
            // instead.
            XmItem deItem = e.Node.Tag as XmItem;
            SjHs item = e.Node.DataAs<SjHs>();
            string fieldName = e.Column.FieldName;
            switch (fieldName)
            {
                // Only this column and IsSbybsjXz prefer the XmItem tag; every other column reads
                // only the SjHs data.
                case "IsSbsjXz":
                    if (deItem != null)
                    {
                        e.SetValue(deItem.IsSbsjXz); return;
                    }
                    if (item == null) return;
                    e.SetValue(item.IsSbsjXz); return;
                case "IsSbybsjXz":
                    if (deItem != null)
                    {
                        e.SetValue(deItem.IsSbybsjXz); return;
                    }
                    if (item == null) return;
                    e.SetValue(item.IsSbybsjXz); return;
                case "IsSbsj":
                    if (item == null) return;
                    e.SetValue(item.IsSbsj); return;
                case "IsSbybsj":
                    if (item == null) return;
                    e.SetValue(item.IsSbybsj); return;
                case "IsSbybsjSz":
                    if (item == null) return;
                    e.SetValue(item.IsSbybsjSz); return;
                case "IsGhybsj":
                    if (item == null) return;
                    e.SetValue(item.IsGhybsj); return;
                case "IsGhybsjXz":
                    if (item == null) return;
                    e.SetValue(item.IsGhybsjXz); return;
                case "IsXbsj":
                    if (item == null) return;
                    e.SetValue(item.IsXbsj); return;
                case "IsXbsjSz":
                    if (item == null) return;
                    e.SetValue(item.IsXbsjSz); return;
                case "IsXbsjQz":
                    if (item == null) return;
                    e.SetValue(item.IsXbsjQz); return;
                case "IsXbsjFqz":
                    if (item == null) return;
                    e.SetValue(item.IsXbsjFqz); return;
            }
        }
    }
}
