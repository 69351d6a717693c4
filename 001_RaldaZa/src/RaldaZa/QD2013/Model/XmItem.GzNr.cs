using RaldaZa.QD2013.Model.项目;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        private GzNr _gznrs;

        public GzNr GZNRS { get => Owned(ref _gznrs); set => _gznrs = value; }
    }
}
