/*
 * Holds nine strings and one bool, each exposed through a property that reads or writes its
 * private field directly, with no checks, copies or change notification. The calls need no
 * particular order, and an unset string reads as null.
 */
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm
{
    public class FytjWjtzXmCfgItem
    {
        /// <summary>
        /// Each field backs exactly one property below and nothing else in this class touches it.
        /// </summary>
        private string mc;
        private string bl;
        private string lx;
        private string mrz;
        private string xlkxx;
        private string fw;
        private string qzfwxxz;
        private string bz;
        /// <summary>
        /// This is the only non-string value, and it stays false until set.
        /// </summary>
        private bool sfyc;
        private string gs;

        public string Mc
        {
            // NoInlining keeps each accessor a real method call that the JIT won't fold into its
            // callers, so it still appears in stack traces and profilers; every accessor here has
            // it.
            [MethodImpl(MethodImplOptions.NoInlining)] get => mc;
            [MethodImpl(MethodImplOptions.NoInlining)] set => mc = value;
        }

        public string Bl
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => bl;
            [MethodImpl(MethodImplOptions.NoInlining)] set => bl = value;
        }

        public string Lx
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => lx;
            [MethodImpl(MethodImplOptions.NoInlining)] set => lx = value;
        }

        public string Mrz
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => mrz;
            [MethodImpl(MethodImplOptions.NoInlining)] set => mrz = value;
        }

        public string Xlkxx
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => xlkxx;
            [MethodImpl(MethodImplOptions.NoInlining)] set => xlkxx = value;
        }

        public string Fw
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => fw;
            [MethodImpl(MethodImplOptions.NoInlining)] set => fw = value;
        }

        public string Qzfwxxz
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => qzfwxxz;
            [MethodImpl(MethodImplOptions.NoInlining)] set => qzfwxxz = value;
        }

        public string Bz
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => bz;
            [MethodImpl(MethodImplOptions.NoInlining)] set => bz = value;
        }

        public bool Sfyc
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => sfyc;
            [MethodImpl(MethodImplOptions.NoInlining)] set => sfyc = value;
        }

        public string Gs
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => gs;
            // Like the other setters, this accepts null or empty and replaces the previous value.
            [MethodImpl(MethodImplOptions.NoInlining)] set => gs = value;
        }
    }
}
