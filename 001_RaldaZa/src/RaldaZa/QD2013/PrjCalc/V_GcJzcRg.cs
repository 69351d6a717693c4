namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 按标记（工日、材料、机械汇总项的编码）汇总的一项：工日数量、折合工日数量、机械数量，
    /// 工日、材料、机械合价与定额的工日、材料、机械合价；及汇总的费用类别名
    /// </summary>
    public class V_GcJzcRg
    {
        public const string 人工费 = "人工费";
        public const string 材料费 = "材料费";
        public const string 机械费 = "机械费";
        public const string 主材费 = "主材费";
        public const string 管理费 = "管理费";

        private double grSl, clZhgrSl, jxSl, grJe, clJe, jxJe, deGrJe, deClJe, deJxJe;

        internal double C3CrcsRopyV() => grSl;
        internal void jmircaxomKr(double v) => grSl = v;
        internal double FZ0rcEePfqE() => clZhgrSl;
        internal void FAkrcwy2sTc(double v) => clZhgrSl = v;
        internal double uPjrc4TeWE2() => jxSl;
        internal void dfJrcp9AH57(double v) => jxSl = v;
        internal double cRgrcShJU8k() => grJe;
        internal void dy2rcgqjmBm(double v) => grJe = v;
        internal double xhUrc0oY1O0() => clJe;
        internal void X10rcdpR4jk(double v) => clJe = v;
        internal double NDbrcOl5NsM() => jxJe;
        internal void Jq0rc6Revt7(double v) => jxJe = v;
        internal double OtXrcJAMCU0() => deGrJe;
        internal void tG3rcKLVEPC(double v) => deGrJe = v;
        internal double Vm6rcklCdjt() => deClJe;
        internal void XuxrctBBrLL(double v) => deClJe = v;
        internal double IkYrcvuMdr7() => deJxJe;
        internal void c39rcoDUuNN(double v) => deJxJe = v;
    }
}
