/*
 * Builds ration (XmItem) and fee (FyItem) entries from a CgHsItem, and supplies static helpers
 * that each cast an object argument to a WinForms, DevExpress or model type and read or set one
 * member. GetMatchedRation looks up rations through the workspace's IDataProvider, takes the first
 * one, gives it an XmHzType chosen by exact string match, and fills in more fields. GetFeeItem
 * finds the owning Dwgc and a parent FyItem beneath it. It then reuses a matching child or appends
 * a new one, and reports either case to MementoMonitorVistor. The helpers throw
 * InvalidCastException when given an object of the wrong type.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class _13GrHsForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private XmItem GetMatchedRation(CgHsItem hsitem)
        {
            // The key is the string from KbJ8EQTtebkt7biDVq8y(hsitem), passed with true; the
            // workspace-derived object must implement IDataProvider or the cast throws.
            List<XmItem> rations = ((IDataProvider)DkIQgpTidhQJSY7bIF0F(documentWorkspace)).GetRation((string)KbJ8EQTtebkt7biDVq8y(hsitem), true);
            if (rations == null)
                return null;
            // A null list and an empty list both return null, so callers must handle a missing
            // ration without any exception being raised.
            if (nubUYITiXlYSwaBGmnqm(rations) <= 0)
                return null;

            // Only the first match is used; any further rations in the list are ignored.
            XmItem de = rations[0];
            // Matching is exact and case-sensitive through StringEquals. For example, "02-5 挡土墙"
            // selects DeJxHz, while any value outside the five listed, including null, reaches the
            // throw.
            if (StringEquals(BhFlwhTitN48Mruindk0(hsitem), "14"))
                IackQlTiUAIQ3QD7glvE(de, XmHzType.GrHz);
            else if (StringEquals(BhFlwhTitN48Mruindk0(hsitem), "02-3 路基整修"))
                IackQlTiUAIQ3QD7glvE(de, XmHzType.JxHz);
            else if (StringEquals(BhFlwhTitN48Mruindk0(hsitem), "02-2 换填、防护及防排水工程"))
                IackQlTiUAIQ3QD7glvE(de, XmHzType.DeGrHz);
            else if (StringEquals(BhFlwhTitN48Mruindk0(hsitem), "02-5 挡土墙"))
                IackQlTiUAIQ3QD7glvE(de, XmHzType.DeJxHz);
            else if (StringEquals(BhFlwhTitN48Mruindk0(hsitem), "02-1 路基填方"))
                IackQlTiUAIQ3QD7glvE(de, XmHzType.GljHz);
            else
                throw new Exception("定额号不能为空。");

            // A null or empty value from awbb3uTnR04hIKOvohNy gives the first literal; any other
            // value gives "定额".
            if (IsNullOrEmpty(awbb3uTnR04hIKOvohNy(hsitem)))
                mQWabETt5WXfAeUdVNYL(de, "定额补充费用");
            else
                mQWabETt5WXfAeUdVNYL(de, "定额");

            // The same workspace chain is used here with false, before the next line builds a
            // value from that chain, de and an empty string and assigns it back onto de.
            zOss3kTiBIL3om1iCvS8(icBXWmTiidj8scgT6Xvi(TlmCE7Tin7TtgInd5wEn(IlrPD1Ti9GU6kvrbTJQv(documentWorkspace))), false);
            FUPl4pTieChiW1LvQ5wZ(de, h9uDyLTiksHqshlg3VZl(icBXWmTiidj8scgT6Xvi(TlmCE7Tin7TtgInd5wEn(IlrPD1Ti9GU6kvrbTJQv(documentWorkspace))), de, ""));
            DT4Bv9TiE1B9tfjZkBR8(de, hBCAwOTiGkUec25aEDhO(hsitem));
            // A fixed set of seven table names is handed over with de, exactly as listed.
            YkdKeJTixOdUf19W1M8C(de, new string[] { "定额子目表", "价格计算表", "补充定额录入表", "设备购置费报表", "补充定额录入表", "工料机单价", "定额补充费用" });
            return de;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private FyItem GetFeeItem(CgHsItem hsitem)
        {
            // The state object carries hsitem and fyItem, so the lyx…lze methods passed below as
            // Predicate and Func delegates see the current values. fyItem starts as a fresh
            // FyItem, and that object is returned unchanged when no parent is found.
            brj state = new brj();
            state.hsitem = hsitem;
            state.fyItem = new FyItem();
            // The code walks up from the workspace object to a Dwgc ancestor; if there is none, it
            // returns null before reading or changing any fee list.
            Dwgc dwgc = ((QObject)uEpEvATi5wp8VtfBPkj7(documentWorkspace)).ReversalParent<Dwgc>(true);
            if (dwgc == null)
                return null;

            string name;
            // The two branches differ only in the key used to find the parent and in the delegates
            // used. Which branch runs is decided by whether the hsitem text contains this
            // sentence.
            if (StringContains(WlBO0lTiAvMBefZjNjhq(state.hsitem), "费率为0为可控取费文件中的指导值，可以与建设单位协商调整。"))
            {
                FyItem parent = (FyItem)Pg3mhATish8lfTTCm7on(WpBsiYTiy1XGRkRsJqDS(I8NHFXTih7SigW1j6DEY(dwgc)), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(324938));
                if (parent != null)
                {
                    // Find runs twice, once with lyx to test for a child and once with lyy to
                    // fetch it, so an existing entry is reused instead of duplicated. When there
                    // is no match, Add appends a new child and the notification uses lza.
                    if (((GList<FyItem>)EFFv6rTiZvDwKqmcbtm0(parent)).Find(new Predicate<FyItem>(state.lyx)) != null)
                    {
                        state.fyItem = ((GList<FyItem>)EFFv6rTiZvDwKqmcbtm0(parent)).Find(new Predicate<FyItem>(state.lyy));
                        MementoMonitorVistor.Notify(new Func<IMemento>(state.lyz));
                    }
                    else
                    {
                        state.fyItem = ((ElementList<FyItem>)EFFv6rTiZvDwKqmcbtm0(parent)).Add();
                        MementoMonitorVistor.Notify(new Func<IMemento>(state.lza));
                    }
                }
                else
                {
                    // When there is no parent, WLYC1nTiIRx9qmZDjy0g is called with two looked-up
                    // strings. fyItem stays the fresh, unattached FyItem.
                    WLYC1nTiIRx9qmZDjy0g(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(324954), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                }

                name = (string)BhFlwhTitN48Mruindk0(state.hsitem);
                // Any value other than "14" returns here, so the two assignments at the end of the
                // method run only for "14".
                if (!StringEquals(name, "14"))
                    return state.fyItem;
                // For "14", a text built from this literal and zS0VQETnzBPqQG3OuheS(hsitem) is
                // assigned to fyItem through hk7bk9TiLDPbnc4R0khI.
                hk7bk9TiLDPbnc4R0khI(state.fyItem, DFedBGTiQAaBi1jOPOQ5("此定额属性为可控，可以修改，施工企业可以按照费率×费率基数所得金额为参考值进行调整（附件二“弹性指标” ），但是，按照此费率计算所得金额×费率调整系数（附件五造价信息主动发布“可调整幅度及系数”，省查省控、省查市控……，取不小于1的系数）最终实际报价需控制在实际金额范围内。", (object)zS0VQETnzBPqQG3OuheS(state.hsitem)));
            }
            else
            {
                // Same reuse-or-add pattern as the first branch, but with a different parent key
                // and the lzb…lze delegates.
                FyItem parent = (FyItem)Pg3mhATish8lfTTCm7on(WpBsiYTiy1XGRkRsJqDS(I8NHFXTih7SigW1j6DEY(dwgc)), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(325046));
                if (parent != null)
                {
                    if (((GList<FyItem>)EFFv6rTiZvDwKqmcbtm0(parent)).Find(new Predicate<FyItem>(state.lzb)) != null)
                    {
                        state.fyItem = ((GList<FyItem>)EFFv6rTiZvDwKqmcbtm0(parent)).Find(new Predicate<FyItem>(state.lzc));
                        MementoMonitorVistor.Notify(new Func<IMemento>(state.lzd));
                    }
                    else
                    {
                        state.fyItem = ((ElementList<FyItem>)EFFv6rTiZvDwKqmcbtm0(parent)).Add();
                        MementoMonitorVistor.Notify(new Func<IMemento>(state.lze));
                    }
                }
                else
                {
                    WLYC1nTiIRx9qmZDjy0g(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(325064), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                }

                name = (string)BhFlwhTitN48Mruindk0(state.hsitem);
                if (!StringEquals(name, "14"))
                    return state.fyItem;
                hk7bk9TiLDPbnc4R0khI(state.fyItem, DFedBGTiQAaBi1jOPOQ5("此定额属性为可控，可以修改，施工企业可以按照费率×费率基数所得金额为参考值进行调整（附件二“弹性指标” ），但是，按照此费率计算所得金额×费率调整系数（附件五造价信息主动发布“可调整幅度及系数”，省查省控、省查市控……，取不小于1的系数）最终实际报价需控制在实际金额范围内。", (object)zS0VQETnzBPqQG3OuheS(state.hsitem)));
            }

            // Reached only when the value is "14"; it copies two values from hsitem onto fyItem.
            NPtphqTiahyTo8UHAOyl(state.fyItem, WlBO0lTiAvMBefZjNjhq(state.hsitem));
            CfFB3ZTiOvxN3pNIjyxJ(state.fyItem, KbJ8EQTtebkt7biDVq8y(state.hsitem));
            return state.fyItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddHsItemToComboBox(CgHsItem hsitem)
        {
            // Appends the hsitem value to the items of w8fTzm0lhyx, reached through two helper
            // calls.
            nlPOKkTtg6jPiV1sigbj(gkhP3kTtSUBDo9E8weuD(w8fTzm0lhyx), WlBO0lTiAvMBefZjNjhq(hsitem));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsSelectedGroup(CgHsGroup g)
        {
            // The group name is compared, by exact string equality, with a value read from
            // tlRations through two helpers.
            return StringEquals(GetGroupName(g), k7XfrQTttViwOTmAdoBI(pMaDAQTi4mRJ1fo3wr2j(tlRations)));
        }

        /// <summary>
        /// Returns a constant; AlwaysFalse below is its counterpart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CallRuntimeInitializer()
        {
            QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrimaryScreen()
        {
            // Returned as object so that it can be passed to GetWorkingArea.
            return Screen.PrimaryScreen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetWorkingArea(object a)
        {
            // WorkingArea is the screen's desktop area without the taskbar and docked windows.
            return ((Screen)a).WorkingArea;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWidth(object a)
        {
            // The width and height helpers below accept any Control.
            return ((Control)a).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWidth(object a, int b)
        {
            ((Control)a).Width = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeight(object a)
        {
            return ((Control)a).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeight(object a, int b)
        {
            ((Control)a).Height = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedTreeNode(object a)
        {
            // SelectedNode is null when nothing is selected; passing that null to
            // IsTreeNodeChecked or GetTreeNodeTag throws NullReferenceException.
            return ((TreeView)a).SelectedNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTreeNodeChecked(object a)
        {
            return ((TreeNode)a).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeNodeChecked(object a, bool b)
        {
            ((TreeNode)a).Checked = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodeTag(object a)
        {
            return ((TreeNode)a).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventNode(object a)
        {
            // Together with GetEventColumn, this unpacks a CxNodeBaseEventArgs into its node and
            // column, which GetTreeListNodeTag and GetColumnFieldName then read.
            return ((CxNodeBaseEventArgs)a).Node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeListNodeTag(object a)
        {
            return ((TreeListNode)a).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventColumn(object a)
        {
            return ((CxNodeBaseEventArgs)a).Column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnFieldName(object a)
        {
            return ((TreeListColumn)a).FieldName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object a)
        {
            // A null argument returns true; a non-string argument throws InvalidCastException.
            return string.IsNullOrEmpty((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object a, object b)
        {
            // Uses string ==, an ordinal value comparison: two nulls are equal, and null never
            // equals a non-null string.
            return (string)a == (string)b;
        }

        /// <summary>
        /// Stores the item on the group; GetCurrentHsItem reads the same property back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentHsItem(object a, object b)
        {
            ((CgHsGroup)a).CurrentHsItem = (CgHsItem)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGroupMb(object a)
        {
            return ((CgHsGroup)a).IsMb;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeListNodes(object a)
        {
            return ((TreeList)a).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object a)
        {
            ((Control)a).Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupName(object a)
        {
            // Used by IsSelectedGroup for its comparison with the tlRations value.
            return ((CgHsGroup)a).Name;
        }

        /// <summary>
        /// Writes the value that a node-value event reports back to the tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeValue(object a, object b)
        {
            ((GetNodeValueEventArgs)a).Val = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentHsItem(object a)
        {
            return ((CgHsGroup)a).CurrentHsItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHsItemName(object a)
        {
            return ((CgHsItem)a).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodesEnumerator(object a)
        {
            // Call EnumeratorMoveNext before each GetEnumeratorCurrent, and pass the enumerator to
            // DisposeObject when finished.
            return ((TreeListNodes)a).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object a)
        {
            return ((IEnumerator)a).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CheckAllNodes(object a)
        {
            ((TreeListNode)a).CheckAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UncheckAllNodes(object a)
        {
            ((TreeListNode)a).UncheckAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EnumeratorMoveNext(object a)
        {
            return ((IEnumerator)a).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginTreeListUpdate(object a)
        {
            ((TreeList)a).BeginUpdate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearNodes(object a)
        {
            ((TreeListNodes)a).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmItemBH(object a)
        {
            return ((XmItem)a).BH;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentProvince()
        {
            return AppSetting.CurProvince;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringContains(object a, object b)
        {
            // Uses an ordinal, case-sensitive match; a null first argument throws
            // NullReferenceException.
            return ((string)a).Contains((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsHuBeiSheng()
        {
            return AppSetting.IsHuBeiSheng();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNeiMengGu()
        {
            return AppSetting.IsNeiMengGu();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmItemBHBM(object a)
        {
            return ((XmItem)a).BHBM;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGroupCount(object a)
        {
            // Works only on List<CgHsGroup>; any other collection type throws
            // InvalidCastException.
            return ((List<CgHsGroup>)a).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GroupIsMatch(object a, object b)
        {
            // Delegates the string match entirely to CgHsGroup.IsMatch.
            return ((CgHsGroup)a).IsMatch((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object a)
        {
            // Reads a WinForms CheckBox, not a TreeNode check state.
            return ((CheckBox)a).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCustomDe(object a)
        {
            // Reads the model flag straight from the XmItem.
            return ((XmItem)a).IsCustomDe;
        }
    }
}
