/*
 * Adds a ration item to the bill-quantity tree, or replaces one, from a RationData selection, and
 * then recalculates. PerformAction first rejects a null or read-only document. It then asks
 * GetXmItemForRation where the item goes and whether this is an add or a replace. An add fills a
 * new XmItem and binds it into the tree. A replace rebuilds the item inside
 * workspace.Runer.PerformAction so that undo mementos are grouped. Both paths call AfterAddRation,
 * which applies configured adjustments, latest prices, parent-based quantities, optional dialogs
 * and the template pick-up. UpdateDiMoMaterials expands certain marker materials into
 * sub-materials copied from a looked-up ration. _curParentNode is set in PerformAction before
 * AfterAddRation reads it through PickUpTemplateItems.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.DataCenter.TemplateCenter.提取模板项目;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.HsUI;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.提取模板项目;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QdViewShare.CombineForm;
using RaldaZa.QD2013.QdViewShare.提取模板项目;
using RaldaZa.QD2013.工程量.Actions四级;
using RaldaZa.UIControl;
using RaldaZa.WELRILIN.Model;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// Members used here but not declared, such as actionData, actionKind, OperatingTreeList and
    /// View, are inherited from AddDataNew&lt;RationData&gt;.
    /// </summary>
    public class AddRationPackInfoNew : AddDataNew<RationData>
    {
        /// <summary>
        /// One helper instance serves every template pick-up made by this action; only
        /// PickUpTemplateItems uses it.
        /// </summary>
        private readonly PickUpMbHelper _pickUpMbHelper = new PickUpMbHelper();

        /// <summary>
        /// Holds the curNode returned by GetXmItemForRation. PerformAction assigns it before
        /// AfterAddRation runs, so PickUpTemplateItems can pass it to AddMbDe when the user picks
        /// choice 1 or 2.
        /// </summary>
        private TreeListNode _curParentNode;

        public AddRationPackInfoNew(BillQuantityForm form, RationData data, InvokeDataActionKind kind) : base(form, data, kind)
        {
        }

        /// <summary>
        /// Returns null on every path. For a replace, the undo group is handed to
        /// workspace.Runer.PerformAction through the lambda instead of being returned.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            XmItem xmItem = null;

            if (workspace == null)
            {
                return null;
            }

            if (workspace.Document == null)
            {
                return null;
            }

            // A read-only document is left untouched. Because the try block has not started yet,
            // the finally recalculation does not run either.
            if (((Document)workspace.Document).IsReadOnly)
            {
                return null;
            }

            // This runs before the try, so an exception here skips the recalculation in the
            // finally block.
            CheckTreeList();

            TreeListNode parentNode = null;
            xmItem = null;
            try
            {
                TreeListNode qdNode;
                // If GetQDObj finds nothing, the last node of the operating tree is used as the
                // fallback.
                if (!GetQDObj(out qdNode))
                {
                    qdNode = (TreeListNode)OperatingTreeList.GetLastNodePlus(null);
                }

                InvokeDataActionKind insertKind;
                TreeListNode ghNode;
                TreeListNode curNode;
                // The monitor lives for the whole add or replace. The add path passes it to
                // MultiDocumentHelper.SetItemAddType when IsShModel is set.
                using (var childHisMentos = new GenAndSetMementoMonitor())
                {
                    // Decides the insert kind (Add or Repalce) and also returns ghNode and
                    // curNode. A null xmItem skips both branches, and the finally block then does
                    // nothing.
                    xmItem = GetXmItemForRation(actionData, XmElementType.Dex, actionKind, out insertKind, out ghNode,
                        out curNode);
                    _curParentNode = curNode;

                    if (xmItem != null)
                    {
                        if (insertKind == InvokeDataActionKind.Add)
                        {
                            // Copies the ration data into the new item first, because
                            // UpdateDiMoMaterials walks the item's HLItems, which this call fills.
                            DataConvertUtils.Data2DeItem(actionData, xmItem);
                            UpdateDiMoMaterials(xmItem);

                            if (!((GcCatalog)workspace.Document).IsQdjj())
                            {
                                // GCLB is only assigned when the document is not in IsQdjj mode;
                                // otherwise it keeps whatever Data2DeItem set.
                                xmItem.GCLB = workspace == null
                                    ? null
                                    : workspace.GetQdGcLb((IAppWorkspace)workspace.App);
                            }

                            // ZJFS is taken from the current setting only when the new item
                            // already has child items.
                            if (xmItem.XmItems.Count > 0)
                            {
                                xmItem.ZJFS = GetCurZJFS();
                            }

                            if (!((GcCatalog)workspace.Document).IsQdjj())
                            {
                                xmItem.JqKwl = 土石方工程配置帮助者.DeIsTfGc(xmItem.YBH);
                            }

                            // A tree node is created only when CheckBandNode passes. With no
                            // ghNode the item is appended under curNode; otherwise it is inserted
                            // directly after ghNode. If the check fails, parentNode stays null and
                            // BindChildNodes below returns at once.
                            if (CheckBandNode(xmItem))
                            {
                                if (ghNode == null)
                                {
                                    parentNode = (TreeListNode)OperatingTreeList.AppendObjectPlus(curNode, xmItem);
                                }
                                else
                                {
                                    parentNode = (TreeListNode)OperatingTreeList.InsertObject(ghNode, xmItem,
                                        InsertNodePosition.inpAfter);
                                }
                            }

                            View.ShowDefaultActivePage = false;
                            FocuseThisNode(parentNode);

                            // The item is handed to the runner before AfterAddRation, so the
                            // dialogs and template pick-up there work on an item that has already
                            // been added.
                            workspace.Runer.PerformElementAdd(xmItem);

                            if (AppSetting.IsYunNanSheng())
                            {
                                xmItem.SetQdCsGs();
                            }

                            // Any tree rebuild waits until after this call, so the child nodes
                            // bound next reflect the child items present once its dialogs close.
                            AfterAddRation(workspace, xmItem, InvokeDataActionKind.Add);
                            BindChildNodes(parentNode, (XmList)xmItem.XmItems);

                            if (JjCommon.IsShModel)
                            {
                                MultiDocumentHelper.SetItemAddType(xmItem, childHisMentos);
                                xmItem.SetShTypeCalced(false, true);
                            }
                        }
                        else if (insertKind == InvokeDataActionKind.Repalce)
                        {
                            // The replace is wrapped in a function that Runer.PerformAction
                            // executes. In both branches a ChangedPropValue memento is taken
                            // before any field is overwritten, so the group captures the state
                            // from before the change.
                            Func<IDocumentWorkspace, HistoryMemento> func = work =>
                            {
                                using (var hisMentos = new GenAndSetMementoMonitor())
                                {
                                    HistoryMemento hisMemento;
                                    if (JjCommon.IsShModel)
                                    {
                                        // In IsShModel mode the group holds ChangedPropValue and
                                        // Delete mementos here and an Add memento after the
                                        // rebuild, in that order.
                                        hisMentos.Add(xmItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                                        hisMentos.Add(xmItem.GenerateMemento(MementoKind.Delete, new string[0]));

                                        // The relational link is saved before CalcelAlltHs and
                                        // Data2DeItem2 and restored after AfterAddRation. This
                                        // keeps the item tied to the same related item whatever
                                        // the rebuild does.
                                        var relationalItem = (XmItem)xmItem.RelationalItem;
                                        var relationalId = xmItem.RelationalId;
                                        xmItem.CalcelAlltHs();
                                        DataConvertUtils.Data2DeItem2(actionData, xmItem);
                                        UpdateDiMoMaterials(xmItem);

                                        if (!((GcCatalog)workspace.Document).IsQdjj())
                                        {
                                            xmItem.GCLB = workspace == null
                                                ? null
                                                : workspace.GetQdGcLb((IAppWorkspace)workspace.App);
                                        }

                                        AfterAddRation(workspace, xmItem, InvokeDataActionKind.Repalce);
                                        xmItem.RelationalId = relationalId;
                                        xmItem.RelationalItem = relationalItem;

                                        MultiDocumentHelper2 helper = new MultiDocumentHelper2();
                                        // The relationship is re-established and ResetSsDate
                                        // records its mementos into the same group before the
                                        // final Add memento.
                                        helper.MakeXmItemRelationship(relationalItem, xmItem);
                                        helper.ResetSsDate(relationalItem, xmItem, hisMentos);

                                        hisMentos.Add(xmItem.GenerateMemento(MementoKind.Add, new string[0]));
                                        hisMemento = new ElementHistoryMementoGroup(
                                            HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(561068), hisMentos);
                                    }
                                    else
                                    {
                                        hisMentos.Add(xmItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));

                                        // The current name is kept so that NotUpdateMc can restore
                                        // it after Data2DeItem2 overwrites MC.
                                        string mc = xmItem.MC;
                                        xmItem.CalcelAlltHs();
                                        DataConvertUtils.Data2DeItem2(actionData, xmItem);
                                        UpdateDiMoMaterials(xmItem);

                                        if (!((GcCatalog)workspace.Document).IsQdjj())
                                        {
                                            xmItem.JqKwl = 土石方工程配置帮助者.DeIsTfGc(xmItem.YBH);
                                        }

                                        if (AppSetting.GclSetting.NotUpdateMc)
                                        {
                                            xmItem.MC = mc;
                                        }

                                        // Unlike the add path, which always calls SetQdCsGs in
                                        // this mode, a replace only fills CsGs when it is still
                                        // empty.
                                        if (AppSetting.IsYunNanSheng() && string.IsNullOrEmpty(xmItem.CsGs))
                                        {
                                            xmItem.SetQdCsGs();
                                        }

                                        if (!((GcCatalog)workspace.Document).IsQdjj())
                                        {
                                            xmItem.GCLB = workspace == null
                                                ? null
                                                : workspace.GetQdGcLb((IAppWorkspace)workspace.App);
                                        }

                                        AfterAddRation(workspace, xmItem, InvokeDataActionKind.Repalce);
                                        hisMemento = new ElementHistoryMementoGroup(
                                            HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(560886), hisMentos);
                                    }

                                    return hisMemento;
                                }
                            };

                            workspace.Runer.PerformAction(func, false);

                            // Outside IsShModel the child nodes under ghNode are rebuilt from the
                            // replaced item's children.
                            if (!JjCommon.IsShModel)
                            {
                                BindChildNodes(ghNode, (XmList)xmItem.XmItems);
                            }

                            View.RefreshActiveExpansionView(true);
                        }
                    }

                    // After a ration is added or replaced under a bill item, that parent is
                    // switched from ZjFs to HjFs. A parent already in another mode is not changed.
                    XmItem parent = null;
                    if (xmItem != null)
                    {
                        parent = (XmItem)xmItem.ParentXm;
                    }

                    if (parent != null && parent.IsQdx())
                    {
                        if (parent.ZJFS == XmZjfs.ZjFs)
                        {
                            parent.ZJFS = XmZjfs.HjFs;
                        }
                    }
                }
            }
            finally
            {
                // Runs even when an exception left the action half done, as long as an item was
                // obtained.
                if (xmItem != null)
                {
                    if (AppSetting.IsYunNanSheng())
                    {
                        xmItem.AssignLkLcXs();
                    }

                    // A nonzero SL triggers a recalculation of the whole active catalog. SL equal
                    // to 0d only recalculates this element; for example, SL 0 leads to
                    // CalcElement(xmItem, true).
                    if (xmItem.SL != 0d)
                    {
                        CalcActiveCatalog(false);
                    }
                    else
                    {
                        workspace.Calcer.CalcElement(xmItem, true);
                    }

                    View.ShowDefaultActivePage = false;
                    workspace.RefreshActiveExpansionView(false);
                }
            }

            return null;
        }

        /// <summary>
        /// Only acts when IsYunNanSheng20Project is true. After AddDergfOfYn20, each material whose
        /// original code is one of the five marker codes is mapped to a ration code, that ration is
        /// looked up, and its materials are copied in as sub-materials (BcpItems) of the marker
        /// material. For example, a material with GetYBh "RemoveFromA936" maps to ration "JZ020".
        /// </summary>
        private void UpdateDiMoMaterials(XmItem xmItem)
        {
            if (xmItem == null)
            {
                return;
            }

            if (!AppSetting.IsYunNanSheng20Project())
            {
                return;
            }

            xmItem.AddDergfOfYn20();

            foreach (HLItem item in xmItem.HLItems)
            {
                // This list must stay in step with GetReplaceRationBh. A code accepted here with
                // no mapping there is skipped by the empty-string check below.
                if (!IsReplaceMaterial(item))
                {
                    continue;
                }

                string bh = GetReplaceRationBh(item.GetYBh());

                if (string.IsNullOrEmpty(bh))
                {
                    continue;
                }

                // A null or empty lookup result skips the material. When several rations come
                // back, only the first is used.
                var rationDatas =
                    new RationNavigationManager().GetRationData(bh, true,
                        View.GetRationSelection(), false, false);
                if (rationDatas == null)
                {
                    continue;
                }

                if (rationDatas.Count == 0)
                {
                    continue;
                }

                // This temporary item only holds the converted materials. It is not added to the
                // tree and is dropped after copying.
                var newXmItem = new XmItem();
                DataConvertUtils.Data2DeItem(rationDatas[0], newXmItem);

                // LINQ OrderBy/ThenBy is stable, so materials that tie on ShDel and on type order
                // keep the order the ration conversion produced.
                List<HLItem> sortedItems = newXmItem.HLItems
                    .OrderBy(h => h.ShDel)
                    .ThenBy(x => CLLBHelper.GetMatTypeOrder(x.LB))
                    .ToList();
                CopyRationMaterials(item.BcpItems, sortedItems);
            }
        }

        /// <summary>
        /// Appends one new HLItem per material data. Each copy is marked IsJj true and IsZg false,
        /// and its JcSlExp is the text of SL, so YSSL and SL both start from SL. UpdateJe runs
        /// after all fields are set so the amount uses the copied prices and quantity. A null list
        /// or material list does nothing.
        /// </summary>
        private void AddMaterials(HLItem hlItem, HLList hlItems, IList<IMaterialData> materials)
        {
            if (hlItems == null)
            {
                return;
            }

            if (materials == null)
            {
                return;
            }

            foreach (IMaterialData material in materials)
            {
                HLItem hlItemNew = hlItems.NewItem();

                hlItemNew.BH = material.BH;
                hlItemNew.YBH = material.BH;
                hlItemNew.MC = material.MC;
                hlItemNew.DW = material.DW;
                hlItemNew.GG = material.GG;
                hlItemNew.PP = material.PP;

                hlItemNew.IsJj = true;
                hlItemNew.IsZg = false;

                hlItemNew.XTZZSL = material.ZZSL;
                hlItemNew.ZZSL = material.ZZSL;
                hlItemNew.SQJJ = material.SQJJ;
                hlItemNew.JJ = material.JJ;
                hlItemNew.SHJJ = material.SHJJ;
                hlItemNew.SQDJ = material.SQDJ;
                hlItemNew.DJ = material.DJ;
                hlItemNew.SHDJ = material.SHDJ;
                hlItemNew.LB = material.LB;
                hlItemNew.JcSlExp = material.SL.ToString();
                hlItemNew.YSSL = material.SL;
                hlItemNew.SL = material.SL;

                hlItemNew.CLINFOBH = material.CLINFOBH;

                hlItemNew.Jjkmc = material.Jjkmc;
                hlItemNew.UpdateJe();
            }
        }

        /// <summary>
        /// Maps a code to a fixed list of linked codes. Some target codes appear in more than one
        /// list. An empty, null or unmatched code gives an empty list, never null.
        /// </summary>
        private List<string> GetLinkedRationBhs(string bh)
        {
            List<string> bhs = new List<string>();
            if (string.IsNullOrEmpty(bh))
            {
                return bhs;
            }

            if (bh == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233790))
            {
                bhs.AddRange(new string[]
                {
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559288),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559312)
                });
            }
            else if (bh == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233814))
            {
                bhs.AddRange(new string[]
                {
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559336),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559312)
                });
            }
            else if (bh == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233838))
            {
                bhs.AddRange(new string[]
                {
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559360),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559384)
                });
            }
            else if (bh == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233862))
            {
                bhs.AddRange(new string[]
                {
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559408),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559432),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559456),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559480),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559504)
                });
            }
            else if (bh == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233886))
            {
                bhs.AddRange(new string[]
                {
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559432),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559456),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559480),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559504)
                });
            }
            else if (bh == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233910))
            {
                bhs.AddRange(new string[]
                {
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559528),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559552),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559576),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559600),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559624)
                });
            }
            else if (bh == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233934))
            {
                bhs.AddRange(new string[]
                {
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559648),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559672)
                });
            }
            else if (bh == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233958))
            {
                bhs.AddRange(new string[]
                {
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559696),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559720),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559744)
                });
            }
            else if (bh == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233982))
            {
                bhs.AddRange(new string[]
                {
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559768),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559792)
                });
            }
            else if (bh == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234006))
            {
                bhs.AddRange(new string[]
                {
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559816),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559840),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559864)
                });
            }
            else if (bh == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234030))
            {
                bhs.AddRange(new string[]
                {
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559816),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559840)
                });
            }
            else if (bh == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234054))
            {
                bhs.AddRange(new string[]
                {
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559816),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559840)
                });
            }

            return bhs;
        }

        /// <summary>
        /// Appends a copy of every item in hlItemsNew to hlItems, then copies each item's own
        /// sub-materials recursively. A null target or null source list means nothing is copied.
        /// </summary>
        private void CopyRationMaterials(HLList hlItems, List<HLItem> hlItemsNew)
        {
            if (hlItems == null)
            {
                return;
            }

            if (hlItemsNew == null)
            {
                return;
            }

            foreach (HLItem hlItem in hlItemsNew)
            {
                HLItem hlItemNew = hlItems.NewItem();

                hlItemNew.BH = hlItem.BH;
                hlItemNew.YBH = hlItem.YBH;
                hlItemNew.MC = hlItem.MC;
                hlItemNew.DW = hlItem.DW;
                hlItemNew.GG = hlItem.GG;
                hlItemNew.PP = hlItem.PP;

                hlItemNew.IsJj = true;
                hlItemNew.IsZg = false;

                hlItemNew.XTZZSL = hlItem.XTZZSL;
                hlItemNew.ZZSL = hlItem.ZZSL;
                hlItemNew.SQJJ = hlItem.SQJJ;
                hlItemNew.JJ = hlItem.JJ;
                hlItemNew.SHJJ = hlItem.SHJJ;
                hlItemNew.SQDJ = hlItem.SQDJ;
                hlItemNew.DJ = hlItem.DJ;
                hlItemNew.SHDJ = hlItem.SHDJ;
                hlItemNew.LB = hlItem.LB;
                hlItemNew.JcSlExp = hlItem.JcSlExp;
                hlItemNew.YSSL = hlItem.YSSL;
                hlItemNew.SL = hlItem.SL;

                // The copy's quantity expression becomes SL divided by 100 as text, while YSSL
                // follows the copied SL. For example, SL 250 gives JcSlExp "2.5" and YSSL 250.
                // ToString uses the current culture, so the decimal separator follows it.
                hlItemNew.JcSlExp = (hlItem.SL / 100d).ToString();
                hlItemNew.YSSL = hlItemNew.SL;

                hlItemNew.CLINFOBH = hlItem.CLINFOBH;

                hlItemNew.Jjkmc = hlItem.Jjkmc;
                hlItemNew.UpdateJe();

                CopyBcpItems(hlItemNew.BcpItems, hlItem.BcpItems);
            }
        }

        /// <summary>
        /// Copies depth-first from the second argument into the first. Unlike CopyRationMaterials,
        /// JcSlExp is copied unchanged with no division by 100. Recursion ends at a null or empty
        /// source sub-list.
        /// </summary>
        private void CopyBcpItems(HLList hlItems, HLList hlItemsNew)
        {
            if (hlItems == null)
            {
                return;
            }

            if (hlItemsNew == null)
            {
                return;
            }

            foreach (var hlItemNew in hlItemsNew)
            {
                var hlItem = hlItems.NewItem();

                hlItem.BH = hlItemNew.BH;
                hlItem.YBH = hlItemNew.YBH;
                hlItem.MC = hlItemNew.MC;
                hlItem.DW = hlItemNew.DW;
                hlItem.GG = hlItemNew.GG;
                hlItem.PP = hlItemNew.PP;
                hlItem.IsJj = true;
                hlItem.IsZg = false;
                hlItem.XTZZSL = hlItemNew.XTZZSL;
                hlItem.ZZSL = hlItemNew.ZZSL;
                hlItem.SQJJ = hlItemNew.SQJJ;
                hlItem.JJ = hlItemNew.JJ;
                hlItem.SHJJ = hlItemNew.SHJJ;
                hlItem.SQDJ = hlItemNew.SQDJ;
                hlItem.DJ = hlItemNew.DJ;
                hlItem.SHDJ = hlItemNew.SHDJ;
                hlItem.LB = hlItemNew.LB;
                hlItem.JcSlExp = hlItemNew.JcSlExp;
                hlItem.YSSL = hlItemNew.YSSL;
                hlItem.SL = hlItemNew.SL;
                hlItem.CLINFOBH = hlItemNew.CLINFOBH;
                hlItem.Jjkmc = hlItemNew.Jjkmc;
                hlItem.UpdateJe();

                CopyBcpItems(hlItem.BcpItems, hlItemNew.BcpItems);
            }
        }

        /// <summary>
        /// Maps the same five marker codes accepted by IsReplaceMaterial to ration codes. A null,
        /// empty or unlisted code returns string.Empty, which callers treat as "skip".
        /// </summary>
        private string GetReplaceRationBh(string str)
        {
            if (str.IsNullOrEmpty())
            {
                return string.Empty;
            }

            if (str == "RemoveFromA9873")
            {
                return "D1-3-12";
            }

            if (str == "RemoveFromA1555003")
            {
                return "D1-3-20";
            }

            if (str == "RemoveFromA936")
            {
                return "JZ020";
            }

            if (str == "RemoveFromA821")
            {
                return "D1-3-44";
            }

            if (str == "RemoveFromA919")
            {
                return "D1-3-68";
            }

            return string.Empty;
        }

        /// <summary>
        /// A null item is not a marker. Matching uses the original code from GetYBh with exact,
        /// case-sensitive comparison.
        /// </summary>
        private bool IsReplaceMaterial(HLItem a)
        {
            if (a == null)
            {
                return false;
            }

            string bh = a.GetYBh();
            if (bh == "RemoveFromA9873")
            {
                return true;
            }

            if (bh == "RemoveFromA1555003")
            {
                return true;
            }

            if (bh == "RemoveFromA936")
            {
                return true;
            }

            if (bh == "RemoveFromA821")
            {
                return true;
            }

            if (bh == "RemoveFromA919")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Post-processing shared by add and replace. When the first config flag is set, the
        /// combined form handles everything and the method returns right after SetCalcState(false).
        /// Otherwise it applies WjtzHelper adjustments, the latest material prices, a quantity
        /// taken from the parent, an optional conversion dialog and the template pick-up, in that
        /// order. It ends by clearing the calc state.
        /// </summary>
        private void AfterAddRation(IDocumentWorkspace workspace, XmItem deItem, InvokeDataActionKind kind = InvokeDataActionKind.Add)
        {
            string bh = null;
            XmItem parsentXm = null;

            if (AppSetting.ConfigRw.ValueAs<bool>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(379626)))
            {
                GuideActionHelper.ShowCombineForm(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(379956), deItem, workspace);
                deItem.SetCalcState(false);
                return;
            }

            // Codes passed to WjtzHelper.PerformWjtzForDe; the list is used exactly as written,
            // including repeated entries.
            var xxx = new string[] {
                        "10052_1-3-68"
                        ,"10053_1-3-68"
                        ,"10055_1-3-68"
                        ,"10056_1-3-68"
                        ,"10055_1-3-68"
                        ,"10055_1-3-68"
                        ,"10056_1-3-68"
                    };
            WjtzHelper.PerformWjtzForDe(deItem, xxx);

            ((Document)workspace.Document).GetHelpers().CljgHelper.ApplyLastestCljg(deItem);

            if (deItem.IsDex() &&
                AppSetting.ConfigRw.ValueAs<bool>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(379818)))
            {
                // Only applies when the parent is a QdDeZx item. The ration's quantity becomes the
                // parent SL times the unit conversion factor. For example, parent SL 10 and factor
                // 100 give SlValue 1000. A zero factor clears SLBDS instead.
                parsentXm = deItem.ParentAs<XmItem>();
                if (parsentXm != null && parsentXm.IsQdDeZx())
                {
                    var sl = UnitConversionConfig.GetValue(parsentXm.DW, deItem.DW);
                    if (sl.IsNotEqZero())
                    {
                        deItem.SlValue = parsentXm.SL * sl;
                    }
                    else
                    {
                        deItem.SLBDS = string.Empty;
                    }
                }
            }

            bh = deItem.BH;
            // For the listed provinces and IsNeiMengGu, the conversion lookup key is BHBM instead
            // of BH.
            if (AppSetting.CurProvince == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173054)
                || AppSetting.CurProvince == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173108)
                || AppSetting.CurProvince == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173118)
                || AppSetting.CurProvince.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173128))
                || AppSetting.IsNeiMengGu())
            {
                bh = (string)deItem.BHBM;
            }

            // The dialog opens modally only when the key has an entry in HsItems; otherwise the
            // step is skipped silently.
            if (CrhsUtils.HsHelper.HsItems.ContainsKey(bh))
            {
                var dialog = new DedjhsForm2();
                dialog.CurXmItem = deItem;
                dialog.CrHsItem = CrhsUtils.HsHelper.HsItems[bh];
                dialog.DocumentWorkspace = workspace;
                dialog.Init();
                dialog.ShowDialog();
            }

            // Then the template items whose range covers the quota are offered (the combined form above does it in one).
            PickUpTemplateItems(workspace, deItem);

            deItem.SetCalcState(false);
        }

        /// <summary>
        /// Shows the template pick-up form only when some template's DebmFw range list covers the
        /// ration's BH. DebmFw is split on ';' and ','; for example, "A;B,C" gives ranges A, B and
        /// C, each tested with BmInRange. When the dialog returns OK, the parent gets SetQdCsGs and
        /// the selected index decides where AddMbDe puts the templates.
        /// </summary>
        private void PickUpTemplateItems(IDocumentWorkspace workspace, XmItem curDataObj)
        {
            string djKey = curDataObj.BH;
            var xmPickUp = PickUpMbItemHelper.GetPickUpMbItem();

            if (xmPickUp.Find(pk => pk.DebmFw.Split(new char[] { ';', ',' })
                    .Any(fw => DeBmUtils.BmInRange(djKey, fw))) == null)
            {
                return;
            }

            using (var form = new 提取模板项目窗体(workspace, xmPickUp, curDataObj, false))
            {
                form.Init(xmPickUp, new List<XmItem>() { curDataObj });
                form.ShowDialog();

                if (form.DialogResult != DialogResult.OK)
                {
                    return;
                }

                int skIndex = form.SelectedIndex;
                cxTreeList nowTreeList = form.tlMain;
                RationNavigationManager helper = new RationNavigationManager();

                XmItem peviousXmItem = curDataObj.ParentAs<XmItem>();
                if (peviousXmItem != null)
                {
                    peviousXmItem.SetQdCsGs();
                }

                // Outside IsQdjj mode, choice 0 adds under the catalog's top-level items. Choices
                // 1 and 2 use _curParentNode. Any other index adds nothing.
                if (!((GcCatalog)workspace.Document).IsQdjj())
                {
                    if (skIndex == 0)
                    {
                        _pickUpMbHelper.AddMbDe(workspace, nowTreeList, skIndex, helper, curDataObj, null,
                            (XmList)curDataObj.ReversalParent<GcCatalog>(false).XmItems, null);
                        return;
                    }

                    if (skIndex == 1 || skIndex == 2)
                    {
                        _pickUpMbHelper.AddMbDe(workspace, nowTreeList, skIndex, helper, curDataObj, null, null, _curParentNode);
                    }

                    return;
                }

                // In IsQdjj mode, choices 0 to 2 all need a parent item, and nothing is added when
                // the ration has none.
                if ((skIndex == 0 || skIndex == 1 || skIndex == 2) && peviousXmItem != null)
                {
                    _pickUpMbHelper.AddMbDe(workspace, nowTreeList, skIndex, helper, curDataObj, peviousXmItem, null, _curParentNode);
                }
            }
        }

        /// <summary>
        /// 在树中显示更新项
        /// </summary>
        /// <param name="node">父节点</param>
        /// <param name="xmItems">XmList(项目列表)</param>
        private void BindChildNodes(TreeListNode node, XmList xmItems)
        {
            // A null node is ignored. Existing child nodes are cleared first, so repeated calls
            // rebuild the subtree rather than duplicating it. Each recursive call nests its own
            // BeginUnboundLoad/EndUnboundLoad pair inside the caller's.
            if (node == null)
            {
                return;
            }

            TreeListNode thisNode;
            node.Nodes.Clear();
            OperatingTreeList.BeginUnboundLoad();

            foreach (XmItem xmItem in xmItems)
            {
                thisNode = (TreeListNode)OperatingTreeList.AppendObjectPlus(node, xmItem);
                BindChildNodes(thisNode, (XmList)xmItem.XmItems);
            }

            OperatingTreeList.EndUnboundLoad();
        }
    }
}
