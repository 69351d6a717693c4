/*
 * Round-trips any object through XDocSerializer as text. Writing serializes into a MemoryStream,
 * decodes the bytes as UTF-8 and optionally passes the text through ToBase64Str. Reading reverses
 * this: it undoes the base64 step if requested, re-encodes the text as UTF-8, and deserializes
 * into the existing object instead of creating a new one. The isBase64 flag must match on both
 * sides.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Serialization;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// XDocSerializer的扩展类
    /// </summary>
    public static class XDocSerializerUtils
    {
        /// <summary>
        /// 序列化到指定的流
        /// </summary>
        /// <param name="fileStream">要保存内容的流</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool XWriteToStream(this object obj, Stream fileStream)
        {
            using (var xSer = new XDocSerializer())
            {
                // The serializer's own success flag is returned; the third argument is passed as
                // null.
                return xSer.SerializeToStream(obj, fileStream, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool XReadFromStream(this object obj, Stream fileStream)
        {
            using (var xDocSerializer = new XDocSerializer())
            {
                xDocSerializer.Deserialize(fileStream, obj);
                // Reports true whenever Deserialize returns; any exception it throws reaches the
                // caller.
                return true;
            }
        }


        /// <summary>
        /// 序列化为字符串输出
        /// 如果要序列化为数据库中的byte字段，数据类型是不可以直接操作byte[]的
        /// 这里采用base64的字符串方式输出
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string XWriteToString(this object obj, bool isBase64=false)
        {
            string str;
            using (var memoryStream = new MemoryStream())
            {
                // The success flag is not checked, so a failed write yields whatever text the
                // stream holds.
                obj.XWriteToStream(memoryStream);
                str = Encoding.UTF8.GetString(memoryStream.ToArray());
            }
            return isBase64 ? str.ToBase64Str() : str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool XReadFromString(this object obj, string str,bool isBase64=false)
        {
            if (isBase64) {
                // The base64 step runs before UTF-8 encoding, mirroring the order in
                // XWriteToString.
                str = str.FromBase64Str();
            }
            using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(str)))
            {
                memoryStream.Position = 0;
                return obj.XReadFromStream(memoryStream);
            }
        }
    }
}
