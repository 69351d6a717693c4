using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class GcCatalog
    {
        //建筑面积
        public double Jzmj { get; set; }

        [XmlIgnore]
        public XmItem CurItem { get; set; }

        public GcCatalog ParentDirectory()
        {
            return Parent;
        }

        //项目类别（工程属性 Xmlb），本级未设时取上级的
        public string GetXmLb()
        {
            GcCatalog c = ReversalParent<GcCatalog>(true, p => !string.IsNullOrEmpty(p.PropItems.GetValue("Xmlb")));
            return c == null ? string.Empty : c.PropItems.GetValue("Xmlb");
        }

        //按名称（无则按编号）取本目录费用表中费用项的合计
        public double GetFeeValue(string name)
        {
            foreach (FyTable t in FyTables)
            {
                FyItem fy = t.FyItems.FindFyItemByMc(name) ?? t.FyItems.FindFyItem(f => f.BH == name);
                if (fy != null)
                    return fy.HJ;
            }
            return 0d;
        }

        //各费用表按本目录费率表重取费率
        public void ResetFyTableFl(bool upward)
        {
            foreach (FyTable t in FyTables)
                t.ResetFl(FlTable, null, upward);
        }

        //取费：重取费率，全部待算
        public void Qf(bool upward = true)
        {
            ResetFyTableFl(upward);
            SetCalcedFalse(true);
        }
    }
}
