namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>按清单类别（章）累计的人工、材料、机械的数量与合计，验工计算器的自动汇总用</summary>
    public class XmItemQdTypeInfo
    {
        public double RgSl { get; set; }
        public double ZhRgSl { get; set; }
        public double JxSl { get; set; }
        public double JxslCgChecked { get; set; }
        public double JxhjCgChecked { get; set; }
        public double RgHj { get; set; }
        public double ClHj { get; set; }
        public double JxHj { get; set; }
        public double DeRgHj { get; set; }
        public double DeJxHj { get; set; }
    }
}
