/*
 * Subclasses XmViewExpansion so GenerateControl hands out a WorkFeaturesAndWorkContentsFrm
 * control.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldaZa.QD2013;

namespace 工作特征和工作内容
{
    public class 特征及内容 : XmViewExpansion
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Control GenerateControl()
        {
            // Each call builds a fresh form, so callers never share one control instance.
            return new WorkFeaturesAndWorkContentsFrm();
        }
    }
}
