using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>特征显示设置：选范围，显示或隐藏其中各项的工作特征</summary>
    public class FeatureDisplaySettings : Form
    {
        private readonly XmSelectionControl sel = new XmSelectionControl { Dock = DockStyle.Top, Height = 60 };
        private readonly RadioButton rbShow = new RadioButton { Text = "显示特征", Checked = true, AutoSize = true };
        private readonly RadioButton rbHide = new RadioButton { Text = "隐藏特征", AutoSize = true };

        /// <summary>确定时：true 为显示，false 为隐藏</summary>
        public bool _checkTz;

        public FeatureDisplaySettings()
        {
            Text = "特征显示设置";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(440, 120);
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Fill };
            var ok = new Button { Text = "确定" };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                _checkTz = rbShow.Checked;
                DialogResult = DialogResult.OK;
            };
            pnl.Controls.AddRange(new Control[] { rbShow, rbHide, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(pnl);
            Controls.Add(sel);
        }

        public IDocumentWorkspace Workspace { get; set; }

        public void InitData(IDocumentWorkspace workspace, XmListType listType)
        {
            sel.Selector.Init(XmSelectionType.CurXm, listType, workspace.ActiveCatalog,
                workspace.Selection.XmFilter == null ? null : workspace.Selection.XmFilter.SelectItems);
            sel.Init();
        }

        /// <summary>范围内的项目（不含定额）</summary>
        public List<XmItem> GetCurentItem()
        {
            return sel.Selector.GetSelectXmItems(false).ToList();
        }
    }
}
