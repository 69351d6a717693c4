namespace RaldaZa.QD2013.材料汇总.主要材料价格表
{
    public class 主要材料价格表 : DocumentViewExpansion
    {
        public override System.Windows.Forms.Control GenerateControl()
        {
            return new NewZyClPriceTableFrom();
        }
    }
}
