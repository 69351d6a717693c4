/*
 * Opens the 五支杆窗体 dialog for the active catalog and wraps the mementos it collects into one
 * history group.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.Forms;
using System.Collections.Generic;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions {
    [Cmd("五支杆")]
    public class 五支杆 : FbfxViewAction {
        public 五支杆(BillQuantityForm view) : base(view) { }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace) {
            #region Do
            // The catalog comes from the Workspace property, not the workspace parameter, and the
            // cast throws if it is not a GcCatalog.
            GcCatalog _project = (GcCatalog)Workspace.ActiveCatalog;
            using (var f = new 五支杆窗体()) {
                f.Init(_project);
                f.ShowDialog();
                // mtlist is read after the dialog closes; the group is returned whatever the
                // dialog result was.
                List<IMemento> mtList = f.mtlist;

                return new ElementHistoryMementoGroup("2XB+l6X6i+Q=".HS2HX7(), mtList);
            }
            #endregion

        }
    }
}
