using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.工程概况
{
    /// <summary>审核记录页（ShGcFrm，取页所在工作空间的当前目录）；页名是窗体的标题</summary>
    public class ShGcExpansion : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new ShGcFrm(null);
        }

        public override string GetName()
        {
            return "ShGcFrm";
        }
    }

    /// <summary>审核记录的文档视图插件</summary>
    public class ShGcExpansions : IExpansionFactory<IDocumentViewExpansion>
    {
        public IDocumentViewExpansion[] GetExpansionInstances()
        {
            return new IDocumentViewExpansion[] { new ShGcExpansion() };
        }
    }
}
