using System;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 项目特征：特征项列表，或在 UseText 时直接用文本
    /// </summary>
    [Serializable]
    public partial class XmTz : Element
    {
        private GcKeyValueList<XmTzItem> _xmTzItems;

        public string Text { get; set; }

        public bool UseText { get; set; }

        public GcKeyValueList<XmTzItem> XmTzItems { get => OwnedList(ref _xmTzItems); set => _xmTzItems = value; }

        [XmlIgnore]
        public string XmTzText
        {
            get
            {
                if (UseText)
                    return Text;
                return string.Join(Environment.NewLine, XmTzItems.Where(t => t.Shown).Select(t => t.GetTzText()).Where(s => !string.IsNullOrEmpty(s)));
            }
        }

        public override IElementList GetChildElementList()
        {
            return XmTzItems;
        }

        public override string ToString()
        {
            return XmTzText;
        }
    }

    [Serializable]
    public partial class XmTzItem : GcKeyValue
    {
        public string Content { get; set; }

        public bool Shown { get; set; } = true;

        [XmlIgnore]
        public int Index => IndexInList();

        public string GetTzText()
        {
            if (string.IsNullOrEmpty(Value))
                return Name;
            return string.IsNullOrEmpty(Name) ? Value : Name + ":" + Value;
        }
    }
}
