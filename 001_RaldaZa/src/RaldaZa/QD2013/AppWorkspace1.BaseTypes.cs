using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;

using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;

using RaldaZa.QD2013;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraBars;

namespace RaldaZa.QD2013
{
    public partial class AppWorkspace1 : DevExpress.XtraBars.Ribbon.RibbonForm, IAppWorkspace, IEnumerable, IBaseWorkspace, IAppWait
    {
    }
}
