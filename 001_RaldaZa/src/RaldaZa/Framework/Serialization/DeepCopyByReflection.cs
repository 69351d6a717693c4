using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace RaldaZa.Framework.Serialization
{
    //按字段深复制；与序列化一样跳过 [NonSerialized] 字段（如所有者）
    public static class DeepCopyByReflection
    {
        public static T Copy<T>(T source)
        {
            return (T)Copy(source, new Dictionary<object, object>(ReferenceComparer.Instance));
        }

        private static object Copy(object source, Dictionary<object, object> done)
        {
            if (source == null)
                return null;
            Type type = source.GetType();
            if (type.IsPrimitive || type.IsEnum || source is string || source is decimal || source is DateTime || source is Type || source is Delegate)
                return source;
            object copy;
            if (done.TryGetValue(source, out copy))
                return copy;
            if (source is Array array)
            {
                Array arr = (Array)array.Clone();
                done[source] = arr;
                if (!type.GetElementType().IsPrimitive)
                {
                    int[] idx = new int[arr.Rank];
                    for (int i = 0; i < arr.Length; i++)
                    {
                        int rest = i;
                        for (int d = arr.Rank - 1; d >= 0; d--)
                        {
                            int len = arr.GetLength(d);
                            idx[d] = arr.GetLowerBound(d) + rest % len;
                            rest /= len;
                        }
                        arr.SetValue(Copy(arr.GetValue(idx), done), idx);
                    }
                }
                return arr;
            }
            copy = FormatterServices.GetUninitializedObject(type);
            done[source] = copy;
            for (Type t = type; t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsNotSerialized)
                        f.SetValue(copy, Copy(f.GetValue(source), done));
                }
            }
            return copy;
        }

        internal sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
