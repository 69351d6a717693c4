/*
 * Copies values from the tree list's query object into a tree node's columns. ReloadNodeValue
 * records the node as MainsNode and, when asked, runs SqlReloadNodeValue on it. For a node other
 * than MainsNode, that method first tries to move the query to the node's child. If the move
 * fails, it copies values from the query's current position and stops. Otherwise it loads the
 * cursor table's data when needed and then copies. A column is filled once for each band attribute
 * that its SQL field name contains.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Data;
using RaldaZa.UIControl.Common;
using RaldaZa.UIControl.ExLayout2;
using RaldaZa.UIControl.Properties;
using RaldaZa.UIControl.SelectItemList;
using RaldaZa.UIControl.Sql;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using RaldaZa.Utils;
using DevExpress.XtraTreeList.Columns;
using System.Linq;
using RaldaZa.UIControl.Utils;
using DevExpress.XtraTreeList.ViewInfo;
using QDDocument;
using System.IO.Compression;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Controls;
using RaldaZa.UIControl.Editor;
using TreeListColumn = DevExpress.XtraTreeList.Columns.TreeListColumn;
using GCAnalysis2.AnlzModels;

namespace RaldaZa.UIControl
{
    #region 扩展协助对象

    /// <summary>
    /// 扩展协助对象.
    /// </summary>
    partial class TreeListExHelper
    {
        #region 树列表信息展示编辑

        /// <summary>
        /// 当前节点主表下的工程分段.
        /// </summary>
        public Dictionary<string, List<string>> CurrentMainTablesRangs = new Dictionary<string, List<string>>();
        /// <summary>
        /// 树节点信息对应的工程分段汇总.
        /// <para/>Key: 树节点层级Level.子工程工程层级Level = 0.0 </para>
        /// <para/>Val: 工程分段汇总.Where(s => !CurrentMainTablesRangs.ValString(0).Contains(s)) </para>
        /// </summary>
        Dictionary<string, List<string>> prjRangs = new Dictionary<string, List<string>>();

        /// <summary>
        /// Node last passed to ReloadNodeValue. SqlReloadNodeValue moves the query to a child only
        /// for nodes that differ from this one.
        /// </summary>
        TreeListNode MainsNode;

        public void ReloadNodeValue(TreeListNode node, bool sqlreload)
        {
            // This is set before the reload, so the node passed on equals MainsNode and the child
            // move is skipped.
            MainsNode = node;
            if (sqlreload)
                SqlReloadNodeValue(node);
        }

        #region 从Sql查询当前节点的值

        /// <summary>
        /// 从Sql查询当前节点的值.
        /// </summary>
        /// <param name="currentNode"></param>
        void SqlReloadNodeValue(TreeListNode currentNode)
        {
            var tl = TreeList;
            var cn = tl.CurrsorTableName;
            var qdQuery = tl.MyQuery;
            if (currentNode != MainsNode)
                if (!qdQuery.MoveToChild(currentNode, true))
                #region 指向自身
                {
                    // In this branch the query is not moved and no data is loaded, so values are
                    // read from wherever the query currently points.
                    for (int cinc = 0, cn2 = this.TreeList.Columns.Count; cinc < cn2; cinc++)
                    {
                        foreach (var item in Bands)
                        {
                            var indx = item.Value;
                            string fieldName = this.TreeList.Columns[cinc].FieldName;
                            string sqlFieldName = SqlSentence.ObtainSqlFieldName(fieldName);

                            foreach (var attr in indx.Attrs)
                                if (sqlFieldName.Contains(attr))
                                {
                                    var val = qdQuery.FieldValue_(sqlFieldName);
                                    TreeList.SetNodeValue(currentNode, fieldName, val, false);
                                }
                        }
                    }

                    return;
                }
            #endregion

            // The cursor table's data is read through CurrentSqlHelper only when NeededLoadData
            // reports that it is needed.
            if (qdQuery.NeededLoadData(cn, true))
            {
                qdQuery.LoadData(cn, SqlHelper.CurrentSqlHelper.CreateDataReaderAllValue(cn), null);
            }

            for (int inc = 0, incCount = this.TreeList.Columns.Count; inc < incCount; inc++)
            {
                foreach (var item in Bands)
                {
                    string fieldName = this.TreeList.Columns[inc].FieldName;
                    string sqlFieldName = SqlSentence.ObtainSqlFieldName(fieldName);

                    var indx = item.Value;
                    foreach (var attr in indx.Attrs)
                        if (sqlFieldName.Contains(attr))
                        {
                            var val = qdQuery.FieldValue_(sqlFieldName);
                            TreeList.SetNodeValue(currentNode, fieldName, val, false);
                        }
                }
            }
        }

        #endregion

        #endregion

        #region 杂项

        /// <summary>
        /// 获取列规则.
        /// </summary>
        /// <param name="refColumn"></param>
        /// <returns></returns>
        public static string GetColumnRule(TreeListColumn refColumn)
        {
            // Static; the rule comes from the shared CurrentSqlHelper instance.
            var rule = SqlHelper.CurrentSqlHelper.GetColumnRule(refColumn);
            return rule;
        }

        #endregion
    }

    #endregion
}
