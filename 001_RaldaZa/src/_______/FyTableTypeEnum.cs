namespace 暂列金额明细表
{
    /// <summary>GetFyTableType() 返回的费用表类型名</summary>
    public static class FyTableTypeEnum
    {
        public const string 周转导地_费用汇总表 = nameof(周转导地_费用汇总表);
        public const string FeeIncomeTable = nameof(FeeIncomeTable);
        public const string MyEquipPriceTable = nameof(MyEquipPriceTable);
        public const string EquipPriceTable = nameof(EquipPriceTable);
    }
}
