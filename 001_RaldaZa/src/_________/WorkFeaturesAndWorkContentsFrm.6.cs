using RaldaZa.QD2013;
using System.Windows.Forms;

namespace 工作特征和工作内容
{
    /// <summary>
    /// 工作特征工作内容窗口
    /// </summary>
    public partial class WorkFeaturesAndWorkContentsFrm : BaseGclExpansionView
    { 
       
    }
}
