/*
 * Adds a child fee item under the focused row's parent, or under the focused row itself when it is
 * top-level. It numbers the new item, adds a matching tree node and refreshes the view. It returns
 * an undo group holding the item's add memento.
 */
using System.Collections.Generic;
using RaldaZa;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace 暂列金额明细表.Actions.Derived_Actions {
  [Cmd("暂列金明细.增加子项")]
  public class 增加子项 : FeeViewAction<IBaseFeeFormExpansion> {
    #region Instance Field
    private readonly IBaseFeeFormExpansion fyView;
    #endregion

    public 增加子项(IBaseFeeFormExpansion fyView) : base(fyView) {
      this.fyView = fyView;
    }

    #region Instance Method
    public override RaldaZa.QD2013.IHistoryMemento PerformAction(RaldaZa.QD2013.IDocumentWorkspace workspace) {

      var treeView = (cxTreeList)FyView.OperatingTreeList;
      // With no focused node, or one not tagged with a FyItem, nothing is changed and no history
      // is returned.
      if (treeView.FocusedNode == null) {
        return null;
      }
      if (!(treeView.FocusedNode.Tag is FyItem)) {
        return null;
      }

      List<IMemento> historyMonitor = new List<IMemento>();
      CheckView();

      FyItem parentItem = null;
      if (treeView.FocusedNode.ParentNode != null) {
        parentItem = treeView.FocusedNode.ParentNode.Tag as FyItem;
      } else {
        parentItem = treeView.FocusedNode.Tag as FyItem;
      }
      if (parentItem == null) {
        return null;
      }

      FyItem childs = parentItem.FyItems.Add();
      // For example, a parent IndexInList of 2 and a child IndexInList of 0 give "3.1".
      childs.BH = childs.ParentAsFyItem().IndexInList() + 1 + "." + (childs.IndexInList() + 1);
      historyMonitor.Add(childs.GenerateMemento(MementoKind.Add, new string[0]));
      // This uses the same parent choice as the model, so the tree node sits under the node for
      // the item's parent.
      var newNode = (treeView.FocusedNode.ParentNode ?? treeView.FocusedNode).Nodes.Add(childs);
      treeView.ExpandAll();
      FyView.RefreshData();
      treeView.FocusedNode.Selected = false;
      newNode.Selected = true;
      // Focus moves to the tree's last top-level node, which need not be the new node.
      treeView.FocusedNode = treeView.Nodes.LastNode;

      return new ElementHistoryMementoGroup("增加子项", historyMonitor);
    }
    #endregion
  }
}
