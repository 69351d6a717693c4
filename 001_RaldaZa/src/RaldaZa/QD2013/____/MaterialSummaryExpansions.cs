using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>材料汇总页：单位工程的人材机汇总（材料汇总.* 命令在此页上执行）</summary>
    public class MaterialSummaryExpansion : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new MaterialSummaryYgForm();
        }

        public override string GetName()
        {
            return "材料汇总";
        }
    }

    /// <summary>发包人主要材料表页（暂估价材料；主要材料表.* 命令也在此页上执行）；页名是窗体的标题</summary>
    public class ZgjClTableExpansion : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new ZGJClTableForm();
        }

        public override string GetName()
        {
            return 主要材料价格表.Resource1.发包人主要材料表;
        }
    }

    /// <summary>材料汇总的文档视图插件：材料汇总与发包人主要材料表两页</summary>
    public class 材料汇总Expansions : IExpansionFactory<IDocumentViewExpansion>
    {
        public IDocumentViewExpansion[] GetExpansionInstances()
        {
            return new IDocumentViewExpansion[] { new MaterialSummaryExpansion(), new ZgjClTableExpansion() };
        }
    }
}
