using RaldaZa.QD2013.Model.验工.项目;

namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        public XmYgInfo YG { get; set; }
    }
}
