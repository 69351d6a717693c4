/*
 * Lets the user override the composite unit price of the item on the focused tree node, but only
 * when IsQdx says that item is a bill line. It computes a fee table for the item with the
 * calculator, passes it to a modal form along with the item, the calculator and the current DJ,
 * and calls Init. When the form returns OK, the view is refreshed, the item is recalculated and
 * the active expansion view is refreshed.
 */
namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
    using System;
    using System.Runtime.CompilerServices;
    using RaldaZa.QD2013.Model;
    using RaldaZa.UIControl;

	using System.Windows.Forms;

	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;

	using D = System.IDisposable;
	using B = System.Boolean;
	using I = System.Int32;
	using S = System.String;
	using O = System.Object;
    using RaldaZa.QD2013.工程量;
    using RaldaZa.QD2013.工程量.Actions;

	/// <summary>
	/// 强制修改综合单价
	/// </summary>
	[Cmd("工程量.强制修改综合单价")]
	public class 强制修改综合单价 : NewFbfxViewAction
	{
        public 强制修改综合单价(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm):base(billQuantityForm)
        {
        }

		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			// A focused node whose Tag is not an XmItem, or is null, makes the action do nothing.
			XmItem qdItem = OperatingTreeList.FocusedNode.Tag as XmItem;
			if(qdItem != null)
			{
				if(qdItem.IsQdx())
				{
					using(var fm = new RaldaZa.QD2013.工程量.右键菜单窗体.强制修改综合单价())
					{
						fm.ZhdjFytable = Workspace.Calcer.CalcZhdjByXmItem(qdItem);
						fm.Calcer = Workspace.Calcer;
						fm.QdItem = qdItem;
						fm.OldDj = qdItem.DJ;
						// Init is called only after the fee table, calculator, item and old price
						// have all been set on the form.
						fm.Init();
						if (fm.ShowDialog() == DialogResult.OK)
						{
							View.RefreshData();
							// The recalculation runs after RefreshData and before the expansion
							// view refresh, and its returned table is not kept.
							workspace.Calcer.CalcZhdjByXmItem(qdItem);
							View.RefreshActiveExpansionView(false);
						}
					}
				}
			}
			return null;
		}
	}
}
