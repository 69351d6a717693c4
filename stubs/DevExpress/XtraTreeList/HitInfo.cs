// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; set; }
        public TreeListNode Node { get; set; }
        public TreeListColumn Column { get; set; }
        public TreeListBand Band { get; set; }
    }

    public class FilterConditionBase
    {
        public FilterConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public TreeListColumn Column { get; set; }
        // True when the value satisfies the condition against Value1 (and Value2 for ranges).
        public bool Matches(object v)
        {
            int c1 = Compare(v, Value1), c2 = Compare(v, Value2);
            switch (Condition)
            {
                case FilterConditionEnum.Equal: return c1 == 0;
                case FilterConditionEnum.NotEqual: return c1 != 0;
                case FilterConditionEnum.Less: return c1 < 0;
                case FilterConditionEnum.Greater: return c1 > 0;
                case FilterConditionEnum.LessOrEqual: return c1 <= 0;
                case FilterConditionEnum.GreaterOrEqual: return c1 >= 0;
                case FilterConditionEnum.Between: return c1 >= 0 && c2 <= 0;
                case FilterConditionEnum.NotBetween: return c1 < 0 || c2 > 0;
            }
            return false;
        }
        static int Compare(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            try { return Comparer.Default.Compare(a, Convert.ChangeType(b, a.GetType())); }
            catch (Exception) { return string.CompareOrdinal(Convert.ToString(a), Convert.ToString(b)); }
        }
    }
    public class FilterCondition : FilterConditionBase { }

    public class FilterConditionCollection : CollectionBase, IEnumerable<FilterCondition>
    {
        public int Add(FilterCondition condition) => List.Add(condition);
        public void AddRange(FilterCondition[] conditions) { foreach (var c in conditions) Add(c); }
        public void Remove(FilterCondition condition) => List.Remove(condition);
        IEnumerator<FilterCondition> IEnumerable<FilterCondition>.GetEnumerator() { foreach (FilterCondition c in List) yield return c; }
    }
}
