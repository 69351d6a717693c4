/*
 * Implements the workspace command "工作区.修改送审". It opens a modal DocumentWorkspace over the
 * caller's SongShenDocument, with the active catalog mapped through RelationalCatalog links, and
 * lets the user edit it. On OK the edits stay, and RemoveSettledItems rebuilds the
 * SongShen/ShenDing links, prunes unlinked items and recalculates. On cancel every step on the
 * dialog's undo stack is reverted. In both branches JjCommon.IsShModel is set back to true and the
 * dialog is disposed, so the shared flag that BindDocumentWorkspace cleared is restored.
 */
using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using System.Collections.Generic;
using System.Diagnostics;
using RaldaZa.QD2013.WorkSpace;

namespace RaldaZa.QD2013.WorkSpace.WorkSpaceAction
{
    [Cmd("工作区.修改送审")]
    public class 修改送审 : DocumentWorkspaceAction
    {
        private readonly IAppWorkspace _appWorkspace;

        public 修改送审(IAppWorkspace appWorkspace)
        {
            _appWorkspace = appWorkspace;
        }

        /// <summary>
        /// Returns null instead of a history memento. The dialog's own undo stack handles
        /// cancellation inside the dialog.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            DocumentWorkspace documentWorkspace = null;
            try
            {
                // Declared outside the try so the finally block can dispose it even if binding or
                // ShowDialog throws.
                documentWorkspace = new DocumentWorkspace(true,false);
                //*绑定数据*
                BindDocumentWorkspace(documentWorkspace, workspace);

                documentWorkspace.AppWorkspace = (AppWorkspace1) _appWorkspace;

                if (documentWorkspace.ShowDialog() == DialogResult.OK)
                {
                    documentWorkspace.SetPnlEditSsVisiableState(false);

                    JjCommon.IsShModel = true;

                    documentWorkspace.IsEditeSsModel = false;

                    // Runs only after the OK branch has reset the edit panel and the mode flags,
                    // so the recalculation sees the restored mode.
                    RemoveSettledItems(workspace);
                }
                else
                {
                    documentWorkspace.SetPnlEditSsVisiableState(false);

                    // The count is read once before the loop, so the number of undo calls is fixed
                    // at the stack size when the dialog closed. For example, 3 entries give 3
                    // calls.
                    int count = documentWorkspace.History.UndoStack.Count;
                    for (int i = 0; i < count; i++)
                    {
                        documentWorkspace.UnDoWithoutRefresh();
                    }

                    JjCommon.IsShModel = true;

                    documentWorkspace.IsEditeSsModel = false;
                }
            }
            finally
            {
                if (documentWorkspace != null)
                {
                    documentWorkspace.Dispose();
                }
            }

            return null;


        }

        /// <summary>
        /// Prepares the dialog before it is shown. It clears JjCommon.IsShModel and marks the
        /// document as in edit mode; PerformAction reverses both after the dialog closes.
        /// </summary>
        private void BindDocumentWorkspace(DocumentWorkspace documentWorkspace, IDocumentWorkspace workspace)
        {
            documentWorkspace.SetPnlEditSsVisiableState(true);

            // Parents the dialog to the first open form.
            documentWorkspace.Owner = Application.OpenForms[0];

            documentWorkspace.MinimizeBox = false;

            JjCommon.IsShModel = false;

            documentWorkspace.HideCatalogsWithoutRefresh();

            documentWorkspace.Document = (Model.Document)workspace.SongShenDocument;

            documentWorkspace.Document.IsEditSsModel = true;

            // Uses the active catalog's own RelationalCatalog. If that is null, it falls back to
            // the RelationalCatalog of its nearest Dwgc ancestor. The result stays null if there
            // is no active catalog.
            documentWorkspace.ActiveCatalog = (Model.GcCatalog)(workspace.ActiveCatalog?.RelationalCatalog
                ?? workspace.ActiveCatalog?.ReversalParent<Dwgc>(true)?.RelationalCatalog);

            documentWorkspace.ActivePreCatalog = (Model.GcCatalog)workspace.ActivePreCatalog?.RelationalCatalog;

            documentWorkspace.EnableToolPulse = false;

            documentWorkspace.ShowInTaskbar = false;
            documentWorkspace.ShowIcon = false;
            documentWorkspace.Text ="";

            // The ration is derived from the mapped catalog, not the caller's catalog. It falls
            // back to an empty string when no catalog could be mapped.
            AppSetting.CurRation = documentWorkspace.ActiveCatalog != null
                ? documentWorkspace.ActiveCatalog.ReversalRation(true)
                : "";

            //同步工作区修改
            try
            {
                // A failure in the provider setup or page generation is logged and swallowed. The
                // refresh calls below still run, so the dialog can open without the expansion page
                // being selected.
                workspace.App.DataProvider.SetDefaultParams(AppSetting.CurProvince, AppSetting.CurRation);

                var expandPage = documentWorkspace.ExpansionsBandHelper.GenPages(documentWorkspace.ExpansionName,
                    documentWorkspace.TcExpansions.SelectedTabPage, true);

                // Switches tabs only to a generated page that is visible; otherwise the current
                // selection is kept.
                if (expandPage != null && expandPage.PageVisible)
                {
                    documentWorkspace.TcExpansions.SelectedTabPage = expandPage;
                }
            }
            catch(Exception ex)
            {
                LogHelper.LogError("修改送审工作区刷新显示时报错:" + ex.Message);
                Trace.TraceError("修改送审工作区刷新显示时报错:" + ex.Message);
            }

            documentWorkspace.TcExpansions.Refresh();

            documentWorkspace.RefreshActiveExpansionView(false);

            documentWorkspace.BringToFront();
        }

