using RaldaZa.QD2013.Model.项目;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        private GzNr _gznrs;

        public GzNr GZNRS { get => Owned(ref _gznrs); set => _gznrs = value; }

        public GzNr GetGzNr() => GZNRS;
    }
}
