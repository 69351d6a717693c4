using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Report.GenerateData
{
    /// <summary>
    /// 报表数据源配置：每个 Data 元素以 Name 命名一张报表数据表，以 Sql 给出其查询
    /// </summary>
    public static class DataSourceConfig
    {
        public static string ConfigPath
        {
            get { return Path.Combine(QdPath.GetSystemFastReportPath(), "datasource.xml"); }
        }

        public static Dictionary<string, DataElement> DataElements { get; private set; } = new Dictionary<string, DataElement>();

        /// <summary>
        /// 重新读取配置文件
        /// </summary>
        public static void Register()
        {
            var elements = new Dictionary<string, DataElement>();
            if (File.Exists(ConfigPath))
            {
                foreach (XElement xe in XDocument.Load(ConfigPath).Descendants("Data"))
                {
                    var data = new DataElement(xe);
                    if (!string.IsNullOrEmpty(data.Name)) elements[data.Name] = data;
                }
            }
            DataElements = elements;
        }
    }

    /// <summary>
    /// 一个数据源配置项
    /// </summary>
    public class DataElement
    {
        public DataElement(XElement element)
        {
            Element = element;
            Name = (string)element.Attribute("Name");
            Sql = (string)element.Attribute("Sql");
        }

        public XElement Element { get; private set; }
        public string Name { get; set; }
        public string Sql { get; set; }
    }
}
