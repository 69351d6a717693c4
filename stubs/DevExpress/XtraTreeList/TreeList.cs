// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    // A tree of rows with columns: holds real nodes and their cell values, paints them and lets
    // the user focus, expand and edit them (see TreeList.Paint.cs).
    public partial class TreeList : EditorContainer
    {
        object dataSource;
        IBindingList boundList;
        int nextId, lockUpdate, focusedColumnIndex;
        TreeListNode focusedNode;
        public string FindFilterText { get; set; }
        public string Caption { get; set; }

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Bands = new TreeListBandCollection(this);
            Nodes = new TreeListNodes(this);
            Selection = new TreeListMultiSelection(this);
            NodesIterator = new TreeListNodesIterator(this);
            ViewInfo = new TreeListViewInfo(this);
            InitPaint();
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListBandCollection Bands { get; }
        public TreeListNodes Nodes { get; }
        public TreeListMultiSelection Selection { get; }
        public TreeListNodesIterator NodesIterator { get; }
        public TreeListViewInfo ViewInfo { get; }
        public FilterConditionCollection FilterConditions { get; } = new FilterConditionCollection();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListPrintAppearanceCollection AppearancePrint { get; } = new TreeListPrintAppearanceCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
        public TreeListOptionsScrollAnnotations OptionsScrollAnnotations { get; } = new TreeListOptionsScrollAnnotations();

        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string ImageIndexFieldName { get; set; } = string.Empty;
        public string DataMember { get; set; } = string.Empty;
        public object RootValue { get; set; } = 0;
        public object StateImageList { get; set; }
        public object SelectImageList { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }
        public int FixedLineWidth { get; set; } = 2;
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public LineStyle TreeLineStyle { get; set; } = LineStyle.Percent50;
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public bool IsLoading => IsInitializing;
        public bool IsDesignMode => DesignMode;
        public bool IsLockUpdate => lockUpdate > 0;
        public bool HasFocus => ContainsFocus;

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource == value) return;
                if (boundList != null) boundList.ListChanged -= OnListChanged;
                var had = dataSource != null;
                dataSource = value;
                boundList = value == null ? null : ListBindingHelper.GetList(value, DataMember) as IBindingList;
                if (boundList != null) boundList.ListChanged += OnListChanged;
                if (value == null && had) ClearNodes(); else if (!IsInitializing) RefreshDataSource();
            }
        }

        // ---- events ----
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event NodeEventHandler AfterFocusNode;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event NodeEventHandler AfterCheckNode;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawBandHeaderEventHandler CustomDrawBandHeader;
        public event CustomDrawFooterCellEventHandler CustomDrawFooterCell;
        public event BandEventHandler BandWidthChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;

        // ---- update locks ----
        public void BeginUpdate() => lockUpdate++;
        public void EndUpdate() { if (lockUpdate > 0 && --lockUpdate == 0) { LayoutChanged(); EnsureFocus(); } }
        void EnsureFocus() { if (lockUpdate == 0 && focusedNode == null && Nodes.Count > 0 && !IsInitializing) FocusNode(Nodes[0]); }
        public void BeginUnboundLoad() => BeginUpdate();
        public void EndUnboundLoad() => EndUpdate();
        public override void EndInit() { base.EndInit(); if (dataSource != null) RefreshDataSource(); LayoutChanged(); EnsureFocus(); }
        public void ForceInitialize() { if (IsInitializing) EndInit(); }

        // ---- nodes ----
        protected virtual TreeListNode CreateNode(int nodeId, TreeListNodes owner, object tag) => new TreeListNode(nodeId, owner);

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, FindNodeByID(parentNodeId), null);
        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag) => AppendNode(nodeData, FindNodeByID(parentNodeId), tag);
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var owner = parentNode == null ? Nodes : parentNode.Nodes;
            var node = CreateNode(nextId++, owner, tag) ?? new TreeListNode(nextId - 1, owner);
            node.Id = nextId - 1;
            node.Tag = tag;
            owner.AddCore(node);
            FillNodeData(node, nodeData);
            LayoutChanged();
            EnsureFocus();
            return node;
        }
        // A node added as it is gets its id, and so do the nodes under it.
        internal void Adopt(TreeListNode node)
        {
            void Number(TreeListNode n) { n.Id = nextId++; foreach (TreeListNode c in n.Nodes) Number(c); }
            Number(node);
            LayoutChanged();
            EnsureFocus();
        }
        // A parent given as a plain object: a node or a node id is the parent, anything else is the tag of a new root node.
        public TreeListNode AppendNode(object nodeData, object parentNode) => parentNode is TreeListNode p ? AppendNode(nodeData, p, null) : parentNode is int id ? AppendNode(nodeData, id) : AppendNode(nodeData, null, parentNode);

        void FillNodeData(TreeListNode node, object nodeData)
        {
            if (nodeData is object[] arr)
            {
                for (int i = 0; i < arr.Length && i < Columns.Count; i++) node.values[KeyOf(Columns[i])] = arr[i];
            }
            else if (nodeData is System.Data.DataRow row)
            {
                foreach (System.Data.DataColumn c in row.Table.Columns) node.values[c.ColumnName] = row[c];
            }
            else if (nodeData != null && !(nodeData is ValueType) && !(nodeData is string)) node.record = nodeData;
            else if (nodeData != null && Columns.Count > 0) node.values[KeyOf(Columns[0])] = nodeData;
        }

        public void ClearNodes()
        {
            CloseEditor();
            var old = focusedNode;
            foreach (var n in Nodes.list.ToArray()) Nodes.RemoveCore(n);
            Selection.Clear();
            focusedNode = null;
            nextId = 0;
            if (old != null) RaiseFocusedNodeChanged(old, null);
            LayoutChanged();
        }

        public void DeleteNode(TreeListNode node) { if (node != null) DeleteNodeCore(node, true); }
        public void DeleteSelectedNodes() { foreach (var n in Selection.ToArray()) DeleteNode(n); }
        protected virtual void DeleteNodeCore(TreeListNode node, bool deleteChildren)
        {
            if (node.owner == null) return;
            TreeListNode next = null;
            if (IsInSubtree(focusedNode, node)) next = node.NextNode ?? node.PrevNode ?? node.ParentNode;
            if (focusedNode != null && IsInSubtree(focusedNode, node)) CloseEditor();
            var owner = node.owner;
            int idx = owner.IndexOf(node);
            owner.RemoveCore(node);
            if (!deleteChildren) foreach (var c in node.Nodes.list.ToArray()) { node.Nodes.RemoveCore(c); owner.InsertCore(idx++, c); }
            foreach (var n in Selection.ToArray()) if (IsInSubtree(n, node)) Selection.Drop(n);
            if (focusedNode != null && IsInSubtree(focusedNode, node) || focusedNode == node) { var old = focusedNode; focusedNode = null; FocusNode(next); if (focusedNode == null && old != null) RaiseFocusedNodeChanged(old, null); }
            LayoutChanged();
        }
        static bool IsInSubtree(TreeListNode n, TreeListNode root) { for (; n != null; n = n.ParentNode) if (n == root) return true; return false; }

        public bool MoveNode(TreeListNode sourceNode, TreeListNode destinationNode) => MoveNode(sourceNode, destinationNode, false);
        public bool MoveNode(TreeListNode sourceNode, TreeListNode destinationNode, bool modifySource)
        {
            if (sourceNode == null || sourceNode.owner == null || IsInSubtree(destinationNode, sourceNode)) return false;
            sourceNode.owner.RemoveCore(sourceNode);
            (destinationNode == null ? Nodes : destinationNode.Nodes).AddCore(sourceNode);
            LayoutChanged();
            return true;
        }
        public int GetNodeIndex(TreeListNode node) => node?.owner == null ? -1 : node.owner.IndexOf(node);
        public void SetNodeIndex(TreeListNode node, int index)
        {
            if (node?.owner == null) return;
            var owner = node.owner;
            owner.RemoveCore(node);
            owner.InsertCore(index, node);
            LayoutChanged();
        }

        public TreeListNode FindNodeByID(int nodeId) => GetNodeList().FirstOrDefault(n => n.Id == nodeId);
        public TreeListNode FindNode(Predicate<TreeListNode> match) => GetNodeList().FirstOrDefault(n => match(n));
        public TreeListNode[] FindNodes(Predicate<TreeListNode> match) => GetNodeList().Where(n => match(n)).ToArray();
        public List<TreeListNode> GetNodeList() { var l = new List<TreeListNode>(); Collect(Nodes, l, false); return l; }
        List<TreeListNode> visibleCache;
        internal List<TreeListNode> GetVisibleNodes() { if (visibleCache == null) { visibleCache = new List<TreeListNode>(); Collect(Nodes, visibleCache, true); } return visibleCache; }
        void Collect(TreeListNodes nodes, List<TreeListNode> l, bool visibleOnly)
        {
            foreach (var n in nodes.list)
            {
                if (visibleOnly && (!n.Visible || IsFilteredOut(n))) continue;
                l.Add(n);
                if (!visibleOnly || n.Expanded) Collect(n.Nodes, l, visibleOnly);
            }
        }
        bool IsFilteredOut(TreeListNode n) { foreach (FilterCondition c in FilterConditions) if (c.Column != null && c.Matches(n.GetValue(c.Column))) return true; return false; }
        public TreeListNode GetNodeByVisibleIndex(int visibleIndex) { var l = GetVisibleNodes(); return visibleIndex >= 0 && visibleIndex < l.Count ? l[visibleIndex] : null; }
        public TreeListNode FindNodeByVisibleIndex(int visibleIndex) => GetNodeByVisibleIndex(visibleIndex);
        public int GetVisibleIndexByNode(TreeListNode node) => GetVisibleNodes().IndexOf(node);
        internal TreeListNode NextVisible(TreeListNode node, int dir) { var l = GetVisibleNodes(); int i = l.IndexOf(node); return i >= 0 && i + dir >= 0 && i + dir < l.Count ? l[i + dir] : null; }

        // ---- expanding ----
        internal void SetNodeExpanded(TreeListNode node, bool value)
        {
            node.SetExpandedCore(value);
            if (value) AfterExpand?.Invoke(this, new NodeEventArgs(node));
            else
            {
                AfterCollapse?.Invoke(this, new NodeEventArgs(node));
                if (focusedNode != null && focusedNode != node && IsInSubtree(focusedNode, node)) FocusedNode = node;
            }
            LayoutChanged();
        }
        public void ExpandAll() { BeginUpdate(); foreach (var n in GetNodeList()) if (n.HasChildren) n.Expanded = true; EndUpdate(); }
        public List<TreeListNode> GetAllCheckedNodes() => GetNodeList().Where(n => n.Checked).ToList();
        public void UncheckAll() { BeginUpdate(); foreach (var n in GetNodeList()) n.Checked = false; EndUpdate(); }
        public void CollapseAll() { BeginUpdate(); foreach (var n in GetNodeList()) if (n.HasChildren) n.Expanded = false; EndUpdate(); }
        public void ExpandToLevel(int level) { BeginUpdate(); foreach (var n in GetNodeList()) if (n.HasChildren) n.Expanded = n.Level < level; EndUpdate(); }
        public void MakeNodeVisible(TreeListNode node)
        {
            if (node == null) return;
            for (var p = node.ParentNode; p != null; p = p.ParentNode) if (!p.Expanded) p.Expanded = true;
            ScrollToNode(node);
        }

        // ---- focus and selection ----
        public TreeListNode FocusedNode { get => focusedNode; set => FocusNode(value); }
        // Returns the visible index of the node that has focus afterwards.
        public int SetFocusedNode(TreeListNode node)
        {
            FocusNode(node);
            return focusedNode == null ? -1 : GetVisibleIndexByNode(focusedNode);
        }
        void FocusNode(TreeListNode node)
        {
            if (node == focusedNode) return;
            var b = new BeforeFocusNodeEventArgs(node); BeforeFocusNode?.Invoke(this, b);
            CloseEditor();
            var old = focusedNode;
            focusedNode = node;
            if (node != null && !OptionsSelection.MultiSelect) Selection.Set(node);
            if (node != null) MakeNodeVisible(node);
            RaiseFocusedNodeChanged(old, node);
            if (node != null) AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
            Invalidate();
        }
        protected virtual void RaiseFocusedNodeChanged(TreeListNode oldNode, TreeListNode newNode) => FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(oldNode, newNode));
        public TreeListColumn FocusedColumn
        {
            get { var v = VisibleColumns; return focusedColumnIndex >= 0 && focusedColumnIndex < v.Count ? v[focusedColumnIndex] : null; }
            set { int i = VisibleColumns.IndexOf(value); if (i == focusedColumnIndex) return; int old = focusedColumnIndex; CloseEditor(); focusedColumnIndex = i; RaiseFocusedColumnChanged(i, old); Invalidate(); }
        }
        protected virtual void RaiseFocusedColumnChanged(int newVisibleIndex, int oldVisibleIndex) => FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(GetColumnByVisibleIndex(newVisibleIndex)));
        public TreeListColumn GetColumnByVisibleIndex(int visibleIndex) { var v = VisibleColumns; return visibleIndex >= 0 && visibleIndex < v.Count ? v[visibleIndex] : null; }
        public object FocusedValue => focusedNode == null || FocusedColumn == null ? null : focusedNode.GetValue(FocusedColumn);
        internal void OnSelectionChanged() => Invalidate();
        public void ClearSelection() => Selection.Clear();
        protected virtual void RaiseColumnButtonClick() { }

        // ---- values ----
        static object KeyOf(TreeListColumn c) => c.Key;
        TreeListColumn ColumnOf(object columnId)
        {
            if (columnId is TreeListColumn c) return c;
            if (columnId is int i) return Columns[i];
            if (columnId is string s) return Columns.ColumnByFieldName(s) ?? Columns.ColumnByName(s);
            return null;
        }

        internal object GetNodeValueCore(TreeListNode node, object columnId) => GetNodeValue(node, ColumnOf(columnId) ?? columnId);
        internal void SetNodeValueCore(TreeListNode node, object columnId, object value)
        {
            var col = ColumnOf(columnId);
            SetNodeValue(node, col ?? columnId, value, false);
            RaiseCellValueChanged(col, node, value);
        }
        // Raised where a value is posted (an editor or SetValue), whatever SetNodeValue a subclass puts in its place.
        internal void RaiseCellValueChanged(TreeListColumn col, TreeListNode node, object value)
        {
            if (node != null && col != null) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(col, node, value));
        }

        protected virtual object GetNodeValue(TreeListNode node, object columnId)
        {
            if (node == null) return null;
            var col = ColumnOf(columnId);
            var key = col != null ? KeyOf(col) : columnId;
            if (node.record != null && (col == null || col.UnboundType == UnboundColumnType.Bound) && key is string f)
            {
                var p = TypeDescriptor.GetProperties(node.record)[f];
                if (p != null) return p.GetValue(node.record);
            }
            return node.GetStored(key);
        }

        protected virtual void SetNodeValue(TreeListNode node, object columnId, object val, bool initEdit)
        {
            if (node == null) return;
            var col = ColumnOf(columnId);
            var key = col != null ? KeyOf(col) : columnId;
            var p = node.record != null && key is string f ? TypeDescriptor.GetProperties(node.record)[f] : null;
            if (p != null && !p.IsReadOnly) p.SetValue(node.record, val is DBNull ? null : val);
            else node.values[key] = val;
            if (col != null) InvalidateNode(node);
        }

        internal string GetNodeDisplayText(TreeListNode node, object columnId)
        {
            var col = ColumnOf(columnId);
            return FormatText(node, col, node.GetValue(columnId), col?.ColumnEdit);
        }
        string FormatText(TreeListNode node, TreeListColumn col, object value, RepositoryItem edit)
        {
            string text;
            if (edit != null) text = edit.GetDisplayText(value);
            else if (col != null && col.Format.FormatType != FormatType.None) text = col.Format.GetDisplayText(value);
            else text = value == null || value is DBNull ? string.Empty : Convert.ToString(value);
            if (col == null) return text;
            return RaiseCustomColumnDisplayText(new CustomColumnDisplayTextEventArgs(col, node, value, text));
        }
        protected virtual string RaiseCustomColumnDisplayText(CustomColumnDisplayTextEventArgs e) => e.DisplayText;

        // The editor of a cell: the column's, unless a CustomNodeCellEdit handler picks another.
        internal RepositoryItem CellEdit(TreeListNode node, TreeListColumn col)
        {
            if (CustomNodeCellEdit == null) return col.ColumnEdit;
            var a = new GetCustomNodeCellEditEventArgs(col, node, col.ColumnEdit);
            CustomNodeCellEdit(this, a);
            return a.RepositoryItem;
        }
        public object GetDataRecordByNode(TreeListNode node) => node == null ? null : node.record ?? node.Tag;
        internal TreeListNode GetNodeByData(object record) => GetNodeList().FirstOrDefault(n => Equals(n.record, record));

        // ---- binding to DataSource ----
        public void RefreshDataSource()
        {
            if (dataSource == null) { LayoutChanged(); return; }
            var list = ListBindingHelper.GetList(dataSource, DataMember) as IEnumerable;
            if (list == null) return;
            BeginUpdate();
            var focusedRecord = focusedNode?.record;
            var expanded = new HashSet<object>(GetNodeList().Where(n => n.Expanded && n.record != null).Select(n => KeyValue(n.record) ?? n.record));
            foreach (var n in Nodes.list.ToArray()) Nodes.RemoveCore(n);
            Selection.Clear();
            nextId = 0;
            var items = list.Cast<object>().ToList();
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns && items.Count > 0) PopulateColumns(items[0]);
            var byKey = new Dictionary<string, TreeListNode>();
            var made = new List<KeyValuePair<object, TreeListNode>>();
            foreach (var item in items)
            {
                var node = CreateNode(nextId++, Nodes, null) ?? new TreeListNode(nextId - 1, Nodes);
                node.Id = nextId - 1;
                node.record = item;
                var k = KeyValue(item);
                if (k != null && !(k is DBNull)) byKey[Convert.ToString(k)] = node;
                made.Add(new KeyValuePair<object, TreeListNode>(item, node));
            }
            foreach (var m in made)
            {
                var pv = FieldValue(m.Key, ParentFieldName);
                TreeListNode parent = null;
                if (pv != null && !(pv is DBNull) && Convert.ToString(pv) != Convert.ToString(RootValue)) byKey.TryGetValue(Convert.ToString(pv), out parent);
                if (parent == m.Value || IsInSubtree(parent, m.Value)) parent = null;
                (parent == null ? Nodes : parent.Nodes).AddCore(m.Value);
                var k = KeyValue(m.Key) ?? m.Key;
                if (expanded.Contains(k)) m.Value.SetExpandedCore(true);
            }
            var old = focusedNode;
            focusedNode = focusedRecord == null ? null : GetNodeByData(focusedRecord);
            if (focusedNode == null && Nodes.Count > 0) focusedNode = Nodes[0];
            if (focusedNode != null && !OptionsSelection.MultiSelect) Selection.Set(focusedNode);
            EndUpdate();
            if (old != focusedNode) RaiseFocusedNodeChanged(old, focusedNode);
        }
        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) Invalidate();
            else if (!IsInitializing && lockUpdate == 0) RefreshDataSource();
        }
        object KeyValue(object item) => FieldValue(item, KeyFieldName);
        static object FieldValue(object item, string field)
        {
            if (string.IsNullOrEmpty(field) || item == null) return null;
            var p = TypeDescriptor.GetProperties(item)[field];
            return p?.GetValue(item);
        }
        void PopulateColumns(object item)
        {
            int vi = 0;
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(item))
            {
                if (!OptionsBehavior.PopulateServiceColumns && (p.Name == KeyFieldName || p.Name == ParentFieldName)) continue;
                var c = Columns.Add(); c.FieldName = p.Name; c.Caption = p.DisplayName; c.VisibleIndex = vi++;
            }
        }

        // ---- refresh ----
        public void LayoutChanged() { visibleCache = null; layoutDirty = true; if (lockUpdate == 0) Invalidate(); }
        public void RefreshNode(TreeListNode node) => InvalidateNode(node);
        public void RefreshCell(TreeListNode node, TreeListColumn column) => InvalidateNode(node);
        internal void InvalidateNode(TreeListNode node) { if (lockUpdate == 0) Invalidate(); }
        public void ClearSorting() { foreach (TreeListColumn c in Columns) c.SortOrder = SortOrder.None; }
        public void BestFitColumns() { foreach (var c in VisibleColumns) c.Width = Math.Max(c.MinWidth, MeasureColumn(c)); }
        protected virtual void OnOptionsBehaviorChanged(object sender, BaseOptionChangedEventArgs e) => Invalidate();

        // Writes the visible rows and columns as an Excel 97-2003 workbook (NPOI): a row of band
        // captions when the columns sit in bands, a row of column captions, then one row a node.
        public void ExportToXls(string filePath)
        {
            var book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            var cols = VisibleColumns;
            int r = 0;
            if (cols.Any(c => c.ParentBand != null))
            {
                var bandRow = sheet.CreateRow(r++);
                for (int i = 0; i < cols.Count; i++) bandRow.CreateCell(i).SetCellValue(cols[i].ParentBand?.Caption ?? "");
            }
            var header = sheet.CreateRow(r++);
            for (int i = 0; i < cols.Count; i++) header.CreateCell(i).SetCellValue(cols[i].GetTextCaption());
            foreach (var n in GetNodeList())
            {
                var row = sheet.CreateRow(r++);
                for (int i = 0; i < cols.Count; i++) row.CreateCell(i).SetCellValue((i == 0 ? new string(' ', n.Level * 2) : "") + GetNodeDisplayText(n, cols[i]));
            }
            using (var stream = File.Create(filePath)) book.Write(stream);
        }
        public void Print() { }
    }
}
