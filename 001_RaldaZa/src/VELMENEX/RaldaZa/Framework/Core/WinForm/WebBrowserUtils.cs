/*
 * Extension methods drive a WinForms WebBrowser synchronously from the UI thread. Load and Clear
 * pump the message loop with Application.DoEvents until the control has applied a navigation or
 * content change. The other methods read or change the loaded Document, and each guards against a
 * null Document, so they are meant to run after Load returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;
using System.IO;
using System.Text;
using RaldaZa.Framework.Extension;
using System.Runtime.CompilerServices;
using VELMENEX.RaldaZa.Framework.Core;


namespace VELMENEX.RaldaZa.Framework.Core.WinForm
{
    /// <summary>
    /// WebBrowser工具类
    /// </summary>
    public static class WebBrowserUtils
    {
        /// <summary>
        /// 清空web
        /// </summary>
        /// <param name="webBrowser"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Clear(this WebBrowser webBrowser)
        {
            // Skips both the reset and the message pump when the control already shows no content.
            if (webBrowser.DocumentText == "") return;

            webBrowser.DocumentText = "";
            // Pumps pending messages so the control can process the new empty content before the
            // caller continues.
            Application.DoEvents();
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="webBrowser"></param>
        /// <param name="urlString"></param>
        /// <param name="encoding"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Load(this WebBrowser webBrowser, string urlString, string encoding)
        {
            // The handler only sets this flag. The loop below also waits for ReadyState to reach
            // Complete, so the method returns only once both hold, and the loop has no timeout.
            bool completed = false;
            WebBrowserDocumentCompletedEventHandler handler = (sender, e) => completed = true;
            webBrowser.DocumentCompleted += handler;
            webBrowser.Navigate(urlString);

            while (!completed || webBrowser.ReadyState != WebBrowserReadyState.Complete)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
            // Detaching the handler keeps repeated Load calls from piling handlers onto the same
            // control.
            webBrowser.DocumentCompleted -= handler;

            if (webBrowser.Document != null)
            {
                // The encoding is set only after loading finishes, because it needs an existing
                // document.
                webBrowser.Document.Encoding = encoding;
            }
        }
        /// <summary>
        /// web另存为
        /// </summary>
        /// <param name="webBrowser"></param>
        /// <param name="path"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveAs(this WebBrowser webBrowser, string path = null)
        {
            string html = string.Empty;
            string fileName = null;

            try
            {
                if (webBrowser.Document != null)
                {
                    // Body.Parent is the element enclosing the body, so OuterHtml captures the
                    // head as well as the body.
                    if (webBrowser.Document.Body != null && webBrowser.Document.Body.Parent != null)
                        html = webBrowser.Document.Body.Parent.OuterHtml;
                }
            }
            catch (Exception)
            {
                // Any failure while reading the DOM gives an empty string, which later skips the
                // write.
                html = @"";
            }

            // A given path is the target file. Without one, the file sits beside the page's local
            // file. It has no extension, and month and day are not zero-padded: a page at
            // C:\a\b.html saved on March 5 gives C:\a\标书3月5日.
            fileName = path ?? $"{Path.GetDirectoryName(webBrowser.Url.LocalPath)}\\标书{DateTime.Now.Month}月{DateTime.Now.Day}日";

            // The directory is created before the empty-content check, so it can exist even when
            // no file is written.
            if (!Directory.Exists(Path.GetDirectoryName(fileName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            }

            if (string.IsNullOrEmpty(html)) return;

            // With append set to false, an existing file at fileName is overwritten.
            using (var writer = new StreamWriter(fileName, false, System.Text.Encoding.UTF8))
            {
                //--------写入文件
                writer.Write(html);
                //关闭
                writer.Close();
            }
        }
        /// <summary>
        /// id获取元素
        /// </summary>
        /// <param name="webBrowser"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static HtmlElement GetById(this WebBrowser webBrowser, string id)
        {
            // Callers get null both when no page is loaded and when no element has this id.
            if (webBrowser.Document != null)
            {
                //获取元素
                return webBrowser.Document.GetElementById(id);
            }

            return null;
        }
        /// <summary>
        /// 通过类名查找元素
        /// </summary>
        /// <param name="webBrowser"></param>
        /// <param name="className"></param>
        /// <param name="id"></param> 
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<HtmlElement> GetByClass(this WebBrowser webBrowser, string className, string id = "")
        {
            //行元素列表
            List<HtmlElement> rowList;

            // Returns an empty list rather than null, so callers can always iterate the result.
            if (string.IsNullOrEmpty(className))
            {
                return new List<HtmlElement>();
            }

            //不存在
            if (webBrowser.Document == null)
            {
                //返回
                return new List<HtmlElement>();
            }

            HtmlElement tableNode;

            // Without an id the search covers the whole body. With an id it covers only that
            // element's descendants.
            if (string.IsNullOrEmpty(id))
            {
                //获取表格
                tableNode = webBrowser.Document.Body;
            }
            else
            {
                //获取表格
                tableNode = webBrowser.Document.GetElementById(id);
            }


            //不存在
            if (tableNode == null)
            {
                //返回
                return new List<HtmlElement>();
            }

            //-------------获取所有行
            rowList = tableNode.All.Cast<HtmlElement>().Where(htmlElement => htmlElement.GetAttribute("className").Equals(className)).ToList();

            // The class attribute is read under the name "className" and compared as a whole,
            // case-sensitive string. For example, a search for "row" leaves out an element whose
            // class is "row odd".
            return rowList;

        }
        /// <summary> 
        /// 单元格右对齐，跳过指定列名的单元格
        /// </summary> 
        /// <param name="webBrowser"></param>
        /// <param name="names">列名</param> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RightTD(this WebBrowser webBrowser, List<string> names = null)
        {
            // With no page loaded, no cell is touched.
            if (webBrowser.Document == null) return;

            webBrowser.Document.GetElementsByTagName("TD").Cast<HtmlElement>().ForEach(u =>
                {
                    //指定列名的单元格跳过
                    if (names != null && names.Count != 0 && !string.IsNullOrEmpty(u.Name) && names.Contains(u.Name))
                    {
                        // Cells whose name attribute appears in names keep their styling. A null
                        // or empty list skips no cell.
                        return;
                    }

                    // Only cells whose text holds at least one character in U+4E00 to U+9FA5, the
                    // main CJK ideograph block, are right-aligned, so a cell holding only "12.5"
                    // is left alone. Assigning Style replaces any existing inline style on the
                    // cell.
                    if (!string.IsNullOrEmpty(u.InnerText) && Regex.IsMatch(u.InnerText, "[\u4e00-\u9fa5]"))
                    {
                        //正确
                        u.Style = "text-Align: Right;";
                    }
                }
            );
        }
    }
}
