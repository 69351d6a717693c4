/*
 * Turns a bill item's project-feature (XmTz) content into new child XmItems and records them as
 * one undo group. PerformAction runs only when the document's GcInfo.JJLX is "03". It then shows
 * DeMcQdTzCommonForm as a modal dialog and maps each selected element to a bill item. A child is
 * added for each non-empty text piece or key/value entry, and a matching node is appended to
 * OperatingTreeList when the item's node is found there. Each new item gives an Add memento, and
 * the list is returned as an ElementHistoryMementoGroup, or null when nothing was added. The
 * static helpers are thin casts over the model, form and tree types.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.项目特征转为定额项目")]
    public class 项目特征转为定额项目New : NewFbfxViewAction
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public 项目特征转为定额项目New(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // For any other JJLX value, including null, the dialog is skipped and null is
            // returned, because IsSameText compares by ordinal string equality.
            if (IsSameText(GetJjlx(GetGcInfo(GetDocument(workspace))), "03"))
            {
                CheckTreeList();
                DeMcQdTzCommonForm form = new DeMcQdTzCommonForm();
                // The form gets the workspace before Init and ShowDialog. The try/finally disposes
                // it on every exit, including the early return for an empty selection.
                SetWorkSpace(form, workspace);
                try
                {
                    InitForm(form, ActionName.QdtzConvertToDemc);
                    // Any dialog result other than OK leaves the model untouched and falls through
                    // to return null.
                    if (ShowFormDialog(form) == DialogResult.OK)
                    {
                        List<XmItem> selectElements = form.SelectElements;
                        // An empty selection shows a notice and returns null without adding
                        // anything.
                        if (CountItems(selectElements) == 0)
                        {
                            ShowMessage("提示", "您并没有选择项目特征信息，当前操作无效！");
                            return null;
                        }
                        TreeListNode treeListNodeTop = null;
                        XmItem qdItem = null;
                        List<IMemento> list = new List<IMemento>();
                        foreach (XmItem item in selectElements)
                        {
                            // An element whose IsDex() is true is redirected to its ParentXm, so
                            // the children go under the owning bill item. Any other element is
                            // used as it is.
                            if (IsDeItem(item))
                            {
                                qdItem = (XmItem)GetParentXm(item);
                            }
                            else
                            {
                                qdItem = item;
                            }
                            // Finds the node whose data is the very same qdItem reference. If no
                            // node is found, the model still gets the new items but no tree nodes
                            // are appended.
                            treeListNodeTop = TreeListToolV3.GetNodesByData<XmItem>(OperatingTreeList, (XmItem xmItem) => (object)xmItem == (object)qdItem);
                            // A null qdItem, such as an IsDex element with no ParentXm, adds
                            // nothing and moves to the next element.
                            if (qdItem != null)
                            {
                                // Unbound load pauses tree updates while nodes are appended. The
                                // finally makes EndUnboundLoad run after either branch, on
                                // exceptions and through the continue statements as well.
                                BeginTreeLoad(OperatingTreeList);
                                try
                                {
                                    // The text branch is taken only when UseText is true and Text
                                    // is non-empty. Otherwise XmTzItems is used, even when UseText
                                    // is true but Text is empty.
                                    if (GetUseText(GetXmTz(qdItem)) && !IsEmpty(GetXmTzText(GetXmTz(qdItem))))
                                    {
                                        // StringSplitOptions.None keeps empty pieces, and the
                                        // IsEmpty check below drops them. For example, "A\r\rB"
                                        // splits into "A", "" and "B" and adds two items, A and B.
                                        string[] array = ((XmTz)GetXmTz(qdItem)).Text.Split(new string[1] { "\r" }, System.StringSplitOptions.None);
                                        string[] array2 = array;
                                        foreach (string text in array2)
                                        {
                                            if (!IsEmpty(text))
                                            {
                                                // Add() creates the child in the bill item's
                                                // XmItems, and the text piece becomes its MC.
                                                XmItem xmItem = ((ElementList<XmItem>)GetXmItems(qdItem)).Add();
                                                SetMC(xmItem, text);
                                                // When JjCommon.IsShModel is set, the new item is
                                                // also marked through SetItemAddType and
                                                // SetShTypeCalced(false, true).
                                                if (IsShModel())
                                                {
                                                    MultiDocumentHelper.SetItemAddType(xmItem);
                                                    SetShTypeCalced(xmItem, false, true);
                                                }
                                                // One Add memento with an empty name array is
                                                // recorded per created item. These mementos make up
                                                // the group returned below.
                                                list.Add((IMemento)CreateMemento(xmItem, MementoKind.Add, new string[0]));
                                                // The node is appended under the bill item's node
                                                // only when that node was found in
                                                // OperatingTreeList.
                                                if ((object)treeListNodeTop != null)
                                                {
                                                    AppendTreeNode(OperatingTreeList, treeListNodeTop, xmItem);
                                                }
                                            }
                                        }
                                        continue;
                                    }
                                    {
                                        // XmTzItems is read whenever the text branch is not taken,
                                        // whatever UseText says.
                                        foreach (GcKeyValue item2 in ((XmTz)GetXmTz(qdItem)).XmTzItems)
                                        {
                                            // Entries with a null or empty Value are skipped. For
                                            // example, the values "C", "" and "D" add two items.
                                            if (IsEmpty(GetValue(item2)))
                                            {
                                                continue;
                                            }
                                            XmItem xmItem2 = ((ElementList<XmItem>)GetXmItems(qdItem)).Add();
                                            SetMC(xmItem2, GetValue(item2));
                                            if (IsShModel())
                                            {
                                                // This call also receives the memento list being
                                                // built.
                                                MultiDocumentHelper.SetItemAddType(xmItem2, list);
                                                SetShTypeCalced(xmItem2, false, true);
                                            }
                                            list.Add((IMemento)CreateMemento(xmItem2, MementoKind.Add, new string[0]));
                                            if ((object)treeListNodeTop != null)
                                            {
                                                AppendTreeNode(OperatingTreeList, treeListNodeTop, xmItem2);
                                            }
                                        }
                                        continue;
                                    }
                                }
                                finally
                                {
                                    EndTreeLoad(OperatingTreeList);
                                }
                            }
                        }
                        // All items added across every selected element go into a single named
                        // group. If nothing was added, for example because every text and value
                        // was empty, null is returned instead.
                        if (CountMementos(list) > 0)
                        {
                            return new ElementHistoryMementoGroup("项目特征转定额项目", list);
                        }
                    }
                }
                finally
                {
                    if (form != null)
                    {
                        // A form shown with ShowDialog is not disposed when it closes, so it is
                        // disposed here.
                        DisposeObject(form);
                    }
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocument(object a)
        {
            return ((IDocumentWorkspace)a).Document;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGcInfo(object a)
        {
            return ((Document)a).GcInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJjlx(object a)
        {
            return ((GcInfo)a).JJLX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameText(object a, object b)
        {
            // Casts both arguments to string and uses string ==, so the comparison is ordinal and
            // case-sensitive. A non-string argument throws InvalidCastException.
            return (string)a == (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkSpace(object a, object b)
        {
            ((DeMcQdTzCommonForm)a).WorkSpace = (IDocumentWorkspace)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitForm(object a, ActionName actionName)
        {
            ((DeMcQdTzCommonForm)a).Init(actionName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object a)
        {
            return ((Form)a).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountItems(object a)
        {
            return ((List<XmItem>)a).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowMessage(object a, object b)
        {
            SysUtils.ShowCxMsg((string)a, (string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDeItem(object a)
        {
            // IsDex() decides whether PerformAction redirects the element to its parent.
            return ((XmItem)a).IsDex();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentXm(object a)
        {
            return ((XmItem)a).ParentXm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginTreeLoad(object a)
        {
            ((TreeList)a).BeginUnboundLoad();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmTz(object a)
        {
            return ((XmItem)a).XmTz;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetUseText(object a)
        {
            return ((XmTz)a).UseText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmTzText(object a)
        {
            return ((XmTz)a).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEmpty(object a)
        {
            // Null and "" count as empty. A whitespace-only piece counts as non-empty and still
            // becomes an item.
            return string.IsNullOrEmpty((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmItems(object a)
        {
            return ((XmItem)a).XmItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMC(object a, object b)
        {
            ((XmItem)a).MC = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsShModel()
        {
            // Reads the static JjCommon flag on each call, so the mode is checked again for every
            // new item.
            return JjCommon.IsShModel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShTypeCalced(object a, bool b, bool c)
        {
            ((Element)a).SetShTypeCalced(b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateMemento(object a, MementoKind b, object c)
        {
            // c must be a string[] or null; PerformAction passes an empty array.
            return ((Element)a).GenerateMemento(b, (string[])c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendTreeNode(object a, object b, object c)
        {
            // a must be a cxTreeListPlus, so OperatingTreeList has to be one. The returned node is
            // ignored by PerformAction.
            return ((cxTreeListPlus)a).AppendObjectPlus((TreeListNode)b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValue(object a)
        {
            // The Value string of a key/value entry becomes the new item's MC.
            return ((GcKeyValue)a).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a)
        {
            ((System.IDisposable)a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndTreeLoad(object a)
        {
            ((TreeList)a).EndUnboundLoad();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountMementos(object a)
        {
            // A count of zero makes PerformAction return null instead of a group.
            return ((List<IMemento>)a).Count;
        }
    }
}
