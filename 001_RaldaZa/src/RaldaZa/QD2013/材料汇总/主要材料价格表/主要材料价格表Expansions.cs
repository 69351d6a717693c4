/*
 * Builds one shared, single-element array of document view expansions holding a 主要材料价格表 instance,
 * and hands that array to every caller.
 */
namespace RaldaZa.QD2013.材料汇总.主要材料价格表
{
    public class 主要材料价格表Expansions : RaldaZa.Framework.Common.IExpansionFactory<RaldaZa.Framework.Common.IDocumentViewExpansion>
    {
        /// <summary>
        /// Filled once by the static constructor, so all factory instances share this array and its
        /// one object.
        /// </summary>
        static readonly RaldaZa.Framework.Common.IDocumentViewExpansion[] expansions;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RaldaZa.Framework.Common.IDocumentViewExpansion[] GetExpansionInstances()
        {
            // Returns the same array reference on each call; no new expansion objects are created.
            return expansions;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public 主要材料价格表Expansions()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static 主要材料价格表Expansions()
        {
            主要材料价格表Expansions.expansions = new RaldaZa.Framework.Common.IDocumentViewExpansion[] {
                new 主要材料价格表()
            };
        }
    }
}
