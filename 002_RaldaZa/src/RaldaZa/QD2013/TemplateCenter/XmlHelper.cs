using System;
using System.Xml;
using System.Xml.Linq;

namespace RaldaZa.QD2013.TemplateCenter
{
    public static class XmlHelper
    {
        /// <summary>
        /// 文本是否为格式正确的 XML；空文本不是
        /// </summary>
        public static bool IsValidXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return false;
            try
            {
                XElement.Parse(xml);
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }
    }
}
