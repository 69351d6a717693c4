/*
 * Builds the batch fee-setting tree and gathers data for it. LoadRowData appends catalog nodes
 * recursively, LoadParams collects property items by name, and UpdateFlItems merges fee item codes
 * into an ordered list.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.取费设置
{
    /// <summary>
    /// 批量取费设置
    /// </summary>
    public partial class BatchSetFee_YN : Form
    {

        #region 加载数据
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="gcCatalog"></param>
        /// <param name="parentNode"></param>
        private void LoadRowData(GcCatalog gcCatalog, TreeListNode parentNode)
        {
            if (gcCatalog == null)
            {
                return;
            }

            // The returned node becomes the parent for this catalog's children, so the tree keeps
            // the catalog hierarchy.
            var Node = this.tlBatchConfigs.AppendObject(parentNode, gcCatalog);
            foreach (GcCatalog z in gcCatalog.GetCatalogs())
            {
                // Fxgc children are not added, and because recursion stops here, none of their
                // descendants are added either.
                if (z is RaldaZa.QD2013.Model.Fxgc)
                {
                    continue;
                }
                LoadRowData(z, Node);
            }
        }
        #endregion

        private void LoadParams(Dwgc x, Dictionary<string, GcProp> dictProp)
        {
            foreach (var m in x.PropItems)
            {
                if (m.InVisible)
                {
                    continue;
                }
                if (m.InVisible)
                {
                    continue;
                }
                if (string.IsNullOrEmpty(m.MC))
                {
                    continue;
                }
                // The first item with a given MC is kept. Later items with the same name,
                // including those from other Dwgc calls that share the dictionary, are ignored.
                if (dictProp.ContainsKey(m.MC))
                {
                    continue;
                }
                dictProp.Add(m.MC, m);
            }
        }

        private static void UpdateFlItems(Dwgc dwgc, string groupName, List<string> result)
        {
            // Because sfzc must be non-empty to match, an empty groupName never matches and the
            // list is left unchanged.
            var flItem = dwgc.FindElement<FlItem>(m => !string.IsNullOrEmpty(m.sfzc) && m.sfzc == groupName, true);
            if (flItem == null)
            {
                return;
            }

            foreach (var m in flItem.Items)
            {
                if (result.IndexOf(m.dm) != -1)
                {
                    //该模块中已经添加过该费用项目
                    continue;
                }
                // New codes go just before "工料机" and keep their own order. For example,
                // ["A","工料机"] with items B and C becomes ["A","B","C","工料机"].
                var i = result.IndexOf("工料机");
                if (i != -1)
                {
                    //如果存在工料机节点，则将费用项目指定到工料机节点之前
                    result.Insert(i, m.dm);
                }
                else
                {
                    //还没有添加这个费用项目
                    result.Add(m.dm);
                }
            }
        }
        
    }
}
