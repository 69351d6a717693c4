using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RaldaZa.QD2013.BaseNavigation
{
    /// <summary>基础数据导航视图的基类：嵌在工作区里，由 Init 载入数据</summary>
    public class BaseNavigationViewFrom : XtraForm
    {
        public BaseNavigationViewFrom()
        {
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
        }

        public virtual void Init()
        {
        }
    }
}
