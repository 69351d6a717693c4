using System.Linq;
using System.Xml.Serialization;
using RaldaZa.QD2013.Model.项目;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        private ElementList<HsXsItem> hsXsItems;

        //按类别的换算系数项
        [XmlIgnore]
        public ElementList<HsXsItem> HsXsItems
        {
            get { return hsXsItems ?? (hsXsItems = new ElementList<HsXsItem>(this)); }
        }

        //类别 bl 的换算系数项，没有时加一项（系数 1）
        public HsXsItem GetHsXsItem(string bl)
        {
            HsXsItem item = HsXsItems.FirstOrDefault(x => x.Bl == bl);
            if (item == null)
            {
                item = new HsXsItem(HsXsItems) { Bl = bl, Xs = 1 };
                HsXsItems.Add(item);
            }
            return item;
        }
    }
}
