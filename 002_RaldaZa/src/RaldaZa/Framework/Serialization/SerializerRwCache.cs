/*
 * Caches reflection results per type so the same type's members are not queried again on every
 * serialization. Three separate maps are filled lazily. The first holds public instance fields
 * without XmlIgnore or NonSerialized. The second holds readable, parameterless-getter properties
 * without XmlIgnore. The third is a case-insensitive name lookup over public instance fields and
 * public properties. Each getter locks its own dictionary, checks it, and adds the entry on a
 * miss, so the first call for a type builds the entry and later calls return that same object.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RaldaZa.Framework.Serialization
{
    public static class SerializerRwCache
    {
        /// <summary>
        /// Each cached value is a deferred LINQ query over the member array, so its filter runs
        /// again every time a caller enumerates it.
        /// </summary>
        private static Dictionary<Type, IEnumerable<FieldInfo>> fieldInforsCache; //字段集合缓存
        private static Dictionary<Type, IEnumerable<PropertyInfo>> propertyInforsCache; //属性集合缓存

        private static Dictionary<Type, Dictionary<string, MemberInfo>> memberInfoCaches; //成员集合 

        static SerializerRwCache()
        {
            fieldInforsCache = new Dictionary<Type, IEnumerable<FieldInfo>>();
            propertyInforsCache = new Dictionary<Type, IEnumerable<PropertyInfo>>();
            memberInfoCaches = new Dictionary<Type, Dictionary<string, MemberInfo>>();
        }

        /// <summary>
        /// 获取类型的字段集合
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static IEnumerable<FieldInfo> GetFieldInfos(Type type)
        {
            IEnumerable<FieldInfo> fieldInfors;
            // Check-then-Add on a plain Dictionary is done under a lock so threads caching the
            // same new type do not collide.
            lock (fieldInforsCache)
            {
                if (!fieldInforsCache.TryGetValue(type, out fieldInfors))
                {
                    // GetFields() with no flags returns public static and instance fields;
                    // IsStatic drops the static ones, and IsDefined with inherit true also finds
                    // the attributes through attribute inheritance.
                    fieldInfors = type.GetFields().Where(f => !f.IsStatic && f.IsPublic && !f.IsDefined(typeof(System.Xml.Serialization.XmlIgnoreAttribute), true) && !f.IsDefined(typeof(NonSerializedAttribute), true)); //获取字段
                    fieldInforsCache.Add(type, fieldInfors);
                }
            }
            return fieldInfors;
        }

        /// <summary>
        /// 获取类型的属性集合
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static IEnumerable<PropertyInfo> GetPropInfos(Type type)
        {
            IEnumerable<PropertyInfo> propInfors;
            lock (propertyInforsCache)
            {
                if (!propertyInforsCache.TryGetValue(type, out propInfors))
                {
                    // GetGetMethod() returns only a public getter, so a property whose getter is
                    // non-public is excluded, and the parameter check excludes indexers.
                    propInfors = type.GetProperties().Where(p => p.CanRead && p.GetGetMethod() != null && p.GetGetMethod().GetParameters().Length == 0 && !p.IsDefined(typeof(System.Xml.Serialization.XmlIgnoreAttribute), true)); //属性访问器
                    propertyInforsCache.Add(type, propInfors);
                }
            }
            return propInfors;
        }

        /// <summary>
        /// 获取类型的成员集合
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Dictionary<string, MemberInfo> GetMemberInfos(Type type)
        {
            Dictionary<string, MemberInfo> memberInfors;
            lock (memberInfoCaches)
            {
                if (!memberInfoCaches.TryGetValue(type, out memberInfors))
                {
                    // Keys compare ordinally without case, so a lookup for "name" finds a member
                    // declared as "Name".
                    memberInfors = new Dictionary<string, MemberInfo>(StringComparer.OrdinalIgnoreCase); //忽略大小写

                    // Static fields are filtered out, but GetProperties() with no flags also
                    // returns public static properties, so those enter the map too.
                    foreach (var memberInfo in type.GetFields().Where(f => !f.IsStatic).Cast<MemberInfo>().Concat(type.GetProperties()))
                    {
                        // Indexer assignment instead of Add lets a later member overwrite an
                        // earlier one with the same case-insensitive name; properties follow
                        // fields in the concatenation, so a field "id" and a property "Id" leave
                        // the property stored.
                        memberInfors[memberInfo.Name] = memberInfo;
                    }
                    memberInfoCaches.Add(type, memberInfors);
                }
            }
            return memberInfors;
        }
    }
}
