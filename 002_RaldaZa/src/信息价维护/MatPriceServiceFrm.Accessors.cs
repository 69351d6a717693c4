/*
 * Gives MatPriceServiceFrm a flat set of static forwarders. Each one casts its object arguments to
 * a single concrete type, then does one property read or write, one method call or one library
 * call, and returns the result as object or as a primitive. The helpers fall into groups: material
 * price records, tree list events and nodes, folder and file listing, an XML document loaded from
 * the application folder, file and message dialogs, DataTable reshaping, and area and name
 * settings handed to child forms. No helper keeps state or checks its input. A wrong runtime type
 * throws InvalidCastException, a null target throws at the member access, and a null string
 * argument is passed on unchanged. NoInlining keeps every helper a separate call.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Data;
using RaldaZa.QD2013.Data.Entity;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using QDDocument;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using 信息价维护.OtherFrm;

namespace 信息价维护
{
    public partial class MatPriceServiceFrm : Form
    {
        /// <summary>
        /// Writes the PYM text onto a material record. The second argument must be a string or
        /// null, since any other type fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaterialPym(object a, object b)
        {
            ((XXJMaterialData)a).PYM = (string)b;
        }

        /// <summary>
        /// Returns the event's Node typed as object, so the caller must cast it back before using
        /// node members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventNode(object a)
        {
            return ((CxNodeBaseEventArgs)a).Node;
        }

        /// <summary>
        /// Tag is an untyped slot on a tree list node and is null when nothing has been attached to
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeListNodeTag(object a)
        {
            return ((TreeListNode)a).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventColumn(object a)
        {
            return ((CxNodeBaseEventArgs)a).Column;
        }

        /// <summary>
        /// The column's FieldName comes back boxed as object, so it has to be cast to string again
        /// before use, as GetStringHash does with its own argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnFieldName(object a)
        {
            return ((TreeListColumn)a).FieldName;
        }

        /// <summary>
        /// Passes the string to StringHashHelper.ComputeStringHash and returns its unsigned 32-bit
        /// result. A null reference passes the cast unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetStringHash(object a)
        {
            return StringHashHelper.ComputeStringHash((string)a);
        }

        /// <summary>
        /// Stores the value on the GetNodeValueEventArgs the handler received. The value keeps its
        /// runtime type, so a double assigned here ends up boxed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGetNodeValue(object a, object b)
        {
            ((GetNodeValueEventArgs)a).Val = b;
        }

        /// <summary>
        /// Unlike most readers in this group, DJ comes back as a plain double, so the caller has
        /// nothing to unbox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMaterialDj(object a)
        {
            return ((XXJMaterialData)a).DJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaterialLb(object a)
        {
            return ((XXJMaterialData)a).LB;
        }

        /// <summary>
        /// SQFDJ is returned as object, so a caller doing arithmetic on it has to convert it first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaterialSqfdj(object a)
        {
            return ((XXJMaterialData)a).SQFDJ;
        }

        /// <summary>
        /// Val arrives typed as object, so an edited cell value needs converting, for example
        /// through ToStr, before it can be stored as text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSetNodeValue(object a)
        {
            return ((SetNodeValueEventArgs)a).Val;
        }

        /// <summary>
        /// Forwards two strings and the record to XxjDbHelper.XXJUpdate2 and returns its bool. The
        /// record is cast to the IMaterialData interface, so any implementation passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UpdateXxjMaterial(object a, object b, object c)
        {
            return XxjDbHelper.XXJUpdate2((string)a, (IMaterialData)b, (string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStr(object a)
        {
            return ObjExtension.ToStr(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullName(object a)
        {
            return ((FileSystemInfo)a).FullName;
        }

        /// <summary>
        /// GetDirectories lists only the folder's immediate subfolders, not deeper levels. It
        /// throws DirectoryNotFoundException when the folder is missing. The DirectoryInfo[] is
        /// returned as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectories(object a)
        {
            return ((DirectoryInfo)a).GetDirectories();
        }

        /// <summary>
        /// Like GetDirectories, this lists only the folder's own files, of every extension, as a
        /// FileInfo[] returned as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFiles(object a)
        {
            return ((DirectoryInfo)a).GetFiles();
        }

        /// <summary>
        /// Extension includes the leading dot and keeps the name's casing, so "prices.XLS" yields
        /// ".XLS". A name without a dot yields an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExtension(object a)
        {
            return ((FileSystemInfo)a).Extension;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboSelectedItem(object a)
        {
            return ((ToolStripComboBox)a).SelectedItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentDomain()
        {
            return AppDomain.CurrentDomain;
        }

        /// <summary>
        /// BaseDirectory is the folder the application was started from, read from the domain that
        /// GetCurrentDomain returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaseDirectory(object a)
        {
            return ((AppDomain)a).BaseDirectory;
        }

        /// <summary>
        /// Plain concatenation that inserts no path separator, so a relative name appended to a
        /// directory depends on the directory text already ending in one. A null operand counts as
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object a, object b)
        {
            return (string)a + (string)b;
        }

        /// <summary>
        /// XDocument.Load reads the whole file at once and throws if the file is missing or the XML
        /// is malformed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadXDocument(object a)
        {
            return XDocument.Load((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXDocumentRoot(object a)
        {
            return ((XDocument)a).Root;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAttribAsString(object a, object b)
        {
            return ((XElement)a).AttribAsString((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringHasValue(object a)
        {
            return ((string)a).IsNotNullOrEmpty();
        }

        /// <summary>
        /// ShowDialog blocks until the form closes. Settings such as Area must therefore be
        /// assigned before this call for the form to see them while it is open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object a)
        {
            return ((Form)a).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ConfirmMessage(object a, object b, MessageBoxIcon c)
        {
            return SysUtils.CxMsgOk((string)a, (string)b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInfoPricePath(object a)
        {
            return ((InfoPrice)a).Path;
        }

        /// <summary>
        /// File.Delete raises no error when the file is already gone. It does throw when the file
        /// is read-only or held open elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object a)
        {
            File.Delete((string)a);
        }

        /// <summary>
        /// The filter is description and pattern pairs joined by '|', e.g. "Excel|*.xls". An odd
        /// number of parts throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object a, object b)
        {
            ((FileDialog)a).Filter = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object a)
        {
            return ((CommonDialog)a).ShowDialog();
        }

        /// <summary>
        /// FileName is only meaningful after ShowCommonDialog returned DialogResult.OK. After
        /// Cancel it still holds its earlier value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object a)
        {
            return ((FileDialog)a).FileName;
        }

        /// <summary>
        /// Path.GetFileName keeps only the text after the last directory separator, so a path
        /// ending in "\book.xls" gives "book.xls". Null gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object a)
        {
            return Path.GetFileName((string)a);
        }

        /// <summary>
        /// Fills placeholders {0} to {2} from the three values. A placeholder of {3} or higher
        /// throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatThree(object a, object b, object c, object d)
        {
            return string.Format((string)a, b, c, d);
        }

        /// <summary>
        /// The string inequality operator compares content ordinally and case-sensitively, so
        /// "A.xls" and "a.xls" count as different. Two nulls count as equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object a, object b)
        {
            return (string)a != (string)b;
        }

        /// <summary>
        /// GetFullPath resolves a relative path against the current working directory and collapses
        /// segments such as "..". This lets two spellings of one location compare equal under
        /// StringNotEquals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullPath(object a)
        {
            return Path.GetFullPath((string)a);
        }

        /// <summary>
        /// File.Copy without the overwrite flag throws IOException when the destination already
        /// exists, so an existing target has to be removed first, for example with DeleteFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFile(object a, object b)
        {
            File.Copy((string)a, (string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowMessage(object a, object b)
        {
            SysUtils.ShowCxMsg((string)a, (string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExcelImportArea(object a, object b)
        {
            ((ExcelImportFrm)a).Area = (string)b;
        }

        /// <summary>
        /// SelectedIndex is -1 when no item is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetComboSelectedIndex(object a)
        {
            return ((ToolStripComboBox)a).SelectedIndex;
        }

        /// <summary>
        /// BeginUpdate suspends repainting of the combo box. Each call needs a matching
        /// EndComboUpdate, or the list stays frozen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginComboUpdate(object a)
        {
            ((ToolStripComboBox)a).BeginUpdate();
        }

        /// <summary>
        /// Pairs with EndTreeListUpdate. Without the matching end call, the tree list keeps
        /// postponing its redraw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginTreeListUpdate(object a)
        {
            ((TreeList)a).BeginUpdate();
        }

        /// <summary>
        /// ExcelCoverFrm reads Area along with the two name settings below. Like the other
        /// child-form setters, these only take effect if assigned before the form is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExcelCoverArea(object a, object b)
        {
            ((ExcelCoverFrm)a).Area = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExcelCoverPreXxjName(object a, object b)
        {
            ((ExcelCoverFrm)a).PreXxjName = (string)b;
        }

        /// <summary>
        /// Split keeps empty entries, so "a,,b" split on ',' gives three parts with the middle one
        /// empty. Text with no separator gives a one-element array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitString(object a, object b)
        {
            return ((string)a).Split((char[])b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExcelCoverPreXxjNameExtention(object a, object b)
        {
            ((ExcelCoverFrm)a).PreXxjNameExtention = (string)b;
        }

        /// <summary>
        /// The indexer throws ArgumentOutOfRangeException for an index below zero or not less than
        /// the item count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItem(object a, int b)
        {
            return ((ComboBox.ObjectCollection)a)[b];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboSelectedItem(object a, object b)
        {
            ((ToolStripComboBox)a).SelectedItem = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndTreeListUpdate(object a)
        {
            ((TreeList)a).EndUpdate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndComboUpdate(object a)
        {
            ((ToolStripComboBox)a).EndUpdate();
        }

        /// <summary>
        /// Returns the button the user pressed, for instance DialogResult.Yes or DialogResult.No
        /// when MessageBoxButtons.YesNo is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object a, object b, MessageBoxButtons c)
        {
            return MessageBox.Show((string)a, (string)b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaterialZcDataNew(object a)
        {
            return ((MaterialNavigationManager)a).GetMaterialZcDataNew();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaterialData(object a)
        {
            return ((MaterialNavigationManager)a).GetMaterialData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object a)
        {
            return ((DataTable)a).Columns;
        }

        /// <summary>
        /// Removing a column shifts every later column down one index, so removing index 0 twice
        /// drops the first two columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveColumnAt(object a, int b)
        {
            ((DataColumnCollection)a).RemoveAt(b);
        }

        /// <summary>
        /// Copy duplicates both the schema and the rows. ClearTable removes the rows but keeps the
        /// columns, so copying before clearing preserves the old rows in the copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CopyTable(object a)
        {
            return ((DataTable)a).Copy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearTable(object a)
        {
            ((DataTable)a).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object a, object b, object c)
        {
            return (string)a + (string)b + (string)c;
        }

        /// <summary>
        /// The filter uses DataColumn expression syntax, with text values in single quotes. The
        /// result is a DataRow[], empty when nothing matches, and a malformed expression throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectRows(object a, object b)
        {
            return ((DataTable)a).Select((string)b);
        }

        /// <summary>
        /// Reads a cell by column position. A database null comes back as DBNull.Value, not as
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object a, int b)
        {
            return ((DataRow)a)[b];
        }

        /// <summary>
        /// int.Parse turns "12" into 12. It throws on null, on text that is not a whole number and
        /// on values outside the int range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object a)
        {
            return int.Parse((string)a);
        }

        /// <summary>
        /// string.Concat over objects turns null into empty text and other values into their
        /// ToString output, so (1, "-", null) gives "1-".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object a, object b, object c)
        {
            return string.Concat(a, b, c);
        }

        /// <summary>
        /// ImportRow copies the row's values and RowState into this table. The source row may
        /// belong to another table and stays there untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ImportRow(object a, object b)
        {
            ((DataTable)a).ImportRow((DataRow)b);
        }

        /// <summary>
        /// Writes a cell by column name. An unknown name throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object a, object b, object c)
        {
            ((DataRow)a)[(string)b] = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMaterialCount(object a)
        {
            return ((List<XXJMaterialData>)a).Count;
        }

        /// <summary>
        /// RemoveAt shifts later items down by one. Removing index 1 and then index 3 from five
        /// items removes the original items 1 and 4, not 1 and 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveMaterialAt(object a, int b)
        {
            ((List<XXJMaterialData>)a).RemoveAt(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearRows(object a)
        {
            ((DataRowCollection)a).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultView(object a)
        {
            return ((DataTable)a).DefaultView;
        }

        /// <summary>
        /// ToTable with distinct set to true keeps one row per combination of the listed columns,
        /// so rows (A,1), (A,1), (B,2) give two rows. The array names the columns kept, in that
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ViewToTable(object a, object b, bool c, object d)
        {
            return ((DataView)a).ToTable((string)b, c, (string[])d);
        }

        /// <summary>
        /// The midpoint mode decides exact halves: 2.5 rounded to 0 digits gives 3 with
        /// AwayFromZero and 2 with ToEven.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double a, int b, MidpointRounding c)
        {
            return Math.Round(a, b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetXxjbClbh(object a, object b)
        {
            ((XXJB)a).CLBH = (string)b;
        }

        /// <summary>
        /// Convert.ToDecimal returns 0 for a null string but throws FormatException for non-numeric
        /// text. Parsing follows the current culture's decimal separator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(object a)
        {
            return Convert.ToDecimal((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaterialImportArea(object a, object b)
        {
            ((MaterialImprotFrm)a).Area = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaterialImportPreXxjName(object a, object b)
        {
            ((MaterialImprotFrm)a).PreXxjName = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaterialImportPreXxjNameExtention(object a, object b)
        {
            ((MaterialImprotFrm)a).PreXxjNameExtention = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteAllMaterials(object a)
        {
            return ((XxjMaterialDataDb)a).DeleteAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeListNodes(object a)
        {
            return ((TreeList)a).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeListNodesEnumerator(object a)
        {
            return ((TreeListNodes)a).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatOne(object a, object b)
        {
            return string.Format((string)a, b);
        }

        /// <summary>
        /// TrimEnd strips any run of the given characters from the end only, so "1,2,3,," trimmed
        /// with ',' gives "1,2,3".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object a, object b)
        {
            return ((string)a).TrimEnd((char[])b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteMaterialsByList(object a, object b)
        {
            return ((XxjMaterialDataDb)a).DeleteByList((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUpdateMuluArea(object a, object b)
        {
            ((UpdateMulu)a).Area = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUpdateMuluPreXxjName(object a, object b)
        {
            ((UpdateMulu)a).PreXxjName = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUpdateMuluPreXxjNameExtention(object a, object b)
        {
            ((UpdateMulu)a).PreXxjNameExtention = (string)b;
        }

        /// <summary>
        /// Parent is null for a top-level node. Likewise PrevNode is null for the first sibling,
        /// and NextNode for the last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentNode(object a)
        {
            return ((TreeNode)a).Parent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrevNode(object a)
        {
            return ((TreeNode)a).PrevNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNextNode(object a)
        {
            return ((TreeNode)a).NextNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeCount(object a)
        {
            return ((TreeNodeCollection)a).Count;
        }

        /// <summary>
        /// Remove detaches the node together with all of its children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveNode(object a)
        {
            ((TreeNode)a).Remove();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodesEnumerator(object a)
        {
            return ((TreeNodeCollection)a).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteClListByBm(object a, object b)
        {
            return ((XxjMaterialDataDb)a).DeleteCLlistBybm((string)b);
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for a null string, where ParseInt would throw. Both fail on
        /// the same non-numeric or out-of-range text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt32(object a)
        {
            return Convert.ToInt32((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeleteByBm(object a, int b)
        {
            return ((XxjMaterialDataDb)a).DeleteBybm(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedNode(object a, object b)
        {
            ((TreeView)a).SelectedNode = (TreeNode)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaterialClassParentId(object a)
        {
            return ((MatPriceServiceFrm.MaterialClass)a).ParentID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAddMuluArea(object a, object b)
        {
            ((AddMulu)a).Area = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAddMuluPreXxjName(object a, object b)
        {
            ((AddMulu)a).PreXxjName = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAddMuluPreXxjNameExtention(object a, object b)
        {
            ((AddMulu)a).PreXxjNameExtention = (string)b;
        }

        /// <summary>
        /// ToLower follows the current culture's casing rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLower(object a)
        {
            return ((string)a).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIdx(object a, int b)
        {
            return ((XxjMaterialDataDb)a).GetIdx(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateIdxById(object a, int b, int c)
        {
            ((XxjMaterialDataDb)a).UpdateXXJIdxByID(b, c);
        }

        /// <summary>
        /// TreeNode.Clone copies the node and its whole subtree. The copy is attached nowhere until
        /// it is inserted, for example through InsertNode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CloneNode(object a)
        {
            return ((TreeNode)a).Clone();
        }

        /// <summary>
        /// Index is the node's position among its siblings, counted from 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeIndex(object a)
        {
            return ((TreeNode)a).Index;
        }

        /// <summary>
        /// Insert pushes the node at that index, and every node after it, one place down. An index
        /// equal to Count appends at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertNode(object a, int b, object c)
        {
            ((TreeNodeCollection)a).Insert(b, (TreeNode)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectxxjArea(object a, object b)
        {
            ((Selectxxj)a).Area = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectxxjPreXxjName(object a, object b)
        {
            ((Selectxxj)a).PreXxjName = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectxxjPreXxjNameExtention(object a, object b)
        {
            ((Selectxxj)a).PreXxjNameExtention = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FocusControlHost(object a)
        {
            ((ToolStripControlHost)a).Focus();
        }

        /// <summary>
        /// IsMatch succeeds if the pattern matches anywhere in the text unless it is anchored, so
        /// "12a" matches "\d+" but not "^\d+$". An invalid pattern throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRegexMatch(object a, object b)
        {
            return Regex.IsMatch((string)a, (string)b);
        }
    }
}
