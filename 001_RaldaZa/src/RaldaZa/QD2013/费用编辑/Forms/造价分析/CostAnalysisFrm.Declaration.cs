using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.Model.验工.目录;
using 费用编辑.Forms;

namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    public partial class CostAnalysisFrm : global::费用编辑.Forms.BaseFeeForm
    {
    }
}
