/*
 * Converts between JSON text and typed objects with DataContractJsonSerializer, going through
 * UTF-8 bytes in memory streams. Deserialize returns default(T) when reading fails, JsonToObject
 * lets the exception reach the caller, and Serialize returns the written JSON as a string.
 */
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;

namespace RaldaZa.QD2013.QDCommon.Web
{
    public class JsonHelperCommnon
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Deserialize<T>(string json)
        {
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
            // Stays default(T), null for reference types, when GetBytes or ReadObject throws,
            // because the catch below discards the exception; a null json also ends here.
            T ret = default(T);
            try
            {
                using (MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(json)))
                {
                    ret = (T)ser.ReadObject(stream);
                    stream.Close();
                }
            }
            catch
            {
            }
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T JsonToObject<T>(string jsonText)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(jsonText));
            // Malformed JSON or a type mismatch throws here, and ms is then not disposed.
            T myObj = (T)serializer.ReadObject(ms);
            ms.Dispose();
            return myObj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Serialize<T>(T obj)
        {
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
            string result = string.Empty;
            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, obj);
                // WriteObject leaves the position at the end, so without rewinding the reader
                // would return an empty string.
                ms.Position = 0;
                // The reader's default UTF-8 decoding matches the serializer's default UTF-8
                // output.
                using (StreamReader sr = new StreamReader(ms))
                {
                    result = sr.ReadToEnd();
                }
            }
            return result;
        }
    }
}
