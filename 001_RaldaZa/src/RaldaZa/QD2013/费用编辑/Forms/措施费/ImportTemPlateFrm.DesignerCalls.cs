/*
 * Static helpers for building the form's controls: each takes its target as an untyped object,
 * casts it to a WinForms or DevExpress type, and then sets one property, attaches one handler or
 * calls one method. Getters hand back inner objects, also typed as object, that other helpers then
 * take as their target. GetToolStripItems feeds AddToolStripItems, and GetColumnOptions feeds
 * SetColumnAllowSort. If an argument has the wrong runtime type, the cast throws
 * InvalidCastException before anything is changed. NoInlining keeps every helper a real call of
 * its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.费用编辑.Forms.措施费 {
    public partial class ImportTemPlateFrm : Form {
        /// <summary>
        /// With AutoHeight false, the editor does not work out its height from its content and
        /// font, so the height the host gives it is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemAutoHeight(object a, bool b) {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)a).AutoHeight = b;
        }
        /// <summary>
        /// The cast (string)b lets a null through as a null name, but any other non-string value
        /// throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemName(object a, object b) {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)a).Name = (string)b;
        }
        /// <summary>
        /// NullStyle sets how the check box draws when its edit value matches neither ValueChecked
        /// nor ValueUnchecked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckEditNullStyle(object a, DevExpress.XtraEditors.Controls.StyleIndeterminate b) {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)a).NullStyle = b;
        }
        /// <summary>
        /// The value is stored as given, and the editor shows as checked only when its edit value
        /// equals this object. So a column of ints needs a boxed int here, not a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckEditValueChecked(object a, object b) {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)a).ValueChecked = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckEditValueUnchecked(object a, object b) {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)a).ValueUnchecked = b;
        }
        /// <summary>
        /// The handler must be a System.EventHandler delegate; a handler of any other delegate type
        /// fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRepositoryItemEditValueChanged(object a, object b) {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)a).EditValueChanged += (System.EventHandler)b;
        }
        /// <summary>
        /// Returns the header appearance object without copying it, so later changes made through
        /// it apply to the column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceHeader(object a) {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumn)a).AppearanceHeader;
        }
        /// <summary>
        /// The returned TreeListOptionsColumn is the object that SetColumnAllowSort expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnOptions(object a) {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumn)a).OptionsColumn;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnAllowSort(object a, bool b) {
            ((DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)a).AllowSort = b;
        }
        /// <summary>
        /// The target must be a DevExpress TextOptions instance; this helper does not fetch one
        /// from an appearance by itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextOptionsTrimming(object a, DevExpress.Utils.Trimming b) {
            ((DevExpress.Utils.TextOptions)a).Trimming = b;
        }
        /// <summary>
        /// The returned ToolStripItemCollection is the target that AddToolStripItems expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object a) {
            return ((System.Windows.Forms.ToolStrip)a).Items;
        }
        /// <summary>
        /// Array covariance lets an array of a subclass, such as ToolStripMenuItem[], pass the cast
        /// to ToolStripItem[]. The items are added in array order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object a, object b) {
            ((System.Windows.Forms.ToolStripItemCollection)a).AddRange((System.Windows.Forms.ToolStripItem[])b);
        }
        /// <summary>
        /// Comes back as a Color value, so SetToolStripItemBackColor can take it directly with no
        /// cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetTransparentColor() {
            return System.Drawing.Color.Transparent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemBackColor(object a, System.Drawing.Color b) {
            ((System.Windows.Forms.ToolStripItem)a).BackColor = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object a, object b) {
            ((System.Windows.Forms.ToolStripItem)a).Name = (string)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object a, System.Drawing.Size b) {
            ((System.Windows.Forms.ToolStripItem)a).Size = b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object a, object b) {
            ((System.Windows.Forms.ToolStripItem)a).Text = (string)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemClick(object a, object b) {
            ((System.Windows.Forms.ToolStripItem)a).Click += (System.EventHandler)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxReadOnly(object a, bool b) {
            ((System.Windows.Forms.TextBoxBase)a).ReadOnly = b;
        }
        /// <summary>
        /// AutoScaleDimensions are the measurements the layout was designed at. In Font mode with
        /// (6F, 12F), a system font measuring 7 by 14 scales widths by 7/6 and heights by 14/12.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object a, System.Drawing.SizeF b) {
            ((System.Windows.Forms.ContainerControl)a).AutoScaleDimensions = b;
        }
        /// <summary>
        /// The scaling from AutoScaleDimensions happens only when the mode is not None.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object a, System.Windows.Forms.AutoScaleMode b) {
            ((System.Windows.Forms.ContainerControl)a).AutoScaleMode = b;
        }
        /// <summary>
        /// ClientSize is the inner area without borders and title bar, so the outer window comes
        /// out larger than this size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object a, System.Drawing.Size b) {
            ((System.Windows.Forms.Form)a).ClientSize = b;
        }
        /// <summary>
        /// Returns the control's child collection so that children can be added to the form or a
        /// container.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object a) {
            return ((System.Windows.Forms.Control)a).Controls;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b) {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object a, System.Windows.Forms.FormStartPosition b) {
            ((System.Windows.Forms.Form)a).StartPosition = b;
        }
        /// <summary>
        /// Passing false resumes layout without running the layout that is pending, which leaves
        /// PerformControlLayout to run it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b) {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }
        /// <summary>
        /// Forces a layout pass, which matters after ResumeLayout(false) has held back pending
        /// layout work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a) {
            ((System.Windows.Forms.Control)a).PerformLayout();
        }
        /// <summary>
        /// The target must implement ISupportInitialize; EndInit applies the settings that were
        /// held back since the matching BeginInit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object a) {
            ((System.ComponentModel.ISupportInitialize)a).EndInit();
        }
        /// <summary>
        /// Takes any Control, the same as ResumeControlLayout, so a form or a child control both
        /// pass the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object a, bool b) {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }
    }
}
