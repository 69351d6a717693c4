using System.Windows.Forms;

namespace 工作内容
{
    public partial class 工作内容列表 : RaldaZa.QD2013.XmViewExpansion
    {
        /// <summary>
        /// Returns a new form on every call; the host owns the instance.
        /// </summary>
        public override Control GenerateControl()
        {
            return new GzNrLstForm();
        }

        /// <summary>
        /// Registers this plug-in's language resources on construction, as the other page plug-ins do.
        /// </summary>
        public 工作内容列表()
        {
            RaldaZa.QD2013.Languages.AddPluginRes(this);
        }
    }

    /// <summary>
    /// Offers the work-content list to the bill screen's tabs, as 说明信息Expansions offers the notes page.
    /// </summary>
    public class 工作内容Expansions : RaldaZa.Framework.Common.IExpansionFactory<RaldaZa.QD2013.IXmViewExpansion>
    {
        static readonly RaldaZa.QD2013.IXmViewExpansion[] _instances = { new 工作内容列表() };

        public RaldaZa.QD2013.IXmViewExpansion[] GetExpansionInstances()
        {
            return _instances;
        }
    }
}
