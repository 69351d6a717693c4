/*
 * Turns the features recorded on chosen bill items into new child lines under each item, one child
 * per non-empty feature, and returns all additions as one undo group. PerformAction checks the
 * JJLX value, validates the tree, then opens a DeMcQdTzCommonForm for the user's picks. Each pick
 * is resolved to its bill item and handled at most once. Features come from the free text or from
 * XmTzItems, and each new child goes into the model, the memento list and, when found, the item's
 * tree node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.Framework.Common;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.基础单价.右键菜单窗体;


namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.项目特征转为定额项目")]
    public class 项目特征转为定额项目 : FbfxViewAction
    {
        public 项目特征转为定额项目(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Any other JJLX value ends the action with null before CheckTreeList runs.
            if (workspace.Document.GcInfo.JJLX != "清单标准")
            {
                return null;
            }

            CheckTreeList();

            DeMcQdTzCommonForm qdtz = null;
            // The dialog is created inside try so that the finally disposes it on every exit,
            // including the early return when nothing is selected.
            try
            {
                qdtz = new DeMcQdTzCommonForm();
                qdtz.WorkSpace = workspace;
                qdtz.Init(ActionName.QdtzConvertToDemc);
                if (qdtz.ShowDialog() == DialogResult.OK)
                {
                    XmItem qdItem = null;

                    var selectes = qdtz.SelectElements;
                    if (selectes.Count == 0)
                    {
                        SysUtils.ShowCxMsg("提示", " 请先选取分部分项!");
                        return null;
                    }

                    TreeListNode node = null;
                    qdItem = null;

                    List<IMemento> listMemento = new List<IMemento>();
                    // Selecting a bill item together with one of its quota lines, or two quota
                    // lines of one parent, resolves to the same qdItem; this set stops its
                    // features being added twice.
                    HashSet<XmItem> doneItems = new HashSet<XmItem>();
                    XmItem xmItem;

                    foreach (XmItem item in selectes)
                    {
                        if (item.IsDex())
                        {
                            // A selected quota line stands for its parent bill item. A parent
                            // already handled in this run is skipped below.
                            qdItem = (XmItem)item.ParentXm;
                        }
                        else
                        {
                            qdItem = item;
                        }

                        // HashSet.Add returns false for an item already present, which triggers
                        // the skip. A null qdItem bypasses the set and is dropped at the null
                        // check below.
                        if (qdItem != null && !doneItems.Add(qdItem))
                        {
                            continue;
                        }


                        // A null node means the children are still added to the model and
                        // recorded, but nothing is appended in the tree.
                        node = OperatingTreeList.GetNodesByData<XmItem>(x => x == qdItem);

                        //插入项目特征
                        if (qdItem != null)
                        {
                            // Tree refresh is held while several children are appended. The
                            // finally restores it even when the continue below leaves the try
                            // block.
                            OperatingTreeList.BeginUnboundLoad();
                            try
                            {

                                // When UseText is true but Text is empty, control falls through to
                                // the XmTzItems list instead.
                                if (qdItem.XmTz.UseText == true && !string.IsNullOrEmpty(qdItem.XmTz.Text))
                                {
                                    // Only \r\n separates lines. For "a\r\n\r\nb" the split yields
                                    // "a", "" and "b", so two children are added and the empty
                                    // segment is skipped.
                                    string[] sArray = qdItem.XmTz.Text.Split(new string[] { "\r\n" },StringSplitOptions.None);

                                    foreach (string xn in sArray)
                                    {
                                        if (!string.IsNullOrEmpty(xn))
                                        {
                                            xmItem = qdItem.XmItems.Add();
                                            xmItem.MC = xn;
                                            listMemento.Add(xmItem.GenerateMemento(MementoKind.Add));

                                            if(node!=null)
                                            {
                                                OperatingTreeList.AppendObjectPlus(node, xmItem);
                                            }
                                        }                                                    
                                    }

                                    continue;
                                }

                                foreach (var item1 in qdItem.XmTz.XmTzItems)
                                {
                                    if (!string.IsNullOrEmpty(item1.Value))
                                    {
                                        xmItem = qdItem.XmItems.Add();
                                        xmItem.MC = item1.Value;
                                        listMemento.Add(xmItem.GenerateMemento(MementoKind.Add));


                                        if (node != null)
                                        {
                                            OperatingTreeList.AppendObjectPlus(node, xmItem);
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                OperatingTreeList.EndUnboundLoad();
                            }

                        }
                    }

                    // A single named group lets one undo remove every line added in this run. With
                    // no additions the method returns null.
                    if (listMemento.Count > 0) return new ElementHistoryMementoGroup("项目特征转为定额项目", listMemento);
                }
            }
            finally
            {
                qdtz?.Dispose();
            }

            return null;

        }
    }
}
