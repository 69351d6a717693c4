using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.Model
{
    // Level-by-level walk of a catalog tree, as the batch fee-setting dialog (BatchSetFee_YN) walks it.
    public static class ElementTraversalExtensions
    {
        /// <summary>按层（广度优先）遍历目录：isSelf 时先是自身，deep 时连同各级下级</summary>
        public static void WidthTraversal<T>(this Element e, Action<T> action, bool isSelf, bool deep) where T : GcCatalog
        {
            var found = new List<T>();
            if (isSelf && e is T self)
                found.Add(self);
            var level = new List<GcCatalog>();
            if (e is GcCatalog root)
                level.Add(root);
            while (level.Count > 0)
            {
                var next = level.SelectMany(c => c.GetCatalogs()?.OfType<GcCatalog>() ?? Enumerable.Empty<GcCatalog>()).ToList();
                found.AddRange(next.OfType<T>());
                level = deep ? next : new List<GcCatalog>();
            }
            found.ForEach(action);
        }

        /// <summary>枚举值的字符串（它的名称）</summary>
        public static string GetStringValue(this Enum value)
        {
            return value.ToString();
        }
    }

    /// <summary>工程取费设置：单位工程选用的一套取费设置</summary>
    [Serializable]
    public class Gcqfsz
    {
        public string Name { get; set; }
    }

    public partial class Dwgc
    {
        /// <summary>单位工程选用的工程取费设置</summary>
        public Gcqfsz Gcqfsz { get; set; }

        // 批量取费设置按名（tbZLZL -> ZLZL ...）设置的各项取费条件
        public string ZLZL { get; set; }

        public string GS { get; set; }

        public string GBJB { get; set; }

        public string SJSM { get; set; }

        public string JBSJ { get; set; }

        public string GS1 { get; set; }

        public string ZLGS { get; set; }

        public string GBJBGS { get; set; }

        public string SJSMGS { get; set; }

        public string JBSJGS { get; set; }

        public string GS2 { get; set; }

        public string CGFY { get; set; }
    }
}
