/*
 * Applies the BH of a given RationData to the selected item in the summary tree as an undoable
 * action, either appending it or replacing the item's current values. Afterwards it refreshes the
 * tree, optionally moves focus to the next node, marks the view changed, and returns a history
 * memento holding the item's state from before the edit.
 */
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.QDCommon;
using System.Windows.Forms;
using System.ServiceModel;
using RaldaZa.Framework;
using RaldaZa.QD2013.装材汇总.Forms;

namespace RaldaZa.QD2013.装材汇总.Actions.Derived_Actions
{
    public class 套定额编号: ZchzViewAction
    {
        private RationData m_定额数据;
        private InvokeDataActionKind mInvokeDataKind;

        public 套定额编号(装材汇总Form view, RationData data, InvokeDataActionKind kind)
            : base(view)
        {
            m_定额数据 = data;
            mInvokeDataKind = kind;
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Nothing is changed and no history entry is returned when CheckLastCatalog is true or
            // no item is selected.
            if (this.CheckLastCatalog())
            {
                return null;
            }

            if (SelectZpsClItem == null)
            {
                return null;
            }

            // An unspecified kind is treated as Add.
            if (mInvokeDataKind == InvokeDataActionKind.None)
            {
                mInvokeDataKind = InvokeDataActionKind.Add;
            }

            // The snapshot must be taken before any edit so that undo restores the earlier values.
            IMemento before = this.SelectZpsClItem.GenerateMemento(MementoKind.ChangedPropValue);

            if (mInvokeDataKind == InvokeDataActionKind.Add)
            {
                this.SelectZpsClItem.AddDeBh(this.m_定额数据.BH);
                // When QZGCL is false, SL is appended as text along with the BH.
                if (!this.SelectZpsClItem.QZGCL)
                {
                    this.SelectZpsClItem.AddDeSL(this.SelectZpsClItem.SL.ToStr());
                }
            }
            else
            {
                // Replace mode overwrites DEBH, clears ZHBL and resets DEGCL to the current SL.
                this.SelectZpsClItem.DEBH = this.m_定额数据.BH;
                this.SelectZpsClItem.ZHBL = string.Empty;
                this.SelectZpsClItem.DEGCL = this.SelectZpsClItem.SL.ToStr();
            }

            this.OperatingTreeList.Refresh();

            if (AppSetting.ZcHzSetting.AutoMoveDown && this.OperatingTreeList.FocusedNode != null)
            {
                // On the last sibling, NextNode is null and that null is passed on.
                TreeListNode node = this.OperatingTreeList.FocusedNode.NextNode;
                FocuseThisNode(node);
            }

            this.View.IsChange = true;

            return new ElementHistoryMemento("修改证型", before);
        }

    }
}
