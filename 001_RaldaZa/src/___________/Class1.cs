/*
 * Exposes one shared 材料_工程设备_暂估价插件 instance through the expansion factory interface, held in a
 * single-element static array.
 */
using System.Windows.Forms;

namespace 材料_工程设备_暂估价
{
    public class 项目内插件 : RaldaZa.Framework.Common.IExpansionFactory<RaldaZa.QD2013.IQtFyViewExpansion>
    {
        private static readonly RaldaZa.QD2013.IQtFyViewExpansion[] plugins = new RaldaZa.QD2013.IQtFyViewExpansion[]
        {
           new 材料_工程设备_暂估价插件()
        };

        public RaldaZa.QD2013.IQtFyViewExpansion[] GetExpansionInstances()
        {
            // Every call returns the same array object, so all callers share its one plugin
            // instance.
            return plugins;
        }
    }
}
