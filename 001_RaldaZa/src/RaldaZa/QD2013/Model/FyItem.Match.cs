using System.Collections.Generic;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class FyItem
    {
        [XmlIgnore]
        public double BaseAmount { get => JS; set => JS = value; }

        [XmlIgnore]
        public string CalcBase { get => Jsjc; set => Jsjc = value; }

        [XmlIgnore]
        public string FeeType { get => FyType; set => FyType = value; }

        [XmlIgnore]
        public string Description { get => Bz; set => Bz = value; }

        /// <summary>匹配到的原费用项的费率、金额，及与本项金额之差</summary>
        [XmlIgnore]
        public double OriginalRate => RelationalFyItem?.Rate ?? 0;

        [XmlIgnore]
        public double OriginalAmount => RelationalFyItem?.Amount ?? 0;

        [XmlIgnore]
        public double AmountDifference => Amount - OriginalAmount;

        /// <summary>依本项费率而定的各费用项（及其次数）</summary>
        [XmlIgnore]
        public Dictionary<FyItem, int> DependMarkCounts { get; set; }

        [XmlIgnore]
        public double DependRate { get; set; }
    }
}
