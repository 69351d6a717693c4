using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RaldaZa.Framework.UIBase
{
    /// <summary>A button of the OutlookBar.</summary>
    public class OutlookBarButton
    {
        public OutlookBarButton() { }

        public OutlookBarButton(string text, object tag, string imagePath)
        {
            Text = text;
            Tag = tag;
            Image = System.IO.File.Exists(imagePath) ? new Bitmap(imagePath) : null;
        }

        public Image Image { get; set; }
        public object Tag { get; set; }
        public string Text { get; set; }
        public string Caption { get => Text; set => Text = value; }
    }

    public partial class OutlookBar
    {
        public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);

        public class OutlookBarButtons : CollectionBase
        {
            private readonly OutlookBar owner;
            public OutlookBarButtons(OutlookBar owner) { this.owner = owner; }
            public OutlookBarButton this[int index] => (OutlookBarButton)List[index];
            public int Add(OutlookBarButton button) => List.Add(button);
            protected override void OnClearComplete() { owner.selected = null; owner.Invalidate(); }
            protected override void OnInsertComplete(int index, object value) => owner.Invalidate();
        }

        private OutlookBarButtons buttons;
        private OutlookBarButton selected, hover;
        private int buttonHeight = 30;

        public event ButtonClickEventHandler ButtonClick;
        public event ButtonClickEventHandler ButtonClicked { add => ButtonClick += value; remove => ButtonClick -= value; }
        public new event ButtonClickEventHandler Click { add => ButtonClick += value; remove => ButtonClick -= value; }

        public OutlookBarButtons Buttons => buttons ?? (buttons = new OutlookBarButtons(this));
        public int ButtonHeight { get => buttonHeight; set { buttonHeight = value; Invalidate(); } }
        public int ButtonWidth { get; set; } = 80;
        public OutlookBarButton SelectedButton { get => selected; set { selected = value; Invalidate(); } }
        public ImageList ImageList { get; set; }
        public int CaptionHeight { get; set; }

        public Color GradientButtonNormalLight { get; set; } = Color.White;
        public Color GradientButtonNormalDark { get; set; } = Color.FromArgb(178, 193, 224);
        public Color GradientButtonHoverLight { get; set; } = Color.FromArgb(255, 255, 220);
        public Color GradientButtonHoverDark { get; set; } = Color.FromArgb(247, 192, 91);
        public Color GradientButtonSelectedLight { get; set; } = Color.FromArgb(255, 225, 155);
        public Color GradientButtonSelectedDark { get; set; } = Color.FromArgb(247, 166, 73);
        public Color BorderColor { get; set; } = SystemColors.ControlDark;
        public Color HoverBorderColor { get; set; } = SystemColors.ControlDark;
        public Color SelectedBorderColor { get; set; } = SystemColors.ControlDark;
        public Color GradientEndColor { get; set; }
        public Color GroupHoverColor { get; set; }
        public Color GroupSelectedColor { get; set; }
        public Color EffectColor { get; set; }
        public Color ButtonColor { get => GradientButtonNormalLight; set => GradientButtonNormalLight = GradientButtonNormalDark = value; }
        public Color ItemHoverColor { get => GradientButtonHoverLight; set => GradientButtonHoverLight = GradientButtonHoverDark = value; }
        public Color ItemSelectedColor { get => GradientButtonSelectedLight; set => GradientButtonSelectedLight = GradientButtonSelectedDark = value; }

        public OutlookBar()
        {
            DoubleBuffered = true;
        }

        private OutlookBarButton ButtonAt(int y)
        {
            int i = (y - CaptionHeight) / ButtonHeight;
            return y >= CaptionHeight && i < Buttons.Count ? Buttons[i] : null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Buttons.Count; i++)
            {
                OutlookBarButton b = Buttons[i];
                var r = new Rectangle(0, CaptionHeight + i * ButtonHeight, Width - 1, ButtonHeight - 1);
                Color light = b == selected ? GradientButtonSelectedLight : b == hover ? GradientButtonHoverLight : GradientButtonNormalLight;
                Color dark = b == selected ? GradientButtonSelectedDark : b == hover ? GradientButtonHoverDark : GradientButtonNormalDark;
                using (var br = new LinearGradientBrush(new Rectangle(r.X, r.Y, r.Width + 1, r.Height + 1), light, dark, LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(br, r);
                using (var pen = new Pen(b == selected ? SelectedBorderColor : b == hover ? HoverBorderColor : BorderColor))
                    e.Graphics.DrawRectangle(pen, r);
                int x = 4;
                if (b.Image != null)
                {
                    int h = System.Math.Min(b.Image.Height, ButtonHeight - 4);
                    e.Graphics.DrawImage(b.Image, x, r.Y + (ButtonHeight - h) / 2, h * b.Image.Width / System.Math.Max(1, b.Image.Height), h);
                    x += h + 4;
                }
                TextRenderer.DrawText(e.Graphics, b.Text, Font, new Rectangle(x, r.Y, r.Width - x, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            OutlookBarButton b = ButtonAt(e.Y);
            if (b != hover) { hover = b; Invalidate(); }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            hover = null;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            OutlookBarButton b = ButtonAt(e.Y);
            if (b == null) return;
            SelectedButton = b;
            ButtonClick?.Invoke(this, new ButtonClickEventArgs(e) { SelectedButton = b });
        }
    }
}
