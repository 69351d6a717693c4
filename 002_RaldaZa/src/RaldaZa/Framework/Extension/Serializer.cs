/*
 * Turns objects into XML text or files and reads XML text back into objects, using XmlSerializer.
 * Every call is bracketed by ObjectState's Begin/End serializer or deserializer pair inside
 * try/finally. This lets the End call run even when serialization throws.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.CompilerServices;
namespace RaldaZa.Framework.Extension
{
    /// <summary>
    /// 序列化 XML
    /// </summary>
    public static class Serializer
    {
        /// <summary>
        ///  XmlSerialize
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string XmlSerialize<T>(T t)
        {
            using (StringWriter sww = new StringWriter())
            {
                ObjectState.BeginSerializer();
                try
                {
                    // Uses the runtime type of t, so derived instances serialize with their own
                    // members; a null t throws here, inside the try.
                    XmlSerializer xz = new XmlSerializer(t.GetType());
                    xz.Serialize(sww, t);
                    return sww.ToString();
                }
                finally
                {
                    ObjectState.EndSerializer();
                }
            }
        }
        /// <summary>
        ///  XmlSerialize
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string XmlSerialize<T>(T obj, bool omitXmlDeclaration)
        {
            // Unlike the first overload, the serializer type is typeof(T), the declared type.
            ObjectState.BeginSerializer();
            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    // UTF8Encoding(false) writes no byte-order mark, so the returned string has no
                    // leading BOM character.
                    var settings = new XmlWriterSettings
                    {
                        OmitXmlDeclaration = omitXmlDeclaration,
                        Encoding = new UTF8Encoding(false)
                    };
                    var xmlWriter = XmlWriter.Create(memoryStream, settings);
                    var ns = new XmlSerializerNamespaces();
                    // Registering an empty prefix and namespace stops the xsi/xsd namespace
                    // declarations from being written on the root element.
                    ns.Add(string.Empty, string.Empty);
                    var serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(xmlWriter, obj, ns);
                    return Encoding.UTF8.GetString(memoryStream.ToArray());
                }

            }
            finally
            {
                ObjectState.EndSerializer();
            }
           
        }

        /// <summary>
        /// 序列化XML到本地文件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="path"></param>
        /// <param name="obj"></param>
        /// <param name="omitXmlDeclaration"></param>
        /// <param name="removeDefaultNamespace"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void XmlSerialize<T>(string path, T obj, bool omitXmlDeclaration = false, bool removeDefaultNamespace = true)
        {
            // Writes to the file at path; OmitXmlDeclaration controls whether the <?xml?> header
            // is emitted.
            using (var xmlWriter = XmlWriter.Create(path, new XmlWriterSettings { OmitXmlDeclaration = omitXmlDeclaration }))
            {
                ObjectState.BeginSerializer();
                try
                {

                    var ns = new XmlSerializerNamespaces();
                    // With removeDefaultNamespace false, the empty namespace set is passed
                    // unchanged.
                    if (removeDefaultNamespace)
                    {
                        ns.Add(string.Empty, string.Empty);
                    }
                    var serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(xmlWriter, obj, ns);
                }
                finally
                {
                    ObjectState.EndSerializer();
                }
            }
        }

        /// <summary>
        /// XmlDeSerialize 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object XmlDeserialize(Type type, string s)
        {
            using (StringReader sr = new StringReader(s))
            {
                ObjectState.BeginDeSerializer();
                try
                {
                    XmlSerializer deserializer = new XmlSerializer(type);
                    // DTDs are skipped rather than processed, and a null resolver keeps external
                    // entities and references from being fetched while reading.
                    var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                    using (var reader = XmlReader.Create(sr, readerSettings))
                    {
                        return deserializer.Deserialize(reader);
                    }
                }
                finally
                {
                    // This pairs BeginDeSerializer with its matching EndDeSerializer.
                    ObjectState.EndDeSerializer();
                }
            }
        }
    }
}
