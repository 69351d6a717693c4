/*
 * Supplies MultiOutFrm with node-check entry points, name de-duplication, a recursive report
 * counter and a long run of static one-step accessors. CheckNode and UncheckNode both route to
 * YI9sy9V5MF5 and differ only in the flag they pass. The two MakeUniqueName overloads read and
 * write the same nameCounters member, so the names either overload hands out collide with each
 * other, and the counts carry over from call to call. CountReports walks the tree depth-first and
 * adds to the max field of a progress record the caller owns. Each static helper takes untyped
 * object arguments, casts them to one concrete type and makes a single member access or library
 * call, so a wrong argument type shows up as an InvalidCastException at run time rather than as a
 * compile error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Report.GenerateData;
using RaldaZa.UIControl;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using FastReport;
using FastReport.Preview;


namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class MultiOutFrm : Form
    {
        /// <summary>
        /// Passes true as the second argument to YI9sy9V5MF5, which is the only difference from
        /// UncheckNode below, so callers pick the method instead of passing the flag themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckNode(TreeListNode node)
        {
            YI9sy9V5MF5(node, true);
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UncheckNode(TreeListNode node)
        {
            YI9sy9V5MF5(node, false);
        }
            
        /// <summary>
        /// If the name is already in nameCounters, appends that name's counter plus one and retries
        /// until the result has never been recorded. The ref parameter lets the renamed value reach
        /// the caller's variable. Example: the first "Sheet" is stored with count 1 and kept. The
        /// second becomes "Sheet2", "Sheet" moves to 2 and "Sheet2" is stored at 1. The third
        /// becomes "Sheet3". A later clash on "Sheet2" itself yields "Sheet22".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MakeUniqueName(ref OutputName item)
        {
            if(nameCounters.ContainsKey(item.name)==false)
            {
                nameCounters.Add(item.name, 1);
                return;
            }
            // The original key has to be captured before item.name is overwritten, otherwise the
            // increment two lines down would hit the new suffixed name instead of the base name.
            string originalName = item.name;
            item.name = item.name + (nameCounters[item.name] + 1);
            // Raising the base name's counter before recursing means the next clash on the same
            // base skips the suffix just handed out, even when the recursive call renames the item
            // further.
            nameCounters[originalName]++;
            // Recursion is needed because the suffixed name may already be registered. Each level
            // adds characters, and it stops at the first unregistered name, which is then stored
            // with count 1.
            MakeUniqueName(ref item);
        }
            
        /// <summary>
        /// Same algorithm as the OutputName overload over the same nameCounters, so an OutputName
        /// and an OtherOutputName with equal names also receive distinct suffixes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MakeUniqueName(ref OtherOutputName item)
        {
            if(nameCounters.ContainsKey(item.name)==false)
            {
                nameCounters.Add(item.name, 1);
                return;
            }
            string originalName = item.name;
            item.name = item.name + (nameCounters[item.name] + 1);
            nameCounters[originalName]++;
            MakeUniqueName(ref item);
        }
            
        /// <summary>
        /// Adds to progress.max the number of report items fCBsyHEH1mM returns for each node
        /// carrying GcCatalog data, descending into children depth-first. progress is passed by ref
        /// so the total reaches the caller. The method only adds, so the caller must set max
        /// beforehand: for two catalog nodes with 3 and 2 items, a max starting at 0 ends at 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CountReports(TreeListNodes nodes, ref OutputProgress progress)
        {
            foreach(TreeListNode node in nodes)
            {
                // A node without GcCatalog data is skipped together with its whole subtree,
                // because continue also bypasses the recursion below, so catalogs nested under
                // such a node are never counted.
                if(node.DataAs<GcCatalog>()==null)
                {
                    continue;
                }

                List<ReportItem> items=fCBsyHEH1mM(node);
                progress.max = progress.max + items.Count;

                if(node.HasChildren)
                {
                    CountReports(node.Nodes, ref progress);
                }
            }
        }

        /// <summary>
        /// Constant result. Together with AlwaysFalse, it lets a condition be written as a method
        /// call whose outcome never varies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool AlwaysTrue()
        {
            return(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool AlwaysFalse()
        {
            return(false);
        }

        /// <summary>
        /// The argument must be a ComboBox, not just any ListControl, or the cast throws
        /// InvalidCastException before the DataSource is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetDataSource(object a,object b)
        {
            ((ComboBox)a).DataSource=b;
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetDisplayMember(object a,object b)
        {
            ((ListControl)a).DisplayMember=(string)b;
        }
		
        /// <summary>
        /// A value of -1 clears the selection, while any other index outside the item range makes
        /// the list control throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetSelectedIndex(object a,int b)
        {
            ((ListControl)a).SelectedIndex=b;
        }

        /// <summary>
        /// Returns null when nothing is selected, so callers must check for that before casting the
        /// result further.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetSelectedItem(object a)
        {
            return((ComboBox)a).SelectedItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetGroupName(object a)
        {
            return((ReportGroup)a).Name;
        }
		
        /// <summary>
        /// The value is cast to string: null passes through unchanged, but any non-string object
        /// throws InvalidCastException instead of being converted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetText(object a,object b)
        {
            ((Control)a).Text=(string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetTreeNodes(object a)
        {
            return((TreeList)a).Nodes;
        }
		
        /// <summary>
        /// Clearing this collection removes every node at that level together with all of their
        /// descendants.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ClearNodes(object a)
        {
            ((TreeListNodes)a).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetDocument(object a)
        {
            return((IDocumentWorkspace)a).Document;
        }

        /// <summary>
        /// Arguments run tree, parent node, data object. Swapping them still compiles because all
        /// three are object, and the mistake only surfaces at the casts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object AppendNode(object a,object b,object c)
        {
            return((TreeList)a).AppendObject((TreeListNode)b, c);
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ExpandAll(object a)
        {
            ((TreeList)a).ExpandAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetEventNode(object a)
        {
            return((CxNodeBaseEventArgs)a).Node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetNodeTag(object a)
        {
            return((TreeListNode)a).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetEventColumn(object a)
        {
            return((CxNodeBaseEventArgs)a).Column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetFieldName(object a)
        {
            return((TreeListColumn)a).FieldName;
        }

        /// <summary>
        /// Both operands are cast to string before ==, so the comparison is by content rather than
        /// by reference. Two nulls compare equal, and null never equals an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool StringEquals(object a,object b)
        {
            return(string)a==(string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetElementName(object a)
        {
            return((Element)a).Name;
        }
		
        /// <summary>
        /// Writes into a GetNodeValueEventArgs, while GetEventValue reads from the different
        /// SetNodeValueEventArgs type. Passing the wrong event object to either throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetEventValue(object a,object b)
        {
            ((RaldaZa.UIControl.GetNodeValueEventArgs)a).Val=b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetReportItemName(object a)
        {
            return((ReportItem)a).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNodeChecked(object a)
        {
            return((TreeListNode)a).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetEventValue(object a)
        {
            return((RaldaZa.UIControl.SetNodeValueEventArgs)a).Val;
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetNodeChecked(object a,bool b)
        {
            ((TreeListNode)a).Checked=b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsCalcDisabled(object a)
        {
            return((GcCatalog)a).DisableCalc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetCalcer(object a)
        {
            return((IDocumentWorkspace)a).Calcer;
        }
		
        /// <summary>
        /// The boolean is forwarded unchanged to ICalcer.CalcProject. GetCalcer above is the helper
        /// that obtains an ICalcer from a workspace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CalcProject(object a,bool b)
        {
            ((ICalcer)a).CalcProject(b);
        }

        /// <summary>
        /// Chained with GetGczsm and UpdateGczsm, this reaches from a catalog through Gcms to its
        /// Gczsm before UpdateData runs. A null at any step passes the cast but fails with
        /// NullReferenceException at the next member access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetGcms(object a)
        {
            return((GcCatalog)a).Gcms;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetGczsm(object a)
        {
            return((Gcms)a).Gczsm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UpdateGczsm(object a)
        {
            ((Gczsm)a).UpdateData();
        }

        /// <summary>
        /// The exception is handed to LogHelper.LogError as is, and nothing is rethrown here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LogError(object a)
        {
            LogHelper.LogError((Exception)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetNodeFromArgs(object a)
        {
            return((NodeEventArgs)a).Node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasChildNodes(object a)
        {
            return((TreeListNode)a).HasChildren;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetChildNodes(object a)
        {
            return((TreeListNode)a).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int SetFocusedNode(object a,object b)
        {
            return((TreeList)a).SetFocusedNode((TreeListNode)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetItemName(object a)
        {
            return((ReportItem)a).Name;
        }

        /// <summary>
        /// The enumerator helpers have an order: GetNodesEnumerator first, then MoveNext before
        /// every GetCurrent, and DisposeObject once the walk ends. Current is undefined before the
        /// first MoveNext and after MoveNext returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetNodesEnumerator(object a)
        {
            return((TreeListNodes)a).GetEnumerator();
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetCurrent(object a)
        {
            return((IEnumerator)a).Current;
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool MoveNext(object a)
        {
            return((IEnumerator)a).MoveNext();
        }
		
        /// <summary>
        /// The object must implement IDisposable, or the cast throws before Dispose is reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsExcel2007Mode()
        {
            return ReportViewHelper.IsExcel2007Mode;
        }

        /// <summary>
        /// This and the following GenerateDataHelper setters each write one property of the helper
        /// instance. GenerateData further down forwards a WaitDialogChanger and two strings to that
        /// same type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetWorkspace(object a,object b)
        {
            ((GenerateDataHelper)a).Workspace=(IDocumentWorkspace)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetDatasourcePath()
        {
            return ReportViewHelper.DatasourcePath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static long GetIdent(object a)
        {
            return((Element)a).Ident;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitDb(object a,object b)
        {
            ((GenerateDataHelper)a).InitDb((string)b);
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetIsGenerateData(object a,bool value)
        {
            ((GenerateDataHelper)a).IsGenerateData=value;
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetFocusedCatalog(object a,object b)
        {
            ((GenerateDataHelper)a).FocusedCatalog=(GcCatalog)b;
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetActiveCatalog(object a,object b)
        {
            ((GenerateDataHelper)a).ActiveCatalog=(GcCatalog)b;
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetPrintSetup(object a,object b)
        {
            ((GenerateDataHelper)a).PrintSetup=(PrintSetup)b;
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenerateData(object a,object b,object c,object d)
        {
            ((GenerateDataHelper)a).GenerateData((WaitDialogChanger)b, (string)c, (string)d);
        }

        /// <summary>
        /// Writes the static ReportViewHelper.DatasourcePath, so later GetDatasourcePath calls from
        /// anywhere read the new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetDatasourcePath(object a)
        {
            ReportViewHelper.DatasourcePath=(string)a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PerformStep(object a)
        {
            ((ProgressBarControl)a).PerformStep();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetCurrentProvincePath()
        {
            return QdPath.GetCurrentProvincePath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetText(object a)
        {
            return((Control)a).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetReportFileName(object a)
        {
            return((ReportItem)a).FileName;
        }

        /// <summary>
        /// Path.Combine over an array: a rooted segment discards every segment before it, so { "a",
        /// "C:\\x", "b" } yields "C:\\x\\b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object CombinePaths(object a)
        {
            return Path.Combine((string[])a);
        }

        /// <summary>
        /// The password must be assigned before LoadReport so FastReport can open a protected
        /// report file, which makes the order of these two calls matter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetReportPassword(object a,object b)
        {
            ((FastReport.Report)a).Password=(string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadReport(object a,object b)
        {
            ((FastReport.Report)a).Load((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetViews(object a)
        {
            return((ReportItem)a).Views;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetPages(object a)
        {
            return((FastReport.Report)a).Pages;
        }

        /// <summary>
        /// Counting goes through CollectionBase, so the argument must derive from it. GetPage then
        /// indexes a PageCollection, which is valid from 0 to Count - 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetCollectionCount(object a)
        {
            return((System.Collections.CollectionBase)a).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetPage(object a,int b)
        {
            return((FastReport.PageCollection)a)[b];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetBaseName(object a)
        {
            return((FastReport.Base)a).Name;
        }

        /// <summary>
        /// A null operand concatenates as an empty string, so the result is never null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ConcatStrings(object a,object b)
        {
            return(string)a+(string)b;
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetLength(object a)
        {
            return((string)a).Length;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when b or c is negative or b + c exceeds the length.
        /// For "Page12" with b 0 and c 4, the result is "Page".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Substring(object a,int b,int c)
        {
            return((string)a).Substring(b, c);
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetBaseName(object a,object b)
        {
            ((FastReport.Base)a).SetName((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool PrepareReport(object a,bool b)
        {
            return((FastReport.Report)a).Prepare(b);
        }

        /// <summary>
        /// If b is rooted, a is dropped: "out" and "C:\\r" give "C:\\r".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object CombinePath(object a,object b)
        {
            return Path.Combine((string)a, (string)b);
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool DirectoryExists(object a)
        {
            return Directory.Exists((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetItemCount(object a)
        {
            return((List<ReportItem>)a).Count;
        }

        /// <summary>
        /// Creates every missing directory on the path and does nothing when the path already
        /// exists, so calling DirectoryExists first is not required for it to succeed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object CreateDirectory(object a)
        {
            return Directory.CreateDirectory((string)a);
        }

        /// <summary>
        /// Returns the bool that IReportBinder.Save reports for the given path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool SaveDocument(object a,object b)
        {
            return((IReportBinder)a).Save((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ClearBase(object a)
        {
            ((FastReport.Base)a).Clear();
        }

        /// <summary>
        /// Each call yields a fresh random identifier, which Concat can join into a name unlikely
        /// to repeat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Guid NewGuid()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// Calls ToString on each argument and treats null as empty: "out" and 7 give "out7".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Concat(object a,object b)
        {
            return string.Concat(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Concat(object a,object b,object c)
        {
            return string.Concat(a, b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsNullOrEmpty(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetMessage(object a)
        {
            return((Exception)a).Message;
        }
		
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowError(object a,object b)
        {
            SysUtils.CxMsgError((string)a, (string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Trim(object a)
        {
            return((string)a).Trim();
        }

        /// <summary>
        /// Replaces every occurrence. A null search string throws ArgumentNullException, and an
        /// empty one throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object Replace(object a,object b,object c)
        {
            return((string)a).Replace((string)b, (string)c);
        }

        /// <summary>
        /// The second argument is a regular-expression pattern, so characters such as . or * match
        /// as operators, not literally. For "a.b" with pattern "\\." and replacement "_", the
        /// result is "a_b".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object RegexReplace(object a,object b,object c)
        {
            return Regex.Replace((string)a, (string)b, (string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsMatch(object a,object b)
        {
            return((Regex)a).IsMatch((string)b);
        }

        /// <summary>
        /// EndsWith(string) compares using the current culture, not ordinal character matching.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool EndsWith(object a,object b)
        {
            return((string)a).EndsWith((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object RemoveLastStr(object a,object b)
        {
            return((string)a).RemoveLastStr((string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RefreshControl(object a)
        {
            ((Control)a).Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetItemFileName(object a)
        {
            return((ReportItem)a).FileName;
        }

        /// <summary>
        /// Takes the PreviewControl itself rather than a report, and clears what it currently
        /// shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ClearPreview(object a)
        {
            ((PreviewControl)a).Clear();
        }
	}
}
