/*
 * Provides the shared base for workspace actions that act on a view implementing
 * IZhDjFormExpansion. CheckView confirms that the view and its FyTable exist before any work is
 * done. SetFyItemProp gives a fee item a serial BH among its siblings and a BL variable name one
 * past the highest number already used under the chosen prefix anywhere in the list tree.
 * SetDlqfOnActiveItem passes the view's active item through the workspace runner to ApplyDlqf,
 * which calls SetDlqf with the view's FyTable.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System;
using 总价措施费扩展.综合单价.接口;

namespace 总价措施费扩展.综合单价.动作.共享
{
    public abstract class CsZhDjViewAction<T> : DocumentWorkspaceAction where T : IZhDjFormExpansion
    {
        private T view;

        public CsZhDjViewAction(T view)
        {
            this.view = view;
        }

        public T View
        {
            get { return view; }
        }

        /// <summary>
        /// Throws with a resource message when the view is null, or a different message when its
        /// FyTable is null.
        /// </summary>
        public void CheckView()
        {
            // The cast to object lets the null comparison compile for any T, because T is
            // constrained only by an interface.
            if ((object)view == null)
            {
                throw new Exception(ResourceStrings.ResourceStrings.BVFctyIUC6u(551494));
            }
            if (view.FyTable == null)
            {
                throw new Exception(ResourceStrings.ResourceStrings.BVFctyIUC6u(551518));
            }
        }

        /// <summary>
        /// FyTableType picks the BL prefix. For two table types a non-empty fyItemBl replaces the
        /// default prefix. A non-empty prevBh numbers the item under that BH rather than under its
        /// parent.
        /// </summary>
        public void SetFyItemProp(FyItem fyItem, FyList fyList, string FyTableType, bool updateBl = true, string prevBh = "", string fyItemBl = "")
        {
            // This default prefix stays when FyTableType matches none of the four types.
            string 变量前缀 = ResourceStrings.ResourceStrings.BVFctyIUC6u(246410);
            if (FyTableType == ResourceStrings.ResourceStrings.BVFctyIUC6u(310652))
            {
                变量前缀 = ResourceStrings.ResourceStrings.BVFctyIUC6u(498072);
            }
            else if (FyTableType == ResourceStrings.ResourceStrings.BVFctyIUC6u(236512))
            {
                if (!string.IsNullOrEmpty(fyItemBl))
                    变量前缀 = fyItemBl + ResourceStrings.ResourceStrings.BVFctyIUC6u(498086);
                else
                    变量前缀 = ResourceStrings.ResourceStrings.BVFctyIUC6u(266904);
            }
            else if (FyTableType == ResourceStrings.ResourceStrings.BVFctyIUC6u(236522))
            {
                if (!string.IsNullOrEmpty(fyItemBl))
                    变量前缀 = fyItemBl;
                else
                    变量前缀 = ResourceStrings.ResourceStrings.BVFctyIUC6u(498096);
            }
            else if (FyTableType == ResourceStrings.ResourceStrings.BVFctyIUC6u(235748))
            {
                变量前缀 = ResourceStrings.ResourceStrings.BVFctyIUC6u(498110);
            }

            int maxBH = 0;
            int maxBL = 0;
            // fun is declared as null first so the lambda can call itself to walk nested FyItems.
            Action<FyItem> fun = null;
            fun = p =>
            {
                int bhValue;
                if (int.TryParse(p.BH, out bhValue))
                {
                    maxBH = maxBH > bhValue ? maxBH : bhValue;
                }
                // blValue resets to 0 for each item, so a BL without the prefix or with a
                // non-numeric remainder cannot raise maxBL. For example, with prefix P, BLs P1, P3
                // and Q7 give maxBL 3.
                int blValue = 0;
                if (p.BL != null)
                {
                    if (p.BL.Contains(变量前缀))
                    {
                        int.TryParse(p.BL.Replace(变量前缀, ""), out blValue);
                    }
                    maxBL = maxBL > blValue ? maxBL : blValue;
                }
                if (p.FyItems.Count > 0)
                {
                    p.FyItems.ForEach(fun);
                }
            };
            fyList.ForEach(fun);

            FyList ownerList = fyItem.OwnerAsElementList() as FyList;
            // When no parent FyItem is found, the top-level numbering below is used.
            FyItem parentItem = fyItem.ReversalParentAndBreak<FyItem, FyTable>(false, t => t != null);
            string bh = "";
            if (!string.IsNullOrEmpty(prevBh))
            {
                // Each branch tries indexes 1 through 4999 and takes the first one no sibling BH
                // uses. If every index is taken, bh stays empty.
                for (int index = 1; index < 5000; index++)
                {
                    bool exists = false;
                    foreach (FyItem item in ownerList)
                    {
                        if (!string.IsNullOrEmpty(item.BH) && item.BH.Trim() == prevBh + ResourceStrings.ResourceStrings.BVFctyIUC6u(27532) + index.ToString())
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        // Only the index is stored here. The prevBh prefix is added by the format
                        // step after the loops.
                        bh = index.ToString();
                        break;
                    }
                }
            }
            else if (parentItem != null)
            {
                for (int index = 1; index < 5000; index++)
                {
                    bool exists = false;
                    foreach (FyItem item in ownerList)
                    {
                        if (!string.IsNullOrEmpty(item.BH) && item.BH.Trim() == parentItem.BH + ResourceStrings.ResourceStrings.BVFctyIUC6u(27532) + index.ToString())
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        // When the parent's BH is empty, bh is empty even though a free index was
                        // found.
                        if (!string.IsNullOrEmpty(parentItem.BH))
                            bh = parentItem.BH + ResourceStrings.ResourceStrings.BVFctyIUC6u(27532) + index.ToString();
                        else
                            bh = "";
                        break;
                    }
                }
            }
            else
            {
                // Sibling BHs 1, 2 and 4 give bh 3.
                for (int index = 1; index < 5000; index++)
                {
                    bool exists = false;
                    foreach (FyItem item in ownerList)
                    {
                        if (!string.IsNullOrEmpty(item.BH) && item.BH.Trim() == index.ToString())
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        bh = index.ToString();
                        break;
                    }
                }
            }

            fyItem.BH = bh;
            // The format is applied only when both prevBh and the new index are non-empty.
            if (!string.IsNullOrEmpty(prevBh) && !string.IsNullOrEmpty(fyItem.BH))
            {
                fyItem.BH = string.Format(ResourceStrings.ResourceStrings.BVFctyIUC6u(23438), prevBh, fyItem.BH);
            }

            // With updateBl false the existing BL is kept. Otherwise, with the example above, BL
            // becomes P4.
            if (updateBl)
            {
                fyItem.BL = string.Concat(变量前缀, maxBL + 1);
                // For this one prefix, an item whose JSS is non-empty is given an empty BL.
                if (变量前缀 == ResourceStrings.ResourceStrings.BVFctyIUC6u(498072) && !string.IsNullOrEmpty(fyItem.JSS))
                {
                    fyItem.BL = "";
                }
            }
        }

        public void SetDlqfOnActiveItem(IDocumentWorkspace workspace)
        {
            workspace.Runer.PerformElementChange<FyItem>(View.GetActiveFyItem(), new Func<FyItem, bool>(ApplyDlqf), false);
        }

        /// <summary>
        /// Always returns true after SetDlqf is called with the view's FyTable.
        /// </summary>
        private bool ApplyDlqf(FyItem item)
        {
            item.SetDlqf(true, View.FyTable);
            return true;
        }
    }
}
