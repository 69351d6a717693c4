/*
 * Applies edits made to material summary rows in a tree-list band and runs the follow-up work each
 * edit needs. SetNodeValueExtand writes the value onto a ClHzItem, then looks up the item's
 * extension entry in the view's HzClExtendInfos by BH to record an undo memento and refresh its
 * failure flags. DoAfterSeValue runs after the write and picks, by field name, either a
 * whole-document recalculation or a single-row refresh.
 */
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Undo;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Model.材料;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Actions;

namespace RaldaZa.QD2013.材料汇总.Actions
{
    public partial class MaterialSummaryBandHelp : ElementListBandHelper<MaterialSummaryYgForm>
    {
        private readonly IDocumentWorkspace _documentWorkspace;
        private readonly RaldaZa.QD2013.Model.Document _document;

        /// <summary>
        /// 将项目的直接费方式改为合计方式
        /// </summary>
        private void 改为合计方式(HLItem hlItem)
        {
            // Only a parent XmItem that IsQd and still uses XmZjfs.ZjFs is switched to HjFs; any
            // other parent is left unchanged.
            var xmItem = hlItem.Parent as XmItem;
            if (xmItem == null) return;
            if (!xmItem.IsQd) return;
            if (xmItem.Zjfs != XmZjfs.ZjFs) return;
            xmItem.Zjfs = XmZjfs.HjFs;
        }

        /// <summary>
        ///     设置项目属性
        /// </summary>
        public override bool SetNodeValueExtand(Element element, string fieldname, object val)
        {
            if (View == null) return false;
            var findItem = element as ClHzItem;
            if (findItem == null) return false;
            if (View.NodeTag == null) return false;
            var hzItems = View.NodeTag as HzClExtendInfos;
            // The lookup happens before the value is written and keys on the item's BH.
            var hzItemFinder = hzItems.GetFinder(false);
            var hzItem = hzItemFinder.FinItem(findItem.BH);
            var result = SetModelPropery(findItem, fieldname, val);
            if (hzItem != null)
            {
                MementoMonitorVistor.Notify(() => new UPMementoEntity(hzItem, new[] {fieldname},true));
                if (fieldname == XmItem.PROPERTY_SBLF)
                {
                    // The flag is true exactly when the item still reports at least one lookup
                    // failure after the edit, so a count of zero clears it.
                    hzItem.BLF找不到人工材机系数 = findItem.BLFFindFailure的数量 > 0;
                    return result;
                }
                if (fieldname == XmItem.PROPERTY_SBHL)
                {
                    hzItem.BHL找不到人工材机系数 = findItem.BHLFindFailure的数量 > 0;
                    return result;
                }
            }
            else
            {
                // With no entry for this BH, one is created from the item, and its creation is
                // recorded as the undo step.
                var fzHzItem = hzItems.GetOrCreateItem(findItem);
                MementoMonitorVistor.Notify(() => new HzExtendMemento(fzHzItem));
            }
            return result;
        }

        public override void DoAfterSeValue(Element element, string fieldname)
        {
            if (View == null) return;
            // These fields recalculate the whole document for WorkspaceBase.专业符号 and then fire the
            // workspace-changed event.
            if (fieldname == ClHzItem.PROPERTY_SBLF || fieldname == ClHzItem.PROPERTY_SBHL || fieldname == ClHzItem.PROPERTY_SBLFDOUBLE)
            {
                if (View != null)
                {
                    var workspace = GetManager().WorkspaceGuider.Workspace;
                    workspace.Document.ReCalc(WorkspaceBase.专业符号);
                    workspace.Application.FireWorkspaceChanged();
                }
            }
            else if (fieldname == ClHzItem.PROPERTY_JSCX || fieldname == ClHzItem.PROPERTY_JSJX正篇 || fieldname == ClHzItem.PROPERTY_JSJX附册)
            {
                // These fields only refresh the edited row in the view.
                SingleRowUpdateCarrier.Update(View, false);
            }
        }
    }
}
