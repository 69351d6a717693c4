using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class Dwgc
    {
        private ZyClPriceTable _zyclPriceTable;

        public ZyClPriceTable ZyclPriceTable { get => OwnedList(ref _zyclPriceTable); set => _zyclPriceTable = value; }
    }
}
