/*
 * Lets the user pick a matching entry in a selection dialog and applies the choice to the active
 * list. Before the dialog opens, ration entries get an LB value from the document's QfLb helper. A
 * non-XmItem choice goes to the workspace as a replace request. An XmItem choice is copied and
 * either appended or put in place of the active item, with each add and delete recorded in one
 * memento monitor that the workspace runner then performs.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace RaldaZa.QD2013.工程量.Actions
{
	
	public partial class NewFbfxBandHelper : ElementListBandHelper<BillQuantityForm>
	{
		
		private void ShowMatchRationSelectForm(string outStr, List<RationData> xdeItems, List<XmItem> xmItems)
		{
			
			MatchRationSelectForm matchRationSelectForm = new MatchRationSelectForm();
			if (xdeItems.Any<RationData>())
			{
				foreach (RationData xdeItem in xdeItems)
				{
					// Only blank LB values are computed; ration entries that already have one keep
					// it.
					if (string.IsNullOrEmpty(xdeItem.LB))
					{
						xdeItem.LB = this.Workspace.Document.GetHelpers().QfLbHelper.GetXmQfLb(DataConvertUtils.Data2DeItem(xdeItem), "");
					}
				}
			}
			matchRationSelectForm.Init(xdeItems, xmItems);
			if (matchRationSelectForm.ShowDialog() == DialogResult.OK)
			{
				// Any choice that is not an XmItem is cast to RationData, which gives null if it
				// is neither type.
				bool flag = !(matchRationSelectForm.SelectXm is XmItem);
				if (flag)
				{
					InvokeDataObj invokeDataObj = new InvokeDataObj(matchRationSelectForm.SelectXm as RationData, InvokeDataActionKind.Repalce);
					this.Workspace.InvokeData(invokeDataObj);
				}
				else
				{
					using (GenAndSetMementoMonitor genAndSetMementoMonitor = new GenAndSetMementoMonitor())
					{
						XmItem xMItemCopy = (matchRationSelectForm.SelectXm as XmItem).Copy(null) as XmItem;
						// The copy goes straight into the active catalog when the document is not
						// Qdjj or the active item passes IsQdDeZx; otherwise it goes under a
						// parent item.
						bool flag2 = !this.Workspace.Document.IsQdjj() || (this.View.ActiveXmItem != null && this.View.ActiveXmItem.IsQdDeZx());
						if (flag2)
						{
							GcCatalog activeCatalog = this.Workspace.ActiveCatalog;
							// With no active catalog nothing is inserted and the monitor is
							// disposed without being performed.
							bool flag3 = activeCatalog == null;
							if (!flag3)
							{
								bool flag4 = this.View.ActiveXmItem == null;
								if (flag4)
								{
									activeCatalog.XmItems.Add(xMItemCopy);
									genAndSetMementoMonitor.Add(xMItemCopy.GenerateMemento(MementoKind.Add, new string[0]));
								}
								else
								{
									// Inserting at the active item's index and then removing it
									// puts the copy in its place: with the active item at index 3,
									// the copy lands at 3, the old item moves to 4 and is then
									// removed.
									activeCatalog.XmItems.Insert(activeCatalog.XmItems.IndexOf(this.View.ActiveXmItem), xMItemCopy);
									genAndSetMementoMonitor.Add(xMItemCopy.GenerateMemento(MementoKind.Add, new string[0]));
									activeCatalog.XmItems.Remove(this.View.ActiveXmItem);
									genAndSetMementoMonitor.Add(this.View.ActiveXmItem.GenerateMemento(MementoKind.Delete, new string[0]));
								}
								this.View.RefreshView(false);
								// The lambda returns the monitor already filled above, so its add
								// and delete mementos go to the runner together.
								this.Workspace.Runer.PerformAction((IDocumentWorkspace ws) => genAndSetMementoMonitor, false);
							}
						}
						else
						{
							XmItem xmItem = null;
							bool flag5 = this.View.ActiveXmItem != null;
							if (flag5)
							{
								// The active item's parent receives the copy; the IndexOf below
								// expects the active item to be among that parent's XmItems.
								xmItem = this.View.ActiveXmItem.ParentXm;
							}
							else
							{
								bool flag6 = this.Workspace.ActiveCatalog.XmItems.Any<XmItem>();
								if (flag6)
								{
									xmItem = this.Workspace.ActiveCatalog.XmItems.Last<XmItem>();
								}
								else
								{
									// xmItem stays null here, so the later block is skipped and
									// nothing is added.
									SysUtils.ShowCxMsg("错误", "没有可以插入单项的位置");
								}
							}
							bool flag7 = xmItem != null;
							if (flag7)
							{
								bool flag8 = this.View.ActiveXmItem == null;
								if (flag8)
								{
									xmItem.XmItems.Add(xMItemCopy);
									genAndSetMementoMonitor.Add(xMItemCopy.GenerateMemento(MementoKind.Add, new string[0]));
								}
								else
								{
									xmItem.XmItems.Insert(xmItem.XmItems.IndexOf(this.View.ActiveXmItem), xMItemCopy);
									genAndSetMementoMonitor.Add(xMItemCopy.GenerateMemento(MementoKind.Add, new string[0]));
									xmItem.XmItems.Remove(this.View.ActiveXmItem);
									genAndSetMementoMonitor.Add(this.View.ActiveXmItem.GenerateMemento(MementoKind.Delete, new string[0]));
								}
								bool flag9 = xMItemCopy.HLItems.Count > 0;
								if (flag9)
								{
									foreach (HLItem current in xMItemCopy.HLItems)
									{
										// Each HL item tree of the copy is walked and SumHlItem is
										// applied to its elements.
										current.ForEachElements<HLItem>(new Action<HLItem>(this.SumHlItem), true, true, true);
									}
								}
								xMItemCopy.AssignLkLcXs();
								// A parent that is Qdx and priced by ZjFs is switched to HjFs once
								// it has a child.
								bool flag10 = xmItem.IsQdx() && xmItem.ZJFS == XmZjfs.ZjFs;
								if (flag10)
								{
									xmItem.ZJFS = XmZjfs.HjFs;
								}
								bool flag11 = AppSetting.IsYunNanSheng() && xMItemCopy.SLBDS.ToUpper().Contains("SL");
								if (flag11)
								{
									bool flag12 = xmItem != null;
									if (flag12)
									{
										// SL in the copy's expression becomes the parent's
										// quantity scaled by the unit ratios: parent SL 10, parent
										// ratio 1000, copy ratio 1 turns "SL*2" into the text of
										// 10000 followed by "*2".
										xMItemCopy.SlExp = xMItemCopy.SLBDS.ToUpper().Replace("SL", (xmItem.SL * (xmItem.GetDwRadio() / xMItemCopy.GetDwRadio())).ToStr());
									}
								}
								bool isShModel = JjCommon.IsShModel;
								if (isShModel)
								{
									MultiDocumentHelper.SetItemAddType(xMItemCopy, genAndSetMementoMonitor);
									xMItemCopy.SetShTypeCalced(false, true);
								}
								// Runs WjtzHelper on the copy for the four quantity fields named.
								WjtzHelper.PerformWjtzForDe(xMItemCopy, new string[]
								{
									"GCL",
									"AUXGCL",
									"MAIN_AUXGCL",
									"JSL"
								});
								this.View.RefreshView(false);
								this.Workspace.Runer.PerformAction((IDocumentWorkspace ws) => genAndSetMementoMonitor, false);
							}
						}
					}
				}
			}
		}
	}
}
