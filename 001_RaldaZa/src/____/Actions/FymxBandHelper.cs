/*
 * Fills a tree list with an optional fee catalog root and its nested elements, and supplies
 * computed cell values for catalog nodes. BandFymx stores the tree, the focused node and the
 * catalog in fields, detaches both value handlers, rebuilds the nodes inside an unbound-load
 * bracket, then attaches DoGetNodeValue1 and DoSetNodeValue again. DoGetNodeValue1 later reads
 * those stored fields: for the unit-price column it takes a name from the stored focused node's
 * FyItem and resolves it through GetFullFyItemByName. The handler switch in SetEditState acts only
 * once BandFymx has stored a tree.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace 费用编辑.Actions
{
    public class FymxBandHelper : RaldaZa.QD2013.ElementListBandHelper<费用编辑.Forms.BaseFeeFormExpansion>
    {
        public FymxBandHelper(费用编辑.Forms.BaseFeeFormExpansion form) : base(form)
        {
        }

        /// <summary>
        /// Set by BandFymx and read by the value handler and SetEditState; null until the first
        /// bind.
        /// </summary>
        cxTreeList _treeList;
        cxTreeListNode _focusenode;

        GcCatalog _catalog;
        public GcCatalog Catalog { get { return _catalog; } }

        /// <summary>
        /// 操作的表格
        /// </summary>
        public override cxTreeList OperatingTreeList
        {
            get { return _treeList; }
        }

        /// <summary>
        /// 操作的节点
        /// </summary>
        public cxTreeListNode Focusenode
        {
            get { return _focusenode; }
        }

        //取控件值事件
        protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
        {
            GcCatalog item = null;
            var node = e.Node;
            FyItem q;
            string itemName;

            if (node == null || node.Tag == null)
                return;
            if (e.Column == null)
                return;

            // Only nodes whose Tag is a GcCatalog get values here; any other tag leaves e.Val
            // untouched.
            item = node.Tag as GcCatalog;
            var s = e.Column.FieldName;

            if (item != null && s == "FIELD_167502")
            {
                e.Val = item.Name;
                return;
            }

            if (item != null && s == "FIELD_251998")
            {
                e.Val = item.CalcInfo.FBXMHJ;
                return;
            }

            if (item != null && s == "FIELD_522332")
            {
                e.Val = item.JE;
                return;
            }

            if (item != null && s == nameof(Row费用算式._PropertyReference.DJqH)) //费用单价取值
            {
                // The name comes from the node stored at bind time, not from e.Node, so every
                // catalog node shows the total of that same fee item.
                var focused = Focusenode;
                if (focused == null || focused.Tag == null)
                    return;

                q = focused.Tag as FyItem;
                itemName = null;
                if (q != null)
                    itemName = (string)(q.BL ?? q.MC);
                if (itemName == null)
                    return;

                // Searches only the fee items of the catalog's ZjHz() result; a null lookup result
                // is still assigned.
                e.Val = GetFullFyItemByName(item.FyTables.ZjHz().FyItems, itemName);
            }
        }

        /// <summary>
        /// 执行绑定
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="catalog"></param>
        /// <param name="elementList"></param>
        /// <param name="focusenode"></param>
        /// <param name="filterFunc"></param>
        public void BandFymx(cxTreeList treeList, GcCatalog catalog, IList elementList, cxTreeListNode focusenode,
            Func<Element, bool> filterFunc = null)
        {
            if (treeList == null)
                return;

            // The matching EndUnboundLoad sits in finally, so it also runs on the early return for
            // a null list or on an exception.
            treeList.BeginUnboundLoad();
            try
            {

                _treeList = treeList;
                _focusenode = focusenode;
                _catalog = catalog;

                // Both handlers stay detached while the nodes are rebuilt and are attached again
                // only after ExpandAll.
                _treeList.OnGetNodeValue = null; //关闭节点值处理事件（如－数据聚集等）
                _treeList.OnSetNodeValue = null; //关闭节点值处理事件（如－数据聚集等）

                TreeListToolV3.ClearNodeTags(_treeList);

                _treeList.ClearNodes();
                if (elementList == null)
                    return;

                // Declared before assignment so the lambda can call itself; an element rejected by
                // filterFunc is skipped together with all its children, since only appended nodes
                // are recursed into.
                Action<TreeListNode, IList> fun = null;
                fun = (treeListNode, elements) =>
                {
                    foreach (Element element in elements)
                    {
                        if (filterFunc != null && !filterFunc(element))
                            continue;

                        var treeListNode2 = treeList.AppendObject(treeListNode, element);
                        IList childElementList;
                        if ((childElementList = element.GetChildElementList()) == null)
                            continue;
                        if (childElementList.Count <= 0)
                            continue;
                        fun(treeListNode2, childElementList);
                    }
                };

                // With a catalog, all elements go under one root node for it; without one, they
                // become top-level nodes.
                if (catalog != null)
                {
                    var rootnode1 = treeList.AppendObject(null, catalog);
                    fun(rootnode1, elementList);
                }
                else
                    fun(null, elementList);

                _treeList.ExpandAll(); //以便下面代码处理

                // With a catalog this is its root node; it is read before the handlers are
                // attached.
                var firstNode = _treeList.Nodes.FirstNode;

                _treeList.OnGetNodeValue = DoGetNodeValue1;  //恢复节点值处理事件（如－数据聚集等）
                _treeList.OnSetNodeValue = DoSetNodeValue;  //恢复节点值处理事件（如－数据聚集等）

                if (firstNode != null)
                {
                    _treeList.FocusedNode = firstNode;
                    _treeList.LocateNode(firstNode);
                }

                // Runs with both handlers attached and, if any node exists, the first one focused.
                DoAfterLoadData();

            }
            finally
            {
                treeList.EndUnboundLoad();
            }
        }




        /// <summary>
        /// 改为只读（因为在此之前需要增加对应的 gljzc guid标识，所以需要先绑定，完成后再改只读）-
        /// 同时会处理列显示的隐藏情况
        /// </summary>
        /// <param name="readOnly"></param>
        public override void SetEditState(bool readOnly)
        {
            if (_treeList != null)
            {
                // Read-only only detaches the set handler; DoGetNodeValue1 still supplies values.
                if (readOnly)
                    _treeList.OnSetNodeValue = null;  //field="FYLX" 和 field="TJBZ"的情况可能需要取消事件
                else
                    _treeList.OnSetNodeValue = DoSetNodeValue;  //field="FYLX" 和 field="TJBZ"的情况可能需要取消事件
            }

            base.SetEditState(readOnly);
        }

        //根据费用table的名字，从所有节点查询费用项
        object GetFullFyItemByName(IEnumerable a, string b)
        {
            object c = null;
            // Each entry is cast to FyItem and null entries are skipped; the search is
            // depth-first, checking a parent before its children and an earlier sibling's whole
            // subtree before a later sibling.
            foreach (FyItem item in a)
            {
                if (item == null) continue;

                if (item.BL == b || item.MC == b)
                {
                    // A match returns HJ at once; in a nested call a null HJ looks like no match,
                    // so the caller keeps searching.
                    c = item.HJ;
                    return c;
                }

                var f = item.GetChildElementList();

                if (f == null)
                    continue;
                if (f.Count <= 0)
                    continue;
                c = GetFullFyItemByName(f, b);
                if (c != null)
                    return c;
            }
            // Null when no item in the tree carries the name.
            return c;
        }


    }
}
