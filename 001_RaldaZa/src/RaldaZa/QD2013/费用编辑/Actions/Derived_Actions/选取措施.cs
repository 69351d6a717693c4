/*
 * Lets the user pick entries in ChooseCsFrm and copies the ones with Xz set into the FyItem model
 * and into the view's tree list. On OK, PerformAction walks the chosen ChooseCsItem tree with a
 * recursive delegate. At each level it finds the child FyItem with a matching MC or creates one,
 * and appends a tree node for each new item. Every item it creates adds an Add memento to one
 * list, which is returned as a single history group. Existing children with the same MC are
 * reused, so repeating a selection adds nothing.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.费用编辑.Forms.措施费;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.选择措施项;
using RaldaZa.UIControl;
using 费用编辑.Actions;
using 费用编辑.Forms;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
      [Cmd("措施.选取措施")]
      public class 选取措施 : FeeViewAction<IBaseFeeFormExpansion>
      {
            public 选取措施(IBaseFeeFormExpansion baseFeeForm)
                  : base(baseFeeForm)
            {
            }

            /// <summary>
            /// Returns null when the dialog is not closed with OK. Otherwise it returns a group
            /// that holds one memento per FyItem created, in creation order, with each parent
            /// before its children.
            /// </summary>
            public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
            {
                  // The using block disposes the dialog on every path, including when the delegate
                  // throws.
                  using (ChooseCsFrm frm = new ChooseCsFrm((string)workspace.ActiveCatalog.GetRealRation()))
                  {
                        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                              ChooseCsItem citem = frm.CheckedChooseCsItem;

                              cxTreeList treeList;

                              List<IMemento> mtlist;

                              Action<TreeListNode, ChooseCsItem> action;

                              mtlist = new List<IMemento>();

                              // Called before FyView's tree list is read on the next line.
                              base.CheckView();

                              treeList = (cxTreeList)this.FyView.OperatingTreeList;

                              // The delegate calls itself, and C# only lets the lambda use action
                              // if the variable is definitely assigned before the lambda is built.
                              action = null;

                              // Takes a tree node, or null when the tree is empty, and the
                              // ChooseCsItem to place beneath that node's FyItem.
                              action = new Action<TreeListNode, ChooseCsItem>(
                                    (node, item) =>
                                          {
                                                FyItem fy, feeItem;

                                                FyTable csTable;

                                                feeItem = null;

                                                // Only the top call can pass null, and only when the
                                                // tree has no root. It then creates a root item in
                                                // the catalog's FyCs table. If no such table exists,
                                                // feeItem stays null and the check below throws.
                                                if (node == null)
                                                {
                                                      csTable = workspace.ActiveCatalog.FyTables.Find(f => f.FyType == FyTableType.FyCs);

                                                      if (csTable != null)
                                                      {
                                                            fy = csTable.Add();
                                                            // MC is set from a looked-up string, and another
                                                            // looked-up string is passed to SetFyItemProp below.
                                                            fy.MC = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142858);

                                                            base.SetFyItemProp(fy, this.FyView.FyTable.FyItems,
                                                                    this.FyView.GetFyTableType(), true, "",
                                                                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O
                                                                            .YOOnZ6LLN90(251950));

                                                            node = treeList.AppendObject(null, fy);

                                                            // feeItem is read back from the new node's Tag, so
                                                            // the rest of the delegate works the same way for
                                                            // new roots and for existing ones.
                                                            feeItem = node.Tag as FyItem;

                                                            mtlist.Add(fy.GenerateMemento(MementoKind.Add));
                                                      }
                                                }
                                                else
                                                      feeItem = node.Tag as FyItem;

                                                if (feeItem == null)
                                                      throw new Exception(
                                                              HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O
                                                                      .YOOnZ6LLN90(523050));

                                                FyItem ext = null;
                                                TreeListNode item2 = null;

                                                // When a child with the same MC already exists, it
                                                // is reused and no memento is added. Its tree node
                                                // is found by scanning the node's direct children,
                                                // and if several children match, the last match is
                                                // kept.
                                                if (feeItem.FyItems.Find(p => p.MC == item.Mc) != null)
                                                {
                                                      ext = feeItem.FyItems.Find(p => p.MC == item.Mc);

                                                      foreach (TreeListNode nd in node.Nodes)
                                                      {
                                                            if (nd.DataAs<FyItem>() == null)
                                                                  continue;

                                                            if (nd.DataAs<FyItem>().MC == item.Mc)
                                                                  item2 = nd;
                                                      }
                                                }
                                                else
                                                {
                                                      // New children get their BH and MC from the
                                                      // ChooseCsItem and are appended under the current
                                                      // node.
                                                      ext = feeItem.FyItems.Add();
                                                      base.SetFyItemProp(ext, this.FyView.FyTable.FyItems,
                                                              this.FyView.GetFyTableType(), true, "",
                                                              item.Bl);
                                                      ext.BH = item.Bm;

                                                      ext.MC = item.Mc;

                                                      mtlist.Add(ext.GenerateMemento(MementoKind.Add));

                                                      item2 = treeList.AppendObject(node, ext);
                                                }

                                                foreach (ChooseCsItem item1 in item.CsItems)
                                                {
                                                      FyItem leaf;

                                                      // An entry whose Xz is false is skipped along with
                                                      // its whole subtree.
                                                      if (item1.Xz == false)
                                                            continue;

                                                      // Entries that have sub-entries recurse with item2
                                                      // as the parent node. The inner call then finds or
                                                      // creates their own FyItem under ext.
                                                      if (item1.CsItems.Count > 0)
                                                            action(item2, item1);
                                                      else
                                                      {
                                                            // A leaf whose MC is already under ext is skipped.
                                                            // For example, if a first run adds parent A with
                                                            // leaves A1 and A2, that run collects 3 mementos.
                                                            // Rerunning with A2 and a new A3 adds only A3 and
                                                            // collects 1.
                                                            if (ext.FyItems.Find(p => p.MC == item1.Mc) != null)
                                                                  continue;

                                                            leaf = ext.FyItems.Add();

                                                            base.SetFyItemProp(leaf, this.FyView.FyTable.FyItems,
                                                                    this.FyView.GetFyTableType(), true, "",
                                                                    item1.Bl);

                                                            leaf.BH = item1.Bm;
                                                            leaf.MC = item1.Mc;

                                                            mtlist.Add(leaf.GenerateMemento(MementoKind.Add));

                                                            treeList.AppendObject(item2, leaf);
                                                      }
                                                }
                                          });

                              // If the top item is unchecked, or the dialog found no trade,
                              // nothing is added, but an entry holding an empty memento list is
                              // still returned.
                              if (citem != null && citem.Xz)
                                    action(
                                          treeList.Nodes.Count > 0 ? treeList.Nodes[0] : null,
                                          citem);

                              // Expands all nodes so that the added items are visible, including
                              // those nested several levels down.
                              treeList.ExpandAll();

                              // Every memento collected during the walk is returned in one group
                              // under a looked-up name. When nothing was created, the list passed
                              // here is empty.
                              return new ElementHistoryMementoGroup(
                                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O
                                          .YOOnZ6LLN90(523136),
                                    mtlist);
                        }
                  }

                  return null;
            }
      }
}
