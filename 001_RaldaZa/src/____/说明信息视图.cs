using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace 说明信息
{
    /// <summary>
    /// 说明信息页：清单页选中项目的说明（Remark），随选中项目刷新
    /// </summary>
    public class 说明信息视图 : BaseGclExpansionView
    {
        private readonly TextBox txtSm = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public 说明信息视图()
        {
            Controls.Add(txtSm);
        }

        public override void RefreshData()
        {
            XmItem item = Workspace?.Selection?.XmFilter?.SelectItem;
            txtSm.Text = item == null ? "" : item.Remark;
        }
    }
}
