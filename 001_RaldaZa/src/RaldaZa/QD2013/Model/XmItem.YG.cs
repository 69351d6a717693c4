using RaldaZa.QD2013.Model.验工.项目;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        private XmYgInfo _yg;

        public XmYgInfo YG { get => Owned(ref _yg); set => _yg = value; }
    }
}
