/*
 * Adds a view to the other-fee expansions. GenerateControl builds a new 独立费窗体 on each call, and
 * GetName gives its fixed title.
 */
using RaldaZa.QD2013;
using System.Windows.Forms;
using 其他费扩展.独立费.视图;

namespace 其他费扩展.独立费
{
    public class 独立费插件 : QtFyViewExpansion
    {
        public override Control GenerateControl()
        {
            return new 独立费窗体();
        }

        public override string GetName()
        {
            return "管理费和利润、政策性调整和材料价差合计";
        }
    }
}
