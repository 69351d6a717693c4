/*
 * Supplies the factory's expansions as one static array of three views. The array is built once,
 * and every GetExpansionInstances call returns that same array and the same objects.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using 其他费扩展;
using 其他费扩展.独立费;
using 专项技术措施暂估价;
using 其他费扩展.材料检验试验费;

namespace 其他费扩展
{
    public class 项目内插件 : IExpansionFactory<IQtFyViewExpansion>
    {
        private static readonly IQtFyViewExpansion[] instances = new IQtFyViewExpansion[]{
                new 独立费插件(),
                new 材料检验试验费插件(),
                new 专项技术措施暂估价明细插件(),
            };

        public IQtFyViewExpansion[] GetExpansionInstances()
        {
            return instances;
        }
    }
}
