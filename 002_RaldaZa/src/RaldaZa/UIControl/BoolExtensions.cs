/*
 * Converts booleans, horizontal alignments and unbound column types to and from display strings,
 * all fetched from the same string lookup; it also carries per-cell style data for tree list
 * events and holds a list of repository items. Each converter's ToString picks one string per
 * case, and its ToEnum compares the input against a set of strings, falling back to a default enum
 * value when nothing matches. The collection keeps each item at most once and disposes every item
 * it holds when it is cleared.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;

namespace RaldaZa.UIControl
{
    public static class BoolExtensions
    {
        /// <summary>
        /// Both branches return a string from the shared lookup, so the bool's own ToString is
        /// never used.
        /// </summary>
        public static string ToString(bool value)
        {
            if (value == true)
            {
                return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(66596);
            }
            else
            {
                return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147416);
            }
        }
    }
    public static class DevHorzAlignmentConvert
    {
        /// <summary>
        /// Near, Center and Far each get their own string; HorzAlignment.Default and any other
        /// value share a fourth string.
        /// </summary>
        public static string ToString(HorzAlignment horzAlignment)
        {
            string result = null;
            switch (horzAlignment)
            {
                case HorzAlignment.Center:
                    {
                        result = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147448);
                        break;
                    }
                case HorzAlignment.Far:
                    {
                        result = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147456);
                        break;
                    }
                case HorzAlignment.Near:
                    {
                        result = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147438);
                        break;
                    }
                default:
                    {
                        result = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147430);
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// Uses the same three lookup keys that ToString uses for Near, Center and Far, so those
        /// three values round-trip. The comparison is ordinal and case-sensitive, and input that
        /// matches none of the three yields Default.
        /// </summary>
        public static HorzAlignment ToEnum(string horzAlignment)
        {
            HorzAlignment result = HorzAlignment.Default;

            if (horzAlignment == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147438))
            {
                result = HorzAlignment.Near;
            }
            else if (horzAlignment == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147448))
            {
                result = HorzAlignment.Center;
            }
            else if (horzAlignment == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147456))
            {
                result = HorzAlignment.Far;
            }

            return result;
        }

        /// <summary>
        /// Extension form of ToEnum with the same three comparisons and the same Default fallback;
        /// the else branch sets the value it already started with.
        /// </summary>
        public static HorzAlignment StringToHorzAlignment(this string alignment)
        {
            HorzAlignment _Alignment = HorzAlignment.Default;
            if (alignment == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147438))
            {
                _Alignment = HorzAlignment.Near;
            }
            else if (alignment == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147448))
            {
                _Alignment = HorzAlignment.Center;
            }
            else if (alignment == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147456))
            {
                _Alignment = HorzAlignment.Far;
            }
            else
            {
                _Alignment = HorzAlignment.Default;
            }
            return _Alignment;
        }
    }

    public static class PreDefineTypeConvert
    {
        /// <summary>
        /// Integer, DateTime, Boolean, String and Decimal each get their own string; Bound and any
        /// other value share the default branch's string.
        /// </summary>
        public static string ToString(UnboundColumnType unboundType)
        {
            string value = null;
            switch (unboundType)
            {
                case UnboundColumnType.Integer:
                    value = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147502);
                    break;

                case UnboundColumnType.DateTime:
                    value = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147534);
                    break;

                case UnboundColumnType.Boolean:
                    value = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147484);
                    break;

                case UnboundColumnType.String:
                    value = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147554);
                    break;

                case UnboundColumnType.Decimal:
                    value = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147520);
                    break;

                default:
                    value = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147466);
                    break;
            }

            return value;
        }

        /// <summary>
        /// Upper-cases the input first, so matching ignores case for these strings. It compares
        /// against its own lookup keys, not the ones ToString uses.
        /// </summary>
        public static UnboundColumnType ToEnum(string unboundType)
        {
            // Bound is returned whenever no comparison matches.
            UnboundColumnType _UnboundType = UnboundColumnType.Bound;
            // A null argument throws NullReferenceException here. ToUpper follows the current
            // culture.
            string strUnboundType = unboundType.ToUpper();

            if (strUnboundType == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147570))
            {
                _UnboundType = UnboundColumnType.Boolean;
            }
            else if (strUnboundType == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147588))
            {
                _UnboundType = UnboundColumnType.Integer;
            }
            else if (strUnboundType == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147606))
            {
                _UnboundType = UnboundColumnType.Decimal;
            }
            else if (strUnboundType == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147620))
            {
                _UnboundType = UnboundColumnType.DateTime;
            }
            else if (strUnboundType == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(147640))
            {
                _UnboundType = UnboundColumnType.String;
            }

            return _UnboundType;
        }
    }

    /// <summary>
    /// Carries the appearance, column and node for one tree list cell; the setters are public, so a
    /// handler can replace any of the three.
    /// </summary>
    public class CustomNodeCellStyleEventArgs : EventArgs
    {
        // Fields
        private AppearanceObject appearance;
        private TreeListColumn column;
        private TreeListNode node;

        // Methods
        public CustomNodeCellStyleEventArgs(AppearanceObject appearance, TreeListColumn column, TreeListNode node)
        {
            this.Appearance = appearance;
            this.Column = column;
            Node = node;
        }

        // Properties
        public AppearanceObject Appearance
        {
            get
            {
                return this.appearance;
            }
            set
            {
                this.appearance = value;
            }
        }

        public TreeListColumn Column
        {
            get
            {
                return this.column;
            }
            set
            {
                this.column = value;
            }
        }

        public TreeListNode Node
        {
            get
            {
                return this.node;
            }
            set
            {
                this.node = value;
            }
        }
    }
    /// <summary>
    /// Typed wrapper over CollectionBase for RepositoryItem objects, with de-duplicating adds and
    /// disposal on clear.
    /// </summary>
    public class cxRepositoryItemCollection : System.Collections.CollectionBase
    {
        public cxRepositoryItemCollection() : base()
        {
        }

        /// <summary>
        /// CollectionBase calls this before it empties the inner list, so each item is disposed
        /// while it is still reachable, walking from the last index down to 0.
        /// </summary>
        protected override void OnClear()
        {
            for (int i = this.List.Count - 1; i >= 0; i--)
            {
                this[i].Dispose();
            }
        }

        /// <summary>
        /// Read-only indexer; the as cast yields null for an element that is not a RepositoryItem.
        /// </summary>
        public virtual RepositoryItem this[int index] => this.List[index] as RepositoryItem;

        /// <summary>
        /// Null is rejected with -1. An item already present is not added again; its existing index
        /// comes back, so adding item A twice to an empty collection returns 0 both times and Count
        /// stays 1.
        /// </summary>
        public virtual  int Add(RepositoryItem item)
        {
            if (item == null) return -1;
            if (this.Contains(item)) return this.IndexOf(item);
            return this.List.Add(item);
        }

        /// <summary>
        /// Matching is done by the inner list's Contains on the item itself.
        /// </summary>
        public virtual bool Contains(RepositoryItem item)
        {
            return this.List.Contains(item);
        }

        public virtual int IndexOf(RepositoryItem item)
        {
            return this.List.IndexOf(item);
        }
    }
}
