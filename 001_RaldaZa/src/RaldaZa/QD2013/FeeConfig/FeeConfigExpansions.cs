using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.FeeConfig
{
    /// <summary>取费设置页（取费设置.*、费率表.*、综合单价.导出到云平台在此页上执行）</summary>
    public class FeeConfigExpansion : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new FeeConfigForm();
        }

        public override string GetName()
        {
            return "取费设置";
        }
    }

    /// <summary>取费设置的文档视图插件</summary>
    public class FeeConfigExpansions : IExpansionFactory<IDocumentViewExpansion>
    {
        public IDocumentViewExpansion[] GetExpansionInstances()
        {
            return new IDocumentViewExpansion[] { new FeeConfigExpansion() };
        }
    }
}
