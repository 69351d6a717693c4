/*
 * Puts a DevExpress PopupContainerEdit on a ToolStrip as an item that the designer offers
 * everywhere; the generic host base class does all the hosting work.
 */
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using DevExpress.XtraEditors.Container;
using System.Drawing.Printing;
using System.Windows.Forms.VisualStyles;

namespace RaldaZa.Framework.UIBase
{
    /// <summary>
    /// ToolStrip中的弹出容器编辑
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(PopupContainerEdit))]
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class ToolStripPopupContainerEdit : ToolStripControlHostEx<PopupContainerEdit>
    {
        /// <summary>
        /// Each item creates its own new editor and passes it to the host base.
        /// </summary>
        public ToolStripPopupContainerEdit() : base(new PopupContainerEdit())
        {
            
        }

    }
}
