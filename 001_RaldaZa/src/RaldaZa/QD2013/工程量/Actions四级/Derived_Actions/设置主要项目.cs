/*
 * Lets the user edit the Zyxm and FzXx values of item and measure lists in the 广西设置主要项目窗口 dialog,
 * then writes the edits back with undo mementos. The dialog works on copies (XmListCopy,
 * CsListCopy), and the originals are changed only after OK.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.工程量.Actions;
using RaldaZa.QD2013.工程量.Forms;

namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
    [Cmd("工程量.设置主要项目")]
    public  class 设置主要项目 : NewFbfxViewAction
    {
        public 设置主要项目(BillQuantityForm view)
            : base(view)
        { 
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            List<IMemento> mementos = new List<IMemento>();
            广西设置主要项目窗口 frm = new 广西设置主要项目窗口 (workspace);
            try
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Pairs originals and copies by index, so XmList must hold at least
                    // XmListCopy.Count entries; each memento is taken before the two properties
                    // are overwritten, so it keeps the old values.
                    for (int i = 0; i < frm.XmListCopy.Count; i++)
                    {
                        mementos.Add(frm.XmList[i].GenerateMemento(MementoKind.ChangedPropValue));
                        frm.XmList[i].Zyxm = frm.XmListCopy[i].Zyxm;
                        frm.XmList[i].FzXx = frm.XmListCopy[i].FzXx;
                    }
                    for (int i = 0; i < frm.CsListCopy.Count; i++)
                    {
                        mementos.Add(frm.CsList[i].GenerateMemento(MementoKind.ChangedPropValue));
                        frm.CsList[i].Zyxm = frm.CsListCopy[i].Zyxm;
                        frm.CsList[i].FzXx = frm.CsListCopy[i].FzXx;
                    }
                }
                // Runs whether or not the dialog was accepted.
                workspace.RefushViews();
            }
            finally
            {
                if (frm != null)
                {
                    frm.Dispose();
                }
            }
            // On cancel the returned group holds no mementos.
            return new ElementHistoryMementoGroup(WorkspaceActionsNames.插入工料机行, mementos);
        }
    }

}
