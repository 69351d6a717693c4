using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>生成目录：列表中的每个目录行变成当前目录下的一个分部，其后的项目移入该分部</summary>
    public class 生成目录向导窗体 : Form
    {
        private readonly TreeView tvPreview = new TreeView { Dock = DockStyle.Fill };

        public 生成目录向导窗体()
        {
            Text = "生成目录";
            StartPosition = FormStartPosition.CenterParent;
            Width = 460;
            Height = 480;
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Generate();
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            CancelButton = cancel;
            Controls.Add(tvPreview);
            Controls.Add(pnl);
        }

        public IDocumentWorkspace Workspace { get; set; }
        public XmList XmList { get; set; }
        public XmListType XmListType { get; set; }

        /// <summary>生成的第一个分部</summary>
        public GcCatalog GenFirstCatalog { get; private set; }

        /// <summary>预览：目录行及将移入的项目</summary>
        public void Init()
        {
            tvPreview.Nodes.Clear();
            TreeNodeCollection nodes = tvPreview.Nodes;
            foreach (XmItem x in XmList)
            {
                TreeNode n = new TreeNode((x.BH + " " + x.MC).Trim());
                if (x.IsCatalog())
                {
                    tvPreview.Nodes.Add(n);
                    nodes = n.Nodes;
                }
                else
                    nodes.Add(n);
            }
            tvPreview.ExpandAll();
        }

        private void Generate()
        {
            GcCatalog owner = XmList.OwnerAs<GcCatalog>();
            CatalogList<Fxgc> catalogs = owner is Dwgc ? ((Dwgc)owner).Catalogs : (owner as Fxgc)?.Catalogs;
            if (catalogs == null) return;
            var mementos = new List<IMemento>();
            XmList target = null;
            foreach (XmItem x in XmList.ToList())
            {
                if (x.IsCatalog())
                {
                    Fxgc fx = catalogs.NewItem();
                    fx.Name = x.MC;
                    mementos.Add(fx.GenerateMemento(MementoKind.Add));
                    GenFirstCatalog = GenFirstCatalog ?? fx;
                    target = XmList.XmListType == XmListType.Cs ? fx.CsItems : fx.XmItems;
                    mementos.Add(x.GenerateMemento(MementoKind.Delete));
                    x.RemoveThis();
                }
                else if (target != null)
                {
                    mementos.Add(x.GenerateMemento(MementoKind.Delete));
                    x.RemoveThis();
                    target.AddItem(x);
                    mementos.Add(x.GenerateMemento(MementoKind.Add));
                }
            }
            owner.SetCalced(false, true);
            MementoMonitorVistor.Record(mementos);
        }
    }
}
