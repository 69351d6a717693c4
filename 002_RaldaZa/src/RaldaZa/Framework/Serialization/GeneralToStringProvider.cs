/*
 * Renders an object graph as multi-line text through reflection. Public readable properties of
 * simple types (strings, primitives, enums, DateTime, decimal) become "Name = value" lines, and
 * other properties and collection items are expanded recursively at a rising depth.
 * GeneralToString is the entry point. GetObjectString walks one object and hands collection-typed
 * properties to GetPropString (generic Dictionary), GetChildPropString or GetDictionaryString,
 * which call back into GetObjectString for complex elements. A thread-static list of the objects
 * being expanded is shared by these calls so that a reference back to an ancestor prints only its
 * type name.
 */
using System;
using System.Text;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;

namespace RaldaZa.Framework.Serialization
{
    /// <summary>
    /// 通用对象的ToString提供器
    /// </summary>
    public class GeneralToStringProvider
    {
        /// <summary>
        /// 当前正在展开的对象链
        /// </summary>
        [ThreadStatic]
        private static List<object> ancestors;

        /// <summary>
        /// 对象内部属性转换成字符串
        /// </summary>
        /// <param name="o">对象</param>
        /// <returns>String</returns>
        public static string GeneralToString(object o)
        {
            // Keeps the caller's chain and starts an empty one, so a nested GeneralToString call
            // on the same thread (for example from a ToString override reached during rendering)
            // sees no ancestors from the outer walk. Each thread gets its own chain because the
            // field is thread-static.
            List<object> saved = ancestors;
            ancestors = new List<object>();
            try
            {
                // The walk starts at depth 0, and each nesting level adds one or more to the depth
                // passed to the formatters.
                return GetObjectString(o, 0);
            }
            finally
            {
                // Restoring in finally also throws away entries that GetObjectString pushed but
                // never popped because a property getter threw partway through.
                ancestors = saved;
            }
        }

        /// <summary>
        /// 判断类型是否实现IEnumerable接口，并获取元素类型
        /// </summary>
        /// <param name="type">对象类型</param>
        /// <param name="seqType">元素类型</param>
        /// <returns>bool</returns>
        public static bool IsIEnumerableExceptArray(Type type, out Type seqType)
        {
            // Stays object when only the non-generic IEnumerable is found, because no element type
            // is known then.
            seqType = typeof(object);
            if (type == typeof(IEnumerable))
            {
                return true;
            }
            // A type that is itself IEnumerable<T> is handled here because GetInterfaces does not
            // list the type itself. For example, IEnumerable<int> gives seqType int.
            if (type.IsInterface && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>))
            {
                seqType = type.GetGenericArguments()[0];
                return true;
            }
            bool isEnumerable = false;
            // Returns on the first IEnumerable<> that GetInterfaces lists. A string therefore
            // returns true with char, and a type that implements several IEnumerable<> interfaces
            // gets whichever is listed first.
            Type[] ifaces = type.GetInterfaces();
            for (int i = 0; i < ifaces.Length; i++)
            {
                Type iface = ifaces[i];
                if (iface.IsGenericType && iface.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                {
                    Type[] types = iface.GetGenericArguments();
                    seqType = types[0];
                    return true;
                }
                // Only remembers the non-generic match and keeps scanning, so a generic interface
                // later in the array can still supply a real element type.
                if (iface == typeof(IEnumerable))
                {
                    isEnumerable = true;
                }
            }
            return isEnumerable;
        }

        #region 私有方法

