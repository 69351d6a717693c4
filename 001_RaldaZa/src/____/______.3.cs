/*
 * Supplies one shared 其他项目插件 instance as the IQtFyViewExpansion list; the static array is built
 * once and GetExpansionInstances returns that same array on every call.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;

namespace 其他项目
{
    public class 项目内插件 : IExpansionFactory<IQtFyViewExpansion>
    {
        /// <summary>
        /// Shared by all factory instances.
        /// </summary>
        private static readonly IQtFyViewExpansion[] mPlugins = new IQtFyViewExpansion[] { 
            new 其他项目插件()
        };

        #region IExpansionFactory<IQtFyViewExpansion> 成员
        public IQtFyViewExpansion[] GetExpansionInstances() {
            return mPlugins;
        }
        #endregion
    }
}
