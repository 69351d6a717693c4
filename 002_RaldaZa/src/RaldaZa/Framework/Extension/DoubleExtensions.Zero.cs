namespace RaldaZa.Framework.Extension
{
    public static partial class DoubleExtensions
    {
        /// <summary>不为 0（按 IsEq 的精度）</summary>
        public static bool IsNotZero(this double a)
        {
            return !a.IsEq(0);
        }
    }
}
