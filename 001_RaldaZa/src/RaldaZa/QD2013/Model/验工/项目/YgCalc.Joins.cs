using System.Linq;
using RaldaZa.QD2013.Model.验工.项目;

// The progress (验工) calculator's pieces name the period data of another version of the model:
// each name is joined here to the built model's member of the same meaning (reported = 上报 Sb_,
// approved = 审定 Sd_).
namespace RaldaZa.QD2013.Model.验工.项目
{
    public partial class XmYgPeriod
    {
        // 报送数（未审）：上报数量、单价、合价
        [System.Xml.Serialization.XmlIgnore]
        public double Yws { get => Sb_Sl; set => Sb_Sl = value; }

        [System.Xml.Serialization.XmlIgnore]
        public double Ywsdj { get => Sb_Dj; set => Sb_Dj = value; }

        [System.Xml.Serialization.XmlIgnore]
        public double Ywsje { get => Sb_Hj; set => Sb_Hj = value; }

        // 审定数：审定数量、单价、合价
        [System.Xml.Serialization.XmlIgnore]
        public double Yss { get => Sd_Sl; set => Sd_Sl = value; }

        [System.Xml.Serialization.XmlIgnore]
        public double Yssdj { get => Sd_Dj; set => Sd_Dj = value; }

        [System.Xml.Serialization.XmlIgnore]
        public double Yssje { get => Sd_Hj; set => Sd_Hj = value; }

        // 验工（审定）的金额与工程量
        [System.Xml.Serialization.XmlIgnore]
        public double YgMoney { get => Sd_Hj; set => Sd_Hj = value; }

        [System.Xml.Serialization.XmlIgnore]
        public double Zhgclj { get => Sd_Sl; set => Sd_Sl = value; }

        // 按期的上报（当期）与审定（期中）数量
        [System.Xml.Serialization.XmlIgnore]
        public double DkndGclYgsl { get => Sb_Sl; set => Sb_Sl = value; }

        [System.Xml.Serialization.XmlIgnore]
        public double DkndQzYgsl { get => Sd_Sl; set => Sd_Sl = value; }
    }

    public partial class XmYgInfo
    {
        // 各期的汇总
        public XmYgSummary Total => Summary;

        public XmYgPeriods YgList => Periods;

        public XmYgSummary YgHz => Summary;

        public XmYgPeriods YgPeriodItems => Periods;
    }

    public partial class XmYgSummary
    {
        // 完成（审定）的数量与合价
        [System.Xml.Serialization.XmlIgnore]
        public double Yss { get => Wc_Sl; set => Wc_Sl = value; }

        [System.Xml.Serialization.XmlIgnore]
        public double Yssje { get => Wc_Hj; set => Wc_Hj = value; }

        // 累计验工金额、工程量、验工比例与剩余金额
        [System.Xml.Serialization.XmlIgnore]
        public double LjMoney { get => Wc_Hj; set => Wc_Hj = value; }

        [System.Xml.Serialization.XmlIgnore]
        public double Zhgclj { get => Wc_Sl; set => Wc_Sl = value; }

        [System.Xml.Serialization.XmlIgnore]
        public double Yghszf { get => Wc_Bl; set => Wc_Bl = value; }

        [System.Xml.Serialization.XmlIgnore]
        public double SyMoney { get; set; }
    }
}

namespace RaldaZa.QD2013.Model.验工.费用
{
    public partial class FyYgInfo
    {
        public FyYgPeriods PeriodList => Periods;
    }

    public partial class FyYgPeriod
    {
        // 上报（本期）与审定的计量方式、金额
        [System.Xml.Serialization.XmlIgnore]
        public FyYgJlFs CurJlFs { get => SB_JLFS; set => SB_JLFS = value; }

        [System.Xml.Serialization.XmlIgnore]
        public double CurPrice { get => SB_HJ; set => SB_HJ = value; }

        [System.Xml.Serialization.XmlIgnore]
        public FyYgJlFs SumJlFs { get => SD_JLFS; set => SD_JLFS = value; }

        [System.Xml.Serialization.XmlIgnore]
        public double SumPrice { get => SD_HJ; set => SD_HJ = value; }
    }

    public partial class FyYgPeriods
    {
        // 第 i 期（从 0 起）的金额，及至第 i 期的累计
        public double GetJeOfPeriod(int i)
        {
            return GetSbHj(i);
        }

