using RaldaZa.QD2013;

namespace 工作特征和工作内容.Actions
{
    /// <summary>工作特征和工作内容视图的两个列表与数据的绑定</summary>
    public class WorkFeaturesAndWorkContentsBandHelper : ElementListBandHelper<WorkFeaturesAndWorkContentsFrm>
    {
        public WorkFeaturesAndWorkContentsBandHelper(WorkFeaturesAndWorkContentsFrm form)
            : base(form)
        {
        }
    }
}
