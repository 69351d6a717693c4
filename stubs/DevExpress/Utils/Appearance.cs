// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Top, Center, Bottom, Near = Top }
    public enum WordWrap { Wrap = 1, NoWrap }
    public enum Trimming { None, EllipsisCharacter }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        public void Assign(TextOptions o) { HAlignment = o.HAlignment; VAlignment = o.VAlignment; WordWrap = o.WordWrap; Trimming = o.Trimming; }
        public StringFormat GetStringFormat()
        {
            var f = new StringFormat();
            f.Alignment = Align(HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0);
            f.LineAlignment = Align(VAlignment == VertAlignment.Center ? 1 : VAlignment == VertAlignment.Bottom ? 2 : 0);
            if (WordWrap == WordWrap.NoWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
            if (Trimming == Trimming.EllipsisCharacter) f.Trimming = StringTrimming.EllipsisCharacter;
            return f;
        }
        static StringAlignment Align(int i) => (StringAlignment)i;
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
        public void Assign(AppearanceOptions o) { UseBackColor = o.UseBackColor; UseBorderColor = o.UseBorderColor; UseFont = o.UseFont; UseForeColor = o.UseForeColor; UseTextOptions = o.UseTextOptions; }
    }

    public class AppearanceObject : IDisposable
    {
        Color back, back2, border, fore; Font font;
        public AppearanceObject() { }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get => back; set { back = value; Options.UseBackColor = true; } }
        public Color BackColor2 { get => back2; set => back2 = value; }
        public Color BorderColor { get => border; set { border = value; Options.UseBorderColor = true; } }
        public Color ForeColor { get => fore; set { fore = value; Options.UseForeColor = true; } }
        public Font Font { get => font ?? System.Windows.Forms.Control.DefaultFont; set { font = value; Options.UseFont = value != null; } }
        public Image Image { get; set; }
        public string Name { get; set; }
        public event EventHandler Changed;
        public void Assign(AppearanceObject a)
        {
            back = a.back; back2 = a.back2; border = a.border; fore = a.fore; font = a.font; Image = a.Image;
            Options.Assign(a.Options); TextOptions.Assign(a.TextOptions); Changed?.Invoke(this, EventArgs.Empty);
        }
        public int FontSizeDelta { get; set; }
        public Brush GetForeBrush(Drawing.GraphicsCache cache) => cache.GetSolidBrush(GetForeColor());
        internal Color GetForeColor() => fore.IsEmpty ? SystemColors.ControlText : fore;
        internal Color GetBackColor() => back.IsEmpty ? SystemColors.Window : back;
        public StringFormat GetStringFormat() => TextOptions.GetStringFormat();
        public void Dispose() { }
    }

    public class AppearanceObjectEx : AppearanceObject
    {
        public HorzAlignment HAlignment { get => TextOptions.HAlignment; set => TextOptions.HAlignment = value; }
    }

    public enum FormatType { None, Numeric, DateTime }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
        public IFormatProvider Format { get; set; }
        public string GetDisplayText(object val)
        {
            if (val == null || val is DBNull) return string.Empty;
            if (FormatString.Contains("{")) return string.Format(Format, FormatString, val);
            return FormatString.Length > 0 && val is IFormattable f ? f.ToString(FormatString, Format) : val.ToString();
        }
        public void Assign(FormatInfo i) { FormatType = i.FormatType; FormatString = i.FormatString; Format = i.Format; }
    }
}
