/*
 * Adds a subtotal row that includes quantities to the list chosen by GetSelectTopObj, placing it
 * in both the tree and the backing list. It then registers the row with the workspace runner,
 * recalculates the active catalog and moves focus to the new node.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
	[Cmd("工程量.增加分部小计合计工程量")]
	public class 增加分部小计合计工程量New : 增加分部小计New
	{
		public 增加分部小计合计工程量New(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm): base (billQuantityForm)
			{
			}

		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			CheckTreeList ();
			TreeListNode focuseNode = null;


			// Tree updates are batched; EndUnboundLoad sits in finally so the batch ends even if
			// an insertion throws.
			OperatingTreeList.BeginUnboundLoad();
			try
			{
				XmList X_List;
				TreeListNode X_node;
				XmItem insertAfterItem;
				if (GetSelectTopObj(out X_node,out X_List,out insertAfterItem))
				{
					XmItem newItem = new XmItem();
					newItem.MC = "分部小计";
					newItem.XmType = XmElementType.Fbxj;
					newItem.IsIncludeGcl = true;
					if (insertAfterItem != null)//指定了
					{
						focuseNode = (TreeListNode)OperatingTreeList.InsertObject(X_node, newItem, RaldaZa.UIControl.InsertNodePosition.inpAfter);
						// Index plus one keeps the list order matching the tree, where the node
						// went right after X_node.
						X_List.Insert(insertAfterItem.IndexInList() + 1, newItem);
					}
					else//全新添加
					{
						focuseNode = (TreeListNode)OperatingTreeList.AppendObjectPlus(null, newItem);
						X_List.Add(newItem);
					}
					newItem.SetCalcState(false); 

					workspace.Runer.PerformElementAdd(newItem);
					View.CalcActiveCatalog(false);
				}
			}
			finally
			{
				OperatingTreeList.EndUnboundLoad();
				// Focus changes only when a row was actually added.
				if (focuseNode != null)
				{
					FocuseThisNode(focuseNode); 
					FocuseThisList();
				}
			} 
			return null;
		}
	} 
}
