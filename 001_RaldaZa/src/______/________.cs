/*
 * Plugs a fee view into the host: the overridden methods give the host the view's display name and
 * build the form control it shows.
 */
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;

namespace 总承包服务费
{
    /// <summary>
    /// 总承包服务费插件
    /// </summary>
    public class 总承包服务费插件 : QtFyViewExpansion
    {
        #region IPage 成员

        public override Control GenerateControl()
        {
            // A new form is built on every call and nothing is cached, so each caller gets its own
            // instance.
            return new 总承包服务费窗体();
        }

        public override string GetName()
        {
            return "总承包服务费";
        }

        #endregion

        public 总承包服务费插件()
        {

        }
    }
}
