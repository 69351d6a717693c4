using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.工程量.Forms;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.BillQuantity
{
	/// <summary>
	/// 工程量清单的窗体
	/// </summary>
	public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
	{
		/// <summary>
		/// Returns the expansion view whose tab page name equals viewName, or null if none matches;
		/// only pages whose Tag holds an IBaseExpansionView count. If several pages share the name,
		/// the last one wins because the loop never stops early.
		/// </summary>
		public IBaseExpansionView GetExpansionView(string viewName)
		{
			if (viewName == null)
			{
				throw new ArgumentNullException("viewName");
			}
			IBaseExpansionView result = null;
			for (int i = 0; i < this.tabControl.TabPages.Count; i++)
			{
				XtraTabPage tabPage = this.tabControl.TabPages[i];
				if (tabPage != null && tabPage.Tag is IBaseExpansionView)
				{
					IBaseExpansionView view = (IBaseExpansionView)tabPage.Tag;
					if (tabPage.Name == viewName)
					{
						result = view;
					}
				}
			}
			return result;
		}

		public void RefreshActiveExpansionView(bool isOnlyRepaint = false)
		{
			IBaseExpansionView activeExpansionView = this.ActiveExpansionView;
			if (activeExpansionView != null)
			{
				activeExpansionView.RefreshView(isOnlyRepaint);
			}
		}

		/// <summary>
		/// Syncs the document selection to the focused item and rebuilds the category picker. The
		/// picker is always cleared first, so an item that fits neither branch leaves it empty.
		/// </summary>
		public void AfterFocusedNodeChanged(TreeListNode node)
		{
			if (node == null || !(node.Tag is XmItem))
			{
				return;
			}
			if (this.LeftTreePanelServie != null && this.LeftTreePanelServie.Document != null)
			{
				this.LeftTreePanelServie.Document.SelectItem((XmItem)node.Tag);
			}
			XmItem xmItem = node.Tag as XmItem;
			this.itemComboBox.Items.Clear();
			if (Utils.QDHelper.IsXzsc(xmItem))
			{
				this.itemComboBox.BeginUpdate();
				this.itemComboBox.Buttons[0].Visible = true;
				this.itemComboBox.Items.Add(ResourceStrings.ResourceStrings.GetString(164518));
				this.itemComboBox.Items.Add(ResourceStrings.ResourceStrings.GetString(142524));
				this.itemComboBox.Items.Add(ResourceStrings.ResourceStrings.GetString(177164));
				this.itemComboBox.EndUpdate();
			}
			else if (IsQdxItem(xmItem))
			{
				this.itemComboBox.BeginUpdate();
				this.itemComboBox.Buttons[0].Visible = true;
				List<string> tabs;
				// For this area code the categories come from the active document instead of the
				// tree's document. Null entries are skipped.
				if (AppSetting.CurProvince == ResourceStrings.ResourceStrings.GetString(228346))
				{
					tabs = ((GcCatalog)this.LeftTreePanelServie.ActiveDocument).GetQyglfLbs();
				}
				else
				{
					tabs = ((GcCatalog)this.LeftTreePanelServie.Document).GetQyglfLbs();
				}
				foreach (var tab in tabs.Where(s => s != null))
				{
					this.itemComboBox.Items.Add(tab);
				}
				this.itemComboBox.EndUpdate();
			}
		}

		/// <summary>
		/// Hit-tests the mouse position on the item tree and dispatches by column:
		/// prefabricated-component settings, height or labour-day conversion, or a refresh of the
		/// detail pages. Clicks outside a node or column, or on a node without a Tag, do nothing.
		/// </summary>
#if SECOND_COPY
		private void HandleItemsMouseDown(object sender, MouseEventArgs e)
		{
			DevExpress.XtraTreeList.TreeListHitInfo treeListHitInfo = this.tlItems.CalcHitInfo(e.Location);
			if (treeListHitInfo.Node == null || treeListHitInfo.Column == null || treeListHitInfo.Node.Tag == null)
			{
				return;
			}
			XmItem xmItem = treeListHitInfo.Node.Tag as XmItem;
			if (xmItem != null)
			{
				if (IsQdxItem(xmItem)
					&& treeListHitInfo.Column.FieldName == ResourceStrings.ResourceStrings.GetString(224702)
					&& string.IsNullOrEmpty(xmItem.PrefabKey)
					&& !Utils.QDHelper.IsPrefabricated(xmItem))
				{
					// The monitor records mementos made while the dialog is open, so that the
					// changes can be bundled into a single history entry afterwards.
					MementoContext mementoContext = new MementoContext();
					mementoContext.MementoMonitor = new GenAndSetMementoMonitor();
					try
					{
						RaldaZa.QD2013.工程量.Forms.预制构件设置窗体 qd2013DataForward = new RaldaZa.QD2013.工程量.Forms.预制构件设置窗体
						{
							XmItem = xmItem,
							Service = this.LeftTreePanelServie
						};
						using (qd2013DataForward)
						{
							qd2013DataForward.ShowDialog();
							if (qd2013DataForward.DialogResult == DialogResult.OK)
							{
								// A history entry is pushed only when the dialog really produced
								// mementos, so an OK that changed nothing leaves the undo history
								// untouched.
								if (mementoContext.MementoMonitor.MementosCount > 0)
								{
									((IRuner)this.LeftTreePanelServie.Workspace).PerformAction(new Func<IDocumentWorkspace, IHistoryMemento>(mementoContext.CreateHistoryMemento), false);
								}
								this.OnDataChanged(true);
								this.LeftTreePanelServie.TreeView.RefreshData(false);
								this.RefreshActiveExpansionView(false);
							}
						}
					}
					finally
					{
						// The finally block disposes the monitor on every path out, including an
						// exception raised by the dialog.
						if (mementoContext.MementoMonitor != null)
						{
							mementoContext.MementoMonitor.Dispose();
						}
					}
				}

				if (IsQdxItem(xmItem)
					&& treeListHitInfo.Column.FieldName == ResourceStrings.ResourceStrings.GetString(256538)
					&& e.Button == MouseButtons.Left)
				{
					// Conversions never run on a read-only document.
					if (this.LeftTreePanelServie != null
						&& this.LeftTreePanelServie.ActiveDocument != null
						&& ((RaldaZa.QD2013.Model.Document)this.LeftTreePanelServie.ActiveDocument).IsReadOnly)
					{
						return;
					}
					Dwgc dwgc = xmItem.ReversalParent<Dwgc>(false);
					if (dwgc == null)
					{
						return;
					}
					string standardCode = (string)dwgc.ProjectInfo.StandardCode;
					if (string.IsNullOrEmpty(standardCode))
					{
						return;
					}
					if (!this.IsActionAllowed(xmItem, standardCode))
					{
						return;
					}
					DocumentWorkspaceAction action = null;
					// The changer is taken before the action runs, so that HasChanged can later
					// tell whether the action changed the number of entries in XmList.
					ElementListCountChanger changer = new ElementListCountChanger(this.XmList);
					if (standardCode.StartsWith(ResourceStrings.ResourceStrings.GetString(169268))
						|| standardCode.StartsWith(ResourceStrings.ResourceStrings.GetString(281574))
						|| standardCode.StartsWith(ResourceStrings.ResourceStrings.GetString(228872))
						|| (standardCode.StartsWith(ResourceStrings.ResourceStrings.GetString(169288))
							&& !standardCode.StartsWith(ResourceStrings.ResourceStrings.GetString(171610))))
					{
						// In simple mode, this standard prefix is skipped even though it passes
						// the branch test above.
						if (XmGlobals.IsSimpleMode && standardCode.StartsWith(ResourceStrings.ResourceStrings.GetString(169288)))
						{
							return;
						}
						// The labour-day conversion is offered only when no conversion has been
						// applied yet; otherwise action stays null and nothing runs.
						if (xmItem.ConversionType == ConversionType.None)
						{
							action = new 工日换算();
						}
					}
					else if ((AppSetting.CurProvince == ResourceStrings.ResourceStrings.GetString(170308)
							&& standardCode.StartsWith(ResourceStrings.ResourceStrings.GetString(169244)))
						|| standardCode.StartsWith(ResourceStrings.ResourceStrings.GetString(504502))
						|| standardCode.StartsWith(ResourceStrings.ResourceStrings.GetString(171546))
						|| standardCode.StartsWith(ResourceStrings.ResourceStrings.GetString(169388)))
					{
						// Items with any of these three units are left out of the height
						// conversion.
						if (xmItem.Dw == ResourceStrings.ResourceStrings.GetString(248904)
							|| xmItem.Dw == ResourceStrings.ResourceStrings.GetString(248738)
							|| xmItem.Dw == ResourceStrings.ResourceStrings.GetString(248916))
						{
							return;
						}
						action = new 超高换算();
					}
					else
					{
						return;
					}
					// OnDataChanged is raised only when the workspace reports that the action was
					// performed.
					if (action != null && this.LeftTreePanelServie.Workspace.PerformAction(action))
					{
						this.OnDataChanged(changer.HasChanged);
					}
				}
			}

			// This check also runs after the two blocks above, and it applies to any non-null item
			// with a non-empty Bh.
			if (treeListHitInfo.Column.FieldName == ResourceStrings.ResourceStrings.GetString(166942)
				&& xmItem != null
				&& !string.IsNullOrEmpty(xmItem.Bh))
			{
				// Each item kind has its own configuration switch that decides whether a click
				// here updates the detail pages.
				if (IsQdxItem(xmItem) && AppSetting.ConfigRw.ValueAs<bool>(ResourceStrings.ResourceStrings.GetString(504514)))
				{
					this.ApplyItemToPages(xmItem);
				}
				else if (IsDexItem(xmItem) && AppSetting.ConfigRw.ValueAs<bool>(ResourceStrings.ResourceStrings.GetString(504556)))
				{
					this.RefreshPagesForItem(xmItem);
				}
			}
		}
#endif
	}
}
