/*
 * Helpers for the material summary form: they put back or take out nodes of the filter tree, take
 * a toolbar item, band or column off the main grid, and recalculate a summary row's item. Both
 * node handlers skip rows whose data is not a ClHzItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Interface;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.材料汇总.Helper;

namespace RaldaZa.QD2013.材料汇总
{
    public partial class MaterialSummaryYgForm : BaseDocumentExpansionView, IElementSelector, IMaterialSummaryView
    {
        #region Constructors

        #endregion

        #region Members

        #endregion

        #region Commands

        #endregion

        #region Listeners

        #endregion

        #region Overriden Members

        #endregion

        #region Helper Methods

        /// <summary>
        /// The pair's key is ignored here; only the node in Value is removed.
        /// </summary>
        private void RemoveTreeNode(KeyValuePair<int, TreeNode> pair)
        {
            treeViewFilter.Nodes.Remove(pair.Value);
        }

        /// <summary>
        /// Key is the insertion index, so it must lie within the current node count. The Contains
        /// check makes re-inserting a node already present a no-op, so nothing is added twice.
        /// </summary>
        private void InsertTreeNode(KeyValuePair<int, TreeNode> pair)
        {
            if (!treeViewFilter.Nodes.Contains(pair.Value))
            {
                treeViewFilter.Nodes.Insert(pair.Key, pair.Value);
            }
        }

        private void ProcessToolStripItem(ToolStripItem item)
        {
            RemoveToolStripItem(toolStripMain.Items, item);
        }

        /// <summary>
        /// Recalculates the item against the Dwgc returned by ReversalParent&lt;Dwgc&gt;(true) on
        /// the active catalog.
        /// </summary>
        private void HandleClHzNode(TreeListNode node)
        {
            ClHzItem item = node.DataAs<ClHzItem>();
            if (item == null)
            {
                return;
            }
            CalcItemAboutYg(item, ((QObject)Workspace.ActiveCatalog).ReversalParent<Dwgc>(true));
        }

        /// <summary>
        /// Does the same as HandleClHzNode, for the command path.
        /// </summary>
        private void HandleClHzNodeCommand(TreeListNode node)
        {
            ClHzItem item = node.DataAs<ClHzItem>();
            if (item == null)
            {
                return;
            }
            CalcItemAboutYg(item, ((QObject)Workspace.ActiveCatalog).ReversalParent<Dwgc>(true));
        }

        private void ProcessBand(TreeListBand band)
        {
            RemoveBand(GetBands(treeListClHz), band);
        }

        /// <summary>
        /// The column is removed only when treeListClHz already holds it, so an absent column
        /// leaves the grid unchanged.
        /// </summary>
        private void ProcessColumnIfPresent(TreeListColumn column)
        {
            if (((IEnumerable<TreeListColumn>)GetColumns(treeListClHz)).Contains(column))
            {
                RemoveColumn(GetColumns(treeListClHz), column);
            }
        }

        #endregion

        #region Service interfaces - public
        /// <summary>
        /// Explicit interface member: callers holding IMaterialSummaryView get the form's own
        /// Workspace.
        /// </summary>
        IDocumentWorkspace IMaterialSummaryView.Workspace
        {
            get { return Workspace; }
        }



        #endregion

        #region Service interfaces - private

        #endregion
    }
}
