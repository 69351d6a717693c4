/*
 * Extension methods that copy, snapshot and reset an object's members by reflection.
 * CopyValueFrom, CopyValueTo and Copy all end in _CopyImpl.CopyValue, which deep-copies members
 * from source into destination; Copy first creates a new instance of the source type. CopyProps
 * and AssignProps move only string and value-type members through a name-keyed dictionary, using
 * the same member filter in both directions. ClearFieldAndPropsEx resets members to zero-like
 * values, recurses into reference members, and empties lists and dictionaries. It tracks visited
 * objects in a thread-static set so that cycles stop. Each reflective pass sits inside a paired
 * ObjectState begin and end call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Serialization;

namespace RaldaZa.Framework.Extension
{
    public static class Obj2Extension
    {
        /// <summary>
        /// 复制指定类实例的所有属性和字段,由source拷贝所有属性到destination,要求source必须为destination类的子类型
        /// </summary>
        /// <param name="destination">目标类实例</param>
        /// <param name="source">源类实例(可以是destination的子类类型,但不能用作目标)</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CopyValueFrom(this object destination, object source)
        {
            // Passing null means no member is excluded.
            return CopyValueFrom(destination, source, null);
        }

        /// <summary>
        /// 复制指定类实例的所有属性和字段,由source拷贝所有属性到destination,要求source必须为destination类的子类型
        /// </summary>
        /// <param name="destination">目标类实例</param>
        /// <param name="source">源类实例(可以是destination的子类类型,但不能用作目标)</param>
        /// <param name="excludeName">指定拷贝中排除掉那些属性或字段名(无需指定属性和字段前缀)</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CopyValueFrom(this object destination, object source, IEnumerable<string> excludeName)
        {
            if (destination == null || source == null)
            {
                return false;
            }

            // Null arguments return false here, before CopyValue would fail on a null destination.
            return _CopyImpl.CopyValue(destination, source, excludeName);
        }
        /// <summary>
        /// 复制指定类实例的所有属性和字段,由源类拷贝所有属性到destination,要求source必须为destination类的子类型
        /// </summary>
        /// <param name="source">源类实例(可以是destination的子类类型,但不能用作目标)</param>
        /// <param name="destination">目标类实例(从source拷贝属性值到destination)</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CopyValueTo(this object source, object destination)
        {
            // Same work as CopyValueFrom with the roles swapped: the receiver is the source.
            return CopyValueTo(source, destination, null);
        }
        /// <summary>
        /// 复制指定类实例的所有属性和字段,由源类拷贝所有属性到destination,要求source必须为destination类的子类型
        /// </summary>
        /// <param name="source">源类实例(可以是destination的子类类型,但不能用作目标)</param>
        /// <param name="destination">目标类实例(从source拷贝属性值到destination)</param>
        /// <param name="excludeName">指定拷贝中排除掉那些属性或字段名(无需指定属性和字段前缀)</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CopyValueTo(this object source, object destination, IEnumerable<string> excludeName)
        {
            if (destination == null || source == null)
            {
                return false;
            }
            return _CopyImpl.CopyValue(destination, source, excludeName);
        }



        // 拷贝值
        /// <summary>
        /// 复制指定类实例的所有可读写属性和字段,返回一个新的相同类型的类实例
        /// </summary>
        /// <param name="source">指定类实例</param>
        /// <param name="excludeName">指定拷贝中排除掉那些属性或字段名(无需指定属性和字段前缀)</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object Copy(this object source, IEnumerable<string> excludeName = null)
        {
            // The new object is made from the source's runtime type, so that type needs a public
            // parameterless constructor. A null source throws at GetType, because an extension
            // method does not check its receiver. The copy's boolean result is discarded.
            var newObj = Activator.CreateInstance(source.GetType());
            CopyValueTo(source, newObj, excludeName);
            return newObj;
        }



        // 拷贝值到字典
        /// <summary>
        /// 复制指定类实例的所有可读写属性和字段,返回一个包含了所有可读属性和字段名称和值的字典
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, object> CopyProps(this object source)
        {
            // The returned dictionary can be passed to AssignProps, which selects members with the
            // same filter.
            return _CopyProps(source);
        }



        // 赋值从字典
        /// <summary>
        /// 根据字典,用其中存储的字段名和值来给属性和字段赋值
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AssignProps(this object source, Dictionary<string, object> dict)
        {
            return _AssignProps(source, dict);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<string, object> _CopyProps(object target)
        {
            if (target == null)
            {
                return null;
            }

            ObjectState.BeginSerializer();
            try
            {
                var type = target.GetType();
                var dict = new Dictionary<string, object>();

                // Kept properties are public, readable and writable, take no index parameters,
                // lack NativeTypeAttribute, and have a string or value type; reference-typed
                // members are left out. Example: a class with int Id, string Name and List<int>
                // Items yields the keys Id and Name.
                foreach (var p in type.GetProperties().Where(p =>
                {
                    if (p.CanWrite && p.CanRead && p.GetGetMethod() != null && p.GetGetMethod().GetParameters().Length == 0)
                    {
                        if (p.IsDefined(typeof(NativeTypeAttribute), true))
                        {
                            return false;
                        }
                        var t = p.PropertyType;
                        return t == typeof(string) || t.IsValueType;
                    }
                    return false;
                }))
                {
                    dict.Add(p.Name, p.GetValue(target, null));
                }

                // Public fields are kept when they are instance fields without
                // NonSerializedAttribute or NativeTypeAttribute and have a string or value type.
                foreach (var p in type.GetFields().Where(f =>
                {
                    if (!f.IsStatic && !f.IsDefined(typeof(NonSerializedAttribute), true) && !f.IsDefined(typeof(NativeTypeAttribute), true))
                    {
                        var t = f.FieldType;
                        return t == typeof(string) || t.IsValueType;
                    }
                    return false;
                }))
                {
                    // Add throws ArgumentException on a repeated name.
                    dict.Add(p.Name, p.GetValue(target));
                }

                return dict;
            }
            finally
            {
                // EndSerializer runs even if a getter throws.
                ObjectState.EndSerializer();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool _AssignProps(object target, Dictionary<string, object> dict)
        {
            if (target == null)
            {
                return false;
            }

            if (dict == null)
            {
                return false;
            }

            ObjectState.BeginDeSerializer();
            try
            {
                // ret becomes true once any member is assigned, so false means a null target, a
                // null dict, or no matching names.
                bool ret = false;
                var type = target.GetType();

                // This filter matches _CopyProps, so every key _CopyProps produced for this type
                // finds its member; keys with no matching member are ignored.
                foreach (var p in type.GetProperties().Where(p =>
                {
                    if (p.CanWrite && p.CanRead && p.GetGetMethod() != null && p.GetGetMethod().GetParameters().Length == 0)
                    {
                        if (p.IsDefined(typeof(NativeTypeAttribute), true))
                        {
                            return false;
                        }
                        var t = p.PropertyType;
                        return t == typeof(string) || t.IsValueType;
                    }
                    return false;
                }))
                {
                    object val;
                    if (dict.TryGetValue(p.Name, out val))
                    {
                        // The stored value is written as it is; SetValue throws ArgumentException
                        // if its type does not fit the member, leaving members assigned before it
                        // already changed.
                        p.SetValue(target, val, null);
                        ret = true;
                    }
                }

                foreach (var p in type.GetFields().Where(f =>
                {
                    if (!f.IsStatic && !f.IsDefined(typeof(NonSerializedAttribute), true) && !f.IsDefined(typeof(NativeTypeAttribute), true))
                    {
                        var t = f.FieldType;
                        return t == typeof(string) || t.IsValueType;
                    }
                    return false;
                }))
                {
                    object val;
                    if (dict.TryGetValue(p.Name, out val))
                    {
                        p.SetValue(target, val);
                        ret = true;
                    }
                }

                return ret;
            }
            finally
            {
                ObjectState.EndDeSerializer();
            }
        }


        /// <summary>
        /// Objects already reset during the current ClearFieldAndPropsEx call on this thread,
        /// compared by reference; the outermost _ClearFields call that reaches the visited check
        /// creates the set and drops it.
        /// </summary>
        [ThreadStatic]
        private static HashSet<object> _clearVisited;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void _ClearFields(object target, Type type, bool propRawValue, bool fieldRawValue)
        {
            // Maps a current value to its reset value. Integer and floating types become zero of
            // the same type through Convert.ChangeType, so 5L gives 0L and 2.5m gives 0m. A bool
            // becomes false, a DateTime becomes MinValue and a string becomes empty. Any other
            // value, such as a byte, char or enum, gives null.
            Func<object, Type, object> fnTypeValue = (rv, typ) =>
            {
                if (rv is int || rv is long || rv is short || rv is uint || rv is ushort || rv is ulong)
                {
                    return Convert.ChangeType(0, typ);
                }
                else if (rv is float || rv is double || rv is decimal)
                {
                    return Convert.ChangeType(0, typ);
                }
                else if (rv is bool)
                {
                    return false;
                }
                else if (rv is DateTime)
                {
                    return DateTime.MinValue;
                }
                else if (rv is string)
                {
                    return "";
                }

                return null;
            };

            // Lists and dictionaries are emptied, not walked, and return before the visited set is
            // touched, so their removed elements are not reset themselves.
            if (target is IList)
            {
                (target as IList).Clear();
                return;
            }

            if (target is IDictionary)
            {
                (target as IDictionary).Clear();
                return;
            }

            // Only the first call in a reset creates the set; recursive calls reuse it, and the
            // owner clears it in finally.
            bool ownsVisited = _clearVisited == null;
            if (ownsVisited)
            {
                _clearVisited = new HashSet<object>(DeepCopyByReflection.ReferenceComparer.Instance);
            }
            // Add returns false for an object already seen in this reset. For a cycle such as
            // A.Next = B and B.Next = A, each object is reset once and the walk then stops.
            if (!_clearVisited.Add(target))
            {
                return;
            }

            ObjectState.BeginDeSerializer();
            try
            {
                if (propRawValue)
                {
                    foreach (var p in type.GetProperties().Where(p =>
                    {
                        // Unlike the _CopyProps filter, this one places no limit on the property
                        // type, so reference members are reached and recursed into below.
                        if (p.CanWrite && p.CanRead && p.GetGetMethod() != null && p.GetGetMethod().GetParameters().Length == 0)
                        {
                            return !p.IsDefined(typeof(NativeTypeAttribute), true);
                        }
                        return false;
                    }))
                    {
                        var rv = p.GetValue(target, null);
                        if (rv == null)
                        {
                            continue;
                        }
                        var rvType = rv.GetType();
                        // Any non-string reference value is reset by recursion instead of being
                        // replaced. An object already visited in this reset is skipped.
                        if (!(rv is string) && (rvType.IsClass || !rvType.IsValueType))
                        {
                            // Recursion passes the value's runtime type and both flags, so nested
                            // objects are reset the same way as the root.
                            _ClearFields(rv, rvType, propRawValue, fieldRawValue);
                            continue;
                        }

                        var v = fnTypeValue(rv, rvType);
                        // rv and v are compared as object references. The boxed current value and
                        // the newly created reset value are separate objects, so numbers are
                        // written back even when they are already zero.
                        if (rv != v)
                        {
                            p.SetValue(target, v, null);
                        }
                    }
                }

                if (fieldRawValue)
                {
                    foreach (var f in type.GetFields().Where(f =>
                    {
                        // Fields use the same instance, NonSerializedAttribute and
                        // NativeTypeAttribute filter as _CopyProps, again without a type
                        // restriction.
                        return !f.IsStatic && !f.IsDefined(typeof(NonSerializedAttribute), true) && !f.IsDefined(typeof(NativeTypeAttribute), true);
                    }))
                    {
                        var rv = f.GetValue(target);
                        if (rv == null)
                        {
                            continue;
                        }
                        var rvType = rv.GetType();
                        if (!(rv is string) && (rvType.IsClass || !rvType.IsValueType))
                        {
                            _ClearFields(rv, rvType, propRawValue, fieldRawValue);
                            continue;
                        }

                        var v = fnTypeValue(rv, rvType);
                        if (rv != v)
                        {
                            f.SetValue(target, v);
                        }
                    }
                }
            }
            finally
            {
                // EndDeSerializer runs on every exit, and only the owner drops the set, so an
                // exception leaves no stale set for the next call on this thread.
                ObjectState.EndDeSerializer();
                if (ownsVisited)
                {
                    _clearVisited = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearFieldAndPropsEx(this object source)
        {
            if (source == null)
            {
                return;
            }

            // A null receiver is ignored. Both properties and fields are reset, using the runtime
            // type so that members declared on subtypes are included.
            _ClearFields(source, source.GetType(), true, true);
        }
    }
}
