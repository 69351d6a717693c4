/*
 * Provides the 审核报告 document view: each GenerateControl call sets JjCommon.UpdateShGcIntf to a new
 * UpdateShBg, then returns a new AuditForm.
 */
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.编制说明;

namespace RaldaZa.QD2013.Plug
{
    /// <summary>
    /// 审核报告主窗口。以DocumentView方式
    /// </summary>
    public class 审核报告 : DocumentViewExpansion
    {
        public override System.Windows.Forms.Control GenerateControl()
        {
            JjCommon.UpdateShGcIntf = new UpdateShBg();
            return new PrepareExplanation.AuditForm();
        }
    }
}
