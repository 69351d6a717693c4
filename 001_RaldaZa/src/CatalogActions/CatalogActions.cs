/*
 * Implements workspace commands and a small item record. CatalogHistoryAction marks the active
 * catalog as changed. LeaveProjectAction asks for confirmation first; only after it is confirmed
 * does it remove a temporary active catalog, clear the workspace's Bzzj state, cancel catalog
 * hiding and show the expansion view's controls again. SaveAndExitAction passes true to
 * CloseAndExit.
 */
using RaldaZa.QD2013;

namespace CatalogActions
{
    internal class CatalogHistoryAction : DocumentActionBase
    {
        public CatalogHistoryAction(ActionContext context) : base(context) { }
        override public IHistoryMemento PerformAction(IDocumentWorkspace document)
        {
            document.ActiveCatalog.SetDocumentChanged();
            // Returns null instead of a history memento, so the changed mark on the active catalog
            // is the method's only effect.
            return null;
        }
    }
}
namespace ItemModels
{
    /// <summary>
    /// Caption and description go through explicit get and set methods, while Type and Name are
    /// auto-properties; no member validates, so null or empty values are stored as given.
    /// </summary>
    internal class ItemInfo
    {
        private string caption;
        private string description;

        public string GetCaption()
        {
            return caption;
        }

        public void SetCaption(string value)
        {
            caption = value;
        }

        public string Type { get; set; }
        public string Name { get; set; }

        public string GetDescription()
        {
            return description;
        }

        public void SetDescription(string value)
        {
            description = value;
        }
    }
}
namespace ProjectActions
{
  [Cmd("工程.离开")]
  internal sealed class LeaveProjectAction : RaldaZa.QD2013.AppWorkspaceAction
  {
      public override void PerformAction(RaldaZa.QD2013.IAppWorkspace workspace)
      {
          // If the confirmation call returns false, the method returns before any catalog or
          // workspace state is touched.
          if (!RaldaZa.Framework.Common.SysUtils.CxMsgYes(global::ResourceStrings.ResourceStrings.BVFctyIUC6u(389078), global::ResourceStrings.ResourceStrings.BVFctyIUC6u(139226), System.Windows.Forms.MessageBoxDefaultButton.Button1))
          {
              return;
          }

          RaldaZa.QD2013.Model.GcCatalog catalog = workspace.ActiveDocumentWorkspace.ActiveCatalog;
          // Only a temporary catalog is removed; the state resets below run whether or not removal
          // happened.
          if (catalog.IsTemporaryCatalog)
          {
              catalog.RemoveThis();
          }
          workspace.SetBzzjState(false);
          workspace.ActiveDocumentWorkspace.CancelHideCatalogs();
          workspace.ActiveDocumentWorkspace.ActiveExpansionView.SetControlsVisiableState(true);
      }
  }
}
namespace SaveActions
{
  [Cmd("工程.保存退出")]
  internal sealed class SaveAndExitAction : RaldaZa.QD2013.AppWorkspaceAction
  {
      public override void PerformAction(RaldaZa.QD2013.IAppWorkspace workspace)
      {
          workspace.CloseAndExit(true);
      }
  }
}
