using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.Published.File;
using RaldaZa.ServiceContract;
using Services;

namespace RaldaZa.QD2013.WorkSpace.Units
{
    public partial class ProjectOverviewDataManager
    {
    }
}
