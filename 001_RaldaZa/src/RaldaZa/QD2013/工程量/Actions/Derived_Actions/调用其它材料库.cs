/*
 * Lets the user pick materials from another material library and adds each one as a new item in
 * the operating tree list, returning an undo group. PerformAction first needs a selected item, and
 * refuses when that item is of type Qdx in an IsQdjj document. Tree edits are bracketed by
 * BeginUnboundLoad and EndUnboundLoad. For each picked material, the code copies its fields into a
 * new HLItem, wraps that in a new XmItem, and either appends it or inserts it after the selection.
 * Each added item contributes an Add memento, and the mementos come back as one group or as null.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("调用其它材料库")]
    public class 调用其它材料库 : FbfxViewAction
    {
        public 调用其它材料库(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {

        }

        /// <summary>
        /// Returns null when nothing is selected, when the Qdx check refuses, when the picker gives
        /// null, or when no item was added.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            var xmItem = SelectItem;
            if (xmItem == null)
            {
                return null;
            }

            if (xmItem.XmType == XmElementType.Qdx && workspace.Document.IsQdjj())
            {
                MessageBox.Show("当前清单项不能调用其它材料库。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }

             // Collects one Add memento per inserted item; if it stays empty, nothing is recorded
             // in history.
             var ms = new List<IMemento>();
                do
                {
                    TreeListNode nodeSource = null;
            XmList xmList = null;
                    XmItem selectXm = null;
                    // The finally block closes the unbound load on every exit path, including the
                    // early return when the picker yields null.
                    OperatingTreeList.BeginUnboundLoad();
                    try
                    {
                        // If GetSelectObj fails, no items are inserted, but the catalog is still
                        // recalculated and the view refreshed.
                        if (GetSelectObj(out nodeSource, out xmList, out selectXm))
                        {
                            //引用材料

                            var materials = OtherMatTableForm.SelectOtherMaterial(RaldaZa.Framework.Core.App.CurrentProjectFile, null);
                            if (materials == null)
                                return null;

                            // Each insertion increments count first, so items land in pick order
                            // right after the selection. For example, with the selection at index
                            // 3 and two materials, they go to indexes 4 and 5. nodeSource moves to
                            // each new node so the tree keeps the same order.
                            int  count = (selectXm == null) ? 0 : selectXm.IndexInList();
                            foreach (var cci in materials)
                            {
                                // The loop body runs exactly once per material.
                                do
                                {
                                    var ht = new HLItem();
                                    ht.MC = cci.MC;
                                    ht.BH = cci.BH;
                                    // YBH keeps the library code even if BH is later replaced by
                                    // CheckAndNewMaterialBH.
                                    ht.YBH = cci.BH;
                                    ht.GG = cci.GG;
                                    ht.JcSlExp = cci.FDJ;
                                    ht.CLINFOBH = cci.CLINFOBH;
                                    ht.XXJ = cci.DJ;
                                    ht.PP = cci.PP;
                                    ht.DW = cci.DW;
                                    ht.DJ = cci.DJ;
                                    ht.LB = cci.LB;
                                    ht.FDJ = cci.FDJ;
                                    ht.XTZZSL = ZzSlHelper.GetZzsl(ht.BH, null);
                                    // ZZSL starts equal to the XTZZSL value that is looked up by
                                    // the material's BH.
                                    ht.ZZSL = ht.XTZZSL;
                                    ht.SHDJ = cci.SHDJ;

                                    WjtzHelper.PerformWjtzForCl(ht, new string[] { "ZB" });

                                    var xm = new XmItem();
                                    xm.MC = cci.MC;
                                    xm.BH = ht.YBH;
                                    xm.DW = cci.DW;
                                    xm.GCLB = workspace.Document.GetHelpers().QfLbHelper.GetXmQfLb(xm, "");
                                    xm.HLItems.Add(ht);
                                    // Only when the check returns true does the item take the
                                    // HLItem's possibly changed BH; otherwise it keeps YBH.
                                    if (workspace.Document.GetHelpers().CljgHelper.CheckAndNewMaterialBH(ht, false))
                                    {
                                        xm.BH = ht.BH;
                                    }

                                    if (workspace.Document.IsQdjj())
                                    {
                                        // In an IsQdjj document, a missing or Qdx selection
                                        // appends the item under ActiveTopNode and ActiveTopXm;
                                        // any other selection inserts it into the xmList that
                                        // GetSelectObj returned.
                                        if (selectXm == null || selectXm.IsQdx())
                                        {
                                            View.OperatingTreeList.AppendObject(ActiveTopNode, xm);
                                            ActiveTopXm.XmItems.Add(xm);
                                        }
                                        else
                                        {
                                            count++;
                                            xmList.Insert(count, xm);
                                            nodeSource = View.OperatingTreeList.InsertObject(nodeSource, xm, InsertNodePosition.inpAfter);
                                        }
                                    }
                                    else if (selectXm == null)
                                    {
                                        // Outside IsQdjj, the XmList property is used, not the
                                        // local xmList, and the item goes to the tree's root.
                                        XmList.Add(xm);
                                        View.OperatingTreeList.AppendObject(null, xm);
                                    }
                                    else
                                    {
                                        count++;
                                        XmList.Insert(count, xm);
                                        nodeSource = View.OperatingTreeList.InsertObject(nodeSource, xm, InsertNodePosition.inpAfter);
                                    }
                                    // The item is flagged with SetCalced before the catalog
                                    // recalculation below.
                                    ms.Add(xm.GenerateMemento(MementoKind.Add));
                                    xm.SetCalced(false, true);
                                } while (false);
                            }
                        }

                        View.CalcActiveCatalog(false);
                        View.RefreshView(true);
                    }
                    finally
                    {
                        OperatingTreeList.EndUnboundLoad();
                    }
                }
                while (false);
                if (ms.Count > 0)
                {
                    // All additions from one run form a single history entry.
                    return new ElementHistoryMementoGroup("填充数据", ms);
                }
                return null;
        }
    }
}
