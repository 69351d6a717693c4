/*
 * Adds or edits a bill item for transport of large steel members, keyed by the load-capacity
 * entries in 载重量s. PerformAction matches XmList items against those entries. If no item matches,
 * it creates an item from the listing data of the first entry. The item is edited in the 大型钢构件运输
 * dialog. On OK it is attached or refreshed in the tree, renumbered and passed to dxJxRefreshCalc
 * with the memento monitor. The active catalog is then recalculated and the monitor is returned as
 * a memento group.
 */
using System.Linq;
using System.Data.SQLite;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.QdViewShare.Common;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
	#region 新装载机械
	[Cmd("新增加大型钢构件运输")]
	public class 增加大型钢构件运输New : NewFbfxViewAction
	{
		#region 初始化
		public 增加大型钢构件运输New(BillQuantityForm billQuantityForm)
			: base(billQuantityForm)
		{ }
		#endregion

		#region 函数-PerformAction
		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			if(View.XmListType == XmListType.Cs)
				return null;

			QDCommon.载重量 gzl = null;
			XmItem dxJxXm = null;

			foreach(XmItem xm in XmList)
			{
                    // gzl and dxJxXm come from the first item whose code and name equal a capacity
                    // entry; both stay null when nothing matches.
                    gzl = QDCommon.载重量单位t.载重量s.FirstOrDefault(x => x.BH == xm.GetYbh() && x.MC == xm.MC);

				if(gzl != null)
				{
					dxJxXm = xm;
					break;
				}

			}

			TreeListNode dxJxXmParent = null;

			try
			{
				CheckTreeList();

                OperatingTreeList.BeginUnboundLoad();

                // Example: the list holds no matching item and 载重量s has two entries, so the new
                // item is built from the first entry's listing and the second is not used.
                if (gzl == null && QDCommon.载重量单位t.载重量s.Count > 0)
                {
                    dxJxXm = new XmItem();
                    ListingData listingData = new ListingNavigationManager(workspace.Document.GcInfo.Listing).GetFullQd(QDCommon.载重量单位t.载重量s[0].BH.GetYbh());

                    dxJxXm.BH = listingData.BH;
                    dxJxXm.MC = listingData.MC;
                    dxJxXm.SlExp = "1";
                    dxJxXm.DW = listingData.DW;
                    dxJxXm.ZJFS = GetCurZJFS();
                    dxJxXm.GZNR = listingData.GZNR;
                }
                else if (dxJxXm != null)
                {
                    // The node holding the matched item is found by reference equality; it stays
                    // null if the item is not in the tree.
                    dxJxXmParent = OperatingTreeList.GetNodesByData<XmItem>((XmItem d) => d == dxJxXm);
                }

                if (gzl == null && QDCommon.载重量单位t.载重量s.Count == 0)
                {
                    return null;
                }

                if (dxJxXm == null)
                {
                    return null;
                }


                大型钢构件运输 dxJxXmDlg = new 大型钢构件运输();
                dxJxXmDlg.XmItem = dxJxXm;
                // The dialog receives the matched entry, or else the first entry, which is the one
                // the new item was built from.
                dxJxXmDlg.Tzl = gzl == null ? QDCommon.载重量单位t.载重量s[0] : gzl;
                dxJxXmDlg.Init();
                if (dxJxXmDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor(true);
                    // Only a node-less item is added to XmList and appended as a root; an item
                    // already in the tree keeps its node, and its elements' calc state is set to
                    // true.
                    if (dxJxXmParent == null)
                    {
                        XmList.Add(dxJxXm);
                        dxJxXmParent = OperatingTreeList.AppendObjectPlus(null, dxJxXm);
                    }
                    else
                    {
                        dxJxXm.ForEachElements<XmItem>(e => e.SetCalcState(true), true, true, true);
                    }

                    AddChildNodes(OperatingTreeList, dxJxXmParent, dxJxXm);
                    // Child nodes are added first, then the item is renumbered, in both branches.
                    dxJxXm.NewQdXh();
                    dxJxRefreshCalc(dxJxXm, dxJxXmParent, monitor);

                    #region 刷新计算
                    workspace.Calcer.CalcActiveCatalog(false);

                    return new ElementHistoryMementoGroup("新增加大型钢构件运输", monitor);
                    #endregion
                }

            }
            finally
            {
                // Pairs with BeginUnboundLoad on every exit, including the null returns and a
                // canceled dialog, then selects the item's node if one exists.
                OperatingTreeList.EndUnboundLoad();
                if (dxJxXmParent != null)
                    OperatingTreeList.LocateNode(dxJxXmParent);
            }
            return null;
        }
        #endregion
    }
	#endregion
}
