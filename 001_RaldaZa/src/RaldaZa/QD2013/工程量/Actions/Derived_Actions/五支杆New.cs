/*
 * Command registered as 新五支杆: it opens a modal dialog on the active catalog and wraps all mementos
 * the dialog gathered into one history group.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
	[Cmd("新五支杆")]
	public class 五支杆New : NewFbfxViewAction
	{
		public 五支杆New(BillQuantityForm view) : base(view)
		{
		}
		
		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			// The catalog comes from the inherited Workspace property rather than the workspace
			// argument, and the cast throws if the active catalog is not a GcCatalog.
			GcCatalog gcCatalog = (GcCatalog)((IDocumentWorkspace)Workspace).ActiveCatalog;
			工程量.Forms.五支杆窗体 五支杆窗体 = new 工程量.Forms.五支杆窗体();
			try
			{
				五支杆窗体.Init(gcCatalog);
				五支杆窗体.ShowDialog();
				List<IMemento> mtlist = 五支杆窗体.mtlist;
				// The group is built without checking how the dialog closed.
				return new ElementHistoryMementoGroup(ResourceStrings.ResourceStrings.BVFctyIUC6u(529524), mtlist);
			}
			finally
			{
				if (五支杆窗体 != null)
				{
					五支杆窗体.Dispose();
				}
			}
		}
	}
}
