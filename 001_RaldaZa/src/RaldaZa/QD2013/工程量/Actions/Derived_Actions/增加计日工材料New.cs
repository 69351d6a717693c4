/*
 * Adds a day-work item to the project tree as an undoable command. In Qdjj mode the item goes
 * under a root node named after the 工程量清单 display value, and that node is created first if it is
 * missing. In other modes the item goes at the root of XmList. The new item's name and contents
 * depend on the current province. Once it is attached, its calc state is turned off and the active
 * catalog is recalculated. XmList1 is a serializable list of XmItem that also carries a list type
 * and an ident.
 */
using RaldaZa.QD2013.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.增加计日工材料")]
    public class 增加计日工材料New : NewFbfxViewAction
    {
        /// <summary>
        /// View and XmList, used below, come from the base action built on this form.
        /// </summary>
        public 增加计日工材料New(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm) : base(billQuantityForm) { }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Nothing is changed when no workspace or document is open.
            if (workspace == null || workspace.Document == null) return null;
            List<IMemento> mementos = new List<IMemento>();
            // If the operating tree list is not a cxTreeListPlus, this is null and every helper
            // returns null, so the action stops without adding anything.
            cxTreeListPlus xmTreeListViewer = View.OperatingTreeList as cxTreeListPlus;
            TreeListNode jjsgXmNode;
            if ((workspace.Document as GcCatalog).IsQdjj())
            {
                //定位至清单节点
                DevExpress.XtraTreeList.Nodes.TreeListNode qdNode = GetQingDanTreeNode(xmTreeListViewer);
                if (qdNode == null)
                {
                    // The bill node is created only when the lookup fails, so repeated runs reuse
                    // one node instead of adding duplicates.
                    qdNode = AddQD(xmTreeListViewer, XmList);
                    if (qdNode != null)
                    {
                        XmItem qdXmItem = TreeListExtension.DataAs<XmItem>(qdNode);
                        if (qdXmItem != null)
                            mementos.Add(qdXmItem.GenerateMemento(MementoKind.Add, new string[0]));
                    }
                }
                if (qdNode == null) return null;
                // The new item goes into the bill node's own child list, not the root list.
                XmList qdXmList = TreeListExtension.DataAs<XmItem>(qdNode).XmItems;
                jjsgXmNode = AddJjsgItem(xmTreeListViewer, qdXmList, qdNode);
            }
            else
                jjsgXmNode = AddJjsgItem(xmTreeListViewer, XmList, null);
            // A null node means the viewer or the target list was missing.
            if (jjsgXmNode == null) return null;
            XmItem jjsgXmItem = TreeListExtension.DataAs<XmItem>(jjsgXmNode);
            jjsgXmItem.SetCalcState(false);
            if (jjsgXmItem != null)
                mementos.Add(jjsgXmItem.GenerateMemento(MementoKind.Add, new string[0]));
            View.CalcActiveCatalog(false);
            return null;
        }


        /// <summary>
        /// 获取工程量清单节点，如果没有则返回NULL
        /// </summary>
        private TreeListNode GetQingDanTreeNode(cxTreeListPlus xmTreeListViewer)
        {
            if (xmTreeListViewer == null) return null;
            // Only top-level nodes are scanned, and the first one whose item name matches is
            // returned. The finally block disposes the enumerator as foreach would.
            System.Collections.IEnumerator enumerator = xmTreeListViewer.Nodes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    TreeListNode node = (TreeListNode)enumerator.Current;
                    XmItem xmItem = TreeListExtension.DataAs<XmItem>(node);
                    // Nodes with no XmItem data are skipped, not treated as a match.
                    if (xmItem == null || xmItem.Name != Enum建设项目处理类型.工程量清单.DisplayValue())
                        continue;
                    return node;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null) disposable.Dispose();
            }
            return null;

        }

        /// <summary>
        /// 添加计日工清单节点
        /// </summary>
        private TreeListNode AddJjsgItem(cxTreeListPlus xmTreeListViewer, XmList xmList, TreeListNode clItemListNode)
        {
            if (xmTreeListViewer == null) return null;
            XmItem xmItem;
            if (xmList != null)
            {
                xmItem = xmList.Add();
            }
            else
                return null;
            // These are the defaults. The item is named 暂估材料 with quantity 1 and an empty
            // category, and Tag marks it with the bill display value.
            xmItem.Name = "暂估材料";
            xmItem.SL = 1;
            xmItem.GCLB = "";
            xmItem.Tag = Enum建设项目处理类型.工程量清单.DisplayValue();
            // For 广东 only, the item is renamed 计日工, its category and QfLb are taken from the
            // active catalog, and it gets one blank HL item flagged IsJj.
            if (QDCommon.AppSetting.CurProvince == "广东")
            {
                xmItem.GCLB = ((BillQuantityForm)View).ActiveCatalog.GetXmLb();
                xmItem.QfLb = ((BillQuantityForm)View).ActiveCatalog.GetXmLb();
                xmItem.Name = "计日工";
                RaldaZa.QD2013.Model.HLItem hlItem = xmItem.HLItems.Add();
                hlItem.MC = "";
                hlItem.BH = "";
                hlItem.YBH = "";
                hlItem.LB = "";
                hlItem.DW = "";
                hlItem.IsJj = true;
            }
            // A null parent node appends at the root. Otherwise the item is appended as a child of
            // that node.
            return xmTreeListViewer.AppendObjectPlus(clItemListNode, xmItem);
        }

        /// <summary>
        /// Creates the root bill node with quantity 1 and the current ZJFS.
        /// </summary>
        private TreeListNode AddQD(cxTreeListPlus xmTreeListViewer, XmList xmList)
        {
            XmItem xmItem;
            if (xmTreeListViewer == null || xmList == null) return null;
            xmItem = xmList.Add();
            xmItem.Name = Enum建设项目处理类型.工程量清单.DisplayValue();
            xmItem.SL = 1;
            xmItem.ZJFS = GetCurZJFS();
            return xmTreeListViewer.AppendObjectPlus(null, xmItem);
        }
    }
    /// <summary>
    /// Adds a list type and an ident to a plain List of XmItem, and can be serialized.
    /// </summary>
    [Serializable]
    public class XmList1 : List<RaldaZa.QD2013.Model.XmItem>
    {
        private RaldaZa.QD2013.Model.XmListType fXmListType;

        public RaldaZa.QD2013.Model.XmListType XmListType
        {
            get { return fXmListType; }
            set { fXmListType = value; }
        }
        /// <summary>
        /// Backing field for CaIdent.
        /// </summary>
        private long fIdent;

        public long CaIdent
        {
            get { return fIdent; }
            set { fIdent = value; }
        }

        public XmList1()
            : base()
        {
        }
    }
}
