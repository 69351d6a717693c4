using System.IO;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Common.Utils
{
    /// <summary>
    /// XML 序列化
    /// </summary>
    public static class XmlSerialize
    {
        public static T DeserializeXML<T>(string xml)
        {
            using (var reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        public static string SerializeXML(object obj)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                return writer.ToString();
            }
        }
    }
}
