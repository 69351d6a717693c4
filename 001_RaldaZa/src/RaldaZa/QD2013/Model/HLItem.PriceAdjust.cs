namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        //人工
        public bool IsRg => LB == ClUtils.RgClLb;

        //价格来源的说明
        public string OrderDesc { get; set; }

        //调整数量时的基数：含量的数量
        public double ToJs() => SL;
    }
}
