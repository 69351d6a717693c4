/*
 * Adds a day-work machinery entry to the operating tree list and returns an undo group holding a
 * memento for each item it creates. When the document is not Qdjj, one item is appended to the
 * view's XmList with no parent node. Otherwise a top-level "计日工" node is looked up, or created
 * when none exists, and the new item goes under it into that node's own XmItems. AddXm builds the
 * new item; Jfgcxm builds a missing parent; GetJrgNode does the lookup.
 */
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using RaldaZa.UIControl;
using System.Collections.Generic;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.增加计日工机械")]
    public class 增加计日工机械 : FbfxViewAction
    {
        public 增加计日工机械(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm) : base(billQuantityForm) { }
        /// <summary>
        /// 执行动作处理。
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // No document means nothing is added and no history entry is returned.
            if (workspace == null || workspace.Document == null)
            {
                return null;
            }
            //取得要保存历史信息的对象
            List<IMemento> mementos = new List<IMemento>();
            cxTreeListPlus cxTree = (cxTreeListPlus)View.OperatingTreeList;
            // Non-Qdjj path: the item is added directly to XmList with ParentXm left null.
            if (!workspace.Document.IsQdjj())
            {
                TreeListNode fIrstNode = AddXm(cxTree, XmList);
                if (fIrstNode == null)
                {
                    return null;
                }
                XmItem oXm = fIrstNode.DataAs<XmItem>();
                if (oXm == null)
                {
                    return null;
                }
                // The group holds just this one added item.
                mementos.Add(oXm.GenerateMemento(MementoKind.Add, new string[0]));
                return new RaldaZa.QD2013.HistoryMementos.ElementHistoryMementoGroup("增加计日工机械", mementos);
            }

            //计日工
            TreeListNode jfXmNode = GetJrgNode(cxTree);
            if (jfXmNode == null)
            {
                jfXmNode = Jfgcxm(cxTree, XmList);
                if (jfXmNode != null)
                {
                    XmItem activeCatalog = jfXmNode.DataAs<XmItem>();
                    if (activeCatalog != null)
                    {
                        // The parent's memento is added before the child's, so one undo step
                        // removes both.
                        mementos.Add(activeCatalog.GenerateMemento(MementoKind.Add, new string[0]));
                    }
                }
            }
            if (jfXmNode == null)
            {
                return null;
            }
            XmItem jfXm = jfXmNode.DataAs<XmItem>();
            // The child goes into the parent item's XmItems list and under the parent's tree node,
            // so the model and the tree stay in step.
            TreeListNode firstNode = AddXm(cxTree, jfXm.XmItems, jfXmNode);
            if (firstNode == null)
            {
                return null;
            }
            XmItem fistOxX = firstNode.DataAs<XmItem>();
            if (fistOxX == null)
            {
                return null;
            }
            mementos.Add(fistOxX.GenerateMemento(MementoKind.Add, new string[0]));
            return new RaldaZa.QD2013.HistoryMementos.ElementHistoryMementoGroup("增加计日工机械", mementos);
        }

        /// <summary>
        /// The item is created named "计日工" with SL 1. When CurProvince is "天津", it is renamed "机械",
        /// takes its category from the active catalog, and gets one HL row in 台班 units with IsJj
        /// set.
        /// </summary>
        private TreeListNode AddXm(cxTreeListPlus o, XmList xmList, TreeListNode ParentXm = null)
        {
            if (o == null || xmList == null)
            {
                return null;
            }
            XmItem xm = xmList.Add();
            xm.Name = "计日工";
            xm.SL = 1.0;
            xm.GCLB = "";
            if (AppSetting.CurProvince == "天津")
            {
                xm.GCLB = View.ActiveCatalog.GetXmLb();
                xm.QfLb = View.ActiveCatalog.GetXmLb();
                xm.Name = "机械";
                ElementList<HLItem> hlItems = xm.HLItems;
                var hlItem = hlItems.Add();
                hlItem.MC = "甲乙机械";
                hlItem.BH = "甲乙机械";
                hlItem.YBH = "甲乙机械";
                hlItem.LB = "计日工";
                hlItem.DW = "台班";
                hlItem.IsJj = true;
            }
            //从给定节点插入子节点要求给定节点必须是父节点
            TreeListNode node = o.AppendObjectPlus(ParentXm, xm);
            return node;

        }
        private TreeListNode Jfgcxm(cxTreeListPlus o, XmList xmList)
        {
            if (o == null || xmList == null)
            {
                return null;
            }
            XmItem xm = xmList.Add();
            xm.Name = "计日工";
            xm.SL = 1.0;
            // A newly created parent takes the current ZJFS.
            xm.ZJFS = GetCurZJFS();
            TreeListNode node = o.AppendObjectPlus(null, xm);
            return node;
        }
        private TreeListNode GetJrgNode(cxTreeListPlus Control)
        {
            if (Control == null)
            {
                return null;
            }
            // Only top-level nodes are searched, and the first one named "计日工" wins, so a node
            // with that name nested deeper is never found.
            foreach (TreeListNode tn in Control.Nodes)
            {
                XmItem xmItem = tn.DataAs<XmItem>();
                if (xmItem == null)
                {
                    continue;
                }
                if (xmItem.Name == "计日工")
                {
                    return tn;
                }
            }
            return null;
        }
    }
}
