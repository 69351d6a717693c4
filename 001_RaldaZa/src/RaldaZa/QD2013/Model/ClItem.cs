using System;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 工料机汇总项：送审、审定的单价和数量
    /// </summary>
    [Serializable]
    public partial class ClItem : Element
    {
        public ClItem()
        {
        }

        public ClItem(object owner) : base(owner)
        {
        }

        public string BH { get; set; }

        public string MC { get; set; }

        public string DW { get; set; }

        public string GG { get; set; }

        public string LB { get; set; }

        public string Lb2 { get; set; }

        public string ZLB { get; set; }

        public string BZ { get; set; }

        public string CC { get; set; }

        public const string FiledName_CC = nameof(CC);

        public string Gyfs { get; set; }

        public string Jjkmc { get; set; }

        public string Sddd { get; set; }

        public string Zldj { get; set; }

        public double SL { get; set; }

        public double DJ { get; set; }

        public double JJ { get; set; }

        public double SQDJ { get; set; }

        public double SQJJ { get; set; }

        public double SHDJ { get; set; }

        public double SHJJ { get; set; }

        public double SHL { get; set; }

        public double SHSL { get; set; }

        public double SHHJ { get; set; }

        public double ZZSL { get; set; }

        public double LkLcXs { get; set; }

        public bool IsZg { get; set; }

        //修改标记
        public string XGBJ { get; set; }

        [XmlIgnore]
        public override string Name { get => MC; set => MC = value; }

        public virtual string GetYBh()
        {
            return BH;
        }

        public void ReCalcShDjByZZSL() => SHDJ = SQDJ * (1 + ZZSL / 100.0);

        //按键值类型取汇总用的键
        public string GetHashCode(ClHashType type)
        {
            switch (type)
            {
                case ClHashType.YBm:
                    return GetYBh();
                case ClHashType.FullBm:
                    return BH;
                case ClHashType.McDwGg:
                    return string.Join("|", MC, DW, GG);
                case ClHashType.McDwGgDj0:
                    return DJ == 0d ? string.Join("|", MC, DW, GG) : string.Join("|", MC, DW, GG, DJ);
            }
            return string.Join("|", MC, DW, GG, DJ);
        }
    }
}
