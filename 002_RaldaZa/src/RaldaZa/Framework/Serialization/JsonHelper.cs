/*
 * Converts objects to and from JSON text with DataContractJsonSerializer. Both directions use
 * UTF-8, so a string produced by JsonSerializer for a type T can be read back by JsonDeserialize
 * for the same T.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace RaldaZa.Framework.Serialization
{
    /// <summary>
    /// Json 辅助类
    /// </summary>
    public class JsonHelper
    {
        /// <summary>
        /// 序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string JsonSerializer<T>(T t)
        {
            // The serializer is built for the declared type T, not for the runtime type of t, so
            // the contract written is the one for T.
            var ser = new DataContractJsonSerializer(typeof(T));
            var ms = new MemoryStream();
            ser.WriteObject(ms, t);
            // ToArray copies the whole buffer whatever the stream position, so the stream need not
            // be rewound after writing.
            string jsonString = Encoding.UTF8.GetString(ms.ToArray());
            ms.Close();
            return jsonString;
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static T JsonDeserialize<T>(string jsonString)
        {
            var ser = new DataContractJsonSerializer(typeof(T));
            // The new stream starts at position 0, so ReadObject reads the encoded text from its
            // first byte.
            var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonString)); 
            
            return (T)ser.ReadObject(ms);
        }
    }
}
