/*
 * Shows a selection dialog and rebuilds the feature set (XmTz) of each chosen item for which IsQdx
 * returns true. For each item it looks up full listing data by the code that QdBmUtils.GetYbh
 * derives from BH. When data is found, a local handler clears XmTz.Text, removes all existing
 * XmTzItems and adds one new XmTzItem per XmtzData entry, copying only MC. Every change is
 * captured in one shared memento list, which is returned as a single undo group. It returns null
 * when the dialog is not confirmed or no item qualifies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.基础单价.右键菜单窗体;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 重置清单特征
    /// </summary>
    [Cmd("工程量.重置清单特征")]
    public class 重置清单特征New : NewFbfxViewAction
    {
        public 重置清单特征New(BillQuantityForm billQuantityForm) : base(billQuantityForm) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The order of steps is parent memento first, then a delete memento per existing
            // feature, then clear, then an add memento per new feature. The returned bool is
            // always true and is not read by the caller.
            Func<XmItem, ListingData, List<IMemento>, bool> updateFeaturesHandler = (xm, data, memoList) =>
            {
                memoList.Add(xm.XmTz.GenerateMemento(MementoKind.ChangedPropValue));
                xm.XmTz.Text = string.Empty;
                // Delete mementos are taken from the last index down: with three features they are
                // recorded for indexes 2, 1, 0.
                for (int i = xm.XmTz.XmTzItems.Count - 1; i >= 0; i--)
                {
                    memoList.Add(xm.XmTz.XmTzItems[i].GenerateMemento(MementoKind.Delete));
                }
                xm.XmTz.XmTzItems.Clear();
                // An empty data.Xmtz leaves the item with no features and Text emptied.
                foreach (XmtzData xmtz in data.Xmtz)
                {
                    XmTzItem tzItem = new XmTzItem();
                    tzItem.MC = xmtz.MC;
                    xm.XmTz.XmTzItems.Add(tzItem);
                    // The add memento is generated after the item is in the collection.
                    memoList.Add(tzItem.GenerateMemento(MementoKind.Add));
                }
                return true;
            };
            using (重套窗体 frm = new 重套窗体())
            {
                frm.Init(workspace, "重置清单特征");
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    List<XmItem> xmList = frm.SelectElements.OfType<XmItem>().Where(x => x.IsQdx()).ToList();//清单
                    if (xmList.Count() > 0)
                    {
                        List<IMemento> memoList = new List<IMemento>();
                        foreach (XmItem xm in xmList)
                        {
                            // A new ListingNavigationManager is created for every item from the
                            // document's Listing.
                            ListingData data = new ListingNavigationManager(workspace.Document.GcInfo.Listing).GetFullQd(QdBmUtils.GetYbh(xm.BH));
                            // With no listing data the item is left untouched and no memento is
                            // recorded for it.
                            if (data != null)
                            {
                                updateFeaturesHandler(xm, data, memoList);
                                xm.SetCalcState(false);
                            }
                        }
                        CalcActiveCatalog(false);
                        OperatingTreeList.Refresh();
                        View.RefreshActiveExpansionView(false);
                        return new ElementHistoryMementoGroup("重置清单特征", memoList);
                    }
                }
            }
            return null;
        }
    }
}
