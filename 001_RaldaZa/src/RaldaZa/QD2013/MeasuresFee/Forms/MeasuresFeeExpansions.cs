using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.MeasuresFee.Forms
{
    /// <summary>措施费页（措施.*、自动调整费率在此页上执行）</summary>
    public class MeasuresFeeExpansion : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new MeasuresFeeFrm();
        }

        public override string GetName()
        {
            return "措施";
        }
    }

    /// <summary>措施费的文档视图插件</summary>
    public class MeasuresFeeExpansions : IExpansionFactory<IDocumentViewExpansion>
    {
        public IDocumentViewExpansion[] GetExpansionInstances()
        {
            return new IDocumentViewExpansion[] { new MeasuresFeeExpansion() };
        }
    }
}
