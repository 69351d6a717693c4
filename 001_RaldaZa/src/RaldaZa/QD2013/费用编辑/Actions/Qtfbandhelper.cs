/*
 * Fills a tree list with fee elements and answers its cell-value requests. BandQtf clears the tree
 * and rebuilds it from a root list, skipping invisible FyItems. It restores focus to the element
 * that held it before, and only then attaches DoGetNodeValue1 and DoSetNodeValue as the tree's get
 * and set handlers. BandChildNodes instead appends a filtered subtree under an existing node and
 * leaves the handlers alone. Cell reads for FyItem rows try GetNodeValueExtand first and fall back
 * to extended properties, while XmItem rows map a few field names to their own properties. The
 * tree remembered by BandQtf is shared with SetEditState, which attaches or removes the set
 * handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.HistoryMementos;
using System.Text.RegularExpressions;
using RaldaZa.Framework.Core;
using 费用编辑.Forms;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model.验工.费用;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.费用编辑.Actions
{
    public partial class Qtfbandhelper : ElementListBandHelper<BaseFeeFormExpansion>
    {
        /// <summary>
        /// Tag of the node that was focused when BandQtf last started. It is compared by reference
        /// against each rebuilt element so focus can return to the same object.
        /// </summary>
        private object focusedTag;
        /// <summary>
        /// Tree last bound by BandQtf; SetEditState does nothing until this has been set.
        /// </summary>
        private cxTreeList cxTreeList;
        /// <summary>
        /// Backing store for Ht, built on the first read and reused by every later read.
        /// </summary>
        private Hashtable htCache;

        public Qtfbandhelper(BaseFeeFormExpansion view)
            : base(view)
        {

        }

        /// <summary>
        /// Appends elementList and all its descendants under parentNode. Elements rejected by
        /// filterFunc are skipped (a null filter accepts all), as are FyItems marked invisible. A
        /// rejected element's children are skipped with it. Unlike BandQtf, it neither clears the
        /// tree nor changes the value handlers.
        /// </summary>
        public void BandChildNodes(cxTreeList treeList, TreeListNode parentNode, IList elementList, Func<Element, bool> filterFunc = null)
        {
            if (treeList == null || parentNode == null)
                return;

            TreeListNode focusedNode = null;
            // The appends are bracketed by an unbound load, and the finally block ends it even on
            // the early return for a null list.
            treeList.BeginUnboundLoad();
            try
            {
                if (elementList == null)
                    return;
                //手动添加各个结点
                Action<TreeListNode, IList> fun = null;
                // The lambda calls itself through the local variable, which is why that variable
                // is declared as null before being assigned.
                fun = (treeListNode, elements) =>
                {
                    foreach (Element ele in elements)
                    {
                        if (filterFunc != null)
                        {
                            if (!filterFunc(ele))
                                continue;
                        }
                        FyItem fyItem = ele as FyItem;
                        if (fyItem != null)
                        {
                            if (fyItem.IsInvisible)
                            {
                                continue;
                            }
                        }
                        // The element becomes the new node's tag, and its children are appended
                        // beneath that node in the same recursive pass.
                        TreeListNode curTreeListNode = treeList.AppendObject(treeListNode, ele);
                        if (fyItem != null && fyItem.Expanded)
                        {
                            curTreeListNode.Expand();
                        }
                        curTreeListNode.Expanded = true;

                        IElementList childElements = ele.GetChildElementList();
                        if (childElements != null && childElements.Count > 0)
                        {
                            fun(curTreeListNode, childElements);
                        }
                    }
                };
                fun.Invoke(parentNode, elementList);
                // Focus is read after the appends and set back on that node, and LocateNode brings
                // it into view.
                focusedNode = treeList.FocusedNode;

                // The parent node is opened only when its own tag is an FyItem flagged Expanded;
                // other tags leave it unchanged.
                FyItem tmpfyitem = parentNode.Tag as FyItem;
                if (tmpfyitem != null)
                {
                    if (tmpfyitem.Expanded)
                        parentNode.Expanded = true;
                }

                if (focusedNode != null)
                {
                    treeList.FocusedNode = focusedNode;
                    treeList.LocateNode(focusedNode);
                }
            }
            finally
            {
                treeList.EndUnboundLoad();
            }
        }

        /// <summary>
        /// Read-only removes the set handler so cell edits are no longer passed to DoSetNodeValue;
        /// otherwise the handler is attached again.
        /// </summary>
        public override void SetEditState(bool readOnly)
        {
            if (this.cxTreeList == null)
                return;

            if (readOnly)
            {
                this.cxTreeList.OnSetNodeValue = null;
            }
            else
            {
                this.cxTreeList.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(DoSetNodeValue);
            }

        }

        public void BandQtf(cxTreeList treeList, IList elementList, GcCatalog catalog)
        {

            if (treeList == null)
                return;

            cxTreeList = treeList;
            TreeListNode forceNode = null;
            // Captured before the nodes are cleared, because clearing discards the focused node.
            focusedTag = treeList.FocusedNode != null ? treeList.FocusedNode.Tag : null;
            treeList.BeginUnboundLoad();
            try
            {
                // Both handlers are detached before clearing and rebuilding. They are reattached
                // only when the rebuild runs, so a null elementList leaves an empty tree with no
                // handlers.
                treeList.OnGetNodeValue = null;
                treeList.OnSetNodeValue = null;
                TreeListToolV3.ClearNodeTags(treeList);
                treeList.ClearNodes();
                if (elementList == null)
                    return;

                Action<TreeListNode, IList> fun = null;
                fun = (treeListNode, elements) =>
                {
                    foreach (Element ele in elements)
                    {
                        FyItem fyItem = ele as FyItem;
                        if (fyItem != null)
                        {
                            if (fyItem.IsInvisible)
                            {
                                continue;
                            }
                        }
                        TreeListNode curTreeListNode = treeList.AppendObject(treeListNode, ele);
                        // Reference comparison: focus returns only if the very same element object
                        // is rebuilt, not an equal copy.
                        if (focusedTag != null && ele == focusedTag)
                            forceNode = curTreeListNode;

                        IElementList childElements = ele.GetChildElementList();
                        if (childElements != null && childElements.Count > 0)
                        {
                            fun(curTreeListNode, childElements);

                            // Only nodes with children are considered. Such a node opens if its
                            // tag is an FyItem flagged Expanded or an XmItem not flagged Collapse.
                            FyItem nodeFyItem = curTreeListNode.Tag as FyItem;
                            XmItem nodeXmItem = curTreeListNode.Tag as XmItem;
                            if (nodeFyItem != null && nodeFyItem.Expanded)
                                curTreeListNode.Expanded = true;
                            else if (nodeXmItem != null && !nodeXmItem.Collapse)
                                curTreeListNode.Expanded = true;
                        }
                    }
                };
                fun.Invoke(null, elementList);

                treeList.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(DoGetNodeValue1);
                treeList.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(DoSetNodeValue);
                if (forceNode != null)
                    treeList.FocusedNode = forceNode;
            }
            finally
            {
                treeList.EndUnboundLoad();
            }
        }

        /// <summary>
        /// Get handler installed by BandQtf. Rows without a tag or column, or whose tag is not an
        /// Element, leave e.Val as it was.
        /// </summary>
        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null || e.Column == null)
                return;
            TreeListColumn tlc = (TreeListColumn)e.Column;
            Element curElement = e.NodeTagAs<Element>();
            if (curElement == null)
                return;

            if (curElement is FyItem)
            {
                FyItem ele = curElement as FyItem;
                object val = GetNodeValueExtand(curElement, tlc.FieldName, null, e.CellState, tlc.ParentBand);

                // A null from GetNodeValueExtand falls back to the element's extended property
                // named by the column's field name.
                e.Val = val ?? GetExtProp(curElement, tlc.FieldName);
                object oval = e.Val;
                // Doubles within 1e-8 of zero show as blank. For example, 0.000000004 is cleared,
                // while 0.00001 is kept.
                if (oval is double && Math.Abs((double)oval) < 0.00000001)
                    e.Val = null;

                // When BL equals a fixed string value, the DJ column and one other fixed column
                // are blanked for that row.
                if (ele.BL == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238574)
                    && (tlc.FieldName == "DJ" || tlc.FieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(321836)))
                {
                    e.Val = null;
                }
            }
            else if (curElement is XmItem)
            {
                // Only BH, MC, BL, SL, DJ and HJ are mapped for XmItem rows; any other field
                // leaves e.Val untouched.
                XmItem xmItem = (XmItem)curElement;
                if (tlc.FieldName == "BH")
                {
                    e.Val = xmItem.BH;
                    return;
                }
                if (tlc.FieldName == "MC")
                {
                    e.Val = xmItem.MC;
                    return;
                }
                /*单位*/
                if (tlc.FieldName == "BL")
                {
                    e.Val = xmItem.DW;
                    return;
                }
                if (tlc.FieldName == "SL")
                {
                    e.Val = xmItem.SL;
                    return;
                }
                if (tlc.FieldName == "DJ")
                {
                    e.Val = xmItem.DJ;
                    return;
                }
                /*合计*/
                if (tlc.FieldName == "HJ")
                {
                    e.Val = xmItem.HJ;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns null unless the element is an FyItem, fieldname is non-empty and the view's fee
        /// table type equals a fixed value. Otherwise it maps fieldname to one FyItem value, giving
        /// null for names it does not list.
        /// </summary>
        public override object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate, TreeListBand band)
        {
            object val = null;
            if (element == null || string.IsNullOrEmpty(fieldname))
                return val;

            Regex regexp = new Regex(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(488204));
            bool write = false;
            int periodNo = -1;
            // When IsYanGongDoc holds, the caption of the band's parent band is tested against the
            // pattern. On a match, group 1 is parsed as an integer period number.
            if (AppSetting.IsYanGongDoc())
            {
                TreeListBand parentBand = band.ParentBand;
                string caption = parentBand == null ? null : parentBand.Caption;
                write = regexp.IsMatch(caption ?? "");
                if (write)
                    periodNo = regexp.Match(band.ParentBand.Caption).Groups[1].Value.ToInt();
            }

            // The period lookup above runs before this table-type check, so it happens even when
            // the method then returns null.
            if (View.GetFyTableType() != HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239842))
                return val;

            FyItem fyItem = element as FyItem;
            if (fyItem == null)
                return val;

            if (fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(522348))
            {
                val = fyItem.HJ;
            }
            else if (fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(522400))
            {
                // A period value needs a matched caption and at least periodNo periods. Since
                // periodNo is 1-based, a Count of 2 allows periods 1 and 2.
                if (AppSetting.IsYanGongDoc() && write && fyItem.YG.Periods.Count >= periodNo)
                    val = fyItem.YG.Periods[periodNo - 1].SD_HJ;
            }
            else if (fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(522372))
            {
                if (AppSetting.IsYanGongDoc() && write && fyItem.YG.Periods.Count >= periodNo)
                    val = fyItem.YG.Periods[periodNo - 1].SB_HJ;
            }
            else if (fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(522428))
            {
                // This branch does not require a caption match and reads the summary value rather
                // than a period entry.
                if (AppSetting.IsYanGongDoc() && fyItem.YG.Periods.Count >= periodNo)
                    val = fyItem.YG.Summary.WC_HJ;
            }
            else if (fieldname == "HJ")
            {
                // Which total is shown depends on the IsNeiMengGu setting.
                val = AppSetting.IsNeiMengGu() ? fyItem.YHj : fyItem.HJ;
            }
            else if (fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(240334))
            {
                val = fyItem.FyLb;
            }
            else if (fieldname == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(240324))
            {
                val = fyItem.SL;
            }
            else if (fieldname == "ZhDj")
            {
                val = fyItem.ZhDj;
            }
            return val;
        }

        /// <summary>
        /// Looks up an FyItem by code in the Qtf table of fxgc. The code is chosen by the type of
        /// the FyTable that contains fyItem. For any other table type, the new empty FyItem created
        /// here is returned.
        /// </summary>
        private FyItem FindQtfFyItem(Fxgc fxgc, FyItem fyItem)
        {
            FyItem zzjCode = new FyItem();
            FyTable tb = fyItem.ReversalParent<FyTable>(true);
            if (tb.FyType == FyTableType.FyZlj)
            {
                zzjCode = fxgc.FyTables.Qtf().FyItems.FindFyItem("caiLiaoBf");
            }
            else if (tb.FyType == FyTableType.FyZcbfwf)
            {
                zzjCode = fxgc.FyTables.Qtf().FyItems.FindFyItem(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664));
            }
            return zzjCode;
        }

        /// <summary>
        /// Returns false for a null element without calling it; otherwise it returns
        /// SetExPropValue's result.
        /// </summary>
        private bool SetExtProp(Element element, string name, object value)
        {
            if (element == null) return false;
            return element.SetExPropValue(name, value);
        }

        private object GetExtProp(Element element, string name)
        {
            return element.GetExtPropValue(name);
        }

        /// <summary>
        /// Builds a one-entry table on first read; later reads return that same instance.
        /// </summary>
        public Hashtable Ht
        {
            get
            {
                if (htCache == null)
                {
                    var pt = this;
                    Hashtable ht = new Hashtable();
                    ht.Add(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233144), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235286));
                    pt.htCache = ht;
                }
                return htCache;
            }
        }
    }
}
