using System;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 费率表
    /// </summary>
    [Serializable]
    public class FlTable : Element
    {
        private ElementList<FlItem> _flItems;

        public ElementList<FlItem> FlItems { get => OwnedList(ref _flItems); set => _flItems = value; }

        public override IElementList GetChildElementList()
        {
            return FlItems;
        }

        public FlItem GetFlItem(string name)
        {
            return FindElement<FlItem>(f => f.Name == name);
        }

        public FlItem GetFlItemByName(string name)
        {
            return GetFlItem(name);
        }
    }

    [Serializable]
    public class FlItem : Element
    {
        private ElementList<FlItem> _items;

        public double Fl { get; set; }

        public double XtFl { get; set; }

        public string Desc { get; set; }

        public string Field3 { get; set; }

        public bool IsDef { get; set; }

        public bool IsSync { get; set; }

        public ElementList<FlItem> Items { get => OwnedList(ref _items); set => _items = value; }

        [XmlIgnore]
        public string Mc { get => Name; set => Name = value; }

        public override IElementList GetChildElementList()
        {
            return Items;
        }
    }
}
