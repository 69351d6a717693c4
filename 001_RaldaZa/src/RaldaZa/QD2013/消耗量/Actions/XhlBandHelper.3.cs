/*
 * Handles an edit to a line item's consumption field. For XH1, FDLH1 or SDXS, it records the
 * item's memento and clears coefficients through XhlAssistance. It then logs the change on the
 * owning task item and refreshes the item's FD fields. For every field, it finally hands the view
 * an action that carries the memento monitor and a label.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Consumption.Forms;

namespace RaldaZa.QD2013.消耗量.Actions
{
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTreeList.Nodes;
    using Model;

    /// <summary>
    /// 消耗量定额帮助类
    /// </summary>
    public partial class XhlBandHelper : ElementListBandHelper<ConsumeCompositionsFrm>
    {
        public void ChangedClField(HLItem hl, string fieldname, string val)
        {
            using (var mementoMonitor = new GenAndSetMementoMonitor())
            {
                var name = String.Empty;
                if (fieldname == "XH1" || fieldname == "FDLH1" || fieldname == "SDXS")
                {
                    using (var oprType = new HsOprHelper())
                    {
                        // The memento is taken before ClearSdxs, so the state captured is the one
                        // from before the edit.
                        MementoMonitorVistor.Notify(() => hl.CreateMemento());
                        XhlAssistance.ClearSdxs(oprType, val, cldlx: ((Model.GLItem_Clmx)hl).CLDLX, FieldChangedInputType: fieldname);

                        var xmItem = (XmItem)hl.GetTaskItem();

                        if (fieldname == "SDXS")
                        {
                            name = "换算系数";
                        }
                        else if (fieldname == "XH1")
                        {
                            name = "消耗量整体";
                        }
                        else
                        {
                            name = "附带量";
                        }

                        if (xmItem != null)
                        {
                            // The old value comes from GetField and the new one from val; changing
                            // SDXS from 1 to 2 logs "…的换算系数值由1改为2".
                            BaseDeHsLog newHsLog = xmItem.NewHsLog(Model.HsType.SdXs, string.Format("精度变量输入：{0}的{1}值由{2}改为{3}", hl.GetCode(), name, hl.GetField(fieldname), val), oprType.ToString(), "");
                            MementoMonitorVistor.Notify(() => newHsLog.CreateMemento());
                        }

                        hl.UpdateFDFields(false, true);
                    }
                }

                // This line runs for every field name. For fields other than the three above, name
                // is still String.Empty.
                View.PerformAction(workspace => ViewOnPerformAction(workspace, mementoMonitor, name), false);
            }
        }
    }
}
