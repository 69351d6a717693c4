/*
 * Lets the user pick materials from another material library and adds each one as a new XmItem
 * that wraps a single HLItem built from the material's fields. The command checks the selection,
 * opens the picker, then places each new item in both the data lists and the tree beside or under
 * the current selection. It records an Add memento per item, recalculates and refreshes the view,
 * and returns the mementos as one group so the addition can be undone as a single step.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using System.Windows.Forms;
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// The Cmd attribute binds this action to its command key.
    /// </summary>
    [Cmd("工程量.新调用其它材料库")]
    public class 调用其它材料库New:NewFbfxViewAction
    {
        public 调用其它材料库New(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {

        }

        /// <summary>
        /// Returns null when nothing is selected, the selection is blocked, the picker returns
        /// null, or no item was added.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            XmItem xmItem = null;
            List<IMemento> mementoList = null;
            CheckTreeList();
            XmItem selectItem = SelectItem;
            if (selectItem == null)
            {
                return null;
            }
            // In a Qdjj document a Qdx selection cannot take materials, so it shows a message box
            // and stops before the tree enters unbound load.
            if (selectItem.XmType == XmElementType.Qdx && workspace.Document.IsQdjj())
            {
                MessageBox.Show("", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            mementoList = new List<IMemento>();
            // Paired with EndUnboundLoad in the finally block, so the tree leaves unbound load
            // even on the early return after the picker or on an exception.
            OperatingTreeList.BeginUnboundLoad();
            try
            {
                TreeListNode selectNode = null;
                XmItem parentXm = null;
                XmList xmItems = null;
                // When GetSelectObj returns false, nothing is added, but the view is still
                // recalculated and refreshed.
                if (GetSelectObj(out selectNode, out xmItems, out parentXm))
                {
                    IEnumerable<IMaterialData> materials = OtherMatTableForm.SelectOtherMaterial("", null);
                    if (materials == null) { return null; }
                    // The index is incremented before each insert, so a parent at index 3 puts the
                    // first material at 4 and the second at 5; selectNode is moved to each new
                    // node so the tree keeps the same order.
                    int xmIndex = parentXm == null ? 0 : parentXm.IndexInList();
                    foreach (var material in materials)
                    {
                        HLItem hlItem = new HLItem() { MC = material.MC, BH = material.BH, YBH = material.BH, GG = material.GG, JcSlExp = "", CLINFOBH = material.CLINFOBH, XXJ = material.DJ, PP = material.PP, DW = material.DW, DJ = material.DJ, LB = material.LB, FDJ = material.FDJ };
                        // ZZSL starts equal to the looked-up XTZZSL.
                        hlItem.XTZZSL = ZzSlHelper.GetZzsl(hlItem.BH, null);
                        hlItem.ZZSL = hlItem.XTZZSL;
                        hlItem.SHDJ = material.SHDJ;
                        WjtzHelper.PerformWjtzForCl(hlItem, new string[] { "" });
                        xmItem = new XmItem() { MC = material.MC, BH = hlItem.YBH, DW = material.DW };
                        xmItem.GCLB = workspace.Document.GetHelpers().QfLbHelper.GetXmQfLb(xmItem, "");
                        xmItem.HLItems.Add(hlItem);
                        // When this returns true, the item takes the HLItem's BH, which can then
                        // differ from the YBH it was given at first.
                        if (workspace.Document.GetHelpers().CljgHelper.CheckAndNewMaterialBH(hlItem, false))
                        {
                            xmItem.BH = hlItem.BH;
                        }
                        // Qdjj documents insert after a Qdx parent in xmItems or else append to
                        // the active top node; other documents append at the root when there is no
                        // parent.
                        if (workspace.Document.IsQdjj())
                        {
                            if (parentXm != null && parentXm.IsQdx())
                            {
                                xmIndex++;
                                xmItems.Insert(xmIndex, xmItem);
                                selectNode = View.OperatingTreeList.InsertObject(selectNode, xmItem, InsertNodePosition.inpAfter);
                            }
                            else
                            {
                                View.OperatingTreeList.AppendObject(ActiveTopNode, xmItem);
                                ActiveTopXm.XmItems.Add(xmItem);
                            }
                        }
                        else if (parentXm == null)
                        {
                            XmList.Add(xmItem);
                            View.OperatingTreeList.AppendObject(null, xmItem);
                        }
                        else
                        {
                            xmIndex++;
                            XmList.Insert(xmIndex, xmItem);
                            selectNode = View.OperatingTreeList.InsertObject(selectNode, xmItem, InsertNodePosition.inpAfter);
                        }
                        if (JjCommon.IsShModel)
                        {
                            MultiDocumentHelper.SetItemAddType(xmItem, mementoList);
                        }
                        mementoList.Add(xmItem.GenerateMemento(MementoKind.Add));
                        // Marks the item for recalculation, which CalcActiveCatalog performs once
                        // after the loop.
                        xmItem.SetCalced(false,true);
                    }
                }
                View.CalcActiveCatalog(false);
                View.RefreshView(true);
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
            }
            // An empty list returns null, so no history entry is pushed.
            if (mementoList.Count > 0)
            {
                return new ElementHistoryMementoGroup("添加用户材料", mementoList);
            }
            else
            {
                return null;
            }

        }
    }
    
      
}
