using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class Dwgc
    {
        private ZGClTable _zgclTable;

        public ZGClTable ZgclTable { get => OwnedList(ref _zgclTable); set => _zgclTable = value; }
    }
}
