using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    // Members of the check item that the minimum-amount check form reads and writes.
    public partial class GkItemTag
    {
        // 附表的序号（i.j.n）、编码、单位、检查级别
        public string XZGM { get; set; }

        public string Code { get; set; }

        public string Unit { get; set; }

        public string CATALOG_GUID { get; set; }

        // 数量、单价、基数：计算式及其值
        public FormulaString Ref_数量 { get; set; }

        public FormulaString Ref_单价 { get; set; }

        public FormulaString Ref_基数 { get; set; }

        // 单价一级：本项的第一个下级项，没有时新建
        public GkItemTag GetDcj()
        {
            GkItemTag dcj = GkItemTags.FirstOrDefault();
            if (dcj == null)
                GkItemTags.Add(dcj = new GkItemTag());
            return dcj;
        }

        // 目录的编码类型：单项工程按其类型为装饰专业或附录
        public static GkCodeType GetGcType(GcCatalog cata)
        {
            Dxgc dx = cata as Dxgc;
            if (dx == null)
                return GkCodeType.无;
            return dx.DxgcType == 1 ? GkCodeType.装饰_专业 : GkCodeType.附录某一;
        }
    }

    public enum GkCodeType
    {
        无,
        附录某一,
        装饰_专业
    }

    // 计算式及其计算值
    public class FormulaString
    {
        public string Source { get; set; }

        public decimal Value { get; set; }
    }
}
