/*
 * Asks for a selected item, then opens a file dialog that uses the library file from
 * QdPath.GetCalclibFile. If the user confirms, it saves the item's old state as an undo memento,
 * stores the chosen directory in SlExp and refreshes the view. Having no selection or cancelling
 * returns null, so no history entry is made.
 */
using RaldaZa.QD2013.BillQuantity;

using RaldaZa.Framework.Core;



using RaldaZa.QD2013.QDCommon;

using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.基础图形库")]
    public class 基础图形库 : FbfxViewAction
    {
        public 基础图形库(BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            XmItem xm = SelectItem;
            // With no selected item there is nothing to change, so no undoable entry is returned.
            if (xm == null)
            {
                return null;
            }

            #region 让用户选择新建文件或现有文件生成文件路径，
            using (PelvoRioViewDll calc = new PelvoRioViewDll(StringTable.Get(3717508)))
            {
                string fileDir;
                string fileName;
                PelvoRioViewOption option = new PelvoRioViewOption
                {
                    LibFile = QdPath.GetCalclibFile(),
                    UseCBigSign=true
                };
                // A false result means the dialog was dismissed, and the item is left untouched.
                if (!calc.MyOpenPelvoRioView(option, out fileDir, out fileName))
                {
                    return null;
                }

            #endregion

                using (var monitor = new GenAndSetMementoMonitor())
                {
                    // The memento has to be captured before SlExp is assigned, or undo would
                    // restore the new value.
                    MementoMonitorVistor.Notify(() => xm.GenerateMemento(MementoKind.ChangedPropValue));
                    xm.SlExp = fileDir;

                    View.RefreshView(true);

                    string remark = "材料价差";
                    // The undo history shows this remark for the change.
                    IHistoryMemento memento = new MementoMonitorHistory(remark);
                    return memento;
                }
            }
        }
    }
}
