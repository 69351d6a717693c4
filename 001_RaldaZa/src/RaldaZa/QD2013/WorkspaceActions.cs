using System;
using System.Collections.Generic;

namespace RaldaZa.QD2013
{
    /// <summary>主窗体的动作：IAppWorkspace.PerformAction 调用 Execute</summary>
    public abstract class AppWorkspaceAction : IAppAction
    {
        public abstract void PerformAction(IAppWorkspace appWorkspace);

        public void Execute(IAppWorkspace app)
        {
            PerformAction(app);
        }
    }

    /// <summary>文档工作空间的动作：返回的历史记录由工作空间压入撤消栈</summary>
    public abstract class DocumentWorkspaceAction : IWorkspaceAction
    {
        public abstract IHistoryMemento PerformAction(IDocumentWorkspace workspace);
    }

    /// <summary>作用于某个扩展视图的动作，视图由构造函数给出</summary>
    public abstract class DocumentViewExpansionAction<T> : DocumentWorkspaceAction
    {
        private readonly T view;

        protected DocumentViewExpansionAction(T view)
        {
            this.view = view;
        }

        public T View
        {
            get { return view; }
        }
    }

    /// <summary>定额换算的动作：换算后重算当前目录并刷新视图</summary>
    public abstract class HsBaseAction : DocumentWorkspaceAction
    {
        protected void Refresh(IDocumentWorkspace workspace)
        {
            if (workspace.Calcer != null)
                workspace.Calcer.CalcActiveCatalog(false);
            workspace.RefreshView(false);
        }
    }

    /// <summary>视图间共用的动作名</summary>
    public static class CommonActionName
    {
        public const string SetCatalogStateChanged = "SetCatalogStateChanged";
    }

    /// <summary>视图改了当前目录下的数据：目录置为未算</summary>
    [Cmd(CommonActionName.SetCatalogStateChanged)]
    public class SetCatalogStateChangedAction : DocumentWorkspaceAction
    {
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (workspace.ActiveCatalog != null)
                workspace.ActiveCatalog.SetCalcState(false);
            workspace.IsCatalogChanged = true;
            return null;
        }
    }

    /// <summary>撤消/重做栈</summary>
    public class HistoryStack
    {
        private readonly Stack<IHistoryMemento> undoStack = new Stack<IHistoryMemento>();
        private readonly Stack<IHistoryMemento> redoStack = new Stack<IHistoryMemento>();

        public event EventHandler Changed;

        public Stack<IHistoryMemento> UndoStack
        {
            get { return undoStack; }
        }

        public Stack<IHistoryMemento> RedoStack
        {
            get { return redoStack; }
        }

        public void PushNewMemento(IHistoryMemento memento)
        {
            undoStack.Push(memento);
            redoStack.Clear();
            OnChanged();
        }

        public void ClearAll()
        {
            undoStack.Clear();
            redoStack.Clear();
            OnChanged();
        }

        public bool Undo()
        {
            return Move(undoStack, redoStack);
        }

        public bool Redo()
        {
            return Move(redoStack, undoStack);
        }

        private bool Move(Stack<IHistoryMemento> from, Stack<IHistoryMemento> to)
        {
            if (from.Count == 0)
                return false;
            IHistoryMemento back = from.Pop().PerformUndo();
            if (back != null)
                to.Push(back);
            OnChanged();
            return true;
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }
}
