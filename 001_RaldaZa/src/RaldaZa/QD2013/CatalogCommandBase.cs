namespace RaldaZa.QD2013
{
    /// <summary>目录命令构造时得到的目录树视图（GcCatalogView）；各命令族用不同的名字</summary>
    public interface ICatalogView
    {
    }

    public interface CatalogViewHost : ActionContext
    {
    }

    public interface ActionContext : ICatalogView
    {
    }

    public interface CatalogContext : ICatalogView
    {
    }

    public interface CommandContext : ICatalogView
    {
    }

    /// <summary>作用于文档工作空间目录树的命令</summary>
    public abstract class CatalogCommandBase : DocumentWorkspaceAction
    {
        protected CatalogCommandBase(ICatalogView view)
        {
            GcCatalogView = (GcCatalogView)view;
        }

        protected CatalogCommandBase(CatalogViewHost host) : this((ICatalogView)host)
        {
        }

        public GcCatalogView GcCatalogView { get; private set; }

        protected void ExpandToLevel(int level, bool expand)
        {
            GcCatalogView.SetExpandState(level, expand);
        }
    }

    public abstract class CatalogActionBase : CatalogCommandBase
    {
        protected CatalogActionBase(CatalogContext context) : base(context)
        {
        }

        protected void PECWTfIWrLQ(int level, bool expand)
        {
            ExpandToLevel(level, expand);
        }
    }

    public abstract class BaseCommand : CatalogCommandBase
    {
        protected BaseCommand(CommandContext context) : base(context)
        {
        }
    }

    public abstract partial class DocumentActionBase : CatalogCommandBase
    {
        protected DocumentActionBase(ActionContext context) : base(context)
        {
        }
    }

    public abstract class WorkspaceCmd : CatalogCommandBase
    {
        protected WorkspaceCmd(GcCatalogView view) : base((ICatalogView)view)
        {
        }
    }
}
