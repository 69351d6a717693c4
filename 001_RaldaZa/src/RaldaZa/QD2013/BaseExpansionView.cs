using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    public enum ViewNotifyState
    {
        ViewActive,
        ViewUnActive,
        ViewUninit,
        SaveData,
        UpdateActions,
        ForceRefresh,
        BandRationChanged,
        UpdateXxj
    }

    public enum ElementSelectorType
    {
        Select,
        SelectAll,
        SelectDistinct,
        Focused
    }

    public interface IBaseExpansionView
    {
        IBaseDocumentWorkspace GetWorkspace();
        void Notify(ViewNotifyState state);
        bool PerformExpansionViewAction(string actionName, Dictionary<string, object> dirObjects);
        void RefreshData();
        void RefreshDocView();
        void RefreshView(bool isOnlyRepaint = false);
        void ReCalcUpdate();
        void SetControlsVisiableState(bool isVisiable = true);
        void SetEditState(bool readOnly);
        void SetFontSize(int size);
        void ShowGridLayoutDesigner();
    }

    /// <summary>
    /// 文档工作空间中的扩展视图：嵌在工作空间的页里，按名执行本视图的动作
    /// </summary>
    public class BaseExpansionView : Form, IBaseExpansionView
    {
        public BaseExpansionView()
        {
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
        }

        private bool readOnly;

        public IDocumentWorkspace Workspace { get; set; }

        public Document Document
        {
            get { return Workspace == null ? null : Workspace.Document; }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { SetReadOnly(value); }
        }

        public bool IsReadOnly
        {
            get { return readOnly; }
            set { SetReadOnly(value); }
        }

        public IBaseDocumentWorkspace GetWorkspace()
        {
            return Workspace;
        }

        public virtual void Init(IDocumentWorkspace workspace)
        {
            Workspace = workspace;
            BandActions();
        }

        public void Init(Control view)
        {
            view.Dock = DockStyle.Fill;
        }

        public virtual void BandActions()
        {
        }

        public virtual void RefreshData()
        {
        }

        public virtual void RefreshView(bool isOnlyRepaint = false)
        {
            if (isOnlyRepaint)
                Invalidate(true);
            else
                RefreshData();
        }

        public virtual void RefreshDocView()
        {
            RefreshView(false);
        }

        public virtual void ReCalcUpdate()
        {
            RefreshView(true);
        }

        //激活只通知（如清单界面挂上工作空间的事件），不取数：工作空间取数的是它显示着的页
        public virtual void Notify(ViewNotifyState state)
        {
            if (state == ViewNotifyState.ForceRefresh)
                RefreshData();
            else if (state == ViewNotifyState.UpdateActions)
                UpdateActions();
        }

        public virtual void UpdateActions()
        {
        }

        public virtual void SetEditState(bool readOnly)
        {
        }

        public virtual void SetReadOnly(bool value)
        {
            readOnly = value;
            SetEditState(value);
        }

        public void EnableItem(ToolStripItem item, bool enabled)
        {
            item.Enabled = enabled;
        }

        /// <summary>视图改了文档时标记工作空间为已修改</summary>
        public void SetModified(bool modified)
        {
            if (modified && Workspace != null)
                Workspace.Dirty = true;
        }

        /// <summary>动作改了数据：标记修改并重新取数</summary>
        public virtual void OnDataChanged(bool changed)
        {
            if (!changed)
                return;
            SetModified(true);
            RefreshData();
        }

        public void RefreshCurrentView()
        {
            RefreshView(false);
        }

        public virtual void SetFontSize(int size)
        {
            Font = new Font(Font.FontFamily, size);
        }

        public virtual void SetControlsVisiableState(bool isVisiable = true)
        {
            foreach (Control c in Controls)
                c.Visible = isVisiable;
        }

        public virtual void ShowGridLayoutDesigner()
        {
        }

        public virtual void ForceResetDock()
        {
            Dock = DockStyle.Fill;
        }

        public virtual void GoTofocus(Element element)
        {
        }

        public virtual void GoTofocus(IQList list)
        {
        }

        public virtual void AddYgColunm(bool visiable = false)
        {
        }

        public virtual void ShowCurrentYgColunm()
        {
        }

        public virtual void ShowSelectedYgColunm(List<int> list)
        {
        }

        /// <summary>视图动作所在的程序集，默认是视图类所在的程序集</summary>
        public virtual IEnumerable<Assembly> GetExtendActionAssemblies()
        {
            return new[] { GetType().Assembly };
        }

        public virtual bool PerformExpansionViewAction(string actionName, Dictionary<string, object> dirObjects)
        {
            return InvokeAction(actionName);
        }

        /// <summary>视图按名回答的查询，默认无结果</summary>
        public virtual T PerformExpansionViewAction<T>(string actionName, Dictionary<string, object> dirObjects) where T : class
        {
            return default(T);
        }

        /// <summary>按命令名找本视图的动作（构造参数为视图或工作空间），交给工作空间执行；本视图没有时交给其插件页（ExpansionsBandHelper 的页）中选中的视图</summary>
        public bool InvokeAction(string name)
        {
            IWorkspaceAction action = GetExtendActionAssemblies()
                .Select(a => ActionUtils.CreateActionByAssembly<IWorkspaceAction>(a, name, 1, new object[] { this })
                    ?? ActionUtils.CreateActionByAssembly<IWorkspaceAction>(a, name, 1, new object[] { Workspace }))
                .FirstOrDefault(a => a != null);
            BaseExpansionView nested = action == null ? ActiveNestedView(this) : null;
            return action != null ? PerformAction(action) : nested != null && nested.InvokeAction(name);
        }

        private static BaseExpansionView ActiveNestedView(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                DevExpress.XtraTab.XtraTabControl tabs = c as DevExpress.XtraTab.XtraTabControl;
                BaseExpansionView view = tabs != null ? (tabs.SelectedTabPage == null ? null : tabs.SelectedTabPage.Controls.OfType<BaseExpansionView>().FirstOrDefault())
                    : c is BaseExpansionView ? null : ActiveNestedView(c);
                if (view != null)
                    return view;
            }
            return null;
        }

        public bool PerformAction(IWorkspaceAction action)
        {
            return Workspace != null && Workspace.PerformAction(action);
        }

        public bool PerformAction(Func<IDocumentWorkspace, IHistoryMemento> action, bool refresh = true)
        {
            return Workspace != null && Workspace.Runer.PerformAction(action, refresh);
        }

        /// <summary>带命令名（Tag）的工具栏按钮点击时执行该命令</summary>
        public void BandControls(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Tag is string)
                {
                    item.Click -= ToolItemClick;
                    item.Click += ToolItemClick;
                }
                if (item is ToolStripDropDownItem)
                    BandControls(((ToolStripDropDownItem)item).DropDownItems);
            }
        }

        private void ToolItemClick(object sender, EventArgs e)
        {
            InvokeAction((string)((ToolStripItem)sender).Tag);
        }
    }

    public class BaseDocumentExpansionView : BaseExpansionView
    {
    }

    public class BaseGclExpansionView : BaseDocumentExpansionView
    {
        public override void SetFontSize(int size)
        {
            base.SetFontSize(size);
            SetFontAppearanceStyle();
        }

        /// <summary>按样式规则设各列的字体与颜色</summary>
        public virtual void SetFontAppearanceStyle()
        {
        }
    }

    public interface IViewExpansion : RaldaZa.Framework.Common.IExpansion
    {
        Control GenerateControl();
        string GetName();
    }

    public interface IXmViewExpansion : IViewExpansion
    {
    }

    public interface IQtFyViewExpansion : IViewExpansion
    {
    }

    public interface IClhzViewExpansion : IViewExpansion
    {
    }

    public interface IZjCsFyViewExpansion : IViewExpansion
    {
    }

    public interface IZjhzViewExpansion : IViewExpansion
    {
    }

    /// <summary>扩展视图的插件：生成嵌入工作空间的视图控件</summary>
    public abstract class ViewExpansion : IViewExpansion, RaldaZa.Framework.Common.IDocumentViewExpansion
    {
        public abstract Control GenerateControl();

        public virtual string GetName()
        {
            return GetType().Name;
        }
    }

    public abstract class XmViewExpansion : ViewExpansion, IXmViewExpansion
    {
    }

    public abstract class QtFyViewExpansion : ViewExpansion, IQtFyViewExpansion
    {
    }

    public abstract class DocumentViewExpansion : ViewExpansion
    {
    }
}
