/*
 * Flat WinForms button with a one-pixel border that is blue while focused and dark gray otherwise.
 * The dotted focus cue is hidden, and a back-colored rectangle is painted just inside the border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
 
namespace VELMENEX.Framework.UIBase
{
    public class ButtonEx : Button
    {
        public ButtonEx()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 1;
            this.GotFocus += new EventHandler(ButtonEx_GotFocus);
            this.LostFocus += new EventHandler(ButtonEx_LostFocus);
            this.FlatAppearance.BorderColor = Color.DarkGray;
        }

        void ButtonEx_LostFocus(object sender, EventArgs e)
        {
            this.FlatAppearance.BorderColor = Color.DarkGray;
        }

        void ButtonEx_GotFocus(object sender, EventArgs e)
        {
            this.FlatAppearance.BorderColor = Color.FromArgb(51, 153, 255);
        }
        protected override bool ShowFocusCues
        {
            // Returning false hides the dotted focus rectangle, so the blue border is the only
            // focus sign.
            get { return false ; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Pen p = new Pen(BackColor, 1f);

            // The rectangle is inset one pixel from the clip origin. On a full 75x23 repaint it
            // runs from (1,1) to (73,21), staying inside the border.
            e.Graphics.DrawRectangle(p, e.ClipRectangle.Location.X + 1, e.ClipRectangle.Location.Y + 1, this.Width - 3, this.Height - 3);
        }
    }
}
