// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public delegate void CustomDrawNodeIndicatorEventHandler(object sender, CustomDrawNodeIndicatorEventArgs e);
    public delegate void CustomDrawBandHeaderEventHandler(object sender, CustomDrawBandHeaderEventArgs e);
    public delegate void CustomDrawFooterCellEventHandler(object sender, CustomDrawFooterCellEventArgs e);
    public delegate void BandEventHandler(object sender, BandEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; protected set; }
    }
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { }
    }
    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode node) : base(node) { }
    }
    public class CellEventArgs : NodeEventArgs
    {
        public CellEventArgs(TreeListColumn column, TreeListNode node) : base(node) { Column = column; }
        public TreeListColumn Column { get; protected set; }
    }
    public class CellValueChangedEventArgs : CellEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(column, node) { Value = value; }
        public object Value { get; set; }
    }
    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(TreeListColumn column) { Column = column; }
        public TreeListColumn Column { get; }
    }
    public class BandEventArgs : EventArgs
    {
        public BandEventArgs(TreeListBand band) { Band = band; }
        public TreeListBand Band { get; }
    }
    public class GetCustomNodeCellEditEventArgs : CellEventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node, RepositoryItem item) : base(column, node) { RepositoryItem = item; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public class GetCustomNodeCellStyleEventArgs : CellEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance) : base(column, node) { Appearance = appearance; }
        public AppearanceObject Appearance { get; }
    }
    public class CustomColumnDataEventArgs : CellEventArgs
    {
        public CustomColumnDataEventArgs(TreeListColumn column, TreeListNode node, object value) : base(column, node) { Value = value; }
        public object Value { get; set; }
    }
    public class CustomColumnDisplayTextEventArgs : CellEventArgs
    {
        public CustomColumnDisplayTextEventArgs(TreeListColumn column, TreeListNode node, object value, string text) : base(column, node) { Value = value; DisplayText = text; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public class GetStateImageEventArgs : NodeEventArgs
    {
        public GetStateImageEventArgs(TreeListNode node) : base(node) { }
    }

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache?.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
        internal Action Draw;
        public void DefaultDraw() { if (!Handled) Draw?.Invoke(); Handled = true; }
    }
    public class CustomDrawObjectEventArgs<T> : CustomDrawEventArgs where T : ObjectInfoArgs
    {
        public CustomDrawObjectEventArgs(GraphicsCache cache, AppearanceObject appearance, ObjectPainter painter, T info) : base(cache, info.Bounds, appearance) { Painter = painter; Info = info; }
        public ObjectPainter Painter { get; }
        public T Info { get; }
        public T ObjectArgs => Info;
    }
    public class CustomDrawNodeEventArgs<T> : CustomDrawObjectEventArgs<T> where T : ObjectInfoArgs
    {
        public CustomDrawNodeEventArgs(GraphicsCache cache, AppearanceObject appearance, ObjectPainter painter, T info, TreeListNode node) : base(cache, appearance, painter, info) { Node = node; }
        public TreeListNode Node { get; }
    }
    public class CustomDrawNodeCellEventArgs : CustomDrawNodeEventArgs<StyleObjectInfoArgs>
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, AppearanceObject appearance, ObjectPainter painter, StyleObjectInfoArgs info, TreeListNode node, TreeListColumn column, object value, string text) : base(cache, appearance, painter, info, node) { Column = column; CellValue = value; CellText = text; }
        public TreeListColumn Column { get; }
        public object CellValue { get; }
        public string CellText { get; set; }
        public bool Focused { get; set; }
    }
    public class CustomDrawNodeIndentEventArgs : CustomDrawNodeEventArgs<StyleObjectInfoArgs>
    {
        public CustomDrawNodeIndentEventArgs(GraphicsCache cache, AppearanceObject appearance, ObjectPainter painter, StyleObjectInfoArgs info, TreeListNode node) : base(cache, appearance, painter, info, node) { }
    }
    public class CustomDrawNodeButtonEventArgs : CustomDrawNodeEventArgs<StyleObjectInfoArgs>
    {
        public CustomDrawNodeButtonEventArgs(GraphicsCache cache, AppearanceObject appearance, ObjectPainter painter, StyleObjectInfoArgs info, TreeListNode node) : base(cache, appearance, painter, info, node) { }
        public bool Expanded => Node != null && Node.Expanded;
    }
    public class CustomDrawNodeImagesEventArgs : CustomDrawNodeEventArgs<StyleObjectInfoArgs>
    {
        public CustomDrawNodeImagesEventArgs(GraphicsCache cache, AppearanceObject appearance, ObjectPainter painter, StyleObjectInfoArgs info, TreeListNode node) : base(cache, appearance, painter, info, node) { }
    }
    public class CustomDrawNodeIndicatorEventArgs : CustomDrawNodeEventArgs<StyleObjectInfoArgs>
    {
        public CustomDrawNodeIndicatorEventArgs(GraphicsCache cache, AppearanceObject appearance, ObjectPainter painter, StyleObjectInfoArgs info, TreeListNode node) : base(cache, appearance, painter, info, node) { }
        public int ImageIndex { get; set; } = -1;
    }
    public class CustomDrawColumnHeaderEventArgs : CustomDrawObjectEventArgs<StyleObjectInfoArgs>
    {
        public CustomDrawColumnHeaderEventArgs(GraphicsCache cache, AppearanceObject appearance, ObjectPainter painter, StyleObjectInfoArgs info, TreeListColumn column, HitInfoType type, string caption) : base(cache, appearance, painter, info) { Column = column; ColumnType = type; Caption = caption; }
        public TreeListColumn Column { get; }
        public HitInfoType ColumnType { get; }
        public string Caption { get; set; }
    }
    public class CustomDrawBandHeaderEventArgs : CustomDrawObjectEventArgs<StyleObjectInfoArgs>
    {
        public CustomDrawBandHeaderEventArgs(GraphicsCache cache, AppearanceObject appearance, ObjectPainter painter, StyleObjectInfoArgs info, TreeListBand band) : base(cache, appearance, painter, info) { Band = band; }
        public TreeListBand Band { get; }
    }
    public class CustomDrawFooterCellEventArgs : CustomDrawObjectEventArgs<StyleObjectInfoArgs>
    {
        public CustomDrawFooterCellEventArgs(GraphicsCache cache, AppearanceObject appearance, ObjectPainter painter, StyleObjectInfoArgs info, TreeListColumn column, TreeListNode node) : base(cache, appearance, painter, info) { Column = column; Node = node; }
        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        public string Text { get; set; }
    }
}
