using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.Model
{
    // Members of the catalogs and fee tables that the project calculators read and write.
    public partial class GcCatalog
    {
        private GcFeiItems _feiItems;

        // 工程造价、措施项目费合计、其他项目费合计
        public GcFeiItems FeiItems => _feiItems ?? (_feiItems = new GcFeiItems());

        // 算完列表与费用表后刷新：目录金额取下级目录或各项目列表的合价
        public void UpdateFeiItems()
        {
            UpdateJe();
        }
    }

    public partial class GcCatalog
    {
        // 来源（如 zxcp）
        public string SourceType { get; set; }

        // 工程概况中按名称的值；数量、单价、基数
        public string GetValue(string name) => Gcms.Gcgk.GetValueAsString(name);

        public string Ref_数量 => GetValue("Ref_数量");

        public string Ref_单价 => GetValue("Ref_单价");

        public string Ref_基数 => GetValue("Ref_基数");
    }

    public partial class Dxgc
    {
        // 分部信息的标识、单项工程类型（1 为装饰专业）
        public string SectionInfoId { get; set; }

        public int DxgcType { get; set; }
    }

    [System.Serializable]
    public class GcFeiItems
    {
        public double Gczj { get; set; }

        public double Csxmfhj { get; set; }

        public double Qtxmfhj { get; set; }
    }

    public partial class Document
    {
        // 工程配置（精度等，按“名称=值”逐行存）
        public PrjConfig PrjConfig { get; set; }
    }

    [System.Serializable]
    public class PrjConfig
    {
        public string ConfigData { get; set; }
    }

    public partial class Fxgc
    {
        // 预制构件
        public 预制构件.Yzgj Yzgj => new 预制构件.Yzgj(GetXmList(XmListType.Yzgj));
    }

    public partial class FyTable
    {
        // 表头的税率与标题
        public string UpSE { get; set; }

        public string UpText => Name ?? "";

        // 人工模板有改动：有自定义合价或费率的项
        public bool RgMbGd() => FyItems.Any(x => x.IsCustomHj || x.IsCustomFl);
    }

    public partial class FyTableList
    {
        // 造价费用（造价汇总表）、专业评审变化估价表（专业工程暂估价表）的费用项
        public FyTable Zjfy() => ZjHz();

        public IEnumerable<FyItem> Zypwbhgj()
        {
            FyTable table = Zygczgj();
            return table == null ? Enumerable.Empty<FyItem>() : table.FyItems.ToList();
        }
    }

    public partial class FyItem
    {
        // 综合单价中的主材费用表
        public FyTable GetZhDjZc() => ZhdjFy;

        // 汇总表中单独计算的金额及其显示值
        public double UpJe { get; set; }

        public double UpJeView { get; set; }
    }

    public partial class ZpsClList
    {
        // 各项合价：甲供、设备、现场、设备中的甲供、设备中的甲定
        public double GetJgHj() => this.Where(x => x.GYFS == "甲供").Sum(x => x.HJ);

        public double GetSbHj() => this.Where(IsSb).Sum(x => x.HJ);

        public double GetXcHj() => this.Where(x => x.GYFS == "现场").Sum(x => x.HJ);

        public double GetJgHj_SB() => this.Where(x => IsSb(x) && x.GYFS == "甲供").Sum(x => x.HJ);

        public double GetJdHj_SB() => this.Where(x => IsSb(x) && x.GYFS == "甲定").Sum(x => x.HJ);

        // 人工、材料、机械、设备合计（不含主材）；主材费；设备费；设备中的主材；主材中的主材
        public double CalcOfZcListWithoutRgf() => this.Where(x => !IsZc(x)).Sum(x => x.HJ);

        public double CalcOfZcList_Zc() => this.Where(IsZc).Sum(x => x.HJ);

        public double CalcOfZcList_Sb() => this.Where(IsSb).Sum(x => x.HJ);

        public double CalcOfZcList_SbZc() => this.Where(IsSb).Sum(x => x.ZpsClItems.Where(IsZc).Sum(c => c.HJ));

        public double CalcOfZcList_ZcZc() => this.Where(IsZc).Sum(x => x.ZpsClItems.Where(IsZc).Sum(c => c.HJ));

        static bool IsZc(ZpsClItem x) => x.WZFL == ClUtils.ZcClLb;

        static bool IsSb(ZpsClItem x) => x.WZFL == ClUtils.SbClLb;
    }
}
