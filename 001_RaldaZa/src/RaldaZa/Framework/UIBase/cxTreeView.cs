using System.Windows.Forms;

namespace RaldaZa.Framework.UIBase
{
    /// <summary>框架的树视图（批量组价窗体左侧的范围树）</summary>
    public class cxTreeView : TreeView
    {
    }
}
