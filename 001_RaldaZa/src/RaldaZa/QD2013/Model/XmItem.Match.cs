using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        [XmlIgnore]
        public double Quantity { get => SL; set => SL = value; }

        [XmlIgnore]
        public double Amount { get => JE; set => JE = value; }

        [XmlIgnore]
        public List<XmItem> ChildXmItemList => XmItems.Cast<XmItem>().ToList();

        public List<XmItem> GetChildXmItems()
        {
            return ChildXmItemList;
        }

        public bool IsParent()
        {
            return XmItems.Count > 0;
        }
    }
}
