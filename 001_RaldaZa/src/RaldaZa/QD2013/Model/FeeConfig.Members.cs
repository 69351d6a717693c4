using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    // Members the fee-setting page (FeeConfigBandHelper) reads on rate items, fee items and works.
    public partial class FlItem
    {
        /// <summary>计算基础：综合单价费用表中取本费率（FLBL 为本项名称）的费用项的计算基础，由 CaleJss 求得</summary>
        [XmlIgnore]
        public string Jss { get; set; }

        /// <summary>求计算基础；zhdj 未给时取费率表所在目录的综合单价费用表</summary>
        public void CaleJss(FlTable flTable, FyTable zhdj)
        {
            if (zhdj == null && flTable != null)
            {
                GcCatalog catalog = flTable.ReversalParent<GcCatalog>(false);
                zhdj = catalog == null ? null : catalog.FyTables.Zhdj();
            }
            FyItem item = zhdj == null ? null : AllFyItems(zhdj.FyItems).FirstOrDefault(x => x.GetQfBl() == Name);
            Jss = item == null ? "" : item.Jsjc ?? "";
        }

        private static IEnumerable<FyItem> AllFyItems(FyList list)
        {
            foreach (FyItem item in list)
            {
                yield return item;
                foreach (FyItem sub in AllFyItems(item.FyItems))
                    yield return sub;
            }
        }
    }

    public partial class FyItem
    {
        /// <summary>取费变量：本项所取费率的名称（FLBL）</summary>
        public string GetQfBl()
        {
            return FLBL ?? "";
        }
    }

    public partial class GcCatalog
    {
        /// <summary>目录下各项目的计算状态置为 state；deep 时含下级目录的项目</summary>
        public void SetXmItemsCalcState(bool state, bool deep)
        {
            this.ForEachXmItems(x => x.SetCalcState(state), deep, false);
        }
    }

    public partial class Fxgc
    {
        private readonly List<YhCsKzjItem> yhCsKzjTable = new List<YhCsKzjItem>();

        /// <summary>措施费率的控制值：按费率名（Bl）给出的控制值，非零时自动费率不让手改</summary>
        [XmlIgnore]
        public List<YhCsKzjItem> YhCsKzjTable
        {
            get { return yhCsKzjTable; }
        }
    }

    /// <summary>措施费率控制值的一项</summary>
    public class YhCsKzjItem
    {
        public string Bl { get; set; }

        public double Kzj { get; set; }
    }
}
