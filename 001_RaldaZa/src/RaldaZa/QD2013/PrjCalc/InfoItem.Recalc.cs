using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    // Members of the calculated item that the project calculators call.
    public partial class InfoItem
    {
        // 此项汇总的是耗量行的哪类费用（人工、材料、机械）
        public HLItemType OriginItem { get; set; }

        // 材料汇总规则的累加：按汇总类型把耗量行的值加到本项，单价记为税后单价
        public void AccumutionItemValue(HlTotalType type, double value, double taxedPrice)
        {
            Value += value;
            hl_dj = taxedPrice;
        }
    }
}
