/*
 * Provides string helpers: repeating a string by concatenation, turning an XML string into a list
 * of one-item string lists, and removing whitespace. StringsToList parses the text and passes the
 * root's children to ForChildNodes, which collects the node values. The other two methods stand
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;

namespace RaldaZa 
{
	/// <summary>
	/// 字符串扩展操作.
	/// <summary>
	public static partial class StrExtensions
	{
		#region 字符串增加

		/// <summary>
		/// 字符串重复.
		/// </summary>
		/// <param name="strings">字符.</param>
		/// <param name="n">重复次数.</param>
		/// <returns></returns>
		public static string RepeatString(this string strings, int n)
		{
			// Starts empty, so an n of zero or less returns "", and "ab" with n = 3 gives
			// "ababab".
			var ret = "";
			for (var i = 0; i < n; i++)
			{
				ret += strings;
			}
			return ret;
		}

		#endregion

		#region 字符串截取

        static List<List<string>> ForChildNodes(XmlNodeList nodeList)
        {
            var list = new List<List<string>>();
            // Each node first adds its own Value, which is null for an element node. Its children
            // follow: all of them when there is exactly one child, otherwise only those from the
            // first CDATA section onward. For example, children text, CDATA, text give the CDATA
            // and the trailing text.
            foreach (XmlNode nd in nodeList)
            {
                var b = new List<string>();
                b.Add(nd.Value);
                list.Add(b);

                bool flag = false;
                //read the innerText
                string fsn = null;
                foreach (XmlNode n in nd.ChildNodes)
                    if (flag == true || nd.ChildNodes.Count == 1)
                    {
                        var ssb = new List<string>();
                        fsn = n.Value;
                        ssb.Add(fsn);
                        list.Add(ssb);
                    }
                    else if (n.Name == "#cdata-section")
                    {
                        flag = true;
                        var ssb = new List<string>();
                        fsn = n.Value;
                        ssb.Add(fsn);
                        list.Add(ssb);
                    }
            }
            return list;
        }

        /// <summary>
		/// 获取字符串列表 - 包括{0,1,2...}的参数.
		/// </summary>
		/// <param name="xmlStr"></param>
		/// <returns></returns>
		public static List<List<string>> StringsToList(string xmlStr)
		{
            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(xmlStr);
            // Takes the document's last child, which is the root element unless some other node
            // follows it.
            var rootElement = xmlDocument.LastChild;
			var list = ForChildNodes(rootElement.ChildNodes);
            return list;
		}

        #endregion

        #region 删除字符串所有的空格

		/// <summary>
		/// 删除字符串所有的空格.
		/// </summary>
		/// <param name="str_Text">需要去除空格的文本.</param>
		/// <returns></returns>
		public static string DeleteSpace(string str_Text)
		{
			// 替换一般空格.
			str_Text = str_Text.Replace(" ", "");
			// 替换中文符号.
			str_Text = str_Text.Replace(" ", "");

			Regex r = new Regex("\\s+");

			// The pattern removes every run of whitespace, including tabs and line breaks. A null
			// input fails at the first Replace.
			string s = r.Replace(str_Text, "");

			return s;
		}

		#endregion
	}
}
