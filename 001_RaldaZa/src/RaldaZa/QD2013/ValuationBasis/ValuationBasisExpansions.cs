using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.ValuationBasis
{
    /// <summary>计价依据页（计价依据.*执行文件调整在此页上执行）</summary>
    public class ValuationBasisExpansion : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new ValuationBasisForm();
        }

        public override string GetName()
        {
            return "计价依据";
        }
    }

    /// <summary>计价依据的文档视图插件</summary>
    public class ValuationBasisExpansions : IExpansionFactory<IDocumentViewExpansion>
    {
        public IDocumentViewExpansion[] GetExpansionInstances()
        {
            return new IDocumentViewExpansion[] { new ValuationBasisExpansion() };
        }
    }
}
