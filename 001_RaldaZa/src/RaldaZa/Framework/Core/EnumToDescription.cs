using System;
using RaldaZa.Framework.Extension;

namespace RaldaZa.Framework.Core
{
    public static class EnumToDescription
    {
        public static string ToDescription(this Enum value) => value.GetDescription();
    }
}
