using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.编制说明.Forms
{
    /// <summary>编制说明页；页名是窗体的标题</summary>
    public class 编制说明Expansion : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new 编制说明窗体();
        }

        public override string GetName()
        {
            return "项目编制说明";
        }
    }

    /// <summary>编制说明的文档视图插件</summary>
    public class 编制说明Expansions : IExpansionFactory<IDocumentViewExpansion>
    {
        public IDocumentViewExpansion[] GetExpansionInstances()
        {
            return new IDocumentViewExpansion[] { new 编制说明Expansion() };
        }
    }
}
