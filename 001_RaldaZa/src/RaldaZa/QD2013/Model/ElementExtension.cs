using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 文档树的遍历：目录、项目列表、项目、含量、费用
    /// </summary>
    public static class ElementExtension
    {
        //各元素金额之和
        public static double SumJe(this IEnumerable<Element> items)
        {
            return items.Sum(e => e.GetJe());
        }

        static IEnumerable<GcCatalog> Catalogs(Element e, bool deep = true, bool childFirst = false)
        {
            IElementList list = e is GcCatalog ? e.GetChildElementList() : null;
            if (list == null)
                yield break;
            foreach (GcCatalog c in list.OfType<GcCatalog>().ToList())
            {
                if (!childFirst)
                    yield return c;
                if (deep)
                    foreach (GcCatalog s in Catalogs(c, true, childFirst))
                        yield return s;
                if (childFirst)
                    yield return c;
            }
        }

        //连同本目录：先于下级目录，childFirst 时在其后
        public static void ForEachCatalogs<T>(this Element e, Action<T> action, bool deep = true, bool childFirst = false) where T : GcCatalog
        {
            var cs = Catalogs(e, deep, childFirst).ToList();
            cs.Insert(childFirst ? cs.Count : 0, e as GcCatalog);
            foreach (T c in cs.OfType<T>())
                action(c);
        }

        public static T FindCatalog<T>(this Element e, Func<T, bool> match, bool deep = true) where T : GcCatalog
        {
            return Catalogs(e, deep).OfType<T>().FirstOrDefault(match);
        }

        //本目录的，deep 时连同各级下级目录的
        static IEnumerable<XmList> XmLists(Element e, XmListType type, bool deep = true)
        {
            var cs = deep ? Catalogs(e) : Enumerable.Empty<GcCatalog>();
            if (e is GcCatalog)
                cs = new[] { (GcCatalog)e }.Concat(cs);
            return cs.SelectMany(c => c.XmLists.Where(l => (l.XmListType & type) != 0));
        }

        public static void ForEachXmLists(this Element e, Action<XmList> action, XmListType type = XmListType.All, bool deep = true)
        {
            foreach (XmList l in XmLists(e, type, deep).ToList())
                action(l);
        }

        static IEnumerable<XmItem> Deep(IEnumerable<XmItem> items, bool deep)
        {
            foreach (XmItem x in items)
            {
                yield return x;
                if (deep)
                    foreach (XmItem s in Deep(x.XmItems, true))
                        yield return s;
            }
        }

        //该类的项目列表本身（项目的为其子项列表）
        public static XmList GetXmItems(this Element e, XmListType type)
        {
            var x = e as XmItem;
            return x != null ? x.XmItems : (e as GcCatalog)?.GetXmList(type);
        }

        public static List<XmItem> GetXmItems(this Element e)
        {
            return GetXmItems(e, XmListType.All, true);
        }

        public static List<XmItem> GetXmItems(this Element e, XmListType type, bool deep, bool isSelf = false)
        {
            var x = e as XmItem;
            if (x != null)
            {
                var r = Deep(x.XmItems, deep).ToList();
                if (isSelf)
                    r.Insert(0, x);
                return r;
            }
            return XmLists(e, type).SelectMany(l => Deep(l, deep)).ToList();
        }

        public static List<XmItem> GetXmItems(this Element e, bool deep, bool isSelf)
        {
            return GetXmItems(e, XmListType.All, deep, isSelf);
        }

        public static List<XmItem> GetXmItems(this Element e, bool deep)
        {
            return GetXmItems(e, XmListType.All, deep);
        }

        public static void ForEachXmItems(this Element e, Action<XmItem> action, bool deep = true, bool isSelf = false)
        {
            GetXmItems(e, XmListType.All, deep, isSelf).ForEach(action);
        }

        public static void ForEachXmItems(this Element e, Action<XmItem> action, XmListType type, bool deep = true, bool isSelf = false)
        {
            GetXmItems(e, type, deep, isSelf).ForEach(action);
        }

        public static List<HLItem> GetHlItems(this Element e, XmListType type, bool deep = true, bool isSelf = false)
        {
            var h = e as HLItem;
            if (h != null)
                return h.ReversalChildren<HLItem>();
            return GetXmItems(e, type, true, true).SelectMany(x => deep ? x.HLItems.SelectMany(i => new[] { i }.Concat(i.ReversalChildren<HLItem>())) : x.HLItems).ToList();
        }

        public static List<HLItem> GetHlItems(this Element e, bool deep, bool isSelf)
        {
            return GetHlItems(e, XmListType.All, deep, isSelf);
        }

        public static HLList GetHlItems(XmItem xmItem)
        {
            return xmItem.HLItems;
        }

        public static void ForEachHlItems(this Element e, Action<HLItem> action, bool deep = true, bool isSelf = false)
        {
            GetHlItems(e, XmListType.All, deep, isSelf).ForEach(action);
        }

        //只取该类费用表中的项
        public static void ForEachFyItems(this Element e, Action<FyItem> action, FyTableType type, bool deep, bool isSelf)
        {
            e.ForEachFyItems(f =>
            {
                FyTable t = f.ReversalParent<FyTable>(false);
                if (t != null && (t.FyType & type) != 0)
                    action(f);
            }, deep, isSelf);
        }

        public static void ForEachFyItems(this Element e, Action<FyItem> action, bool deep = true, bool isSelf = false)
        {
            if (e is FyTable || e is FyItem)
            {
                e.ForEachElements(action, isSelf, deep, false);
                return;
            }
            var tables = Catalogs(e).SelectMany(c => c.FyTables).ToList();
            var self = e as GcCatalog;
            if (self != null)
                tables.InsertRange(0, self.FyTables);
            tables.ForEach(t => t.ForEachElements(action, deep));
        }
    }
}
