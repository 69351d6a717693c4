/*
 * Restores the selected summary material's name, unit and specification from the material library
 * for the current province and ration. The looked-up values are written through UpdateHlValue and
 * onto the selected item itself. A property memento of the item is captured before any change, so
 * the action can be undone as one group. The tree list is refreshed on every exit path, including
 * the early returns.
 */
using RaldaZa.QD2013.Model;
using System.Data;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.Properties;
using RaldaZa.QD2013.HistoryMementos;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model.工具类.ClHz;
using System.Windows.Forms;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.还原材料")]
    public class ResetCl : ClhzViewAction
    {
        public ResetCl(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {
        }
        /// <summary>
        /// Returns null when nothing is selected or the lookup finds no row; otherwise returns the
        /// memento group used for undo.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            IHistoryMemento result;
            try
            {
                if (this.SelectItem == null)
                {
                    result = null;
                }
                else
                {
                    using (GenAndSetMementoMonitor genAndSetMementoMonitor = new GenAndSetMementoMonitor())
                    {
                        // Captured before the lookup and the assignments, so the memento holds the
                        // item's previous MC, DW and GG.
                        genAndSetMementoMonitor.Add(this.SelectItem.GenerateMemento(MementoKind.ChangedPropValue));
                        // A new manager is built on each run from AppSetting.CurProvince and
                        // AppSetting.CurRation, so a change to either setting takes effect the
                        // next time the action runs.
                        this.Manager = new MaterialNavigationManager(AppSetting.CurProvince, AppSetting.CurRation);
                        // Takes only the first row. If the lookup returns no table or no rows, nothing
                        // is changed, and the tree is still refreshed.
                        var materialData = this.Manager.GetMaterialData(this.SelectItem.GetYBh());
                        if (materialData == null || materialData.Rows.Count == 0)
                        {
                            return null;
                        }
                        DataRow dataRow = materialData.Rows[0];
                        string clmc = dataRow["材料名称"].ToString();
                        string cldw = dataRow["计量单位"].ToString();
                        string clgg = dataRow["规格型号"].ToString();
                        // This callback returns true unconditionally, unlike the one in
                        // SetClLbAction, which skips entries already holding the value.
                        UpdateHlValue(this.SelectItem, delegate (HLItem p)
                        {
                            p.MC = clmc;
                            p.DW = cldw;
                            p.GG = clgg;
                            return true;
                        });
                        this.SelectItem.MC = clmc;
                        this.SelectItem.DW = cldw;
                        this.SelectItem.GG = clgg;
                        if (genAndSetMementoMonitor.Count > 0)
                        {
                            result = new ElementHistoryMementoGroup(AppString.Str14371, genAndSetMementoMonitor);
                        }
                        else
                        {
                            result = null;
                        }
                    }
                }
            }
            finally
            {
                this.OperatingTreeList.Refresh();
            }
            return result;
        }
    }
}
