using System.Collections.Generic;

namespace RaldaZa.QD2013.Model.组价
{
    /// <summary>组价存档中的一条项目：清单项（Qdx）或其下的定额项（Dex），取自工程中的项目</summary>
    public abstract class ZjItem
    {
        protected ZjItem(XmItem item)
        {
            Code = item.Code;
            Name = item.Name;
            Unit = item.Unit;
            Gcl = item.Gcl;
            Memo = item.Memo;
            CustomPrice = item.CustomPrice;
        }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Unit { get; set; }

        public double Gcl { get; set; }

        public string Memo { get; set; }

        /// <summary>自定单价（文本，只含数字和小数点）</summary>
        public string CustomPrice { get; set; }
    }

    /// <summary>存档的清单项，带其定额组价</summary>
    public class Qdx : ZjItem
    {
        public Qdx(XmItem item) : base(item)
        {
            Hj = item.Hj;
        }

        public double Hj { get; set; }

        /// <summary>标签，以 ';' 分隔</summary>
        public string Bq { get; set; }

        public List<Dex> Dexs { get; set; } = new List<Dex>();
    }

    /// <summary>存档的定额项</summary>
    public class Dex : ZjItem
    {
        public Dex(XmItem item) : base(item)
        {
        }

        public string Spec { get; set; }

        public string SxMemo { get; set; }

        public Xhl[] Xhls { get; set; } = new Xhl[0];

        public string CustomRygf { get; set; }

        public string Gclx { get; set; }

        public double Price { get; set; }
    }

    /// <summary>定额项的一条消耗量</summary>
    public class Xhl
    {
        public double Hl { get; set; }
    }
}
