using System;

namespace RaldaZa.Framework.Extension
{
    /// <summary>
    /// Marks a field or property that Obj2Extension leaves out when it captures, restores or resets state.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class NativeTypeAttribute : Attribute
    {
    }
}
