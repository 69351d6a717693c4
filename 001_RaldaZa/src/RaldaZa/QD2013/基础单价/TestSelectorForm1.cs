using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.基础单价
{
    /// <summary>
    /// 试项目选择范围：上面是范围选择控件，下面列出所选范围内的项目，范围一变即重列
    /// </summary>
    public class TestSelectorForm1 : Form
    {
        public readonly XmSelectionControl xmSelectionControl1 = new XmSelectionControl { Dock = DockStyle.Top, Height = 60 };
        public readonly ListBox lstItems = new ListBox { Dock = DockStyle.Fill };

        public TestSelectorForm1()
        {
            Text = "项目选择范围";
            StartPosition = FormStartPosition.CenterParent;
            Width = 520;
            Height = 400;
            Controls.Add(lstItems);
            Controls.Add(xmSelectionControl1);
            xmSelectionControl1.SectionChange += (s, e) => FillItems();
            Shown += (s, e) => FillItems();
        }

        /// <summary>列出选择控件所给范围内的项目（含定额）</summary>
        public void FillItems()
        {
            lstItems.Items.Clear();
            foreach (XmItem x in xmSelectionControl1.Selector.GetSelectXmItems(true))
                lstItems.Items.Add(x.BH + " " + x.MC);
        }
    }
}
