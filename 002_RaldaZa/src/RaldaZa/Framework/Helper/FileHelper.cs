/*
 * Builds nested HTML markup for a folder tree, turns physical file paths into web URLs for the
 * current request, and reads and writes UTF-8 text files. GetGuideTree calls itself for each
 * subfolder and writes into one shared StringBuilder. For image files it calls GetFileWebUrl,
 * which, like the thumbnail path, needs HttpContext.Current to be set. GetFiles also recurses,
 * appending full paths to a list the caller owns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Data.Core;

namespace RaldaZa.Framework.Helper
{
    /// <summary>
    /// 文件帮助类
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// Each call returns the builder's whole text so far; the recursive calls' return values
        /// are dropped, since they write into the same builder. replacePath is removed from full
        /// paths to form the shown and linked paths.
        /// </summary>
        public static string GetGuideTree(StringBuilder builder, string path, string replacePath)
        {
            //获取指定文件夹下所有的文件夹和文件
            DirectoryInfo dirInfo = new DirectoryInfo(path);
            DirectoryInfo[] diArr = dirInfo.GetDirectories();

            // A folder with no subfolders gets a p002 header; a folder with subfolders gets p001
            // and a nested group.
            if (diArr.Length == 0)
            {
                builder.AppendFormat("<div class=\"p002\">{0}</div>" + Environment.NewLine, dirInfo.FullName.Replace(replacePath, ""), dirInfo.Name);

                FileInfo[] fileArr2 = dirInfo.GetFiles();
                // An empty leaf folder emits only its header line, with no panel group.
                if (fileArr2.Length == 0)
                {
                    return builder.ToString();
                }

                builder.Append("<div class=\"panel-group\" id=\"accordion\" role=\"tablist\" aria-multiselectable=\"true\">" + Environment.NewLine);
                foreach (var file in fileArr2)
                {
                    var imgsrc = string.Empty;
                    if (file.FullName.IsImage())
                    {
                        // Removing the physical application root gives an app-relative path, e.g.
                        // root C:\site\ and file C:\site\img\a.png give img\a.png.
                        imgsrc = GetFileWebUrl(file.FullName.Replace(HttpContext.Current.Server.MapPath("~/"), ""));
                    }
                    // {0} is the file name, {1} the image URL (empty for non-images) and {2} the
                    // relative path passed to gotoUrlOpen.
                    builder.AppendFormat("<div><img src=\"{0}\" style=\"width:24px;height:24px;\"><a href=\"#\" onclick=\"gotoUrlOpen('{2}','{1}');\">{0}</a></div>" + Environment.NewLine, file.Name, imgsrc, file.FullName.Replace(replacePath, ""));
                }
                builder.Append("</div>" + Environment.NewLine);
                return builder.ToString();
            }

            //创建树的整体框架
            builder.AppendFormat("<div class=\"p001\">{0}</div>" + Environment.NewLine, dirInfo.FullName.Replace(replacePath, ""), dirInfo.Name);
            builder.Append("<div class=\"panel-group\" id=\"accordion\" role=\"tablist\" aria-multiselectable=\"true\">" + Environment.NewLine);

            // Subfolders are written before this folder's own files, all inside the group closed
            // at the end.
            foreach (DirectoryInfo directory in diArr)
            {
                GetGuideTree(builder, directory.FullName, replacePath);
            }

            FileInfo[] fileArr = dirInfo.GetFiles();
            foreach (var file in fileArr)
            {
                var imgsrc = string.Empty;
                if (file.FullName.IsImage())
                {
                    imgsrc = GetFileWebUrl(file.FullName.Replace(HttpContext.Current.Server.MapPath("~/"), ""));
                }
                builder.AppendFormat("<div><img src=\"{0}\" style=\"width:24px;height:24px;\"><a href=\"#\" onclick=\"gotoUrlOpen('{2}','{1}');\">{0}</a></div>" + Environment.NewLine, file.Name, imgsrc, file.FullName.Replace(replacePath, ""));
            }

            builder.Append("</div>" + Environment.NewLine);
            return builder.ToString();
        }

        public static string GetFileWebUrl(string filePath)
        {
            if (filePath.IsEmpty())
                return string.Empty;

            // Trace: "\img\a.png" becomes "/img/a.png", then "img/a.png"; with ApplicationPath
            // "/app" the result is "/app/img/a.png", and with "/" it is "/img/a.png".
            filePath = filePath.Replace(@"\", "/");
            if (filePath.StartsWith("/"))
            {
                filePath = filePath.TrimStart('/');
            }

            return VirtualPathUtility.AppendTrailingSlash(HttpContext.Current.Request.ApplicationPath) + filePath;
        }



        /// <summary>
        /// 读取一个文件的内容
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string ReadFile(string filePath)
        {
            StreamReader reader = null;
            // A missing file returns an empty string instead of throwing; FileShare.ReadWrite lets
            // the read succeed while another process has the file open for writing.
            if (File.Exists(filePath))
            {
                reader = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), System.Text.Encoding.UTF8);
            }
            else
            {
                return string.Empty;
            }

            try
            {
                return reader.ReadToEnd();
            }
            finally
            {
                if (reader != null)
                    reader.Dispose();
            }
        }

        /// <summary>
        /// 按行读取一个文件的内容
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<string> ReadFileForLines(string filePath)
        {
            List<string> list = new List<string>();
            // There is no existence check here, so a missing file throws from the StreamReader
            // constructor.
            using (StreamReader reader = new StreamReader(filePath, System.Text.Encoding.UTF8))
            {
                string text;
                while ((text = reader.ReadLine()) != null)
                {
                    list.Add(text);
                }
            }

            return list;
        }

        /// <summary>
        /// 写入文件内容
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="content"></param>
        public static void WriteFile(string filePath, string content)
        {
            // Deleting first means the file ends up holding exactly the new content;
            // Encoding.UTF8.GetBytes writes no byte order mark.
            if (File.Exists(filePath)) File.Delete(filePath);
            FileStream stream = new FileStream(filePath, FileMode.OpenOrCreate);
            try
            {
                byte[] datas = System.Text.Encoding.UTF8.GetBytes(content);
                stream.Write(datas, 0, datas.Length);
                stream.Flush();
                stream.Close();
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }
        }

        /// <summary>
        /// Adds this folder's full file paths first, then recurses depth-first into each subfolder;
        /// the list is appended to and never cleared.
        /// </summary>
        public static void GetFiles(string dir, List<string> list)
        {
            list.AddRange(Directory.GetFiles(dir));//添加文件名到list

            DirectoryInfo dirInfo = new DirectoryInfo(dir);
            foreach (DirectoryInfo d in dirInfo.GetDirectories())
            {
                GetFiles(d.FullName, list); //递归
            }

        }
    }
}
