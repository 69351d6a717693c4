/*
 * Hosts the application's main ribbon window. On construction it registers itself and its message,
 * wait-dialog and exit callbacks with AppUtils, builds its controls, and hooks DoIdle to
 * Application.Idle so UpdateActions runs whenever the message queue empties. LoadRibbonMenu turns
 * a MainLayout's category pages, groups and items into ribbon pages and bar items, records each
 * created item's UserControlPath in UserRibbonControl.UserControlDic, and fills the application
 * menu from the layout's web button bar. InitYgUI fills the shared period combo from the active
 * document's period table and selects that document's current period.
 */
namespace RaldaZa.QD2013
{
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Alerter;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors.Repository;
    using Newtonsoft.Json;
    using RaldaZa.Framework.Core;
    using RaldaZa.Framework.UIBase;
    using RaldaZa.QD2013.DataProcess;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Model.验工.目录;
    using RaldaZa.QD2013.Properties;
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.QD2013.QdViewShare;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class AppWorkspace1 : RibbonForm, IAppWorkspace, IEnumerable, IBaseWorkspace, IAppWait
    {
        private DocumentWorkspace _curDocWs;
        private DocumentWorkspace _curOldDocWs;
        private List<DocumentWorkspace> _documentWorkspaceList = new List<DocumentWorkspace>();
        private string _myDir = StringResources.Get(382340);
        /// <summary>
        /// Backing store for the static GoldAppWorkspace property; the constructor assigns it, so
        /// it points to the most recently constructed window.
        /// </summary>
        private static AppWorkspace1 appWorkspace;
        /// <summary>
        /// Period table of the active document, cached by InitYgUI; it stays unchanged when there
        /// is no active document or no period table.
        /// </summary>
        private PeriosdTable factPeriod;
        private IDataProvider fdataprovider;
        private EventHandler globalIdleEvent;
        private EventHandler globalSaveEvent;
        private bool isLoadedEditState;
        private long keyMark = 61488L;
        private int OrderCount;
        private MainLayout qdMainLayout;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel1;
        private Panel mainPanel;
        private ToolStripStatusLabel statusLabel2;
        private AlertControl alertControl;
        private ToolStripStatusLabel statusLabel3;
        private Panel waitPanel;
        private Label waitLabel1;
        private Label waitLabel2;
        private Timer secondTimer;
        private Timer shortTimer;
        private ToolStripStatusLabel statusLabel4;
        private Timer fiveSecondTimer;
        private Timer tenMinuteTimer;
        private ToolStripStatusLabel statusLabel5;
        public ToolStrip toolStrip;
        private ToolStripButton toolButton1;
        private ToolStripButton toolButton2;
        private ToolStripButton toolButton3;
        internal ToolStripStatusLabel statusLabel6;
        private Timer longTimer;
        private IContainer components;
        private ToolStripStatusLabel statusLabel7;
        private RibbonControl ribbon;
        private BarButtonItem headerButton1;
        private BarButtonItem headerButton2;
        private BarButtonItem headerButton3;
        private PopupMenu appMenu;
        private BarStaticItem statusItem;
        /// <summary>
        /// comboItem and comboRepositoryItem are used together: LoadRibbonMenu links comboItem into
        /// a ribbon group, InitYgUI fills comboRepositoryItem's list and sets comboItem's value
        /// from that list.
        /// </summary>
        private BarEditItem comboItem;
        private RepositoryItemComboBox comboRepositoryItem;

        /// <summary>
        /// P/Invoke into user32 SendMessage, declared with a ref Copydatastruct lParam so a
        /// structure can be handed to the target window by reference.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref Copydatastruct lParam);

        /// <summary>
        /// Looks up a top-level window handle by class name and window title through user32.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string className, string windowName);

        /// <summary>
        /// Static access to the main window; the constructor sets it, and the public setter lets
        /// other code replace it.
        /// </summary>
        public static AppWorkspace1 GoldAppWorkspace
        {
            get
            {
                return appWorkspace;
            }
            set
            {
                appWorkspace = value;
            }
        }

        /// <summary>
        /// BeginInvoke queues ExitApplicationInternal on this form's UI thread, so the call may
        /// come from any thread and returns without waiting for the exit to run.
        /// </summary>
        public void ForceExitApplication()
        {
            this.BeginInvoke(new Action(this.ExitApplicationInternal));
        }

        public AppWorkspace1()
        {
            // The AppUtils hooks are set before any control is built, so code run later in
            // construction can already show messages, open wait dialogs or reach this window
            // through them.
            RaldaZa.Framework.Core.AppUtils.ProcessMessage = new Action<string, string, bool>(this.ShowPopMsg);
            RaldaZa.Framework.Core.AppUtils.WaitFactory = new Func<string, string, IWaitDialogChanger>(this.CreateWaitDialogChanger);
            RaldaZa.Framework.Core.AppUtils.GoldAppWorkspace = this;
            GoldAppWorkspace = this;
            RaldaZa.Framework.Core.AppUtils.AppWait = this;
            // InitializeComponent creates the ribbon, menu, combo and status controls that
            // InitYgUI and LoadRibbonMenu use, so it has to run before them.
            this.InitializeComponent();
            this.InitUI();
            this.InitUserInfo();
            this.InitYgUI();
            this.DataProvider = new RaldaZa.QD2013.DataProcess.DataProvider();
            // Application.Idle is static, so DoIdle, and with it UpdateActions, runs every time
            // the application's message queue becomes empty.
            Application.Idle += new EventHandler(this.DoIdle);
            this.qdMainLayout = new MainLayout();
            // With recursion false the category pages are skipped: the ribbon pages are only
            // cleared, and the application menu is filled from the web button bar.
            this.LoadRibbonMenu(this.qdMainLayout, false);
            RaldaZa.Framework.Core.AppUtils.AppInfo.ProductName = StringResources.Get(245206);
            // ExitApplication is registered last and points at ForceExitApplication, so exits
            // requested through AppUtils are queued onto this form's thread.
            RaldaZa.Framework.Core.AppUtils.ExitApplication = new Action(this.ForceExitApplication);
        }

        /// <summary>
        /// Rebuilds the ribbon and application menu from a layout. When recursion is true, the
        /// pages of the selected category are turned into ribbon pages. The web button bar is read
        /// in both cases. Errors do not propagate out of the method.
        /// </summary>
        private void LoadRibbonMenu(MainLayout layout, bool recursion = true)
        {
            BarButtonItem item;
            BarButtonItem item2;
            // The dictionary is replaced on every call, so entries from an earlier load are
            // dropped; each created bar item is mapped to its layout item's UserControlPath.
            RaldaZa.QD2013.QdViewShare.UserRibbonControl.UserControlDic = new Dictionary<BarItem, string>();
            try
            {
                // Pages and menu links are removed before the layout is read, so a load that
                // returns early or stops on an exception leaves the ribbon and menu empty or
                // partly rebuilt.
                this.ribbon.Pages.Clear();
                this.appMenu.ClearLinks();
                // Only the first category that ShowButton accepts is used; if none matches, the
                // method returns before the web button bar is read, leaving the application menu
                // empty too.
                Category category = layout.LeftToolBar.CategoryList.Find(new Predicate<Category>(this.ShowButton));
                if (category == null)
                {
                    return;
                }
                if (recursion)
                {
                    foreach (Page page in category.PageList)
                    {
                        RibbonPage page2 = new RibbonPage();
                        page2.Name = page.Name;
                        page2.Text = page.Text;
                        this.ribbon.Pages.Add(page2);
                        foreach (Group group in page.GroupList)
                        {
                            RibbonPageGroup group2 = new RibbonPageGroup();
                            page2.Groups.Add(group2);
                            foreach (Item item4 in group.ItemList)
                            {
                                // An item with children becomes a drop-down BarSubItem whose
                                // children are added as plain large buttons. Only one level is
                                // read, so children of those children get no bar item, and
                                // ItemType is not checked for such a parent.
                                if (item4.ItemList.Count > 0)
                                {
                                    BarSubItem item5 = new BarSubItem();
                                    RaldaZa.QD2013.QdViewShare.UserRibbonControl.UserControlDic.Add(item5, item4.UserControlPath);
                                    item5.Name = item4.Name;
                                    item5.Caption = item4.Text;
                                    item5.Hint = item4.HintText;
                                    item5.LargeGlyph = item4.BigImage;
                                    // Visible true maps to Always and false to Never; no other
                                    // visibility state is produced from the layout.
                                    item5.Visibility = item4.Visible ? BarItemVisibility.Always : BarItemVisibility.Never;
                                    item5.Description = LanguageManager.Default.Get(StringResources.Get(397544), item4.Defaultdesc);
                                    item5.RibbonStyle = RibbonItemStyles.Large;
                                    group2.ItemLinks.Add(item5);
                                    foreach (Item item3 in item4.ItemList)
                                    {
                                        item2 = new BarButtonItem();
                                        RaldaZa.QD2013.QdViewShare.UserRibbonControl.UserControlDic.Add(item2, item3.UserControlPath);
                                        item2.Name = item3.Name;
                                        item2.Caption = item3.Text;
                                        item2.Hint = item3.HintText;
                                        item2.LargeGlyph = item3.BigImage;
                                        item2.Visibility = item3.Visible ? BarItemVisibility.Always : BarItemVisibility.Never;
                                        item2.Description = LanguageManager.Default.Get(StringResources.Get(397544), item3.Defaultdesc);
                                        item2.RibbonStyle = RibbonItemStyles.Large;
                                        item5.ItemLinks.Add(item2);
                                    }
                                    continue;
                                }
                                // An item without children and without an ItemType becomes a plain
                                // large button. An item whose ItemType matches none of the four
                                // branches gets no bar item and no dictionary entry.
                                if (string.IsNullOrEmpty(item4.ItemType))
                                {
                                    BarButtonItem item6 = new BarButtonItem();
                                    RaldaZa.QD2013.QdViewShare.UserRibbonControl.UserControlDic.Add(item6, item4.UserControlPath);
                                    item6.Name = item4.Name;
                                    item6.Caption = item4.Text;
                                    item6.Hint = item4.HintText;
                                    item6.LargeGlyph = item4.BigImage;
                                    item6.Visibility = item4.Visible ? BarItemVisibility.Always : BarItemVisibility.Never;
                                    item6.Description = LanguageManager.Default.Get(StringResources.Get(397544), item4.Defaultdesc);
                                    item6.RibbonStyle = RibbonItemStyles.Large;
                                    group2.ItemLinks.Add(item6);
                                    continue;
                                }
                                if (item4.ItemType == StringResources.Get(397554))
                                {
                                    new BarStaticItem();
                                    // This branch reuses the single statusItem field rather
                                    // than the BarStaticItem created on the line above. Its Name,
                                    // Caption and Visibility are not taken from the layout item.
                                    // Because the same item is the key, a second item of this type
                                    // in one layout throws on Add, which ends the whole load
                                    // through the catch below.
                                    RaldaZa.QD2013.QdViewShare.UserRibbonControl.UserControlDic.Add(this.statusItem, item4.UserControlPath);
                                    this.statusItem.Hint = item4.HintText;
                                    this.statusItem.LargeGlyph = item4.BigImage;
                                    this.statusItem.Description = LanguageManager.Default.Get(StringResources.Get(397544), item4.Defaultdesc);
                                    this.statusItem.RibbonStyle = RibbonItemStyles.Large;
                                    group2.ItemLinks.Add(this.statusItem);
                                    continue;
                                }
                                if (item4.ItemType == StringResources.Get(397566))
                                {
                                    // A new date editor is created per layout item, unlike the
                                    // shared static and combo items, so any number of these can
                                    // appear in one layout.
                                    BarEditItem item8 = new BarEditItem();
                                    RepositoryItemDateEdit edit = new RepositoryItemDateEdit();
                                    item8.Edit = edit;
                                    RaldaZa.QD2013.QdViewShare.UserRibbonControl.UserControlDic.Add(item8, item4.UserControlPath);
                                    item8.Name = item4.Name;
                                    item8.Caption = item4.Text;
                                    item8.Hint = item4.HintText;
                                    item8.LargeGlyph = item4.BigImage;
                                    item8.Visibility = item4.Visible ? BarItemVisibility.Always : BarItemVisibility.Never;
                                    item8.Description = LanguageManager.Default.Get(StringResources.Get(397544), item4.Defaultdesc);
                                    // The editor width is fixed at 100 and is not read from the
                                    // layout.
                                    item8.Width = 100;
                                    item8.RibbonStyle = RibbonItemStyles.Large;
                                    group2.ItemLinks.Add(item8);
                                    continue;
                                }
                                if (item4.ItemType == StringResources.Get(397580))
                                {
                                    // The shared comboItem holds the period selector filled by
                                    // InitYgUI, so it is linked here rather than created. A second
                                    // item of this type would also throw on the duplicate
                                    // dictionary key.
                                    RaldaZa.QD2013.QdViewShare.UserRibbonControl.UserControlDic.Add(this.comboItem, item4.UserControlPath);
                                    this.comboItem.Hint = item4.HintText;
                                    this.comboItem.LargeGlyph = item4.BigImage;
                                    this.comboItem.Description = LanguageManager.Default.Get(StringResources.Get(397544), item4.Defaultdesc);
                                    group2.ItemLinks.Add(this.comboItem);
                                }
                            }
                        }
                    }
                }
                // Runs for both values of recursion. Each button goes into the application popup
                // menu rather than a ribbon group, and unlike the ribbon items no RibbonStyle is
                // set.
                foreach (Item item9 in ((ButtonItem) layout.WebButtonBar).ItemList)
                {
                    item = new BarButtonItem();
                    RaldaZa.QD2013.QdViewShare.UserRibbonControl.UserControlDic.Add(item, item9.UserControlPath);
                    item.Name = item9.Name;
                    item.Caption = item9.Text;
                    item.Hint = item9.HintText;
                    item.LargeGlyph = item9.BigImage;
                    item.Visibility = item9.Visible ? BarItemVisibility.Always : BarItemVisibility.Never;
                    item.Description = LanguageManager.Default.Get(StringResources.Get(397544), item9.Defaultdesc);
                    this.appMenu.AddItem(item);
                }
                // BandBarList is reached only when the whole layout loaded without an exception.
                this.BandBarList();
            }
            catch (Exception exception)
            {
                // Any exception, including a duplicate dictionary key, is shown in a message box
                // and the rest of the load is skipped; it is not rethrown, so the constructor
                // continues.
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// The edition suffix is chosen from the DorrizaUISet setting; any value not matched falls
        /// back to the construction-project edition.
        /// </summary>
        private string GetEditionSuffix()
        {
            if (Settings.Default.DorrizaUISet == StringResources.Get(0xDE3D))
            {
                return " - 金土地版";
            }
            if (Settings.Default.DorrizaUISet == StringResources.Get(0x39696))
            {
                return " - 养护专版";
            }
            return " - 建设工程版";
        }

        /// <summary>
        /// Refreshes the period combo from the active document. With no active workspace, no active
        /// document or no period table, it returns without touching factPeriod or the combo.
        /// </summary>
        public void InitYgUI()
        {
            IDocumentWorkspace activeDocumentWorkspace = this.ActiveDocumentWorkspace;
            Document activeDocument = (activeDocumentWorkspace != null) ? ((Document) activeDocumentWorkspace.ActiveDocument) : null;
            if (activeDocument == null)
            {
                return;
            }
            if (activeDocument.PerosidTable == null)
            {
                return;
            }
            this.factPeriod = (PeriosdTable) activeDocument.PerosidTable;
            // The list is cleared first so repeated calls do not append the period names again.
            this.comboRepositoryItem.Items.Clear();
            foreach (Periosd periosd in (GList<Periosd>) activeDocument.PerosidTable)
            {
                this.comboRepositoryItem.Items.Add(periosd.PeriosdName);
            }
            // Selects the document's current period only when the index is in range: with three
            // periods, PeroidIndex 2 gives 3 >= 3 and selects the third name, while PeroidIndex 3
            // gives 3 >= 4, so EditValue keeps its earlier value.
            if (this.comboRepositoryItem.Items.Count >= (activeDocument.PeroidIndex + 1))
            {
                this.comboItem.EditValue = this.comboRepositoryItem.Items[activeDocument.PeroidIndex];
            }
        }

        public void InitUserInfo()
        {
        }

        /// <summary>
        /// Returns the active MDI child when one exists, otherwise this window itself.
        /// </summary>
        public Form MainForm
        {
            get
            {
                if (this.ActiveMdiChild != null)
                {
                    return this.ActiveMdiChild;
                }
                return this;
            }
        }

        /// <summary>
        /// Registered as AppUtils.WaitFactory in the constructor; note the parameter order,
        /// description first and caption second, which the object initializer maps onto the dialog
        /// changer's properties.
        /// </summary>
        public RaldaZa.Framework.Core.IWaitDialogChanger CreateWaitDialogChanger(string description, string caption)
        {
            return new WaitDxDialogChanger(this) { Caption = caption, Description = description };
        }

        /// <summary>
        /// Attached to Application.Idle in the constructor, so UpdateActions runs after each batch
        /// of messages is processed.
        /// </summary>
        public void DoIdle(object sender, EventArgs e)
        {
            this.UpdateActions();
        }

        /// <summary>
        /// Virtual with an empty body; a derived form can override it to react to the read-only
        /// flag.
        /// </summary>
        public virtual void SetEditState(bool pIsReadOnly)
        {
        }
    }
}
