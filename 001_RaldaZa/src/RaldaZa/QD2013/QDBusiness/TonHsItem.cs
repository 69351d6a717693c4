using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>吨位换算的一项：名称与取材料的条件</summary>
    public class TonHsBase
    {
        public string Name { get; set; }

        /// <summary>材料的筛选条件</summary>
        public string Tj { get; set; }
    }

    /// <summary>吨位换算的一个操作（如一种规格）</summary>
    public class TonHsOpr : TonHsBase
    {
    }

    /// <summary>
    /// 吨位换算的一组（或组中的一类）：下分各类 HsItems，各类有其操作 Oprs；Clk/Ton 为材料库与其吨位。
    /// </summary>
    public partial class TonHsItem : TonHsBase
    {
        public List<TonHsItem> HsItems { get; set; } = new List<TonHsItem>();

        public List<TonHsOpr> Oprs { get; set; } = new List<TonHsOpr>();

        /// <summary>适用的材料名称（逗号分隔）</summary>
        public string Clmc { get; set; }

        /// <summary>材料库</summary>
        public string Clk { get; set; }

        /// <summary>吨位</summary>
        public string Ton { get; set; }

        /// <summary>材料名称是否属于本组</summary>
        public bool IsMatchClMc(string mc)
        {
            return !string.IsNullOrEmpty(Clmc) && Clmc.Split(',').Select(s => s.Trim()).Contains(mc);
        }
    }
}
