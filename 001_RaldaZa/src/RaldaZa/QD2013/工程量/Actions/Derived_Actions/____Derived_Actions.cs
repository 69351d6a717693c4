/*
 * Three command actions for the BillQuantityForm tree view, each bound to a command name by its
 * Cmd attribute. The first runs an Excel import into the active catalog. After a successful import
 * it regenerates catalog nodes, recalculates the project, reloads WjtzHelper data, and refreshes
 * and refocuses the view. The other two set or clear TempDel on the XmItems behind the selected
 * nodes. Each records a ChangedPropValue memento per changed item, recalculates the active catalog
 * and returns one grouped memento, or null when nothing changed or an exception occurred.
 */
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList;
using DevExpress.XtraPrinting;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013;
using RaldaZa.QD2013.BillQuantity;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.Excel导入")]
    public class Excel导入Action : FbfxViewAction
    {
        public Excel导入Action(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (var importXmHelper = new RaldaZa.QD2013.QdViewShare.Excel导入.ImportXmHelper())
            {
                // The active catalog is cast to GcCatalog, so any other catalog type throws
                // InvalidCastException here.
                importXmHelper.DestCatalog = (GcCatalog)workspace.ActiveCatalog;
                importXmHelper.ListType = ((BillQuantityForm)View).XmListType;
                importXmHelper.Workspace = workspace;
                // Nothing below runs unless Import reports success.
                if (RaldaZa.QD2013.QdViewShare.Excel导入.ImportExcelUtils.Import(importXmHelper))
                {
                    workspace.Runer.PerformAction(new 自动生成目录节点(View,false));
                    workspace.Calcer.CalcProject(false);
                    // Document is assigned before the load, reset and perform calls that follow.
                    WjtzHelper.Document = workspace.Document;
                    WjtzHelper.LoadWjtzXms();
                    WjtzHelper.ResetWjtzXmDocument();
                    WjtzHelper.PerformRecentWjtz(true);
                    // The catalog is captured before RefreshView so focus can be restored to it
                    // afterwards.
                    var catalog = (GcCatalog)workspace.ActiveCatalog;
                    workspace.RefreshView(false);
                    Workspace.GoTofocus(catalog);
                }
            }
            // Every path returns null, so the import itself yields no memento.
            return null;
        }
    }

    [Cmd("工程量.临时删除")]
    public class 临时删除 : FbfxViewAction
    {
        public 临时删除(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace documentWorkspace)
        {
            try
            {
                using (var tempDelMementos = new GenAndSetMementoMonitor())
                {
                    foreach (TreeListNode node in OperatingTreeList.Selection)
                    {
                        if (node == null) continue;
                        if (!(node.Tag is XmItem)) continue;
                        var xmitem = (XmItem)node.Tag;
                        // Items that are both IsFbxj and IsInvalid are skipped and get no memento.
                        if (xmitem.IsFbxj() && xmitem.IsInvalid) continue;
                        // The memento is generated before TempDel changes, so it holds the prior
                        // value.
                        tempDelMementos.Add(xmitem.GenerateMemento(MementoKind.ChangedPropValue));
                        xmitem.TempDel = true;
                        xmitem.SetCalced(false, true);

                    }
                    // Recalculation and refresh run only if something changed. For example, three
                    // selected nodes with one XmItem give Count 1 and a group of one memento.
                    if (tempDelMementos.Count > 0)
                    {
                        View.CalcActiveCatalog(false);
                        View.RefreshView(false);
                        return new ElementHistoryMementoGroup(@"批量临时删除子项", tempDelMementos);
                    }
                }
            }
            catch
            {
                // An exception drops the collected mementos, but items already changed keep their
                // new TempDel value.
                return null;
            }
            return null;
        }
    }

    [Cmd("工程量.取消临时删除")]
    public class 取消临时删除 : FbfxViewAction
    {
        public 取消临时删除(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace documentWorkspace)
        {
            try
            {
                using (var tempDelMementos = new GenAndSetMementoMonitor())
                {
                    foreach (TreeListNode node in OperatingTreeList.Selection)
                    {
                        if (node == null) continue;
                        if (!(node.Tag is XmItem)) continue;
                        var xmitem = (XmItem)node.Tag;
                        // Only items currently marked TempDel are recorded, so reselecting
                        // restored items adds nothing.
                        if (xmitem.TempDel)
                        {
                            tempDelMementos.Add(xmitem.GenerateMemento(MementoKind.ChangedPropValue));
                            xmitem.TempDel = false;
                            xmitem.SetCalced(false, true);
                        }

                    }
                    if (tempDelMementos.Count > 0)
                    {
                        View.CalcActiveCatalog(false);
                        View.RefreshView(false);
                        return new ElementHistoryMementoGroup(@"批量取消临时删除子项", tempDelMementos);
                    }
                }
            }
            catch
            {
                // As in 临时删除, earlier changes stay applied but no memento is returned.
                return null;
            }
            return null;
        }
    }
}
