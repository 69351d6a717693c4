using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>
    /// 项目查找：在当前目录的项目中按编码或名称查找（包含所输文字），“查找下一个”依次交给 ToFind 定位；
    /// 每个工作空间和清单类型只开一个
    /// </summary>
    public class 查找窗体 : Form
    {
        private static readonly Dictionary<Tuple<IDocumentWorkspace, XmListType>, 查找窗体> instances = new Dictionary<Tuple<IDocumentWorkspace, XmListType>, 查找窗体>();

        private readonly TextBox txtFind = new TextBox { Dock = DockStyle.Fill };
        private readonly IDocumentWorkspace workspace;
        private readonly XmListType listType;
        private XmItem last;

        private 查找窗体(IDocumentWorkspace workspace, XmListType listType)
        {
            this.workspace = workspace;
            this.listType = listType;
            Text = "项目查找";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Width = 360;
            Height = 90;
            var next = new Button { Text = "查找下一个", Dock = DockStyle.Right, Width = 90 };
            next.Click += (s, e) => FindNext();
            AcceptButton = next;
            Controls.Add(txtFind);
            Controls.Add(next);
            FormClosed += (s, e) => instances.Remove(Tuple.Create(workspace, listType));
        }

        public static 查找窗体 GetInstance(IDocumentWorkspace workspace, XmListType listType)
        {
            var key = Tuple.Create(workspace, listType);
            查找窗体 form;
            if (!instances.TryGetValue(key, out form) || form.IsDisposed)
                instances[key] = form = new 查找窗体(workspace, listType);
            return form;
        }

        /// <summary>找到一项时调用，由清单界面定位到它</summary>
        public Action<XmItem> ToFind { get; set; }

        public string FindText
        {
            get { return txtFind.Text; }
            set { txtFind.Text = value; }
        }

        /// <summary>从上次找到的项目之后找下一个符合的；到末尾后从头再找</summary>
        public XmItem FindNext()
        {
            string text = txtFind.Text.Trim();
            GcCatalog catalog = workspace.ActiveCatalog;
            if (text.Length == 0 || catalog == null)
                return null;
            List<XmItem> items = catalog.GetXmItems(listType, true).Where(x => Matches(x, text)).ToList();
            if (items.Count == 0)
                return null;
            int at = items.IndexOf(last);
            last = items[(at + 1) % items.Count];
            if (ToFind != null)
                ToFind(last);
            return last;
        }

        private static bool Matches(XmItem x, string text)
        {
            return (x.BH != null && x.BH.Contains(text)) || (x.MC != null && x.MC.Contains(text));
        }
    }
}
