/*
 * Runs the price-index adjustment command: it finds the Dwgc above the active catalog, lets the
 * user edit a copy of its price ratio table in a dialog, and copies the changed values back while
 * recording undo mementos. Only if something changed does it clear the items' calculated state,
 * recalculate, refresh the view and return a grouped memento. A separate helper converts a path to
 * its Windows short form and returns the input unchanged if that fails.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.价格指数;
using RaldaZa.QD2013.Res;
using RaldaZa.QD2013.WorkSpace.WorkSpaceAction;
using RaldaZa.QD2013.WorkSpace.价格指数;
using System;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.WorkSpaceAction
{
    [Cmd("工作区.调整价格指数")]
    public class 调整价格指数 : DocumentWorkspaceAction
    {
        public 调整价格指数()
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {                                                           
            // With no Dwgc above the active catalog, the command does nothing and returns no
            // memento.
            Dwgc catalog = ((IDocumentWorkspace)workspace).ActiveCatalog.ReversalParent<RaldaZa.QD2013.Model.Dwgc>(true);
            if (catalog == null)
                return null;

            using (PriceIndexForm form = new PriceIndexForm())
            {  
                form.WorkSpace = workspace;
                form.LoadCatalog(catalog); 
                form.ShowDialog();
                // Closing or cancelling the dialog leaves the catalog untouched and returns null.
                if (form.DialogResult == DialogResult.OK)
                {                                              
                    using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                    {  
                        GenChangedMementosByTwo(form.PriceRatioTbl, catalog.PriceRatioTbl, monitor);                      

                        Boolean recCalc = false;
                        // Each recorded change adds one memento, so a zero count means nothing
                        // differed: no recalculation and no undo entry.
                        if (monitor.Count > 0)
                        {
                            catalog.ForEachXmItems(x => x.SetCalced(false, true), true, true);
                            recCalc = true;
                        }

                        if (recCalc)
                        {
                            ((IDocumentWorkspace)workspace).Calcer.CalcActiveCatalog(false);
                            ((IBaseDocumentWorkspace)workspace).RefreshView(false);

                            // Bundling every memento from the monitor lets the whole adjustment be
                            // undone as one step.
                            return new ElementHistoryMementoGroup(CmdConst.Cmd_调整价格指数, monitor);
                        }
                    }
                  }
                }
            return null;
            }

        /// <summary>
        /// Items are paired by equal Mc in a nested loop, so a new item with no match is ignored
        /// and original items absent from the new table keep their values. Each of the three index
        /// fields is checked on its own, so an item with two changed fields adds two mementos.
        /// </summary>
        private void GenChangedMementosByTwo(PriceRatioTbl newTbl, PriceRatioTbl orgTbl, GenAndSetMementoMonitor monitor)
        {
            // A null argument returns without changes, which leaves the monitor empty and makes
            // the caller skip recalculation.
            if (newTbl == null || orgTbl == null || monitor == null)
                return;
            if (orgTbl.Name != newTbl.Name)
            {
		        // The memento is generated before the assignment so it captures the old name for
		        // undo.
		        monitor.Add(orgTbl.GenerateMemento(MementoKind.ChangedPropValue));
                orgTbl.Name = newTbl.Name;
            }

            foreach (var nitem in newTbl.Items)
            {
                foreach (var oitem in orgTbl.Items)
                {
                    if (nitem.Mc == oitem.Mc)
                    {
                        if (oitem.RgFbqZs != nitem.RgFbqZs)
                        {
                            monitor.Add(oitem.GenerateMemento(MementoKind.ChangedPropValue));
                            oitem.RgFbqZs = nitem.RgFbqZs;
                        }

                        if (oitem.JxFbqZs != nitem.JxFbqZs)
                        {
                            monitor.Add(oitem.GenerateMemento(MementoKind.ChangedPropValue));
                            oitem.JxFbqZs = nitem.JxFbqZs;
                        }

                        if (oitem.GlFbqZs != nitem.GlFbqZs)
                        {
                            monitor.Add(oitem.GenerateMemento(MementoKind.ChangedPropValue));
                            oitem.GlFbqZs = nitem.GlFbqZs;
                        }                                 
                    }  
                } 
            }  
        }
    }
}

namespace RaldaZa.QD2013.WorkSpace.Units
{
    public class CShortPath
    {
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetShortPathName", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int GetShortPathName(
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] 
    string path,
      [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] 
    System.Text.StringBuilder short_path, int short_len
    );
        public static string GetShortPath(string name)
        {
            // With a null buffer and zero length, the Win32 call returns the buffer size needed,
            // including the terminator; zero signals failure, such as a path that does not exist.
            int rtn = GetShortPathName(name, null, 0);
            if (rtn == 0)
            {
                return name;
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder(rtn);
            // The second call fills the buffer sized by the first; a zero result again falls back
            // to the original name.
            rtn = GetShortPathName(name, sb, rtn);

            if (rtn == 0)
            {
                return name;
            }

            return sb.ToString();
        }
    }
}
