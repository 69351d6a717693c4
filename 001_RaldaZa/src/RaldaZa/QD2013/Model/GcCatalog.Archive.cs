using System.Collections.Generic;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public enum OpereationState
    {
        Updated
    }

    public partial class GcCatalog
    {
        /// <summary>组价存档时此目录不存组价</summary>
        public bool NoPrice { get; set; }

        [XmlIgnore]
        public IEnumerable<GcCatalog> GcCatalogs => Children;

        /// <summary>记下目录的改动，工程随之待存</summary>
        public void EnqueueOperation(OpereationState state)
        {
            SetDocumentChanged();
        }
    }
}
