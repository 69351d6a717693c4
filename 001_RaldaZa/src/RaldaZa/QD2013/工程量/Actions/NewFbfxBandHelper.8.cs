/*
 * Rebuilds the HLItems of 分部分项 XmItem entries from their 定额 ration items, starting at the focused
 * TreeList node. Each public action reads Owner.TreeList.FocusedNodePlus and does nothing when it
 * is null. Otherwise it passes the node to a private routine and then calls Owner.CalcCatalog. The
 * routines differ in scope: the focused item only, a recursive pass that also applies
 * SetShTpyeState and skips items with SL above zero, or a pre-order walk of the whole subtree.
 */
using System;
using System.Windows.Forms;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using ValnerexModel;

namespace RaldaZa.QD2013.工程量.Actions
{
    #region ElementListBandHelper<BillQuantityForm>
    public partial class NewFbfxBandHelper : ElementListBandHelper<BillQuantityForm>
    {

        #region 赋值

        //根据分部分项的定额数据更新分部分项的定额子目
        public void FbfxItemUpdateHlItems()
        {
            var currentNode = Owner.TreeList.FocusedNodePlus;
            if (currentNode == null) return;

            FbfxItemUpdateHlItems(currentNode);
            // Recalculation runs after the rebuild, so it sees the new HLItems.
            Owner.CalcCatalog();
        }

        //根据分部分项的定额数据更新下级项目及分部分项的定额
        public void FbfxItemUpdateChildrenAndSelfHlItems()
        {
            var currentNode = Owner.TreeList.FocusedNodePlus;
            if (currentNode == null) return;

            FbfxCatalogUpdateHlItemsTQ(currentNode);
            Owner.CalcCatalog();
        }

        //根据分部分项下定额数据更新所有的分部分项
        public void FbfxCatalogUpdateHlItems()
        {
            var currentNode = Owner.TreeList.FocusedNodePlus;
            if (currentNode == null) return;

            FbfxCatalogUpdateHlItems(currentNode);
            Owner.CalcCatalog();
        }

        /// <summary>
        /// Leaves the item untouched when the tag is not an XmItem, its type is not 分部分项, or it has
        /// no 定额 items, so an empty ration list never clears existing HLItems.
        /// </summary>
        private void FbfxItemUpdateHlItems(TreeListNode xmNode)
        {
            var xm = xmNode.Tag as XmItem;
            if (xm == null) return;

            if (xm.Type != ShType.分部分项) return;

            //如果没有定额项,则退出
            var rationItems = xm.GetDeItems(RationType.定额);
            if (rationItems.Length <= 0) return;

            //先删除空的定额项
            for (var i = 0; i < xm.HLItems.Count; )
            {
                // The index advances only past kept entries because RemoveAt shifts the next entry
                // into slot i; e.g. ShDel [true,false,true] keeps index 0, removes index 1, then
                // checks the former index 2, leaving two entries.
                var dtItem = xm.HLItems[i];
                if (dtItem.ShDel)
                {
                    i++;
                    continue;
                }

                // Only entries with ShDel true survive this loop.
                xm.HLItems.RemoveAt(i);
            }

            //根据定额数据更新定额子目
            foreach (var deItem in rationItems)
            {
                var newDeItem = DataConvertUtils.Data2DeItem(deItem);
                // If the owner's NewSubItem does not yield an HLItem, that ration item is skipped
                // without error.
                var newHlItem = xm.HLItems.Owner.NewSubItem() as HLItem;
                if (newHlItem == null) continue;

                CopyValueFromDeItem(newHlItem, newDeItem);
                xm.HLItems.AddItem(newHlItem);
                MultiDocumentHelper.SetItemChangeType(newHlItem, null);
            }
        }

        //递归的更新
        private void FbfxCatalogUpdateHlItemsTQ(TreeListNode xmNode)
        {
            var xm = xmNode.Tag as XmItem;
            if (xm == null) return;
            // An item with SL above zero is left alone together with its entire subtree.
            if (xm.SL > 0) return;

            var setting = Owner.QdSetting;
            var stop = setting.ShowTz;

            foreach (TreeListNode node in xmNode.Nodes)
            {
                if (node.Tag is XmItem)
                {
                    FbfxCatalogUpdateHlItemsTQ(node);
                    continue;
                }

                xm.SetShTpyeState(stop);
                // With ShowTz true the scan stops at the first non-XmItem child, so XmItem
                // children after it are not recursed into; with it false every child is visited.
                if (setting.ShowTz) break;
            }
            // Children are handled before this item's own rebuild, which repeats the single-item
            // steps of FbfxItemUpdateHlItems.
            if (xm.Type != ShType.分部分项) return;

            //如果没有定额项,则退出
            var rationItems = xm.GetDeItems(RationType.定额);
            if (rationItems.Length <= 0) return;

            //先删除空的定额项
            for (var i = 0; i < xm.HLItems.Count; )
            {
                var dtItem = xm.HLItems[i];
                if (dtItem.ShDel)
                {
                    i++;
                    continue;
                }

                xm.HLItems.RemoveAt(i);
            }

            //根据定额数据更新定额子目
            foreach (var deItem in rationItems)
            {
                var newDeItem = DataConvertUtils.Data2DeItem(deItem);
                var newHlItem = xm.HLItems.Owner.NewSubItem() as HLItem;
                if (newHlItem == null) continue;

                CopyValueFromDeItem(newHlItem, newDeItem);
                xm.HLItems.AddItem(newHlItem);
                MultiDocumentHelper.SetItemChangeType(newHlItem, null);
            }
        }

        //递归更新
        private void FbfxCatalogUpdateHlItems(TreeListNode xmNode)
        {
            // The node is rebuilt first, then each child at any depth, with no SL check.
            FbfxItemUpdateHlItems(xmNode);
            foreach (TreeListNode i in xmNode.Nodes)
            {
                FbfxCatalogUpdateHlItems(i);
            }
        }

        #endregion

    }

    #endregion

}
