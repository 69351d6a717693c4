using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;

namespace 工料机汇总
{
    /// <summary>
    /// 工料机汇总页面
    /// </summary>
    public partial class GljGatherFrm : BaseGclExpansionView
    {
    }
}
