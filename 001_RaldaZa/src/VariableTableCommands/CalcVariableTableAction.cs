/*
 * Shows the calculation info held by the active catalog item in a viewer window owned by the
 * catalog view's form; nothing changes, so no history memento is returned.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;
using System.ServiceModel;
using RaldaZa.QD2013.WorkSpace.Forms;
using System.Data.SQLite;
using System.Data.Common;
using RaldaZa.QD2013.Report;

namespace VariableTableCommands
{
    #region 计算信息查看窗口

    [Cmd("计算变量表")]
    class CalcVariableTableAction : DocumentActionBase
    {
        public CalcVariableTableAction(ActionContext context)
            : base(context)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace doc)
        {


            if (doc.ActiveCatalog != null)
            {
                // The active catalog must be a CustomValueElement; any other type throws
                // InvalidCastException on this cast.
                FormCalcInfo.ShowCalcInfo(((CustomValueElement)doc.ActiveCatalog).CalcedInfo, GcCatalogView.ParentForm, null);
            }

            return null;
        }

    }


    #endregion

}
