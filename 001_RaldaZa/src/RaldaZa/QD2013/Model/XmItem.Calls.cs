using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        //输入顺序号：列表新建项时给
        public long SrXh { get; set; }

        private 项目.SjHsList _sjHsList;

        //随价换算
        public 项目.SjHsList SjHsList { get => OwnedList(ref _sjHsList); set => _sjHsList = value; }

        [XmlIgnore]
        public XmElementType Kind => XmType;

        //措施项目
        [XmlIgnore]
        public bool IsMeasure => GetXmListType() == XmListType.Cs;

        [XmlIgnore]
        public bool Collapse { get => !Expanded; set => Expanded = !value; }

        //离昆里程系数：取本项所在目录（未设时上级目录）的，给各工料机
        public void AssignLkLcXs()
        {
            GcCatalog c = ReversalParent<GcCatalog>(false, p => p.LkLcXs != 0);
            if (c == null)
                return;
            HLItems.ForEachElements(h => h.LkLcXs = c.LkLcXs, true);
            SetCalced(false, true);
        }

        //代码；明细子目代码取原编号
        [XmlIgnore]
        public string Dm { get => BH; set => BH = value; }

        [XmlIgnore]
        public string Gcmxzdm => GetYbh();
    }

    public partial class GcCatalog
    {
        [XmlIgnore]
        public IGcCatalogList Subs => GetCatalogs();

        [XmlIgnore]
        public Document Document => GetDocument();

        //造价
        [XmlIgnore]
        public double Zj => GetJe();
    }

    public partial class Fxgc
    {
        [XmlIgnore]
        public string Fxgcxmh { get => Bm; set => Bm = value; }

        [XmlIgnore]
        public string Dw { get => Unit; set => Unit = value; }

        //项目有下级的为汇总分项
        [XmlIgnore]
        public bool isHz => Items.Any(x => x.HasChild());
    }

    public partial class Element
    {
        public IMemento GetMemento()
        {
            return GenerateMemento(MementoKind.ChangedPropValue);
        }

        //加入 T 列表的备忘
        public IMemento NewMementoAdd<T>()
        {
            return GenerateMemento(MementoKind.Add);
        }

        public object GetProperty(string name)
        {
            return GetPropertyValue(name);
        }
    }

    public partial class ZGCL
    {
        //与 ZjxChae 只差大小写
    }
}
