/*
 * Copies the selected items of the operating tree list to the clipboard as a list of HLItem. Only
 * nodes on the shallowest selected level are copied, and no undo history is produced.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace RaldaZa.QD2013.消耗量.Actions.Derived_Actions
{
    //复制
    [Cmd("消耗量.复制")]
    public class CopyAction : XhlViewAction
    {
        public CopyAction(ConsumeCompositionsFrm consumeCompositionsFrm) : base(consumeCompositionsFrm)
        {
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            // Starting value for the search for the smallest selected node level.
            int minLevel = 9;
            // An empty selection returns at once and leaves the clipboard unchanged.
            if (OperatingTreeList.Selection.Count == 0)
            {
                return null;
            }
            foreach (TreeListNode node in OperatingTreeList.Selection)
            {
                // For example, a selection at levels 1, 2 and 1 gives minLevel 1.
                if (node.Level < minLevel)
                {
                    minLevel = node.Level;
                }
            }
            List<HLItem> clipboardItems = new List<HLItem>();
            foreach (TreeListNode node in OperatingTreeList.Selection)
            {
                // With levels 1, 2 and 1, the level-2 node is dropped here. Nodes whose Tag is
                // null are skipped as well.
                if (node.Level == minLevel)
                {
                    HLItem item = (HLItem)node.Tag;
                    if (item != null)
                    {
                        clipboardItems.Add(item);
                    }
                }
            }
            // If nothing was collected, the clipboard keeps its previous content.
            if (clipboardItems.Count > 0)
            {
                ClipboardUtils.CopyListToClipboard(clipboardItems, typeof(HLItem));
            }
            return null;
        }
    }
}
