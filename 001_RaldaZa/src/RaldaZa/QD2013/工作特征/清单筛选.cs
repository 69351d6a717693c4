using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工作特征
{
    /// <summary>筛选清单：列出当前目录同一列表中的其他清单项，勾选的项取用所选清单的工作特征（“确定”返回 Yes）</summary>
    public class 清单筛选 : Form
    {
        private readonly List<XmItem> items = new List<XmItem>();
        private readonly CheckedListBox lstItems = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.Yes };
        private readonly Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };

        public 清单筛选()
        {
            Text = "筛选清单";
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(lstItems);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public IDocumentWorkspace WorkSpace { get; set; }

        /// <summary>可勾选的清单项，顺序同列表</summary>
        public CheckedListBox ItemList => lstItems;

        /// <summary>取当前目录中该列表类型的清单项（所选清单本身除外）</summary>
        public void Init(XmItem selItem, XmListType listType)
        {
            items.Clear();
            lstItems.Items.Clear();
            GcCatalog catalog = WorkSpace == null ? null : WorkSpace.ActiveCatalog;
            if (catalog == null && selItem != null)
                catalog = selItem.GetCatalog();
            if (catalog == null)
                return;
            catalog.ForEachXmItems(x =>
            {
                if (x != selItem && x.XmType == XmElementType.Qdx)
                    items.Add(x);
            }, listType, true, false);
            foreach (XmItem x in items)
                lstItems.Items.Add((x.BH + " " + x.MC).Trim(), false);
        }

        public List<XmItem> GetCheckedItems()
        {
            return lstItems.CheckedIndices.Cast<int>().Select(i => items[i]).ToList();
        }
    }
}
