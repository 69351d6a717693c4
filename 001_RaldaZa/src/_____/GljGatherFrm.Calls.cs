using System.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace 工料机汇总
{
    // The plainly named members of the GljGatherFrm pieces that no file declares, and the
    // workspace they name XmWorkspace.
    partial class GljGatherFrm
    {
        IDocumentWorkspace XmWorkspace => Workspace;

        // The numbers of the period columns (验工).
        private int showYgCount;
        private bool needRefreshYgMc;

        /// <summary>行高</summary>
        public int RowHight { get; set; }

        /// <summary>横向展开的视图</summary>
        public bool IsFlatView { get; set; }

        /// <summary>项目（及其子项）的含量，各复制一条，用量为含量乘项目数量</summary>
        private void AddXmItemHL(HLList list, XmItem item, double qdSl, bool isDj)
        {
            foreach (HLItem hl in item.HLItems)
            {
                var copy = (HLItem)hl.Clone();
                copy.BeforeCloneItem = hl;
                copy.Amount = hl.SL * item.SL;
                list.Add(copy);
            }
            foreach (XmItem child in item.XmItems)
                AddXmItemHL(list, child, qdSl, isDj);
        }

        /// <summary>单位工程中各项目的含量</summary>
        private void AddCatalogHL(HLList list, GcCatalog catalog)
        {
            if (catalog is Dwgc)
                foreach (XmItem xm in catalog.GetXmItems((XmListType)(ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm), false))
                    AddXmItemHL(list, xm, 1, false);
        }

        // The list the page shows is the one DealList merges by code.
        private HLList FilterHLList(HLList list) => DealList(list);

        /// <summary>编码相同的含量合成一条：用量、含量、合价相加，其余取首条</summary>
        private HLItem GetHLFromGroup(IGrouping<string, HLItem> group)
        {
            HLItem first = group.First();
            var members = new GList<HLItem>();
            foreach (HLItem h in group)
                members.Add(h);
            return new HLItem
            {
                Code = first.Code,
                Name = first.Name,
                Unit = first.Unit,
                Brand = first.Brand,
                Price = first.Price,
                OuterPrice = first.OuterPrice,
                OuterType = first.OuterType,
                Amount = group.Sum(p => p.Amount),
                Number = group.Sum(p => p.Number),
                Specs = group.Sum(p => p.Specs),
                LeftCode = group.Count().ToString(),
                进价 = members,
            };
        }
    }

    // The period-column names the page matches (hidden strings: each accessor's key is its own number).
    internal static class TextSNO
    {
        public static string DummyAzXm0161382_0() => "s0161382_0";

        public static string DummyAzXm0161382_0923() => "s0161382_0923";

        public static string DummyAzXm01615f2_0(string a, string b) => "s01615f2_0" + a + b;
    }
}
