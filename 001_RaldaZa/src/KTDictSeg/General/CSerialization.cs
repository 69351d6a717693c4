/*
 * Turns objects into streams and back, as XML through XmlSerializer or as binary through
 * BinaryFormatter. Each serializer writes into a new MemoryStream and rewinds it to position 0, so
 * the caller can read it from the start. Each deserializer rewinds its input first, so input
 * streams must be seekable. Binary reading goes through a nested binder that maps incoming type
 * names to a fixed set of types and throws on any other name.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
namespace KTDictSeg.General
{
    public class CSerialization
    {
        /// <summary>
        /// 将 对象 序列化成 XML
        /// </summary>
        /// <param name="Obj">待序列化的对象</param>
        /// <param name="Encode">编码方式</param>
        /// <returns></returns>
        public static Stream SerializeXml(object Obj, string Encode)
        {
            Stream OutStream;
            TextWriter TsW = null;
            MemoryStream mStream = new MemoryStream();
            // Encoding.GetEncoding throws ArgumentException for an encoding name it does not
            // recognise.
            TsW = new StreamWriter(mStream, Encoding.GetEncoding(Encode));
            // The serializer is built for the runtime type rather than the declared type, and a
            // null Obj throws here.
            XmlSerializer XmlS = new XmlSerializer(Obj.GetType());
            XmlS.Serialize(TsW, Obj);
            mStream.Position =0; OutStream = mStream;
            return OutStream;
        }
        public static Stream SerializeXml(object Obj)
        {
            return SerializeXml(Obj, "utf-8"); //65001	utf-8	Unicode (UTF-8)
        }
        /// <summary>
        /// 将 XML 反序列化成 对象
        /// </summary>
        /// <param name="In">待反序列化的对象</param>
        /// <param name="ObjType">目标的对象类型</param>
        /// <returns></returns>
        public static object DeserializeXml(Stream In, Type ObjType)
        {
            In.Position = 0;
            XmlSerializer XmlS = new XmlSerializer(ObjType);
            return XmlS.Deserialize(In);
        }
        /// <summary>
        /// 没有使用 GZip压缩, 输出 原 Stream ,以此保持和 物理层的处理 保持一致
        /// </summary>
        /// <param name="Obj"></param>
        /// <returns></returns>
        public static Stream SerializeBinary(object Obj)
        {
            Stream OutStream;
            MemoryStream mStream = new MemoryStream();
            BinaryFormatter BinF = new BinaryFormatter();
            BinF.Serialize(mStream, Obj);
            mStream.Position = 0;
            OutStream = mStream;
            return OutStream;
        }
        /// <summary>
        /// The result comes back through the out parameter, read from the stream's start whatever
        /// its current Position.
        /// </summary>
        public static void DeserializeBinary(Stream In, out object Obj)
        {
            IFormatter BinF;
            In.Position = 0;
            BinF = new BinaryFormatter();
            BinF.Binder = new StatisticsBinder();
            Obj = BinF.Deserialize(In);
        }
        /// <summary>
        /// 只还原 StringDictionary 保存的词频统计类型, 其它类型一律拒绝
        /// </summary>
        private sealed class StatisticsBinder : SerializationBinder
        {
            /// <summary>
            /// For the list case the name must begin with "System.Collections.Generic.List`1[["
            /// plus the element's full name and a comma, so any assembly details after the comma
            /// are accepted. Every other name throws SerializationException, which aborts
            /// Deserialize.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(MU6dfHRoYI8yCJy525.TdOQiLAaHUdiuK5EI2).FullName)
                    return typeof(MU6dfHRoYI8yCJy525.TdOQiLAaHUdiuK5EI2);
                if (typeName == typeof(tPiZEqCA66dHNj0yEK.atGF1CrH3RcdcReUI0).FullName)
                    return typeof(tPiZEqCA66dHNj0yEK.atGF1CrH3RcdcReUI0);
                if (typeName.StartsWith(typeof(System.Collections.Generic.List<>).FullName + "[[" + typeof(tPiZEqCA66dHNj0yEK.atGF1CrH3RcdcReUI0).FullName + ",", StringComparison.Ordinal))
                    return typeof(System.Collections.Generic.List<tPiZEqCA66dHNj0yEK.atGF1CrH3RcdcReUI0>);
                throw new SerializationException(typeName);
            }
        }
    }
}
