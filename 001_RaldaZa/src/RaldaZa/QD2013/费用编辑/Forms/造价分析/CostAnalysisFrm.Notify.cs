/*
 * Applies font size changes to the cost analysis tree list and reacts to view notifications,
 * acting only on the uninitialize state.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.Service;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model.验工.公用;

namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    public partial class CostAnalysisFrm : global::费用编辑.Forms.BaseFeeForm
    {
        public override void SetFontSize(int size)
        {
            // Row font uses a fixed family at the requested size; column headers get the same size
            // through a shared helper.
            this.tlCostAnalysis.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", size);
            FontSizeSetting.SetColumnHeaderFont(tlCostAnalysis, size);
        }

        #region 通知

        public override void Notify(ViewNotifyState state)
        {
            switch (state)
            {
                case ViewNotifyState.ViewUninit:
                    // The call only ever passes true; when editing is disabled, the tree list's
                    // current enabled state is left untouched.
                    if (IsEditEnabled())
                        this.tlCostAnalysis.SetEnabled(IsEditEnabled());
                    break;
            }
        }

        #endregion
    }
}
