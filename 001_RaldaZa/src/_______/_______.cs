using System.Windows.Forms;

namespace 暂列金额明细表
{
    /// <summary>
    /// 《窗体扩展插件》
    /// </summary>
    public class 暂列金额明细表插件 : RaldaZa.QD2013.QtFyViewExpansion
    {
        /// <summary>
        /// 创建一个承载扩展页面的容器。
        /// </summary>
        /// <returns></returns>
        public override Control GenerateControl()
        {
            // Each call builds a new control instance.
            return new 暂列金额明细表窗体();
        }

        /// <summary>
        /// 获取用来显示扩展选项卡的文本
        /// </summary>
        /// <returns>返回扩展选项卡的文本</returns>
        public override string GetName()
        {
            // This text is the caption shown on the extension tab.
            return "暂列金额明细表";
        }
    }
}
