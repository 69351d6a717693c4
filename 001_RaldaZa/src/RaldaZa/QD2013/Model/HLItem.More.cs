namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        //信息价
        public double XXJ { get; set; }

        public double FDJ { get; set; }

        public double Fl { get; set; }

        public double Xs { get; set; }

        public double YG_SL { get; set; }

        public double YG_HJ { get; set; }

        public bool IsInvisible { get; set; }

        public bool IsJjCl { get; set; }

        //换算的记录和表达式
        public string XttzJss { get; set; }

        public string HsLogExp { get; set; }

        public string HsXsExp { get; set; }

        public string FbszjXsExp { get; set; }

        public string RgfXsExp { get; set; }

        public string HsAddExp { get; set; }

        //计算式
        public string Jss { get; set; }

        public string SlLogExp { get; set; }

        //实际换算前的编码
        public string SjhsHsBm { get; set; }

        //随价换算
        public string YSjhsHlItemBH { get; set; }

        public string SjhsClName { get; set; }

        public string SjhsNameTag { get; set; }

        public string SjHsIdents { get; set; }

        public void UpdateJe()
        {
            HJ = SL * DJ;
        }
    }
}
