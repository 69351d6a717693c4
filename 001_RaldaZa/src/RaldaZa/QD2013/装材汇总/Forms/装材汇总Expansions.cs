using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.装材汇总.Forms
{
    /// <summary>装材汇总页（装材汇总.* 命令在此页上执行）</summary>
    public class 装材汇总Expansion : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new 装材汇总Form();
        }

        public override string GetName()
        {
            return "装材汇总";
        }
    }

    /// <summary>装材汇总的文档视图插件</summary>
    public class 装材汇总Expansions : IExpansionFactory<IDocumentViewExpansion>
    {
        public IDocumentViewExpansion[] GetExpansionInstances()
        {
            return new IDocumentViewExpansion[] { new 装材汇总Expansion() };
        }
    }
}
