using RaldaZa.QD2013.Model.验工.调差;

namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        public TcYgInfo YG { get; set; }
    }
}
