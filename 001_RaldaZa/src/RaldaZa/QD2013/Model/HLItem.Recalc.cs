using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.Model
{
    // Members of the quota line that the project calculators read.
    public partial class HLItem
    {
        // 标记文本（材料的特殊标记编码）
        public string TagStr { get; set; }

        // 变量名
        public string BL { get; set; }

        // 估价定额编号
        public string GjDeBh { get; set; }

        // 预制构件材料
        public bool IsYzgj { get; set; }

        // 参与价差计算
        public bool IsJsJc { get; set; } = true;

        // 材料类型（普通、辅材项目、辅材……）
        public ClZcType ClZcType { get; set; }

        // 汇总规则号：规则只用于同号的行，0 为不限
        public int hlRuleNo { get; set; }

        // 主材：有下级的行按下级主材的累计合价汇总
        public bool ZC => Zycl;

        // 人、材、机的经济分析行
        public List<XmJjfxItem> RgRows { get; } = new List<XmJjfxItem>();

        public List<XmJjfxItem> ClRows { get; } = new List<XmJjfxItem>();

        public List<XmJjfxItem> JxRows { get; } = new List<XmJjfxItem>();

        // 市场价、原价、含税价、材料单价、材料基价、定额价、原定额价、数量
        public double A_SJJ => DJ;

        public double YJ() => JJ;

        public double TaxedPrice => DJ;

        public double ClDj => DJ;

        public double CLPursePrice => JJ;

        public double DEPrice => JJ;

        public double ODEPrice => JJ;

        public double Qty => SL;

        // 累计合价：本行合价加下级行的累计合价
        public double GetLJHJ() => HJ + BcpItems.Sum(x => x.GetLJHJ());

        // 有下级行
        public bool ChildExists() => BcpItems.Count > 0;

        // 定额人工费行：人工类
        public bool IsDeRgf() => LB == ClUtils.RgClLb;

        // 地膜（按单位“㎡”计的辅材）
        public bool IsDiMo() => DW == "㎡" && ClZcType != ClZcType.CtNormal;

        // 材料分析规则按字段比较：03 类别、04 名称、05 单位、08 供应方式、09 二级类别
        public string Field03 => LB;

        public string Field04 => MC;

        public string Field05 => DW;

        public string Field08 => Gyfs;

        public string Field09 => ZLB;

        // 子类别号
        public string Num => Lb2;

        // 主要材料、暂估材料
        public bool GljGetBool() => Zycl;

        public bool GjclGetBool() => IsZg;

        // 按名称取数值字段
        public double dyn_GetNum(string name) => GetPropertyValueAs<double>(name, 0d);
    }

    public partial class HLList
    {
        // 按类别的数量、合价，只计勾选（主要材料标记）的行
        public double TotalSlCgChecked(HlHsLb lb) => this.Where(h => h.Zycl && OfLb(h, lb)).Sum(h => h.SL);

        public double TotalJeCgChecked(HlHsLb lb) => this.Where(h => h.Zycl && OfLb(h, lb)).Sum(h => h.HJ);
    }

    // 耗量行的人工、材料、机械费来源
    public enum HLItemType
    {
        无,
        人工费,
        材料费,
        机械费
    }

    // 经济分析行：按字段名存数值
    [System.Serializable]
    public class XmJjfxItem
    {
        public static class FeNames
        {
            public const string Sl = "Sl";
            public const string Sl2 = "Sl2";
            public const string Sldw = "Sldw";
            public const string Oldsl = "Oldsl";
            public const string Jf = "Jf";
        }

        public Dictionary<string, double> Fields { get; } = new Dictionary<string, double>();

        public bool IsValid() => Fields.Count > 0;

        public double Num4(string name)
        {
            double v;
            return Fields.TryGetValue(name, out v) ? v : 0d;
        }

        public double FieldNum4(string name, int ws) => System.Math.Round(Num4(name), ws, System.MidpointRounding.AwayFromZero);
    }
}
