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
        /// Registers this instance with the host's extension mechanism on construction.
        /// </summary>
        public 工作内容列表()
        {
            FillExtension(this);
        }
    }
}
