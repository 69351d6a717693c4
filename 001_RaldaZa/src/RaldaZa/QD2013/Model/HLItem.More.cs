using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        //信息价
        public double XXJ { get; set; }

        public string FDJ { get; set; }

        public double Fl { get; set; }

        public double Xs { get; set; }

        //人材机类别
        public string RcjLb { get; set; }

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

        //计算值
        public double Jsz { get; set; }

        //定额合价
        public double DEHJ { get; set; }

        [XmlIgnore]
        public double Price { get => DJ; set => DJ = value; }

        [XmlIgnore]
        public string Unit { get => DW; set => DW = value; }

        [XmlIgnore]
        public string Lb { get => LB; set => LB = value; }

        [XmlIgnore]
        public HLList Items => BcpItems;

        [XmlIgnore]
        public double GCL { get => SL; set => SL = value; }

        [XmlIgnore]
        public string Dw => DW;

        [XmlIgnore]
        public string bh => BH;

        [XmlIgnore]
        public string JSS => Jss;

        [XmlIgnore]
        public int Level => ItemDepth;

        public int GetLevel()
        {
            return ItemDepth;
        }

        //各价乘数量
        public double GetJjHj()
        {
            return JJ * SL;
        }

        public double GetSqJjHj()
        {
            return SQJJ * SL;
        }

        public double GetShJjHj()
        {
            return SHJJ * SL;
        }

        public double GetSqDjHj()
        {
            return SQDJ * SL;
        }

        public double GetShDjHj()
        {
            return SHDJ * SL;
        }

        //取用的信息价
        public string XXJ_ID { get; set; }

        public string XXJ_NO { get; set; }

        public void UpdateJe()
        {
            HJ = SL * DJ;
        }
    }
}
