/*
 * Loads a markup string as XML, passes its root element and the original text to
 * SafeHtmlParser.ParseHtml, then returns the root's content either re-indented with four spaces or
 * as unformatted inner XML.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace RaldaZa.Framework.Helper
{
    /// <summary>Html formater</summary>
    public class HtmlFormater
    {
        /// <summary>格式化Html</summary>
        ///   <param name="str">Html字符串</param>    
        ///   <param name="bLineAndIndent">是否换行并缩进</param>
        ///   <returns>返回格式化之后的字符串</returns>
        public static string FormatHtml(string str, bool bLineAndIndent)
        {
            // Loading runs before the try block, so malformed input throws to the caller instead
            // of returning the message below.
            XmlDocument xmldoc = ConvertStyleAttribute(str);
            try
            {
                XmlTextWriter xmldw;
                if (bLineAndIndent)
                {
                    StringBuilder sb = new StringBuilder();
                    StringWriter strw = new StringWriter(sb);
                    xmldw = new XmlTextWriter(strw);

                    xmldw.IndentChar = ' ';
                    xmldw.Indentation = 4;
                    xmldw.Formatting = Formatting.Indented;

                    if (xmldoc.DocumentElement != null)
                    {
                        // WriteContentTo writes only the root's children, so the root tag itself
                        // is left out, matching InnerXml below.
                        xmldoc.DocumentElement.WriteContentTo(xmldw);
                    }
                    string strReturn = sb.ToString();

                    return strReturn;
                }
                else
                {
                    if (xmldoc.DocumentElement != null)
                    {
                        return xmldoc.DocumentElement.InnerXml;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while writing come back as this message plus the exception text, not as
                // an exception.
                string s4 = "无法解析！请检查xml文件，或者联系管理员。" + "\r\n" + ex.Message;
                return s4;
            }
            // Reached only in the unindented branch when there is no root element.
            return null;
        }

        private static XmlDocument ConvertStyleAttribute(object a)
        {
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched during loading.
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(a as string);
                SafeHtmlParser.ParseHtml(xmldoc.DocumentElement as XmlElement, a as string);

                return xmldoc;
        }
    }
}
