using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;

namespace 计日工
{
    /// <summary>计日工插件：其他费用的计日工页（计日工窗体，计日工.删除在此页上执行）</summary>
    public class 计日工插件 : QtFyViewExpansion
    {
        public override Control GenerateControl()
        {
            return new 计日工窗体();
        }

        public override string GetName()
        {
            return "计日工";
        }
    }

    /// <summary>计日工的其他费用插件，如其他项目、总承包服务费等各自的项目内插件</summary>
    public class 项目内插件 : IExpansionFactory<IQtFyViewExpansion>
    {
        public IQtFyViewExpansion[] GetExpansionInstances()
        {
            return new IQtFyViewExpansion[] { new 计日工插件() };
        }
    }
}
