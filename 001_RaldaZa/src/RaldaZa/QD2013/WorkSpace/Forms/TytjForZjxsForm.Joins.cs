using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class TytjForZjxsForm
    {
        //勾选即提交，树表立刻取到新值
        private void repositoryItemCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            CloseTreeEditor(treeListItems);
        }

        //两页的系数都须是数
        private bool ValidateInput()
        {
            decimal value;
            foreach (TextBox box in groupBoxFirstValues.Controls.OfType<TextBox>().Concat(groupBoxSecondValues.Controls.OfType<TextBox>()))
            {
                if (!decimal.TryParse(box.Text, out value))
                {
                    MessageBox.Show("调整系数须是数字", Text);
                    box.Focus();
                    return false;
                }
            }
            return true;
        }

        //不保留单价分解
        private bool IsClearPriceDecompose()
        {
            return checkBoxSecond6.Checked;
        }

        //勾选的单位工程
        private void AddCheckedCatalogs(List<TreeListNode> nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                AdjustPriceCatalog c = node.Tag as AdjustPriceCatalog;
                if (c != null && c.TzSelect && c.catalog is Dwgc)
                    SRpLG2MDpd0.Add(c.catalog);
                AddCheckedCatalogs(node.Nodes.ToList());
            }
        }

        //第二页：按系数调整含量的数量，不调整的工料机与第一页同样排除
        private void AdjustItemQuantity(HLItem i, Action<HLItem, decimal> action)
        {
            if (checkBoxSecond2.Checked && i.IsZg)
                return;
            if (string.IsNullOrEmpty(i.Bh))
                return;
            if ((koVLGPFctns ?? new List<ClHzItem>()).Any(k => k.HLRecList.Any(h => h.HlItem == i)))
                return;
            decimal num;
            if (i.IsRg && decimal.TryParse(textBoxSecond1.Text, out num))
                action(i, num);
            else if (i.IsJxtb() && decimal.TryParse(textBoxSecond2.Text, out num))
                action(i, num);
            else if (!i.IsRg && !i.IsJxtb() && decimal.TryParse(textBoxSecond3.Text, out num))
                action(i, num);
        }
    }
}
