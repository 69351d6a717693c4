using System;
using System.Collections.Generic;

namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    /// <summary>
    /// One row of the cost-analysis summary. Child rows sit in ZjfxViewModelItems, which starts as
    /// null rather than an empty list, so code that walks the tree must check for null before
    /// iterating. The class computes nothing itself: every amount, share and unit cost is only what
    /// the caller assigned. Unassigned double fields read as 0, so a missing value looks the same
    /// as a real zero amount.
    /// </summary>
    public partial class CostAnalysisViewModel
    {
        /// <summary>
        /// 目录信息
        /// </summary>
        public RaldaZa.QD2013.Model.GcCatalog Catalog { get; set; }

        /// <summary>
        /// 集合项
        /// </summary>
        public List<CostAnalysisViewModel> ZjfxViewModelItems { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        public string Bh { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Mc { get; set; }


        /// <summary>
        /// 金额
        /// </summary>
        public double Je { get; set; }

        /// <summary>
        /// 分部分项工程费（元）
        /// </summary>
        public double Fbfxgcf { get; set; }

        /// <summary>
        /// 措施费
        /// </summary>
        public double Csxmf { get; set; }

        /// <summary>
        /// 安全文明措施费
        /// </summary>
        public double Aqwmsgf { get; set; }

        /// <summary>
        /// No value is derived here; this holds whatever the caller assigned, and reads as 0 if
        /// never set.
        /// </summary>
        public double Jsjgc { get; set; }

        public double Mbzjgc { get; set; }

        /// <summary>
        /// 其他项目费
        /// </summary>
        public double Qtxmf { get; set; }

        /// <summary>
        /// 规费
        /// </summary>
        public double Gf { get; set; }

        /// <summary>
        /// 其他规费
        /// </summary>
        public double QTGf { get; set; }

        /// <summary>
        /// 税金
        /// </summary>
        public double Sj { get; set; }


        /// <summary>
        /// Holds whatever the caller assigned; the class does not check its range or recompute it
        /// from the other amounts.
        /// </summary>
        public double Zzjbl { get; set; }

        /// <summary>
        /// 建筑面积
        /// </summary>
        public double Jzmj { get; set; }

        /// <summary>
        /// 单方造价
        /// </summary>
        public double Dfzj { get; set; }


        /// <summary>
        /// 分部分项人工费
        /// </summary>
        public double FBFXRGF { get; set; }

        /// <summary>
        /// 分部分项材料费
        /// </summary>
        public double FBFXCLF { get; set; }

        /// <summary>
        /// 分部分项机械费
        /// </summary>
        public double FBFXJXF { get; set; }

        /// <summary>
        /// 分部分项未计价材料费
        /// </summary>
        public double FBFXWJJCLF { get; set; }

        /// <summary>
        /// 分部分项企管费
        /// </summary>
        public double FBFXQGF { get; set; }

        /// <summary>
        /// 分部分项利润
        /// </summary>
        public double FBFXLR { get; set; }

        /// <summary>
        /// 分部分项风险费
        /// </summary>
        public double FBFXFXF { get; set; }

        /// <summary>
        /// 措施项人工费
        /// </summary>
        public double CSRGF { get; set; }

        /// <summary>
        /// 措施项材料费
        /// </summary>
        public double CSCLF { get; set; }

        /// <summary>
        /// 措施项机械费
        /// </summary>
        public double CSJXF { get; set; }

        /// <summary>
        /// 措施项未计价材料费
        /// </summary>
        public double CSWJJCLF { get; set; }

        /// <summary>
        /// 措施项企管费
        /// </summary>
        public double CSQGF { get; set; }

        /// <summary>
        /// 措施项利润
        /// </summary>
        public double CSLR { get; set; }

        /// <summary>
        /// 措施项风险费
        /// </summary>
        public double CSFXF { get; set; }

        /// <summary>
        /// Assigned by the caller like the other amounts; reads as 0 if never set.
        /// </summary>
        public double ZLJ { get; set; }

        public double ZYGCZGJ { get; set; }

        public double JRG { get; set; }

        public double ZCBFWF { get; set; }


        public double SB_HJ { get; set; }

        public double SD_HJ { get; set; }

        public double SD_BL { get; set; }


        public double YGZJJE { get; set; }

        public double YGZJBL { get; set; }


        public double WC_HJ { get; set; }

        public double WC_BL { get; set; }


        public double RCJSB_HJ { get; set; }

        public double RCJSD_HJ { get; set; }

        public double RCJWC_HJ { get; set; }


        /// <summary>
        /// Separate property from SB_HJ; nothing in this class keeps the two in step.
        /// </summary>
        public double SB_HJ2 { get; set; }

        public double SD_HJ2 { get; set; }


        /// <summary>
        /// Separate property from YGZJJE; assigning one does not update the other.
        /// </summary>
        public double YGZJJE2 { get; set; }

        public double YGZJBL2 { get; set; }


        public double WC_HJ2 { get; set; }


        /// <summary>
        /// Not linked to Jzmj or Dfzj; each of these is assigned independently.
        /// </summary>
        public double SSJE { get; set; }

        public double SSJZMJ { get; set; }

        public double SSDFZJ { get; set; }

        public double SDJZMJ { get; set; }

        public double SDDFZJ { get; set; }


        public double SHZJJE { get; set; }

        public double SHZJBL { get; set; }

    }
}
