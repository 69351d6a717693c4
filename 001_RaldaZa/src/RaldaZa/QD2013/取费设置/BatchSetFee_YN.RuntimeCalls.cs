/*
 * Wraps single framework and model operations in small methods of the BatchSetFee_YN form class,
 * each taking object parameters, casting them to the concrete type and forwarding to one member.
 * The casts are where types get checked: a wrong type throws InvalidCastException, and a null
 * target throws NullReferenceException when the member is used. Every wrapper carries NoInlining,
 * so the JIT keeps each one as its own call instead of merging it into the caller. Some wrappers
 * come in pairs that must be called in order, such as begin/end load, enumerator
 * step/read/dispose, and file-exists/load/save. Disabling warning 1591 stops missing-XML-comment
 * warnings for these internal members.
 */
#pragma warning disable 1591

namespace RaldaZa.QD2013.取费设置
{
	partial class BatchSetFee_YN
	{
		
		/// <summary>
		/// Compares the prop's MC with the field name of the column that currently has focus in
		/// tlBatchConfigs. The match is ordinal and case-sensitive, so a prop "Rate" and a column
		/// field "rate" do not match. If no column has focus, FocusedColumn is null and reading its
		/// FieldName throws NullReferenceException, so call this only while a column is focused.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		private bool IsFocusedColumnProp(global::RaldaZa.QD2013.Model.GcProp a)

		{

			// Calls run from the inside out: focused column, then its FieldName, then the
			// comparison against GetMC, which reads the prop as a GcKeyValue.
			return StringEquals( GetMC( a ), GetColumnFieldName( GetFocusedColumn( tlBatchConfigs ) ) );

		}
		
		/// <summary>
		/// Has the same body as IsFocusedColumnProp and gives the same result for the same prop and
		/// focus state, but it is a separate method, so the edit path can be changed without
		/// affecting the other caller.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

		private bool IsFocusedColumnPropForEdit(global::RaldaZa.QD2013.Model.GcProp a)

