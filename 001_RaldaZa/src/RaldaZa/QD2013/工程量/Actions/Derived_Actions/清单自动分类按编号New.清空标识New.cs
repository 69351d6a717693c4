/*
 * Two commands for the quantity bill view. The first reclassifies the items of the shown list by
 * their code: items whose code does not fit the list are cloned into the other collection of the
 * active Fxgc, and the originals are dropped from the tree control and the model. It then
 * recalculates the catalog and returns the Add and Delete mementos as one history group. The
 * second clears the mark symbol and colour of the items picked in a dialog, and of their direct
 * children, and returns the property-change mementos as one group. Both commands return null when
 * nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;


namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.清单自动分类按编号")]
    public  class 清单自动分类按编号New : NewFbfxViewAction
    {
        public 清单自动分类按编号New(BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
          return  ListAutoClassify(workspace);
        }


        /// <summary>
        /// Returns null when there is no list or the active catalog is not an Fxgc, and also when
        /// no item had to move.
        /// </summary>
        public IHistoryMemento ListAutoClassify(IDocumentWorkspace workspace)
        {
            Fxgc curFxgc = workspace.ActiveCatalog as Fxgc;
            if (XmList!=null&&  curFxgc != null)
            {
                List<IMemento> iList = new List<IMemento>();
                List<IMemento> tList = new List<IMemento>();

                List<XmItem> ConList = null;
                // On a Cs list, items whose code is not classed as Cs go to XmItems; on any other
                // list, Cs-classed items go to CsItems. The chosen helper fills iList with the Add
                // mementos of the clones.
                if (XmListType == XmListType.Cs)
                {
                   ConList = GetXmDeleItems(workspace, curFxgc, iList);
                }
                else
                {
                    ConList = GetCsDeleItems(curFxgc, iList);
                }


                List<XmItem> deList = ConList;
                try
                {

                    // The finally block always pairs this with EndUnboundLoad, even if a deletion
                    // throws.
                    this.OperatingTreeList.BeginUnboundLoad();
                foreach (XmItem item in deList)
                {
                    TreeListNodes tnodes = this.OperatingTreeList.Nodes;
                    // Only top-level nodes are scanned, so nested nodes for the item are not
                    // matched here.
                    for (int n = 0; n < tnodes.Count; n++)
                    {
                        TreeListNode tn = tnodes[n];
                        if (tn.Tag == item)
                        {
                            this.OperatingTreeList.DeleteNodePlus(tn);
                            // Deleting a node shifts later nodes down by one, so the same index is
                            // checked again. With nodes [A, X, B] and X removed, index 1 then
                            // holds B.
                            n--;
                        }
                    }
                    // The Delete memento is generated before RemoveThis detaches the item.
                    tList.Add(item.GenerateMemento(MementoKind.Delete));

                    item.RemoveThis();
                }
                }
                finally
                {
                    this.OperatingTreeList.EndUnboundLoad();
                }
                // This puts the Delete mementos ahead of the clones' Add mementos in the group.
                iList.InsertRange(0, tList);
                // If no item matched, nothing was moved, so there is no recalculation and no
                // history entry.
                if (iList.Count <= 0)
                {
                    return null;
                }
                workspace.Calcer.CalcActiveCatalog(false);

                return new ElementHistoryMementoGroup(
                   StaticMembers.historyCenter.GetObject(1605), iList);
            }
            return null;
        }

        /// <summary>
        /// The matched originals are returned for the caller to delete; the clones are already in
        /// XmItems, and their Add mementos are in list.
        /// </summary>
        public List<XmItem> GetXmDeleItems(IDocumentWorkspace workspace, Fxgc curFxgc, List<IMemento> list)
        {
            List<XmItem> deList = new List<XmItem>();
            foreach (XmItem item in XmList)
            {
                if(!RaldaZa.QD2013.QDCommon.QdClassifyHelper.IsCsXmByBm(item.GetYbh()))
                {
                    XmItem clone_item = item.Clone() as XmItem;
                    if (clone_item != null)
                    {
                        curFxgc.XmItems.Add(clone_item);

                        list.Add(
                           clone_item.GenerateMemento(MementoKind.Add));
                    }
                    deList.Add(item);
                }
            }
            return deList;
        }

        /// <summary>
        /// This mirrors GetXmDeleItems, but it moves the Cs-classed items into CsItems.
        /// </summary>
        public List<XmItem> GetCsDeleItems(Fxgc curFxgc, List<IMemento> list)
        {

            List<XmItem> deList = new List<XmItem>();
            foreach (XmItem item in XmList)
            {
                if(RaldaZa.QD2013.QDCommon.QdClassifyHelper.IsCsXmByBm(item.GetYbh()))
                {
                    XmItem clone_item = item.Clone() as XmItem;
                    if (clone_item != null)
                    {
                        curFxgc.CsItems.Add(clone_item);

                        list.Add(
                           clone_item.GenerateMemento(MementoKind.Add));
                    }
                    deList.Add(item);
                }
            }
            return deList;


        }
 
    }


    [Cmd("工程量.清空标识")]
    public class 清空标识New : NewFbfxViewAction
    {
        public 清空标识New(BillQuantity.BillQuantityForm billQuantityForm)
       : base(billQuantityForm)
        {

        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Each memento is generated before the mark fields are reset, so it comes before the
            // change.
            Action<XmItem, List<IMemento>> action = delegate(XmItem 项目, List<IMemento> 备忘列表)
            {
                IMemento memento = 项目.GenerateMemento(MementoKind.ChangedPropValue);
                备忘列表.Add(memento);
                项目.MarkSymbol = "";
                项目.MarkColor = 0;
            };
            using (RaldaZa.QD2013.工程量.右键菜单窗体.清空标识窗体 qingkongbiaozhidialog = new RaldaZa.QD2013.工程量.右键菜单窗体.清空标识窗体())
            {
                qingkongbiaozhidialog.InitData(workspace, this.View.XmListType);
                qingkongbiaozhidialog.ShowDialog();
                if (qingkongbiaozhidialog.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // _CurCount counts each cleared item, children included. With one selected
                    // item that has two children, it reaches 3.
                    int _CurCount = 0;
                    List<IMemento> memeList = new List<IMemento>();
                    foreach (XmItem xitem in qingkongbiaozhidialog.获取选中的项目())
                    {
                        action.Invoke(xitem, memeList);
                        _CurCount++;
                        if (xitem.XmItems.Count() > 0)
                        {
                            // Only direct children are cleared; deeper descendants keep their
                            // marks.
                            foreach (XmItem sxitem in xitem.XmItems)
                            {
                                action.Invoke(sxitem, memeList);
                                _CurCount++;
                            }
                        }
                    }
                    // With nothing selected, or on cancel, the view is not refreshed and null is
                    // returned.
                    if (_CurCount > 0)
                    {
                        this.View.RefreshView(true);
                        return new ElementHistoryMementoGroup(
                                  StaticMembers.historyCenter.GetObject(1021), memeList);
                    }

                }
            }
            return null;
        }

    }
}
