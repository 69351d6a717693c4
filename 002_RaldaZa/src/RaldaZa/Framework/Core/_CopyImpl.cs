/*
 * Copies the members of one object onto an existing object of the destination's type. Strings and
 * value types are passed through, and each reference-typed member value becomes a new instance
 * filled the same way. _CopyValue walks the destination type's cached properties and fields and
 * sends every value through _OtherPropertyValue. That method creates a new instance with Activator
 * and calls _CopyValue again, so copying recurses through the object graph. A thread-static map
 * from source to copy is created by the outermost call and dropped in its finally block, so
 * repeated or cyclic references resolve to a single copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Serialization;

namespace RaldaZa.Framework.Core
{
    #region Copy Serial Implementer

    // Copy/Clone Implementer
    /// <summary>
    /// 拷贝值(非clone)的实现类
    /// </summary>
    internal class _CopyImpl
    {
        // Source objects already being copied on this thread, mapped to their copies.
        [ThreadStatic]
        private static Dictionary<object, object> _copying;

        /// <summary>
        /// Returns false without copying when either argument is null; otherwise copies with no
        /// excluded names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Copy(object destination, object source)
        {
            if (destination == null || source == null)
            {
                return false;
            }

            return _CopyValue(destination, source, null);
        }

        /// <summary>
        /// Does no null check of its own; the Obj2Extension callers check both arguments first, and
        /// a null destination would fail at GetType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CopyValue(object destination, object source, IEnumerable<string> excludeName)
        {
            return _CopyValue(destination, source, excludeName);
        }

        /// <summary>
        /// Member lists come from the destination's runtime type and are read from source through
        /// the same PropertyInfo and FieldInfo objects, so source must be of that type or a subtype
        /// for GetValue to succeed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool _CopyValue(object destination, object source, IEnumerable<string> excludeName)
        {
            var type = destination.GetType();

            // Strings and value types cannot be filled in place, so they are rejected with
            // ArgumentException; any other reference type is accepted.
            if (destination is string || (!type.IsClass && type.IsValueType))
            {
                throw new ArgumentException(string.Format("[RaldaZa.Serialization]: {0}为不支持的引用、值、数组、字符串、委托等类型的源值.",
                    type.FullName), "b");
            }

            // Only the outermost call on a thread finds the map null; it creates the map and
            // clears it in finally, while nested calls from _OtherPropertyValue reuse it.
            var root = _copying == null;
            ObjectState.BeginSerializer();
            try
            {
                if (root)
                {
                    _copying = new Dictionary<object, object>(DeepCopyByReflection.ReferenceComparer.Instance);
                }
                // The pair is registered before any member is copied, so a member that refers back
                // to source receives this destination. Example: A.Child = B and B.Parent = A;
                // copying A maps A, copying B maps B, and B.Parent then resolves to A's copy.
                _copying[source] = destination;

                // 复制普通属性
                foreach (var p in SerializerRwCache.GetPropInfos(type))
                {
                    if (p.CanWrite)
                    {
                        // Exclusions match exact member names and apply only at this level; nested
                        // copies pass null, so names are not excluded deeper in the graph.
                        if (excludeName != null && excludeName.Contains(p.Name))
                        {
                            continue;
                        }

                        var r1 = _OtherPropertyValue(p.GetValue(source, null));
                        p.SetValue(destination, r1, null);
                        // After assignment, a value implementing ISetOwner or IQList is told the
                        // destination is its owner; a value implementing both gets both calls.
                        if (r1 is ISetOwner)
                        {
                            (r1 as ISetOwner).SetOwner(destination);
                        }
                        if (r1 is IQList)
                        {
                            (r1 as IQList).SetOwner(destination);
                        }
                    }
                }

                // 复制字段
                foreach (var f in SerializerRwCache.GetFieldInfos(type))
                {
                    if (excludeName != null && excludeName.Contains(f.Name))
                    {
                        continue;
                    }

                    var r2 = _OtherPropertyValue(f.GetValue(source));
                    f.SetValue(destination, r2);
                    if (r2 is ISetOwner)
                    {
                        (r2 as ISetOwner).SetOwner(destination);
                    }
                    if (r2 is IQList)
                    {
                        (r2 as IQList).SetOwner(destination);
                    }
                }

                // 复制字典 / 复制列表
                if (destination is IDictionary)
                {
                    // Entries are added after the member loops; keys are reused as they are while
                    // each value goes through _OtherPropertyValue, and Add throws if the
                    // destination already holds a key.
                    _CopyValue(source as IDictionary, destination as IDictionary);
                    return true;
                }

                if (destination is IList)
                {
                    _CopyValue(source as IList, destination as IList);
                    return true;
                }

                return true;
            }
            finally
            {
                // Runs on every exit, including exceptions, so each BeginSerializer is paired;
                // nested calls add their own pair.
                ObjectState.EndSerializer();
                if (root)
                {
                    _copying = null;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void _CopyValue(IDictionary source, IDictionary destination)
        {
            foreach (var k in ((IDictionary) source).Keys)
            {
                var o = _OtherPropertyValue(source[k]);
                destination.Add(k, o);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void _CopyValue(IList source, IList destination)
        {
            // Each item is deep-copied; an ISetOwner item gets the list itself as owner, not the
            // object holding the list.
            foreach (var o0 in (IList) source)
            {
                var o = _OtherPropertyValue(o0);
                destination.Add(o);
                if (o is ISetOwner)
                {
                    (o as ISetOwner).SetOwner(destination);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object _OtherPropertyValue(object value)
        {
            if (value == null)
            {
                return null;
            }

            object o;
            var t = value.GetType();
            // Strings and value types are handled before the map lookup, so they are never
            // registered or copied.
            if (_DefTypeInstance(t, value, out o))
            {
                return o;
            }

            // A source already in the map returns its existing copy, which stops cycles from
            // recursing without end.
            if (_copying != null && _copying.TryGetValue(value, out o))
            {
                return o;
            }

            try
            {
                // Activator needs a public parameterless constructor; a failure here is logged
                // instead of thrown.
                o = _CreateInstance(t);
            }
            catch (Exception e) {
                LogHelper.LogError(e);
            }

            // Objects already being copied are reused above, so objects that reference each
            // other finish copying.
            _CopyValue(o, value, null);
            return o;
        }

        /// <summary>
        /// 生成类型的原始实例
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool _DefTypeInstance(Type type, object value, out object result)
        {
            // A boxed value type is returned as the same box; assigning it copies the struct, but
            // any references inside it stay shared with the source.
            if (type.IsValueType)
            {
                result = value;
                return true;
            }
            else if (type.IsClass && (value is string))
            {
                result = value;
                return true;
            }

            result = null;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object _CreateInstance(Type t)
        {
            return Activator.CreateInstance(t);
        }
    }

    #endregion
}
