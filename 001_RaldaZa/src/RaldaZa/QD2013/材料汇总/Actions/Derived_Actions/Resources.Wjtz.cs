// Resource-text accessors, return their own name as a stable key (the resources are not carried). The global namespace Resources
// hides Properties.Resources from Resources.X here: a class of that name in the callers' namespace takes the calls.
namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    internal static class Resources
    {
        internal static string 当前系统中没有相关数据 => nameof(当前系统中没有相关数据);
        internal static string 提示 => nameof(提示);
        internal static string 总共为_不含材料耗量改量数据_0_是否更改 => nameof(总共为_不含材料耗量改量数据_0_是否更改);
        internal static string 更新含税价 => nameof(更新含税价);
        internal static string 设置增值税率 => nameof(设置增值税率);
        internal static string 材料汇总_市场价等于含税价 => nameof(材料汇总_市场价等于含税价);
        internal static string 材料汇总_市场价等于含税价_在市场价计算的含税 => nameof(材料汇总_市场价等于含税价_在市场价计算的含税);
    }
}
