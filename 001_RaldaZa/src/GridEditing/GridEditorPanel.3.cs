/*
 * Gives the panel static one-step accessors over Windows Forms, System.Drawing and a few
 * application types. Each method that takes operands receives them as object, casts them to the
 * concrete type, and does one property read or write, one call or one event subscription. The
 * methods hold no fields and share no state, so calls may come in any order except where the
 * wrapped framework calls need pairing, such as suspending and resuming layout or beginning and
 * ending initialization. A wrong runtime type throws InvalidCastException at the cast, before any
 * effect happens. NoInlining keeps every accessor as its own call frame instead of folding it into
 * the caller.
 */
namespace GridEditing
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;


    internal partial class GridEditorPanel : UserControl
    {
        /// <summary>
        /// Returns null when the grid has no current cell, for example before any row exists, so
        /// the result must be checked before it reaches GetRowCells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentRow(object grid)
        { return ((DataGridView)grid).CurrentRow; }
        /// <summary>
        /// The cells are indexed by column position; GetCurrentRow, GetRowCells, GetCellAt and
        /// GetCellValue chained together read one value of the current row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        { return ((DataGridViewRow)row).Cells; }
        /// <summary>
        /// An index below zero, or not less than the column count, throws
        /// ArgumentOutOfRangeException; with three columns, index 2 is the last valid one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object cells, int index)
        { return ((DataGridViewCellCollection)cells)[index]; }
        /// <summary>
        /// Returns the stored object, which for an empty cell may be null or DBNull, not the
        /// formatted display text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        { return ((DataGridViewCell)cell).Value; }

        /// <summary>
        /// Like GetCurrentRow, this gives null when no cell is current; GetCellColumnIndex and
        /// GetCellRowIndex then locate a non-null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentCell(object grid)
        { return ((DataGridView)grid).CurrentCell; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellColumnIndex(object cell)
        { return ((DataGridViewCell)cell).ColumnIndex; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCellRowIndex(object cell)
        { return ((DataGridViewCell)cell).RowIndex; }
        /// <summary>
        /// The grid reuses its editing controls across edits, so a handler attached to this control
        /// on every showing event piles up one more subscription each time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditingControl(object args)
        { return ((DataGridViewEditingControlShowingEventArgs)args).Control; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRows(object grid)
        { return ((DataGridView)grid).Rows; }
        /// <summary>
        /// Valid indexes run from zero to GetRowCount minus one; any other index throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        { return ((DataGridViewRowCollection)rows)[index]; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        { ((DataGridViewCell)cell).Value = value; }
        /// <summary>
        /// When users may add rows, the count includes the trailing new-row placeholder, so three
        /// data rows report four.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object rows)
        { return ((DataGridViewRowCollection)rows).Count; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowHeadersDefaultCellStyle(object grid)
        { return ((DataGridView)grid).RowHeadersDefaultCellStyle; }
        /// <summary>
        /// Color.Empty here means the style sets no fore color of its own and inherits one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetCellStyleForeColor(object style)
        { return ((DataGridViewCellStyle)style).ForeColor; }
        /// <summary>
        /// The Graphics belongs to the paint event and is valid only while the handler runs, so it
        /// must not be kept for later drawing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPostPaintGraphics(object args)
        { return ((DataGridViewRowPostPaintEventArgs)args).Graphics; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPostPaintRowIndex(object args)
        { return ((DataGridViewRowPostPaintEventArgs)args).RowIndex; }
        /// <summary>
        /// The inherited style already merges grid, row and alternating-row defaults, so its font
        /// is the one actually used for the row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInheritedRowStyle(object args)
        { return ((DataGridViewRowPostPaintEventArgs)args).InheritedRowStyle; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellStyleFont(object style)
        { return ((DataGridViewCellStyle)style).Font; }
        /// <summary>
        /// The rectangle spans the whole row including its header cell, in grid client coordinates,
        /// so its left edge lies inside the row header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetPostPaintRowBounds(object args)
        { return ((DataGridViewRowPostPaintEventArgs)args).RowBounds; }
        /// <summary>
        /// x and y give the top-left corner of the text in the Graphics' current units; the font
        /// and brush stay with the caller, who must dispose them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawStringAt(object graphics, object text, object font, object brush, float x, float y)
        { ((Graphics)graphics).DrawString((string)text, (Font)font, (Brush)brush, x, y); }

        /// <summary>
        /// The string == operator compares content, so two separate instances with the same
        /// characters are equal, two nulls are equal, and null never equals a non-null string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        { return ((string)left) == ((string)right); }

        /// <summary>
        /// Reaches the protected Dispose overload; true releases managed resources such as child
        /// controls as well as unmanaged ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeContainer(object container, bool disposing)
        { ((GridEditorPanel)container).Dispose(disposing); }

        /// <summary>
        /// Suspension is counted, so each call needs a matching ResumeControlLayout or
        /// ResumeControlLayoutDeferred before layout runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        { ((Control)control).SuspendLayout(); }

        /// <summary>
        /// Must be paired with EndInitialize; in between, the component may defer applying and
        /// checking property values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object component)
        { ((ISupportInitialize)component).BeginInit(); }

        /// <summary>
        /// Same body as SuspendControlLayout; either may be paired with either resume method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayoutAlt(object control)
        { ((Control)control).SuspendLayout(); }

        /// <summary>
        /// The child takes the collection's owner as its parent and leaves any parent it had
        /// before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddChildControl(object controls, object child)
        { ((Control.ControlCollection)controls).Add((Control)child); }
        /// <summary>
        /// With DockStyle.Fill the control takes up its parent's remaining client area, so its own
        /// size and location settings stop mattering.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle dock)
        { ((Control)control).Dock = dock; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point location)
        { ((Control)control).Location = location; }
        /// <summary>
        /// Same body as SetControlIdentifier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        { ((Control)control).Name = (string)name; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size size)
        { ((Control)control).Size = size; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int tabIndex)
        { ((Control)control).TabIndex = tabIndex; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object groupBox, bool tabStop)
        { ((GroupBox)groupBox).TabStop = tabStop; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        { ((Control)control).Text = (string)text; }

        /// <summary>
        /// NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum and
        /// Maximum, so those bounds must be in place first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumericValue(object numeric, decimal value)
        { ((NumericUpDown)numeric).Value = value; }

        /// <summary>
        /// With DropDownList the user can only pick listed items and cannot type free text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownStyle(object comboBox, ComboBoxStyle style)
        { ((ComboBox)comboBox).DropDownStyle = style; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool enabled)
        { ((ListControl)listControl).FormattingEnabled = enabled; }

        /// <summary>
        /// Tag holds any object for the caller's own use; Windows Forms does not read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTag(object control, object tag)
        { ((Control)control).Tag = tag; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool autoSize)
        { ((Control)control).AutoSize = autoSize; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool use)
        { ((ButtonBase)button).UseVisualStyleBackColor = use; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelPadding(object linkLabel, Padding padding)
        { ((LinkLabel)linkLabel).Padding = padding; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelTabStop(object linkLabel, bool tabStop)
        { ((LinkLabel)linkLabel).TabStop = tabStop; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object label, ContentAlignment alignment)
        { ((Label)label).TextAlign = alignment; }
        /// <summary>
        /// The handler must already be a LinkLabelLinkClickedEventHandler; a delegate of another
        /// type with the same signature fails the cast. Each call adds a subscription, so two calls
        /// make the handler run twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        { ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler; }

        /// <summary>
        /// Fill spreads the columns across the grid width, replacing widths set through
        /// SetColumnWidth on columns that follow the grid's mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeColumnsMode(object grid, DataGridViewAutoSizeColumnsMode mode)
        { ((DataGridView)grid).AutoSizeColumnsMode = mode; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeRowsMode(object grid, DataGridViewAutoSizeRowsMode mode)
        { ((DataGridView)grid).AutoSizeRowsMode = mode; }
        /// <summary>
        /// SystemColors values follow the user's current color scheme instead of fixed RGB values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSystemControlColor()
        { return SystemColors.Control; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundColor(object grid, Color color)
        { ((DataGridView)grid).BackgroundColor = color; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object grid, BorderStyle borderStyle)
        { ((DataGridView)grid).BorderStyle = borderStyle; }
        /// <summary>
        /// The cell style setters only change the style object passed in; it shapes the grid once
        /// assigned through SetColumnHeadersDefaultCellStyle, SetRowHeadersDefaultCellStyle or
        /// SetDefaultCellStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellAlignment(object style, DataGridViewContentAlignment alignment)
        { ((DataGridViewCellStyle)style).Alignment = alignment; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellBackColor(object style, Color color)
        { ((DataGridViewCellStyle)style).BackColor = color; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellFont(object style, object font)
        { ((DataGridViewCellStyle)style).Font = (Font)font; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWindowTextColor()
        { return SystemColors.WindowText; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellForeColor(object style, Color color)
        { ((DataGridViewCellStyle)style).ForeColor = color; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightColor()
        { return SystemColors.Highlight; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionBackColor(object style, Color color)
        { ((DataGridViewCellStyle)style).SelectionBackColor = color; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightTextColor()
        { return SystemColors.HighlightText; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionForeColor(object style, Color color)
        { ((DataGridViewCellStyle)style).SelectionForeColor = color; }
        /// <summary>
        /// True wraps long text inside the cell, False keeps it on one line, and NotSet takes the
        /// setting from the enclosing style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWrapMode(object style, DataGridViewTriState wrapMode)
        { ((DataGridViewCellStyle)style).WrapMode = wrapMode; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersDefaultCellStyle(object grid, object style)
        { ((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)style; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode)
        { ((DataGridView)grid).ColumnHeadersHeightSizeMode = mode; }
        /// <summary>
        /// The returned collection is what AddColumnRange appends to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object grid)
        { return ((DataGridView)grid).Columns; }
        /// <summary>
        /// Columns are appended in array order, which is also their display order unless
        /// DisplayIndex is changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnRange(object columns, object range)
        { ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersDefaultCellStyle(object grid, object style)
        { ((DataGridView)grid).RowHeadersDefaultCellStyle = (DataGridViewCellStyle)style; }
        /// <summary>
        /// The template shapes rows created afterwards, so its height must be set before rows are
        /// added or bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object grid)
        { return ((DataGridView)grid).RowTemplate; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object row, int height)
        { ((DataGridViewRow)row).Height = height; }

        /// <summary>
        /// DataBindingComplete fires after each change of data source or its contents, so the
        /// handler can run many times.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDataBindingCompleteHandler(object grid, object handler)
        { ((DataGridView)grid).DataBindingComplete += (DataGridViewBindingCompleteEventHandler)handler; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditingControlShowingHandler(object grid, object handler)
        { ((DataGridView)grid).EditingControlShowing += (DataGridViewEditingControlShowingEventHandler)handler; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRowPostPaintHandler(object grid, object handler)
        { ((DataGridView)grid).RowPostPaint += (DataGridViewRowPostPaintEventHandler)handler; }
        /// <summary>
        /// The column shows the source property with this name; with auto generation off, only
        /// columns given a property name show bound data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataPropertyName(object column, object propertyName)
        { ((DataGridViewColumn)column).DataPropertyName = (string)propertyName; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object column, object headerText)
        { ((DataGridViewColumn)column).HeaderText = (string)headerText; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        { ((DataGridViewColumn)column).Name = (string)name; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int width)
        { ((DataGridViewColumn)column).Width = width; }
        /// <summary>
        /// The null value is what the cell shows when its value is null or DBNull.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullValue(object style, object nullValue)
        { ((DataGridViewCellStyle)style).NullValue = nullValue; }
        /// <summary>
        /// DataGridViewBand is the common base of columns and rows, so either may be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultCellStyle(object band, object style)
        { ((DataGridViewBand)band).DefaultCellStyle = (DataGridViewCellStyle)style; }
        /// <summary>
        /// Items fills the drop-down of every cell in the column; a cell value missing from it
        /// raises the grid's DataError event when shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object column)
        { return ((DataGridViewComboBoxColumn)column).Items; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItemRange(object items, object range)
        { ((DataGridViewComboBoxCell.ObjectCollection)items).AddRange((object[])range); }

        /// <summary>
        /// Indeterminate can be set even on a two-state box; ThreeState only decides whether a
        /// click can reach that state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object checkBox, CheckState state)
        { ((CheckBox)checkBox).CheckState = state; }

        /// <summary>
        /// Together with SetAutoScaleMode this records the design-time font or DPI measure that
        /// run-time scaling compares against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        { ((ContainerControl)container).AutoScaleDimensions = dimensions; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        { ((ContainerControl)container).AutoScaleMode = mode; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlIdentifier(object control, object name)
        { ((Control)control).Name = (string)name; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        { ((Control)control).Size = size; }
        /// <summary>
        /// With false, pending layout is not applied at once; PerformControlLayout can then force
        /// it a single time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        { ((Control)control).ResumeLayout(performLayout); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        { ((Control)control).PerformLayout(); }

        /// <summary>
        /// Closes the initialization opened by BeginInitialize, at which point deferred settings
        /// take effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object component)
        { ((ISupportInitialize)component).EndInit(); }

        /// <summary>
        /// Same body as ResumeControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutDeferred(object control, bool performLayout)
        { ((Control)control).ResumeLayout(performLayout); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCfgItemName(object item)
        { return ((RaldaZa.QD2013.QDCommon.CfgItem)item).Name; }

        /// <summary>
        /// Hands the string to AppWorkspace1.ComputeStringHash and returns its unsigned result
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint HashString(object text)
        { return RaldaZa.QD2013.AppWorkspace1.ComputeStringHash(((string)text)); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCfgItemItems(object item)
        { return ((RaldaZa.QD2013.QDCommon.CfgItem)item).Items; }

        /// <summary>
        /// Empty entries are kept: "a,,b" split on ',' gives "a", "" and "b"; a null or empty
        /// separator array splits on white space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object text, object separators)
        { return ((string)text).Split((char[])separators); }

        /// <summary>
        /// True for null and for a zero-length string; a string of spaces counts as non-empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsStringNullOrEmpty(object text)
        { return string.IsNullOrEmpty(((string)text)); }

        /// <summary>
        /// Writes the code into the MC property of the GcKeyValue, leaving its Value alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeyValueCode(object keyValue, object code)
        { ((RaldaZa.QD2013.Model.GcKeyValue)keyValue).MC = (string)code; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeyValueValue(object keyValue, object value)
        { ((RaldaZa.QD2013.Model.GcKeyValue)keyValue).Value = (string)value; }

        /// <summary>
        /// This must be set to false before SetDataSource, or binding adds a column for every
        /// source property and those columns stay after a later change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoGenerateColumns(object grid, bool autoGenerate)
        { ((DataGridView)grid).AutoGenerateColumns = autoGenerate; }
        /// <summary>
        /// A new source rebinds the grid, replacing the rows of any previous source and raising
        /// DataBindingComplete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataSource(object grid, object dataSource)
        { ((DataGridView)grid).DataSource = dataSource; }
    }
}
