using RaldaZa.QD2013.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.ProjectCollect.Forms
{
    /// <summary>自动调整费率：勾选措施费率自动取（AllowAutoFl）的分项工程，确定时写回</summary>
    public class SetAutoFlCatalogsFrm : FxgcFlagsFrm
    {
        public SetAutoFlCatalogsFrm(IDocumentWorkspace workspace)
            : base(workspace, "自动调整费率", c => c.AllowAutoFl, (c, v) => c.AllowAutoFl = v)
        {
        }
    }
}
