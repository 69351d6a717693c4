/*
 * Static adapters that take untyped object arguments, cast them to model or regex types and return
 * one property or call result, plus small private holder classes for undo and main-material
 * updates. The batch holders each keep a memento collection and, when asked, wrap it in an
 * ElementHistoryMementoGroup under a label, so a multi-item edit undoes as one step. ZcApplyUnit
 * and ApplyState walk the HLItems of an XmItem. For each item whose BH matches the chosen first
 * item, they record a memento, then copy in the shared unit price and the material's BH.
 */
#region

using System;

using System.Collections.Generic;

using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using System.Text.RegularExpressions;

#endregion

namespace RaldaZa.QD2013.工程量.Actions {
	public partial class FbfxBandHelper : ElementListBandHelper<BillQuantity.BillQuantityForm> {

		/// <summary>
		/// Each adapter casts directly, so an argument of another type throws InvalidCastException,
		/// and a null argument fails on the member access.
		/// </summary>
		internal static long GetXmItemIdent(object xmItem) {
			return ((XmItem)xmItem).DeHsIdent;
		}

		/// <summary>
		/// The zero test is delegated entirely to the IsNotEqZero extension.
		/// </summary>
		internal static bool IsNotZeroValue(double value) {
			return value.IsNotEqZero();
		}

		internal static double FindCalcedValueOf(object calcedInfo, object name) {
			return ((ICalcedInfo)calcedInfo).FindCalcedValue((string)name);
		}

		internal static object GetCustomElementValue(object element) {
			return ((CustomValueElement)element).Bz;
		}

		internal static object GetXmItemCgName(object xmItem) {
			return ((XmItem)xmItem).CgName;
		}

		internal static object GetXmItemCyName(object xmItem) {
			return ((XmItem)xmItem).CyName;
		}

		internal static double GetCustomElementJe(object element, object fyName) {
			return ((CustomValueElement)element).GetFyJe((string)fyName);
		}

		internal static double GetValuationJe(object element) {
			return ((ValuationElement)element).JE;
		}

		/// <summary>
		/// Regex.Match returns a Match object even when nothing matches; callers must check
		/// Success, because group 0 of a failed match has an empty Value.
		/// </summary>
		internal static object MatchRegex(object regex, object input) {
			return ((Regex)regex).Match((string)input);
		}

		internal static object GetMatchGroups(object match) {
			return ((Match)match).Groups;
		}

		internal static object GetGroupAt(object groups, int index) {
			return ((GroupCollection)groups)[index];
		}

		internal static object GetCaptureValue(object capture) {
			return ((Capture)capture).Value;
		}

		/// <summary>
		/// Holds one unit price by reference, so a selection holder and the update code that share
		/// it see the same value.
		/// </summary>
		private sealed class CalcContext {
			public double dj;
		}

		private sealed class AddMementoBatch {
			public GenAndSetMementoMonitor mementos;

			internal IHistoryMemento CreateHistory(IDocumentWorkspace work) {
				return new ElementHistoryMementoGroup(ResourceStrings.ResourceStrings.BVFctyIUC6u(531024), mementos);
			}
		}

		private sealed class ZcSelection {
			public HLItem firstZcItem;
			public CalcContext djHolder;
		}

		private sealed class ResetBatch {
			public GenAndSetMementoMonitor mementos;
			public ZcSelection zcItemScope;

			internal IHistoryMemento CreateHistory(IDocumentWorkspace work) {
				return new ElementHistoryMementoGroup("恢复所有关联材料的主节点的工程量", mementos);
			}
		}

		private sealed class ZcApplyUnit {
			public Document document;
			public GcClItem mat;
			public ResetBatch zcMementoBuilder;
			public Action<HLItem> updateAction;

			internal void ApplyToHlItems(XmItem xmItem) {
				foreach (var hl in xmItem.HLItems) {
					// The delegate is created on the first call and cached in updateAction, so
					// every HLItem reuses the same one.
					hl.ForEachElements<HLItem>(updateAction ?? (updateAction = new Action<HLItem>(UpdateHlItem)), true, true, true);
				}
			}

