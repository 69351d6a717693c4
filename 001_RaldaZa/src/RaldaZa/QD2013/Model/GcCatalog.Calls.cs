using System;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class GcCatalog
    {
        //可改其他措施项目、其他费用
        public bool AllowModifyOtherCSXM { get; set; }

        public bool AllowModifyOtherCost { get; set; }

        //措施费率自动取
        public bool AllowAutoFl { get; set; }

        //编码：未设时取上级编码加两位序号；下级目录依次编，isCreate 时下级全部重编
        public void NewGcCatalogBm(Document doc, bool isCreate)
        {
            GcCatalog p = Parent;
            if (string.IsNullOrEmpty(Bm) && p != null)
                Bm = p.Bm + (IndexInList() + 1).ToString("00");
            foreach (GcCatalog c in Children)
            {
                if (isCreate)
                    c.Bm = null;
                c.NewGcCatalogBm(doc, isCreate);
            }
        }

        //信息价、机械台班价格文件的序号：本级未设时取上级的
        public long ReversalXxjSy()
        {
            GcCatalog c = ReversalParent<GcCatalog>(true, p => p.Info.XXJIndex != 0);
            return c == null ? 0 : c.Info.XXJIndex;
        }

        public long ReversalJxtbSy()
        {
            GcCatalog c = ReversalParent<GcCatalog>(true, p => p.Info.JXTBIndex != 0);
            return c == null ? 0 : c.Info.JXTBIndex;
        }

        public void DeptTraversal<T>(Action<T> action, bool isSelf, bool deep) where T : Element
        {
            ForEachElements(action, isSelf, deep, false);
        }
    }

    public partial class Dwgc
    {
        //锁定费率
        public bool LockFl { get; set; }
    }

    public partial class Document
    {
        //旧版文件导入的
        [XmlIgnore]
        public bool OldVer { get; set; }

        //打开后须重设取费
        [XmlIgnore]
        public bool MastReset { get; set; }
    }

    public partial class GcInfo
    {
    }

    public partial class Element
    {
        //上移、下移的位移
        public static class MoveMent
        {
            public const int Up = 1;
            public const int Down = -1;
        }
    }

    public partial class FyItem
    {
        [XmlIgnore]
        public string ID { get => FyId; set => FyId = value; }

        [XmlIgnore]
        public double V2 { get => HJ; set => HJ = value; }

        //未舍入的合价、分包前合价、综合单价
        public double YHj { get; set; }

        public double FBQHJ { get; set; }

        public double ZhDj { get; set; }

        public string 定额管理费 { get; set; }

        public string 定额管理费公式计算结果表达式 { get; set; }

        public bool GetIsdelete()
        {
            return ShDel;
        }

        //有审核改动
        [XmlIgnore]
        public bool HasShow => Type != ShType.None;
    }

    public partial class FyTableList
    {
        public FyTable Dlqf() { return Get(FyTableType.FyDlqf); }

        //造价汇总、措施费、其他项目表（其他项目表即其他费用表 Qtf）
        [XmlIgnore]
        public FyTable FyZjhz => ZjHz();

        [XmlIgnore]
        public FyTable Fyhz => ZjHz();

        [XmlIgnore]
        public FyTable CsfTable => FyCs();

        [XmlIgnore]
        public FyTable QtxmTable => Qtf();
    }

    public partial class ClItem
    {
        //以元计的定额人工
        public bool IsDeRg()
        {
            return LB == ClUtils.RgClLb && DW == "元";
        }
    }
}
