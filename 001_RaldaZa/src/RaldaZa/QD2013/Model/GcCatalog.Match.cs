using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class GcCatalog
    {
        /// <summary>从最上级目录到本目录的各级名称，以 '\' 相连</summary>
        [XmlIgnore]
        public string FullName => Parent == null ? Name : Parent.FullName + "\\" + Name;

        [XmlIgnore]
        public FyTableList Fyb => FyTables;

        /// <summary>本目录分部分项的顶层项目</summary>
        [XmlIgnore]
        public List<XmItem> ChildXmItemList => XmItems.Cast<XmItem>().ToList();

        /// <summary>本目录分部分项的各级项目</summary>
        [XmlIgnore]
        public List<XmItem> AllXmItemList => this.GetXmItems(XmListType.Fbfx, true, true);
    }

    public static class GcCatalogEnumeration
    {
        /// <summary>foreach 一个目录即其各下级目录</summary>
        public static IEnumerator<GcCatalog> GetEnumerator(this GcCatalog catalog)
        {
            return catalog.Children.GetEnumerator();
        }
    }

    public partial class FyTableList
    {
        public FyTable FbfxTable => Zhdj();

        public FyTable CsTable => CsfTable;

        public FyTable QtTable => Qtf();

        public FyList Qtxm => QtxmTable?.FyItems ?? new FyList();

        public FyList Gfsj => Qtfy()?.FyItems ?? new FyList();

        public FyList Hz => ZjHz()?.FyItems ?? new FyList();
    }

    public partial class FyTable
    {
        [XmlIgnore]
        public FyList FyList => FyItems;

        public FyList ToFyList()
        {
            return FyItems;
        }
    }

    public partial class FyList
    {
        /// <summary>各费用项的深拷贝组成的新列表</summary>
        public object Clone()
        {
            var list = new FyList();
            foreach (FyItem fyItem in this)
                list.Add((FyItem)fyItem.DeepClone());
            return list;
        }
    }
}