        /// <summary>
        /// 获取集合属性字符串
        /// </summary>
        /// <param name="a">属性对象</param>
        /// <param name="b">属性名称</param>
        /// <param name="c">层级</param>
        /// <returns>字符串序列</returns>
        private static string GetChildPropString(object a, object b, int c)
        {
            // Formats a sequence. With a name it writes a header line "name = " (plus dimensions
            // for arrays) and then one item block per element at depth c+1. Both b casts need b to
            // be a string or null.
            StringBuilder toStringBuilder = new StringBuilder();
            // A null collection with a name prints "name = " with nothing after it. Without a name
            // it prints "null".
            if (a == null)
            {
                if (!string.IsNullOrEmpty((string)b))
                {
                    toStringBuilder.AppendLayerFormatLine(c, "{0} = ", b);
                }
                else
                {
                    toStringBuilder.AppendLayerFormatLine(c, "null");
                }
                return toStringBuilder.ToString();
            }
            if (!string.IsNullOrEmpty((string)b))
            {
                string indices = "";
                // Lists the length of each dimension. For example, new int[2,3] has rank 2 and
                // lengths 2 and 3, so the header becomes "Items = [2,3]".
                if (a.GetType().IsArray)
                {
                    Array array = a as Array;
                    int rank = array.Rank;
                    StringBuilder indicesBuilder = new StringBuilder();
                    for (int i = 0; i < rank; i++)
                    {
                        if (i != 0)
                        {
                            indicesBuilder.Append(",");
                        }
                        indicesBuilder.Append(array.GetLength(i));
                    }
                    indices = string.Format("[{0}]", indicesBuilder);
                }
                toStringBuilder.AppendLayerFormatLine(c, "{0} = {1}", b, indices);
            }
            // Fails if a does not implement IEnumerable, because the as cast then yields null.
            // Callers reach this method only for types their checks judged enumerable.
            foreach (object obj in a as IEnumerable)
            {
                // Null and simple elements fit on one "item : value" line. Anything else gets an
                // "item : " opener, its full rendering two levels deeper, and an "end item" closer
                // one level deeper.
                if (obj == null || IsValueType(obj.GetType()))
                {
                    toStringBuilder.AppendLayerFormatLine(c + 1, "item : {0}",
                        obj == null ? "null" : obj.ToString());
                }
                else
                {
                    toStringBuilder.AppendLayerFormatLine(c + 1, "item : ");
                    toStringBuilder.Append(GetObjectString(obj, c + 2));
                    toStringBuilder.AppendLayerFormatLine(c + 1, "end item");
                }
            }
            return toStringBuilder.ToString();
        }

        /// <summary>
        /// 获取非泛型字典的字符串
        /// </summary>
        /// <param name="a">字典对象</param>
        /// <param name="b">属性名称</param>
        /// <param name="c">层级</param>
        /// <returns>String</returns>
        private static string GetDictionaryString(object a, object b, int c)
        {
            // Formats a non-generic dictionary. Each entry becomes an "item :" block holding a Key
            // line and a Val line, and the header has no dimensions, unlike GetChildPropString.
            StringBuilder toStringBuilder = new StringBuilder();
            if (a == null)
            {
                if (!string.IsNullOrEmpty((string)b))
                {
                    toStringBuilder.AppendLayerFormatLine(c, "{0} = ", b);
                }
                else
                {
                    toStringBuilder.AppendLayerFormatLine(c, "null");
                }
                return toStringBuilder.ToString();
            }
            if (!string.IsNullOrEmpty((string)b))
            {
                toStringBuilder.AppendLayerFormatLine(c, "{0} = ", b);
            }
            foreach (object obj in a as IEnumerable)
            {
                if (obj == null)
                {
                    toStringBuilder.AppendLayerFormatLine(c + 1, "null");
                    continue;
                }
                toStringBuilder.AppendLayerFormatLine(c + 1, "item : ");
                // Reads Key and Value by name, so it relies on every enumerated element having
                // public Key and Value properties, as DictionaryEntry and KeyValuePair do.
                object keyValue = obj.GetType().GetProperty("Key").GetValue(obj, null);
                object valValue = obj.GetType().GetProperty("Value").GetValue(obj, null);
                // The runtime type of each key or value decides its layout. A complex key is
                // wrapped in "item :" / "end item" at c+2, and its body is written at c+3.
                if (keyValue == null || IsValueType(keyValue.GetType()))
                {
                    toStringBuilder.AppendLayerFormatLine(c + 1, "Key = {0}", keyValue == null ? "null" : keyValue.ToString());
                }
                else
                {
                    toStringBuilder.AppendLayerFormatLine(c + 1, "Key = ");
                    toStringBuilder.AppendLayerFormatLine(c + 2, "item : ");
                    toStringBuilder.Append(GetObjectString(keyValue, c + 3));
                    toStringBuilder.AppendLayerFormatLine(c + 2, "end item");
                }
                if (valValue == null || IsValueType(valValue.GetType()))
                {
                    toStringBuilder.AppendLayerFormatLine(c + 1, "Val = {0}", valValue == null ? "null" : valValue.ToString());
                }
                else
                {
                    toStringBuilder.AppendLayerFormatLine(c + 1, "Val = ");
                    toStringBuilder.AppendLayerFormatLine(c + 2, "item : ");
                    toStringBuilder.Append(GetObjectString(valValue, c + 3));
                    toStringBuilder.AppendLayerFormatLine(c + 2, "end item");
                }
                toStringBuilder.AppendLayerFormatLine(c + 1, "end item");
            }
            return toStringBuilder.ToString();
        }

