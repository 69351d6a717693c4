/*
 * Runs the 标准组价保存修改 action on the active document after a yes/no confirmation. It then leaves that
 * state by clearing the Bzzj flag, cancelling hidden catalogs and making the expansion view's
 * controls visible again. A catalog flagged as temporary is removed after the save. ReloadXmDic
 * separately rebuilds the children of matching entries in the document's Fbfx or Cs dictionaries
 * from a catalog's items, reporting each deletion and addition to MementoMonitorVistor.
 */
using System;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.WorkSpaceAction;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.AppActions
{
    /// <summary>
    /// 工程.保存修改
    /// </summary>
    [Cmd("工程.保存修改")]
    internal sealed class ProjectSaveChangesAction : AppWorkspaceAction
    {
        /// <param name="app">IAppWorkspace</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void PerformAction(IAppWorkspace app)
        {
            IDocumentWorkspace dw = (IDocumentWorkspace)((IAppWorkspace)app).ActiveDocumentWorkspace;
            // With no active document workspace the command does nothing, not even the prompt.
            if (dw != null)
            {
                // The catalog is captured before the save runs, because this same catalog is
                // tested and possibly removed afterwards.
                GcCatalog catalog = (GcCatalog)((IDocumentWorkspace)((IAppWorkspace)app).ActiveDocumentWorkspace).ActiveCatalog;
                // Answering no returns before anything is saved or any UI state is changed.
                if (!SysUtils.CxMsgYes("是否确认保存当前修改？", "提示", MessageBoxDefaultButton.Button1))
                {
                    return;
                }

                dw.PerformAction(new 标准组价保存修改());
                // A temporary catalog is removed only after the save action has run on it.
                if (catalog.IsTemporaryCatalog)
                {
                    catalog.RemoveThis();
                }

                // These three steps restore the normal view only after a confirmed save.
                app.SetBzzjState(false);
                ((IDocumentWorkspace)app.ActiveDocumentWorkspace).CancelHideCatalogs();
                IBaseExpansionView activeExpansionView = (IBaseExpansionView)((IBaseDocumentWorkspace)app.ActiveDocumentWorkspace).ActiveExpansionView;
                activeExpansionView.SetControlsVisiableState(true);
            }
        }

        /// <summary>
        /// Each catalog item of the given type that has a BzzjQdFilter uses the filter as a string
        /// key into FbfxXmItemsDic or CsXmItemsDic. For any other list type neither test matches,
        /// so the item is skipped.
        /// </summary>
        private void ReloadXmDic(IAppWorkspace app, GcCatalog catalog, XmListType type)
        {
            foreach (XmItem item in catalog.GetXmItems(type))
            {
                {
                    if (item.BzzjQdFilter != null)
                    {
                        Func<IMemento> netstedDelmemento;
                        if (type == XmListType.Fbfx && ((Document)((IDocumentWorkspace)app.ActiveDocumentWorkspace).Document).FbfxXmItemsDic.ContainsKey((string)item.BzzjQdFilter) ||
                             type == XmListType.Cs && ((Document)((IDocumentWorkspace)app.ActiveDocumentWorkspace).Document).CsXmItemsDic.ContainsKey((string)item.BzzjQdFilter))
                        {
                            List<XmItem> dxList = new List<XmItem>();
                            if (type == XmListType.Fbfx)
                            {
                                dxList = ((Document)((IDocumentWorkspace)app.ActiveDocumentWorkspace).Document).FbfxXmItemsDic[(string)item.BzzjQdFilter];
                            }
                            else if (type == XmListType.Cs)
                            {
                                dxList = ((Document)((IDocumentWorkspace)app.ActiveDocumentWorkspace).Document).CsXmItemsDic[(string)item.BzzjQdFilter];
                            }

                            foreach (XmItem qd in dxList)
                            {
                                // Only entries for which IsQdx holds are rebuilt. Other entries in
                                // the list are left untouched.
                                if (qd.IsQdx())
                                {
                                    //清空原来的所有大项
                                    MementoMonitorVistor.Notify(() => qd.GenerateMemento(MementoKind.Delete));
                                    // The Delete memento factory is handed to MementoMonitorVistor
                                    // before the child list is cleared, so the notice comes ahead
                                    // of the change it records.
                                    qd.XmItems.Clear();
                                    //按照顺序拷贝
                                    foreach (XmItem baseDxXm in item.XmItems)
                                    {
                                        // Only IsDex children are copied, as clones in source
                                        // order. For children [A (Dex), B, C (Dex)], the entry
                                        // ends with copies of A and C and two Add notifications.
                                        if (baseDxXm.IsDex())
                                        {
                                            netstedDelmemento = () => qd.GenerateMemento(MementoKind.Add);
                                            MementoMonitorVistor.Notify(netstedDelmemento);
                                            XmItem nm = baseDxXm.Clone2<XmItem>();
                                            qd.XmItems.Add(nm);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

    }

}
