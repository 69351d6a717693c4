/*
 * Works out the next free top-level number for a tree list by reading the FyItem bound to each
 * root node. GetMaxNumber walks the root collection with an enumerator it disposes itself. It
 * compares each node's BH with the BH of the node before it and returns the highest accepted BH
 * plus one, as a string. Only root nodes are read, and children are never visited.
 */
using System;
using System.Collections.Generic;

namespace 暂列金额明细表.Share
{
    using RaldaZa.QD2013.BaseForm;
    using System.Windows.Forms;
    using RaldaZa.QD2013.Model;
    using RaldaZa.UIControl;
    using RaldaZa.QD2013;
    using RaldaZa.Framework.Extension;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.Data;
    using DevExpress.XtraTreeList.Nodes;
    using System.Collections;
    using DevExpress.XtraEditors;
    using RaldaZa.QD2013.QdViewShare.Common;


    public static class Common
    {
        /// <summary>
        /// 获得最大编号
        /// </summary>
        /// <param name="treelist"></param>
        /// <returns></returns>
        public static string GetMaxNumber(TreeList treelist)
        {
            // With no top-level nodes the result is "1".
            if (treelist.Nodes.Count == 0)
            {
                return "1";
            }
            else
            {
                IEnumerator enumator = treelist.Nodes.GetEnumerator();
                // Starting at 1 keeps the result at "1" or higher, even when every BH is zero or
                // no item is accepted.
                int nMax = 1;
                try
                {
                    while (enumator.MoveNext())
                    {
                        // Each root node must be a cxTreeListNode, and any other node type makes
                        // this cast throw.
                        cxTreeListNode cxtn = (cxTreeListNode)enumator.Current;
                        FyItem item = cxtn.DataAs<FyItem>();
                        // The position is used to find the preceding node for the comparison
                        // below.
                        int index = treelist.Nodes.IndexOf(cxtn);
                        // The first node has no predecessor; it is only counted here.
                        if (index == 0)
                        {
                            if (item != null)
                                nMax = Math.Max(nMax, item.BH.TryToInt() + 1);
                            continue;
                        }

                        FyItem feeItem;
                        if (treelist.Nodes[index - 1] != null)
                        {
                            feeItem = treelist.Nodes[index - 1].DataAs<FyItem>();
                        }
                        else
                        {
                            feeItem = item;
                        }

                        // A node with no bound FyItem is ignored, but only after its predecessor
                        // has been read.
                        if (item == null)
                            continue;
                        if (cxtn == treelist.Nodes.FirstNode)
                            continue;
                        // Returns one more than the largest BH; for example, BH values 1, 2 give
                        // "3". A node whose number is lower than its predecessor's is skipped.
                        if (item.BH.TryToInt() < feeItem.BH.TryToInt())
                            continue;

                        // For example, BH values 3, 1, 2 give 4 from the first node. The 1 is
                        // skipped because it is below 3, and the 2 gives 3, so the result stays
                        // "4".
                        int nNumber = item.BH.TryToInt() + 1;
                        if (nNumber > nMax)
                            nMax = nNumber;
                    }
                }
                finally
                {
                    // The enumerator is disposed even when a cast throws.
                    IDisposable disposable = enumator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                return nMax.ToString();
            }
        }
    }
}