        /// <summary>
        /// 获取泛型字典的字符串
        /// </summary>
        /// <param name="a">对象</param>
        /// <param name="b">属性名称</param>
        /// <param name="c">层级</param>
        /// <returns>String</returns>
        private static string GetPropString(object a, object b, int c)
        {
            // Formats a generic dictionary. When both declared key and value types are simple,
            // each entry takes one "key = value" line. Otherwise each entry gets the same block
            // layout as GetDictionaryString.
            StringBuilder toStringBuilder = new StringBuilder();
            if (a == null)
            {
                if (!string.IsNullOrEmpty((string)b))
                {
                    toStringBuilder.AppendLayerFormatLine(c, "{0} = ", b);
                }
                else
                {
                    toStringBuilder.AppendLayerFormatLine(c, "null");
                }
                return toStringBuilder.ToString();
            }
            if (!string.IsNullOrEmpty((string)b))
            {
                toStringBuilder.AppendLayerFormatLine(c, "{0} = ", b);
            }
            Type type;
            Type valueType;
            // Takes the key and value types from the IDictionary<,> interface of the runtime type.
            // If none is found, both stay object, which is not simple and so selects the block
            // layout.
            GetEnumerableType(a.GetType(), out type, out valueType);
            // For example, Dictionary<string,int> holding "a" mapped to 1 gives the single line "a
            // = 1" at depth c+1.
            if (IsValueType(type) && IsValueType(valueType))
            {
                foreach (object obj in a as IEnumerable)
                {
                    if (obj == null)
                    {
                        toStringBuilder.AppendLayerFormatLine(c + 1, "null");
                        continue;
                    }
                    object keyValue = obj.GetType().GetProperty("Key").GetValue(obj, null);
                    object valValue = obj.GetType().GetProperty("Value").GetValue(obj, null);
                    toStringBuilder.AppendLayerFormatLine(c + 1, "{0} = {1}",
                        keyValue == null ? "null" : keyValue.ToString(),
                        valValue == null ? "null" : valValue.ToString());
                }
            }
            else
            {
                foreach (object obj in a as IEnumerable)
                {
                    if (obj == null)
                    {
                        toStringBuilder.AppendLayerFormatLine(c + 1, "null");
                        continue;
                    }
                    toStringBuilder.AppendLayerFormatLine(c + 1, "item : ");
                    object keyValue = obj.GetType().GetProperty("Key").GetValue(obj, null);
                    object valValue = obj.GetType().GetProperty("Value").GetValue(obj, null);
                    // Here the declared types, not the runtime values, choose the layout. In
                    // Dictionary<string,object> holding 5, valueType is object, so the boxed 5
                    // goes into a nested "item :" block where GetObjectString prints just "5".
                    if (IsValueType(type) || keyValue == null)
                    {
                        toStringBuilder.AppendLayerFormatLine(c + 1, "Key = {0}", keyValue == null ? "null" : keyValue.ToString());
                    }
                    else
                    {
                        toStringBuilder.AppendLayerFormatLine(c + 1, "Key = ");
                        toStringBuilder.AppendLayerFormatLine(c + 2, "item : ");
                        toStringBuilder.Append(GetObjectString(keyValue, c + 3));
                        toStringBuilder.AppendLayerFormatLine(c + 2, "end item");
                    }
                    if (IsValueType(valueType) || valValue == null)
                    {
                        toStringBuilder.AppendLayerFormatLine(c + 1, "Val = {0}", valValue == null ? "null" : valValue.ToString());
                    }
                    else
                    {
                        toStringBuilder.AppendLayerFormatLine(c + 1, "Val = ");
                        toStringBuilder.AppendLayerFormatLine(c + 2, "item : ");
                        toStringBuilder.Append(GetObjectString(valValue, c + 3));
                        toStringBuilder.AppendLayerFormatLine(c + 2, "end item");
                    }
                    toStringBuilder.AppendLayerFormatLine(c + 1, "end item");
                }
            }

            return toStringBuilder.ToString();
        }

