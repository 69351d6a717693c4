/*
 * Offers one 特征及内容 expansion through IExpansionFactory, built once in a static array that
 * GetExpansionInstances hands out on every call.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;

namespace 工作特征和工作内容
{
    public class 工作特征和工作内容Expansions : IExpansionFactory<IXmViewExpansion>
    {
        /// <summary>
        /// 工作特征和工作内容
        /// </summary>
        private static readonly IXmViewExpansion[] expansions = new IXmViewExpansion[] { new 特征及内容() };
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IXmViewExpansion[] GetExpansionInstances()
        {
            // The same array is returned each time, so every caller shares both the array and its
            // single expansion object.
            return expansions;
        }
    }
}
