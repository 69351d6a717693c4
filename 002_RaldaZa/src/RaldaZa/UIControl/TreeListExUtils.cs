/*
 * Keeps one TreeListExHelper per TreeList in a static dictionary. FindOrCreate looks up a grid
 * through GetExHelper, and on a miss it builds a helper and stores it, so later calls for the same
 * TreeList get the same instance.
 */
using DevExpress.XtraTreeList;
using System.Collections.Generic;

namespace RaldaZa.UIControl
{
    public static class TreeListExUtils
    {
        static Dictionary<TreeList, TreeListExHelper> cache = new Dictionary<TreeList, TreeListExHelper>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TreeListExHelper GetExHelper(TreeList treelist)
        {
            // When the TreeList has no entry, TryGetValue leaves helper null, so the caller gets
            // null rather than an exception. A null treelist throws from the dictionary.
            cache.TryGetValue(treelist, out var helper);
            return helper;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TreeListExHelper FindOrCreate(TreeList treelist)
        {
            TreeListExHelper helper = GetExHelper(treelist);
            if (helper == null)
            {
                helper = new TreeListExHelper(treelist);
                cache.Add(treelist, helper);
            }

            return helper;
        }
    }
}
