/*
 * Filter and add helpers for material summary items, each tied to the current node's ZGCLID. The
 * predicates match an item whose ZGCLID equals CurrentNodeData.ZGCLID, some also requiring IsZg.
 * The add helpers put items into gllist (some marking them Selected first) or into glDetaillist.
 */
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总
{
    public partial class ZGJClTableForm : BaseClExpansionForm  ,主要材料价格表.IZyclPriceView
    {
        /// <summary>
        /// A null ZGCLID never matches, even when the current node's ZGCLID is also null; IsZg must
        /// also hold.
        /// </summary>
        private bool IsLinkedZgItem(ClHzItem item)
        {
            return item.ZGCLID != null && item.ZGCLID == CurrentNodeData.ZGCLID && item.IsZg;
        }

        /// <summary>
        /// Selected is set before the append, so the item enters gllist already marked.
        /// </summary>
        private void SelectAndAppendToList(ClHzItem item)
        {
            item.Selected = true;
            gllist.AppendObject(null, item);
        }

        /// <summary>
        /// Drops the IsZg condition, so it accepts every item IsLinkedZgItem accepts and more.
        /// </summary>
        private bool IsLinkedItem(ClHzItem item)
        {
            return item.ZGCLID != null && item.ZGCLID == CurrentNodeData.ZGCLID;
        }

        private void AppendToDetailList(ClHzItem item)
        {
            glDetaillist.AppendObject(null, item);
        }

        /// <summary>
        /// CurrentNodeData is read at call time, so results follow whichever node is current.
        /// </summary>
        private bool IsLinkedZgItemForRefresh(ClHzItem item)
        {
            return item.ZGCLID != null && item.ZGCLID == CurrentNodeData.ZGCLID && item.IsZg;
        }

        private void SelectAndAppendToListForRefresh(ClHzItem item)
        {
            item.Selected = true;
            gllist.AppendObject(null, item);
        }

        private bool IsLinkedItemForRefresh(ClHzItem item)
        {
            return item.ZGCLID != null && item.ZGCLID == CurrentNodeData.ZGCLID;
        }

        private bool IsLinkedItemForDetail(ClHzItem item)
        {
            return item.ZGCLID != null && item.ZGCLID == CurrentNodeData.ZGCLID;
        }

        private void AppendToDetailListForRefresh(ClHzItem item)
        {
            glDetaillist.AppendObject(null, item);
        }

        private bool IsLinkedItemForList(ClHzItem item)
        {
            return item.ZGCLID != null && item.ZGCLID == CurrentNodeData.ZGCLID;
        }

        private void AppendToList(ClHzItem item)
        {
            gllist.AppendObject(null, item);
        }
    }
}
