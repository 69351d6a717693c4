/*
 * Abstract base for view actions that supplies SubTotalItemDefaultName and a helper resolving the
 * top-level item, its tree node and the view's XmList from the current selection.
 */
using RaldaZa.QD2013.BillQuantity;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    public abstract class 增加分部小计 : FbfxViewAction
    {
        protected const string SubTotalItemDefaultName = "分部小计";

        public 增加分部小计(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        /// <summary>
        /// Returns false with all outputs null when nothing is selected, so callers must check the
        /// result first.
        /// </summary>
        public bool GetSelectTopObj(out TreeListNode topNode, out XmList list, out XmItem topXm)
        {
            if (SelectItem != null)
            {
                // The list is View.XmList whichever level is selected.
                list = View.XmList;
                if (SelectItem.IsTopXm())
                {
                    topNode = (TreeListNode)OperatingTreeList.FocusedNode;
                    topXm = SelectItem;
                }
                else
                {
                    // Climbs a single level, taking both node and item from the parent so they
                    // stay paired.
                    topNode = (TreeListNode)OperatingTreeList.FocusedNode.ParentNode;
                    topXm = SelectItem.ParentAs<XmItem>();
                }
                return true;
            }
            topNode = null;
            list = null;
            topXm = null;
            return false;
        }
    }
}
