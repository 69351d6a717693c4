/*
 * Hosts a DateTimePicker as a tool strip item, which the designer offers on every tool strip type.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using ST = Sw_UIBaseTools.GetFunction;

namespace RaldaZa.Framework.UIBase
{
    #region 日期控件
    /// <summary>
    /// 日期控件
    /// </summary>
    [ToolboxBitmap(typeof(DateTimePicker)),ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class ToolStripDateTimePicker : ToolStripControlHost
    {
        /// <summary>
        /// Creates its own DateTimePicker as the hosted control.
        /// </summary>
        public ToolStripDateTimePicker()
            : base(new DateTimePicker())
        {
        }
    }
    #endregion
}
