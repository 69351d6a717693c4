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
}
