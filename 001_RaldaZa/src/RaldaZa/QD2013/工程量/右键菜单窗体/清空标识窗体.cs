using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>清空标识：选范围，确定后给出范围内的项目</summary>
    public class 清空标识窗体 : Form
    {
        private readonly XmSelectionControl xmSelectionControl = new XmSelectionControl { Dock = DockStyle.Fill };

        public 清空标识窗体()
        {
            Text = "清空标识";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 420;
            Height = 200;
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(xmSelectionControl);
            Controls.Add(pnl);
        }

        public void InitData(IDocumentWorkspace workspace, XmListType listType)
        {
            xmSelectionControl.Selector.Init(XmSelectionType.CurXm, listType, workspace.ActiveCatalog,
                workspace.Selection.XmFilter == null ? null : workspace.Selection.XmFilter.SelectItems);
            xmSelectionControl.Init();
        }

        public List<XmItem> 获取选中的项目() => xmSelectionControl.Selector.GetSelectXmItems(true).ToList();
    }
}
