/*
 * Inserts a new subtotal item of type Gsxj into the bill tree and into the backing XmList.
 * GetSelectTopObj picks the anchor from the selection: the selection itself if it is a top item,
 * otherwise its parent item and the focused node's parent node. PerformAction builds the item and
 * places it ahead of that anchor in both the tree and the list. It then passes the item to the
 * workspace runner, recalculates the active catalog and focuses the new node.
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
	/// 插入归属小计
	/// </summary>
	[Cmd("工程量.插入归属小计")]
	public class 插入归属小计 : NewFbfxViewAction
	{
        public 插入归属小计(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm):base(billQuantityForm)
        {
        }
		
		/// <summary>
		/// Returns false and sets every output to null when nothing is selected. For an item that
		/// is not top-level, it moves up exactly one level.
		/// </summary>
		public bool GetSelectTopObj(out TreeListNode topNode, out XmList list, out XmItem topXm)
		{
			if(SelectItem != null)
			{
				if(SelectItem.IsTopXm())
				{
					list = this.View.XmList as XmList;
					topXm = SelectItem;
					topNode = OperatingTreeList.FocusedNode;
				}
				else
				{
					// If this yields null, PerformAction takes its append branch instead of
					// inserting.
					topXm = SelectItem.ParentAs<XmItem>();
					list = this.View.XmList as XmList;
					topNode = OperatingTreeList.FocusedNode.ParentNode;
				}
				return true;
			}
			else
			{
				topNode = null;
				topXm = null;
				list = null;
				return false;
			}
		}
		
		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			CheckTreeList();
			// Tree changes stay batched until EndUnboundLoad in the finally block, which runs even
			// if the insert throws.
			OperatingTreeList.BeginUnboundLoad();
			TreeListNode parNode = null;
			XmItem topXm = null;
			XmItem cur = null;
			try
			{
				XmList list;
				TreeListNode topNode;
				if(GetSelectTopObj(out topNode, out list, out topXm))
				{
					cur = new XmItem();
					cur.MC = "归属小计";
					cur.XmType = XmElementType.Gsxj;
					cur.IsIncludeGcl = true;
					if(topXm == null)
					{
						// With no anchor item, the node is appended with a null parent and the
						// item is added at the end of the list.
						parNode = OperatingTreeList.AppendObjectPlus(null, cur) as TreeListNode;
						list.Add(cur);
					}
					else
					{
						// A non-empty CsGs on the anchor replaces the default name.
						if(!string.IsNullOrEmpty(topXm.CsGs))
						{
							cur.MC = topXm.CsGs;
						}
					    parNode = OperatingTreeList.InsertObject(topNode, cur, InsertNodePosition.inpBefore) as TreeListNode;
                        // Both structures insert ahead of the anchor. For example, if topXm is at
                        // index 3, cur takes index 3 and topXm moves to index 4.
                        list.Insert(topXm.IndexInList(), cur);
				    }
                    cur.SetCalcState(false);
				    workspace.Runer.PerformElementAdd(cur);
				    View.CalcActiveCatalog(false);
				}
			}
			finally
			{
				OperatingTreeList.EndUnboundLoad();
				// parNode stays null when nothing was selected, or when an exception came before
				// the node was created, so focus moves only to a node that was actually inserted.
				if(parNode != null)
				{
					FocuseThisNode(parNode);
					FocuseThisList();
				}
			}
			return null;
		}
	}
}
