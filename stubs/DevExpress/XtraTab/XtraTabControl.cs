// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        bool visible = true;
        internal XtraTabControl Owner;
        public PageAppearance Appearance { get; } = new PageAppearance();
        public bool PageVisible { get => visible; set { if (visible == value) return; visible = value; Owner?.Sync(); } }
        public Image Image { get; set; }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly List<XtraTabPage> list = new List<XtraTabPage>();
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count => list.Count;
        public XtraTabPage this[int index] => list[index];
        public void Add(XtraTabPage page) { list.Add(page); page.Owner = owner; owner.Sync(); }
        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage p in pages) { list.Add(p); p.Owner = owner; } owner.Sync(); }
        public void Clear() { foreach (XtraTabPage p in list) p.Owner = null; list.Clear(); owner.Sync(); }
        public bool Contains(XtraTabPage page) => list.Contains(page);
        public IEnumerator<XtraTabPage> GetEnumerator() => list.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>A TabControl whose hidden pages stay in TabPages.</summary>
    public class XtraTabControl : System.Windows.Forms.TabControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        XtraTabPage prev;
        bool syncing;
        DefaultBoolean showHeader = DefaultBoolean.Default;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public new XtraTabPageCollection TabPages { get; }
        public object Images { get; set; }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public DefaultBoolean HeaderAutoFill { get; set; }
        public DefaultBoolean ShowTabHeader
        {
            get => showHeader;
            set
            {
                showHeader = value;
                bool hide = value == DefaultBoolean.False;
                Appearance = hide ? TabAppearance.FlatButtons : TabAppearance.Normal;
                SizeMode = hide ? TabSizeMode.Fixed : TabSizeMode.Normal;
                if (hide) ItemSize = new Size(0, 1);
            }
        }
        public XtraTabPage SelectedTabPage
        {
            // Mono keeps the selected index of pages taken away with their disposal; read no further then.
            get => SelectedIndex >= 0 && SelectedIndex < base.TabPages.Count ? SelectedTab as XtraTabPage : null;
            // Mono raises no SelectedIndexChanged before the control has a handle; the page change is told all the same.
            set { if (value != null && value.PageVisible) { SelectedTab = value; RaiseChanged(); } }
        }

        internal void Sync()
        {
            XtraTabPage sel = SelectedTabPage;
            syncing = true;
            SuspendLayout();
            base.TabPages.Clear();
            foreach (XtraTabPage p in TabPages) if (p.PageVisible) base.TabPages.Add(p);
            if (sel != null && sel.PageVisible && TabPages.Contains(sel)) SelectedTab = sel;
            // Mono keeps the old selected index when the last tab goes, and then fails to paint.
            if (base.TabPages.Count == 0) SelectedIndex = -1;
            ResumeLayout();
            syncing = false;
            if (SelectedTabPage != prev) RaiseChanged();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing) RaiseChanged();
        }

        void RaiseChanged()
        {
            XtraTabPage old = prev;
            prev = SelectedTabPage;
            if (old != prev) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev));
        }
    }
}

namespace DevExpress.XtraTab.ViewInfo { internal class Marker { } }
