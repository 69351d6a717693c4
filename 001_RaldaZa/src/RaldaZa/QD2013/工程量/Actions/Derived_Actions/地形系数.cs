/*
 * Opens a TerrainCoefficient dialog over the workspace and the inherited XmList. On OK it
 * recalculates the active catalog and refreshes the expansion view; otherwise it rolls back the
 * mementoes the dialog recorded. Both paths return null, so no memento is handed back to the
 * caller.
 */
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    using RaldaZa.QD2013.工程量.Forms;
	using RaldaZa.QD2013.BillQuantity;
    using DevExpress.XtraBars;
    using System;
    using RaldaZa.QD2013.Model;
	using System.Windows.Forms;

    [Cmd("地形系数")]
    public class 地形系数 : FbfxViewAction
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public 地形系数(BillQuantityForm view) : 
                base(view)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            TerrainCoefficient form = new TerrainCoefficient();
            try
            {
                form.Workspace = workspace;
                form.XmList = XmList;
                form.Init();
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ((ICalcer)workspace.Calcer).CalcActiveCatalog(false);
                    View.RefreshActiveExpansionView(true);
                    return null;
                }
                if (form.Mementoes != null)
                {
                    if (form.Mementoes.Count > 0)
                    {
                        // Undo runs newest-first, so with three mementoes the indexes go 2, 1, 0
                        // and each one reverts the state its successor left behind.
                        for (int num11 = form.Mementoes.Count - 1; num11 >= 0; num11--)
                        {
                            form.Mementoes[num11].Undo();
                        }
                    }
                    // A null list skips the rollback entirely; an empty list is only cleared.
                    form.Mementoes.Clear();
                }
            }
            finally
            {
                // The dialog is disposed on every exit path, including exceptions thrown from Init
                // or from the recalculation.
                if (form != null)
                {
                    ((IDisposable)form).Dispose();
                }
            }
            return null;
        }
    }
}
