/*
 * Static pass-through helpers for the import form. Nearly all of them take their target as object,
 * cast it to a concrete WinForms, GDI+, NPOI or project type, and forward to one member of it.
 * They cover reading NPOI cell styles from a sheet wrapper, painting grid cells and owner-drawn
 * list items, building a toolstrip popup from field items, reading grid event data, and setting up
 * controls and grid styles during layout. No state is kept, so the result depends only on the
 * arguments. A mismatched runtime type throws InvalidCastException; a null reference target passes
 * the cast and then throws NullReferenceException on member access.
 */
namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Forms
{
    using RaldaZa.Framework.Extension;
    using RaldaZa.QD2013.Excel;
    using RaldaZa.QD2013.Excel.Core;
    using NPOI.SS.UserModel;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ImportZyclExcelForm : Form
    {
        /// <summary>
        /// The style comes back untyped and is meant for GetCellAlignment and
        /// GetCellVerticalAlignment. Their casts succeed only if SheetHelper.GetCellStyle returned
        /// an ICellStyle; b and c go through unchanged.
        /// </summary>
        internal static object GetSheetCellStyle(object a, int b, int c)
        {
            return ((SheetHelper)a).GetCellStyle(b, c);
        }

        /// <summary>
        /// The return type is fully qualified because NPOI.SS.UserModel and System.Windows.Forms
        /// are both imported, and each defines a HorizontalAlignment.
        /// </summary>
        internal static NPOI.SS.UserModel.HorizontalAlignment GetCellAlignment(object a)
        {
            return ((ICellStyle)a).Alignment;
        }

        internal static NPOI.SS.UserModel.VerticalAlignment GetCellVerticalAlignment(object a)
        {
            return ((ICellStyle)a).VerticalAlignment;
        }

        /// <summary>
        /// DataGridViewCellStyle.Font is null when the style leaves the font unset, so a caller
        /// that draws with it may get null here.
        /// </summary>
        internal static object GetStyleFont(object a)
        {
            return ((DataGridViewCellStyle)a).Font;
        }

        /// <summary>
        /// Brushes.Black is a shared instance owned by the Brushes class, so whoever draws with it
        /// must not dispose it.
        /// </summary>
        internal static object GetBlackBrush()
        {
            return Brushes.Black;
        }

        internal static object GetExceptionMessage(object a)
        {
            return ((Exception)a).Message;
        }

        internal static Color GetGridColor(object a)
        {
            return ((DataGridView)a).GridColor;
        }

        /// <summary>
        /// The Pen is supplied and owned by the caller; this helper only strokes the outline of c
        /// with it.
        /// </summary>
        internal static void DrawRectangle(object a, object b, Rectangle c)
        {
            ((Graphics)a).DrawRectangle((Pen)b, c);
        }

        internal static object GetStateChangedRow(object a)
        {
            return ((DataGridViewRowStateChangedEventArgs)a).Row;
        }

        internal static object GetRowHeaderCell(object a)
        {
            return ((DataGridViewRow)a).HeaderCell;
        }

        /// <summary>
        /// DataGridViewBand.Index is -1 for a shared row or a band that is not in a grid, so a row
        /// from GetStateChangedRow can yield -1.
        /// </summary>
        internal static int GetBandIndex(object a)
        {
            return ((DataGridViewBand)a).Index;
        }

        /// <summary>
        /// This is the single-argument string.Format. For example "{0} rows" with 5 gives "5 rows".
        /// A null format throws ArgumentNullException, and a placeholder such as {1} throws
        /// FormatException.
        /// </summary>
        internal static object FormatString(object a, object b)
        {
            return string.Format((string)a, b);
        }

        /// <summary>
        /// On a form shown with ShowDialog, assigning any value other than None closes the form.
        /// </summary>
        internal static void SetDialogResult(object a, DialogResult b)
        {
            ((Form)a).DialogResult = b;
        }

        /// <summary>
        /// ColumnIndex is -1 when the click lands on the row header column.
        /// </summary>
        internal static int GetMouseColumnIndex(object a)
        {
            return ((DataGridViewCellMouseEventArgs)a).ColumnIndex;
        }

        /// <summary>
        /// When c is true, the part of the column outside the visible area is cut off. A column
        /// that is not displayed gives Rectangle.Empty.
        /// </summary>
        internal static System.Drawing.Rectangle GetColumnDisplayRectangle(object a, int b, bool c)
        {
            return ((DataGridView)a).GetColumnDisplayRectangle(b, c);
        }

        /// <summary>
        /// All conversion rules, including null and non-numeric input, come from
        /// ObjExtension.ToInt.
        /// </summary>
        internal static int ToInt(object a)
        {
            return ObjExtension.ToInt(a);
        }

        internal static int GetMouseX(object a)
        {
            return ((System.Windows.Forms.MouseEventArgs)a).X;
        }

        internal static object GetToolStripItems(object a)
        {
            return ((ToolStrip)a).Items;
        }

        /// <summary>
        /// Pass the collection returned by GetToolStripItems, not the ToolStrip itself, or the cast
        /// fails.
        /// </summary>
        internal static void ClearToolStripItems(object a)
        {
            ((System.Windows.Forms.ToolStripItemCollection)a).Clear();
        }

        internal static object GetFieldCaption(object a)
        {
            return ((FieldItem)a).Caption;
        }

        internal static void SetToolStripItemTag(object a, object b)
        {
            ((ToolStripItem)a).Tag = b;
        }

        /// <summary>
        /// Each call adds one more subscription, so wiring the same item twice runs the handler
        /// twice per click.
        /// </summary>
        internal static void AddToolStripItemClick(object a, object b)
        {
            ((ToolStripItem)a).Click += (EventHandler)b;
        }

        internal static int AddToolStripItem(object a, object b)
        {
            // Returns the index at which the item was added to the collection.
            return ((System.Windows.Forms.ToolStripItemCollection)a).Add((ToolStripItem)b);
        }

        internal static System.Drawing.Point GetMouseLocation(object a)
        {
            return ((System.Windows.Forms.MouseEventArgs)a).Location;
        }

        /// <summary>
        /// Point c is taken in the client coordinates of control b. Pairing it with
        /// GetMouseLocation opens the popup where the mouse event occurred.
        /// </summary>
        internal static void ShowDropDown(object a, object b, Point c)
        {
            ((ToolStripDropDown)a).Show((System.Windows.Forms.Control)b, c);
        }

        internal static object GetListBoxSelectedItem(object a)
        {
            // Returns null when nothing is selected.
            return ((ListBox)a).SelectedItem;
        }

        internal static int GetItemRowIndex(object a)
        {
            return ((ImportZyclExcelForm.LocateItem)a).GetRowIndex();
        }

        internal static int GetRowCount(object a)
        {
            // When AllowUserToAddRows is true, this count includes the placeholder row for new
            // entries. For example, 10 data rows report 11.
            return ((DataGridViewRowCollection)a).Count;
        }

        /// <summary>
        /// The cell must belong to this grid and sit in a visible row and column, or the grid
        /// throws. Assigning null clears the current cell.
        /// </summary>
        internal static void SetCurrentCell(object a, object b)
        {
            ((DataGridView)a).CurrentCell = (DataGridViewCell)b;
        }

        internal static int GetDrawItemIndex(object a)
        {
            // For an owner-drawn ListBox the index can be -1, for example when the list is empty.
            // Check it before passing it to GetListItem.
            return ((DrawItemEventArgs)a).Index;
        }

        internal static int GetListItemCount(object a)
        {
            return ((ListBox.ObjectCollection)a).Count;
        }

        internal static object GetListItem(object a, int b)
        {
            // b must lie in 0..Count-1, or the collection throws ArgumentOutOfRangeException.
            return ((ListBox.ObjectCollection)a)[b];
        }

        internal static void DrawItemBackground(object a)
        {
            ((DrawItemEventArgs)a).DrawBackground();
        }

        internal static object GetDrawItemGraphics(object a)
        {
            return ((DrawItemEventArgs)a).Graphics;
        }

        internal static object GetItemName(object a)
        {
            return ((ImportZyclExcelForm.LocateItem)a).Name;
        }

        internal static object GetControlFont(object a)
        {
            return ((System.Windows.Forms.Control)a).Font;
        }

        internal static System.Drawing.Rectangle GetDrawItemBounds(object a)
        {
            return ((DrawItemEventArgs)a).Bounds;
        }

        internal static void DrawString(object a, object b, object c, object d, System.Drawing.RectangleF e)
        {
            ((Graphics)a).DrawString((string)b, (Font)c, (Brush)d, e);
        }

        internal static void SetThrowException(object a, bool b)
        {
            ((DataGridViewDataErrorEventArgs)a).ThrowException = b;
        }

        internal static object GetDataErrorException(object a)
        {
            return ((DataGridViewDataErrorEventArgs)a).Exception;
        }

        internal static void DisposeForm(object a, bool b)
        {
            ((ImportZyclExcelForm)a).Dispose(b);
        }

        internal static void SuspendControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }

        internal static void BeginInit(object a)
        {
            ((ISupportInitialize)a).BeginInit();
        }

        internal static void SuspendChildLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }

        internal static object GetControls(object a)
        {
            return ((System.Windows.Forms.Control)a).Controls;
        }

        internal static void AddControl(object a, object b)
        {
            ((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
        }

        internal static void SetDock(object a, DockStyle b)
        {
            ((System.Windows.Forms.Control)a).Dock = b;
        }

        internal static void SetLocation(object a, System.Drawing.Point b)
        {
            ((System.Windows.Forms.Control)a).Location = b;
        }

        internal static void SetControlName(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }

        internal static void SetControlSize(object a, Size b)
        {
            ((System.Windows.Forms.Control)a).Size = b;
        }

        internal static void SetTabIndex(object a, int b)
        {
            ((System.Windows.Forms.Control)a).TabIndex = b;
        }

        internal static void SetGroupBoxTabStop(object a, bool b)
        {
            ((GroupBox)a).TabStop = b;
        }

        internal static void SetAutoSize(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).AutoSize = b;
        }

        internal static void SetChecked(object a, bool b)
        {
            ((CheckBox)a).Checked = b;
        }

        internal static void SetCheckState(object a, CheckState b)
        {
            ((CheckBox)a).CheckState = b;
        }

        internal static void SetControlTag(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Tag = b;
        }

        internal static void SetUseVisualStyleBackColor(object a, bool b)
        {
            ((ButtonBase)a).UseVisualStyleBackColor = b;
        }

        internal static void AddControlClick(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Click += (EventHandler)b;
        }

        internal static void SetDropDownStyle(object a, ComboBoxStyle b)
        {
            ((ComboBox)a).DropDownStyle = b;
        }

        internal static void SetFormattingEnabled(object a, bool b)
        {
            ((ListControl)a).FormattingEnabled = b;
        }

        internal static void AddSelectedIndexChanged(object a, object b)
        {
            ((ComboBox)a).SelectedIndexChanged += (EventHandler)b;
        }

        internal static void SetAllowUserToAddRows(object a, bool b)
        {
            ((DataGridView)a).AllowUserToAddRows = b;
        }

        internal static void SetAllowUserToDeleteRows(object a, bool b)
        {
            ((DataGridView)a).AllowUserToDeleteRows = b;
        }

        internal static void SetStyleAlignment(object a, DataGridViewContentAlignment b)
        {
            ((DataGridViewCellStyle)a).Alignment = b;
        }

        internal static System.Drawing.Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetStyleBackColor(object a, Color b)
        {
            ((DataGridViewCellStyle)a).BackColor = b;
        }

        internal static void SetStyleFont(object a, object b)
        {
            ((DataGridViewCellStyle)a).Font = (System.Drawing.Font)b;
        }

        internal static System.Drawing.Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        internal static void SetStyleForeColor(object a, Color b)
        {
            ((DataGridViewCellStyle)a).ForeColor = b;
        }

        internal static System.Drawing.Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetStyleSelectionBackColor(object a, Color b)
        {
            ((DataGridViewCellStyle)a).SelectionBackColor = b;
        }

        internal static System.Drawing.Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        internal static void SetStyleSelectionForeColor(object a, Color b)
        {
            ((DataGridViewCellStyle)a).SelectionForeColor = b;
        }

        internal static void SetStyleWrapMode(object a, DataGridViewTriState b)
        {
            ((DataGridViewCellStyle)a).WrapMode = b;
        }

        internal static void SetColumnHeadersDefaultCellStyle(object a, object b)
        {
            ((DataGridView)a).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)b;
        }

        internal static void SetColumnHeadersHeightSizeMode(object a, DataGridViewColumnHeadersHeightSizeMode b)
        {
            ((DataGridView)a).ColumnHeadersHeightSizeMode = b;
        }

        internal static void AddColumnRange(object a, object b)
        {
            ((DataGridViewColumnCollection)a).AddRange((DataGridViewColumn[])b);
        }

        internal static System.Drawing.Color GetControlDarkDarkColor()
        {
            return SystemColors.ControlDarkDark;
        }

        internal static void SetGridColor(object a, Color b)
        {
            ((DataGridView)a).GridColor = b;
        }

        internal static void SetRowHeadersDefaultCellStyle(object a, object b)
        {
            ((DataGridView)a).RowHeadersDefaultCellStyle = (DataGridViewCellStyle)b;
        }

        internal static void SetRowHeadersWidth(object a, int b)
        {
            ((DataGridView)a).RowHeadersWidth = b;
        }

        internal static object GetRowTemplate(object a)
        {
            // Changing the template's height, for example through SetRowHeight, affects only rows
            // created afterward, not rows already in the grid.
            return ((DataGridView)a).RowTemplate;
        }

        internal static void SetRowHeight(object a, int b)
        {
            ((DataGridViewRow)a).Height = b;
        }

        internal static void SetShowCellErrors(object a, bool b)
        {
            ((DataGridView)a).ShowCellErrors = b;
        }

        internal static void SetShowRowErrors(object a, bool b)
        {
            ((DataGridView)a).ShowRowErrors = b;
        }

        internal static void AddCellFormatting(object a, object b)
        {
            ((DataGridView)a).CellFormatting += (DataGridViewCellFormattingEventHandler)b;
        }

        internal static void AddCellPainting(object a, object b)
        {
            ((DataGridView)a).CellPainting += (DataGridViewCellPaintingEventHandler)b;
        }

        internal static void AddCellValueNeeded(object a, object b)
        {
            ((DataGridView)a).CellValueNeeded += (DataGridViewCellValueEventHandler)b;
        }

        internal static void AddCellValuePushed(object a, object b)
        {
            ((DataGridView)a).CellValuePushed += (DataGridViewCellValueEventHandler)b;
        }

        internal static void AddColumnHeaderMouseClick(object a, object b)
        {
            ((DataGridView)a).ColumnHeaderMouseClick += (DataGridViewCellMouseEventHandler)b;
        }

        internal static void AddDataError(object a, object b)
        {
            ((DataGridView)a).DataError += (DataGridViewDataErrorEventHandler)b;
        }

        internal static void AddRowStateChanged(object a, object b)
        {
            ((DataGridView)a).RowStateChanged += (DataGridViewRowStateChangedEventHandler)b;
        }

        internal static void AddScroll(object a, object b)
        {
            ((DataGridView)a).Scroll += (ScrollEventHandler)b;
        }

        internal static System.Drawing.Color GetAntiqueWhiteColor()
        {
            return Color.AntiqueWhite;
        }

        internal static void SetStyleNullValue(object a, object b)
        {
            ((DataGridViewCellStyle)a).NullValue = b;
        }

        internal static void SetBandDefaultCellStyle(object a, object b)
        {
            ((DataGridViewBand)a).DefaultCellStyle = (DataGridViewCellStyle)b;
        }

        internal static void SetBandFrozen(object a, bool b)
        {
            ((DataGridViewBand)a).Frozen = b;
        }

        internal static void SetColumnName(object a, object b)
        {
            ((DataGridViewColumn)a).Name = (string)b;
        }

        internal static void AddToolStripItemRange(object a, object b)
        {
            ((System.Windows.Forms.ToolStripItemCollection)a).AddRange((ToolStripItem[])b);
        }

        internal static void SetToolStripItemName(object a, object b)
        {
            ((ToolStripItem)a).Name = (string)b;
        }

        internal static void SetToolStripItemSize(object a, System.Drawing.Size b)
        {
            ((ToolStripItem)a).Size = b;
        }

        internal static void SetListBoxDrawMode(object a, DrawMode b)
        {
            ((ListBox)a).DrawMode = b;
        }

        internal static void SetListBoxSelectionMode(object a, SelectionMode b)
        {
            ((ListBox)a).SelectionMode = b;
        }
    }
}
