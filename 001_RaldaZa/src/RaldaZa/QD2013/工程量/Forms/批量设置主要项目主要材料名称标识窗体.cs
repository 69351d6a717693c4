using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>
    /// 批量设置主要项目：名称含所给文字（逗号或换行分开）的清单设为主要项目，勾选“主要材料”时，
    /// 名称含这些文字的工料机也设为主要材料；各改动的记录放进 MementoList
    /// </summary>
    public class 批量设置主要项目主要材料名称标识窗体 : Form
    {
        private readonly TextBox txtNames = new TextBox { Multiline = true, Dock = DockStyle.Fill };
        private readonly CheckBox chkCl = new CheckBox { Text = "主要材料", AutoSize = true, Dock = DockStyle.Bottom };
        private GcCatalog catalog;

        public 批量设置主要项目主要材料名称标识窗体()
        {
            Text = "批量设置主要项目";
            Width = 400;
            Height = 300;
            var body = new Panel();
            body.Controls.Add(txtNames);
            body.Controls.Add(chkCl);
            body.Controls.Add(new Label { Text = "名称标识", Dock = DockStyle.Top, AutoSize = true });
            DialogParts.AddOkCancel(this, body);
        }

        public List<IMemento> MementoList { get; set; }

        public string Names { get => txtNames.Text; set => txtNames.Text = value; }

        public bool SetZycl { get => chkCl.Checked; set => chkCl.Checked = value; }

        public void SetCatalog(GcCatalog catalog)
        {
            this.catalog = catalog;
        }

        /// <summary>按名称标识设主要项目（及主要材料）</summary>
        public void SetMainItems()
        {
            string[] names = Names.Split(new[] { ',', '，', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).Where(n => n.Length > 0).ToArray();
            if (catalog == null || names.Length == 0)
                return;
            Func<string, bool> match = mc => !string.IsNullOrEmpty(mc) && names.Any(mc.Contains);
            foreach (XmItem xm in catalog.GetXmItems(XmListType.All, true))
            {
                if (xm.IsQdx() && !xm.Zyxm && match(xm.MC))
                {
                    MementoList?.Add(xm.GenerateMemento(MementoKind.ChangedPropValue));
                    xm.Zyxm = true;
                }
                if (!SetZycl)
                    continue;
                foreach (HLItem hl in xm.HLItems.Where(h => !h.Zycl && match(h.MC)))
                {
                    MementoList?.Add(hl.GenerateMemento(MementoKind.ChangedPropValue));
                    hl.Zycl = true;
                }
            }
        }
    }
}
