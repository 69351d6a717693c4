using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class FyCxCalctorForYg
    {
        // 变量的来源（正在计算的文档）
        public object VarSource { get; set; }

        // 计算所用费用表的规则名：项目（或列表所属项目）费用表的标识
        public static string GetFyTableRuleName(object element)
        {
            FyTable table = (element as XmItem)?.GetFyTable(false);
            return table == null ? string.Empty : table.FyId;
        }
    }
}
