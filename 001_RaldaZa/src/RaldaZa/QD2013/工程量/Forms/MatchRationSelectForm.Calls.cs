/*
 * Casts a control passed as object to Control and resumes its suspended layout, optionally running
 * layout immediately.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Forms {
    public partial class MatchRationSelectForm : Form {
        /// <summary>
        /// NoInlining keeps this a distinct call; an argument that is not a Control throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
    }
}
