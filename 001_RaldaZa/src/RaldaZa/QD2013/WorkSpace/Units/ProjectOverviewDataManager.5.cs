using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.WorkSpace.Units
{
    public partial class ProjectOverviewDataManager
    {
    }
}
