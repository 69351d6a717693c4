/*
 * Turns an object graph into compact XML by reflection and fills objects back from such XML.
 * Serialization writes a root element carrying the runtime type's full name, then
 * InternalSerialize recurses: simple non-default members become attributes, object-valued members
 * and list items become child elements, and a per-call set of visited objects stops any instance
 * from being expanded twice. Deserialization either uses a given target or creates one from the
 * root's type attribute, resolved through a process-wide list of registered assemblies. ReadObject
 * then walks the reader node by node with an explicit stack of records that pairs each open
 * element with the object it fills. Both directions format and parse simple values through
 * Culture, which defaults to the invariant culture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.Framework.Serialization
{
    /// <summary>
    ///     用于对象序列化，对象反射后序列化
    /// </summary>
    [System.CLSCompliant(false)]
    public class XDocSerializer : IDisposable
    {
        /// <summary>
        /// Assemblies that FindType searches before the general runtime lookup, in registration
        /// order; the list is static, so a registration made anywhere applies to every serializer
        /// in the process.
        /// </summary>
        private static readonly List<Assembly> AssemblyList;
        /// <summary>
        /// Backing value for Culture; null makes the property fall back to the invariant culture.
        /// </summary>
        private CultureInfo _culture;
        /// <summary>
        /// Passed to the target's OnReadFinished method after each read; ReadObject resets it to
        /// null before and after reading.
        /// </summary>
        private object _msgBox;
        /// <summary>
        /// Objects already expanded during the current Serialize call; a second encounter, through
        /// a cycle or a shared reference, yields an empty element. Because a HashSet compares with
        /// Equals and GetHashCode, two distinct objects that compare equal also count as the same
        /// one.
        /// </summary>
        private HashSet<object> usedObjectsList;

        static XDocSerializer()
        {
            AssemblyList = new List<Assembly>();
        }

        public XDocSerializer()
        {
            if (usedObjectsList == null)
            {
                usedObjectsList = new HashSet<object>();
            }

            // Numbers and dates use the invariant culture unless Culture is changed, so the output
            // does not depend on the machine's regional settings.
            _culture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Releases the visited set; Serialize depends on that set, so Dispose must be the last
        /// call made on an instance.
        /// </summary>
        public void Dispose()
        {
            if (usedObjectsList != null)
            {
                usedObjectsList.Clear();
                usedObjectsList = null;
            }

            _msgBox = null;
            _culture = null;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes an assembly from the shared lookup list; a null or unregistered assembly is
        /// ignored.
        /// </summary>
        public static void UnRegisterAssembly(Assembly assembly)
        {
            if (assembly == null)
            {
                return;
            }

            if (AssemblyList.Contains(assembly))
            {
                AssemblyList.Remove(assembly);
            }
        }

        /// <summary>
        /// Unregisters the assembly that defines the given type; a null type does nothing.
        /// </summary>
        public static void UnRegisterAssembly(Type type)
        {
            if (type != null)
            {
                UnRegisterAssembly(Assembly.GetAssembly(type));
            }
        }

        /// <summary>
        /// Adds an assembly to the shared list consulted when type names are resolved during
        /// deserialization; null and duplicates are ignored, so registering twice keeps one entry
        /// and one UnRegisterAssembly call removes it.
        /// </summary>
        public static void RegisterAssembly(Assembly assembly)
        {
            if (assembly != null && !AssemblyList.Contains(assembly))
            {
                AssemblyList.Add(assembly);
            }
        }

        /// <summary>
        /// Registers the assembly that defines the given type, making that assembly's types
        /// resolvable by the full names written in the root type attribute.
        /// </summary>
        public static void RegisterAssembly(Type type)
        {
            if (type != null)
            {
                RegisterAssembly(Assembly.GetAssembly(type));
            }
        }

        /// <summary>
        /// Drops one trailing lowercase s, so Items becomes Item and Address becomes Addres; null,
        /// empty or blank names come back unchanged.
        /// </summary>
        protected virtual string SingularizeName(string name)
        {
            if (!(string.IsNullOrWhiteSpace(name)) && name.EndsWith("s"))
            {
                return name.Substring(0, name.Length - 1);
            }
            return name;
        }

        protected virtual string CleanupName(string name)
        {
            return System.Text.RegularExpressions.Regex.Replace(name, "[^(a-z0-9)]", string.Empty);
        }

        /// <summary>
        /// Appends s unless the name already ends with s, so Order becomes Orders while Items stays
        /// Items; blank names are returned as they are.
        /// </summary>
        protected virtual string PluralizeName(string name)
        {
            return ((!(string.IsNullOrWhiteSpace(name)) && !name.EndsWith("s")) ? (string.Concat(name, "s")) : name);
        }

        /// <summary>
        /// Chooses the element name used when Serialize gets no node name. Arrays take the plural
        /// of their element type's name, list types take the plural of their item type's name found
        /// through IList&lt;T&gt;, and every other type, strings and value types included, takes
        /// its own cleaned type name.
        /// </summary>
        protected virtual string NodeNameFromType(Type type)
        {
            string name;

            if (type.IsArray)
            {
                // Recurses on the element type, so nested arrays are named after their innermost
                // element type.
                name = PluralizeName(CleanupName(NodeNameFromType(type.GetElementType())));
            }
            else if (type.IsValueType || type == typeof(string) || !typeof(IList).IsAssignableFrom(type))
            {
                name = CleanupName(type.Name);
            }
            else
            {
                // 如果是 IList ，且实现了泛型接口，则返回泛型名  
                // 否则返回 ArrayOfObject  
                try
                {
                    // Takes the first implemented interface that resolves to IList<T>; a list with
                    // no such interface is named ArrayOfObject.
                    Type genericType = type.GetInterfaces().Where(i => i == typeof(IList<>) || i.GetGenericTypeDefinition() == typeof(IList<>)).FirstOrDefault();

                    if (genericType == null)
                    {
                        return "ArrayOfObject";
                    }

                    Type itemType = genericType.GetGenericArguments()[0];
                    // A list of object gives no useful item name, so it gets the same fixed name
                    // as a non-generic list.
                    if (itemType == typeof(object))
                    {
                        return "ArrayOfObject";
                    }

                    name = CleanupName(NodeNameFromType(itemType));
                    if (!name.EndsWith("s"))
                    {
                        name = string.Concat(name, "s");
                    }
                    name = PluralizeName(name);
                }
                catch (Exception)
                {
                    // Any exception while inspecting the interfaces falls back to the list type's
                    // own cleaned name, so naming never throws out of this branch.
                    name = CleanupName(type.Name);
                }
            }
            return name;
        }

        /// <summary>
        ///     类型序列化成字符串
        /// </summary>
        /// <param name="value">序列化值</param>
        /// <param name="nodeName">节点名称</param>
        /// <returns></returns>
        public string SerializeToString(object value, string nodeName = null)
        {
            // Serializes into a memory buffer and decodes it as UTF-8; the writer's encoding emits
            // no byte order mark, so the returned text begins with the XML declaration rather than
            // a BOM character.
            using (var ms = new MemoryStream())
            {
                if (SerializeToStream(value, ms, nodeName))
                {
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
                return string.Empty;
            }
        }

        /// <summary>
        ///     类型序列化成二进制流
        /// </summary>
        /// <param name="value">序列化值</param>
        /// <param name="stream">输出流</param>
        /// <param name="nodeName">节点名称</param>
        /// <returns></returns>
        public bool SerializeToStream(object value, Stream stream, string nodeName = null)
        {
            // No indentation and no newline characters give single-line output. Disposing the
            // writer at the end of the block flushes the buffered XML into the stream, and
            // XmlWriterSettings leaves CloseOutput false by default, so the caller's stream stays
            // open and readable afterwards.
            using (var XWriter = XmlWriter.Create(stream, new XmlWriterSettings
            {
                NewLineChars = string.Empty,
                //编码格式：UTF-8
                Encoding = new UTF8Encoding(false),
                Indent = false
            }))
            {
                return Serialize(value, XWriter, nodeName);
            }
        }

        /// <summary>
        ///     类型序列化成二进制流
        /// </summary>
        /// <param name="value">序列化值</param>
        /// <param name="writer">由XmlWriter.Create() 创建的XmlWriter</param>
        /// <param name="nodeName">节点名称</param>
        /// <returns></returns>
        public bool Serialize(object value, XmlWriter writer, string nodeName = null)
        {
            // BeginSerializer and EndSerializer are paired through the outer finally, so
            // EndSerializer runs even when an argument check or the writer throws.
            ObjectState.BeginSerializer();
            try
            {
                // Clearing at both ends confines cycle detection to a single call, so the same
                // instance can be serialized again later.
                usedObjectsList.Clear();
                try
                {
                    if (value == null)
                    {
                        throw (new ArgumentNullException("value"));
                    }

                    Type objType = value.GetType();

                    // The root must be a reference type other than string, because its content is
                    // spread over attributes and child elements; a bare int or string has nothing
                    // to expand.
                    if ((value is string) || (!objType.IsClass && objType.IsValueType))
                    {
                        throw (new ArgumentException(string.Format("{0}无法序列化. 请使用专用的XMLWriter", objType.FullName), "value"));
                    }

                    // Without an explicit name the element name comes from the type, for instance
                    // the plural of the item type for a generic list.
                    if (nodeName == null)
                    {
                        nodeName = NodeNameFromType(objType);
                    }

                    // Declares standalone as no. The root's type attribute holds the full type
                    // name, which ReadRoot passes to FindType when it has to create the target
                    // itself.
                    writer.WriteStartDocument(false);
                    writer.WriteStartElement(nodeName);
                    writer.WriteAttributeString("type", objType.FullName);
                    // Errors below the root are logged and skipped inside InternalSerialize, so a
                    // failing member leaves a gap instead of aborting the document.
                    InternalSerialize(value, writer, objType);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
                finally
                {
                    usedObjectsList.Clear();
                }
            }
            finally
            {
                ObjectState.EndSerializer();
            }
            return true;
        }

        /// <summary>
        ///     获取类型是否匹配默认值
        /// </summary>
        /// <param name="rv"></param>
        /// <returns></returns>
        public static bool IsEqDefaultValue(object rv)
        {
            if (rv is DateTime)
            {
                return ((DateTime)rv) == DateTime.MinValue;
            }
            if (rv is string)
            {
                return string.IsNullOrEmpty((string)rv);
            }
            if (rv is bool)
            {
                return !((bool)rv);
            }
            if (rv is decimal)
            {
                return ((decimal)rv) == 0.0m;
            }
            if (rv is long)
            {
                return ((long)rv) == 0;
            }
            if (rv is int)
            {
                return ((int)rv) == 0;
            }
            if (rv is short)
            {
                return ((short)rv) == 0;
            }
            if (rv is double)
            {
                return ((double)rv) == 0;
            }
            if (rv is float)
            {
                return ((float)rv) == 0;
            }
            if (rv is ulong)
            {
                return ((ulong)rv) == 0;
            }
            if (rv is uint)
            {
                return ((uint)rv) == 0;
            }
            if (rv is ushort)
            {
                return ((ushort)rv) == 0;
            }
            return rv == null;
        }

        private void LogMessage(string message)
        {
            LogHelper.LogError(message);
        }

        private void LogException(Exception ex)
        {
            LogMessage(ex.ToString());
        }

        /// <summary>
        /// Writes the content of an element the caller has already opened and will close. Strings,
        /// Type objects and value types become the element's text, string-keyed dictionaries become
        /// one child per non-null entry, and other objects get simple members as attributes, then
        /// list items, then object-valued members as child elements.
        /// </summary>
        protected virtual void InternalSerialize(object value, XmlWriter writer, Type typeValue)
        {
            if ((value is string) || (value is Type) || (!typeValue.IsClass && typeValue.IsValueType))
            {
                // 简单值直接写入文本
                if (value is DateTime)
                {
                    // Dates use a fixed pattern without fractional seconds or offset, which
                    // TryConvert parses back with the same Culture as local time, so sub-second
                    // parts do not survive a round trip.
                    writer.WriteString(string.Format(Culture, "{0:yyyy-MM-dd HH:mm:ss}", value));
                }
                else
                {
                    // Other simple values go through the culture's formatting, so under the
                    // invariant culture a decimal is written with a dot as separator.
                    writer.WriteString(string.Format(Culture, "{0}", value));
                }
                return;
            }

            // A repeat visit leaves the already opened element empty; this is what ends cycles
            // such as a child that refers back to its parent.
            if (usedObjectsList.Contains(value))
            {
                return;
            }

            usedObjectsList.Add(value);

            // Each entry becomes an element named by its key, with no attributes; null values are
            // dropped, and a key that is not a valid XML name makes the writer throw, which is
            // logged and costs that entry.
            if (value is IDictionary<string, object>)
            {
                // 序列化扩展属性
                foreach (var rv in (IDictionary<string, object>)value)
                {
                    try
                    {
                        if (rv.Value == null)
                        {
                            continue;
                        }
                        writer.WriteStartElement(rv.Key);
                        InternalSerialize(rv.Value, writer, rv.Value.GetType());
                        writer.WriteEndElement();
                    }
                    catch (Exception e)
                    {
                        LogException(e);
                    }
                }

                return;
            }

            if (typeValue.IsArray)
            {
                return;
            }

            // Object-valued members are gathered here and written only after all attributes,
            // because XmlWriter accepts attributes only before an element's child content.
            var Properties = new List<MemberInfo>();

            // Fields come first, then properties, each in the order SerializerRwCache returns
            // them; null values, empty lists and ICanSerializer objects whose CanSerializer
            // returns false are left out entirely.
            foreach (var field in SerializerRwCache.GetFieldInfos(typeValue))
            {
                try
                {
                    var o = field.GetValue(value);
                    if (o == null)
                    {
                        continue;
                    }

                    if (o is IList && (o as IList).Count == 0)
                    {
                        continue;
                    }

                    // 处理自定义对象序列化
                    if (o is ICanSerializer && !((ICanSerializer)o).CanSerializer())
                    {
                        continue;
                    }

                    var p = o.GetType();
                    // Anything other than a string, a Type or a value type is deferred as a child
                    // element; simple values become attributes named after the member, and values
                    // equal to their default are omitted, so on reading the target keeps its own
                    // initial value.
                    if (!(o is string) && !(o is Type) && (p.IsClass || !p.IsValueType))
                    {
                        Properties.Add(field);
                    }
                    else if (!IsEqDefaultValue(o))
                    {
                        writer.WriteAttributeString(field.Name, string.Format(Culture, "{0}", o));
                    }
                }
                catch (Exception e)
                {
                    // A member whose getter or formatting throws is logged and skipped so the rest
                    // of the object is still written.
                    LogException(e);
                }
            }

            // Properties pass the same filters as fields; the empty-list and ICanSerializer checks
            // appear in the other order, but either one alone skips the member.
            foreach (var prop in SerializerRwCache.GetPropInfos(typeValue))
            {
                try
                {
                    var o = prop.GetValue(value, null);
                    if (o == null)
                    {
                        continue;
                    }

                    // 处理自定义对象序列化
                    if (o is ICanSerializer && !((ICanSerializer)o).CanSerializer())
                    {
                        continue;
                    }

                    if (o is IList && (o as IList).Count == 0)
                    {
                        continue;
                    }

                    var p = o.GetType();
                    if (!(o is string) && !(o is Type) && (p.IsClass || !p.IsValueType))
                    {
                        Properties.Add(prop);
                    }
                    else if (!IsEqDefaultValue(o))
                    {
                        writer.WriteAttributeString(prop.Name, string.Format(Culture, "{0}", o));
                    }
                }
                catch (Exception e)
                {
                    LogException(e);
                }
            }

            // List items come after the attributes and before the deferred members, each as an
            // element named by the item's runtime type name without namespace; on reading, the
            // list branch first takes the item type from the list's generic argument and only then
            // tries that name.
            if (value is IList)
            {
                // 类似于 Array list 集合
                foreach (var Oitem in (IList)value)
                {
                    if (Oitem == null)
                    {
                        continue;
                    }

                    try
                    {
                        writer.WriteStartElement(Oitem.GetType().Name);
                        InternalSerialize(Oitem, writer, Oitem.GetType());
                        writer.WriteEndElement();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }
                }
            }

            // 序列化所有属性
            foreach (var p in Properties)
            {
                try
                {
                    var field = p as FieldInfo;
                    // The member is read a second time here; the first read only decided whether
                    // it belonged in this list.
                    var v = field != null ? field.GetValue(value) : (p as PropertyInfo).GetValue(value, null);
                    writer.WriteStartElement(p.Name);

                    Type vType = v.GetType();
                    // Recursion uses the runtime type, so a member declared as a base class or
                    // interface is written with the derived type's members.
                    InternalSerialize(v, writer, vType);
                    writer.WriteEndElement();
                }
                catch (Exception e)
                {
                    LogException(e);
                }
            }
        }

        /// <summary>
        /// 从泛型集合类型获取元素类型
        /// </summary>
        /// <param name="type">集合类型</param>
        /// <returns><see cref="System.Type"/>类型</returns>
        private Type GetListItemType(Type type)
        {
            while (true)
            {
                var genPar = type.GetGenericArguments();
                if (genPar.Length != 0)
                {
                    return genPar[0];
                }

                type = type.BaseType;
                if (type == null || type == typeof(object))
                {
                    return null;
                }
            }
        }

        /// <summary>
        ///     通过反序列化获取一个结果新对象
        ///     使用默认配置，存取流到指定类型
        /// </summary>
        /// <param name="stream">对象中到流</param>
        /// <param name="target">保存到对象，和返回类型一致</param>
        /// <returns>反类型到对象</returns>
        public bool Deserialize(Stream stream, object target)
        {
            // Fills the supplied target through MyDeserialize, which leaves the stream open.
            return MyDeserialize(stream, target);
        }

        /// <summary>
        ///     字符串反序列化对象
        /// </summary>
        /// <param name="xml">传递到xml字符串</param>
        /// <param name="target">要反序列化到类型</param>
        /// <returns>成功返回真</returns>
        public bool DeserializeString(string xml, object target)
        {
            // Null or empty text returns false without touching the target. This path bypasses
            // ReadRoot, so the target must already exist; ReadObject throws on null.
            if (string.IsNullOrEmpty(xml)) return false;

            using (var reader = new XmlTextReader(new StringReader(xml)))
            {
                // A null resolver keeps the reader from fetching external resources such as a
                // referenced DTD.
                reader.XmlResolver = null;
                return ReadObject(reader, target);
            }
        }

        /// <summary>
        ///     从文件反序列化一个类型
        /// </summary>
        /// <param name="file">寄存器到类型文件</param>
        /// <param name="target">反序列化到对象，和返回类型相同</param>
        public void Deserialize(string file, ref object target)
        {
            // FileMode.Open makes a nonexistent file throw FileNotFoundException; target may be
            // null, and the created object then comes back through ref.
            using (var fileStream = new FileStream(file, FileMode.Open))
            {
                MyDeserialize(fileStream, ref target);
            }
        }

        /// <summary>
        ///     从XML字符串反序列化到对象并返回
        /// </summary>
        /// <param name="xml">xml字符串</param>
        /// <returns>成功返回对象，失败返回空</returns>
        public object Deserialize(string xml)
        {
            // Empty text returns null before any parsing. Null also comes back when no root type
            // can be found, since every other failure throws.
            using (var stream = string.IsNullOrEmpty(xml) ? null : new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                if (stream == null) return null;

                object obj = null;

                return MyDeserialize(stream, ref obj) ? obj : null;
            }
        }

        /// <summary>
        ///     从文件反序列化出类型
        /// </summary>
        /// <param name="path">传递到路径名</param>
        /// <param name="target">反序列化的目标对象，如果给定类型参数，反序列化寄存明确目标</param>
        /// <param name="objectType">类型</param>
        /// <returns>成功返回真</returns>
        public bool MyDeserialize(string path, ref object target, Type objectType = null)
        {
            // Forwards the optional explicit type, which takes precedence over the root type
            // attribute when target is null.
            using (var stream = new FileStream(path, FileMode.Open))
            {
                return MyDeserialize(stream, ref target, objectType);
            }
        }

        /// <summary>
        ///     从类型Stream反序列化对象
        /// </summary>
        /// <param name="stream">流</param>
        /// <param name="target">要反序列化到类型对象，返回类型</param>
        /// <param name="objectType">类型</param>
        /// <returns>是否成功</returns>
        public bool MyDeserialize(Stream stream, object target, Type objectType = null)
        {
            return MyDeserialize(stream, ref target, objectType);
        }

        /// <summary>
        ///     从类型Stream反序列化对象
        /// </summary>
        /// <param name="stream">流</param>
        /// <param name="target">要反序列化到类型对象，返回类型</param>
        /// <param name="objectType">类型</param>
        /// <returns>是否成功</returns>
        public bool MyDeserialize(Stream stream, ref object target, Type objectType = null)
        {
            // CloseInput false leaves the caller's stream open after the reader is disposed;
            // ConformanceLevel.Auto accepts a full document or a fragment, and ignoring
            // whitespace, comments and processing instructions leaves ReadObject with elements,
            // attributes and text.
            var settings = new XmlReaderSettings
            {
                CloseInput = false,
                ConformanceLevel = ConformanceLevel.Auto,
                IgnoreWhitespace = true,
                IgnoreComments = true,
                IgnoreProcessingInstructions = true
            };

            using (var reader = XmlReader.Create(stream, settings))
            {
                return ReadRoot(reader, ref target, objectType);
            }
        }

        /// <summary>
        /// Fills target from a reader positioned at its root. On a start element the current record
        /// looks up the element name among its members or, when it holds a list, creates a new
        /// item; a non-empty element pushes the current record and makes the child's record
        /// current. End elements pop back, and an element that matched nothing makes the current
        /// record null, so its subtree is skipped until its end element restores the parent.
        /// </summary>
        private bool ReadObject(XmlReader Reader, object target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            try
            {
                // 开始对象反序列化接收
                ObjectState.BeginDeSerializer();

                // Reset before reading so OnReadFinished never receives a value left from an
                // earlier call.
                _msgBox = null;

                var objRcStack = new Stack<ObjectRecord>();
                var objRc = new ObjectRecord();
                objRc.Value = target;
                objRc.Members = SerializerRwCache.GetMemberInfos(objRc.Value.GetType());
                objRc.Owner = null;
                Reader.MoveToContent();
                var rootObjRc = objRc;

                // 读取节点属性并赋值
                Action<ObjectRecord> readAttribute = delegate(ObjectRecord record)
                {
                    // Assigns each attribute whose name matches a member, converting the text
                    // through SetMemberFromString; unmatched attributes, including the root type
                    // attribute unless a member has that name, are ignored, and a failed
                    // conversion is logged without stopping the rest.
                    if (record == null || !Reader.HasAttributes)
                    {
                        return;
                    }

                    // This leaves the reader on an attribute; the next Read call moves from there
                    // to the element's following node.
                    while (Reader.MoveToNextAttribute())
                    {
                        MemberInfo mbinfo;
                        if (record.Members.TryGetValue(Reader.Name, out mbinfo))
                        {
                            try
                            {
                                SetMemberFromString(record.Value, mbinfo, Reader.Value);
                            }
                            catch (Exception e)
                            {
                                LogException(e);
                            }
                        }
                    }
                };

                readAttribute(objRc);
                do
                {
                    switch (Reader.NodeType)
                    {
                        case XmlNodeType.Element:
                        {
                            var t = Reader.Name;
                            ObjectRecord newObjRc = null;
                            // Captured before readAttribute moves the reader onto attributes,
                            // where IsEmptyElement no longer describes the element.
                            var empty = Reader.IsEmptyElement;

                            if (objRc != null)
                            {
                                MemberInfo mbInfo;

                                if (objRc.Members.TryGetValue(t, out mbInfo))
                                {
                                    // An existing member value is reused and filled in place; a
                                    // null member gets a fresh instance, and a read-only property
                                    // or an abstract type yields null, so the element gets no
                                    // record.
                                    var v = GetOrCreateMemberValue(objRc.Value, mbInfo);
                                    if (v != null)
                                    {
                                        // 设置新对象类型，以便解析
                                        newObjRc = new ObjectRecord();
                                        newObjRc.Value = v;
                                        newObjRc.Members = SerializerRwCache.GetMemberInfos(newObjRc.Value.GetType());
                                        newObjRc.Owner = objRc.Value;
                                        readAttribute(newObjRc);
                                        try
                                        {
                                            // Stores the object back into the member; this matters
                                            // for a newly created instance and for a value type,
                                            // whose boxed copy was filled by readAttribute and
                                            // must be written again.
                                            SetMemberValue(objRc.Value, mbInfo, v);
                                        }
                                        catch (Exception e)
                                        {
                                            LogException(e);
                                        }

                                        // ISetOwner lets the child receive the object that
                                        // contains it.
                                        if (v is ISetOwner)
                                        {
                                            ((ISetOwner) v).SetOwner(objRc.Value);
                                        }
                                    }
                                }
                                else if (objRc.Value is IList)
                                {
                                    // 集合类型，通过类型先获取泛型类型，再通过是有泛型对象
                                    // 如果没有获取成功，依然继续反序列化
                                    var wrappedType = GetListItemType(objRc.Value.GetType());

                                    if (wrappedType == null)
                                    {
                                        wrappedType = FindType(t);
                                    }

                                    object result = null;

                                    // Strings and value types are read from the element's text and
                                    // added directly; an unparseable nullable item is added as
                                    // null, and a value type TryConvert does not handle, such as a
                                    // custom struct, is dropped.
                                    if (wrappedType == typeof(string) || (wrappedType != null && wrappedType.IsValueType))
                                    {
                                        object item;
                                        if (TryConvert(wrappedType, empty ? string.Empty : Reader.ReadString(), out item))
                                        {
                                            ((IList) objRc.Value).Add(item);
                                        }

                                        // The item's text has already been consumed, so the
                                        // element is treated as empty and no record is pushed for
                                        // it.
                                        empty = true;
                                    }
                                    else if (wrappedType != null)
                                    {
                                        // Reference-type items need a parameterless constructor;
                                        // with no item type found, the element gets no record and
                                        // its subtree is skipped.
                                        result = Activator.CreateInstance(wrappedType);
                                    }

                                    if (result != null)
                                    {
                                        newObjRc = new ObjectRecord();
                                        newObjRc.Value = result;
                                        newObjRc.Members = SerializerRwCache.GetMemberInfos(newObjRc.Value.GetType());
                                        newObjRc.Owner = objRc.Value;
                                        readAttribute(newObjRc);
                                        ((IList) objRc.Value).Add(result);

                                        if (result is ISetOwner)
                                        {
                                            ((ISetOwner) result).SetOwner(objRc.Value);
                                        }
                                    }
                                }
                            }

                            // Only non-empty elements push, because an empty element yields no end
                            // element to pop. When no record was created, null becomes current and
                            // nested elements are ignored until the matching end element.
                            if (!empty)
                            {
                                objRcStack.Push(objRc);
                                objRc = newObjRc;
                            }

                            break;
                        }

                        case XmlNodeType.EndElement:
                        {
                            // Falling back to the root record keeps the walk going once the stack
                            // is empty, as at the document's last end element.
                            objRc = objRcStack.Count > 0 ? objRcStack.Pop() : rootObjRc;
                            break;
                        }
                    }
                } while (Reader.Read());
            }
            finally
            {
                // Runs even when reading throws: a public instance method named OnReadFinished on
                // the target is called with _msgBox as its only argument, so it must take exactly
                // one parameter of a compatible type. GetMethod throws AmbiguousMatchException if
                // several overloads share that name.
                var m = target.GetType().GetMethod("OnReadFinished");
                if (m != null)
                {
                    m.Invoke(target, new object[] { _msgBox });
                }

                ObjectState.EndDeSerializer();
                _msgBox = null;
            }
            return true;
        }

        /// <summary>
        /// Searches the registered assemblies in order with a case-insensitive match, so full names
        /// written by Serialize resolve there; otherwise Type.GetType is tried with assembly
        /// resolution limited to the core library and the registered list. Null or empty names give
        /// null.
        /// </summary>
        private static Type FindType(string typeName)
        {
            Type tmptype = null;

            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            if (AssemblyList != null)
            {
                foreach (var par in AssemblyList)
                {
                    tmptype = par.GetType(typeName, false, true);
                    if (tmptype != null)
                    {
                        break;
                    }
                }
            }

            if (tmptype == null)
            {
                // When the name carries an assembly part, ResolveRegisteredAssembly chooses the
                // assembly; throwOnError false turns any miss into null.
                tmptype = Type.GetType(typeName, ResolveRegisteredAssembly, null, false);
            }

            return tmptype;
        }

        /// <summary>
        /// Matches by simple assembly name only, ignoring version and culture, and returns null for
        /// an assembly that is neither the core library nor registered.
        /// </summary>
        private static Assembly ResolveRegisteredAssembly(AssemblyName name)
        {
            var coreAssembly = typeof(object).Assembly;
            if (string.Equals(coreAssembly.GetName().Name, name.Name, StringComparison.OrdinalIgnoreCase))
            {
                return coreAssembly;
            }

            return AssemblyList.FirstOrDefault(a => string.Equals(a.GetName().Name, name.Name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Ensures a target exists before ReadObject runs: an explicit objectType wins, otherwise
        /// the root element's type attribute is resolved, and the instance is built through its
        /// parameterless constructor. An absent or unresolvable type returns false with target
        /// still null.
        /// </summary>
        private bool ReadRoot(XmlReader reader, ref object target, Type objectType)
        {
            if (reader == null)
            {
                throw (new ArgumentNullException("reader"));
            }

            reader.MoveToContent();

            if (target == null)
            {
                if (objectType == null)
                {
                    objectType = FindType(reader.GetAttribute("type"));
                }

                if (objectType == null)
                {
                    return false;
                }

                target = Activator.CreateInstance(objectType);
            }

            reader.MoveToContent();
            return ReadObject(reader, target);
        }

        /// <summary>
        /// Turns TryConvert's false for an unsupported type into an exception, which the attribute
        /// reader logs.
        /// </summary>
        private object ConvertValue(string val, Type type)
        {
            object i;
            if (TryConvert(type, val, out i))
            {
                return i;
            }

            throw new ArgumentException(string.Format("无法转换类型 {0} ", type.FullName));
        }

        /// <summary>
        /// Read-only properties are skipped silently while fields are always assigned; a conversion
        /// that throws, such as an unknown enum name or an out-of-range number, propagates to the
        /// caller.
        /// </summary>
        private void SetMemberFromString(object target, MemberInfo startPoint, string v)
        {
            var prop = startPoint as PropertyInfo;
            if (prop != null)
            {
                if (!prop.CanWrite)
                {
                    return;
                }

                prop.SetValue(target, ConvertValue(v, prop.PropertyType), null);
                return;
            }

            var f = (FieldInfo) startPoint;
            f.SetValue(target, ConvertValue(v, f.FieldType));
        }

        /// <summary>
        /// Creating an instance through Activator needs a public parameterless constructor on the
        /// member's declared type; interfaces count as abstract and yield null.
        /// </summary>
        private object GetOrCreateMemberValue(object objRc, MemberInfo startPoint)
        {
            var prop = startPoint as PropertyInfo;
            if (prop != null)
            {
                if (!prop.CanWrite)
                {
                    return null;
                }

                var v2 = prop.GetValue(objRc, null);
                return v2 ?? (prop.PropertyType.IsAbstract ? null : Activator.CreateInstance(prop.PropertyType));
            }

            var f = (FieldInfo) startPoint;
            var v = f.GetValue(objRc);
            return v ?? (f.FieldType.IsAbstract ? null : Activator.CreateInstance(f.FieldType));
        }

        /// <summary>
        /// Assigns only when the member is currently null, a string or a value type; a reference
        /// the member already holds is the very object that was filled, so it is left as is.
        /// </summary>
        private void SetMemberValue(object objRc, MemberInfo startPoint, object v2)
        {
            var prop = startPoint as PropertyInfo;
            if (prop != null)
            {
                if (!prop.CanWrite)
                {
                    return;
                }

                var pv = prop.GetValue(objRc, null);
                if (pv == null || pv is string || prop.PropertyType.IsValueType)
                {
                    prop.SetValue(objRc, v2, null);
                }
                return;
            }

            var f = (FieldInfo) startPoint;
            var fv = f.GetValue(objRc);
            if (fv == null || fv is string || f.FieldType.IsValueType)
            {
                f.SetValue(objRc, v2);
            }
        }

        private object ParseValue(string val)
        {
            if (string.Equals("true", val, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (string.Equals("false", val, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            long l;
            if (long.TryParse(val, NumberStyles.Any, Culture, out l))
            {
                return l;
            }

            decimal d;
            if (decimal.TryParse(val, NumberStyles.Any, Culture, out d))
            {
                return d;
            }

            DateTime rv;
            if (DateTime.TryParse(val, Culture, DateTimeStyles.AssumeLocal, out rv))
            {
                return rv;
            }

            return val;
        }

        /// <summary>
        /// Blank or unparseable text gives null; integer style is used, so 1.5 or 1e3 give null
        /// too.
        /// </summary>
        private long? ParseLong(string x)
        {
            if (string.IsNullOrWhiteSpace(x))
            {
                return (null);
            }

            long l;
            if (!long.TryParse(x, out l))
            {
                return (null);
            }

            return l;
        }

        /// <summary>
        /// Negative text does not parse as unsigned and gives null.
        /// </summary>
        private ulong? ParseULong(string x)
        {
            if (string.IsNullOrWhiteSpace(x))
            {
                return (null);
            }

            ulong d;
            if (!ulong.TryParse(x, out d))
            {
                return (null);
            }

            return d;
        }

        /// <summary>
        /// Uses NumberStyles.Any with Culture, so under the invariant culture 1,234.5 reads as
        /// 1234.5 and 1e3 as 1000; values beyond decimal's range give null.
        /// </summary>
        private decimal? ParseDecimal(string x)
        {
            if (string.IsNullOrWhiteSpace(x))
            {
                return (null);
            }

            decimal d;
            if (!decimal.TryParse(x, NumberStyles.Any, Culture, out d))
            {
                return (null);
            }

            return d;
        }

        /// <summary>
        /// Converts attribute or element text to the requested simple type. Non-nullable numbers
        /// become zero when the text does not parse and nullable ones stay null; both cases still
        /// return true, and only an unsupported type returns false. For example int with 42 gives
        /// 42, int with abc gives 0, and int? with abc gives null.
        /// </summary>
        private bool TryConvert(Type type, string text, out object result)
        {
            long? n1;
            ulong? n2;
            decimal? n3;
            DateTime dt;

            result = null;

            if (type == typeof(string))
            {
                result = text;
            }
            else if (type.BaseType == typeof(Enum))
            {
                // Enum.Parse is case sensitive here and throws on an unknown name; comma-separated
                // names combine flag values.
                result = Enum.Parse(type, text);
            }
            else if (type == typeof(Type))
            {
                result = FindType(text);
            }
            else if (type == typeof(bool))
            {
                // Any text other than true, in any letter case, reads as false, 1 included.
                result = string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
            }
            else if (type == typeof(bool?))
            {
                if (string.Equals(text, "true", StringComparison.OrdinalIgnoreCase))
                {
                    result = true;
                }
                else if (string.Equals(text, "false", StringComparison.OrdinalIgnoreCase))
                {
                    result = false;
                }
            }
            else if (type == typeof(int))
            {
                // The parsed long is narrowed with Convert.ToInt32, so 3000000000 throws
                // OverflowException instead of wrapping.
                result = Convert.ToInt32(ParseLong(text) ?? 0);
            }
            else if (type == typeof(int?))
            {
                n1 = ParseLong(text);
                if (n1.HasValue)
                {
                    result = Convert.ToInt32(n1.Value);
                }
            }
            else if (type == typeof(short))
            {
                result = Convert.ToInt16(ParseLong(text) ?? 0);
            }
            else if (type == typeof(short?))
            {
                n1 = ParseLong(text);
                if (n1.HasValue)
                {
                    result = Convert.ToInt16(n1.Value);
                }
            }
            else if (type == typeof(long))
            {
                result = ParseLong(text) ?? 0;
            }
            else if (type == typeof(long?))
            {
                result = ParseLong(text);
            }
            else if (type == typeof(uint))
            {
                // ParseULong rejects negative text, so -1 for a uint becomes 0.
                result = Convert.ToUInt32(ParseULong(text) ?? 0);
            }
            else if (type == typeof(uint?))
            {
                n2 = ParseULong(text);
                if (n2.HasValue)
                {
                    result = Convert.ToUInt32(n2.Value);
                }
            }
            else if (type == typeof(ushort))
            {
                result = Convert.ToUInt16(ParseULong(text) ?? 0);
            }
            else if (type == typeof(ushort?))
            {
                n2 = ParseULong(text);
                if (n2.HasValue)
                {
                    result = Convert.ToUInt16(n2.Value);
                }
            }
            else if (type == typeof(ulong))
            {
                result = ParseULong(text) ?? 0;
            }
            else if (type == typeof(ulong?))
            {
                result = ParseULong(text);
            }
            else if (type == typeof(double))
            {
                // Doubles and floats go through decimal, so text beyond decimal's range, such as
                // 1e30, becomes 0, and digits past decimal's precision are rounded.
                result = Convert.ToDouble(ParseDecimal(text) ?? decimal.Zero);
            }
            else if (type == typeof(double?))
            {
                n3 = ParseDecimal(text);
                if (n3.HasValue)
                {
                    result = Convert.ToDouble(n3.Value);
                }
            }
            else if (type == typeof(float))
            {
                result = Convert.ToSingle(ParseDecimal(text) ?? decimal.Zero);
            }
            else if (type == typeof(float?))
            {
                n3 = ParseDecimal(text);
                if (n3.HasValue)
                {
                    result = Convert.ToSingle(n3.Value);
                }
            }
            else if (type == typeof(decimal))
            {
                result = ParseDecimal(text) ?? decimal.Zero;
            }
            else if (type == typeof(decimal?))
            {
                result = ParseDecimal(text);
            }
            else if (type == typeof(DateTime))
            {
                // Unparseable dates become DateTime.MinValue, which IsEqDefaultValue treats as
                // default, so such a value is omitted when written again.
                result = DateTime.TryParse(text, Culture, DateTimeStyles.AssumeLocal, out dt) ? dt : DateTime.MinValue;
            }
            else if (type == typeof(DateTime?))
            {
                if (DateTime.TryParse(text, Culture, DateTimeStyles.AssumeLocal, out dt))
                {
                    result = dt;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///     国际化日期时间代表的id
        /// </summary>
        public virtual CultureInfo Culture
        {
            get
            {
                // Null falls back to the invariant culture, so setting Culture to null restores
                // the default.
                return _culture ?? CultureInfo.InvariantCulture;
            }
            set { _culture = value; }
        }

        /// <summary>
        /// One level of the ReadObject stack: Value is the object being filled, Members maps
        /// element and attribute names to its fields and properties, and Owner is the containing
        /// object, null for the root.
        /// </summary>
        internal class ObjectRecord
        {
            internal object Value;
            internal object Owner;
            internal Dictionary<string, MemberInfo> Members;
        }
    }
}
