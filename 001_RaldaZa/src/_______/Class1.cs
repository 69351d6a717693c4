using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.BaseForm;

namespace 专业工程暂估价
{
#if SECOND_COPY
    public interface IBaseZyzgjFormExpansion
    {
    }
#endif

    public partial class 专业工程暂估价窗体 : BaseQtFyExpansionView, IBaseZyzgjFormExpansion
    {
    }

    /// <summary>
    /// The host discovers this plugin through this factory.
    /// </summary>
    public class 项目内插件 : IExpansionFactory<IQtFyViewExpansion>
    {
        /// <summary>
        /// One shared array built once; every factory instance returns these same plugin objects,
        /// not fresh ones per call.
        /// </summary>
        private static readonly IQtFyViewExpansion[] _instances = { new 专业工程暂估价插件() };

        public IQtFyViewExpansion[] GetExpansionInstances()
        {
            return _instances;
        }
    }

}
