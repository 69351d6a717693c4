namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    // The row's figures under the names the other version of the page gives them (CostAnalysisFrm.Sum.cs, Sum):
    // those with a field of the same meaning here stand over it; the others are figures of their own.
    public partial class CostAnalysisViewModel
    {
        public string 编码 { get => Bh; set => Bh = value; }

        public string 名称 { get => Mc; set => Mc = value; }

        public double 合计 { get => Je; set => Je = value; }

        public double 分部分项工程费 { get => Fbfxgcf; set => Fbfxgcf = value; }

        public double 措施费 { get => Csxmf; set => Csxmf = value; }

        public double 安全文明施工费 { get => Aqwmsgf; set => Aqwmsgf = value; }

        public double 其他项目费 { get => Qtxmf; set => Qtxmf = value; }

        public double 规费 { get => Gf; set => Gf = value; }

        public double 税金 { get => Sj; set => Sj = value; }

        public double 建筑面积 { get => Jzmj; set => Jzmj = value; }

        public double 平均单价 { get => Dfzj; set => Dfzj = value; }

        public double 暂列金额 { get => ZLJ; set => ZLJ = value; }

        public double 专业工程暂估价 { get => ZYGCZGJ; set => ZYGCZGJ = value; }

        public double 计日工 { get => JRG; set => JRG = value; }

        public double 总包服务费 { get => ZCBFWF; set => ZCBFWF = value; }

        public double 其中人工费 { get => FBFXRGF; set => FBFXRGF = value; }

        public double 其中材料费 { get => FBFXCLF; set => FBFXCLF = value; }

        public double 其中机械费 { get => FBFXJXF; set => FBFXJXF = value; }

        public double 未计价材料 { get => FBFXWJJCLF; set => FBFXWJJCLF = value; }

        public double 其中管理费 { get => FBFXQGF; set => FBFXQGF = value; }

        public double 其中利润 { get => FBFXLR; set => FBFXLR = value; }

        public double 对比合计 { get => SB_HJ; set => SB_HJ = value; }

        public double 差额 { get => WC_HJ; set => WC_HJ = value; }

        public double 百分比 { get => WC_BL; set => WC_BL = value; }

        public double 数量 { get; set; }

        public double 其中商品砼价差 { get; set; }

        public double 其中商品砼量差 { get; set; }

        public double 特殊项目费 { get; set; }

        public double 装饰施工技术措施费 { get; set; }

        public double 装饰施工组织措施费 { get; set; }

        public double 装饰施工技术措施费用合计 { get; set; }

        public double 装饰施工技术措施费用差额 { get; set; }

        public double 保修费 { get; set; }

        public double 安装费 { get; set; }

        public double 工程造价指标 { get; set; }

        public double 总面积 { get; set; }

        public double 人工费 { get; set; }

        public double 材料设备费 { get; set; }

        public double 措施项目费 { get; set; }

        public double 安装措施项目费 { get; set; }

        public double 安装规费 { get; set; }

        public double 其中主材费 { get; set; }

        public double 其中设备费 { get; set; }

        public double 单价措施项目费 { get; set; }

        public double 总价措施项目费 { get; set; }

        public double 甲供材料费 { get; set; }

        public double 其中暂估价 { get; set; }

        public double 材料费 { get; set; }
    }
}
