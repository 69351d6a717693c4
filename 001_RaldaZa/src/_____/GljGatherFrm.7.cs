/*
 * Plugs a goods-summary view into the host: the expansion factory hands out one shared view
 * expansion whose control is a GljGatherFrm. GljBandHelper supplies tree list cell values by field
 * name and shows a different underlying value in some cells when they have focus. GljViewAction is
 * a base for form actions and gives them the form's operating tree list, the focused HLItem and
 * the list that owns it.
 */
using System;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.消耗量;
using RaldaZa.Framework.Core.Common;
using VELMENEX.RaldaZa.Framework.Core.Common;
using RaldaZa.Framework.Core;
using System.Linq.Expressions;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;


namespace 工料机汇总
{
    public class 工料机汇总 : RaldaZa.QD2013.XmViewExpansion
    {
        public override Control GenerateControl()
        {
            return new GljGatherFrm();
        }
    }

    public class 工料机汇总Expansions : RaldaZa.Framework.Common.IExpansionFactory<RaldaZa.QD2013.IXmViewExpansion>
    {
        /// <summary>
        /// Created once and shared, so every call gets the same array and the same expansion
        /// instance.
        /// </summary>
        private readonly static RaldaZa.QD2013.IXmViewExpansion[] instances = { new 工料机汇总() };
        public RaldaZa.QD2013.IXmViewExpansion[] GetExpansionInstances()
        {
            return instances;
        }
    }
}

namespace RaldaZa.QD2013.消耗量.Actions
{
    public class GljBandHelper : ElementListBandHelper<工料机汇总.GljGatherFrm>
    {
        public GljBandHelper(工料机汇总.GljGatherFrm form)
            : base(form)
        {

        }

        /// <summary>
        /// Resolves the value for a named field. Unlisted field names return null.
        /// </summary>
        public override object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate, DevExpress.XtraTreeList.Columns.TreeListBand band)
        {
            object val = null;

            var item = element as HLItem;
            switch (fieldname)
            {
                // A focused cell shows CopyCount, so editing starts from the copy count rather
                // than the Sbbj value.
                case "Sbbj":
                    if (cellstate == TreeCellState.Focused)
                        val = element.GetPropertyValue("CopyCount");
                    else
                        val = element.GetPropertyValue("Sbbj");
                    break;
                case "YG_SL":
                    if (item != null)
                        val = item.YG_SL;
                    break;
                case "YG_HJ":
                    if (item != null)
                        val = item.YG_HJ;
                    break;
                // Returns 0.0 when IsDeRg() is true, otherwise DJ. A non-HLItem element returns
                // null.
                case "YS_SL":
                    if (item != null)
                    {
                        if ((item as ClItem).IsDeRg())
                            val = 0.0;
                        else
                            val = (item as ClItem).DJ;
                    }
                    break;
                case "YS_HJ":
                    // Both factors fall back to 0 when they cannot be converted. For example,
                    // YS_SL 2.5 and CopyCount 4 give 10.
                    val = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToDouble(element.GetPropertyValue("YS_SL"), 0d) * VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToDouble(element.GetPropertyValue("CopyCount"), 0d);
                    break;
                case "IsDefault":
                    val = element.GetPropertyValue("IsDefault").ToStr().ToBoolean();
                    break;
                case "JcSl":
                    {
                        // Reads JcHj for a focused cell and JcSl otherwise. If the raw value does
                        // not parse as a double, or the element is not an HLItem, that raw value
                        // is returned unchanged.
                        val = element.GetPropertyValue(cellstate == TreeCellState.Focused ? "JcHj" : "JcSl");
                        if (val == null)
                            break;
                        double d;
                        if (double.TryParse(val.ToString(), out d))
                        {
                            var hlItem = element as HLItem;
                            if (hlItem == null)
                                break;
                            decimal num;
                            // A parsed value is replaced by the item's own number as a decimal
                            // string: JcSl when unfocused, the ClItem SL when focused.
                            if (cellstate != TreeCellState.Focused)
                                num = (decimal)hlItem.JcSl;
                            else
                                num = (decimal)(hlItem as ClItem).SL;
                            val = num.ToString();
                        }
                    }
                    break;
            }
            return val;
        }
        /// <summary>
        /// Returns true for every change and does no field-specific handling here.
        /// </summary>
        public override bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
        {
            return true;
        }

        /// <summary>
        /// Does nothing when there is no view or workspace. The calculation runs before the refresh
        /// so the refreshed nodes show the new totals.
        /// </summary>
        public void CalcActiveCatalog()
        {
            if (View != null && View.Workspace != null)
            {
                View.Workspace.Calcer.CalcTopXm();
                View.Workspace.RefreshNodes();
            }
        }
    }
    public abstract class GljViewAction : DocumentViewExpansionAction<工料机汇总.GljGatherFrm>
    {
        public GljViewAction(工料机汇总.GljGatherFrm view) :
            base(view)
        {

        }
        /// <summary>
        /// Returns null when there is no form or it has no operating tree list.
        /// </summary>
        public cxTreeList OperatingTreeList
        {
            get
            {
                if (View == null)
                    return null;
                if (View.OperatingTreeList == null)
                    return null;

                return (cxTreeList)View.OperatingTreeList;
            }
        }
        /// <summary>
        /// Returns null when nothing is focused or the focused node's Tag is not an HLItem.
        /// </summary>
        public HLItem SelectItem
        {
            get
            {
                if (OperatingTreeList.FocusedNode == null)
                    return null;
                if (OperatingTreeList.FocusedNode.Tag is HLItem)
                    return (HLItem)OperatingTreeList.FocusedNode.Tag;
                else
                    return null;
            }
        }
        /// <summary>
        /// Returns false only when the form has no HLList. With no selection it still returns true,
        /// with node and selectItem left null and list set to the form's HLList. With a selection,
        /// list becomes the HLList that owns the item.
        /// </summary>
        public bool GetSelectObj(out TreeListNode node, out HLList list, out HLItem selectItem)
        {
            list = (HLList)View.HLList;
            node = null;
            selectItem = null;
            if (list == null)
                return false;

            if (SelectItem != null)
            {
                node = OperatingTreeList.FocusedNode as TreeListNode;
                list = SelectItem.OwnerAs<HLList>();
                selectItem = (HLItem)(SelectItem);
            }
            return true;
        }
        /// <summary>
        /// Throws ArgumentNullException when there is no operating tree list to act on.
        /// </summary>
        public void CheckTreeList()
        {
            if (OperatingTreeList == null)
            {
                throw new ArgumentNullException("操作列表不存在");
            }
        }
        /// <summary>
        /// Calls Focus only when the tree list does not already have focus.
        /// </summary>
        public void FocuseThisList()
        {
            if (!OperatingTreeList.HasFocus)
                OperatingTreeList.Focus();
        }
    }
}
