using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013
{
    public interface IBaseWorkspace
    {
    }

    public interface IAppWait
    {
    }

    /// <summary>主窗体上执行的动作</summary>
    public interface IAppAction
    {
        void Execute(IAppWorkspace app);
    }

    /// <summary>文档工作空间上执行的动作，返回可撤消的历史记录（可为 null）</summary>
    public interface IWorkspaceAction
    {
        IHistoryMemento PerformAction(IDocumentWorkspace workspace);
    }

    public interface IAppWorkspace : IEnumerable
    {
        IDocumentWorkspace ActiveDocumentWorkspace { get; set; }
        IDataProvider DataProvider { get; }
        Form MainForm { get; }
        Control FindControl();
        Form FindForm();
        void Invalidate();
        void Invalidate(bool invalidateChildren);
        void Close();
        void CloseAndExit(bool isSave);
        void PerformAction(IAppAction action);
        bool OpenFileInNewWorkspace(string fileName);
        bool OpenFileInNewWorkspace(string fileName, bool addToMruList);
        bool OpenFileInNewWorkspace(Document document, bool addToMruList, bool isYgModel = false);
        bool OpenFilesInNewWorkspace(string[] fileNames);
        bool OpenYanGongInNewWorkspace(Document document, bool addToMruList);
        void RemoveDocumentWorkspace(IDocumentWorkspace documentWorkspace);
        void RemoveDocumentWorkspace(IEnumerable<IDocumentWorkspace> dws);
        void SetBzzjState(bool isvisiable = true);
        void SetFontSize(string size);
        void InitYgUI();
    }

    /// <summary>执行动作、增删移元素并把可撤消的记录压入历史</summary>
    public interface IRuner
    {
        bool PerformAction(IWorkspaceAction action);
        bool PerformAction(Func<IDocumentWorkspace, IHistoryMemento> action, bool refresh = true);
        bool PerformElementAdd(Element element);
        bool PerformElementDelete(Element element);
        void PerformElementDelete(IEnumerable<Element> elements);
        void PerformElementMoveTo(Element element, int offset);
        bool PerformElementChange<T>(T element, Func<T, bool> change, bool refresh) where T : Element;
    }

    public interface IXmSelectionFilter
    {
        XmItem SelectItem { get; }
        XmItem SelectDeItem { get; }
        XmItem SelectQdItem { get; }
        GcCatalog SelectGcCatalog { get; }
        List<XmItem> SelectItems { get; }
        List<XmItem> SelectDeItems { get; }
        List<XmItem> SelectDistinctItems { get; }
        IEnumerable<XmItem> SelectTopItemsPlus { get; }
        List<XmItem> DeItems { get; }
        List<XmItem> QdItems { get; }
    }

    public interface IElementSelection
    {
        IXmSelectionFilter XmFilter { get; }
        IElementSelector Selector { get; }
    }

    public interface IBaseDocumentWorkspace
    {
        IBaseExpansionView ActiveExpansionView { get; }
        void RefreshActiveExpansionView(bool extend);
        void RefreshView(bool isOnlyRepaint = false);
    }

    /// <summary>
    /// 文档工作空间：持有打开的文档、当前目录和视图，执行动作、刷新、保存
    /// </summary>
    public partial interface IDocumentWorkspace : IBaseDocumentWorkspace
    {
        IAppWorkspace App { get; }
        Document Document { get; }
        Document ActiveDocument { get; }
        Document ShenDingDocument { get; set; }
        Document SongShenDocument { get; set; }
        GcCatalog ActiveCatalog { get; set; }
        GcCatalog ActivePreCatalog { get; set; }
        Dwgc CurrentDwgc { get; }
        Element ActiveObject { get; }
        Element CustomValueElement { get; }
        Element SubWorkarea { get; }
        string ActiveExpansionViewName { get; }
        IRuner Runer { get; }
        IElementSelection Selection { get; }
        List<Element> ChangedItems { get; }
        long IdSeed { get; }
        ICalcer Calcer { get; }
        IDataProvider DataProvider { get; }
        bool Dirty { get; set; }
        bool IsReadOnly { get; set; }
        bool IsCatalogChanged { get; set; }
        bool IsLockSave { get; }
        bool LockAgainCheck { get; }
        bool Focused { get; }
        bool IsDisposed { get; }
        Form MainForm { get; }

        event EventHandler ActiveCatalogChanged;
        event EventHandler<EventArgs<InvokeDataObj>> InvokeDataChanged;
        event EventHandler<EventArgs<string>> SpecialtyNameChanged;

        bool PerformAction(IWorkspaceAction action);
        void Activate();
        void Deactivate();
        void UpdateActions();
        void Invalidate();
        void Refresh();
        void RefreshNodes();
        void RefushViews();
        void ForceResetDock();
        void EndEdit();
        bool DoSave();
        bool DoSaveAs();
        void UnDo();
        void ClearHistory();
        void AddToMruList();
        void HideCatalogs();
        void CancelHideCatalogs();
        void ReBuildCatalog(TreeNode node);
        void GoTofocus(Element element);
        void SetFontSize(string size);
        void Notify(ViewNotifyState state, bool refresh);
        void InvokeData(InvokeDataObj data);
        void SpecialtyNameChange(string name);
        bool IsCatalogChanging();
        bool KillMdiChildren();
        string GetFriendlyName();
        long GetNewId(long seed);
        void WholeRationInvalidate(bool refresh);
        void AddYgColunm();
        void ShowCurrentYgColunm();
        void ShowSelectedYgColumn(List<int> periods);
        void WindowMsg();
        void RefreshPeriosdColumns();
    }
}
