namespace RaldaZa.QD2013.Plug
{
    /// <summary>打印：报表是否用新报表（新报表自带设置时，打印设置面板隐藏其页面设置部分）</summary>
    public static class 打印
    {
        public static bool UseNewReport { get; set; }
    }
}
