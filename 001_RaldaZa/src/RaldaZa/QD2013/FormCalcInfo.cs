using System;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;

namespace RaldaZa.QD2013
{
    /// <summary>计算变量表：列出计算结果的各项；可选时双击一项交给回调</summary>
    public class FormCalcInfo : Form
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };

        private FormCalcInfo(bool readOnly, ICalcedInfo info, Action<InfoItem> onSelect)
        {
            Text = "计算变量表";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 420);
            list.Columns.Add("编码", 120);
            list.Columns.Add("名称", 200);
            list.Columns.Add("值", 160);
            if (info != null)
                foreach (InfoItem item in info.GetInfoItems())
                    list.Items.Add(new ListViewItem(new[] { item.Code, item.Name, item.Value.ToString() }) { Tag = item });
            if (!readOnly && onSelect != null)
                list.DoubleClick += (s, e) =>
                {
                    if (list.SelectedItems.Count == 0) return;
                    onSelect((InfoItem)list.SelectedItems[0].Tag);
                    DialogResult = DialogResult.OK;
                };
            Controls.Add(list);
        }

        public static void ShowCalcInfo(bool readOnly, ICalcedInfo info, IWin32Window owner, Action<InfoItem> onSelect)
        {
            using (var form = new FormCalcInfo(readOnly, info, onSelect))
                form.ShowDialog(owner);
        }

        public static void ShowCalcInfo(ICalcedInfo info, IWin32Window owner, Action<InfoItem> onSelect)
        {
            ShowCalcInfo(false, info, owner, onSelect);
        }
    }
}
