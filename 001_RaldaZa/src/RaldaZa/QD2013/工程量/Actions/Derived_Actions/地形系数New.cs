/*
 * Command registered as 新地形系数: it runs a terrain-coefficient dialog over the current XmList.
 * Accepting the dialog recalculates the active catalog and refreshes the view, cancelling rolls
 * back the dialog's changes, and either way no history entry is returned.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
	[Cmd("新地形系数")]
	public class 地形系数New : NewFbfxViewAction
	{
		public 地形系数New(BillQuantityForm view) : base(view)
		{
		}
		
		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			工程量.Forms.TerrainCoefficient terrainCoefficient = new 工程量.Forms.TerrainCoefficient();
			try
			{
				terrainCoefficient.Workspace = workspace;
				terrainCoefficient.XmList = XmList;
				terrainCoefficient.Init();
				if (terrainCoefficient.ShowDialog() == DialogResult.OK)
				{
					// Recalculating first means the refreshed expansion view shows the updated
					// values.
					workspace.Calcer.CalcActiveCatalog(false);
					base.View.RefreshActiveExpansionView(true);
				}
				else if (terrainCoefficient.Mementoes != null)
				{
					// Walks from last to first so changes are reverted in the reverse of the order
					// they were applied.
					for (int i = terrainCoefficient.Mementoes.Count - 1; i >= 0; i--)
					{
						terrainCoefficient.Mementoes[i].Undo();
					}
					// Clearing afterwards stops the same mementos from being undone again.
					terrainCoefficient.Mementoes.Clear();
				}
			}
			finally
			{
				if (terrainCoefficient != null)
				{
					terrainCoefficient.Dispose();
				}
			}
			return null;
		}
	}
}
