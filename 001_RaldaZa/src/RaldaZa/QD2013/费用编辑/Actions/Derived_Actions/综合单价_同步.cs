/*
 * Copies the fee table shown in the fee view onto other items of the same project once the user
 * confirms a dialog. The active item must be a de item when the job's JJLX matches one encoded
 * value, and a qd item otherwise. The dialog's AppliedScope then chooses which siblings are
 * collected: a walk over the Dwgc's Fbfx items, the parent Fxgc's XmItems, or only those with the
 * same GCLB. In every scope, Cs lists come from the Dwgc. Each collected item is handed the table,
 * its calc state is cleared, and then one catalog recalculation and view refresh follow.
 */
namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
	using RaldaZa.QD2013.Model;
	using RaldaZa.QD2013.HistoryMementos;
	using global::费用编辑;
	using global::费用编辑.Actions;
	using global::费用编辑.Forms;
	using RaldaZa.Framework.Core;
	using RaldaZa.Framework.Extension;
	using RaldaZa.QD2013.费用编辑.Forms.综合单价;
	using System.Collections.Generic;
	using System.Windows.Forms;

	[Cmd("综合单价.同步")]
	public class 综合单价_同步 : FeeViewAction<IBaseFeeFormExpansion>
	{
		public 综合单价_同步(IBaseFeeFormExpansion baseFeeForm) : base(baseFeeForm)
		{
		}

		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			var frm = new RaldaZa.QD2013.费用编辑.Forms.综合单价.模板同步窗体();
			frm.ShowDialog();
			// Cancelling the dialog returns null before any item is touched.
			if (frm.DialogResult != DialogResult.OK)
			{
				return null;
			}

			using (var memento = new GenAndSetMementoMonitor())
			{
				int count = 0;
				var currentXmItem = FyView.GetActiveXmItem();
				// isDejjNew decides which kind of active item is accepted and, in the Fbfx walk,
				// which descendants are kept.
				var isDejjNew = workspace.Document.GcInfo.JJLX == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229958);
				if (currentXmItem != null && (isDejjNew ? currentXmItem.IsDex() : currentXmItem.IsQdx()))
				{
					var listType2 = currentXmItem.GetXmListType();
					// The Fxgc ancestor bounds the narrower scopes. Its parent directory, when it
					// is a Dwgc, bounds the widest scope and supplies CsItems; otherwise parentGc2
					// is null and those branches collect nothing.
					var parentGcType2 = currentXmItem.ReversalParent<Fxgc>(false);
					var parentGc2 = parentGcType2.ParentDirectory() as Dwgc;
					var syncItems = new List<XmItem>();

					// Visitor for ForEachXmItems. It skips null and the active item itself, then
					// keeps de items when isDejjNew is set and otherwise keeps items passing
					// IsQdDeZx.
					void FiterForFbfx(XmItem p)
					{
						if (p == null || p == currentXmItem)
						{
							return;
						}

						if (isDejjNew)
						{
							if (p.IsDex())
							{
								syncItems.Add(p);
							}
						}
						else if (p.IsQdDeZx())
						{
							syncItems.Add(p);
						}
					}

					// An AppliedScope matching none of the three values, or a list type other than
					// Fbfx or Cs, leaves syncItems empty and the final count at 0.
					var appliedScope = (string)frm.AppliedScope;
					if (appliedScope == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(528588))
					{
						switch (listType2)
						{
							case XmListType.Fbfx:
								if (parentGc2 != null)
								{
									parentGc2.ForEachXmItems(FiterForFbfx, XmListType.Fbfx, true, true);
								}
								break;
							case XmListType.Cs:
								if (parentGc2 != null)
								{
									foreach (var xmItem2 in parentGc2.CsItems)
									{
										if (xmItem2 == currentXmItem)
										{
											continue;
										}
										syncItems.Add(xmItem2);
									}
								}
								break;
						}
					}
					else if (appliedScope == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(528600))
					{
						switch (listType2)
						{
							case XmListType.Fbfx:
								if (parentGcType2 != null)
								{
									foreach (var xmItem3 in parentGcType2.XmItems)
									{
										if (xmItem3 == currentXmItem)
										{
											continue;
										}
										syncItems.Add(xmItem3);
									}
								}
								break;
							case XmListType.Cs:
								if (parentGc2 != null)
								{
									foreach (var xmItem4 in parentGc2.CsItems)
									{
										if (xmItem4 == currentXmItem)
										{
											continue;
										}
										syncItems.Add(xmItem4);
									}
								}
								break;
						}
					}
					else if (appliedScope == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(528612))
					{
						switch (listType2)
						{
							case XmListType.Fbfx:
								if (parentGcType2 != null)
								{
									foreach (var xmItem4 in parentGcType2.XmItems)
									{
										if (xmItem4 == currentXmItem)
										{
											continue;
										}
										// Only siblings whose GCLB string equals the active item's
										// are kept; with an active GCLB of "A", a sibling with "B"
										// is skipped.
										if ((string)xmItem4.GCLB != (string)currentXmItem.GCLB)
										{
											continue;
										}
										syncItems.Add(xmItem4);
									}
								}
								break;
							case XmListType.Cs:
								if (parentGc2 != null)
								{
									foreach (var xmItem4 in parentGc2.CsItems)
									{
										if (xmItem4 == currentXmItem)
										{
											continue;
										}
										if ((string)xmItem4.GCLB != (string)currentXmItem.GCLB)
										{
											continue;
										}
										syncItems.Add(xmItem4);
									}
								}
								break;
						}
					}

					foreach (var syncItem in syncItems)
					{
						if (FyView.FyTable != null)
						{
							// Copy is called once per target, so each SetDlqf call gets the result
							// of its own Copy call rather than the view's FyTable itself; with no
							// table, null is passed.
							var copyFyTable = (FyTable)FyView.FyTable.Copy(null);
							syncItem.SetDlqf(true, copyFyTable);
						}
						else
						{
							syncItem.SetDlqf(true, null);
						}
						// Calc state is cleared on the item and its direct child items only, ahead
						// of the single CalcActiveCatalog call below.
						syncItem.SetCalcState(false);
						if (syncItem.XmItems.Count > 0)
						{
							foreach (var subXmItem in syncItem.XmItems)
							{
								subXmItem.SetCalcState(false);
							}
						}
						count++;
					}
				}

				// Recalculation and refresh run once for the whole batch and are skipped when
				// nothing was synced. The message with the count is shown either way, for example
				// 0 when the active item didn't qualify.
				if (count > 0)
				{
					workspace.Calcer.CalcActiveCatalog(false);
					FyView.RefreshData();
					workspace.RefreshActiveExpansionView(true);
				}
				MessageBox.Show(string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(530384), count), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(281428), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// The history object is created while the monitor is still in scope, before the
				// using block disposes it.
				return new MementoMonitorHistory(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(526214));
			}
		}
	}
}
