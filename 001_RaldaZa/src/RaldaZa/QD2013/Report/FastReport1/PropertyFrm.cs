using System.Windows.Forms;

namespace RaldaZa.QD2013.Report.FastReport1
{
    /// <summary>
    /// 报表属性对话框：放入打印设置面板显示
    /// </summary>
    public class PropertyFrm : Form
    {
        public PropertyFrm()
        {
            StartPosition = FormStartPosition.CenterParent;
            Width = 520;
            Height = 360;
        }
    }
}