        public double SumJeToPeriod(int i)
        {
            double sum = 0d;
            for (int k = 0; k <= i && k < Count; k++)
                sum += GetSbHj(k);
            return sum;
        }
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        // 验工数据与分部分项的子项
        public XmYgInfo YgData => YG;

        public XmYgInfo YgItem => YG;

        public XmYgInfo YgInfo => YG;

        // 各期上报数量之和
        public double GetXmItemDkndGclYgsl() => YG?.Periods == null ? 0d : YG.Periods.Sum(p => p.Sb_Sl);

        public XmList FbfxList => XmItems;

        // 验工各期数量、合价的小数位数（项目的精度设置，名称即标签）
        public const string CS_ysgh_wsxsws_e = ProjectCalcAccuracyLable.工程量;

        public const string CS_ysgh_wsxshj_e = ProjectCalcAccuracyLable.合计金额;

        public int GetProperty(string name, int defaultValue)
        {
            return ProjectCalcAccuracyHelper.GetElementAccuracy(this, name, defaultValue);
        }
    }

    public partial class FyItem
    {
        public 验工.费用.FyYgInfo FyYg => YG;

        // 期初（curPeriodNo 为 -1）计得的费用
        [System.Xml.Serialization.XmlIgnore]
        public bool IsInitPeriod { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public double YgPrice { get; set; }
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        // 锁定的项（其综合单价信息不再改动）
        public bool IsLock => IsLocked;

        // 综合单价与其费用表
        public double Zhdj => DJ;

        public FyTable GetFyTableSet(bool create) => GetFyTable(create);

        // 按费用变量名取项目费用表中该项的费率
        public double GetRate(string key)
        {
            FyTable table = GetFyTable(false);
            FyItem item = table == null ? null : table.FyItems.FindByName(key, true) ?? table.FindZjxByBl(key);
            return item == null ? 0d : item.FL;
        }
    }

    public partial class GcCatalog
    {
        public XmList GetList(XmListType type) => GetXmList(type);

        // 验工的各类费用清单（工程、人工、材料、机械、其他、合计、直接费）
        [System.Xml.Serialization.XmlIgnore]
        public YgFyData YgFyData { get; } = new YgFyData();
    }

    [System.Serializable]
    public class YgFyData
    {
        public YgFyList PrjFyList { get; } = new YgFyList();
        public YgFyList HumFyList { get; } = new YgFyList();
        public YgFyList MatFyList { get; } = new YgFyList();
        public YgFyList MachFyList { get; } = new YgFyList();
        public YgFyList OtherFyList { get; } = new YgFyList();
        public YgFyList HjFyList { get; } = new YgFyList();
        public YgFyList ZjFyList { get; } = new YgFyList();
    }

    [System.Serializable]
    public class YgFyList
    {
        public System.Collections.Generic.List<FyItem> Items { get; } = new System.Collections.Generic.List<FyItem>();
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        // 编码
        public string BM => BH;

        // 各期的上报、审定合价，与其合计（取舍后）
        public System.Collections.Generic.List<XmValueStoreInfo> GetSbHj() => PeriodValues(p => p.Sb_Hj);

        public System.Collections.Generic.List<XmValueStoreInfo> GetSdHj() => PeriodValues(p => p.Sd_Hj);

        private System.Collections.Generic.List<XmValueStoreInfo> PeriodValues(System.Func<XmYgPeriod, double> hj)
        {
            var list = new System.Collections.Generic.List<XmValueStoreInfo>();
            if (YG?.Periods != null)
                foreach (XmYgPeriod p in YG.Periods)
                    list.Add(new XmValueStoreInfo { HJ = hj(p) });
            return list;
        }

        public double SbHj { get; private set; }

        public double SdHj { get; private set; }

        public void SetSbHj(double hj) => SbHj = hj;

        public void SetSdHj(double hj) => SdHj = hj;

        // 各期的计算结果按比例缩放（按单位数量存放）
        public void SbCalcedInfoScaleInfo(double scale) => ScaleInfos(Sb_CalcedInfos, scale);

        public void SdCalcedInfoScaleInfo(double scale) => ScaleInfos(Sd_CalcedInfos, scale);

        private static void ScaleInfos(System.Collections.Generic.List<ICalcedInfo> infos, double scale)
        {
            if (infos != null)
                foreach (ICalcedInfo info in infos)
                    info.ScaleInfo(scale);
        }

