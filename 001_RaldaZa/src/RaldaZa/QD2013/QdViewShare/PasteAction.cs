/*
 * Pastes clipboard items into the work-feature list and its tree as one undoable step. Unless the
 * view is in a batch call, it shows a message and returns null when the CONFIG_KEY setting is
 * true, or when the document has FrozenZbQd set and the view's QdItem passes IsQdx. With a
 * selected node, the items go after the selected element; without one, they are appended at the
 * end. Each pasted item is added to both the backing list and the tree, and also gets an Add
 * memento.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.Framework.Core;
namespace RaldaZa.QD2013.QdViewShare
{
    [Cmd("工作特征.粘贴")]
    public class PasteAction : WorkFeaturesViewAction
    {
        public PasteAction(WorkFeaturesFrm workFeaturesFrm) : base(workFeaturesFrm) 
        { 
                        
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {   
            if( !View.IsBatchCall) 
            {
                // This check and the freeze check run only for interactive calls; batch calls skip
                // both.
                if (AppSetting.ConfigRw.ValueAs<bool>("CONFIG_KEY"))
                {
                    SysUtils.ShowCxMsg("正在更改模式下无法执行，请退出更改模式后再操作！", "提示");
                    return null;
                }
                if (workspace.Document.FrozenZbQd && View.QdItem.IsQdx())
                {
                    SysUtils.ShowCxMsg("已冻结无法执行，请解除冻结后再操作！", "提示");
                    return null;
                }
            }
            CheckTreeList();
            List<IMemento> histories = new List<IMemento>();

            // Suspends tree updates while nodes are added; the finally block always resumes them,
            // even if a paste throws.
            OperatingTreeList.BeginUnboundLoad();
            TreeListNode operatingNode = null;
            
            
            try
            {
                GcKeyValueList<XmTzItem> objects;
                TreeListNode node;
                XmTzItem element;
                // When GetSelectObj returns false, nothing is pasted, no mementos are recorded and
                // the method returns null.
                if (GetSelectObj(out node, out objects, out element))
                { 
                    IEnumerable<XmTzItem> xmtzitems = ClipboardUtils.ReadFromClipboardAs<XmTzItem>();
                    if (xmtzitems != null && xmtzitems.Any())
                    {
                        if (node != null)
                        {
                            // Items are inserted in reverse at the same index, just after the
                            // element, which keeps clipboard order. For A,B,C the inserts go C,
                            // then B, then A, giving element,A,B,C. The focused node ends up being
                            // A's.
                            for (int i = xmtzitems.Count() - 1; i >= 0; i--)
                            {
                                XmTzItem newXmTZ = xmtzitems.ElementAt(i);
                                objects.Insert(element.IndexInList() + 1, newXmTZ);
                                newXmTZ.AfterPaste();
                                histories.Add((IMemento)newXmTZ.GenerateMemento(MementoKind.Add));
                                operatingNode = (TreeListNode)OperatingTreeList.InsertObject(node, newXmTZ, InsertNodePosition.inpAfter);
                            }
                        }
                        else
                        {
                            foreach (XmTzItem newXmTZ in xmtzitems)
                            {
                                objects.Add(newXmTZ);
                                newXmTZ.AfterPaste();
                                histories.Add((IMemento)newXmTZ.GenerateMemento(MementoKind.Add));
                                operatingNode = (TreeListNode)OperatingTreeList.AppendObject(null, newXmTZ);
                            }
                        }
                    }
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                // operatingNode is still null when nothing was pasted.
                FocuseThisNode(operatingNode);
                FocuseThisList();
            }
            // The view is refreshed only when something was added.
            if (histories.Count > 0)
            {
                workspace.RefreshView(true);
                return new ElementHistoryMementoGroup("粘贴节点", histories);
            }
            return null;
        }
    }

}
