/*
 * Confirms and saves the active document's 标准组价 changes, then returns the workspace to its normal
 * catalog view. PerformAction reads the active document workspace and its catalog and asks the
 * user to confirm. Only on a yes does it run a 标准组价保存修改 action through that document workspace; a
 * no returns with nothing changed. After the save it removes a temporary catalog and resets the
 * Bzzj state, hidden catalogs and expansion-view controls. SyncBzzjQdItems copies Dex children
 * onto matching Qdx items and records undo mementos as it goes.
 */
using System.Collections.Generic;
using RaldaZa.QD2013;
using RaldaZa.QD2013.WorkSpace.WorkSpaceAction;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;

namespace CatalogSaveActions
{
    [Cmd("工程.保存修改")]
    sealed class SaveChangesAction : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace appWorkspace)
        {
            const string message = "您修改了组价方式，保存后部分费用可能会丢失，确定执行保存操作吗？";
            const string caption = "标准组价提示";

            // The null check ends the command before any prompt when no document is open.
            IDocumentWorkspace docWorkspace = (IDocumentWorkspace)appWorkspace.ActiveDocumentWorkspace;
            if (docWorkspace == null)
            {
                return;
            }
            // The catalog is captured before the save runs, so the later temporary-catalog check
            // applies to the catalog that was active when the command started.
            GcCatalog catalog = (GcCatalog)docWorkspace.ActiveCatalog;
            if (SysUtils.CxMsgYes(message, caption, System.Windows.Forms.MessageBoxDefaultButton.Button1))
            {
                docWorkspace.PerformAction(new RaldaZa.QD2013.WorkSpace.WorkSpaceAction.标准组价保存修改());
            }
            else
            {
                return;
            }

            if (catalog.IsTemporaryCatalog)
            {
                catalog.RemoveThis();
            }

            // These resets run only after a confirmed save, and each one re-reads
            // ActiveDocumentWorkspace rather than reusing docWorkspace.
            appWorkspace.SetBzzjState(false);
            ((IDocumentWorkspace)appWorkspace.ActiveDocumentWorkspace).CancelHideCatalogs();
            ((IDocumentWorkspace)appWorkspace.ActiveDocumentWorkspace).ActiveExpansionView.SetControlsVisiableState(true);
        }

        /// <summary>
        /// Each item's non-null BzzjQdFilter is used as a key into FbfxXmItemsDic or CsXmItemsDic,
        /// chosen by listType; under any other list type nothing matches and the item is skipped.
        /// </summary>
        void SyncBzzjQdItems(IAppWorkspace appWorkspace, GcCatalog catalog, XmListType listType)
        {
            foreach (XmItem item in catalog.GetXmItems(listType))
            {
                if (item.BzzjQdFilter == null)
                {
                    continue;
                }

                Document document = (Document)((IDocumentWorkspace)appWorkspace.ActiveDocumentWorkspace).Document;

                // 清单
                if ((listType == XmListType.Fbfx && document.FbfxXmItemsDic.ContainsKey((string)item.BzzjQdFilter))
                    || (listType == XmListType.Cs && document.CsXmItemsDic.ContainsKey((string)item.BzzjQdFilter)))
                {
                    List<XmItem> qdFilterChildren = new List<XmItem>();
                    if (listType == XmListType.Fbfx)
                    {
                        qdFilterChildren = document.FbfxXmItemsDic[(string)item.BzzjQdFilter];
                    }
                    else if (listType == XmListType.Cs)
                    {
                        qdFilterChildren = document.CsXmItemsDic[(string)item.BzzjQdFilter];
                    }

                    foreach (XmItem qd in qdFilterChildren)
                    {
                        if (qd.IsQdx())
                        {
                            // The Delete memento is taken before Clear so the old children can be
                            // restored, and each Add memento is taken before its clone is added.
                            // If item has three children and two are Dex, every matching Qdx ends
                            // with exactly those two clones.
                            MementoMonitorVistor.Notify(() =>
                            {
                                return qd.GenerateMemento(MementoKind.Delete);
                            });

                            qd.XmItems.Clear();
                            foreach (XmItem de in item.XmItems)
                            {
                                if (de.IsDex())
                                {
                                    XmItem clonede = de.Clone2<XmItem>();
                                    MementoMonitorVistor.Notify(() =>
                                    {
                                        return qd.GenerateMemento(MementoKind.Add);
                                    });

                                    qd.XmItems.Add(clonede);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
