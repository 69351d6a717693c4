/*
 * Static helpers that each take untyped object arguments, cast them to a model, collection or XML
 * type, and forward to one member of that type, returning the result as object or a primitive. A
 * wrong argument type makes the cast throw InvalidCastException before any member runs. The nested
 * matcher keeps a name so that one of its instance methods can serve as a predicate that picks
 * catalogs of type Fxgc whose element name equals it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System.Data.SQLite;
using RaldaZa.Framework.Common;
using System.Windows.Forms;
using System.Web;

namespace ValuationTransfer
{
    partial class FjDzTranslator : RaldaZa.QD2013.Model.FileType.FjDzTranf, RaldaZa.Framework.Common.IFjDzTranf
    {
        /// <summary>
        /// A null argument passes the cast but then throws NullReferenceException on Clear.
        /// </summary>
        internal static void ClearXElementList(object a)
        {
            ((List<XElement>)a).Clear();
        }

        internal static object CatalogGetCatalogs(object a)
        {
            return ((GcCatalog)a).GetCatalogs();
        }

        /// <summary>
        /// Any non-generic ICollection is accepted, including arrays and List&lt;T&gt;.
        /// </summary>
        internal static int CollectionCount(object a)
        {
            return ((System.Collections.ICollection)a).Count;
        }

        /// <summary>
        /// Index b goes straight to the list indexer, so range checking belongs to IGcCatalogList.
        /// </summary>
        internal static object CatalogListItemAt(object a, int b)
        {
            return ((IGcCatalogList)a)[b];
        }

        internal static void ElementGenerateStoreInfo(object a, StoreElementType b)
        {
            ((ValuationElement)a).GenerateStoreInfo(b);
        }

        internal static void DocumentOnAfterNew(object a)
        {
            ((Document)a).OnAfterNewDocument();
        }

        internal static object FyTablesQtf(object a)
        {
            return ((FyTableList)a).Qtf();
        }

        internal static object XElementName(object a)
        {
            return ((XElement)a).Name;
        }

        internal static bool XNamesEqual(object a, object b)
        {
            // XName values are atomized, so two names with the same namespace and local name are
            // the same instance and compare equal; two nulls also compare equal.
            return (XName)a == (XName)b;
        }

        internal static object FyItemMc(object a)
        {
            return ((FyItem)a).MC;
        }

        internal static object FyItemBh(object a)
        {
            return ((FyItem)a).BH;
        }

        internal static void SetFyItemDj(object a, double b)
        {
            ((FyItem)a).DJ = b;
        }

        internal static object FyTablesZlj(object a)
        {
            return ((FyTableList)a).Zlj();
        }

        internal static object FyTableEnumerator(object a)
        {
            return ((FyTable)a).GetEnumerator();
        }

        /// <summary>
        /// Reads Current without advancing, so the caller must already have called MoveNext and got
        /// true.
        /// </summary>
        internal static object EnumeratorCurrent(object a)
        {
            return ((System.Collections.IEnumerator)a).Current;
        }

        internal static object FyTablesZygczgj(object a)
        {
            return ((FyTableList)a).Zygczgj();
        }

        internal static void SetFyItemSl(object a, double b)
        {
            ((FyItem)a).SL = b;
        }

        internal static object FyTablesZcbfwf(object a)
        {
            return ((FyTableList)a).Zcbfwf();
        }

        internal static object CatalogLxItems(object a)
        {
            return ((GcCatalog)a).LxItems;
        }

        internal static object AddXmItem(object a)
        {
            return ((ElementList<XmItem>)a).AddItem();
        }

        internal static void SetElementBz(object a, object b)
        {
            ((CustomValueElement)a).Bz = (string)b;
        }

        internal static void SetXmItemSl(object a, double b)
        {
            ((XmItem)a).SL = b;
        }

        internal static object FyTablesZjHz(object a)
        {
            return ((FyTableList)a).ZjHz();
        }

        internal static void ClearFyTable(object a)
        {
            ((FyTable)a).Clear();
        }

        internal static void SetFyItemCExp(object a, object b)
        {
            ((FyItem)a).CExp = (string)b;
        }

        /// <summary>
        /// The object overload of string.Concat treats null as empty, so ConcatPair(null, "x")
        /// gives "x".
        /// </summary>
        internal static object ConcatPair(object a, object b)
        {
            return string.Concat(a, b);
        }

        internal static object ConcatStrings(object a)
        {
            // A null array throws ArgumentNullException, while null elements inside it count as
            // empty strings.
            return string.Concat((string[])a);
        }

        internal static object ConcatObjects(object a)
        {
            // Each element becomes text through ToString, and null elements add nothing to the
            // result.
            return string.Concat((object[])a);
        }

        internal static void InitializeRuntime()
        {
            QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
        }

        internal static bool UseNewPrecision()
        {
            return AppSetting.使用新精度保留;
        }

        internal static object DefaultWsRule()
        {
            return GcDefaultSetting.DefWsRule;
        }

        internal static int ElementAccuracy(object a, object b, object c, int d)
        {
            // Casts the first three arguments to string and passes d unchanged; a null argument
            // reaches the helper as a null string.
            return ProjectCalcAccuracyHelper.GetElementAccuracy((string)a, (string)b, (string)c, d);
        }

        /// <summary>
        /// IsFxgcNamed reads name each time it is called, so name must be assigned before the
        /// matcher is used as a predicate.
        /// </summary>
        private sealed class CatalogNameMatcher
        {
            public string name;

            public CatalogNameMatcher()
            {
                InitializeRuntime();
                YdfBTu6uJphrj9bcMqHB(this);
            }

            internal static void InitializeRuntime()
            {
                QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
            }

            internal static bool AlwaysTrue()
            {
                return true;
            }

            internal static bool AlwaysFalse()
            {
                return false;
            }

            /// <summary>
            /// The type test runs first, so the name is only read from Fxgc instances. With name
            /// "A", an Fxgc named "A" gives true, while any non-Fxgc or a null p gives false.
            /// </summary>
            internal bool IsFxgcNamed(GcCatalog p)
            {
                if ((object)p is Fxgc && NamesEqual(ElementName(p), name))
                {
                    return true;
                }
                return false;
            }

            internal static object ElementName(object a)
            {
                return ((Element)a).Name;
            }

            internal static bool NamesEqual(object a, object b)
            {
                // Ordinal string equality, so two nulls are equal but null and "" are not.
                return (string)a == (string)b;
            }
        }
    }
}
