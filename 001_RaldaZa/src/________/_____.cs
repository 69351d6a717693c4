/*
 * Hands a host one shared plugin object through the expansion-factory interface. The static
 * constructor first runs the runtime loader, then fills a one-element array with a 签证及索赔计价表插件, and
 * GetExpansionInstances returns that same array to every caller. Each new factory instance runs
 * the loader again before its empty initialization step.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;

namespace 签证及索赔计价表
{
    public partial class 项目内插件 : IExpansionFactory<IQtFyViewExpansion>
    {
        static readonly IQtFyViewExpansion[] ExpansionInstances;

        /// <summary>
        /// Gets the expansion instances used to register.
        /// </summary>
        /// <returns>
        /// The expansion instances.
        /// </returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IQtFyViewExpansion[] GetExpansionInstances()
        {
            // The array itself is returned, so a caller writing into it changes what later callers
            // receive.
            return ExpansionInstances;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public 项目内插件()
        {
            EnsureRuntimeInitialized();
            InitializeInstance(this);
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void InitializeInstance(object o)
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static 项目内插件()
        {
            EnsureRuntimeInitialized();
            // The static constructor runs once for the type, before any member is used, so every
            // factory shares this one plugin object.
            ExpansionInstances = new IQtFyViewExpansion[1];
            ExpansionInstances[0] = new 签证及索赔计价表插件();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnsureRuntimeInitialized()
        {
            // Both constructors call this, so creating the first factory calls Initialize at least
            // twice.
            RuntimeBootstrap.Loader.Initialize();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
