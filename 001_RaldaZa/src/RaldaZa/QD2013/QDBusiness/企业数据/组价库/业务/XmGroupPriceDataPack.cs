using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.组价;

namespace RaldaZa.QD2013.QDBusiness.企业数据.组价库.业务
{
    /// <summary>组价存档窗体的一行：工程中的项目（OrgItem）、由它取得的存档项（清单为 Qdx，定额为 Dex）、是否选中存档，及下级各行</summary>
    public class XmGroupPriceDataPack
    {
        private List<XmGroupPriceDataPack> children;

        public XmGroupPriceDataPack(XmItem item, XmListType type)
        {
            OrgItem = item;
            XmListType = type;
            Model = item.XmType == XmElementType.Dex ? new Dex(item) : new Qdx(item);
        }

        public XmItem OrgItem { get; }

        public XmListType XmListType { get; }

        public ZjItem Model { get; }

        public ZjItem Item => Model;

        public bool Checked { get; set; }

        public ZjItem GetZjItem()
        {
            return Model;
        }

        /// <summary>是否选中存档（“选择”列）</summary>
        public bool IsDex()
        {
            return Checked;
        }

        public List<XmGroupPriceDataPack> GetChildren()
        {
            return children;
        }

        public void SetChildren(List<XmGroupPriceDataPack> list)
        {
            children = list;
        }

        /// <summary>项目的各条含量化为存档的消耗量</summary>
        public Xhl[] ToXhls(HLList items)
        {
            return items.Cast<HLItem>().Select(h => new Xhl { Hl = h.Hl }).ToArray();
        }
    }
}