		{

			return StringEquals( GetMC( a ), GetColumnFieldName( GetFocusedColumn( tlBatchConfigs ) ) );

		}

		
/// <summary>
/// Returns a constant through a non-inlined call, so a condition written with it is decided at run
/// time by the call rather than folded away by the JIT.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static bool AlwaysTrue() { return true; }
/// <summary>
/// Counterpart of AlwaysTrue. Every call returns false.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static bool AlwaysFalse() { return false; }
/// <summary>
/// Returns the running AppDomain as object. GetBaseDirectory expects exactly this value and casts
/// it back.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetCurrentDomain() { return global::System.AppDomain.CurrentDomain; }
/// <summary>
/// Reads the directory the AppDomain resolves assemblies from. The value is typed string but
/// returned as object, ready to pass as the first part to CombinePath.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetBaseDirectory( object a ) { return ((global::System.AppDomain)a).BaseDirectory; }
/// <summary>
/// Returns AppSetting.CurProvince boxed as object. If it goes into CombinePath, that method casts
/// it to string, so a non-string value throws there.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetCurProvince() { return global::RaldaZa.QD2013.QDCommon.AppSetting.CurProvince; }
/// <summary>
/// Joins four string parts with Path.Combine. For example "C:\App", "Cfg", "YN" and "fee.xml" give
/// "C:\App\Cfg\YN\fee.xml". If a later part is a rooted path, the parts before it are dropped, and
/// a null part throws ArgumentNullException.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object CombinePath( object a, object b, object c, object d ) { return global::System.IO.Path.Combine((string)a, (string)b, (string)c, (string)d); }
/// <summary>
/// Sets horizontal text alignment on a StringFormat. Together with SetLineAlignment and SetTrimming
/// it configures one format object before it is used for drawing.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetAlignment( object a, global::System.Drawing.StringAlignment b ) { ((global::System.Drawing.StringFormat)a).Alignment = b; }
/// <summary>
/// Sets vertical alignment on the same StringFormat, for example Center to center text within its
/// row height.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetLineAlignment( object a, global::System.Drawing.StringAlignment b ) { ((global::System.Drawing.StringFormat)a).LineAlignment = b; }
/// <summary>
/// Sets how drawn text is cut off when it does not fit its layout rectangle.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetTrimming( object a, global::System.Drawing.StringTrimming b ) { ((global::System.Drawing.StringFormat)a).Trimming = b; }
/// <summary>
/// Delegate.Combine returns the other argument when one is null and null when both are null. The
/// caller can therefore start from a null delegate and combine handlers into it, then cast the
/// result back to the delegate type.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object CombineDelegates( object a, object b ) { return global::System.Delegate.Combine((global::System.Delegate)a, (global::System.Delegate)b); }
/// <summary>
/// Uses the string == operator, which compares ordinally and accepts nulls. Two nulls give true and
/// one null gives false without throwing, unlike InstanceEquals.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static bool StringEquals( object a, object b ) { return (string)a == (string)b; }
/// <summary>
/// Setting Enabled false also disables the control's children in WinForms.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetEnabled( object a, bool b ) { ((global::System.Windows.Forms.Control)a).Enabled = b; }
/// <summary>
/// Setting Visible true only shows the control if its parent is also visible.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetVisible( object a, bool b ) { ((global::System.Windows.Forms.Control)a).Visible = b; }
/// <summary>
/// File.Exists returns false rather than throwing for null, empty or malformed paths and for files
/// that cannot be accessed. Checking it before LoadXElement avoids a load exception when the file
/// is missing.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static bool FileExists( object a ) { return global::System.IO.File.Exists((string)a); }
/// <summary>
/// Reads and parses the whole XML file into memory. It throws on a missing file or malformed XML,
/// and the returned root can later be written back with SaveXElement.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object LoadXElement( object a ) { return global::System.Xml.Linq.XElement.Load((string)a); }
/// <summary>
/// Converts a string to an XName through the implicit conversion, which gives a name with no
/// namespace. GetAttribute uses this result as its lookup key.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object ToXName( object a ) { return (global::System.Xml.Linq.XName)(string)a; }
/// <summary>
/// Looks up an attribute by name on the element itself, not on descendants. It returns null when
/// the attribute is absent, so check the result before passing it to GetAttributeValue or
/// SetAttributeValue.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetAttribute( object a, object b ) { return ((global::System.Xml.Linq.XElement)a).Attribute((global::System.Xml.Linq.XName)b); }
/// <summary>
/// Reads the attribute's text. A null attribute from a failed lookup throws NullReferenceException
/// here.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetAttributeValue( object a ) { return ((global::System.Xml.Linq.XAttribute)a).Value; }
/// <summary>
/// Moves the enumerator one step. It must return true before GetCurrent reads a valid item, and
/// false means the sequence has ended.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static bool MoveNext( object a ) { return ((global::System.Collections.IEnumerator)a).MoveNext(); }
/// <summary>
/// Releases the enumerator or other disposable object after use. It throws if the object does not
/// implement IDisposable.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void DisposeObject( object a ) { ((global::System.IDisposable)a).Dispose(); }
/// <summary>
/// Returns the whole item collection of the CheckedListBox, checked or not, to be read with
/// GetListItem and GetListItemCount.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetCheckedListItems( object a ) { return ((global::System.Windows.Forms.CheckedListBox)a).Items; }
/// <summary>
/// Reads the item at a zero-based index. An index at or past GetListItemCount throws
/// ArgumentOutOfRangeException, so a loop runs from 0 to count minus one.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetListItem( object a, int b ) { return ((global::System.Windows.Forms.ListBox.ObjectCollection)a)[b]; }
/// <summary>
/// Checks or unchecks the item at index b. The index follows the same zero-based range as
/// GetListItem.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetItemChecked( object a, int b, bool c ) { ((global::System.Windows.Forms.CheckedListBox)a).SetItemChecked(b, c); }
/// <summary>
/// Gives the number of items, used as the exclusive upper bound when indexing with GetListItem or
/// SetItemChecked.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static int GetListItemCount( object a ) { return ((global::System.Windows.Forms.ListBox.ObjectCollection)a).Count; }
/// <summary>
/// Overwrites the attribute's text in memory only. The change reaches disk only after SaveXElement
/// writes the element to a path.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetAttributeValue( object a, object b ) { ((global::System.Xml.Linq.XAttribute)a).Value = (string)b; }
/// <summary>
/// Writes the element and all its children to the file path, replacing any existing file.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SaveXElement( object a, object b ) { ((global::System.Xml.Linq.XElement)a).Save((string)b); }
/// <summary>
/// Disposes the memento monitor, ending the scope it opened.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void DisposeMementoMonitor( object a ) { ((global::RaldaZa.QD2013.Model.GenAndSetMementoMonitor)a).Dispose(); }
/// <summary>
/// Starts a batch of unbound node changes on the TreeList. It must be balanced by EndUnboundLoad,
/// or the list stays in load mode and does not refresh.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void BeginUnboundLoad( object a ) { ((global::DevExpress.XtraTreeList.TreeList)a).BeginUnboundLoad(); }
/// <summary>
/// Clears node tags through TreeListToolV3.ClearNodeTags before the nodes themselves are removed.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void ClearNodeTags( object a ) { TreeListToolV3.ClearNodeTags((global::DevExpress.XtraTreeList.TreeList)a); }
/// <summary>
/// Removes all nodes but keeps columns and bands in place.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void ClearNodes( object a ) { ((global::DevExpress.XtraTreeList.TreeList)a).ClearNodes(); }
/// <summary>
/// Reads the Document from the workspace interface. The cast throws if the object is not an
/// IDocumentWorkspace.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetDocument( object a ) { return ((IDocumentWorkspace)a).Document; }
/// <summary>
/// Expands every node so nested levels are visible after loading.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void ExpandAllNodes( object a ) { ((global::DevExpress.XtraTreeList.TreeList)a).ExpandAll(); }
/// <summary>
/// Closes the batch that BeginUnboundLoad opened, letting the TreeList rebuild and redraw once.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void EndUnboundLoad( object a ) { ((global::DevExpress.XtraTreeList.TreeList)a).EndUnboundLoad(); }
/// <summary>
/// Returns true for both null and "", so callers need only this check before SplitString to avoid a
/// NullReferenceException.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static bool IsNullOrEmpty( object a ) { return string.IsNullOrEmpty((string)a); }
/// <summary>
/// Splits on any of the characters in the array b and keeps empty entries. For example "a,,b" split
/// on ',' gives "a", "" and "b".
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object SplitString( object a, object b ) { return ((string)a).Split((char[])b); }
/// <summary>
/// Creates a Graphics for the control's surface. The caller owns it and should release it with
/// DisposeObject once measuring is done.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object CreateControlGraphics( object a ) { return ((global::System.Windows.Forms.Control)a).CreateGraphics(); }
/// <summary>
/// Removes leading and trailing white space. A null string throws NullReferenceException.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object TrimString( object a ) { return ((string)a).Trim(); }
/// <summary>
/// Returns the control's effective font, which is inherited from the parent when not set.
/// MeasureText uses it to size text.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetControlFont( object a ) { return ((global::System.Windows.Forms.Control)a).Font; }
/// <summary>
/// Measures the string in the given font on the given Graphics, returning width and height as
/// floats. The width can be rounded to set a column wide enough for its caption.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static global::System.Drawing.SizeF MeasureText( object a, object b, object c ) { return ((global::System.Drawing.Graphics)a).MeasureString((string)b, (global::System.Drawing.Font)c); }
/// <summary>
/// Counts the entries of a Dictionary keyed by string with GcProp values. The cast throws if the
/// object is a different dictionary type.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static int GetPropDictionaryCount( object a ) { return ((global::System.Collections.Generic.Dictionary<string, global::RaldaZa.QD2013.Model.GcProp>)a).Count; }
/// <summary>
/// Adds a band to the TreeList through TreeListExtension.AddBand, under the parent band b, and
/// returns the new band so columns can be placed under it.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object AddBand( object a, object b, object c, object d, bool e, bool f, int g ) { return global::RaldaZa.UIControl.TreeListExtension.AddBand((global::DevExpress.XtraTreeList.TreeList)a, (global::DevExpress.XtraTreeList.Columns.TreeListBand)b, (string)c, (string)d, e, f, g); }
/// <summary>
/// Returns the ValueList of a GcKeyValue, which can feed a combo box's items.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetValueList( object a ) { return ((global::RaldaZa.QD2013.Model.GcKeyValue)a).ValueList; }
/// <summary>
/// Reads the Value of a GcKeyValue, boxed as object.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetKeyValue( object a ) { return ((global::RaldaZa.QD2013.Model.GcKeyValue)a).Value; }
/// <summary>
/// Reads the band's CustomizationCaption, the text used for it in customization.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetBandCustomizationCaption( object a ) { return ((global::DevExpress.XtraTreeList.Columns.TreeListBand)a).CustomizationCaption; }
/// <summary>
/// Adds a column under band b through TreeListExtension.AddColumn, passing the ten arguments
/// straight through, and returns the created column.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object AddColumn( object a, object b, object c, object d, object e, bool f, object g, int h, bool i, int j ) { return global::RaldaZa.UIControl.TreeListExtension.AddColumn((global::DevExpress.XtraTreeList.TreeList)a, (global::DevExpress.XtraTreeList.Columns.TreeListBand)b, (string)c, (string)d, (string)e, f, (string)g, h, i, j); }
/// <summary>
/// Reads a column's current width in pixels, for comparing with a measured text width before
/// widening it.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static int GetColumnWidth( object a ) { return ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)a).Width; }
/// <summary>
/// Sets a column's width in pixels.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetColumnWidth( object a, int b ) { ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)a).Width = b; }
/// <summary>
/// Sets the field a column binds to. GetColumnFieldName reads this back and IsFocusedColumnProp
/// compares it with a prop's MC, so the two must be spelled exactly alike.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetColumnFieldName( object a, object b ) { ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)a).FieldName = (string)b; }
/// <summary>
/// Sets how the button edit's text box behaves, for example whether typing is allowed.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetTextEditStyle( object a, global::DevExpress.XtraEditors.Controls.TextEditStyles b ) { ((global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)a).TextEditStyle = b; }
/// <summary>
/// Sets the control height in pixels.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetControlHeight( object a, int b ) { ((global::System.Windows.Forms.Control)a).Height = b; }
/// <summary>
/// Sets the control width in pixels.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetControlWidth( object a, int b ) { ((global::System.Windows.Forms.Control)a).Width = b; }
/// <summary>
/// Attaches the container control that the popup edit shows when it opens.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetPopupControl( object a, object b ) { ((global::DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit)a).PopupControl = (global::DevExpress.XtraEditors.PopupContainerControl)b; }
/// <summary>
/// Adds a Closed handler to the popup repository item. Each call adds another subscription, so
/// repeated calls run the handler more than once.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void AddPopupClosedHandler( object a, object b ) { ((global::DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)a).Closed += (global::DevExpress.XtraEditors.Controls.ClosedEventHandler)b; }
/// <summary>
/// Adds a Popup handler, raised when the popup opens. Repeated calls stack subscriptions just like
/// Closed.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void AddPopupHandler( object a, object b ) { ((global::DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)a).Popup += (global::System.EventHandler)b; }
/// <summary>
/// Assigns the repository editor that cells in this column use for editing.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetColumnEdit( object a, object b ) { ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)a).ColumnEdit = (global::DevExpress.XtraEditors.Repository.RepositoryItem)b; }
/// <summary>
/// Returns the combo repository item's item collection, which AddComboBoxItems fills.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetComboBoxItems( object a ) { return ((global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox)a).Items; }
/// <summary>
/// Adds all the array's items at once. Through array covariance a string array passes the cast,
/// while an array of value types throws.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void AddComboBoxItems( object a, object b ) { ((global::DevExpress.XtraEditors.Controls.ComboBoxItemCollection)a).AddRange((object[])b); }
/// <summary>
/// Returns the TreeList's band collection, which ClearCollection can empty before bands are
/// rebuilt.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetBands( object a ) { return ((global::DevExpress.XtraTreeList.TreeList)a).Bands; }
/// <summary>
/// Empties any CollectionBase, such as the band collection.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void ClearCollection( object a ) { ((global::System.Collections.CollectionBase)a).Clear(); }
/// <summary>
/// Returns the TreeList view options, which SetShowColumns changes.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetOptionsView( object a ) { return ((global::DevExpress.XtraTreeList.TreeList)a).OptionsView; }
/// <summary>
/// Turns the column header row on or off.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetShowColumns( object a, bool b ) { ((global::DevExpress.XtraTreeList.TreeListOptionsView)a).ShowColumns = b; }
/// <summary>
/// Counts the entries of a List of strings.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static int GetStringListCount( object a ) { return ((global::System.Collections.Generic.List<string>)a).Count; }
/// <summary>
/// Returns only the checked items, to be walked with GetCheckedItemsEnumerator.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetCheckedItems( object a ) { return ((global::System.Windows.Forms.CheckedListBox)a).CheckedItems; }
/// <summary>
/// Gets an enumerator over the checked items, to be used with MoveNext, GetCurrent and
/// DisposeObject in that order.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetCheckedItemsEnumerator( object a ) { return ((global::System.Windows.Forms.CheckedListBox.CheckedItemCollection)a).GetEnumerator(); }
/// <summary>
/// Reads the item the enumerator points at. It is valid only after MoveNext has returned true.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetCurrent( object a ) { return ((global::System.Collections.IEnumerator)a).Current; }
/// <summary>
/// Returns the Properties of a PopupContainerEdit editor instance, from which GetPopupControl reads
/// the attached container.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetPopupContainerProperties( object a ) { return ((global::DevExpress.XtraEditors.PopupContainerEdit)a).Properties; }
/// <summary>
/// Returns the popup container attached to the repository item, or null if none was set.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetPopupControl( object a ) { return ((global::DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit)a).PopupControl; }
/// <summary>
/// Returns the node that has focus, or null when the TreeList has no focused node.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetFocusedNode( object a ) { return ((global::DevExpress.XtraTreeList.TreeList)a).FocusedNode; }
/// <summary>
/// Returns the column that has focus, which can be null. IsFocusedColumnProp passes it on without
/// checking.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetFocusedColumn( object a ) { return ((global::DevExpress.XtraTreeList.TreeList)a).FocusedColumn; }
/// <summary>
/// Reads a column's bound field name. A null column throws NullReferenceException here.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetColumnFieldName( object a ) { return ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)a).FieldName; }
/// <summary>
/// Returns the control's child collection, for ClearControls and AddControl.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetControls( object a ) { return ((global::System.Windows.Forms.Control)a).Controls; }
/// <summary>
/// Removes all child controls from the collection. The removed controls are not disposed by this
/// call.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void ClearControls( object a ) { ((global::System.Windows.Forms.Control.ControlCollection)a).Clear(); }
/// <summary>
/// Sets the docking style, for example Fill to make a control take all of its parent's client area.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetDock( object a, global::System.Windows.Forms.DockStyle b ) { ((global::System.Windows.Forms.Control)a).Dock = b; }
/// <summary>
/// Adds a child control to the collection, which makes the collection's owner its parent.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void AddControl( object a, object b ) { ((global::System.Windows.Forms.Control.ControlCollection)a).Add((global::System.Windows.Forms.Control)b); }
/// <summary>
/// Subscribes to NodeMouseClick on a standard TreeView. Each call adds another subscription.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void AddNodeMouseClickHandler( object a, object b ) { ((global::System.Windows.Forms.TreeView)a).NodeMouseClick += (global::System.Windows.Forms.TreeNodeMouseClickEventHandler)b; }
/// <summary>
/// Reads a TreeList node's Tag. It is null once ClearNodeTags has run over that list.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetNodeTag( object a ) { return ((global::DevExpress.XtraTreeList.Nodes.TreeListNode)a).Tag; }
/// <summary>
/// Stops the TreeView from redrawing while nodes are added. It must be paired with
/// EndTreeViewUpdate.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void BeginTreeViewUpdate( object a ) { ((global::System.Windows.Forms.TreeView)a).BeginUpdate(); }
/// <summary>
/// Returns the TreeView's root node collection, where AddTreeNode puts top-level nodes.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetTreeViewNodes( object a ) { return ((global::System.Windows.Forms.TreeView)a).Nodes; }
/// <summary>
/// Adds a node with the given text to the collection and returns the new node, whose own collection
/// comes from GetChildNodes.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object AddTreeNode( object a, object b ) { return ((global::System.Windows.Forms.TreeNodeCollection)a).Add((string)b); }
/// <summary>
/// Returns a node's child collection, used to build the next level under it.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetChildNodes( object a ) { return ((global::System.Windows.Forms.TreeNode)a).Nodes; }
/// <summary>
/// Ends the update that BeginTreeViewUpdate started and redraws the TreeView once.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void EndTreeViewUpdate( object a ) { ((global::System.Windows.Forms.TreeView)a).EndUpdate(); }
/// <summary>
/// Expands every node of the TreeView.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void ExpandTreeView( object a ) { ((global::System.Windows.Forms.TreeView)a).ExpandAll(); }
/// <summary>
/// Reads the node that was clicked from NodeMouseClick event arguments.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetClickedNode( object a ) { return ((global::System.Windows.Forms.TreeNodeMouseClickEventArgs)a).Node; }
/// <summary>
/// Gives the node depth: 0 for a root, 1 for its child and so on, which tells a click handler which
/// level was chosen.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static int GetNodeLevel( object a ) { return ((global::System.Windows.Forms.TreeNode)a).Level; }
/// <summary>
/// Returns the parent node, which is null for a root node.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetParentNode( object a ) { return ((global::System.Windows.Forms.TreeNode)a).Parent; }
/// <summary>
/// Reads the node's display text.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetNodeText( object a ) { return ((global::System.Windows.Forms.TreeNode)a).Text; }
/// <summary>
/// Closes the editor's open popup. ClosePopup is a PopupBaseEdit member, so editors derived from it
/// pass the cast.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void ClosePopup( object a ) { ((global::DevExpress.XtraEditors.PopupBaseEdit)a).ClosePopup(); }
/// <summary>
/// Invalidates the control and repaints it straight away.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void RefreshControl( object a ) { ((global::System.Windows.Forms.Control)a).Refresh(); }
/// <summary>
/// Reads the node from CxNodeBaseEventArgs.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetEventNode( object a ) { return ((global::RaldaZa.UIControl.CxNodeBaseEventArgs)a).Node; }
/// <summary>
/// Reads the column from the same event arguments. Together with GetEventNode it identifies the
/// cell an event is about.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetEventColumn( object a ) { return ((global::RaldaZa.UIControl.CxNodeBaseEventArgs)a).Column; }
/// <summary>
/// Reads the column's custom category through TreeListColumnExtensions.GetCustomCategory.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetCustomCategory( object a ) { return global::RaldaZa.UIControl.TreeListColumnExtensions.GetCustomCategory((global::DevExpress.XtraTreeList.Columns.TreeListColumn)a); }
/// <summary>
/// Reads the Name of a model Element.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetElementName( object a ) { return ((global::RaldaZa.QD2013.Model.Element)a).Name; }
/// <summary>
/// Writes the value a cell should show into GetNodeValueEventArgs.Val, for the code that raised the
/// event to read back.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static void SetNodeValue( object a, object b ) { ((global::RaldaZa.UIControl.GetNodeValueEventArgs)a).Val = b; }
/// <summary>
/// Returns the PropItems of a GcCatalog.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetPropItems( object a ) { return ((global::RaldaZa.QD2013.Model.GcCatalog)a).PropItems; }
/// <summary>
/// Reads the MC key of a GcKeyValue. IsFocusedColumnProp compares it against column field names.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetMC( object a ) { return ((global::RaldaZa.QD2013.Model.GcKeyValue)a).MC; }
/// <summary>
/// Calls string.Equals on a, an ordinal comparison. Unlike StringEquals, a null a throws
/// NullReferenceException, while a null b only returns false.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static bool InstanceEquals( object a, object b ) { return ((string)a).Equals((string)b); }
/// <summary>
/// Returns the FlTable of a GcCatalog, whose entries GetFlName and GetFlRate read as FlBaseItem.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetFlTable( object a ) { return ((global::RaldaZa.QD2013.Model.GcCatalog)a).FlTable; }
/// <summary>
/// Reads the Mc text of an FlBaseItem.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetFlName( object a ) { return ((global::RaldaZa.QD2013.Model.FlBaseItem)a).Mc; }
/// <summary>
/// Reads Fl, the double field of an FlBaseItem.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static double GetFlRate( object a ) { return ((global::RaldaZa.QD2013.Model.FlBaseItem)a).Fl; }
/// <summary>
/// Reads the value supplied in SetNodeValueEventArgs.Val, the counterpart of SetNodeValue.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetSetNodeValue( object a ) { return ((global::RaldaZa.UIControl.SetNodeValueEventArgs)a).Val; }
/// <summary>
/// Returns the value of the focused cell, which is the focused node at the focused column, boxed as
/// object.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]

internal static object GetFocusedValue( object a ) { return ((global::DevExpress.XtraTreeList.TreeList)a).FocusedValue; }
}
}

#pragma warning restore 1591
