using RaldaZa.Framework;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 工程设置窗体_YN : Form
    {
#if SECOND_COPY
        public RaldaZa.QD2013.Model.Document Document { get; set; }
#endif

        private bool IsCurrentJjlx(string jjlx)
        {
            // Throws if Document or its GcInfo is null.
            return this.Document.GcInfo.JJLX == jjlx;
        }

        private IMemento GetMemnto()
        {
            // Builds a changed-property memento with an empty property-name array; callers keep it
            // so edits made in this dialog can be undone.
            return Document.GenerateMemento(MementoKind.ChangedPropValue, new string[0]);
        }
    }
}
