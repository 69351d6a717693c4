/*
 * Registers the unit-price form as a view expansion, building a new form on each GenerateControl
 * call and taking its name from a shared constant.
 */
using System.Windows.Forms;

using RaldaZa.QD2013;
using RaldaZa.QD2013.UnitPriceFormation.Forms;

namespace 总价措施费扩展.综合单价
{
    /// <summary>
    /// 综合单价计算扩展
    /// </summary>
    public class 综合单价插件:ZjCsFyViewExpansion
    {
        public override Control GenerateControl()
        {
            return new 综合单价窗体();
        }

        public override string GetName()
        {
           return 综合单价.共享.综合单价常量.综合单价扩展_插件名称;
        }
    }
}
