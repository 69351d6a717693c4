using System.IO;

namespace RaldaZa.QD2013.Model
{
    public partial class ElementOnePropDataMemento
    {
        public ElementOnePropDataMemento(Element element, string propName)
        {
            _element = element;
            _propName = propName;
            _stream = new MemoryStream();
            Store(element);
        }
    }
}
