using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 文档工作空间：左边是打开文档的目录树，右边是扩展视图的页；执行动作并记录撤消历史
    /// </summary>
    public partial class DocumentWorkspace : Form, IDocumentWorkspace, IRuner
    {
        public static readonly List<string> RecentFiles = new List<string>();

        private readonly SplitContainer split = new SplitContainer();
        private readonly GcCatalogView catalogView = new CatalogViews.DocumentCatalogView { Dock = DockStyle.Fill };
        private readonly Panel pnlEditSs = new Panel();
        private Document document;
        private GcCatalog activeCatalog;
        private bool catalogChanging;
        private long idSeed;

        public DocumentWorkspace() : this(false, false)
        {
        }

        public DocumentWorkspace(bool isModal, bool isMultDocument)
        {
            IsMultDocument = isMultDocument;
            TopLevel = isModal;
            History = new HistoryStack();
            Documents = new List<Document>();
            ChangedItems = new List<Element>();
            TcExpansions = new XtraTabControl { Dock = DockStyle.Fill };
            TcExpansions.SelectedPageChanged += (s, e) => RefreshActiveExpansionView(false);
            catalogView.Workspace = this;
            split.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(catalogView);
            split.Panel2.Controls.Add(TcExpansions);
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            pnlEditSs.Controls.AddRange(new Control[] { ok, cancel });
            pnlEditSs.Dock = DockStyle.Bottom;
            pnlEditSs.Height = 30;
            pnlEditSs.Visible = false;
            Controls.Add(split);
            Controls.Add(pnlEditSs);
        }

        public event EventHandler<EventArgs<Document>> DocumentChanging;
        public event EventHandler DocumentChanged;
        public event EventHandler ActiveCatalogChanged;
        public event EventHandler<EventArgs<InvokeDataObj>> InvokeDataChanged;
        public event EventHandler<EventArgs<string>> SpecialtyNameChanged;

        public HistoryStack History { get; private set; }
        public XtraTabControl TcExpansions { get; private set; }
        public List<Document> Documents { get; private set; }
        public List<Element> ChangedItems { get; private set; }
        public IAppWorkspace AppWorkspace { get; set; }
        public Document ShenDingDocument { get; set; }
        public Document SongShenDocument { get; set; }
        public Document ShenDingGcSinScheDoc { get; set; }
        public GcCatalog ActivePreCatalog { get; set; }
        public Element CustomValueElement { get; set; }
        public Element SubWorkarea { get; set; }
        public ICalcer Calcer { get; set; }
        public IDataProvider DataProvider { get { return App == null ? null : App.DataProvider; } }
        public bool IsCatalogChanged { get; set; }
        public bool IsLockSave { get; set; }
        public bool LockAgainCheck { get; set; }
        public bool IsMultDocument { get; set; }
        public bool IsEditeSsModel { get; set; }
        public bool EnableToolPulse { get; set; }
        public bool ShowExportReport { get; set; }

        public GcCatalogView CatalogView
        {
            get { return catalogView; }
        }

        public IAppWorkspace App
        {
            get
            {
                Control c = Parent;
                while (AppWorkspace == null && c != null && !(c is IAppWorkspace))
                    c = c.Parent;
                return AppWorkspace ?? c as IAppWorkspace;
            }
        }

        public Form MainForm
        {
            get { return App != null ? App.MainForm : this; }
        }

        public Document Document
        {
            get { return document; }
            set { SetDocument(value); }
        }

        public Document ActiveDocument { get { return document; } }
        public Element ActiveObject { get { return (Element)activeCatalog ?? document; } }
        public BaseExpansionView View { get { return ActiveExpansionView as BaseExpansionView; } }
        public string FileName { get { return document == null ? null : document.FileName; } }
        public IRuner Runer { get { return this; } }
        public IElementSelection Selection { get { return ActiveExpansionView as IElementSelection; } }
        public long IdSeed { get { return idSeed; } }

        public Dwgc CurrentDwgc
        {
            get { return activeCatalog == null ? null : activeCatalog.ReversalParent<Dwgc>(true); }
        }

        public bool Dirty
        {
            get { return document != null && document.Modified; }
            set { if (document != null) document.Modified = value; }
        }

        public bool IsReadOnly
        {
            get { return document != null && document.IsReadOnly; }
            set { if (document != null) document.IsReadOnly = value; }
        }

        public GcCatalog ActiveCatalog
        {
            get { return activeCatalog; }
            set
            {
                if (activeCatalog == value)
                    return;
                catalogChanging = true;
                try
                {
                    activeCatalog = value;
                    IsCatalogChanged = true;
                    if (ActiveCatalogChanged != null)
                        ActiveCatalogChanged(this, EventArgs.Empty);
                    RefreshActiveExpansionView(false);
                }
                finally
                {
                    catalogChanging = false;
                }
            }
        }

        public bool IsCatalogChanging()
        {
            return catalogChanging;
        }

        #region 文档

        public void SetDocument(Document doc)
        {
            if (DocumentChanging != null)
                DocumentChanging(this, new EventArgs<Document>(doc));
            document = doc;
            Calcer = doc == null ? null : new ProjectCalcer(this);
            activeCatalog = null;
            idSeed = 0;
            if (doc != null)
            {
                doc.ForEachElements(e => idSeed = Math.Max(idSeed, e.Ident));
                if (!Documents.Contains(doc))
                    Documents.Add(doc);
            }
            Text = GetFriendlyName();
            if (DocumentChanged != null)
                DocumentChanged(this, EventArgs.Empty);
            if (doc != null)
                InitDocument(doc);
        }

        partial void GenExpansionPages();

        public void InitDocument(Document doc)
        {
            if (doc != document)
                SetDocument(doc);
            RefreshNodes();
            ActiveCatalog = doc;
            GenExpansionPages();
            if (catalogView.TreeView.Nodes.Count > 0)
                catalogView.Select(catalogView.TreeView.Nodes[0]);
        }

        public void AddRelationDocument(Document doc)
        {
            if (!Documents.Contains(doc))
                Documents.Add(doc);
        }

        public string GetFriendlyName()
        {
            if (document == null)
                return string.Empty;
            return string.IsNullOrEmpty(document.FileName) ? document.Name : Path.GetFileNameWithoutExtension(document.FileName);
        }

        public long GetNewId(long seed)
        {
            idSeed = Math.Max(idSeed, seed) + 1;
            return idSeed;
        }

        public bool DoSave()
        {
            if (document == null)
                return false;
            if (string.IsNullOrEmpty(document.FileName))
                return DoSaveAs();
            EndEdit();
            Notify(ViewNotifyState.SaveData, false);
            using (FileStream fs = File.Create(document.FileName))
                document.SaveToStream(fs);
            document.Modified = false;
            AddToMruList();
            return true;
        }

        //关闭全部时逐个保存，两处都传 (true, true)
        public bool DoSave(bool a, bool b)
        {
            return DoSave();
        }

        public bool DoSaveAs()
        {
            if (document == null)
                return false;
            using (SaveFileDialog dlg = new SaveFileDialog { FileName = document.FileName })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return false;
                document.FileName = dlg.FileName;
            }
            return DoSave();
        }

        public void DoClose(bool isSave)
        {
            if (!isSave || DoSave())
                Close();
        }

        public void AddToMruList()
        {
            if (document == null || string.IsNullOrEmpty(document.FileName))
                return;
            RecentFiles.Remove(document.FileName);
            RecentFiles.Insert(0, document.FileName);
        }

        public void EndEdit()
        {
            Validate();
        }

        public bool KillMdiChildren()
        {
            foreach (Form f in OwnedForms)
                f.Close();
            return OwnedForms.Length == 0;
        }

        public void SetPnlEditSsVisiableState(bool visible)
        {
            pnlEditSs.Visible = visible;
        }

        #endregion

        #region 目录树

        public void RefreshNodes()
        {
            catalogView.RefreshData(document, false);
        }

        public void ReBuildCatalog(TreeNode node)
        {
            catalogView.RefreshData(document, true);
        }

        public void HideCatalogsWithoutRefresh()
        {
            split.Panel1Collapsed = true;
        }

        public void HideCatalogs()
        {
            HideCatalogsWithoutRefresh();
            RefreshView(false);
        }

        public void CancelHideCatalogs()
        {
            split.Panel1Collapsed = false;
            RefreshView(false);
        }

        public void GoTofocus(Element element)
        {
            TreeNode node = element is GcCatalog ? catalogView.GetTreeNode(element) : null;
            if (node != null)
                catalogView.Select(node);
            else
                Views.ForEach(v => v.GoTofocus(element));
        }

        #endregion

        #region 视图

        //显示着的页上的视图（隐藏的页不取数）
        private List<BaseExpansionView> Views
        {
            get { return TcExpansions.TabPages.Where(p => p.PageVisible).SelectMany(p => p.Controls.OfType<BaseExpansionView>()).ToList(); }
        }

        public IBaseExpansionView ActiveExpansionView
        {
            get
            {
                XtraTabPage page = TcExpansions.SelectedTabPage;
                return page == null ? null : page.Controls.OfType<IBaseExpansionView>().FirstOrDefault();
            }
        }

        public string ActiveExpansionViewName
        {
            get { return TcExpansions.SelectedTabPage == null ? null : TcExpansions.SelectedTabPage.Name; }
        }

        public string ExpansionName
        {
            get { return ActiveExpansionViewName; }
        }

        public void RefreshActiveExpansionView(bool extend)
        {
            if (extend)
                RefreshNodes();
            if (ActiveExpansionView != null)
                ActiveExpansionView.RefreshData();
        }

        public void RefreshView(bool isOnlyRepaint = false)
        {
            if (ActiveExpansionView != null)
                ActiveExpansionView.RefreshView(isOnlyRepaint);
        }

        public void RefushViews()
        {
            Views.ForEach(v => v.RefreshData());
        }

        public void UpdateActions()
        {
            BaseExpansionView v = ActiveExpansionView as BaseExpansionView;
            if (v != null)
                v.UpdateActions();
        }

        public void Notify(ViewNotifyState state, bool refresh)
        {
            Views.ForEach(v => v.Notify(state));
            if (refresh)
                RefreshView(false);
        }

        public void Deactivate()
        {
            viewsActive = false;
            Notify(ViewNotifyState.ViewUnActive, false);
        }

        public void ForceResetDock()
        {
            Dock = DockStyle.Fill;
            Views.ForEach(v => v.ForceResetDock());
        }

        public void SetFontSize(string size)
        {
            int n;
            if (int.TryParse(size, out n) && n > 0)
                Views.ForEach(v => v.SetFontSize(n));
        }

        public void AddYgColunm()
        {
            Views.ForEach(v => v.AddYgColunm(true));
        }

        public void ShowCurrentYgColunm()
        {
            Views.ForEach(v => v.ShowCurrentYgColunm());
        }

        /// <summary>加了验工期后各视图加上期的列</summary>
        public void InitPeriosdColumns()
        {
            AddYgColunm();
        }

        public void ShowSelectedYgColumn(List<int> periods)
        {
            Views.ForEach(v => v.ShowSelectedYgColunm(periods));
        }

        public void InvokeData(InvokeDataObj data)
        {
            if (InvokeDataChanged != null)
                InvokeDataChanged(this, new EventArgs<InvokeDataObj>(data));
        }

        public void SpecialtyNameChange(string name)
        {
            if (SpecialtyNameChanged != null)
                SpecialtyNameChanged(this, new EventArgs<string>(name));
        }

        /// <summary>重算全部定额的费用（已置为未算的才重算）</summary>
        public void CalcAllRationDataFees(bool refresh)
        {
            if (Calcer != null)
                Calcer.CalcProject(false);
            if (refresh)
                RefreshView(false);
        }

        /// <summary>目录所在的、单位工程下第一级分部的名称</summary>
        public string GetGSJD(GcCatalog catalog)
        {
            for (GcCatalog c = catalog; c != null; c = c.Parent)
                if (c is Fxgc && c.Parent is Dwgc)
                    return c.Name;
            return string.Empty;
        }

        /// <summary>当前视图中选中清单的工程类别</summary>
        public string GetQdGcLb(IAppWorkspace app)
        {
            IDocumentWorkspace ws = app != null && app.ActiveDocumentWorkspace != null ? app.ActiveDocumentWorkspace : this;
            XmItem qd = ws.Selection == null ? null : ws.Selection.XmFilter.SelectQdItem;
            return qd == null ? null : qd.GCLB;
        }

        public void WholeRationInvalidate(bool refresh)
        {
            if (document != null)
                document.ForEachElements(e => e.SetCalcState(false));
            if (refresh)
                RefreshView(false);
        }

        #endregion

        #region 动作与历史

        /// <summary>按命令名找动作（构造参数为当前视图、本工作空间或其主窗体）并执行；找不到时返回 false</summary>
        public bool InvokeAction(string name)
        {
            BaseExpansionView view = ActiveExpansionView as BaseExpansionView;
            performed = null;
            if (view != null && view.InvokeAction(name))
                return true;
            // the view made the command and it was refused or failed: it is not run a second time
            if (performed != null)
                return false;
            IWorkspaceAction action = ActionUtils.CreateActionByAssembly<IWorkspaceAction>(GetType().Assembly, name, 1, new object[] { catalogView })
                ?? ActionUtils.CreateActionByAssembly<IWorkspaceAction>(GetType().Assembly, name, 1, new object[] { this })
                ?? (App == null ? null : ActionUtils.CreateActionByAssembly<IWorkspaceAction>(GetType().Assembly, name, 1, new object[] { App }));
            return action != null && PerformAction(action);
        }

        /// <summary>主窗体对其命令所作的检查（[CheckDog] 的锁检测等）同样用于文档命令，不在主窗体中时也检测锁；命令抛出的异常如主窗体的命令一样提示并记录，返回 false</summary>
        private IWorkspaceAction performed;

        public bool PerformAction(IWorkspaceAction action)
        {
            performed = action;
            try
            {
                CheckDogAttribute dog = ActionUtils.CustomAttributeAs<CheckDogAttribute>(action);
                if (App is AppWorkspace1 main ? !main.CheckActionAllowed(action)
                    : dog != null && !(string.IsNullOrEmpty(dog.Name) ? Lock.SafeJjLock.MySafeJjLock.CheckDogExist() : Lock.SafeJjLock.MySafeJjLock.ExistName(dog.Name)))
                    return false;
                return action != null && PerformAction(action.PerformAction, true);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "处理程序命令异常!");
                RaldaZa.Framework.Core.LogHelper.LogError(e);
                return false;
            }
        }

        public bool PerformAction(Func<IDocumentWorkspace, IHistoryMemento> action, bool refresh = true)
        {
            IHistoryMemento memento = action(this);
            if (memento != null)
            {
                History.PushNewMemento(memento);
                Dirty = true;
            }
            if (refresh)
                RefreshView(false);
            return true;
        }

        private void Push(IMemento memento)
        {
            History.PushNewMemento(new HistoryMemento(new[] { memento }));
            Dirty = true;
        }

        public bool PerformElementAdd(Element element)
        {
            Push(element.GenerateMemento(MementoKind.Add));
            return true;
        }

        public bool PerformElementDelete(Element element)
        {
            PerformElementDelete(new[] { element });
            return true;
        }

        public void PerformElementDelete(IEnumerable<Element> elements)
        {
            List<IMemento> list = new List<IMemento>();
            foreach (Element e in elements.ToList())
            {
                list.Add(e.GenerateMemento(MementoKind.Delete));
                e.RemoveThis();
            }
            History.PushNewMemento(new HistoryMemento(list));
            Dirty = true;
        }

        /// <summary>在所在列表中移位：offset 为正时上移，为负时下移</summary>
        public void PerformElementMoveTo(Element element, int offset)
        {
            IList list = element.OwnerAsList();
            int index = list.IndexOf(element);
            int to = index - offset;
            if (to < 0 || to >= list.Count || offset == 0)
                return;
            IMemento memento = element.GenerateMemento(MementoKind.ChangedPostion);
            list.RemoveAt(index);
            list.Insert(to, element);
            Push(memento);
        }

        public bool PerformElementChange<T>(T element, Func<T, bool> change, bool refresh) where T : Element
        {
            IMemento memento = element.GenerateMemento(MementoKind.ChangedPropValue);
            if (!change(element))
                return false;
            Push(memento);
            if (refresh)
                RefreshView(false);
            return true;
        }

        public void UnDoWithoutRefresh()
        {
            History.Undo();
        }

        public void UnDo()
        {
            if (History.Undo())
            {
                RefreshNodes();
                RefreshView(false);
            }
        }

        public void ClearHistory()
        {
            History.ClearAll();
        }

        #endregion
    }
}
