using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 安全文明施工费调整：目录算完后，按其下级目录和项目列表重取目录金额
    /// </summary>
    public class AqwmsgfAdjustHelper
    {
        private readonly ProjectCalctorOfDw calctor;
        private readonly PrjectRule rule;

        public AqwmsgfAdjustHelper(ProjectCalctorOfDw calctor, PrjectRule rule)
        {
            this.calctor = calctor;
            this.rule = rule;
        }

        public void AdjustCatalog(GcCatalog gcCatalog)
        {
            Execute(gcCatalog);
        }

        public void Execute(GcCatalog gcCatalog)
        {
            if (gcCatalog == null)
                return;
            gcCatalog.ForEachCatalogs<GcCatalog>(c => c.UpdateJe(), true, true);
            gcCatalog.UpdateJe();
        }
    }
}
