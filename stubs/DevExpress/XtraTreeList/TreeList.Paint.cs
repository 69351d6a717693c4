// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        VScrollBar vScroll;
        HScrollBar hScroll;
        int topIndex;
        bool layoutDirty;
        TreeListNode editNode, downNode;
        TreeListColumn editColumn, downColumn;
        object editOldValue;
        readonly ObjectPainter painter = new ObjectPainter();

        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int BandPanelRowHeight { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public int TreeLevelWidth { get; set; } = 18;
        internal int TopVisibleNodeIndex { get => topIndex; set { topIndex = Math.Max(0, value); UpdateScroll(); Invalidate(); } }

        void InitPaint()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            vScroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
            hScroll = new HScrollBar { Dock = DockStyle.Bottom, Visible = false };
            vScroll.ValueChanged += (s, e) => { topIndex = vScroll.Value; Invalidate(); };
            hScroll.ValueChanged += (s, e) => Invalidate();
            Controls.Add(vScroll); Controls.Add(hScroll);
        }

        int RowH => RowHeight > 0 ? RowHeight : Font.Height + 5;
        int ColumnH => ColumnPanelRowHeight > 0 ? ColumnPanelRowHeight : Font.Height + 7;
        int BandH => BandPanelRowHeight > 0 ? BandPanelRowHeight : Font.Height + 7;
        int IndicatorW => OptionsView.ShowIndicator ? (IndicatorWidth > 0 ? IndicatorWidth : 12) : 0;
        bool ShowBands => Bands.Count > 0 && OptionsView.ShowBandsMode != DefaultBoolean.False;
        int BandDepth(TreeListBandCollection bands) { int d = 0; foreach (TreeListBand b in bands) if (b.Visible) d = Math.Max(d, 1 + BandDepth(b.Bands)); return d; }
        int HeaderH => (ShowBands ? BandDepth(Bands) * BandH : 0) + (OptionsView.ShowColumns ? ColumnH : 0);
        int HOffset => hScroll.Visible ? hScroll.Value : 0;
        Rectangle DataArea => new Rectangle(0, 0, ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0), ClientSize.Height - (hScroll.Visible ? hScroll.Height : 0));

        public VisibleColumnsList VisibleColumns
        {
            get
            {
                var l = new VisibleColumnsList();
                if (Bands.Count > 0) AddBandColumns(Bands, l);
                else l.AddRange(Columns.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex));
                return l;
            }
        }
        static void AddBandColumns(TreeListBandCollection bands, List<TreeListColumn> l)
        {
            foreach (TreeListBand b in bands)
            {
                if (!b.Visible) continue;
                foreach (TreeListColumn c in b.Columns) if (c.Visible) l.Add(c);
                AddBandColumns(b.Bands, l);
            }
        }
        static int BandWidth(TreeListBand b, Dictionary<TreeListColumn, int> w) => b.Columns.Cast<TreeListColumn>().Where(c => c.Visible).Sum(c => w.TryGetValue(c, out var x) ? x : c.Width) + b.Bands.Cast<TreeListBand>().Where(x => x.Visible).Sum(x => BandWidth(x, w));

        int NodeHeight(TreeListNode node) { int h = RowH; RaiseCalcNodeHeight(node, ref h); return h; }
        protected virtual void RaiseCalcNodeHeight(TreeListNode node, ref int nodeHeight) { }

        internal void UpdateScroll()
        {
            if (vScroll == null) return;
            layoutDirty = false;
            int count = GetVisibleNodes().Count, fit = Math.Max(1, (DataArea.Height - HeaderH) / RowH);
            vScroll.Visible = count > fit;
            vScroll.Maximum = Math.Max(0, count - 1);
            vScroll.LargeChange = fit;
            topIndex = Math.Max(0, Math.Min(topIndex, Math.Max(0, count - fit)));
            if (vScroll.Value != topIndex) vScroll.Value = Math.Min(topIndex, vScroll.Maximum);
            int width = IndicatorW + VisibleColumns.Sum(c => c.Width);
            hScroll.Visible = !OptionsView.AutoWidth && width > DataArea.Width;
            hScroll.Maximum = Math.Max(0, width);
            hScroll.LargeChange = Math.Max(1, DataArea.Width);
        }
        void ScrollToNode(TreeListNode node)
        {
            int i = GetVisibleIndexByNode(node), fit = Math.Max(1, (DataArea.Height - HeaderH) / RowH);
            if (i < 0) return;
            if (i < topIndex) topIndex = i; else if (i >= topIndex + fit) topIndex = i - fit + 1;
            UpdateScroll();
        }
        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateScroll(); }

        // Column bounds in client coordinates, left to right; AutoWidth stretches them to the view.
        List<KeyValuePair<TreeListColumn, Rectangle>> ColumnBounds(int top, int height)
        {
            var cols = VisibleColumns;
            var r = new List<KeyValuePair<TreeListColumn, Rectangle>>();
            int total = cols.Sum(c => c.Width), avail = DataArea.Width - IndicatorW;
            double k = OptionsView.AutoWidth && total > 0 && avail > 0 ? (double)avail / total : 1;
            int x = IndicatorW - HOffset;
            foreach (var c in cols) { int w = (int)(c.Width * k); r.Add(new KeyValuePair<TreeListColumn, Rectangle>(c, new Rectangle(x, top, w, height))); x += w; }
            return r;
        }
        int MeasureColumn(TreeListColumn c)
        {
            int w = TextRenderer.MeasureText(c.GetTextCaption(), Font).Width + 10;
            foreach (var n in GetVisibleNodes()) w = Math.Max(w, TextRenderer.MeasureText(GetNodeDisplayText(n, c), Font).Width + 10 + (c == VisibleColumns.FirstOrDefault() ? (n.Level + 1) * TreeLevelWidth : 0));
            return w;
        }

        // ---- painting ----
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (layoutDirty) UpdateScroll();
            using (var cache = new GraphicsCache(pe.Graphics))
            {
                var area = DataArea;
                cache.FillRectangle(Appearance.Empty.Options.UseBackColor ? Appearance.Empty.BackColor : SystemColors.Window, area);
                int y = 0;
                if (ShowBands) { y = PaintBands(cache, Bands, IndicatorW - HOffset, 0, ColumnBounds(0, 0).ToDictionary(k => k.Key, k => k.Value.Width)); }
                var headerTop = y;
                if (OptionsView.ShowColumns)
                {
                    foreach (var kv in ColumnBounds(headerTop, ColumnH)) PaintHeader(cache, kv.Key, kv.Value, HitInfoType.Column, kv.Key.GetTextCaption());
                    y += ColumnH;
                }
                if (IndicatorW > 0 && y > 0)
                {
                    if (ShowBands) PaintBandHeader(cache, null, new Rectangle(0, 0, IndicatorW, y), Merge(Appearance.BandPanel, null, null), ColumnInfo.ColumnInfoType.ColumnButton);
                    else PaintHeader(cache, null, new Rectangle(0, 0, IndicatorW, y), HitInfoType.ColumnButton, string.Empty);
                }
                var nodes = GetVisibleNodes();
                for (int i = topIndex; i < nodes.Count && y < area.Bottom; i++)
                {
                    int h = NodeHeight(nodes[i]);
                    PaintRow(cache, nodes[i], i, y, h);
                    y += h;
                }
            }
        }

        int PaintBands(GraphicsCache cache, TreeListBandCollection bands, int x, int y, Dictionary<TreeListColumn, int> widths)
        {
            int depth = BandDepth(bands);
            foreach (TreeListBand b in bands)
            {
                if (!b.Visible) continue;
                int w = BandWidth(b, widths);
                if (w <= 0) continue;
                int sub = BandDepth(b.Bands), h = (depth - sub) * BandH;
                var r = new Rectangle(x, y, w, h);
                var a = Merge(Appearance.BandPanel, b.AppearanceHeader, null);
                PaintBandHeader(cache, b, r, a, ColumnInfo.ColumnInfoType.Column);
                if (sub > 0) PaintBands(cache, b.Bands, x, y + h, widths);
                x += w;
            }
            return y + depth * BandH;
        }

        void PaintBandHeader(GraphicsCache cache, TreeListBand b, Rectangle r, AppearanceObject a, ColumnInfo.ColumnInfoType type)
        {
            var args = new BandInfo(b) { Cache = cache, Bounds = r, Appearance = a, Type = type, Caption = b?.Caption };
            var e = new CustomDrawBandHeaderEventArgs(cache, a, painter, args, b);
            RaiseCustomDrawBandHeader(e);
            if (!e.Handled) { painter.DrawObject(args); DrawText(cache, args.Caption, a, r, HorzAlignment.Center); }
        }

        void PaintHeader(GraphicsCache cache, TreeListColumn column, Rectangle r, HitInfoType type, string caption)
        {
            if (r.Width <= 0) return;
            var a = Merge(Appearance.HeaderPanel, column?.AppearanceHeader, null);
            var args = new StyleObjectInfoArgs(cache, r, a, ObjectState.Normal);
            var e = new CustomDrawColumnHeaderEventArgs(cache, a, painter, args, column, type, caption);
            RaiseCustomDrawColumnHeader(e);
            if (e.Handled) return;
            painter.DrawObject(args);
            DrawText(cache, e.Caption, a, r, HorzAlignment.Near);
        }

        void PaintRow(GraphicsCache cache, TreeListNode node, int visibleIndex, int y, int h)
        {
            bool focused = node == focusedNode, selected = Selection.Contains(node);
            if (IndicatorW > 0)
            {
                var r = new Rectangle(0, y, IndicatorW, h);
                var a = Merge(Appearance.HeaderPanel, null, null);
                var args = new IndicatorObjectInfoArgs { Cache = cache, Bounds = r, Appearance = a, ImageIndex = focused ? 0 : -1 };
                var e = new CustomDrawNodeIndicatorEventArgs(cache, a, painter, args, node) { ImageIndex = args.ImageIndex };
                RaiseCustomDrawNodeIndicator(e);
                if (!e.Handled) { painter.DrawObject(args); DrawText(cache, !string.IsNullOrEmpty(args.DisplayText) ? args.DisplayText : e.ImageIndex >= 0 ? "\u25BA" : null, args.Appearance, r, HorzAlignment.Center); }
            }
            var vert = cache.GetPen(Appearance.VertLine.Options.UseBackColor ? Appearance.VertLine.BackColor : SystemColors.ControlLight);
            var horz = cache.GetPen(Appearance.HorzLine.Options.UseBackColor ? Appearance.HorzLine.BackColor : SystemColors.ControlLight);
            bool first = true;
            var focusedCol = FocusedColumn;
            foreach (var kv in ColumnBounds(y, h))
            {
                var col = kv.Key; var r = kv.Value;
                if (first && (node.Level > 0 || OptionsView.ShowRoot || OptionsView.ShowCheckBoxes))
                {
                    int indent = (node.Level + (OptionsView.ShowRoot ? 1 : 0)) * TreeLevelWidth;
                    var ir = new Rectangle(r.X, y, Math.Min(indent, r.Width), h);
                    cache.FillRectangle(RowBack, ir);
                    var ie = new CustomDrawNodeIndentEventArgs(cache, Appearance.TreeLine, painter, new StyleObjectInfoArgs(cache, ir, Appearance.TreeLine, ObjectState.Normal), node);
                    RaiseCustomDrawNodeIndent(ie);
                    if (node.HasChildren && OptionsView.ShowButtons && indent >= TreeLevelWidth)
                    {
                        var br = ButtonRect(ir.X + indent - TreeLevelWidth, y, h);
                        var be = new CustomDrawNodeButtonEventArgs(cache, Appearance.TreeLine, painter, new StyleObjectInfoArgs(cache, br, Appearance.TreeLine, ObjectState.Normal), node);
                        RaiseCustomDrawNodeButton(be);
                        if (!be.Handled)
                        {
                            cache.FillRectangle(SystemColors.Window, br);
                            cache.DrawRectangle(SystemPens.ControlDark, br);
                            int cx = br.X + br.Width / 2, cy = br.Y + br.Height / 2;
                            cache.DrawLine(SystemPens.ControlText, new Point(br.X + 2, cy), new Point(br.Right - 2, cy));
                            if (!node.Expanded) cache.DrawLine(SystemPens.ControlText, new Point(cx, br.Y + 2), new Point(cx, br.Bottom - 2));
                        }
                    }
                    if (OptionsView.ShowCheckBoxes)
                    {
                        var cr = new Rectangle(ir.Right + 1, y + (h - 13) / 2, 13, 13);
                        ControlPaint.DrawCheckBox(cache.Graphics, cr, ButtonState.Flat | (node.CheckState == CheckState.Checked ? ButtonState.Checked : node.CheckState == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal));
                        indent += 16;
                    }
                    r = new Rectangle(r.X + indent, y, Math.Max(0, r.Width - indent), h);
                }
                first = false;
                var a = Merge(Appearance.Row, col.AppearanceCell, OptionsView.EnableAppearanceEvenRow && visibleIndex % 2 == 0 ? Appearance.EvenRow : OptionsView.EnableAppearanceOddRow && visibleIndex % 2 == 1 ? Appearance.OddRow : null);
                if (focused && col == focusedCol && OptionsSelection.EnableAppearanceFocusedCell) Overlay(a, Appearance.FocusedCell, SystemColors.Window, SystemColors.ControlText);
                else if (focused && OptionsSelection.EnableAppearanceFocusedRow) Overlay(a, Appearance.FocusedRow, SystemColors.Highlight, SystemColors.HighlightText);
                else if (selected) Overlay(a, Focused ? Appearance.SelectedRow : Appearance.HideSelectionRow, SystemColors.ControlLight, SystemColors.ControlText);
                NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(col, node, a));
                var value = node.GetValue(col);
                var edit = CellEdit(node, col);
                var e = new CustomDrawNodeCellEventArgs(cache, a, painter, new StyleObjectInfoArgs(cache, r, a, ObjectState.Normal), node, col, value, FormatText(node, col, value, edit)) { Focused = focused && col == focusedCol };
                var rr = r;
                e.Draw = () =>
                {
                    cache.FillRectangle(a.GetBackColor(), rr);
                    if (edit is RepositoryItemCheckEdit ce)
                    {
                        bool on = Equals(value, ce.ValueChecked) || value != null && Convert.ToString(value) == Convert.ToString(ce.ValueChecked);
                        ControlPaint.DrawCheckBox(cache.Graphics, new Rectangle(rr.X + (rr.Width - 13) / 2, rr.Y + (rr.Height - 13) / 2, 13, 13), ButtonState.Flat | (on ? ButtonState.Checked : ButtonState.Normal));
                    }
                    else DrawText(cache, e.CellText, a, rr, HorzAlignment.Near);
                };
                CustomDrawNodeCell?.Invoke(this, e);
                if (!e.Handled) e.Draw();
                if (OptionsView.ShowVertLines) cache.DrawLine(vert, new Point(kv.Value.Right - 1, y), new Point(kv.Value.Right - 1, y + h - 1));
                if (OptionsView.ShowHorzLines) cache.DrawLine(horz, new Point(kv.Value.X, y + h - 1), new Point(kv.Value.Right - 1, y + h - 1));
            }
        }
        Color RowBack => Appearance.Row.Options.UseBackColor ? Appearance.Row.BackColor : SystemColors.Window;
        Rectangle ButtonRect(int x, int y, int h) => new Rectangle(x + (TreeLevelWidth - 9) / 2, y + (h - 9) / 2, 9, 9);

        static AppearanceObject Merge(AppearanceObject main, AppearanceObject own, AppearanceObject extra)
        {
            var a = new AppearanceObject();
            foreach (var s in new[] { main, extra, own })
            {
                if (s == null) continue;
                if (s.Options.UseBackColor || !s.BackColor.IsEmpty) a.BackColor = s.BackColor;
                if (s.Options.UseForeColor || !s.ForeColor.IsEmpty) a.ForeColor = s.ForeColor;
                if (s.Options.UseFont) a.Font = s.Font;
                if (s.Options.UseTextOptions || s == own) a.TextOptions.Assign(s.TextOptions);
            }
            return a;
        }
        static void Overlay(AppearanceObject a, AppearanceObject s, Color back, Color fore)
        {
            a.BackColor = s.Options.UseBackColor && s.BackColor != Color.Transparent ? s.BackColor : back == SystemColors.Window ? a.GetBackColor() : back;
            a.ForeColor = s.Options.UseForeColor ? s.ForeColor : back == SystemColors.Window ? a.GetForeColor() : fore;
        }
        static void DrawText(GraphicsCache cache, string text, AppearanceObject a, Rectangle r, HorzAlignment def)
        {
            if (string.IsNullOrEmpty(text) || r.Width <= 2) return;
            var h = a.TextOptions.HAlignment == HorzAlignment.Default ? def : a.TextOptions.HAlignment;
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | (h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
            if (a.TextOptions.WordWrap == WordWrap.Wrap) flags = (flags | TextFormatFlags.WordBreak) & ~TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(cache.Graphics, text, a.Font, Rectangle.Inflate(r, -2, 0), a.GetForeColor(), flags);
        }

        public event CustomDrawNodeIndicatorEventHandler CustomDrawNodeIndicator;
        protected virtual void RaiseCustomDrawNodeIndicator(CustomDrawNodeIndicatorEventArgs e) { CustomDrawNodeIndicator?.Invoke(this, e); }
        protected virtual void RaiseCustomDrawNodeImages(CustomDrawNodeImagesEventArgs e) { }
        protected virtual void RaiseCustomDrawNodeButton(CustomDrawNodeButtonEventArgs e) { }
        protected virtual void RaiseCustomDrawNodeIndent(CustomDrawNodeIndentEventArgs e) { }
        protected virtual void RaiseCustomDrawColumnHeader(CustomDrawColumnHeaderEventArgs e) { }
        protected virtual void RaiseCustomDrawBandHeader(CustomDrawBandHeaderEventArgs e) => CustomDrawBandHeader?.Invoke(this, e);

        // ---- hit testing ----
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var hi = new TreeListHitInfo();
            var area = DataArea;
            if (!area.Contains(pt)) { hi.HitInfoType = vScroll.Visible && pt.X >= area.Right ? HitInfoType.VScrollBar : hScroll.Visible && pt.Y >= area.Bottom ? HitInfoType.HScrollBar : HitInfoType.None; return hi; }
            int head = HeaderH;
            if (pt.Y < head)
            {
                if (pt.X < IndicatorW) { hi.HitInfoType = HitInfoType.ColumnButton; return hi; }
                int colTop = head - (OptionsView.ShowColumns ? ColumnH : 0);
                if (pt.Y >= colTop)
                {
                    foreach (var kv in ColumnBounds(colTop, ColumnH)) if (kv.Value.Contains(pt)) { hi.Column = kv.Key; hi.Band = kv.Key.ParentBand; hi.HitInfoType = pt.X >= kv.Value.Right - 3 ? HitInfoType.ColumnEdge : HitInfoType.Column; return hi; }
                }
                else hi.HitInfoType = HitInfoType.Band;
                return hi;
            }
            var nodes = GetVisibleNodes();
            int y = head;
            for (int i = topIndex; i < nodes.Count && y < area.Bottom; i++)
            {
                var node = nodes[i];
                int h = NodeHeight(node);
                if (pt.Y < y + h)
                {
                    hi.Node = node;
                    if (pt.X < IndicatorW) { hi.HitInfoType = HitInfoType.RowIndicator; return hi; }
                    bool first = true;
                    foreach (var kv in ColumnBounds(y, h))
                    {
                        if (first)
                        {
                            int indent = (node.Level + (OptionsView.ShowRoot ? 1 : 0)) * TreeLevelWidth;
                            if (node.HasChildren && indent >= TreeLevelWidth && Rectangle.Inflate(ButtonRect(kv.Value.X + indent - TreeLevelWidth, y, h), 3, 3).Contains(pt)) { hi.Column = kv.Key; hi.HitInfoType = HitInfoType.Button; return hi; }
                            if (OptionsView.ShowCheckBoxes && pt.X >= kv.Value.X + indent && pt.X < kv.Value.X + indent + 16) { hi.Column = kv.Key; hi.HitInfoType = HitInfoType.NodeCheckBox; return hi; }
                            if (pt.X < kv.Value.X + indent && pt.X >= kv.Value.X) { hi.Column = kv.Key; hi.HitInfoType = HitInfoType.RowIndent; return hi; }
                        }
                        first = false;
                        if (kv.Value.Contains(pt)) { hi.Column = kv.Key; hi.HitInfoType = HitInfoType.Cell; return hi; }
                    }
                    hi.HitInfoType = HitInfoType.Row;
                    return hi;
                }
                y += h;
            }
            hi.HitInfoType = HitInfoType.Empty;
            return hi;
        }
        public TreeListNode GetNodeAt(Point pt) => CalcHitInfo(pt).Node;
        public TreeListNode GetNodeAt(int x, int y) => GetNodeAt(new Point(x, y));
        Rectangle CellBounds(TreeListNode node, TreeListColumn column)
        {
            var nodes = GetVisibleNodes();
            int y = HeaderH, i = nodes.IndexOf(node);
            if (i < topIndex) return Rectangle.Empty;
            for (int k = topIndex; k < i; k++) y += NodeHeight(nodes[k]);
            int h = NodeHeight(node);
            var kv = ColumnBounds(y, h).FirstOrDefault(x => x.Key == column);
            if (kv.Key == null) return Rectangle.Empty;
            var r = kv.Value;
            if (kv.Key == VisibleColumns[0]) { int indent = (node.Level + (OptionsView.ShowRoot ? 1 : 0)) * TreeLevelWidth + (OptionsView.ShowCheckBoxes ? 16 : 0); r = new Rectangle(r.X + indent, y, Math.Max(10, r.Width - indent), h); }
            return r;
        }

        // ---- mouse and keyboard ----
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused) Focus();
            var hi = CalcHitInfo(e.Location);
            downNode = null; downColumn = null;
            if (hi.HitInfoType == HitInfoType.ColumnButton && e.Button == MouseButtons.Left) { RaiseColumnButtonClick(); return; }
            if (hi.Node == null) return;
            if (hi.HitInfoType == HitInfoType.Button && e.Button == MouseButtons.Left) { hi.Node.Expanded = !hi.Node.Expanded; return; }
            if (hi.HitInfoType == HitInfoType.NodeCheckBox && e.Button == MouseButtons.Left)
            {
                hi.Node.CheckState = hi.Node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                AfterCheckNode?.Invoke(this, new NodeEventArgs(hi.Node));
                return;
            }
            bool wasFocusedCell = hi.Node == focusedNode && hi.Column != null && hi.Column == FocusedColumn;
            if (OptionsSelection.MultiSelect && e.Button == MouseButtons.Left)
            {
                if ((ModifierKeys & Keys.Control) != 0) { if (hi.Node.Selected) Selection.Remove(hi.Node); else Selection.Add(hi.Node); }
                else if ((ModifierKeys & Keys.Shift) != 0 && focusedNode != null)
                {
                    var l = GetVisibleNodes(); int a = l.IndexOf(focusedNode), b = l.IndexOf(hi.Node);
                    Selection.Clear(); Selection.Add(l.GetRange(Math.Min(a, b), Math.Abs(a - b) + 1));
                }
                else if (!(hi.Node.Selected && e.Button == MouseButtons.Right)) Selection.Set(hi.Node);
            }
            FocusedNode = hi.Node;
            if (hi.Column != null) FocusedColumn = hi.Column;
            if (hi.HitInfoType != HitInfoType.Cell || e.Button != MouseButtons.Left) return;
            var mode = OptionsBehavior.EditorShowMode;
            if (mode == TreeListEditorShowMode.MouseDown || mode == TreeListEditorShowMode.MouseDownFocused && wasFocusedCell) ShowEditor();
            else if (wasFocusedCell || OptionsBehavior.ImmediateEditor && mode == TreeListEditorShowMode.MouseUp) { downNode = hi.Node; downColumn = hi.Column; }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (downNode == null) return;
            var hi = CalcHitInfo(e.Location);
            if (hi.Node == downNode && hi.Column == downColumn && OptionsBehavior.EditorShowMode != TreeListEditorShowMode.DoubleClick) ShowEditor();
            downNode = null;
        }
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            var hi = CalcHitInfo(PointToClient(MousePosition));
            if (hi.Node == null || hi.HitInfoType == HitInfoType.Button) return;
            if (OptionsBehavior.EditorShowMode == TreeListEditorShowMode.DoubleClick && hi.HitInfoType == HitInfoType.Cell) ShowEditor();
            else if (OptionsBehavior.AllowExpandOnDblClick && hi.Node.HasChildren && ActiveEditor == null) hi.Node.Expanded = !hi.Node.Expanded;
        }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); OnMouseWheelCore(e); }
        protected virtual void OnMouseWheelCore(MouseEventArgs e) => TopVisibleNodeIndex = topIndex - Math.Sign(e.Delta) * SystemInformation.MouseWheelScrollLines;
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode) { case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown: case Keys.Enter: return true; }
            return base.IsInputKey(keyData);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            var l = GetVisibleNodes();
            int i = l.IndexOf(focusedNode), fit = Math.Max(1, (DataArea.Height - HeaderH) / RowH);
            int ci = VisibleColumns.IndexOf(FocusedColumn);
            switch (e.KeyCode)
            {
                case Keys.Up: if (i > 0) FocusedNode = l[i - 1]; break;
                case Keys.Down: if (i + 1 < l.Count) FocusedNode = l[i + 1]; break;
                case Keys.PageUp: if (l.Count > 0) FocusedNode = l[Math.Max(0, i - fit)]; break;
                case Keys.PageDown: if (l.Count > 0) FocusedNode = l[Math.Min(l.Count - 1, i + fit)]; break;
                case Keys.Home: if (e.Control && l.Count > 0) FocusedNode = l[0]; else FocusedColumn = GetColumnByVisibleIndex(0); break;
                case Keys.End: if (e.Control && l.Count > 0) FocusedNode = l[l.Count - 1]; else FocusedColumn = GetColumnByVisibleIndex(VisibleColumns.Count - 1); break;
                case Keys.Left: if (ci > 0) FocusedColumn = GetColumnByVisibleIndex(ci - 1); else if (focusedNode != null && focusedNode.Expanded) focusedNode.Expanded = false; else if (focusedNode?.ParentNode != null) FocusedNode = focusedNode.ParentNode; break;
                case Keys.Right: if (ci == 0 && focusedNode != null && focusedNode.HasChildren && !focusedNode.Expanded) focusedNode.Expanded = true; else if (ci + 1 < VisibleColumns.Count) FocusedColumn = GetColumnByVisibleIndex(ci + 1); break;
                case Keys.Add: if (focusedNode != null) focusedNode.Expanded = true; break;
                case Keys.Subtract: if (focusedNode != null) focusedNode.Expanded = false; break;
                case Keys.Enter: case Keys.F2: ShowEditor(); break;
                case Keys.Space: if (OptionsView.ShowCheckBoxes && focusedNode != null) { focusedNode.Checked = !focusedNode.Checked; AfterCheckNode?.Invoke(this, new NodeEventArgs(focusedNode)); } break;
                default: return;
            }
            e.Handled = true;
        }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        // ---- in-place editing ----
        public object EditingValue { get => ActiveEditor?.EditValue; set { if (ActiveEditor != null) ActiveEditor.EditValue = value; } }
        public void ShowEditor()
        {
            if (ActiveEditor != null || focusedNode == null) return;
            var col = FocusedColumn;
            if (col == null || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !col.OptionsColumn.AllowEdit) return;
            var c = new CancelEventArgs(); ShowingEditor?.Invoke(this, c);
            if (c.Cancel) return;
            var item = CellEdit(focusedNode, col);
            ScrollToNode(focusedNode);
            var r = CellBounds(focusedNode, col);
            if (r.IsEmpty) return;
            var editor = (item ?? new RepositoryItemTextEdit()).CreateEditor();
            editNode = focusedNode; editColumn = col;
            editOldValue = focusedNode.GetValue(col);
            editor.EditValue = editOldValue;
            editor.IsModified = false;
            if (col.OptionsColumn.ReadOnly) editor.ReadOnly = true;
            editor.Bounds = r;
            HookEditor(editor);
            editor.KeyDown += EditorKeyDownHandler;
            editor.Leave += (s, e) => { if (ActiveEditor == s) CloseEditor(); };
            Controls.Add(editor);
            editor.Focus();
            if (OptionsBehavior.AutoSelectAllInEditor) editor.SelectAll();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }
        void EditorKeyDownHandler(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { HideEditor(); Focus(); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter) { CloseEditor(); Focus(); e.Handled = true; if (OptionsNavigation.EnterMovesNextColumn) { int ci = VisibleColumns.IndexOf(FocusedColumn); if (ci + 1 < VisibleColumns.Count) FocusedColumn = GetColumnByVisibleIndex(ci + 1); } }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) { CloseEditor(); Focus(); OnKeyDown(new KeyEventArgs(e.KeyData)); e.Handled = true; }
        }
        public void PostEditor()
        {
            var ed = ActiveEditor;
            if (ed == null || editNode == null || ed.ReadOnly) return;
            var v = ed.EditValue;
            if (!ed.IsModified && Equals(v, editOldValue)) return;
            if (Equals(Convert.ToString(v), Convert.ToString(editOldValue)) && !ed.IsModified) return;
            if (editOldValue != null && v is string s && !(editOldValue is string))
            {
                try { v = string.IsNullOrEmpty(s) ? null : Convert.ChangeType(s, editOldValue.GetType()); } catch (FormatException) { } catch (InvalidCastException) { }
            }
            editOldValue = v;
            ed.IsModified = false;
            SetNodeValue(editNode, editColumn, v, false);
            RaiseCellValueChanged(editColumn, editNode, v);
        }
        public void CloseEditor() { if (ActiveEditor == null) return; PostEditor(); HideEditor(); }
        internal void HideEditor()
        {
            var ed = ActiveEditor;
            if (ed == null) return;
            ActiveEditor = null;
            editNode = null; editColumn = null;
            Controls.Remove(ed);
            ed.Dispose();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }
    }
}
