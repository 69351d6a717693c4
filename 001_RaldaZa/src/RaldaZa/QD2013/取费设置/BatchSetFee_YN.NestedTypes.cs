/*
 * Nested helpers for the batch fee-setting form. FlItemLookup casts untyped arguments to domain
 * types and forwards one property read or string operation. The two collectors scan catalogs and
 * record, per ration, the semicolon-separated value list of the first property the form's
 * predicate accepts. The setters find a property by column name; when its value differs, they add
 * a memento to the form's Mementoes before assigning, call Qf(false) on the catalog and raise a
 * changed flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.取费设置
{
    public partial class BatchSetFee_YN : Form
    {
        private sealed partial class FlItemLookup
        {
            /// <summary>
            /// Every helper uses a direct cast, so an argument of the wrong type throws
            /// InvalidCastException instead of returning null.
            /// </summary>
            internal static object GetFlTable(object catalog)
            {
                return ((GcCatalog)catalog).FlTable;
            }

            internal static object GetMc(object item)
            {
                return ((FlBaseItem)item).Mc;
            }

            internal static bool MoveNext(object enumerator)
            {
                return ((System.Collections.IEnumerator)enumerator).MoveNext();
            }

            internal static void Dispose(object disposable)
            {
                ((IDisposable)disposable).Dispose();
            }

            internal static object GetName(object element)
            {
                return ((Element)element).Name;
            }

            internal static bool IsNullOrEmpty(object text)
            {
                return string.IsNullOrEmpty((string)text);
            }

            internal static object ToUpper(object text)
            {
                return ((string)text).ToUpper();
            }

            internal static bool AreEqual(object left, object right)
            {
                // Casting both sides to string makes == compare contents rather than references;
                // two nulls compare equal.
                return (string)left == (string)right;
            }
        }

        private sealed class DwgcValueListCollector
        {
            public Dictionary<string, List<string>> values;
            public BatchSetFee_YN owner;

            internal void Collect(GcCatalog c)
            {
                // Only Dwgc catalogs contribute; any other catalog leaves the dictionary
                // untouched.
                if (!(c is Dwgc))
                {
                    return;
                }
                string ration = c.Info.Ration;
                GcProp prop = c.ReversalProps(true).FirstOrDefault(new Func<GcProp, bool>(owner.IsFocusedColumnProp));
                // The first list found for a ration wins, and later catalogs with the same ration
                // are skipped, so Add below never meets a duplicate key. An empty ration or value
                // list is also skipped.
                if (prop == null || string.IsNullOrEmpty(prop.ValueList) || string.IsNullOrEmpty(ration) || values.ContainsKey(ration))
                {
                    return;
                }
                // Split keeps empty entries, so "A;;B" yields three items, the middle one empty.
                List<string> list = prop.ValueList.Split(new char[] { ';' }).ToList();
                values.Add(ration, list);
            }
        }

        private sealed class GcValueListCollector
        {
            public Dictionary<string, List<string>> values;
            public BatchSetFee_YN owner;

            internal void Collect(GcCatalog c)
            {
                // Unlike DwgcValueListCollector, this also accepts Fxgc catalogs and matches
                // properties with IsFocusedColumnPropForEdit.
                if (!(c is Dwgc) && !(c is Fxgc))
                {
                    return;
                }
                string ration = c.Info.Ration;
                GcProp prop = ((IEnumerable<GcProp>)c.ReversalProps(true)).FirstOrDefault(new Func<GcProp, bool>(owner.IsFocusedColumnPropForEdit));
                if (prop == null || string.IsNullOrEmpty(prop.ValueList) || string.IsNullOrEmpty(ration) || values.ContainsKey(ration))
                {
                    return;
                }
                List<string> list = prop.ValueList.Split(new char[] { ';' }).ToList();
                values.Add(ration, list);
            }
        }

        /// <summary>
        /// Passed by reference to several setters, so this one flag shows whether any of them
        /// changed a value.
        /// </summary>
        private sealed class ChangeState
        {
            public BatchSetFee_YN owner;
            public bool modified;
        }

        private sealed class RationPropSetter
        {
            public string ration;
            public string colName;
            public string value;
            public ChangeState state;

            internal void Apply(GcCatalog catalog)
            {
                // Catalogs that are not Dwgc, or whose ration differs by ordinal comparison, are
                // ignored.
                if (!(catalog is Dwgc) || catalog.Info.Ration != ration)
                {
                    return;
                }
                GcProp prop = ((IEnumerable<GcProp>)catalog.PropItems).FirstOrDefault(new Func<GcProp, bool>(MatchesColumn));
                // An equal value adds no memento and triggers no Qf call.
                if (prop == null || prop.Value == value)
                {
                    return;
                }
                // The memento is added before the new value is assigned.
                state.owner.Mementoes.Add((IMemento)prop.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                prop.Value = value;
                catalog.Qf(false);
                state.modified = true;
            }

            internal bool MatchesColumn(GcProp x)
            {
                return x.MC == colName;
            }
        }

        private sealed class FlItemNameFilter
        {
            public string bl;

            internal bool Matches(FlItem flItem)
            {
                // The static string.Equals accepts null on either side and compares ordinally.
                return string.Equals(flItem.Name, bl);
            }
        }

        private sealed class DwgcPropSetter
        {
            public string colName;
            public string newVal;
            public BatchSetFee_YN owner;
            public bool changed;

            internal void Apply(Dwgc dwgc)
            {
                GcProp prop = ((IEnumerable<GcProp>)dwgc.ReversalProps(true)).FirstOrDefault(new Func<GcProp, bool>(MatchesColumn));
                if (prop != null && prop.Value != newVal)
                {
                    owner.Mementoes.Add((IMemento)prop.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                    prop.Value = newVal;
                    changed = true;
                }
                // changed is a field and is never reset here, so after one Dwgc changes, every
                // later Dwgc passed to the same instance also gets Qf(false).
                if (changed)
                {
                    dwgc.Qf(false);
                }
            }

            internal bool MatchesColumn(GcProp x)
            {
                // Both names are trimmed, so a column named "Rate " matches "Rate".
                return x.MC.Trim() == colName.Trim();
            }
        }

        private sealed partial class FlItemPropSetter
        {
            public string bl;
            public bool child;
            public string colName;
            public string newVal;
            public BatchSetFee_YN owner;
            public bool changed;
            /// <summary>
            /// Holds the predicate that selects FlItem entries, alongside the column name and new
            /// value.
            /// </summary>
            public Func<FlItem, bool> flItemFilter;
        }
    }
}
