using RaldaZa.QD2013.Model.验工.目录;

namespace RaldaZa.QD2013.Model
{
    public partial class GcCatalog
    {
        public MlYgInfo YG { get; set; }
    }
}
