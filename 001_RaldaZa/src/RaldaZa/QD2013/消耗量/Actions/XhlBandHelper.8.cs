/*
 * Converts a consumption item after the user picks a scope in a dialog, and recomputes the
 * workspace's active catalog. CalcHl gives a nil item a PLF type based on the command, adds the
 * item to the project catalog, then recalculates either that item or every document item with the
 * same McDwGgDj key. Mementoes are captured before each change and passed to the runner as one
 * HistoryMemento, and the monitor is disposed on every exit.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;

using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.消耗量.Actions
{
    public partial class XhlBandHelper : ElementListBandHelper<ConsumeCompositionsFrm>
    {

        #region Methods

        /// <summary>
        /// 进行换算
        /// </summary>
        /// <param name="xhlItem"></param>
        /// <param name="sSLOpr"></param>
        private void CalcHl(HLItem xhlItem, string sSLOpr)
        {
            int opr = GoldWindow.ShowXhlChangeOprWithTopMost();
            // -1 stops before anything is touched. 0 and 1 pick the scope. Any other value still
            // adds the item to the catalog but recalculates nothing.
            if (opr == -1)
            {
                return;
            }

            Document doc = this.View.Workspace.Document;
            GenAndSetMementoMonitor mementoes = new GenAndSetMementoMonitor();
            try
            {
                var gljCatalog = doc.GetXmItem().GljCatalog;

                if (xhlItem.IsNil())
                {
                    // The command picks JZ, QT or CS, and any other command falls back to XH.
                    if (sSLOpr == OPR.CmdHlOfNewHsJiaZ)
                    {
                        xhlItem.PLF = HL_TYPE.JZ;
                    }
                    else if (sSLOpr == OPR.CmdHlOfNewHsQt)
                    {
                        xhlItem.PLF = HL_TYPE.QT;
                    }
                    else if (sSLOpr == CmdHsOfNewHsCs)
                    {
                        xhlItem.PLF = HL_TYPE.CS;
                    }
                    else
                    {
                        xhlItem.PLF = HL_TYPE.XH;
                    }

                }

                // Every recalculated item later takes its PLF from this catalog entry.
                GcClItem glj = (GcClItem)(gljCatalog.AddXhlClItem(xhlItem, false, false));

                if (opr == 0)
                {
                    // The memento is taken before CalcRelationalHlSl changes the item, so it holds
                    // the state before conversion.
                    MementoMonitorVistor.Notify(() => xhlItem.CreateMemento());
                    CalcRelationalHlSl(xhlItem, sSLOpr);
                    xhlItem.PLF = glj.PLF;
                    xhlItem.SetCalced(false, true);
                }

                if (opr == 1)
                {
                    Document document = xhlItem.GetDocument();
                    if (document != null)
                    {
                        var parentType = (string)xhlItem.GetHashCode(ClHashType.McDwGgDj);
                        foreach (var item in document.GetHlItems(true, true))
                        {
                            string type = (string)item.GetHashCode(ClHashType.McDwGgDj);
                            // Only items whose key string equals the source item's key are
                            // converted.
                            if (parentType != type)
                            {
                                continue;
                            }
                            MementoMonitorVistor.Notify(() => item.CreateMemento());
                            CalcRelationalHlSl(item, sSLOpr);
                            item.PLF = glj.PLF;
                            item.SetCalced(false, true);
                        }
                    }
                }

                // If no memento was captured, no history action is performed.
                if (mementoes.Count > 0)
                {
                    (this.View.Workspace.Runer as IRuner).PerformAction((DocumentWorkspace) =>
                    {
                        return new HistoryMemento(mementoes);

                    }, false);
                }

            }
            finally
            {
                mementoes.Dispose();
            }
        }

        /// <summary>
        /// 计算当前激活目录
        /// </summary>
        public void CalcActiveCatalog()
        {
            // Without a view or workspace there is no catalog to compute.
            if (View == null || View.Workspace == null)
            {
                return;
            }

            DoCalcActiveCatalog(View.Workspace.ActiveCatalog);
            // Refresh runs after the calculation so the view shows the new values.
            View.Workspace.RefreshView();
        }
        #endregion
    }
}
