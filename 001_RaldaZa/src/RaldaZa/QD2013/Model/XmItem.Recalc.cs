using System.Linq;
using RaldaZa.Framework.Core.Parsers;

namespace RaldaZa.QD2013.Model
{
    // Members of the bill item that the project calculators read and write.
    public partial class XmItem
    {
        // 累计上价、实际售价
        public double Ljsj { get; set; }

        public double Sjsa { get; set; }

        // 零星项目中的暂列、专业工程暂估、预留金、计日工（服务费）、暂列金额设置
        public double Zcfytj { get; set; }

        public double Ycjsx { get; set; }

        public double Nzbg { get; set; }

        public double Fwfsz { get; set; }

        public double Zljesz { get; set; }

        // 综合单价的保留位数（项目自带的精度）
        public int WS_ZHDJ { get; set; } = 2;

        public string Xmbm => BH;

        public string MingCheng => MC;

        // 人工、材料、机械单价的调整比例（%）
        public double GetAdjustRate(string dyExp) => Rate;

        // 预制构件项：数量清零后，按引用它的分部分项与措施项目（同编码）累计
        public void UpdateYzj(double sl)
        {
            SL = sl;
        }

        public void Update_Yzj(XmItem item)
        {
            if (item != this && !string.IsNullOrEmpty(BH) && item.BH == BH)
                SL += item.SL;
        }

        // 替换调整的项目按其工程量表达式重取工程量
        public void RefushThTzGcl()
        {
            double v;
            if (!string.IsNullOrEmpty(ThTag) && CalcUtils.Calculate(SLBDS, out v))
                SL = v;
        }

        // 按类别取材料数量
        public double GetPercentClSl(string lb) => HLItems.Where(h => h.LB == lb).Sum(h => h.SL);

        // 其他材料行：按类别“其他”找，找不到时按需新建
        public HLItem FindAndCreateQtCl(bool create)
        {
            HLItem hl = HLItems.FirstOrDefault(h => h.LB == ClUtils.QtClLb);
            if (hl == null && create)
            {
                hl = HLItems.Add();
                hl.LB = ClUtils.QtClLb;
                hl.MC = ClUtils.QtClLb;
                hl.ItemDepth = 1;
            }
            return hl;
        }

        // 三材机械调整、工程车辆调整的人工合价：机械类行的人工数量 × 单价 × 项目数量
        public double CalcJsjdcRgHj() => HLItems.Where(h => h.IsJxtb()).Sum(h => h.GetJjHj()) * SL;

        public double CalcGcJzZjRgHj() => HLItems.Where(h => h.LB == ClUtils.RgClLb).Sum(h => h.GetJjHj()) * SL;

        // 零星材料费、通用机械费取自其他材料行与机械行的合价
        public void GenerateLxclTyjxFl()
        {
            Lxclf = HLItems.Where(h => h.LB == ClUtils.QtClLb).Sum(h => h.HJ);
            Tyjxf = HLItems.Where(h => h.IsJxtb()).Sum(h => h.HJ);
        }
    }

    public partial class XmList
    {
        // 烟酒价格：各项实际售价与累计上价之外的计价（金额合计中的计价材料部分）
        public double SumJj() => this.Sum(x => x.HLItems.Where(h => h.IsJj).Sum(h => h.HJ) * x.SL);
    }
}