			internal void UpdateHlItem(HLItem hl) {
				// Only items with the same BH as the first selected item change. For example, if
				// firstZcItem.BH is "A" and mat.BH is "B", each "A" item becomes "B" and takes the
				// price from djHolder.
				if (hl.BH == zcMementoBuilder.zcItemScope.firstZcItem.BH) {
					// The memento is taken before any property changes, so undo restores the old
					// DJ and BH.
					zcMementoBuilder.mementos.Add((IMemento)hl.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
					hl.DJ = zcMementoBuilder.zcItemScope.djHolder.dj;
					// The sync runs against firstZcItem, not hl, before hl's BH is rewritten.
					JjHelper.SynchronizeJj(zcMementoBuilder.zcItemScope.firstZcItem, zcMementoBuilder.zcItemScope.djHolder.dj, document);
					hl.BH = mat.BH;
					// The calc state is set to false only after all property changes.
					hl.SetCalcState(false);
				}
			}
		}

		private sealed class InsertBatch {
			public GenAndSetMementoMonitor mementos;

			internal IHistoryMemento CreateHistory(IDocumentWorkspace work) {
				return new ElementHistoryMementoGroup(ResourceStrings.ResourceStrings.BVFctyIUC6u(531036), mementos);
			}
		}

		private sealed class ZcTarget {
			public HLItem firstZcItem;
			public CalcContext djHolder;
		}

		private sealed class ZcEditBatch {
			public GenAndSetMementoMonitor mementos;
			public ZcTarget zcItemHolder;

			internal IHistoryMemento CreateHistory(IDocumentWorkspace work) {
				return new ElementHistoryMementoGroup("恢复所有关联材料的主节点的工程量", mementos);
			}
		}

		/// <summary>
		/// Same update as ZcApplyUnit, but it reaches the first item and the price through
		/// ZcEditBatch and ZcTarget.
		/// </summary>
		private sealed class ApplyState {
			public Document document;
			public GcClItem mat;
			public ZcEditBatch zcMementoBuilderTwo;
			public Action<HLItem> updateAction;

			internal void ApplyToHlItems(XmItem xmItem) {
				foreach (var hl in xmItem.HLItems) {
					hl.ForEachElements<HLItem>(updateAction ?? (updateAction = new Action<HLItem>(UpdateHlItem)), true, true, true);
				}
			}

			internal void UpdateHlItem(HLItem hl) {
				if (hl.BH == zcMementoBuilderTwo.zcItemHolder.firstZcItem.BH) {
					zcMementoBuilderTwo.mementos.Add((IMemento)hl.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
					hl.DJ = zcMementoBuilderTwo.zcItemHolder.djHolder.dj;
					JjHelper.SynchronizeJj(zcMementoBuilderTwo.zcItemHolder.firstZcItem, zcMementoBuilderTwo.zcItemHolder.djHolder.dj, document);
					hl.BH = mat.BH;
					hl.SetCalcState(false);
				}
			}
		}

		private sealed class ParentState {
			public XmItem parentXm;

			/// <summary>
			/// The parent memento records changed property values, so the parent's state can be
			/// grouped with the child edits.
			/// </summary>
			internal IMemento CreateParentMemento() {
				return (IMemento)parentXm.GenerateMemento(MementoKind.ChangedPropValue, new string[0]);
			}
		}

		private sealed partial class ReplaceBatch {
			/// <summary>
			/// Unlike the other batches, this one collects mementos in a plain List.
			/// </summary>
			public List<IMemento> mementoes;

			internal IHistoryMemento CreateHistory(IDocumentWorkspace work) {
				return new ElementHistoryMementoGroup(ResourceStrings.ResourceStrings.BVFctyIUC6u(531048), mementoes);
			}
		}
	}
}
