/*
 * Holds the data behind rule-based quota substitution. Small helpers take untyped objects, cast
 * them, and then read a substitution group's name, compare two strings, or set a fee item's
 * selected flag. XmItemCgHsGroup pairs a sub-item with its candidate, selected and default
 * substitution groups. XgFyItem carries a selection flag, a group name and the substitution groups
 * that match its rule.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.Model;

using System.ServiceModel;
using System.Data.OleDb;


namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    /// <summary>
    /// 工程量清单160版按规则换算
    /// </summary>
    public partial class _13GrHsForm : Form
    {
        #region 成员

        private sealed partial class CallHelpers
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetGroupName(object group)
            {
                // The argument must be a CgHsGroup. Another type throws InvalidCastException, and
                // null throws NullReferenceException.
                return ((CgHsGroup)group).Name;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool NameEquals(object left, object right)
            {
                // Uses ordinal, case-sensitive comparison. A null right argument gives false, and
                // a null left argument throws NullReferenceException.
                return ((string)left).Equals((string)right);
            }

            /// <summary>
            /// The argument must be an XgFyItem. The flag is set on that instance, so the change is
            /// visible to every holder of it.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetSelected(object item, bool value)
            {
                ((XgFyItem)item).Selected = value;
            }
        }
        #endregion

    }
    /// <summary>
    /// 子行的替换定额的项
    /// </summary>
    public partial class XmItemCgHsGroup
    {

        XmItem _DeItem;
        /// <summary>
        /// 子目
        /// </summary>
        public XmItem DeItem
        {
            get { return _DeItem; }
            set { _DeItem = value; }
        }
        /// <summary>
        /// 符合的可以替换的定额
        /// </summary>
        List<CgHsGroup> _CgHsItems = null;
        /// <summary>
        /// Starts as null rather than an empty list, so callers must check for null before
        /// enumerating.
        /// </summary>
        public List<CgHsGroup> CgHsItems
        {
            get { return _CgHsItems; }
            set { _CgHsItems = value; }
        }

        /// <summary>
        /// 选中的要替换的定额
        /// </summary>
        List<CgHsGroup> _SelectedCgHsGroup;
        public List<CgHsGroup> SelectedCgHsGroup
        {
            get { return _SelectedCgHsGroup; }
            set { _SelectedCgHsGroup = value; }
        }

        List<CgHsGroup> _DefaultCgHsGroup;
        public List<CgHsGroup> DefaultCgHsGroup
        {
            get { return _DefaultCgHsGroup; }
            set { _DefaultCgHsGroup = value; }
        }


        /// <summary>
        /// This partial hook runs at the end of construction. If no body is declared, the call has
        /// no effect.
        /// </summary>
        partial void sc_construct();
        public XmItemCgHsGroup()
        {
            sc_construct();
        }
    }

public partial class XgFyItem
{
    #region 成员
    bool _Selected;
    /// <summary>
    /// 选中
    /// </summary>
    public bool Selected
    {
        get { return _Selected; }
        set { _Selected = value; }
    }

    string _MC;
    /// <summary>
    /// 分组名称
    /// </summary>
    public string MC
    {
        get { return _MC; }
        set { _MC = value; }
    }

    /// <summary>
    /// Stays null until assigned, so readers must treat null as "no matching groups".
    /// </summary>
    List<CgHsGroup> _HsGroupList = null;
    /// <summary>
    /// 符合该规则的替换定额
    /// </summary>
    public List<CgHsGroup> HsGroupList
    {
        get { return _HsGroupList; }
        set { _HsGroupList = value; }
    }






    #endregion
    partial void sc_construct();
    public XgFyItem()
    {
        sc_construct();
    }
}
}
