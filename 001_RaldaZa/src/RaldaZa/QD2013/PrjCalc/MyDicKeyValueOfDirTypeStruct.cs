namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>按清单类别（章）累计的人工、材料、机械的数量与合计，电网计算器的自动汇总用</summary>
    public class MyDicKeyValueOfDirTypeStruct
    {
        private double rgSl, zhRgSl, jxSl, jxslCgChecked, jxhjCgChecked, rgHj, clHj, jxHj, deRgHj, deJxHj, qtHj, qtJxSl, qtJxHj;

        public double GetRgSl() => rgSl;
        public void SetRgSl(double v) => rgSl = v;
        public double GetZhRgSl() => zhRgSl;
        public void SetZhRgSl(double v) => zhRgSl = v;
        public double GetJxSl() => jxSl;
        public void SetJxSl(double v) => jxSl = v;
        public double GetJxslCgChecked() => jxslCgChecked;
        public void SetJxslCgChecked(double v) => jxslCgChecked = v;
        public double GetJxhjCgChecked() => jxhjCgChecked;
        public void SetJxhjCgChecked(double v) => jxhjCgChecked = v;
        public double GetRgHj() => rgHj;
        public void SetRgHj(double v) => rgHj = v;
        public double GetClHj() => clHj;
        public void SetClHj(double v) => clHj = v;
        public double GetJxHj() => jxHj;
        public void SetJxHj(double v) => jxHj = v;
        public double GetDeRgHj() => deRgHj;
        public void SetDeRgHj(double v) => deRgHj = v;
        public double GetDeJxHj() => deJxHj;
        public void SetDeJxHj(double v) => deJxHj = v;
        public double GetQtHj() => qtHj;
        public void SetQtHj(double v) => qtHj = v;
        public double GetQtJxSl() => qtJxSl;
        public void SetQtJxSl(double v) => qtJxSl = v;
        public double GetQtJxHj() => qtJxHj;
        public void SetQtJxHj(double v) => qtJxHj = v;

        // 汇总项取费基数（UpdateItemCostQuantities 按“费”的名字读取）：费即合计
        public double GetRgf() => rgHj;
        public double GetClf() => clHj;
        public double GetJxf() => jxHj;
        public double GetDeRgf() => deRgHj;
        public double GetDeJxf() => deJxHj;
        // 组成基价法的人工费：按定额基价计的人工合计
        public double GetZcjjRgf() => deRgHj;
        // 其他费：以“其他”编码（其他人工、材料、机械）计的合计
        public double GetQtf() => qtHj;
        public double GetQtJxf() => qtJxHj;
    }
}
