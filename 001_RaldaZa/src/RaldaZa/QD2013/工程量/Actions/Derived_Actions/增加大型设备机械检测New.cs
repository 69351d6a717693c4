/*
 * Adds or edits a large-equipment inspection bill item in the project tree, using the building
 * eave-height entries in Jzwygs as the source. PerformAction first looks in XmList for an item
 * whose code and name match one of those entries. If none matches, it builds a new item from the
 * listing data of the first entry. A dialog then edits the item. On OK, a new item is added to
 * XmList and the tree, its child nodes are added, the active catalog is recalculated, and the
 * changes come back as one memento group.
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
	[Cmd("新增加大型设备机械检测")]
	public class 增加大型设备机械检测New : NewFbfxViewAction
	{
		#region 初始化
		public 增加大型设备机械检测New(BillQuantityForm billQuantityForm)
			: base(billQuantityForm)
		{ }
		#endregion

		#region 函数-PerformAction
		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			// When the view shows the Cs list type, the action changes nothing and returns null.
			if(View.XmListType == XmListType.Cs)
				return null;

			QDCommon.Jzwyg jzwyg = null;
			XmItem dxJxXm = null;

			// Only the first item whose GetYbh() code and MC name both equal a Jzwygs entry is
			// taken; jzwyg is reassigned on each pass, so after the loop jzwyg and dxJxXm are
			// either both set or both null.
			foreach(XmItem xm in XmList)
			{
                    jzwyg = QDCommon.建筑物檐高Unit.Jzwygs.FirstOrDefault(x => x.BH == xm.GetYbh() && x.MC == xm.MC);

				if(jzwyg != null)
				{
					dxJxXm = xm;
					break;
				}

			}

			TreeListNode dxJxXmParent = null;

			// The finally block ends the unbound load begun below and selects the node if one is
			// known; it runs on every early return, and also when the dialog is closed without OK.
			try
			{
				CheckTreeList();

                OperatingTreeList.BeginUnboundLoad();

                // Example: no item matches and Jzwygs has entries, so a fresh item is filled from
                // the full listing of the first entry's code, with quantity expression "1" and the
                // current ZJFS; it is not attached to anything yet.
                if (dxJxXm == null && QDCommon.建筑物檐高Unit.Jzwygs.Count > 0)
                {
                    dxJxXm = new XmItem();
                    ListingData listingData = new ListingNavigationManager(workspace.Document.GcInfo.Listing).GetFullQd(QdBmUtils.GetYbh(QDCommon.建筑物檐高Unit.Jzwygs[0].BH));

                    dxJxXm.BH = listingData.BH;
                    dxJxXm.MC = listingData.MC;
                    dxJxXm.SlExp = "1";
                    dxJxXm.DW = listingData.DW;
                    dxJxXm.ZJFS = GetCurZJFS();
                    dxJxXm.GZNR = listingData.GZNR;
                }
                else if (dxJxXm != null)
                {
                    // The tree node is found by reference equality with the matched item;
                    // dxJxXmParent stays null if that item has no node.
                    dxJxXmParent = OperatingTreeList.GetNodesByData<XmItem>((XmItem d) => d == dxJxXm);
                }

                if (jzwyg == null && QDCommon.建筑物檐高Unit.Jzwygs.Count == 0)
                {
                    return null;
                }

                if (dxJxXm == null)
                {
                    return null;
                }


                using (大型机械设备检测 dxJxXmDlg = new 大型机械设备检测())
                {
                    dxJxXmDlg.XmItem = dxJxXm;
                    // The dialog gets the matched entry, or else the first entry, which is the
                    // same one the new item was built from.
                    dxJxXmDlg.Jzwyg = jzwyg == null ? QDCommon.建筑物檐高Unit.Jzwygs[0] : jzwyg;
                    dxJxXmDlg.Init();
                    if (dxJxXmDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                        {
                            // A null parent marks an item not in the tree: it is added to XmList,
                            // appended as a root node and numbered, an Add memento is recorded,
                            // and the calc state of the item and its elements is cleared.
                            if (dxJxXmParent == null)
                            {
                                XmList.Add(dxJxXm);
                                dxJxXmParent = OperatingTreeList.AppendObjectPlus(null, dxJxXm);
                                dxJxXm.NewQdXh();
                                monitor.Add(dxJxXm.GenerateMemento(MementoKind.Add, new string[0]));
                                dxJxXm.ForEachElements<XmItem>(e => e.SetCalcState(false), true, true, true);
                            }

                            // Child nodes are added under the node for both new and existing
                            // items, then the branch is expanded.
                            AddChildNodes(OperatingTreeList, dxJxXmParent, dxJxXm);
                            dxJxXmParent.ExpandAll();

                            #region 刷新计算
                            Workspace.Calcer.CalcActiveCatalog(false);

                            return new ElementHistoryMementoGroup("新增加大型机械设备检测", monitor);
                            #endregion
                        }
                    }
                }

            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                if (dxJxXmParent != null)
                    OperatingTreeList.LocateNode(dxJxXmParent);
            }
            // Reached only when the dialog is closed without OK.
            return null;
        }
        #endregion
    }
	#endregion
}
