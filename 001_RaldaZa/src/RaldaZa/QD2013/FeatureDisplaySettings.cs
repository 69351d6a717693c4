using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 工作特征显示设置：选定范围内的清单项，确定后按勾选显示或隐藏它们的工作特征
    /// （与工作内容显示设置 WorkContentDisplaySettings2 同样的窗体）
    /// </summary>
    public class FeatureDisplaySettings : Form
    {
        public bool _checkTz;
        private readonly CheckBox checkBoxTz;
        private readonly XmSelectionControl xmSelectionControlCurItems;

        public FeatureDisplaySettings()
        {
            checkBoxTz = new CheckBox { Text = "工作特征", AutoSize = true, Location = new Point(27, 26) };
            GroupBox groupBox = new GroupBox { Text = "显示内容", Location = new Point(6, 8), Size = new Size(269, 64) };
            groupBox.Controls.Add(checkBoxTz);
            Button buttonOk = new Button { Text = "确认", Location = new Point(110, 191), Size = new Size(75, 31) };
            Button buttonCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(191, 191), Size = new Size(75, 31) };
            buttonOk.Click += buttonOk_Click;
            Panel panel = new Panel { Dock = DockStyle.Fill };
            panel.Controls.AddRange(new Control[] { groupBox, buttonOk, buttonCancel });
            xmSelectionControlCurItems = new XmSelectionControl
            {
                CurQdItemsVisible = false,
                CurSelectItemsVisible = true,
                CustomSelectVisible = false,
                LabelFanWeiVisible = true,
                PnlFysVisible = false,
                PnlListTypesVisible = true,
                Dock = DockStyle.Left,
                Width = 103
            };
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ClientSize = new Size(381, 234);
            Controls.Add(panel);
            Controls.Add(xmSelectionControlCurItems);
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "工作特征显示设置";
        }

        public IDocumentWorkspace Workspace { get; set; }

        public void InitData(IDocumentWorkspace pWorkSpace, XmListType pListType)
        {
            xmSelectionControlCurItems.Selector.Init(XmSelectionType.CurXm, pListType, (GcCatalog)pWorkSpace.ActiveCatalog,
                pWorkSpace.Selection.XmFilter == null ? null : pWorkSpace.Selection.XmFilter.SelectItems);
        }

        public List<XmItem> GetCurentItem()
        {
            return xmSelectionControlCurItems.Selector.GetSelectXmItems(false).ToList();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            _checkTz = checkBoxTz.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
