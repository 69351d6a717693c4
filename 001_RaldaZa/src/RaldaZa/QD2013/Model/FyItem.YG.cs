using RaldaZa.QD2013.Model.验工.费用;

namespace RaldaZa.QD2013.Model
{
    public partial class FyItem
    {
        public FyYgInfo YG { get; set; }
    }
}
