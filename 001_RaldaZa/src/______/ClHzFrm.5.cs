/*
 * Static helpers that each take untyped objects, cast them to Control, Form or ISupportInitialize,
 * and forward a single property set or method call, so a wrong type throws InvalidCastException at
 * the cast.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace 材料汇总扩展
{
    public partial class ClHzFrm : BaseClhzExpansionView, IBaseClhzFormExpansion
    {
        /// <summary>
        /// NoInlining keeps each helper as its own call rather than letting the JIT fold it into
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            // Returns the control's child collection typed as object, so callers must cast it back
            // before use.
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object form, bool show)
        {
            ((Form)form).ShowInTaskbar = show;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// EndInit closes the initialization batch that BeginInit opened on the same component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Same body as ResumeControlLayout; passing true also runs pending layout immediately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
    }
}
