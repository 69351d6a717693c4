using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013
{
    /// <summary>单元格改值时传给 SetNodeValueExtand 的参数</summary>
    public class NodeValueChangeExtandEventArgs : EventArgs
    {
        public NodeValueChangeExtandEventArgs(TreeListNode node, TreeListColumn column, Element element, object value)
        {
            Node = node;
            Column = column;
            Element = element;
            Value = value;
            NewValue = value;
            FieldName = column == null ? null : column.FieldName;
        }

        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public TreeListBand Band { get { return Column == null ? null : Column.ParentBand; } }
        public Element Element { get; private set; }
        public string FieldName { get; private set; }
        public object NewValue { get; private set; }
        public object Value { get; set; }

        /// <summary>为 true 时改值还影响了别的行，改完后整表刷新</summary>
        public bool ChangeOther { get; set; }

        public T ValueAs<T>()
        {
            if (Value == null || Value is DBNull)
                return default(T);
            if (Value is T)
                return (T)Value;
            return (T)Convert.ChangeType(Value, typeof(T));
        }

        /// <summary>计算式(JSS)、费率(BL)改值写入费用行；别的行、别的列不动</summary>
        public bool ConfigJssAndBl()
        {
            FyItem fy = Element as FyItem;
            if (fy != null && FieldName == nameof(FyItem.JSS))
                fy.JSS = ValueAs<string>();
            else if (fy != null && FieldName == nameof(FyItem.BL))
                fy.BL = ValueAs<string>();
            return true;
        }
    }

    /// <summary>
    /// 把元素列表绑到树上：取值、改值（记入撤消历史）、改值后的刷新
    /// </summary>
    public abstract class ElementListBandHelper
    {
        private cxTreeList treeList;
        private readonly HashSet<object> expanded = new HashSet<object>();
        private bool expandEventEnabled = true;
        protected object form;

        public object Form
        {
            get { return form; }
        }

        public virtual cxTreeList OperatingTreeList
        {
            get { return treeList; }
        }

        public bool ReadOnly { get; set; }

        /// <summary>改值后是否让视图重新取数</summary>
        public bool RefreshData { get; set; }

        public bool RefreshXHL { get; set; }

        public IDocumentWorkspace Workspace
        {
            get
            {
                BaseExpansionView view = form as BaseExpansionView;
                return view == null ? null : view.Workspace;
            }
        }

        public IRuner Runer
        {
            get { return Workspace == null ? null : Workspace.Runer; }
        }

        public bool PerformAction(DocumentWorkspaceAction action)
        {
            return Workspace != null && Workspace.PerformAction(action);
        }

        protected void treeList_AfterExpand(object sender, NodeEventArgs e)
        {
            if (expandEventEnabled) expanded.Add(e.Node.Tag);
        }

        protected void treeList_AfterCollapse(object sender, NodeEventArgs e)
        {
            if (expandEventEnabled) expanded.Remove(e.Node.Tag);
        }

        /// <summary>
        /// 重建树：list 中（及其子列表中）通过 filter 的元素各成一个节点，再聚焦 Ident 为 focusId 的元素
        /// </summary>
        public virtual void Band(cxTreeList treeList, IList list, long focusId, Func<Element, bool> filter, bool expandAll)
        {
            if (this.treeList != treeList)
            {
                this.treeList = treeList;
                treeList.OnGetNodeValue = DoGetNodeValue;
                treeList.OnSetNodeValue = DoSetNodeValue;
                treeList.AfterExpand += treeList_AfterExpand;
                treeList.AfterCollapse += treeList_AfterCollapse;
            }
            TreeListNode focus = null;
            DisableExpandOrCollapseEvent();
            treeList.BeginUpdate();
            try
            {
                treeList.Nodes.Clear();
                if (list != null)
                    AppendElements(treeList, null, list, filter, focusId, ref focus);
                if (expandAll)
                    treeList.ExpandAll();
                else
                    foreach (TreeListNode n in treeList.GetNodeList())
                        n.Expanded = n.HasChildren && expanded.Contains(n.Tag);
                if (focus != null)
                    treeList.FocusedNode = focus;
            }
            finally
            {
                treeList.EndUpdate();
                AbleExpandOrCollapseEvent();
            }
            SetEditState(ReadOnly);
            DoAfterLoadData();
        }

        private void AppendElements(cxTreeList treeList, TreeListNode parent, IList list, Func<Element, bool> filter, long focusId, ref TreeListNode focus)
        {
            foreach (object o in list)
            {
                Element e = o as Element;
                if (e == null || (filter != null && !filter(e)))
                    continue;
                TreeListNode node = treeList.AppendNode(null, parent, e);
                if (e.Ident == focusId && focus == null)
                    focus = node;
                IList children = e.GetChildElementList();
                if (children != null)
                    AppendElements(treeList, node, children, filter, focusId, ref focus);
            }
        }

        public void Refresh(cxTreeList treeList)
        {
            treeList.Refresh();
        }

        public void DisableExpandOrCollapseEvent()
        {
            expandEventEnabled = false;
        }

        public void AbleExpandOrCollapseEvent()
        {
            expandEventEnabled = true;
        }

        public virtual void SetEditState(bool readOnly)
        {
            ReadOnly = readOnly;
            if (OperatingTreeList != null)
                OperatingTreeList.OptionsBehavior.Editable = !readOnly;
        }

        public void RepaintView()
        {
            if (OperatingTreeList != null)
                OperatingTreeList.Invalidate();
        }

        public void UpdateChangedByElement()
        {
            BaseExpansionView view = form as BaseExpansionView;
            if ((RefreshData || RefreshXHL) && view != null)
                view.RefreshData();
            else
                RepaintView();
        }

        protected void DoGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            Element element = e.NodeTagAs<Element>();
            if (element == null || e.Column == null || string.IsNullOrEmpty(e.Column.FieldName))
                return;
            e.Val = GetNodeValueExtand(element, e.Column.FieldName, element.GetPropertyValue(e.Column.FieldName), e.CellState, e.Column.ParentBand);
        }

        protected void DoSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            Element element = e.NodeTagAs<Element>();
            if (element == null || e.Column == null || ReadOnly)
                return;
            NodeValueChangeExtandEventArgs args = new NodeValueChangeExtandEventArgs(e.Node, e.Column, element, e.Val);
            IMemento memento = element.GenerateMemento(MementoKind.ChangedPropValue);
            if (!SetNodeValueExtand(args))
                return;
            element.SetDocumentChanged();
            if (Runer != null)
                Runer.PerformAction(w => new HistoryMemento(new[] { memento }), false);
            DoAfterSeValue(element, args.FieldName);
            DoAfterSeValue(args.FieldName);
            DoAfterSeValue2(args.FieldName, element);
            if (args.ChangeOther)
                RefreshData = true;
            UpdateChangedByElement();
        }

        public virtual object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate, TreeListBand band)
        {
            return GetNodeValueExtand(element, fieldname, defvalue, cellstate);
        }

        public virtual object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate)
        {
            return defvalue;
        }

        /// <summary>返回 false 表示值未被接受</summary>
        public virtual bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
        {
            return SetNodeValueExtand(e.Element, e.FieldName, e.Value);
        }

        public virtual bool SetNodeValueExtand(Element element, string fieldname, object val)
        {
            return element.SetPropertyValue(fieldname, val);
        }

        public virtual void DoAfterSeValue(Element element, string fieldname)
        {
        }

        public virtual void DoAfterSeValue(string fieldname)
        {
        }

        public virtual void DoAfterSeValue2(string fieldname, Element element)
        {
        }

        public virtual void DoAfterLoadData()
        {
        }

        public virtual bool CanInsert(Element x)
        {
            return true;
        }
    }

    public abstract class ElementListBandHelper<T> : ElementListBandHelper where T : class
    {
        protected ElementListBandHelper()
        {
        }

        protected ElementListBandHelper(T view)
        {
            form = view;
        }

        public T View
        {
            get { return (T)form; }
            set { form = value; }
        }
    }
}
