using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using RaldaZa.Framework.Extension;

namespace VELMENEX.RaldaZa.Framework.Core.WinForm
{
    /// <summary>
    /// IE网页操作工具类
    /// </summary>
    public static class WebBrowserUtils
    {
        #region WebBrowser 控件
        /// <summary>
        /// 清空WebBrowser内容
        /// </summary>
        /// <param name="webBrowser"></param>
        public static void Clear(this WebBrowser webBrowser)
        {
            webBrowser.DocumentText = "";
            // Pumps the message loop so the control processes the blank document before the caller
            // continues.
            Application.DoEvents();
        }

        /// <summary>
        /// 打开相应网址
        /// </summary>
        /// <param name="webBrowser"></param>
        /// <param name="urlString"></param>
        /// <param name="encoding"></param>
        public static void Load(this WebBrowser webBrowser, string urlString, string encoding)
        {
            webBrowser.Navigate(urlString);
            // Busy-waits on the UI thread while pumping messages; the loop ends once ReadyState
            // leaves Loading, which can be before Complete.
            while (webBrowser.ReadyState == WebBrowserReadyState.Loading)
            {
                Application.DoEvents();
            }
            // Document can be null if navigation has not produced one yet; the encoding is then
            // left unset.
            if (webBrowser.Document != null)
            {
                webBrowser.Document.Encoding = encoding;
            }

        }

        /// <summary>
        /// 保存网页到当前网页所在目录
        /// </summary>
        /// <param name="webBrowser"></param>
        /// <param name="path"></param>
        public static void SaveAs(this WebBrowser webBrowser, string path = null)
        {
            string documentHtml = string.Empty;
            try
            {
                if (webBrowser.Document != null)
                {
                    if (webBrowser.Document.Body != null && webBrowser.Document.Body.Parent != null)
                    {
                        documentHtml = webBrowser.Document.Body.Parent.OuterHtml;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure reading the DOM degrades to an empty string, which skips the write
                // below.
                documentHtml = "";
            }
            // When no path is given, the file name is only month and day under the page's own
            // folder, so a second save on the same day overwrites the first; Url must then be
            // non-null or this line throws.
            var fileName = path ?? $@"{Path.GetDirectoryName(webBrowser.Url.LocalPath)}\{DateTime.Now.Month}月{DateTime.Now.Day}日";
            if (!Directory.Exists(Path.GetDirectoryName(fileName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            }
            // Writes only when some HTML was captured; a non-null path is used as the target
            // file.
            if (!string.IsNullOrEmpty(documentHtml))
            {
                //保存到文件
                StreamWriter streamWriter = new StreamWriter(fileName, false, Encoding.UTF8);
                streamWriter.Write(documentHtml);
                streamWriter.Close();
            }
        }

        /// <summary>
        /// WebBrowser 控件通过ID获取元素
        /// </summary>
        /// <param name="webBrowser"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static HtmlElement GetById(this WebBrowser webBrowser, string id)
        {
            if (webBrowser.Document != null)
            {
                return webBrowser.Document.GetElementById(id);
            }
            return null;
        }

        /// <summary>
        /// 通过类名获取元素
        /// </summary>
        /// <param name="webBrowser"></param>
        /// <param name="className"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static List<HtmlElement> GetByClass(this WebBrowser webBrowser, string className, string id = "")
        {
            // An empty class name or a missing document or root element yields an empty list,
            // never null.
            if (string.IsNullOrEmpty(className))
            {
                return new List<HtmlElement>();
            }
            if (webBrowser.Document == null)
            {
                return new List<HtmlElement>();
            }
            HtmlElement element;
            // Without an id the search covers the whole body; with one it covers only that
            // element's descendants.
            if (string.IsNullOrEmpty(id))
            {
                element = webBrowser.Document.Body;
            }
            else
            {
                element = webBrowser.Document.GetElementById(id);
            }
            if (element == null)
            {
                return new List<HtmlElement>();
            }
            // Matching is exact and case-sensitive on the whole ClassName, so an element with
            // several classes does not match a single one of them.
            return (from HtmlElement htmlElement in element.All
                    where htmlElement.GetAttribute("ClassName").Equals(className)
                    select htmlElement).ToList();
        }

        /// <summary>
        /// 右对齐包含中文的元素
        /// </summary>
        /// <param name="webBrowser"></param>
        /// <param name="names"></param>
        public static void RightTD(this WebBrowser webBrowser, List<string> names = null)
        {
            if (webBrowser.Document != null)
            {
                webBrowser.Document.GetElementsByTagName("td").Cast<HtmlElement>().ForEach(u =>
                {
                    // Elements whose Name is in the list are skipped; a null or empty list skips
                    // none.
                    if (names != null && names.Count != 0)
                    {
                        if (!string.IsNullOrEmpty(u.Name) && names.Contains(u.Name))
                        {
                            return;
                        }
                    }
                    if (string.IsNullOrEmpty(u.InnerText))
                    {
                        return;
                    }
                    // Only text containing at least one CJK ideograph in the range U+4E00 to
                    // U+9FA5 is right-aligned.
                    if (!Regex.IsMatch(u.InnerText, @"[\u4e00-\u9fa5]+"))
                    {
                        return;
                    }
                    // Replaces the whole inline style, dropping any existing declarations.
                    u.Style = "TEXT-ALIGN: right";
                });
            }
        }
        #endregion
    }
}