        #region 删除了已经结算的项目

        /// <summary>
        /// Rebuilds the relationships between SongShenDocument and ShenDingDocument before
        /// collecting. The collectors judge each item by its Relational link, so the links must be
        /// current first. Deletion happens after all three traversals, so nothing is removed while
        /// the catalog is still being walked.
        /// </summary>
        private void RemoveSettledItems(IDocumentWorkspace workspace)
        {
            DeleteCollector collector = new DeleteCollector();

            var multiDocumentHelper2 = new MultiDocumentHelper2((Model.Document)workspace.SongShenDocument, (Model.Document)workspace.ShenDingDocument);

            multiDocumentHelper2.GenerateSsSdDic((Model.Document)workspace.SongShenDocument, (Model.Document)workspace.ShenDingDocument);

            multiDocumentHelper2.MakeRelationshipById();

            multiDocumentHelper2.GenerateVirtualCatalog();

            multiDocumentHelper2.GenerateVirtualXmAndFyItem();

            collector.deleteList = new List<QObject>();

            if (workspace.ActiveCatalog != null)
            {
                ((Model.GcCatalog)workspace.ActiveCatalog).ForEachXmItems(new Action<XmItem>(collector.CollectXmItem), true, false);
            }

            if (workspace.ActiveCatalog != null)
            {
                ((Model.GcCatalog)workspace.ActiveCatalog).ForEachHlItems(new Action<HLItem>(collector.CollectHlItem), true, false);
            }

            if (workspace.ActiveCatalog != null)
            {
                ((Model.GcCatalog)workspace.ActiveCatalog).ForEachFyItems(new Action<FyItem>(collector.CollectFyItem), true, false);
            }

            // Removes the collected items in reverse of the order in which they were collected.
            for (int i = collector.deleteList.Count - 1; i >= 0; i--)
            {
                collector.deleteList[i].RemoveThis();
            }

            object calcTarget = null;
            if (workspace.ActiveCatalog != null)
            {
                // Marks the nearest Dwgc ancestor as not calculated, or the catalog itself if it
                // has none, so CalcProject recomputes that subtree.
                calcTarget = ((QObject)workspace.ActiveCatalog).ReversalParent<Dwgc>(true);
            }

            if (calcTarget == null)
            {
                calcTarget = workspace.ActiveCatalog;
            }

            if (calcTarget != null)
            {
                ((Element)calcTarget).SetCalced(false, true);
            }

            workspace.Calcer.CalcProject(false);

            workspace.ActiveExpansionView.RefreshView(false);
        }

        /// <summary>
        /// Receives the ForEach callbacks and builds the list of items to delete. The caller must
        /// assign deleteList before any callback runs.
        /// </summary>
        private sealed class DeleteCollector
        {
            public List<QObject> deleteList;

            /// <summary>
            /// An IsShItem whose related item is null or has no parent is queued for deletion. Any
            /// item with such a dangling link, whether IsShItem or not, has its link and
            /// RelationalId cleared.
            /// </summary>
            internal void CollectXmItem(XmItem p)
            {
                if (p.IsShItem && (p.RelationalItem == null || p.RelationalItem.GetParent() == null))
                {
                    deleteList.Add(p);
                }

                if (p.RelationalItem == null || p.RelationalItem.GetParent() == null)
                {
                    p.RelationalItem = null;

                    p.RelationalId = 0;
                }
            }

            /// <summary>
            /// Same rule as CollectXmItem, applied through RelationalHl.
            /// </summary>
            internal void CollectHlItem(HLItem p)
            {
                if (p.IsShItem && (p.RelationalHl == null || p.RelationalHl.GetParent() == null))
                {
                    deleteList.Add(p);
                }

                if (p.RelationalHl == null || p.RelationalHl.GetParent() == null)
                {
                    p.RelationalHl = null;

                    p.RelationalId = 0;
                }
            }

            /// <summary>
            /// Same rule as CollectXmItem, applied through RelationalFyItem.
            /// </summary>
            internal void CollectFyItem(FyItem p)
            {
                if (p.IsShItem && (p.RelationalFyItem == null || p.RelationalFyItem.GetParent() == null))
                {
                    deleteList.Add(p);
                }

                if (p.RelationalFyItem == null || p.RelationalFyItem.GetParent() == null)
                {
                    p.RelationalFyItem = null;

                    p.RelationalId = 0;
                }
            }
        }

        #endregion


    }
}
