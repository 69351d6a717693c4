namespace RaldaZa.Framework.Extension
{
    public static partial class ObjExtension
    {
        /// <summary>值化为 bool；不能化时为 defaultValue</summary>
        public static bool ToBool(this object obj, bool defaultValue)
        {
            if (obj is bool b)
                return b;
            return bool.TryParse(obj?.ToString(), out bool result) ? result : defaultValue;
        }
    }
}
