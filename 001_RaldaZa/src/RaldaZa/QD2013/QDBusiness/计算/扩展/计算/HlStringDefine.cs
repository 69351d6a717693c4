using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.计算.扩展.计算
{
    /// <summary>
    /// 耗量行的类别：人工、材料、机械、主材取材料汇总用的类别名（ClUtils），其余为其自身的名称
    /// </summary>
    public static class HlStringDefine
    {
        public const string RenGongBm = ClUtils.RgClLb;
        public const string CaiLiaoBm = ClUtils.ClClLb;
        public const string JiXieBm = ClUtils.JxClLb;
        public const string ZhuCaiBm = ClUtils.ZcClLb;
        public const string ZhongLeiJuXing = "ZhongLeiJuXing";
        public const string ZhongLeiZhuCai = "ZhongLeiZhuCai";
        public const string XunHuanCailiao = "XunHuanCailiao";
        public const string SheBeiZhuHuoCl = "SheBeiZhuHuoCl";
    }
}
