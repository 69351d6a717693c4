/*
 * Supplies a fixed set of view expansions, filled once by the static constructor before first use;
 * every GetExpansionInstances call returns that same one-element array.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using 总价措施费扩展.综合单价;

namespace 总价措施费扩展
{
    public class 项目内插件:IExpansionFactory<IZjCsFyViewExpansion>
    {
        public IZjCsFyViewExpansion[] GetExpansionInstances()
        {
            return 项目内插件.expansions;
        }
        static 项目内插件()
        {
            项目内插件.expansions = new IZjCsFyViewExpansion[]
			{
				new 综合单价插件()
			};
        }
        private static readonly IZjCsFyViewExpansion[] expansions;
    }
}
