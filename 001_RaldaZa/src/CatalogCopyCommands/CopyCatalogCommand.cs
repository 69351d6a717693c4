/*
 * Runs the catalog copy command. It takes the node selected in the tree held by GcCatalogView and
 * reads that node's tag as a GcCatalog. It then refreshes the XXJ and JXTB names stored in the
 * catalog's Info from the document's CljgHelper lookups, and writes the catalog to the clipboard.
 * An Fxgc gets its two indices recomputed first; any other catalog has its Dwgc children updated
 * using the indices they already store. Each small static helper does one cast and one member
 * access on object arguments. The constructor runs the AppBootstrap routine before any action is
 * performed.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using CalcInitializer;
using StringLookup;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace CatalogCopyCommands
{
    [Cmd("目录.复制")]
    class CopyCatalogCommand : BaseCommand
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static void RunStaticInitializer() {
			AppBootstrap.lvuaXG6zTnu3n();
		}
		/// <summary>
		/// Every helper casts its object argument to a concrete type, so passing the wrong type
		/// throws InvalidCastException rather than yielding null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static object GetSelectedNode(object a) {
			return ((TreeView) a).SelectedNode;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static object GetNodeTag(object a) {
			return ((TreeNode) a).Tag;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static object GetCatalogInfo(object a) {
			return ((GcCatalog) a).Info;
		}
		/// <summary>
		/// Used only on Fxgc catalogs, where the result of ReversalXxjSy replaces the stored XXJ
		/// index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static long GetReversedXxjIndex(object a) {
			return ((GcCatalog) a).ReversalXxjSy();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static void SetXxjIndex(object a, long b) {
			((TempleteInfo) a).XXJIndex = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static long GetReversedJxtbIndex(object a) {
			return ((GcCatalog) a).ReversalJxtbSy();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static void SetJxtbIndex(object a, long b) {
			((TempleteInfo) a).JXTBIndex = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static object GetDocument(object a) {
			return ((IDocumentWorkspace) a).Document;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static object GetDocumentHelpers(object a) {
			return ((Document) a).GetHelpers();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static object GetCljgHelper(object a) {
			return ((DocumentHelpers) a).CljgHelper;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static long GetXxjIndex(object a) {
			return ((TempleteInfo) a).XXJIndex;
		}
		/// <summary>
		/// Returns the file item for an index; callers cast it to XxjFileItem and skip the name
		/// update when it is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static object GetXxjFile2(object a, long b) {
			return ((CljgHelper) a).GetXxjFile(b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static object GetElementName(object a) {
			return ((Element) a).Name;
		}
		/// <summary>
		/// The name comes from Element.Name of the looked-up file item and is cast to string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static void SetXxjTitle(object a, object b) {
			((TempleteInfo) a).XXJMc = (string) b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static long GetJxtbIndex(object a) {
			return ((TempleteInfo) a).JXTBIndex;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static object GetJxtbFile2(object a, long b) {
			return ((CljgHelper) a).GetJxtbFile(b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static void SetJxtbTitle(object a, object b) {
			((TempleteInfo) a).JXTBMc = (string) b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static void CopyToClipboard(object a) {
			((QObject) a).WriteToClipboard();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CopyCatalogCommand(CommandContext a) : base(a)
        {
            RunStaticInitializer();
        }

        /// <summary>
        /// Returns null on every path that completes, and throws only when no node is selected or
        /// the selected node has no tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace a)
        {
            TreeNode ela;
            GcCatalog gcCatalog;
            XxjFileItem xxjFileItem;
            JxtbFileItem jxtbFileItem;

            // The tree comes from a static member of GcCatalogView, not from workspace a; a is
            // used only to reach the document's CljgHelper.
            ela = (TreeNode)GetSelectedNode(GcCatalogView.LECDBwsI4nQ);
            if (ela != null && GetNodeTag(ela) != null)
            {
                gcCatalog = GetNodeTag(ela) as GcCatalog;
                // A tag of another type ends the command quietly, with no clipboard write and no
                // exception.
                if (gcCatalog == null)
                {
                    return null;
                }
                // Order matters: the indices are written into Info before the lookups, because the
                // lookups read XXJIndex and JXTBIndex back from Info. For example, if
                // ReversalXxjSy returns 7, XXJIndex becomes 7 and GetXxjFile(7) supplies the name.
                if (gcCatalog is Fxgc)
                {
                    SetXxjIndex(GetCatalogInfo(gcCatalog), GetReversedXxjIndex(gcCatalog));
                    SetJxtbIndex(GetCatalogInfo(gcCatalog), GetReversedJxtbIndex(gcCatalog));
                    xxjFileItem = (XxjFileItem)GetXxjFile2(GetCljgHelper(GetDocumentHelpers(GetDocument(a))), GetXxjIndex(GetCatalogInfo(gcCatalog)));
                    // When no file matches the index, the old name stays in Info.
                    if (xxjFileItem != null)
                    {
                        SetXxjTitle(GetCatalogInfo(gcCatalog), GetElementName(xxjFileItem));
                    }
                    jxtbFileItem = (JxtbFileItem)GetJxtbFile2(GetCljgHelper(GetDocumentHelpers(GetDocument(a))), GetJxtbIndex(GetCatalogInfo(gcCatalog)));
                    if (jxtbFileItem != null)
                    {
                        SetJxtbTitle(GetCatalogInfo(gcCatalog), GetElementName(jxtbFileItem));
                    }
                }
                else
                {
                    // Visits each Dwgc reached through ForEachCatalogs and looks up names with the
                    // indices already stored in each one's Info, without reversing them.
                    gcCatalog.ForEachCatalogs<Dwgc>(dwgc =>
                    {
                        XxjFileItem xfi;
                        JxtbFileItem jfi;
                        xfi = (XxjFileItem)GetXxjFile2(GetCljgHelper(GetDocumentHelpers(GetDocument(a))), GetXxjIndex(GetCatalogInfo(dwgc)));
                        if (xfi != null)
                        {
                            SetXxjTitle(GetCatalogInfo(dwgc), GetElementName(xfi));
                        }
                        jfi = (JxtbFileItem)GetJxtbFile2(GetCljgHelper(GetDocumentHelpers(GetDocument(a))), GetJxtbIndex(GetCatalogInfo(dwgc)));
                        if (jfi != null)
                        {
                            SetJxtbTitle(GetCatalogInfo(dwgc), GetElementName(jfi));
                        }
                    }, true, true);
                }
                // Both branches reach this point only after the names have been refreshed, so the
                // clipboard copy carries the updated names.
                CopyToClipboard(gcCatalog);
                return null;
            }
            // The message text is fetched from StringResources by a numeric key.
            throw new Exception(StringResources.ry2dlVIvIiM(361232));
        }
    }
}
