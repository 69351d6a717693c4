/*
 * Part of GrHsForm2 that turns a CgHsItem into document items. GetRationItem loads a ration from
 * the workspace data provider and sets its type, LB, prices and remark from the item. GetFyItem
 * finds or adds a child fee item under one of two parent fee items of the enclosing Dwgc, and
 * records a memento through MementoMonitorVistor. Both read the item's Lx, and both compare
 * strings through StringEquals, which like the other static helpers at the end takes object
 * arguments, casts them and forwards the call.
 */
using RaldaZa.UIControl;
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using RaldaZa.QD2013.QDBusiness;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.HsUI
{
    public partial class GrHsForm2 : Form
    {
        /// <summary>
        /// Returns null when the provider gives null or an empty list; otherwise it uses only the
        /// first ration returned and ignores any others.
        /// </summary>
        private XmItem GetRationItem(CgHsItem hs)
        {
            List<XmItem> items = null;
            items = new List<XmItem>();
            items = _documentWorkspace.DataProvider.GetRation(hs.code, true);

            if (items == null || items.Count <= 0) return null;
            XmItem m = items[0];
            // Lx must equal one of five fixed strings, each mapped to its own XmHzType; any other
            // value, including null, throws instead of returning an item.
            if (StringEquals(hs.Lx, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502))) m.XmHzType = XmHzType.GrHz;
            else if (StringEquals(hs.Lx, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180510))) m.XmHzType = XmHzType.JxHz;
            else if (StringEquals(hs.Lx, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(324868))) m.XmHzType = XmHzType.DeGrHz;
            else if (StringEquals(hs.Lx, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(324880))) m.XmHzType = XmHzType.DeJxHz;
            else if (StringEquals(hs.Lx, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(324892))) m.XmHzType = XmHzType.GljHz;
            else throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(324906));

            // LB takes one of two fixed strings, chosen by whether Debh is null or empty.
            if (IsEmptyString(hs.Debh))
                m.LB = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(178434);
            else
                m.LB = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252802);

            // The item takes the latest material prices of the document.
            _documentWorkspace.Document.GetHelpers().CljgHelper.ApplyLastestCljg(m);
            // The remark is copied from LY after the prices are applied, so applying prices cannot
            // overwrite it.
            m.Remark = hs.LY;
            // A memento is built over the finished item with a fixed list of property names; the
            // new instance is not stored anywhere.
            new ElementPropMemento(m, new string[]
            {
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(262966),
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(305946),
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(262978),
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263180),
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(262978),
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263038),
                HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263162)
            });

            return m;
        }
        /// <summary>
        /// Returns null when the active catalog has no Dwgc ancestor. Otherwise the result comes
        /// from one of two parents in the ZjHz fee table: one when the item's name contains a fixed
        /// text, the other when it does not.
        /// </summary>
        private FyItem GetFyItem(CgHsItem hs)
        {
            CgHsItem hsitem = hs;
            // This fresh item is returned unattached when the chosen parent fee item is not found.
            FyItem fyItem = new FyItem();
            Dwgc gc = _documentWorkspace.ActiveCatalog.ReversalParent<Dwgc>(true);
            if (gc == null) return null;
            string fyType;
            // StringContains calls Contains on the name, so a null Name throws here.
            if (StringContains(hsitem.Name, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(324852)))
            {
                FyItem jxFy = gc.FyTables.ZjHz().FyItems.FindFyItemByMc(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(324938));
                if (jxFy != null)
                {
                    // Children are matched by BH against the item's code. With no match a new
                    // child is added and an Add memento is recorded; with a match the existing
                    // child is reused and its current memento is recorded, so calling again for
                    // the same code does not add a duplicate.
                    if (jxFy.FyItems.Find(f => f.BH == hsitem.code) == null)
                    {
                        fyItem = jxFy.FyItems.Add();
                        MementoMonitorVistor.Notify(() => fyItem.GenerateMemento(MementoKind.Add));
                    }
                    else
                    {
                        fyItem = jxFy.FyItems.Find(f => f.BH == hsitem.code);
                        MementoMonitorVistor.Notify(() => fyItem.GetMemento());
                    }
                }
                else
                {
                    // After this message fyItem is still the unattached instance created above,
                    // and the code below may still fill it.
                    MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(324954), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                }
                fyType = hsitem.Lx;
                // Only the first of the five Lx strings used in GetRationItem fills Jsjc, MC and
                // BH. For any other type the item keeps whatever values it already had.
                if (StringEquals(fyType, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502)))
                {
                    // Jsjc is a fixed format string with Yssl inserted as its only argument.
                    fyItem.Jsjc = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(325018), (object)hsitem.Yssl);
                    fyItem.MC = hsitem.Name;
                    fyItem.BH = hsitem.code;
                }
            }
            else
            {
                // Same steps as the branch above, but under the other parent fee item and with its
                // own message and format strings.
                FyItem rgFy = gc.FyTables.ZjHz().FyItems.FindFyItemByMc(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(325046));
                if (rgFy != null)
                {
                    if (rgFy.FyItems.Find(f => f.BH == hsitem.code) == null)
                    {
                        fyItem = rgFy.FyItems.Add();
                        MementoMonitorVistor.Notify(() => fyItem.GenerateMemento(MementoKind.Add));
                    }
                    else
                    {
                        fyItem = rgFy.FyItems.Find(f => f.BH == hsitem.code);
                        MementoMonitorVistor.Notify(() => fyItem.GetMemento());
                    }
                }
                else
                {
                    MessageBox.Show(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(325064), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                }
                fyType = hsitem.Lx;
                if (StringEquals(fyType, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502)))
                {
                    fyItem.Jsjc = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(325132), (object)hsitem.Yssl);
                    fyItem.MC = hsitem.Name;
                    fyItem.BH = hsitem.code;
                }
            }
            return fyItem;
        }


        /// <summary>
        /// Appends the item's name to the Items of LZdTsRE13Ni, with no check for duplicates.
        /// </summary>
        private void SetCompoBox(CgHsItem a1)
        {
            LZdTsRE13Ni.Items.Add(a1.Name);
        }
        /// <summary>
        /// A group counts as selected when its Name equals the FieldName of the focused tlRations
        /// column. A column must be focused, because the helper reads FieldName from it directly.
        /// </summary>
        private bool IsHsGroupSelected(CgHsGroup a)
        {
            return StringEquals(a.Name, GetColumnFieldName(this.tlRations.FocusedColumn));
        }
  
  
  
        #region Helpers
        /// <summary>
        /// Each helper below casts its object arguments to the real type and forwards a single
        /// call, so an argument of the wrong type throws InvalidCastException.
        /// </summary>
        internal static void InitializeRuntime() { QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL(); }
        internal static object GetPrimaryScreen() { return Screen.PrimaryScreen as Screen; }
        internal static System.Drawing.Rectangle GetWorkingArea(object a) { return ((Screen)a).WorkingArea; }
        internal static int GetControlWidth(object a) { return ((Control)a).Width; }
        internal static void SetControlWidth(object a, int b) { ((Control)a).Width = b; }
        internal static int GetControlHeight(object a) { return ((Control)a).Height; }
        internal static void SetControlHeight(object a, int b) { ((Control)a).Height = b; }
        internal static object GetSelectedTreeNode(object a) { return ((TreeView)a).SelectedNode as object; }
        internal static bool GetTreeNodeChecked(object a) { return ((TreeNode)a).Checked; }
        internal static void SetTreeNodeChecked(object a, bool b) { ((TreeNode)a).Checked = b; }
        internal static object GetTreeNodeTag(object a) { return ((TreeNode)a).Tag as object; }
        internal static object GetEventNode(object a) { return ((CxNodeBaseEventArgs)a).Node; }
        internal static object GetListNodeTag(object a) { return ((TreeListNode)a).Tag as object; }
        internal static object GetEventColumn(object a) { return ((CxNodeBaseEventArgs)a).Column as object; }
        internal static object GetColumnFieldName(object a) { return ((TreeListColumn)a).FieldName as object; }
        /// <summary>
        /// True for both null and the empty string.
        /// </summary>
        internal static bool IsEmptyString(object a) { return string.IsNullOrEmpty((string)a); }
        /// <summary>
        /// Uses the string == operator, which compares ordinally and treats two nulls as equal.
        /// </summary>
        internal static bool StringEquals(object a, object b) { return (string)a == (string)b; }
        /// <summary>
        /// Replaces the group's CurrentHsItem; passing null clears it, since null casts to
        /// CgHsItem.
        /// </summary>
        internal static void SetCurrentHsItem(object a, object b) { ((CgHsGroup)a).CurrentHsItem = (CgHsItem)b; }
        internal static bool GetGroupIsMb(object a) { return ((CgHsGroup)a).IsMb; }
        internal static object GetTreeListNodes(object a) { return ((TreeList)a).Nodes; }
        internal static void RefreshControl(object a) { ((Control)a).Refresh(); }
        internal static object GetGroup(object a) { return ((CgHsGroup)a).Group; }
        internal static void SetNodeValue(object a, object b) { ((GetNodeValueEventArgs)a).Val = b; }
        internal static object GetCurrentHsItem(object a) { return ((CgHsGroup)a).CurrentHsItem; }
        internal static object GetHsItemName(object a) { return ((CgHsItem)a).Name; }
        /// <summary>
        /// GetNodesEnumerator, GetEnumeratorCurrent, EnumeratorMoveNext and DisposeObject wrap the
        /// steps of walking a TreeListNodes collection through the non-generic IEnumerator. Current
        /// is valid only after MoveNext has returned true.
        /// </summary>
        internal static object GetNodesEnumerator(object a) { return ((TreeListNodes)a).GetEnumerator(); }
        internal static object GetEnumeratorCurrent(object a) { return ((System.Collections.IEnumerator)a).Current; }
        internal static void CheckAllNodes(object a) { ((TreeListNode)a).CheckAll(); }
        internal static void UncheckAllNodes(object a) { ((TreeListNode)a).UncheckAll(); }
        internal static bool EnumeratorMoveNext(object a) { return ((System.Collections.IEnumerator)a).MoveNext(); }
        /// <summary>
        /// Throws InvalidCastException when the object does not implement IDisposable.
        /// </summary>
        internal static void DisposeObject(object a) { ((IDisposable)a).Dispose(); }
        internal static void BeginTreeUpdate(object a) { ((TreeList)a).BeginUpdate(); }
        internal static void ClearNodes(object a) { ((TreeListNodes)a).Clear(); }
        internal static object GetItemBH(object a) { return ((XmItem)a).BH as object; }
        internal static object GetCurProvince() { return AppSetting.CurProvince as object; }
        /// <summary>
        /// Throws when a is null; b must also be non-null for string.Contains.
        /// </summary>
        internal static bool StringContains(object a, object b) { return ((string)a).Contains((string)b); }
        internal static bool IsHuBeiSheng() { return AppSetting.IsHuBeiSheng(); }
        internal static bool IsNeiMengGu() { return AppSetting.IsNeiMengGu(); }
        internal static bool IsYunNanSheng() { return AppSetting.IsYunNanSheng(); }
        internal static object GetMajorVersionTag() { return AppSetting.MajorVersionTag as object; }
        internal static object GetItemBHBM(object a) { return ((XmItem)a).BHBM as object; }
        /// <summary>
        /// Works only on a List&lt;CgHsGroup&gt;; any other list type fails the cast.
        /// </summary>
        internal static int GetGroupCount(object a) { return ((List<CgHsGroup>)a).Count; }
        internal static bool GroupIsMatch(object a, object b) { return ((CgHsGroup)a).IsMatch((string)b); }
        internal static bool GetCheckBoxChecked(object a) { return ((CheckBox)a).Checked; }
        internal static bool GetIsCustomDe(object a) { return ((XmItem)a).IsCustomDe; }
        internal static object ReversalRations(object a, bool b) { return ((GcCatalog)a).ReversalRation(b) as object; }
        /// <summary>
        /// Forwards to TreeListExtension.AppendObject with the tree, the parent node and the object
        /// to append, and returns the result as object.
        /// </summary>
        internal static object AppendTreeObject(object a, object b, object c) { return TreeListExtension.AppendObject((TreeList)a, (TreeListNode)b, c) as object; }
        #endregion
  
  
  
      }

}
