/*
 * Hosts a DateTimePicker inside a ToolStrip so it can be placed in menus and toolbars from the
 * designer.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace RaldaZa.Framework.UIBase
{
    //文件功能描述：用于toolstrip菜单中加入DateTimePicker控件

    [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.DateTimePicker))]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class ToolStripDateTimePicker : ToolStripControlHost
    {
        public ToolStripDateTimePicker()
            : base(new DateTimePicker())
        {
            // The hosted control is reached through Control and cast back to configure it. It
            // starts at the current time and is 90 pixels wide.
            DateTimePicker ctl = (DateTimePicker)this.Control;
            ctl.Format = DateTimePickerFormat.Custom;
            this.Width = 90;
            ctl.Value = DateTime.Now;
            // The check box shows next to the date.
            ctl.ShowCheckBox = true;
        }
    }
}
