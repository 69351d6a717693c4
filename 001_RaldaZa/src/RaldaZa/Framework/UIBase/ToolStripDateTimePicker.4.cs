/*
 * Wraps a newly created DateTimePicker as a ToolStrip item so a date picker can sit in any
 * ToolStrip type, including in the designer.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace RaldaZa.Framework.UIBase
{
    /// <summary>
    /// 说明：ToolStrip控件中添加DateTimePicker控件。（图形化的日期选择器）
    /// </summary>
    [ToolboxBitmap(typeof(DateTimePicker))]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class ToolStripDateTimePicker : ToolStripControlHost
    {
        public ToolStripDateTimePicker()
            : base(new DateTimePicker())
        {
        }
    }
}
