using System.Windows.Forms;
using RaldaZa.UIControl;

namespace 标准换算
{
    public partial class StandardConversionFrm
    {
        // 设计器只建了换算行的树（tlChild）；系数列的树在它下方
        private void InitializeXsTreeList()
        {
            GclXsTreeList = new cxTreeList();
            GclXsTreeList.Name = "GclXsTreeList";
            GclXsTreeList.Dock = DockStyle.Bottom;
            GclXsTreeList.Height = 120;
            GclXsTreeList.OptionsView.ShowRoot = false;
            splitter1 = new Splitter();
            splitter1.Dock = DockStyle.Bottom;
            Controls.Add(tlChild);
            Controls.Add(splitter1);
            Controls.Add(GclXsTreeList);
        }
    }
}