        // 费用行按其标记取项目的计量：标记为项目的工程类别码
        public string GetSlFlag() => (GCLBM ?? string.Empty).ToUpper();

        public double SlFactor { get; private set; }

        public string SlFullCode { get; private set; }

        // 费用行计算所用的数量（上报、审定各期的数量或项目数量）
        public double FyCalcSl { get; private set; }

        public string FyStatus { get; private set; }

        public void SetSlFactor(double factor) => SlFactor = factor;

        public void SetSlFullCode(string code) => SlFullCode = code;

        public void SetSl(double sl) => FyCalcSl = sl;

        public void SetStatus(string status) => FyStatus = status;
    }

    public partial class FyItem
    {
        public string FYMC => MC;

        // 费用程序行的组合名（变量名）与单价
        public string ZhMc => BL;

        [System.Xml.Serialization.XmlIgnore]
        public double DanJia { get => DJ; set => DJ = value; }

        // 清单类别行的各项：预算数量、子目编码、状态与各项费用
        [System.Xml.Serialization.XmlIgnore]
        public double YSSL { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public string SubCodeNew { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public string Status { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public double YSF { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public double ZJF { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public double WJJLF { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public double GHSD { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public double DGF { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public double SGF { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public double WHCF { get; set; }
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        // 含量乘所属项目的数量
        public double TotalySl => SL * (XmItem == null ? 1d : XmItem.SL);

        // 类别、数量
        public string hlType => LB;

        public double Hl_Sl => SL;

        // 旧的合计取舍规则（未设时按单价乘数量）
        [System.Xml.Serialization.XmlIgnore]
        public object OldWsHejiRule { get; set; }
    }

    public partial class FyTable
    {
        // 费用表的合计
        public double TotalHj => Total;

        public double FyHeji => Total;

        // 各期的本期、上期合计（上报）
        public YgTableInfo YgTableInfo => new YgTableInfo(this);
    }

    public class YgTableInfo
    {
        public YgTableInfo(FyTable table)
        {
            int count = 0;
            table.FyItems.ForEachFyItems(f => count = System.Math.Max(count, f.YG?.Periods?.Count ?? 0), false);
            for (int i = 0; i < count; i++)
                FyYgPeriods.Add(new YgTablePeriod
                {
                    BqHj = table.FyItems.SumHj(i, 验工.费用.YGModelConst.期的类型_上报),
                    SqHj = i == 0 ? 0d : table.FyItems.SumHj(i - 1, 验工.费用.YGModelConst.期的类型_上报)
                });
        }

        public System.Collections.Generic.List<YgTablePeriod> FyYgPeriods { get; } = new System.Collections.Generic.List<YgTablePeriod>();
    }

    public class YgTablePeriod
    {
        [System.Xml.Serialization.XmlIgnore]
        public double BqHj { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public double SqHj { get; set; }
    }
}

namespace RaldaZa.QD2013.Model
{
    // 另一版本的各费用表：材料、设备暂估价表与造价汇总表为本模型所有的，人工、机械、报告、项目标题表本模型没有
    public partial class FyTableList
    {
        public FyTable RgfTable => null;

        public FyTable ClfTable => Get(FyTableType.FyClzgdj);

        public FyTable JxfTable => null;

        public FyTable SbfTable => Get(FyTableType.FyClGcSbZgj);

        public FyTable BgzdTable => null;

        public FyTable XmTitleTable => null;

        public FyTable FyhzTable => ZjHz();
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        // 下级含量行（配合比）
        public HLList ChildItems => BcpItems;

        // 机械费折算
        [System.Xml.Serialization.XmlIgnore]
        public double JXF { get; set; }

        // 计价时定下的各值：费用、配合价与各类费率、市场价、按含量价的费用、取舍前的数量费用
        public double FinalYsf { get; private set; }
        public double FinalRateFxPhj { get; private set; }
        public double FinalRateFxSc { get; private set; }
        public double FinalRateFxRg { get; private set; }
        public double FinalRateFxJx { get; private set; }
        public double FinalRateFxQt { get; private set; }
        public double ConstSLMarketPrice { get; private set; }
        public double FinalYsfByHLJ { get; private set; }
        public double SLSLYsfBeforeRound { get; private set; }

        public void SetConstFinalYsf(double v) => FinalYsf = v;
        public void SetConstFinalRateFxPhj(double v) => FinalRateFxPhj = v;
        public void SetConstFinalRateFxSc(double v) => FinalRateFxSc = v;
        public void SetConstFinalRateFxRg(double v) => FinalRateFxRg = v;
        public void SetConstFinalRateFxJx(double v) => FinalRateFxJx = v;
        public void SetConstFinalRateFxQt(double v) => FinalRateFxQt = v;
        public void SetConstSLMarketPrice(double v) => ConstSLMarketPrice = v;
        public void SetConstFinalYsfByHLJ(double v) => FinalYsfByHLJ = v;
        public void SetConstSLSLYsfBeforeRound(double v) => SLSLYsfBeforeRound = v;
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        // 措施类的各含量行：人工、机械、其他的第一行
        public HLItem GetCgRgJxXsXm() => HLItems.Find(h => h.LB == ClUtils.RgClLb);

        public HLItem GetCgJxJxXsXm() => HLItems.Find(h => h.LB == ClUtils.JxClLb);

        public HLItem GetCgRgQtJxJx() => HLItems.Find(h => h.LB != ClUtils.RgClLb && h.LB != ClUtils.ClClLb && h.LB != ClUtils.JxClLb);

        // 装饰装修施工措施增加费的项
        public bool IsZsZxSgCgZjf() => CgTag != null && CgTag.Contains("装饰");
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        // 按通用计算汇总其子项的清单编号（以分隔符连接）
        public string TyJsQdBh { get; set; }
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        // 另一版本的名称：工程量（含量）、综合单价、基价、材料编号
        public double Gcl => GCL;

        public double ZhGylAlone => DJ;

        public double Jj => JJ;

        public string Clbh => BH;

        // 工料级别（人材机类别码）、是否甲供（甲供标记）、主要材料
        public string Gljb => RcjLb;

        public string Sfgj => IsJj ? "是" : "否";

        public bool IsMainMerial() => Zycl;

        // 措施计量的行：单位为“项”
        public bool IsCsjl => DW == "项";

        // 二级汇总规则下的合计：下级含量行合价之和
        public double ZBSumWithLevel2Rule => BcpItems.Sum(x => x.SL * x.DJ);

        // 含量行的精度：其精度设置中名称所指者
        public int GetWs(string name, int defaultValue) => ProjectCalcAccuracyHelper.GetElementAccuracy(this, name, defaultValue);
    }

    public partial class Fxgc
    {
        public XmList Xms => XmItems;
    }

    public partial class XmItem
    {
        public double TotalValue => HJ;
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        // 换算类别（其标记串）与参与计算的下级含量行
        public string GetOtherKind() => TagStr ?? string.Empty;

        public HLList GetCalcChildren() => BcpItems;

        // 验工的调整合价；费率行（单位为 %）
        public double TZHJ => YG_HJ;

        public bool IsFl() => DW == "%";
    }
}

namespace RaldaZa.QD2013.Model
{
    public partial class FyItem
    {
        // 本期计算（上报）、本期新计算（审定）的标记
        public const string CurCalced = "CurCalced";

        public const string CurNewCalced = "CurNewCalced";

        // 费用值
        [System.Xml.Serialization.XmlIgnore]
        public double Fyval { get => HJ; set => HJ = value; }
    }

    public partial class XmItem
    {
        // 膨润土（粉质、改性、混点）与变更项的用量、合同内增加材料、保坎路片石、挂篮模板：项目中同名含量行的数量
        public void CalcFsXxBlValue(out double blzL, out double blzM, out double blzX, out double blzBgjL, out double blzBgjM, out double blzBgjX, out double jxYhgcHtMl, out double jxYhgcBklSl, out double jxYhgcGlSl)
        {
            blzL = LineSl("粉质膨润土");
            blzM = LineSl("改性型膨润土");
            blzX = LineSl("混点型膨润土");
            bool bgj = IsBgj();
            blzBgjL = bgj ? blzL : 0d;
            blzBgjM = bgj ? blzM : 0d;
            blzBgjX = bgj ? blzX : 0d;
            jxYhgcHtMl = LineSl("合同内增加材料");
            jxYhgcBklSl = LineSl("保坎路片石");
            jxYhgcGlSl = LineSl("挂篮模板");
        }

        private double LineSl(string mc) => HLItems.Where(h => h.MC == mc).Sum(h => h.SL) * SL;
    }
}
