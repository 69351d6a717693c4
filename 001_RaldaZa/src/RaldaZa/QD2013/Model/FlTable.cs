using System;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 费率表
    /// </summary>
    [Serializable]
    public class FlTable : Element
    {
        private FlList _flItems;

        public FlList FlItems { get => OwnedList(ref _flItems); set => _flItems = value; }

        public override IElementList GetChildElementList()
        {
            return FlItems;
        }

        public FlItem GetFlItem(string name)
        {
            return FindElement<FlItem>(f => f.Name == name);
        }

        //该费率项下按类别的费率
        public FlItem GetFlItem(string name, string lb)
        {
            FlItem item = GetFlItem(name);
            return item == null ? null : item.Items.FirstOrDefault(i => i.Lb == lb);
        }

        public FlItem GetFlItemByName(string name)
        {
            return GetFlItem(name);
        }
    }

    /// <summary>
    /// 费率项：费率、系统费率
    /// </summary>
    [Serializable]
    public abstract class FlBaseItem : Element
    {
        public double Fl { get; set; }

        public double XtFl { get; set; }

        public string Desc { get; set; }

        public string Field3 { get; set; }

        public string Lb { get; set; }

        public bool IsDef { get; set; }

        public bool IsSync { get; set; }

        [XmlIgnore]
        public string Mc { get => Name; set => Name = value; }

        [XmlIgnore]
        public double Value => Fl;
    }

    [Serializable]
    public abstract class FlBaseItem<TList> : FlBaseItem where TList : class, IElementList, new()
    {
        private TList _items;

        public TList Items { get => OwnedList(ref _items); set => _items = value; }

        public override IElementList GetChildElementList()
        {
            return Items;
        }
    }

    [Serializable]
    public partial class FlItem : FlBaseItem<FlList>
    {
        //代码
        public string dm { get; set; }

        public string sfzc { get; set; }

        [XmlIgnore]
        public string Gclb { get => Lb; set => Lb = value; }

        [XmlIgnore]
        public double FlLv { get => Fl; set => Fl = value; }

        public object Get(string name)
        {
            return GetPropertyValue(name);
        }
    }

    /// <summary>
    /// 费率项列表；按名称（含下级）查找
    /// </summary>
    [Serializable]
    public class FlList : ElementList<FlItem>
    {
        public FlList()
        {
        }

        public FlList(object owner) : base(owner)
        {
        }

        public FlItem Add(string name)
        {
            FlItem item = NewItem();
            item.Name = name;
            return item;
        }

        public FlItem FindItem(string name)
        {
            return FindElement<FlItem>(f => f.Name == name);
        }

        //费率值；没有该项时为 null
        public object this[string name] => FindItem(name)?.Fl;
    }
}
