using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;

namespace 计算式
{
    /// <summary>计算式页：清单界面下方的一页，当前项目的计算式（计算式.* 命令在此页上执行）</summary>
    public class 计算式插件 : XmViewExpansion
    {
        public override Control GenerateControl()
        {
            return new ExpressionForm();
        }

        public override string GetName()
        {
            return "计算式";
        }
    }

    /// <summary>计算式的清单界面插件</summary>
    public class 项目内插件 : IExpansionFactory<IXmViewExpansion>
    {
        public IXmViewExpansion[] GetExpansionInstances()
        {
            return new IXmViewExpansion[] { new 计算式插件() };
        }
    }
}