        /// <summary>
        /// 获取对象的字符串
        /// </summary>
        /// <param name="a">对象</param>
        /// <param name="b">层级</param>
        /// <returns>String</returns>
        private static string GetObjectString(object a, int b)
        {
            // Renders one object at depth b: a type-name line, then all simple properties, then
            // all complex properties, then the object's own elements when it is a dictionary or
            // collection.
            StringBuilder toStringBuilder = new StringBuilder();
            if (a == null)
            {
                toStringBuilder.AppendLayerFormatLine(b, "null");
                return toStringBuilder.ToString();
            }
            Type typeItem = a.GetType();
            // A simple value is printed by its ToString alone, with no type-name line.
            if (IsValueType(typeItem))
            {
                toStringBuilder.AppendLayerFormatLine(b, a.ToString());
                return toStringBuilder.ToString();
            }
            toStringBuilder.AppendLayerFormatLine(b, "{0}", typeItem.Name);
            // Matches by reference against the chain of objects now being expanded, so a cycle
            // such as a parent whose child points back stops after the type name. A shared object
            // that is not an ancestor is expanded again each time it is met.
            if (ancestors.Exists(x => ReferenceEquals(x, a)))
            {
                return toStringBuilder.ToString();
            }
            // Pushed here and popped at the end of this method, so the list always holds exactly
            // the path from the root to the current object.
            ancestors.Add(a);
            PropertyInfo[] piArr = a.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

            for (int i = 0; i < piArr.Length; i++)
            {
                PropertyInfo pi = piArr[i];
                // Skips write-only properties, indexers (which need arguments to read) and
                // properties declared as Type, so reflection metadata is not walked.
                if (!pi.CanRead || pi.GetIndexParameters().Length != 0 || pi.PropertyType == typeof(Type))
                {
                    continue;
                }
                // Simple properties come first, so their one-line entries appear above any nested
                // blocks.
                if (IsValueType(pi.PropertyType))
                {
                    toStringBuilder.AppendLayerFormatLine(b, "{0} = {1}", pi.Name, GetPropertyValueString(a, pi));
                }
            }

            for (int i = 0; i < piArr.Length; i++)
            {
                PropertyInfo pi = piArr[i];
                if (!pi.CanRead || pi.GetIndexParameters().Length != 0 || pi.PropertyType == typeof(Type))
                {
                    continue;
                }
                Type propType = pi.PropertyType;
                if (IsValueType(propType))
                {
                    continue;
                }
                // The first matching test wins, and it uses the declared property type. Only a
                // declared concrete Dictionary<,> gets key/value formatting. For example, a
                // property declared as IDictionary<K,V> passes IsCollectionType, so its
                // KeyValuePair items are rendered as objects.
                if (IsGenericType(propType))
                {
                    toStringBuilder.Append(GetPropString(pi.GetValue(a, null), pi.Name, b));
                }
                else if (IsCollectionType(propType))
                {
                    toStringBuilder.Append(GetChildPropString(pi.GetValue(a, null), pi.Name, b));
                }
                else if (IsIDictionary(propType))
                {
                    toStringBuilder.Append(GetDictionaryString(pi.GetValue(a, null), pi.Name, b));
                }
                else if (IsEnumerable(propType))
                {
                    toStringBuilder.Append(GetChildPropString(pi.GetValue(a, null), pi.Name, b));
                }
                else
                {
                    // Anything else, including Nullable<T> (not counted as simple), is nested. For
                    // example, an int? property holding 5 prints "Name = ", "item : ", "5" at b+1
                    // and "end item".
                    object obj = pi.GetValue(a, null);
                    if (obj == null)
                    {
                        toStringBuilder.AppendLayerFormatLine(b, "{0} = ", pi.Name);
                    }
                    else
                    {
                        toStringBuilder.AppendLayerFormatLine(b, "{0} = ", pi.Name);
                        toStringBuilder.AppendLayerFormatLine(b, "item : ");
                        toStringBuilder.Append(GetObjectString(obj, b + 1));
                        toStringBuilder.AppendLayerFormatLine(b, "end item");
                    }
                }
            }

            // The object's own elements are listed after its properties. For example, a List<int>
            // holding 1 and 2 at depth 0 prints "List`1", then its Capacity and Count lines (the
            // Item indexer is skipped), then "item : 1" and "item : 2" at depth 1.
            if (IsGenericType(typeItem))
            {
                toStringBuilder.Append(GetPropString(a, null, b));
            }
            else if (IsCollectionType(typeItem))
            {
                toStringBuilder.Append(GetChildPropString(a, null, b));
            }
            else if (IsIList(typeItem))
            {
                toStringBuilder.AppendLayerFormatLine(b, a.ToString());
            }

            // Pops the entry pushed above. A cycle hit returns before the push, so nothing is
            // popped in that case.
            ancestors.RemoveAt(ancestors.Count - 1);
            return toStringBuilder.ToString();
        }

