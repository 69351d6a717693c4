// Resource-text accessors, return string.Empty (the resources are not carried). The global namespace Resources
// hides Properties.Resources from Resources.X here: a class of that name in the callers' namespace takes the calls.
namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    internal static class Resources
    {
        internal static string 当前系统中没有相关数据 => string.Empty;
        internal static string 提示 => string.Empty;
        internal static string 总共为_不含材料耗量改量数据_0_是否更改 => string.Empty;
        internal static string 更新含税价 => string.Empty;
        internal static string 设置增值税率 => string.Empty;
    }
}
