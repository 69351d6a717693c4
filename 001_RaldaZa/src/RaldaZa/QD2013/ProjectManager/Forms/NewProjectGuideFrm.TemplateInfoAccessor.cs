/*
 * Reads the pay-tax mode from a template item that arrives typed as object.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using RaldaZa.QD2013.TemplateCenter;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    public partial class NewProjectGuideFrm : Form
    {
        private sealed partial class TemplateInfoAccessor
        {
            /// <summary>
            /// The JIT never inlines this method.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetPayTaxMode(object item)
            {
                // A non-TemplateInfoItem argument throws InvalidCastException, and null throws
                // NullReferenceException.
                return ((TemplateInfoItem)item).PayTaxMode;
            }
        }
    }
}
