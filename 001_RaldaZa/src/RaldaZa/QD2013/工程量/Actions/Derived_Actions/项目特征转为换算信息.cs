/*
 * Turns the features of chosen bill items into XongChuongInfo entries, each entry's GuiZe holding
 * one feature line, and returns them as one undo group. The flow matches the quota-line
 * conversion: a JJLX check, a DeMcQdTzCommonForm selection dialog, and quota lines resolved to
 * their parent bill item. Each non-empty feature from the free text or from XmTzItems then becomes
 * an entry, recorded as an Add memento and appended under the item's tree node when one is found.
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
using DevExpress.XtraTreeList;


namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.项目特征转为换算信息")]
    public class 项目特征转为换算信息 : FbfxViewAction
    {
        public 项目特征转为换算信息(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // For any other JJLX value, only the tree check runs before the action returns null.
            if (workspace.Document.GcInfo.JJLX != "清单标准")
            {
                CheckTreeList();
                return null;
            }

            TreeListNode node = null;
            if (true)
            {
                DeMcQdTzCommonForm qdtz = null;
                // The finally disposes the dialog on every path, including the early return when
                // nothing is selected.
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

                        XongChuongInfo xongChuongInfo;



                        List<IMemento> listMemento = new List<IMemento>();

                        // No set of handled items is kept here. A bill item reached through
                        // several selected elements, such as itself and one of its quota lines, is
                        // processed once per element and gets its entries added each time.
                        foreach (XmItem item in selectes)
                        {
                            if (item.IsDex())
                            {
                                // If the quota line's parent is null, this element adds nothing.
                                qdItem = (XmItem)item.ParentXm;
                            }
                            else
                            {
                                qdItem = item;
                            }


                            // When the bill item has no node in the tree, entries are still added
                            // to the model and recorded.
                            node = OperatingTreeList.GetNodesByData<XmItem>(xmItem => xmItem == qdItem);

                            //插入项目特征
                            if (qdItem != null)
                            {
                                // The using block disposes the lock object at its end, including
                                // when the continue below leaves it.
                                using (new TreeListUpdateLock(OperatingTreeList))
                                {

                                    // With UseText true, the free text is the only source: empty
                                    // text adds nothing and still skips XmTzItems. The quota-line
                                    // action instead falls through to the list when the text is
                                    // empty.
                                    if (qdItem.XmTz.UseText == true)
                                    {
                                        if (!string.IsNullOrEmpty(qdItem.XmTz.Text))
                                        {
                                            // Only \r\n splits lines, and empty segments are
                                            // dropped below. For "x\r\ny", two entries are added,
                                            // with GuiZe "x" and "y".
                                            string[] sArray = qdItem.XmTz.Text.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                                            foreach (string xn in sArray)
                                            {
                                                if (!string.IsNullOrEmpty(xn))
                                                {
                                                    xongChuongInfo = qdItem.XongChuongInfos.Add();

                                                    xongChuongInfo.GuiZe = xn;

                                                    listMemento.Add(xongChuongInfo.GenerateMemento(MementoKind.Add));

                                                    if (node != null)
                                                    {
                                                        OperatingTreeList.AppendObjectPlus(node, xongChuongInfo);
                                                    }
                                                }
                                            }

                                        }
                                        continue;
                                    }

                                    // This point is reached only when UseText is not true. Each
                                    // non-empty Value becomes one entry.
                                    foreach (var item1 in qdItem.XmTz.XmTzItems)
                                    {

                                        if (!string.IsNullOrEmpty(item1.Value))
                                        {
                                            xongChuongInfo = qdItem.XongChuongInfos.Add();
                                            xongChuongInfo.GuiZe = item1.Value;

                                            listMemento.Add(xongChuongInfo.GenerateMemento(MementoKind.Add));


                                            if (node != null)
                                            {
                                                OperatingTreeList.AppendObjectPlus(node, xongChuongInfo);
                                            }
                                        }
                                    }
                                }

                            }

                        }

                        // Mementos from every selected element are grouped into one undo step. An
                        // empty list leads to null.
                        if (listMemento.Count > 0) return new ElementHistoryMementoGroup("项目特征转为换算信息", listMemento);
                    }
                }
                finally
                {
                    qdtz?.Dispose();
                }
            }

            return null;

        }
    }
}
