using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.HsUI
{
    /// <summary>
    /// 定额的厚度（单价）换算规则：名称 Mc，基数与单位 DefVar/Dw1，第二个量 DefVar2/Dw2；
    /// 换名称时 ZMc 的各段（逗号分隔，对应 Value）换成 ZMc2 的各段（对应 Value2，其中 ^^ 为输入的数）
    /// </summary>
    public partial class CrHsItem
    {
        public string Mc { get; set; }

        public double DefVar { get; set; }

        public double DefVar2 { get; set; }

        public string Dw1 { get; set; }

        public string Dw2 { get; set; }

        public string ZMc { get; set; }

        public string Value { get; set; }

        public string ZMc2 { get; set; }

        public string Value2 { get; set; }

        /// <summary>换算后的数取整</summary>
        public bool IsRound { get; set; }

        /// <summary>名称的格式参数</summary>
        public string Xs { get; set; }

        public string FindSubStr { get; set; }

        public string DefNumVal { get; set; }

        public string ReplaceStr { get; set; }

        public string ChangeNumVal { get; set; }

        /// <summary>名称中的数写成汉字</summary>
        public bool IsChn { get; set; }

        public string[] RemoveChars { get; set; }
    }

    public partial class CrHsHelper
    {
        /// <summary>按定额名称（而非编号）找换算规则</summary>
        public bool IsMatchByName { get; set; }

        /// <summary>换算的数按位数取范围</summary>
        public bool UseDigitScope { get; set; }
    }

    /// <summary>定额的宽度换算项</summary>
    public class KdHsItem
    {
        public string Name { get; set; }

        /// <summary>适用的定额编号</summary>
        public string Bh { get; set; }
    }

    /// <summary>宽度换算项的集合，按定额编号取用</summary>
    public class KdHsHelper
    {
        private readonly List<KdHsItem> items = new List<KdHsItem>();

        public List<KdHsItem> Items
        {
            get { return items; }
        }

        public IEnumerable<KdHsItem> GetMatchedItems(string bh, string mc, string gg)
        {
            return items.Where(k => k.Bh == bh).ToList();
        }
    }

    public static class KdhsUtils
    {
        private static readonly KdHsHelper hsHelper = new KdHsHelper();

        public static KdHsHelper HsHelper
        {
            get { return hsHelper; }
        }
    }

    /// <summary>吨位换算表：各组按吨位（Ton）取用；文件每项一个 Item 元素，属性同名</summary>
    public class TonHsHelper : XConfigHelper<TonHsItem>
    {
        public List<TonHsItem> GetHsItems(string ton)
        {
            return Items.FindAll(t => t.Ton == ton);
        }

        public override void Load(string path)
        {
            Items.Clear();
            LoadExtension(new[] { path });
        }

        public override void LoadExtension(string[] paths)
        {
            foreach (string path in paths.Where(System.IO.File.Exists))
                Items.AddRange(XElement.Load(path).Elements("Item").Select(e => new TonHsItem
                {
                    Name = (string)e.Attribute("Name"),
                    Tj = (string)e.Attribute("Tj"),
                    Clmc = (string)e.Attribute("Clmc"),
                    Clk = (string)e.Attribute("Clk"),
                    Ton = (string)e.Attribute("Ton"),
                    HSGROP = (string)e.Attribute("HSGROP")
                }));
        }
    }

    public static class TonHsUtils
    {
        private static readonly TonHsHelper tonHsHelper = new TonHsHelper();
        private static readonly TonHsHelper sjHsHelper = new TonHsHelper();

        /// <summary>电解铜的吨位换算表</summary>
        public static TonHsHelper TonHsHelper
        {
            get { return tonHsHelper; }
        }

        /// <summary>铜绞线的吨位换算表</summary>
        public static TonHsHelper SjHsHelper
        {
            get { return sjHsHelper; }
        }
    }
}

namespace RaldaZa.QD2013.QDBusiness
{
    public partial class TonHsItem
    {
        /// <summary>所属的换算组</summary>
        public string HSGROP { get; set; }
    }
}
