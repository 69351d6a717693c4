// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public enum TileBarItemSize { Wide }
    public enum BackColorMode { UseBeakColor }

    public class TileBarDropDownOptions
    {
        public BackColorMode BackColorMode { get; set; }
        public Color BeakColor { get; set; }
    }

    public class TileBar : XtraEditors.TileControl
    {
        public TileBarDropDownOptions DropDownOptions { get; } = new TileBarDropDownOptions();
    }

    public class TileBarGroup : XtraEditors.TileGroup { }

    public class TileBarItem : XtraEditors.TileItem
    {
        public TileBarItemSize ItemSize { get; set; }
    }

    public class NavigationPageBase : Panel { }

    public class NavigationPage : NavigationPageBase { }

    public class NavigationPageCollection : BarCollection<NavigationPageBase> { }

    /// <summary>Shows one of its pages at a time.</summary>
    public class NavigationFrame : Panel, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        NavigationPageBase selected;
        public NavigationFrame() { Pages.CollectionChanged += (s, e) => Sync(); }
        public DefaultBoolean AllowTransitionAnimation { get; set; }
        public NavigationPageCollection Pages { get; } = new NavigationPageCollection();
        public NavigationPageBase SelectedPage
        {
            get => selected;
            set { selected = value; Sync(); }
        }
        void Sync()
        {
            foreach (NavigationPageBase p in Pages)
            {
                if (p.Parent != this) Controls.Add(p);
                p.Dock = DockStyle.Fill;
                p.Visible = p == selected;
            }
        }
    }
}
