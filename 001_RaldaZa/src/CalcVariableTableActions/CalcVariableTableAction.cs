/*
 * Opens the calculation-info form for the active catalog, which is cast to CustomValueElement and
 * passed with its CalcedInfo. In a YanGong document, the current period's Sd_CalcedInfos entry is
 * used instead when that index exists.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System.Windows.Forms;

namespace CalcVariableTableActions
{
    /// <summary>
    /// 显示计算变量表
    /// </summary>
    [Cmd("目录.计算变量表")]
    class CalcVariableTableAction : CatalogActionBase
    {
        public CalcVariableTableAction(CatalogContext contex)
            : base(contex)
        {           

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace doc)
        {
            if (doc.ActiveCatalog == null) return null;

            ICalcedInfo item = ((CustomValueElement)doc.ActiveCatalog).CalcedInfo;

            if (AppSetting.IsYanGongDoc())
            {
                // Example: with 3 entries, CurPeriodNo 0 to 2 picks that entry, and 3 or more
                // keeps the element's own CalcedInfo.
                if (AppSetting.CurPeriodNo <= ((CustomValueElement)doc.ActiveCatalog).Sd_CalcedInfos.Count - 1)
                {
                    item = ((CustomValueElement)doc.ActiveCatalog).Sd_CalcedInfos[AppSetting.CurPeriodNo];
                }
            }

            FormCalcInfo.ShowCalcInfo(false, item, this.GcCatalogView.ParentForm, null);
            return null;

        }

    }
}
