/*
 * Pastes fee items from the clipboard into the active fee table, directly after the focused row,
 * or at position 0 when no row is focused. Each pasted item is inserted into the list and the tree
 * at the same index, prepared with AfterPaste and recorded as an Add memento. Afterwards Setdlqf
 * and a recalculation of the active catalog run, and all the mementos are returned as a single
 * undo group named for the paste.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Properties;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 费用编辑.Actions;
using 费用编辑.Forms;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("综合单价粘帖")]
    public class 综合单价粘帖 : FeeViewAction<IBaseFeeFormExpansion>
    {
        public 综合单价粘帖(IBaseFeeFormExpansion baseFeeForm) : base(baseFeeForm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            HistoryMemento history = null;
            List<IMemento> mementos = new List<IMemento>();
            CheckView();

            int startIndex = 0;
            if (FyView.FyTable == null) return null;
            FyList dest = FyView.FyTable.FyItems;
            cxTreeList tv = FyView.OperatingTreeList;
            TreeListNode node = tv.FocusedNode;
            if (node != null)
            {
                FyItem item = node.Tag as FyItem;
                if (item == null) throw new Exception("需要选定一个节点方可操作！");

                // Inserts begin one past the focused item, so with the focused item at index 3 the
                // pasted items start at 4.
                startIndex = item.IndexInList() + 1;
                // The data refresh runs at most once per active item, because the flag is set
                // whatever its previous value.
                if (!((XmItem)FyView.GetActiveXmItem()).DlqfRefreshed)
                {
                    FyView.RefreshData();
                }
                ((XmItem)FyView.GetActiveXmItem()).DlqfRefreshed = true;
                // dest is read again after the possible refresh so that the inserts go to the
                // table's current list.
                dest = FyView.FyTable.FyItems;
            }

            IEnumerable<FyItem> items = ClipboardUtils.ReadFromClipboardAs<FyItem>();
            // When the clipboard yields nothing, this returns null before any insert, Setdlqf call
            // or recalculation.
            if (items == null) return history;

            if (items.Count() > 0)
            {
                // Walking backwards while inserting at one fixed index keeps clipboard order: with
                // A,B at index 4, B goes in first, then A pushes it to 5. Focus ends on the node
                // of the first clipboard item.
                for (int j = items.Count() - 1; j >= 0; j--)
                {
                    var nItem = items.ElementAt(j);
                    dest.Insert(startIndex, nItem);
                    nItem.AfterPaste();
                    mementos.Add(nItem.GenerateMemento(MementoKind.Add));
                    TreeListNode newNode = tv.InsertObject(startIndex, null, nItem);
                    if (newNode != null)
                    {
                        tv.FocusedNode = newNode;
                    }
                }
            }
            Setdlqf(workspace);
            history = new ElementHistoryMementoGroup("粘帖", mementos);
            workspace.Calcer.CalcActiveCatalog(true);
            return history;
        }
    }
}
