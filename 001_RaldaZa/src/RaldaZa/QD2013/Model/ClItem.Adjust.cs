using RaldaZa.QD2013.QDBusiness.自动调价;

namespace RaldaZa.QD2013.Model
{
    public partial class ClItem
    {
        //调价：把单价（或含量的数量、系数）调为 value
        public virtual void AdjustValueTo(AdjustValueType type, double value)
        {
            if (type == AdjustValueType.单价)
                DJ = value;
        }
    }

    public partial class HLItem
    {
        //单价、数量直接改；系数改基础数量，数量随系数同比例变。改后待重算
        public override void AdjustValueTo(AdjustValueType type, double value)
        {
            if (type == AdjustValueType.单价)
                DJ = value;
            else if (type == AdjustValueType.数量)
                SL = value;
            else if (JcSl != 0)
            {
                SL = SL * value / JcSl;
                JcSl = value;
            }
            SetCalced(false, true);
        }
    }
}

namespace RaldaZa.QD2013.Model.工具类.ClHz
{
    public partial class ClHzItem
    {
        //汇总材料：自己和各来源含量一起改
        public override void AdjustValueTo(AdjustValueType type, double value)
        {
            base.AdjustValueTo(type, value);
            UpDateItems(h => h.AdjustValueTo(type, value));
        }
    }
}
