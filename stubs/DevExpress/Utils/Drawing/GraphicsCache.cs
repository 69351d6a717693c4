// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public enum ObjectState { Normal = 0 }

    // Wraps a Graphics and keeps the pens and brushes it hands out until disposed.
    public class GraphicsCache : IDisposable
    {
        readonly Dictionary<Color, Pen> pens = new Dictionary<Color, Pen>();
        readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
        public GraphicsCache(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; }
        public Pen GetPen(Color c) { if (!pens.TryGetValue(c, out var p)) pens[c] = p = new Pen(c); return p; }
        internal Brush GetSolidBrush(Color c) { if (!brushes.TryGetValue(c, out var b)) brushes[c] = b = new SolidBrush(c); return b; }
        public void FillRectangle(Brush b, Rectangle r) => Graphics.FillRectangle(b, r);
        public void FillRectangle(Brush b, RectangleF r) => Graphics.FillRectangle(b, r);
        public void FillRectangle(Color c, Rectangle r) => Graphics.FillRectangle(GetSolidBrush(c), r);
        public void DrawRectangle(Pen p, Rectangle r) => Graphics.DrawRectangle(p, r);
        public void DrawLine(Pen p, Point a, Point b) => Graphics.DrawLine(p, a, b);
        public void DrawString(string s, Font f, Brush b, Rectangle r, StringFormat sf) => Graphics.DrawString(s, f, b, r, sf);
        public void DrawString(string s, Font f, Brush b, RectangleF r, StringFormat sf) => Graphics.DrawString(s, f, b, r, sf);
        public void Dispose() { foreach (var p in pens.Values) p.Dispose(); foreach (var b in brushes.Values) b.Dispose(); pens.Clear(); brushes.Clear(); }
    }

    public class ObjectInfoArgs
    {
        public ObjectInfoArgs() { }
        public ObjectInfoArgs(GraphicsCache cache) { Cache = cache; }
        public ObjectInfoArgs(GraphicsCache cache, Rectangle bounds, ObjectState state) { Cache = cache; Bounds = bounds; State = state; }
        public GraphicsCache Cache { get; set; }
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
    }

    public class StyleObjectInfoArgs : ObjectInfoArgs
    {
        public StyleObjectInfoArgs() { }
        public StyleObjectInfoArgs(GraphicsCache cache) : base(cache) { }
        public StyleObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, ObjectState state) : base(cache, bounds, state) { if (appearance != null) Appearance = appearance; }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
    }

    // Draws an object: a filled rectangle in the object's appearance with a border.
    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e)
        {
            if (e?.Cache == null) return;
            var a = (e as StyleObjectInfoArgs)?.Appearance;
            e.Cache.FillRectangle(a != null && a.Options.UseBackColor ? a.BackColor : SystemColors.Control, e.Bounds);
            e.Cache.DrawRectangle(SystemPens.ControlDark, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1));
        }
        public virtual void DrawCaption(ObjectInfoArgs e, string text, Font font, Brush brush, Rectangle bounds, StringFormat format) => e.Cache.DrawString(text, font, brush, bounds, format);
    }
}

namespace DevExpress.Utils.Drawing
{
    public class IndicatorObjectInfoArgs : StyleObjectInfoArgs
    {
        public string DisplayText { get; set; }
        public int ImageIndex { get; set; } = -1;
    }
}
