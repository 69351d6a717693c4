/*
 * Hosts a date picker as a tool strip item available on every strip type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace RaldaZa.Framework.UIBase
{
    [ToolboxBitmap(typeof(DateTimePicker))]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public partial class ToolStripDateTimePicker : ToolStripControlHost
    {
        public ToolStripDateTimePicker() : base(new DateTimePicker2())
        {
            // Custom format displays the value using the picker's CustomFormat string.
            this.ControlInstance.Format = DateTimePickerFormat.Custom;
            this.ControlInstance.Width = 120;

            this.ControlInstance.Value = DateTime.Now;
            // The checkbox lets the user leave the date unchecked.
            this.ControlInstance.ShowCheckBox = true;
        }
    }
}
