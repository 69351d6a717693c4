using System.Windows.Forms;

namespace 专业工程暂估价
{
    /// <summary>
    /// Extends the host's QtFyViewExpansion by overriding its control factory and its name member.
    /// </summary>
    public class 专业工程暂估价插件 : RaldaZa.QD2013.QtFyViewExpansion
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Control GenerateControl()
        {
            // Every call builds a new 专业工程暂估价窗体, so each caller gets its own control instead of a
            // shared one.
            return new 专业工程暂估价窗体();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string GetName()
        {
            // Returns the same fixed name on every call.
            return "5.1专业工程暂估价表";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public 专业工程暂估价插件()
        {
        }
    }
}
