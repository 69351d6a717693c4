using System.Windows.Forms;

namespace RaldaZa.UIControl
{
    // The settings that the report batch-output window's designer gives its tree.
    public partial class cxTreeListPlus
    {
        public int CellHeight { get; set; }

        public bool EnableDelete { get; set; }

        public bool EnableEdit { get; set; }

        public bool EnableSort { get; set; }

        public ImageList ImageList { get; set; }

        public bool LevelAutoExpand { get; set; }

        public bool LineSelect { get; set; }

        public ContextMenuStrip NodeMenu { get; set; }
    }
}
