using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.Consumption.Forms
{
    /// <summary>消耗量页：清单界面下方的一页，列出清单界面选中项的工料机含量（消耗量.* 命令在此页上执行）</summary>
    public class 消耗量 : XmViewExpansion
    {
        public override Control GenerateControl()
        {
            return new ConsumeCompositionsFrm();
        }

        public override string GetName()
        {
            return "消耗量";
        }
    }

    /// <summary>消耗量的清单界面插件</summary>
    public class 消耗量Expansions : IExpansionFactory<IXmViewExpansion>
    {
        public IXmViewExpansion[] GetExpansionInstances()
        {
            return new IXmViewExpansion[] { new 消耗量() };
        }
    }
}
