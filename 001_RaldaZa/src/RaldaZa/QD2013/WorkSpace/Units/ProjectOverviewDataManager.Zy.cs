using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.WorkSpace.Units
{
    public partial class ProjectOverviewDataManager
    {
        //专业是否为工程所含的专业之一
        private static bool IsZyOfDocument(string zymc, Document doc)
        {
            return doc.ZyMc.Split(';').Contains(zymc);
        }

        private static bool CheckZyMc(string zymc, Document doc)
        {
            return IsZyOfDocument(zymc, doc);
        }
    }
}
