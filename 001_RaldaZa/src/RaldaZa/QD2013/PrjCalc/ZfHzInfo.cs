namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 两级汇总（工日、机械台班及其金额）的一个标记的合计：Add_X 置 X 的新值
    /// </summary>
    public class ZfHzInfo
    {
        private double rgsl, rgf, jxsl, jx3sl, deRg, deCl, deJx, deYtlJx, deJxYq, deZcRg, deZcJx;

        public double Rgsl() => rgsl;
        public void Add_Rgsl(double v) => rgsl = v;
        public double Rgf() => rgf;
        public void Add_Rgf(double v) => rgf = v;
        public double Jxsl() => jxsl;
        public void Add_Jxsl(double v) => jxsl = v;
        public double Jx3sl() => jx3sl;
        public void Add_Jx3sl(double v) => jx3sl = v;
        public double De_Rg() => deRg;
        public void Add_De_Rg(double v) => deRg = v;
        public double De_Cl() => deCl;
        public void Add_De_Cl(double v) => deCl = v;
        public double De_Jx() => deJx;
        public void Add_De_Jx(double v) => deJx = v;
        public double De_YtlJX() => deYtlJx;
        public void Add_De_YtlJX(double v) => deYtlJx = v;
        public double De_JxYq() => deJxYq;
        public void Add_De_JxYq(double v) => deJxYq = v;
        public double De_ZcRg() => deZcRg;
        public void Add_De_ZcRg(double v) => deZcRg = v;
        public double De_ZcJx() => deZcJx;
        public void Add_De_ZcJx(double v) => deZcJx = v;
    }
}