        /// <summary>
        /// 判断是否泛型字典类型
        /// </summary>
        /// <param name="a">对象类型</param>
        /// <returns>bool</returns>
        private static bool IsGenericType(Type a)
        {
            // True only when the type is exactly a constructed Dictionary<,>. A class deriving
            // from Dictionary does not match, because its own generic definition or non-generic
            // type differs.
            if (a.IsGenericType)
            {
                a = a.GetGenericTypeDefinition();
            }
            if (a == typeof(Dictionary<,>))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取IDictionary接口的键值类型
        /// </summary>
        /// <param name="a">对象类型</param>
        /// <param name="b">键类型</param>
        /// <param name="c">值类型</param>
        /// <returns>bool</returns>
        private static bool GetEnumerableType(Type a, out Type b, out Type c)
        {
            // Both outputs default to object, so callers can use them even when the method returns
            // false. The return value is not used by GetPropString.
            b = typeof(object);
            c = typeof(object);
            Type[] interfaces = a.GetInterfaces();
            for (int i = 0; i < interfaces.Length; i++)
            {
                Type ifc = interfaces[i];
                if (ifc.IsGenericType && ifc.GetGenericTypeDefinition() == typeof(IDictionary<,>))
                {
                    Type[] types = ifc.GetGenericArguments();
                    b = types[0];
                    c = types[1];
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 判断是否IDictionary接口
        /// </summary>
        /// <param name="a">对象类型</param>
        /// <returns>bool</returns>
        private static bool IsIDictionary(Type a)
        {
            // Matches the non-generic IDictionary itself or any type that implements it, such as
            // Hashtable.
            if (a == typeof(IDictionary))
            {
                return true;
            }
            Type[] interfaces = a.GetInterfaces();
            for (int i = 0; i < interfaces.Length; i++)
            {
                if (interfaces[i] == typeof(IDictionary))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断是否IEnumerable接口
        /// </summary>
        /// <param name="a">对象类型</param>
        /// <returns>bool</returns>
        private static bool IsEnumerable(Type a)
        {
            // Matches the non-generic IEnumerable itself or any type that implements it, which
            // includes every generic collection as well.
            if (a == typeof(IEnumerable))
            {
                return true;
            }
            Type[] interfaces = a.GetInterfaces();
            for (int i = 0; i < interfaces.Length; i++)
            {
                if (interfaces[i] == typeof(IEnumerable))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断是否集合类型（字符串除外）
        /// </summary>
        /// <param name="a">对象类型</param>
        /// <returns>bool</returns>
        private static bool IsCollectionType(Type a)
        {
            // Without this check, string would pass through IsIEnumerableExceptArray as
            // IEnumerable<char> and be split into characters.
            if (a == typeof(string))
            {
                return false;
            }
            // Covers every array type, including multidimensional ones, before the generic checks.
            if (IsInheritsBase(a))
            {
                return true;
            }
            if (a.IsGenericType)
            {
                a = a.GetGenericTypeDefinition();
            }
            // Reduces constructed types to their definition first, so List<int> compares equal to
            // List<>.
            if (a == typeof(List<>) || a == typeof(IList<>) || a == typeof(IEnumerable<>))
            {
                return true;
            }
            Type seqType;
            // Catches every other enumerable type, generic or not, so any type implementing
            // IEnumerable ends up here as a collection.
            return IsIEnumerableExceptArray(a, out seqType);
        }

        /// <summary>
        /// 判断是否IList接口
        /// </summary>
        /// <param name="a">对象类型</param>
        /// <returns>bool</returns>
        private static bool IsIList(Type a)
        {
            // True only when the type implements IList, has no public read/write property, and
            // offers a public constructor taking a string, a public parameterless Add and a public
            // Add(string). Such a type is printed by its own ToString.
            Type[] interfaces = a.GetInterfaces();
            for (int i = 0; i < interfaces.Length; i++)
            {
                if (interfaces[i] != typeof(IList))
                {
                    continue;
                }
                if (HasReadWriteProperty(a))
                {
                    continue;
                }
                if (a.GetConstructor(new Type[] { typeof(string) }) == null)
                {
                    continue;
                }
                if (a.GetMethod("Add", new Type[0]) == null)
                {
                    continue;
                }
                if (a.GetMethod("Add", new Type[] { typeof(string) }) == null)
                {
                    continue;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否存在可读写的公共属性
        /// </summary>
        /// <param name="a">对象类型</param>
        /// <returns>bool</returns>
        private static bool HasReadWriteProperty(Type a)
        {
            PropertyInfo[] propertyArr = a.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            for (int i = 0; i < propertyArr.Length; i++)
            {
                PropertyInfo property = propertyArr[i];
                // CanRead and CanWrite are also true for non-public accessors, so the accessors
                // are fetched again as public only.
                if (property.CanRead && property.CanWrite)
                {
                    MethodInfo getMethod = property.GetGetMethod(false);
                    // For example, "int X { get; private set; }" has CanWrite true but a null
                    // public setter, so it does not count.
                    if (property.GetSetMethod(false) != null && getMethod != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 获取属性值的字符串
        /// </summary>
        /// <param name="a">对象</param>
        /// <param name="b">属性</param>
        /// <returns>String</returns>
        private static string GetPropertyValueString(object a, PropertyInfo b)
        {
            // Reads the property with no index arguments; GetObjectString filters out indexers
            // before calling here.
            object value = b.GetValue(a, null);
            // A null value becomes the text "null", so a simple property always produces a
            // complete "Name = value" line.
            if (value != null)
            {
                return value.ToString();
            }
            return "null";
        }

        /// <summary>
        /// 判断是否值类型
        /// </summary>
        /// <param name="a">对象类型</param>
        /// <returns>Bool</returns>
        private static bool IsValueType(Type a)
        {
            // "Simple" here means printable on one line, not a CLR value type. String counts,
            // while structs such as Guid or TimeSpan do not and are expanded through their
            // properties.
            return a == typeof(string) || a.IsPrimitive || a.IsEnum || a == typeof(DateTime) || a == typeof(decimal);
        }

        /// <summary>
        /// 判断是否继承自Array
        /// </summary>
        /// <param name="a">对象类型</param>
        /// <returns>bool</returns>
        private static bool IsInheritsBase(Type a)
        {
            // Every array type, of any rank or element type, has Array as its direct base type, so
            // this is true for exactly the array types.
            return a.BaseType == typeof(Array);
        }
        #endregion
    }
}
