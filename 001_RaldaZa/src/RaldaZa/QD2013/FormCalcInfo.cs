using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;

namespace RaldaZa.QD2013
{
    /// <summary>计算变量表：列出计算结果的各项；可选时双击一项交给回调</summary>
    public class FormCalcInfo : ItemListForm
    {
        private FormCalcInfo(bool readOnly, ICalcedInfo info, Action<InfoItem> onSelect)
            : base("计算变量表", readOnly, onSelect == null ? null : new Action<object>(o => onSelect((InfoItem)o)), ("编码", 120), ("名称", 200), ("值", 160))
        {
            if (info != null)
                foreach (InfoItem item in info.GetInfoItems())
                    AddRow(item, item.Code, item.Name, item.Value.ToString());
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
