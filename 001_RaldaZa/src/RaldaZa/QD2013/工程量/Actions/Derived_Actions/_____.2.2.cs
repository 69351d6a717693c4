/*
 * Merges bill items that have the same BH, MC, DW and DJ by adding the duplicate's SL into the
 * kept item's SlExp and then deleting the duplicate. PerformAction walks the tree list's items:
 * items for which IsQdx holds only have duplicates merged among their children, while any other
 * item absorbs its matching peers together with the quantities of their matching children. Every
 * edit and deletion is first recorded in one GenAndSetMementoMonitor, and the monitor's contents
 * are returned as a single undo group.
 */
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions{

	[Cmd("工程量.合并定额项")]

	public class 合并定额项: FbfxViewAction {
		public 合并定额项(BillQuantityForm billQuantityForm): base(billQuantityForm){}

		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace) {
			CheckTreeList();
			var selectedNodes = OperatingTreeList.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(selectedNode => selectedNode.Tag).OfType<XmItem>().ToList();
			var monitor = new GenAndSetMementoMonitor();

			try {
				for (var i = 0; i < selectedNodes.Count; i++) {
					var node = selectedNodes[i];

					if (node.IsQdx()) {
						MergteXmList(node.XmItems, monitor);
						continue;
					}

					for (var j = selectedNodes.Count - 1; j >= 0; j--) {
						var duplicateNode = selectedNodes[j];

						if (ReferenceEquals(duplicateNode, node) || !TrueFrom(node, duplicateNode))
							continue;

						Merge(node, duplicateNode, monitor);
						selectedNodes.Remove(duplicateNode);
						// The memento is taken before RemoveThis so that undo can restore the
						// deleted item.
						monitor.Add(duplicateNode.GenerateMemento(MementoKind.Delete, new string[0]));
						duplicateNode.SetCalcState(false);
						duplicateNode.RemoveThis();
					}
				}

				// If nothing was merged, no recalculation or refresh runs and no history entry is
				// produced.
				if (monitor.Count <= 0)
					return null;

				workspace.Calcer.CalcActiveCatalog(false);

				View.RefreshData();

				return new ElementHistoryMementoGroup("合并定额项", monitor);
			}
			finally {
				// The monitor is disposed on every path, including the early null return and
				// exceptions.
				monitor?.Dispose();
			}
		}

		private void Merge(XmItem node, XmItem duplicateNode, GenAndSetMementoMonitor monitor) {
			// 数量
			if (0 < duplicateNode.SL) {
				// 原始数据
				monitor.Add(node.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
				// Adds the two quantities and stores the sum as an expression string, e.g. SL 2
				// and 3 become SlExp "5". A duplicate with SL 0 or less leaves the item untouched.
				node.SlExp = (node.SL + duplicateNode.SL).ToString();
				node.SetCalcState(false);
			}

			// 子节点
			MergteXmList(node.XmItems, monitor);

			// Only quantities are taken from the duplicate's children; MergeItems adds them to
			// matching children of node and removes nothing.
			MergeItems(node.XmItems, duplicateNode.XmItems, monitor);
		}

		private void AddQuantity(XmItem item, XmItem duplicateItem, GenAndSetMementoMonitor monitor) {
			if (0 < duplicateItem.SL) {
				monitor.Add(item.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
				item.SlExp = (item.SL + duplicateItem.SL).ToString();
				item.SetCalcState(false);
			}
		}

		/// <summary>
		/// Scans each remaining item against the list from the end, so deleting a match never
		/// shifts an index the inner loop has yet to visit.
		/// </summary>
		private void MergteXmList(XmList items, GenAndSetMementoMonitor monitor) {
			var count = 0;

			while (count < items.Count) {
				var current = items[count];

				for (var y = items.Count - 1; y >= 0; y--) {
					var duplicateItem = items[y];

					if (ReferenceEquals(duplicateItem, current) || !TrueFrom(current, duplicateItem)) {
						continue;
					}

					AddQuantity(current, duplicateItem, monitor);
					monitor.Add(duplicateItem.GenerateMemento(MementoKind.Delete, new string[0]));
					duplicateItem.SetCalcState(false);
					duplicateItem.RemoveThis();
				}

				count++;
			}
		}

		private void MergeItems(XmList parentItems, XmList perhapSubitems, GenAndSetMementoMonitor monitor) {

			foreach (var item in parentItems) {
				for (var i = 0; i < perhapSubitems.Count; i++) {
					var subItem = perhapSubitems[i];

					if (!TrueFrom(item, subItem)) {
						continue;
					}

					AddQuantity(item, subItem, monitor);
				}
			}
		}

		private bool TrueFrom(XmItem a, XmItem b) {
			if (a == null) {
				return false;
			}

			if (b == null) {
				return false;
			}

			// Null and empty strings compare as equal here, so an item with a null BH matches one
			// whose BH is "".
			if ((a.BH ?? string.Empty) != (b.BH ?? string.Empty)) {
				return false;
			}

			if ((a.MC ?? string.Empty) != (b.MC ?? string.Empty)) {
				return false;
			}

			if ((a.DW ?? string.Empty) != (b.DW ?? string.Empty)) {
				return false;
			}

			if (a.DJ != b.DJ) {
				return false;
			}

			return true;
		}
	}
}
