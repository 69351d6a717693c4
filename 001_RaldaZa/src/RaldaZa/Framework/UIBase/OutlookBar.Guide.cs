using System.Drawing;

namespace RaldaZa.Framework.UIBase
{
    // 新建工程向导对按钮栏颜色的另一组名称
    public partial class OutlookBar
    {
        public Color BackgroundColor { get => BackColor; set => BackColor = value; }

        public Color SelectedColor { get => ItemSelectedColor; set => ItemSelectedColor = value; }

        public Color SelectedHoverColor { get; set; }
    }
}
