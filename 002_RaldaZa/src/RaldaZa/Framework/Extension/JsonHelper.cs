/*
 * Converts objects to and from JSON text with DataContractJsonSerializer, going through an
 * in-memory stream and UTF-8 in both directions, so T must be a type that serializer can handle.
 */
namespace RaldaZa.Framework.Extension
{
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Runtime.Serialization.Json;

    /// <summary>
    /// json帮助类
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// 序列化对象
        /// </summary>
        /// <typeparam name="T">源类型</typeparam>
        /// <param name="jsonObject">要序列化的对象</param>
        /// <returns>返回的字符串</returns>
        public static string DataContractJsonSerialize<T>(T jsonObject)
        {
            // The serializer is built from the declared T, not from the runtime type of
            // jsonObject.
            DataContractJsonSerializer s = new DataContractJsonSerializer(typeof(T));
            string jsonString = null;
            using (MemoryStream ms = new MemoryStream())
            {
                s.WriteObject(ms, jsonObject);
                jsonString = Encoding.UTF8.GetString(ms.ToArray());
                ms.Close();
            }

            return jsonString;
        }

        /// <summary>
        /// 反序列化一个json串
        /// </summary>
        /// <typeparam name="T">序列化后的类型</typeparam>
        /// <param name="json">json串</param>
        /// <returns>反序列化后的对象</returns>
        public static T DataContractJsonDeserialize<T>(string json)
        {
            DataContractJsonSerializer s = new DataContractJsonSerializer(typeof(T));
            T result = default(T);
            // A null json makes Encoding.UTF8.GetBytes throw ArgumentNullException, and malformed
            // JSON makes ReadObject throw.
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                result = (T)s.ReadObject(ms);
                ms.Close();
            }

            return result;
        }
    }
}
