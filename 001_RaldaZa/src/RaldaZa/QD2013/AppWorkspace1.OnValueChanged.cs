using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraBars.Ribbon;
using RaldaZa.QD2013.Lock;
using RaldaZa.QD2013.Data;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Data.Common;
using System.Diagnostics;



namespace RaldaZa.QD2013
{
    public partial class AppWorkspace1 : DevExpress.XtraBars.Ribbon.RibbonForm, IAppWorkspace, System.Collections.IEnumerable, IBaseWorkspace, IAppWait
    {
#if SECOND_COPY
        private void OnValueChanged()
        {
            //测试用
            Trace.WriteLine("OnDocumentValueChanged");
            // Listeners are notified before the history push, so they see the change first; the
            // null check keeps this method from throwing when nothing is subscribed.
            if (ValueChanged != null)
            {
                this.ValueChanged(this, null);
            }

            // History may be null, in which case the change is not recorded for undo.
            if (History != null)
            {
                this.History.PushChange();
            }

            // The title is refreshed on every change, even when there are no listeners and no
            // history.
            this.UpdateWindowTitle();
        }
#endif
    }
}
