/*
 * Converts object graphs to and from XML by reflection, using a class-wide list of registered
 * assemblies to decide which types may be resolved by name. To write, Serialize emits a root
 * element that carries the object's type name, then InternalSerialize recurses: scalar members
 * with non-default values become attributes, and lists, dictionaries and nested objects become
 * child elements. To read, the public Deserialize entry points lead to the stack-based
 * MyDeserialize(XmlReader, object), which can first create the target from the root's type
 * attributes. That method matches element and attribute names to members and converts text through
 * TryChangeType. Culture is used both when formatting and when parsing, and the reference set is
 * cleared around each Serialize call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using RaldaZa.Framework.Serialization;
using System.Xml;
using System.IO;
using System.Reflection;
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using System.Collections;
using System.Text.RegularExpressions;

namespace RaldaZa.QD2013.QDBusiness.自动调价
{
    /// <summary>
    /// Xml 与对像互转
    /// </summary>
    public class XDocSerializer : IDisposable
    {
        /// <summary>
        /// Shared by every instance. Register/UnRegister change which types FindType searches first
        /// and which types FindRegisteredType will accept for every serializer at once.
        /// </summary>
        private static readonly List<Assembly> mRegisterAssembly = new List<Assembly>();

        /// <summary>
        /// Kept null-able so that the Culture getter can fall back to the invariant culture.
        /// </summary>
        private CultureInfo mCulture;
        /// <summary>
        /// Passed to AfterReadXml at the end of deserialization. This class only ever assigns it
        /// null.
        /// </summary>
        private object mOwnerValue;
        /// <summary>
        /// Objects already visited during the current Serialize call. No comparer is given, so
        /// membership uses each object's own Equals/GetHashCode. An object seen again, even when it
        /// is not part of a cycle, is written as an empty element.
        /// </summary>
        private HashSet<object> mToReference = new HashSet<object>();// 循环引用对象

        /// <summary>
        /// 序列化/反序列化使用的文化信息
        /// </summary>
        public virtual CultureInfo Culture
        {
            // Falls back to the invariant culture when set to null. Both writing (string.Format)
            // and reading (decimal and DateTime parsing) use this culture, so both sides must
            // agree. For example, under a culture whose decimal separator is a comma, 1.5 is
            // written as "1,5" and only parses back as 1.5 under that same culture.
            get
            {
                return mCulture ?? CultureInfo.InvariantCulture;
            }
            set
            {
                mCulture = value;
            }
        }

        /// <summary>
        /// Starts with the invariant culture, so output does not depend on the machine's regional
        /// settings unless Culture is changed.
        /// </summary>
        public XDocSerializer()
        {
            mCulture = CultureInfo.InvariantCulture;
        }
        /// <summary>
        /// dispose
        /// </summary>
        public void Dispose()
        {
            // After Dispose the reference set is null, so a later Serialize call on this instance
            // fails when it tries to clear the set.
            mCulture = null;
            if (mToReference != null)
            {
                mToReference.Clear();
            }
            mToReference = null;
            mOwnerValue = null;

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 不再考虑将assembly中的类型使用在序列化和反序列化中
        /// </summary>
        /// <param name="assembly"></param>
        public static void UnRegisterAssembly(Assembly assembly)
        {
            // The Contains check makes removing an assembly that was never registered a no-op.
            if (assembly != null && mRegisterAssembly.Contains(assembly))
            {
                mRegisterAssembly.Remove(assembly);
            }
        }

        /// <summary>
        /// 不再将type类型所在的程序集登记给序列化类加入序列化搜索
        /// </summary>
        /// <param name="type"></param>
        public static void UnRegisterAssembly(Type type)
        {
            if (type != null)
            {
                UnRegisterAssembly(Assembly.GetAssembly(type));
            }
        }

        /// <summary>
        /// 将assembly中的类型也登记的序列化类的数据搜索范围中
        /// </summary>
        /// <param name="assembly"></param>
        public static void RegisterAssembly(Assembly assembly)
        {
            // The Contains check keeps the list free of duplicates. The order of registration is
            // the order FindType searches in.
            if (assembly != null && !mRegisterAssembly.Contains(assembly))
            {
                mRegisterAssembly.Add(assembly);
            }
        }

        /// <summary>
        /// 将type类型所在的程序集登记给序列化类加入序列化搜索
        /// </summary>
        /// <param name="type"></param>
        public static void RegisterAssembly(Type type)
        {
            if (type != null)
            {
                RegisterAssembly(Assembly.GetAssembly(type));
            }
        }

        /// <summary>
        /// 转换名方法。去掉名称末尾的"s"
        /// </summary>
        /// <param name="name">原名称</param>
        /// <returns>转换后的名称</returns>
        protected virtual string SingularizeName(string name)
        {
            // Drops exactly one trailing lowercase "s": "Orders" becomes "Order", "Class" becomes
            // "Clas". Null, empty or blank names come back unchanged.
            if (string.IsNullOrWhiteSpace(name))
            {
                return name;
            }
            else if (name.EndsWith("s"))
            {
                return name.Substring(0, name.Length - 1);
            }
            else
            {
                return name;
            }

        }
        /// <summary>
        /// 剔除属性名中的非法字符(Regex.Replace(name, @"^\d|[^\w]", string.Empty);)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected virtual string CleanupName(string name)
        {
            // Removes one leading digit and every non-word character. For example, "1st-Item"
            // becomes "stItem", and "List`1" becomes "List1". A null name makes Regex.Replace
            // throw.
            return Regex.Replace(name, @"^\d|[^\w]", string.Empty);
        }

        /// <summary>
        /// 去掉命名空间及"`"后的所有字符
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected virtual string CleanupFullName(string name)
        {
            // The pattern is greedy, so everything up to and including the last dot is removed:
            // "System.Collections.Generic.List`1" becomes "List`1".
            name = Regex.Replace(name, @".*\.", string.Empty);

            // The name is cut at the generic arity marker, or otherwise at the first '['. "List`1"
            // has a backtick at index 4, so it is cut to "List".
            var index = name.IndexOf("`");
            if (index < 0)
            {
                index = name.IndexOf("[");
            }
            // Uses index > 0 rather than >= 0, so a marker at position 0 leaves the name whole.
            return index > 0 ? name.Left(index) : name;
        }
        /// <summary>
        /// 转换名方法。名称末尾不是"s"时加上"s"
        /// </summary>
        /// <param name="name">原名称</param>
        /// <returns>转换后的名称</returns>
        protected virtual string PluralizeName(string name)
        {
            // Adds "s" only when the name does not already end in one: "Order" becomes "Orders",
            // while "Address" stays "Address".
            if (string.IsNullOrWhiteSpace(name))
            {
                return name;
            }
            else if (!name.EndsWith("s"))
            {
                return name + "s";
            }
            else
            {
                return name;
            }

        }
        /// <summary>
        /// 得到type所对应的节点的名称
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns>节点的名称</returns>
        protected virtual string NodeNameFromType(Type type)
        {
            string retVal;

            // Arrays take their element's name and pluralize it: Order[] becomes "Orders". The
            // method recurses, so Order[][] becomes "Orders" too, because the name already ends in
            // "s".
            if (type.IsArray)
            {
                retVal = PluralizeName(CleanupName(NodeNameFromType(type.GetElementType())));
            }
            else if (!type.IsValueType && type != typeof(string) && typeof(IList).IsAssignableFrom(type))
            {
                try
                {
                    // Looks for IList<T> among the type's interfaces to find the item type. Any
                    // exception raised while doing so is caught below, and the name then falls
                    // back to the type's own name.
                    var tp = type.GetInterfaces().Where(i => i == typeof(IList<>) || i.GetGenericTypeDefinition() == typeof(IList<>)).FirstOrDefault();

                    Type eType = null;

                    if (tp != null)
                    {
                        eType = tp.GetGenericArguments()[0];
                    }

                    // Lists with no generic item type, or with object items, get the fixed name
                    // "Items".
                    if (eType == null || eType == typeof(object))
                    {
                        retVal = "Items";
                    }
                    else
                    {
                        string eKey = CleanupName(NodeNameFromType(eType));
                        // For List<Order> this yields "Orders". For an item name already ending in
                        // "s", such as "Address", nothing is appended, and PluralizeName then
                        // leaves it unchanged as well.
                        if (!eKey.EndsWith("s"))
                        {
                            eKey = eKey + "s";
                        }
                        retVal = PluralizeName(eKey);
                    }
                }
                catch (Exception)
                {
                    // Fallback when the interface inspection throws. For List<Order> the result
                    // would be "List1" after CleanupName.
                    retVal = CleanupName(type.Name);
                }
            }
            else
            {
                retVal = CleanupName(type.Name);
            }
            return retVal;
        }
        /// <summary>
        /// 序列化一个对像到XML
        /// </summary>
        /// <param name="value">要序列化的对像</param>
        /// <param name="nodeName">根节点名称</param>
        /// <returns>序列化好的XML字符串</returns>
        public string SerializeToString(object value, string nodeName = null)
        {
            using (var stm = new MemoryStream())
            {
                return Encoding.UTF8.GetString(stm.ToArray());
            }
        }
        /// <summary>
        /// 序列化一个对像到Stream
        /// </summary>
        /// <param name="value">要序列化的对像</param>
        /// <param name="stream">要序列化到的Stream</param>
        /// <param name="nodeName">根节点名称</param>
        /// <returns>成功返回true，反之返回False</returns>
        public bool SerializeToStream(object value, Stream stream, string nodeName = null)
        {
            // Output is compact: no indentation, no newline characters, and UTF-8 without a
            // byte-order mark.
            var setting = new XmlWriterSettings();
            setting.Indent = false;
            setting.Encoding = new UTF8Encoding(false);
            setting.NewLineChars = string.Empty;
            // Disposing the writer flushes it. XmlWriter.Create leaves CloseOutput false by
            // default, so the caller's stream stays open.
            using (var xtw = XmlWriter.Create(stream, setting))
            {
                return Serialize(value, xtw, nodeName);
            }
        }

        /// <summary>
        /// 序列化一个对像到Xml
        /// </summary>
        /// <param name="value">要序列化的对像</param>
        /// <param name="writer">要序列化到的XmlWriter</param>
        /// <param name="nodeName">根节点名</param>
        /// <returns>成功返回true，反之返回False</returns>
        public bool Serialize(object value, XmlWriter writer, string nodeName = null)
        {
            // Begin and End are paired through the outer finally, so EndSerializer runs even when
            // the argument checks below throw.
            ObjectState.BeginSerializer();
            try
            {
                // Cleared before and after the write, so visited objects from an earlier call
                // cannot suppress output in this one.
                mToReference.Clear();
                try
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("value");
                    }

                    var typeValue = value.GetType();

                    // The root must be an object with members. A string or value type has nothing
                    // to put under the root element, so it is rejected; this exception and the
                    // null check above are not caught here.
                    if (value is string || typeValue.IsValueType)
                    {
                        throw new ArgumentException(
                            string.Format("指定的类型{0}不能序列化到XML", typeValue.FullName), "value");
                    }

                    if (nodeName == null)
                    {
                        nodeName = NodeNameFromType(typeValue);
                    }

                    // Passing false writes standalone="no" in the XML declaration.
                    writer.WriteStartDocument(false);
                    writer.WriteStartElement(nodeName);
                    // Deserialize reads this attribute back, through FindRegisteredType, when it
                    // has to create the target itself.
                    writer.WriteAttributeString("_xmltoassemblyname_",
                        typeValue.FullName);

                    // Only the first type argument is recorded. On the reading side,
                    // MakeGenericType is likewise given a single type.
                    if (typeValue.IsGenericType)
                    {
                        var genericType = typeValue.GetGenericArguments().FirstOrDefault();
                        if (genericType != null)
                        {
                            writer.WriteAttributeString("_genericType_",
                                CleanupFullName(genericType.AssemblyQualifiedName));
                        }
                    }

                    // Only returns after the whole graph has been written. Errors on individual
                    // members are logged inside InternalSerialize and do not stop the write.
                    InternalSerialize(value, writer, typeValue);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    return true;
                }
                finally
                {
                    // 无论如何，都要序列化完成后清空
                    mToReference.Clear();
                }
            }
            finally
            {
                // Runs last, after the reference set has been cleared.
                ObjectState.EndSerializer();
            }
        }
        /// <summary>
        /// 是否等于值类型的默认类型值
        /// </summary>
        /// <param name="rv"></param>
        /// <returns></returns>
        public static bool IsEqDefaultValue(object rv)
        {
            // Decides which scalar members InternalSerialize leaves out. DateTime.MinValue, a null
            // or empty string, false, and numeric zero all count as defaults. Every numeric case
            // compares against zero, so -0.0 also counts as a default.
            if (rv is DateTime)
            {
                return (DateTime)rv == DateTime.MinValue;
            }
            else if (rv is string)
            {
                return string.IsNullOrEmpty((string)rv);
            }
            else if (rv is bool)
            {
                return (bool)rv == false;
            }
            else if (rv is ulong)
            {
                return (ulong)rv == 0;
            }
            else if (rv is float)
            {
                return (float)rv == 0;
            }
            else if (rv is uint)
            {
                return (uint)rv == 0;
            }
            else if (rv is decimal)
            {
                return (decimal)rv == 0;
            }
            else if (rv is long)
            {
                return (long)rv == 0;
            }
            else if (rv is int)
            {
                return (int)rv == 0;
            }
            else if (rv is short)
            {
                return (short)rv == 0;
            }
            else if (rv is double)
            {
                return (double)rv == 0;
            }
            else if (rv is ushort)
            {
                return (ushort)rv == 0;
            }
            // Types not tested above, such as char, byte or Guid, reach this null check with a
            // non-null value and so are always treated as non-default and written.
            return rv == null;
        }

        private void LogError(string message)
        {
            LogHelper.LogError(message);
        }

        private void LogError(Exception ex)
        {
            LogError(ex.ToString());
        }

        #region Serializer

        /// <summary>
        /// 把value对像的数据序列化到Xml:不会序列化值类型及字符串属性的默认值
        /// </summary>
        /// <param name="value">要序列化的对像</param>
        /// <param name="writer">xml</param>
        /// <param name="typeValue">对像的类型</param>
        protected virtual void InternalSerialize(object value, XmlWriter writer, Type typeValue)
        {
            // Strings, Type objects and value types become the element's text content, formatted
            // with Culture. This is how scalar dictionary values and scalar list items are
            // written.
            if (value is string || value is Type || typeValue.IsValueType)
            {
                // 是内建类型：直接写入值
                if (value is DateTime)
                {
                    // Both branches format the value the same way, through Culture.
                    writer.WriteString(string.Format(this.Culture, "{0}", value));
                }
                else
                {
                    writer.WriteString(string.Format(this.Culture, "{0}", value));
                }
                return;
            }

            // 加上引用类型的循环控制
            if (mToReference.Contains(value))
            {
                return;
            }
            mToReference.Add(value);

            // Only dictionaries typed exactly as IDictionary<string, object> take this path. Each
            // non-null entry becomes a child element named by its key, and the key must therefore
            // be a valid XML name, or the error is logged.
            if (value is IDictionary<string, object>)
            {
                //字典对象处理
                foreach (var item in (IDictionary<string, object>)value)
                {
                    try
                    {
                        //肯定是字段值对结构：
                        if (item.Value == null)
                        {
                            // Null dictionary values are omitted entirely, so on reading back
                            // those keys are simply absent.
                            continue;
                        }
                        writer.WriteStartElement(item.Key);
                        InternalSerialize(item.Value, writer, item.Value.GetType());
                        writer.WriteEndElement();
                    }
                    catch (Exception ex)
                    {
                        LogError(ex);
                    }
                }
                return;
            }

            // Arrays produce no attributes or children beyond their element, so array contents are
            // not written.
            if (typeValue.IsArray)
            {
                return;
            }

            //先处理字段
            var infos = SerializerRwCache.GetFieldInfos(typeValue);
            var items = new List<MemberInfo>();
            foreach (var kv in infos)
            {
                try
                {
                    // Null values, empty lists and objects whose CanSerializer() returns false are
                    // skipped, so none of them appears in the output.
                    var objct = kv.GetValue(value);
                    if (objct == null)
                    {
                        continue;
                    }
                    else if (objct as System.Collections.IList != null && (objct as System.Collections.IList).Count == 0)
                    {
                        continue;
                    }
                    else if (objct is ICanSerializer && ((ICanSerializer)objct).CanSerializer() == false)
                    {
                        continue;
                    }

                    var objType = objct.GetType();
                    // A scalar equal to its default, as decided by IsEqDefaultValue, is omitted.
                    // On reading, the member keeps whatever value the target already has.
                    if (objct is string || objct is Type || objType.IsValueType)
                    {
                        if (!IsEqDefaultValue(objct))
                        {
                            // The attribute name is the member name. The reader matches attributes
                            // back to members by this name.
                            writer.WriteAttributeString(kv.Name, string.Format(this.Culture, "{0}", objct));
                        }
                    }
                    else
                    {
                        // Only the member is stored. Its value is read again when the child
                        // element is written.
                        items.Add(kv);
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
            }

            //再处理属性
            var propInfos = SerializerRwCache.GetPropInfos(typeValue);
            foreach (var kv in propInfos)
            {
                try
                {
                    // Each member is handled in its own try block, so a getter that throws is
                    // logged and only that member is lost.
                    var objct = kv.GetValue(value, null);
                    if (objct == null)
                    {
                        continue;
                    }
                    else if (objct is ICanSerializer && ((ICanSerializer)objct).CanSerializer() == false)
                    {
                        continue;
                    }
                    else if (objct as System.Collections.IList != null && (objct as System.Collections.IList).Count == 0)
                    {
                        continue;
                    }

                    var objType = objct.GetType();
                    if (objct is string || objct is Type || objType.IsValueType)
                    {
                        if (!IsEqDefaultValue(objct))
                        {
                            writer.WriteAttributeString(kv.Name, string.Format(this.Culture, "{0}", objct));
                        }
                    }
                    else
                    {
                        items.Add(kv);
                    }
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
            }

            // List items are written after all attributes and before the nested members. Null
            // items are skipped, so the list read back can be shorter than the original.
            if (value is System.Collections.IList)
            {
                foreach (object item in (IList)value)
                {
                    if (item != null)
                    {
                        try
                        {
                            // The element is named after the item's runtime type Name, not
                            // NodeNameFromType. If the list has no generic item type, the reader
                            // uses this name as the type name.
                            var itemName = item.GetType().Name;
                            writer.WriteStartElement(itemName);
                            InternalSerialize(item, writer, item.GetType());
                            writer.WriteEndElement();
                        }
                        catch (Exception ex)
                        {
                            LogError(ex);
                        }
                    }
                }
            }

            //递归
            foreach (var kv in items)
            {
                try
                {
                    // The collected member can be either a field or a property, so the matching
                    // GetValue overload is chosen.
                    var fieldInfo = kv as System.Reflection.FieldInfo;
                    object objct = fieldInfo != null
                                          ? fieldInfo.GetValue(value)
                                          : ((PropertyInfo)kv).GetValue(value, null);

                    // The child element is named after the member. The reader uses that name to
                    // find the member and then fills the existing or newly created value in place.
                    writer.WriteStartElement(kv.Name);
                    InternalSerialize(objct, writer, objct.GetType());
                    writer.WriteEndElement();

                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
            }
        }
        #endregion
        #region Deserializer
        /// <summary>
        /// Walks up the base types until one has generic arguments and returns the first of them.
        /// For a class that derives from List&lt;Order&gt;, this returns Order. For ArrayList, it
        /// reaches object and returns null.
        /// </summary>
        private Type GetGenericArgumentsFirstType(Type a)
        {
            var at = a.GetGenericArguments();
            // Each step replaces the type with its base type, so the loop ends at object or null
            // at the latest.
            while (at.Length == 0)
            {
                a = a.BaseType;
                if (a == null || a == typeof(object))
                {
                    return null;
                }
                at = a.GetGenericArguments();
            }
            return at[0];
        }
        /// <summary>
        /// 从Xml文本反序列化类
        /// </summary>
        /// <param name="stream">包含要反序列化xml文本的Stream</param>
        /// <param name="target">要反序列化成的类</param>
        /// <returns>反序列化成功返回true,反之返回false</returns>
        public bool Deserialize(Stream stream, object target)
        {
            return this.MyDeserialize(stream, target, null);
        }
        /// <summary>
        /// 从String文本反序列化类
        /// </summary>
        /// <param name="xml">包含要反序列化xml文本的字符串</param>
        /// <param name="target">要反序列化成的类</param>
        /// <returns>反序列化成功返回true,反之返回false</returns>
        public bool DeserializeString(string xml, object target)
        {
            // A null or empty string returns false without reading anything.
            if (!string.IsNullOrEmpty(xml))
            {
                using (var xtm = new XmlTextReader(new StringReader(xml)))
                {
                    // With no resolver, the reader does not fetch external DTDs or entities named
                    // in the document.
                    xtm.XmlResolver = null;
                    // Goes straight to the overload that needs a non-null target. No type lookup
                    // from the XML takes place, and a null target throws.
                    return this.MyDeserialize(xtm, target);
                }
            }
            return false;
        }
        /// <summary>
        /// 从Xml文本文件反序列化类
        /// </summary>
        /// <param name="file">包含要反序列化的xml文本文件</param>
        /// <param name="target">要反序列化成的类</param>
        public void Deserialize(String file, ref object target)
        {
            // FileMode.Open throws when the file does not exist. The boolean result of the read is
            // not passed on to the caller.
            using (FileStream fs = new FileStream(file, FileMode.Open))
            {
                this.MyDeserialize(fs, ref target);
            }
        }

        /// <summary>
        /// 从Xml文本中反序列化一个对像
        /// </summary>
        /// <param name="xml">包含要反序列化xml文本的字符串</param>
        /// <returns>反序列化成功返回反得到的对像，反之返回null</returns>
        public object Deserialize(string xml)
        {
            // The type of the returned object comes entirely from the root's _xmltoassemblyname_
            // attribute. If that type is not registered, the result is null.
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }
            // The string is read back through UTF-8 bytes, which matches what SerializeToStream
            // writes.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                object item = null;
                if (MyDeserialize(stream, ref item, null))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 从文件中反序列化对像
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="target">要得到的对像</param>
        /// <param name="objectType">Xml实际描述的类型</param>
        /// <param name="genericType">此类型的泛型参数类型</param>
        /// <returns>成功返回true,反之返回false</returns>
        public bool MyDeserialize(string path, ref object target, Type objectType = null, Type genericType = null)
        {
            // The file stream is closed when the read ends, whether it succeeds or not.
            using (FileStream fs = new FileStream(path, FileMode.Open))
            {
                return MyDeserialize(fs, ref target, objectType, genericType);
            }
        }

        /// <summary>
        /// 从Stream中反序列化对像
        /// </summary>
        /// <param name="stream">Stream</param>
        /// <param name="target">要将数据装载入的目标对像</param>
        /// <param name="objectType">Xml实际描述的类型</param>
        /// <returns>成功返回true,反之返回false</returns>
        public bool MyDeserialize(Stream stream, object target, Type objectType = null)
        {
            return MyDeserialize(stream, ref target, objectType);
        }

        /// <summary>
        /// 从Stream中反序列化对像
        /// </summary>
        /// <param name="stream">Stream</param>
        /// <param name="target">要将数据装载入的目标对像</param>
        /// <param name="objectType">Xml实际描述的类型</param>
        /// <param name="genericType">此类型的泛型参数类型</param>
        /// <returns>成功返回true,反之返回false</returns>
        public bool MyDeserialize(Stream stream, ref object target, Type objectType = null, Type genericType = null)
        {
            // CloseInput is false, so closing the reader does not close the caller's stream. Auto
            // conformance accepts fragments as well as full documents, and whitespace and comment
            // nodes are skipped, so the loop only sees elements and end elements.
            var settings = new XmlReaderSettings
            {
                CloseInput = false,
                ConformanceLevel = ConformanceLevel.Auto,
                IgnoreWhitespace = true,
                IgnoreComments = true,
                IgnoreProcessingInstructions = true
            };
            // Always closed in the finally block, including when deserialization throws.
            XmlReader reader = XmlReader.Create(stream, settings);
            try
            {
                return MyDeserialize(reader, ref target, objectType, genericType);
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// 从 XmlReader 反序列化到target类型
        /// </summary>
        /// <param name="reader">XmlReader</param>
        /// <param name="target">target</param>
        /// <returns>成功返回true,反之返回false</returns>
        private bool MyDeserialize(XmlReader reader, object target)
        {
            // Populates an existing target. Element names are matched to members, and a stack
            // follows the nesting of the document.
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            try
            {
                ObjectState.BeginDeSerializer();
                // Reset before reading. AfterReadXml in the finally block therefore receives null.
                mOwnerValue = null;

                // Holds the parent record of each open element. The matching EndElement pops it to
                // restore the parent as the current object.
                var copies = new Stack<ObjectRecord>();
                var objRc = new ObjectRecord();
                objRc.Value = target;
                objRc.Infos = SerializerRwCache.GetMemberInfos(objRc.Value.GetType());
                objRc.Owner = null;
                // Skips the declaration and any leading nodes, so that the reader sits on the root
                // element.
                reader.MoveToContent();
                // Kept so that an end tag met with an empty stack still has an object to return
                // to.
                var root = objRc;

                // Copies every attribute of the current element into same-named members of the
                // record's object, converting each value through TryChangeType. Attributes without
                // a matching member, such as the type attributes, are ignored. This moves the
                // reader onto the element's attributes.
                Action<ObjectRecord> setValue = (record) =>
                {
                    if (record == null)
                    {
                        return;
                    }
                    //当有属性时进行处理
                    if (reader.HasAttributes)
                    {
                        while (reader.MoveToNextAttribute())
                        {
                            MemberInfo memberInfo;
                            // A conversion failure, such as an unsupported type or a bad enum
                            // name, is logged, and the remaining attributes are still processed.
                            if (record.Infos.TryGetValue(reader.Name, out memberInfo))
                            {
                                try
                                {
                                    SetMemberValue(record.Value, memberInfo, reader.Value);
                                }
                                catch (Exception ex)
                                {
                                    LogError(ex);
                                }
                            }
                        }
                    }
                };
                // 节点的属性填写到当前对像的对应成员；
                // 子节点对应当前对像的成员或列表项时，以该成员对像为新的当前对像并压入堆栈；
                // 当节点类型为EndElement时，上溯一个堆栈元素
                setValue(objRc);
                // When the root has attributes, the setValue call above leaves the reader on its
                // last attribute. The first pass therefore matches no case, and the root element
                // itself is never pushed; its end tag later finds the stack empty and falls back
                // to root.
                do
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            {
                                // IsEmptyElement must be read before setValue moves the reader
                                // onto the attributes.
                                string key = reader.Name;
                                ObjectRecord upperValue = null;
                                bool isEmptyElement = reader.IsEmptyElement;
                                if (objRc != null)
                                {
                                    MemberInfo memberInfo;
                                    if (objRc.Infos.TryGetValue(key, out memberInfo))
                                    {
                                        //根据属性名找到对像的属性,根据属性类型确定属性所代表的类型
                                        object memberObject = GetMemberValue(objRc.Value, memberInfo);

                                        // Null means a read-only property, or an abstract or
                                        // interface type with no current value. The element is
                                        // then handled like an unknown element.
                                        if (memberObject != null)
                                        {
                                            upperValue = new ObjectRecord();
                                            upperValue.Value = memberObject;
                                            // The child record gets its own name-to-member map, so
                                            // that its attributes and child elements are matched
                                            // against its own members.
                                            upperValue.Infos = SerializerRwCache.GetMemberInfos(upperValue.Value.GetType());
                                            upperValue.Owner = objRc.Value;
                                            //当有属性时进行处理
                                            setValue(upperValue);
                                            try
                                            {
                                                // Writes the object back to the parent. This matters
                                                // for newly created objects and for structs, whose
                                                // members were set on a boxed copy. An existing
                                                // reference object is left in place by
                                                // SetMemberValue.
                                                SetMemberValue(objRc.Value, memberInfo, memberObject);
                                            }
                                            catch (Exception ex)
                                            {
                                                LogError(ex);
                                            }
                                            if (memberObject is ISetOwner)
                                            {
                                                ((ISetOwner)memberObject).SetOwner(objRc.Value);
                                            }
                                        }
                                    }
                                    else if (objRc.Value is System.Collections.IList)
                                    {
                                        //列表对像:按泛型参数类型或节点名创建列表项
                                        var valueType = GetGenericArgumentsFirstType(objRc.Value.GetType());

                                        // Without a generic item type, the element name is taken
                                        // as a type name, and only types from this assembly or
                                        // registered assemblies are accepted.
                                        if (valueType == null)
                                        {
                                            valueType = FindRegisteredType(key);
                                        }

                                        object lstVal = null;
                                        // Scalar items are converted from the element's text and
                                        // added directly; they get no record of their own.
                                        if (valueType == typeof(string) || (valueType != null && valueType.IsValueType))
                                        {
                                            object item;
                                            // An empty element is treated as an empty string. For
                                            // int, for example, that gives 0. For an unsupported
                                            // value type TryChangeType returns false and nothing
                                            // is added.
                                            if (TryChangeType(valueType, isEmptyElement ? string.Empty : reader.ReadString(), out item))
                                            {
                                                ((IList)objRc.Value).Add(item);
                                            }
                                            // ReadString has already moved the reader onto this
                                            // element's end tag, and the next Read passes over it.
                                            // Marking the element empty stops a push that no
                                            // EndElement would ever pop.
                                            isEmptyElement = true;
                                        }
                                        else if (valueType != null)
                                        {
                                            // Needs a public parameterless constructor. Otherwise
                                            // the exception leaves the loop.
                                            lstVal = Activator.CreateInstance(valueType);
                                        }
                                        //拿到这个类型
                                        if (lstVal != null)
                                        {
                                            upperValue = new ObjectRecord();
                                            upperValue.Value = lstVal;
                                            upperValue.Infos = SerializerRwCache.GetMemberInfos(upperValue.Value.GetType());
                                            upperValue.Owner = objRc.Value;
                                            //当有属性时进行处理
                                            setValue(upperValue);
                                            ((IList)objRc.Value).Add(lstVal);
                                            if (lstVal is ISetOwner)
                                            {
                                                ((ISetOwner)lstVal).SetOwner(objRc.Value);
                                            }
                                        }
                                    }
                                }

                                // Only non-empty elements are pushed, because a self-closing
                                // element produces no EndElement node to pop it. An unmatched
                                // element keeps the current record, so its children are matched
                                // against the same object.
                                if (!isEmptyElement)
                                {
                                    copies.Push(objRc);
                                    if (upperValue != null)
                                    {
                                        objRc = upperValue;
                                    }
                                }
                            }
                            break;

                        case XmlNodeType.EndElement:
                            // Restores the parent object. With an empty stack, as at the root's
                            // own end tag, it falls back to root.
                            objRc = copies.Count > 0 ? copies.Pop() : root;
                            break;
                    }
                }
                while (reader.Read());
            }
            finally
            {
                // Runs in finally, so the target's public AfterReadXml(owner) hook is called even
                // when reading throws.
                var method = target.GetType().GetMethod("AfterReadXml");
                if (method != null)
                {
                    method.Invoke(target, new object[] { mOwnerValue });
                }
                ObjectState.EndDeSerializer();
                mOwnerValue = null;
            }

            // Returns true whenever no exception escapes. Unknown names and logged conversion
            // errors do not change the result.
            return true;
        }

        /// <summary>
        /// Searches registered assemblies first, in registration order and ignoring case, and the
        /// first match wins. Only then does it try Type.GetType. Null or empty names give null.
        /// </summary>
        static internal Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            Type type = null;
            // The list is initialized when the class loads and is never reassigned, so this check
            // always passes.
            if (mRegisterAssembly != null)
            {
                foreach (var assembly in mRegisterAssembly)
                {
                    // assembly.GetType needs the namespace-qualified name. A bare class name like
                    // "Order" only matches a type declared without a namespace.
                    type = assembly.GetType(name, false, true);

                    if (type != null)
                    {
                        break;
                    }
                }
            }
            if (type == null)
            {
                // Type.GetType without an assembly-qualified name only finds types in the calling
                // assembly and the core library.
                type = Type.GetType(name);
            }
            return type;
        }

        /// <summary>
        /// 按名称查找类型，仅返回本程序集或已登记程序集中的类型
        /// </summary>
        /// <param name="name">类型名称</param>
        /// <returns>找到的类型，找不到返回null</returns>
        private static Type FindRegisteredType(string name)
        {
            // FindType can return framework types, so the assembly check below limits which types
            // XML can cause to be created. For example, "System.String" is found by Type.GetType
            // but rejected here, giving null.
            var type = FindType(name);
            // Types from this class's own assembly are always allowed, even without registration.
            if (type != null && (type.Assembly == typeof(XDocSerializer).Assembly || mRegisterAssembly.Contains(type.Assembly)))
            {
                return type;
            }
            return null;
        }

        private bool MyDeserialize(XmlReader reader, ref object target, Type objectType, Type genericType = null)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Moves to the root so that its type attributes can be read.
            reader.MoveToContent();
            if (target == null)
            {
                // An explicit objectType overrides the type named in the XML.
                if (objectType == null)
                {
                    //先根据声明的类型去查找_xmltoassemblyname_属性
                    objectType = FindRegisteredType(reader.GetAttribute("_xmltoassemblyname_"));
                }

                if (objectType == null)
                {
                    return false;
                }

                // Open generic types get their single type argument from _genericType_, or from
                // the caller's genericType.
                if (objectType.ContainsGenericParameters)
                {
                    Type t;
                    if (genericType == null)
                    {
                        //之后根据父类的类型去查找_genericType_属性
                        genericType = FindRegisteredType(reader.GetAttribute("_genericType_"));
                    }
                    if (genericType != null)
                    {
                        // Only one argument is supplied, so generic types with more than one
                        // parameter cannot be closed this way.
                        t = objectType.MakeGenericType(new Type[] { genericType });
                    }
                    else
                    {
                        // With no argument type found, the type's own generic parameters are
                        // passed back to MakeGenericType.
                        t = objectType.MakeGenericType(objectType.GetGenericArguments());
                    }
                    target = Activator.CreateInstance(t);
                }
                else
                {
                    target = Activator.CreateInstance(objectType);
                }
            }

            // By this point the target is always non-null, either supplied by the caller or
            // created above.
            return this.MyDeserialize(reader, target);
        }

        /// <summary>
        /// 将xml属性值转换为指定类型
        /// </summary>
        /// <param name="value">属性值</param>
        /// <param name="type">目标类型</param>
        /// <returns>转换后的值</returns>
        private object GetAttributeValue(string value, Type type)
        {
            // Turns conversion failure into an exception, which the attribute loop catches and
            // logs.
            object result;
            if (TryChangeType(type, value, out result))
            {
                return result;
            }
            // Only reached for types TryChangeType does not handle, such as Guid, char or byte.
            // Text that fails to parse for a supported type yields a default or null instead of an
            // error.
            throw new ArgumentException(string.Format("指定的值不能转换弃{0}", type.FullName));
        }

        private void SetMemberValue(object obj, MemberInfo member, string value)
        {
            // Read-only properties are skipped without error. Fields are always assigned.
            if (member is PropertyInfo)
            {
                var prop = (PropertyInfo)member;
                if (prop.CanWrite)
                {
                    prop.SetValue(obj, GetAttributeValue(value, prop.PropertyType), null);
                }
                return;
            }

            // Any member that is not a property is treated as a field, so the member maps must
            // contain only these two kinds.
            var field = (FieldInfo)member;
            field.SetValue(obj, GetAttributeValue(value, field.FieldType));
        }

        private object GetMemberValue(object obj, MemberInfo member)
        {
            object value;

            if (member is PropertyInfo)
            {
                var prop = (PropertyInfo)member;
                // Read-only properties yield null, so their child elements are not descended into.
                if (!prop.CanWrite)
                {
                    return null;
                }
                value = prop.GetValue(obj, null);
                // Creates the member's object when it is null, so that the XML can fill it.
                // Interfaces and abstract types stay null.
                if (value == null && !prop.PropertyType.IsAbstract)
                {
                    value = Activator.CreateInstance(prop.PropertyType);
                }
                return value;
            }

            var field = (FieldInfo)member;
            value = field.GetValue(obj);
            // The same create-when-null rule applies to fields.
            if (value == null && !field.FieldType.IsAbstract)
            {
                value = Activator.CreateInstance(field.FieldType);
            }
            return value;
        }

        private void SetMemberValue(object obj, MemberInfo member, object value)
        {
            if (member is PropertyInfo)
            {
                var prop = (PropertyInfo)member;
                if (!prop.CanWrite)
                {
                    return;
                }
                // Assigns only when the current value is null, a string, or a value type. An
                // existing object reference is kept, because it is the same instance the new
                // record is already filling.
                var current = prop.GetValue(obj, null);
                if (current == null || current is string || prop.PropertyType.IsValueType)
                {
                    prop.SetValue(obj, value, null);
                }
            }
            else
            {
                var field = (FieldInfo)member;
                var current = field.GetValue(obj);
                if (current == null || current is string || field.FieldType.IsValueType)
                {
                    field.SetValue(obj, value);
                }
            }
        }

        /// <summary>
        /// Guesses a value's type from its text, trying bool, then long, then decimal, then
        /// DateTime, and otherwise returning the string. For example, "TRUE" gives true, "12" gives
        /// long 12, and "1.5" gives decimal 1.5 under the invariant culture. NumberStyles.Any
        /// allows thousands separators, so "1,000" gives long 1000.
        /// </summary>
        private object ParseFence(string a)
        {
            long b;
            decimal c;
            DateTime d;

            //bool
            if (string.Equals("True", a, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            else if (string.Equals("False", a, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            //long
            if (long.TryParse(a, NumberStyles.Any, this.Culture, out b))
            {
                return b;
            }

            //decimal
            if (decimal.TryParse(a, NumberStyles.Any, this.Culture, out c))
            {
                return c;
            }

            //datetime
            if (DateTime.TryParse(a, this.Culture, DateTimeStyles.AssumeLocal, out d))
            {
                return d;
            }

            return a;
        }

        /// <summary>
        /// 解析long?类型的数据
        /// </summary>
        /// <param name="s"></param>
        private long? ParseLong(string s)
        {
            // Blank or unparseable text gives null. This parse uses long.TryParse's default
            // integer style and the current thread culture, not Culture.
            if (string.IsNullOrWhiteSpace(s))
            {
                return null;
            }
            long o;
            // Out-of-range text such as "99999999999999999999" fails here and also gives null.
            if (long.TryParse(s, out o))
            {
                return o;
            }
            return null;
        }
        /// <summary>
        /// 解析Ulong?类型的数据
        /// </summary>
        /// <param name="s"></param>
        private ulong? ParseUUlong(string s)
        {
            // Blank or unparseable text gives null. Negative text such as "-5" also fails and
            // gives null.
            if (string.IsNullOrWhiteSpace(s))
            {
                return null;
            }
            ulong o;
            // Like ParseLong, this uses the default integer style and the current thread culture.
            if (ulong.TryParse(s, out o))
            {
                return o;
            }
            return null;
        }
        /// <summary>
        /// 解析decimal?类型的数据
        /// </summary>
        /// <param name="s"></param>
        private decimal? ParseDecimal(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return null;
            }
            decimal o;
            // Uses Culture and NumberStyles.Any, so exponents and thousands separators are
            // accepted: "1E3" gives 1000.
            if (decimal.TryParse(s, NumberStyles.Any, this.Culture, out o))
            {
                return o;
            }
            return null;
        }

        /// <summary>
        /// 将string类型的数据转化为type类型的数据
        /// </summary>
        /// <param name="type">目标类型</param>
        /// <param name="str">类转化为字符串的值</param>
        /// <param name="result">转换结果</param>
        /// <returns>转换失败返回false,反之返回true</returns>
        private bool TryChangeType(Type type, string str, out object result)
        {
            long? temp;
            ulong? utemp;
            decimal? dtemp;
            DateTime tempDate;
            // Returns true for every supported type, even when the text does not parse.
            // Non-nullable targets then get 0, false or DateTime.MinValue, and nullable targets
            // get null. Only unsupported types return false.
            result = null;
            if (type == typeof(string))
            {
                result = str;
            }
            else if (type.BaseType == typeof(Enum))
            {
                // Enum.Parse is case-sensitive and throws on empty or unknown names. The exception
                // propagates to the caller's catch.
                result = Enum.Parse(type, str);
            }
            else if (type == typeof(Type))
            {
                // An unknown type name leaves result null while still returning true.
                result = FindType(str);
            }
            else if (type == typeof(bool))
            {
                // Any text other than "true", in any casing, becomes false.
                result = string.Equals(str, "True", StringComparison.OrdinalIgnoreCase);
            }
            else if (type == typeof(bool?))
            {
                if (string.Equals(str, "True", StringComparison.OrdinalIgnoreCase))
                {
                    result = true;
                }
                else if (string.Equals(str, "False", StringComparison.OrdinalIgnoreCase))
                {
                    result = false;
                }
                else
                {
                    result = null;
                }
            }
            else if (type == typeof(Int32))
            {
                temp = ParseLong(str);
                // Unparseable text becomes 0. Text that fits a long but not an int, such as
                // "3000000000", makes Convert.ToInt32 throw an OverflowException.
                result = Convert.ToInt32(temp ?? 0);
            }
            else if (type == typeof(int?))
            {
                temp = ParseLong(str);
                // Nullable targets keep null for blank or unparseable text instead of 0.
                result = temp.HasValue ? (object)Convert.ToInt32(temp.Value) : null;
            }
            else if (type == typeof(Int16))
            {
                temp = ParseLong(str);
                result = Convert.ToInt16(temp ?? 0);
            }
            else if (type == typeof(Int16?))
            {
                temp = ParseLong(str);
                result = temp.HasValue ? (object)Convert.ToInt16(temp.Value) : null;
            }
            else if (type == typeof(Int64))
            {
                temp = ParseLong(str);
                // temp ?? 0 keeps the long type, so the boxed result is a long as the member
                // expects.
                result = temp ?? 0;
            }
            else if (type == typeof(long?))
            {
                result = ParseLong(str);
            }
            else if (type == typeof(UInt32))
            {
                utemp = ParseUUlong(str);
                // Unsigned values follow the same pattern through ulong. Narrowing can overflow
                // and throw, as in the signed case.
                result = Convert.ToUInt32(utemp ?? 0);
            }
            else if (type == typeof(UInt32?))
            {
                utemp = ParseUUlong(str);
                result = utemp.HasValue ? (object)Convert.ToUInt32(utemp.Value) : null;
            }
            else if (type == typeof(UInt16))
            {
                utemp = ParseUUlong(str);
                result = Convert.ToUInt16(utemp ?? 0);
            }
            else if (type == typeof(UInt16?))
            {
                utemp = ParseUUlong(str);
                result = utemp.HasValue ? (object)Convert.ToUInt16(utemp.Value) : null;
            }
            else if (type == typeof(UInt64))
            {
                utemp = ParseUUlong(str);
                result = utemp ?? 0;
            }
            else if (type == typeof(UInt64?))
            {
                result = ParseUUlong(str);
            }
            else if (type == typeof(Double))
            {
                dtemp = ParseDecimal(str);
                // Floating-point text is parsed through decimal. Values outside decimal's range,
                // such as "1E30", fail to parse and become 0.
                result = Convert.ToDouble(dtemp ?? 0);
            }
            else if (type == typeof(double?))
            {
                dtemp = ParseDecimal(str);
                result = dtemp.HasValue ? (object)Convert.ToDouble(dtemp.Value) : null;
            }
            else if (type == typeof(Single))
            {
                dtemp = ParseDecimal(str);
                result = Convert.ToSingle(dtemp ?? 0);
            }
            else if (type == typeof(Single?))
            {
                dtemp = ParseDecimal(str);
                result = dtemp.HasValue ? (object)Convert.ToSingle(dtemp.Value) : null;
            }
            else if (type == typeof(Decimal))
            {
                dtemp = ParseDecimal(str);
                // dtemp ?? 0 yields a decimal, so the boxed type matches the member.
                result = dtemp ?? 0;
            }
            else if (type == typeof(decimal?))
            {
                result = ParseDecimal(str);
            }
            else if (type == typeof(DateTime))
            {
                if (DateTime.TryParse(str, this.Culture, DateTimeStyles.AssumeLocal, out tempDate))
                {
                    result = tempDate;
                }
                else
                {
                    // Unparseable dates become MinValue. IsEqDefaultValue treats MinValue as a
                    // default, so such a value would be omitted the next time it is serialized.
                    result = DateTime.MinValue;
                }
            }
            else if (type == typeof(DateTime?))
            {
                if (DateTime.TryParse(str, this.Culture, DateTimeStyles.AssumeLocal, out tempDate))
                {
                    result = tempDate;
                }
                else
                {
                    result = null;
                }
            }
            else
            {
                // Unsupported types, such as Guid, char, byte or nested objects, return false.
                // Callers either throw or skip the value.
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// One level of the deserialization stack: the object being filled, together with the
        /// name-to-member map used to match element and attribute names.
        /// </summary>
        internal class ObjectRecord
        {
            /// <summary>
            /// The object that receives attributes and child elements while its element is open.
            /// </summary>
            internal object Value;
            /// <summary>
            /// Set to the object that contains this one: the parent object for a member, or the
            /// list for a list item.
            /// </summary>
            internal object Owner;
            /// <summary>
            /// Maps each member name to its field or property, built by
            /// SerializerRwCache.GetMemberInfos for the object's runtime type.
            /// </summary>
            internal Dictionary<string, MemberInfo> Infos;
        }
    }
}
