/*
 * Static helpers for pricing data. They unpack price archives through Unrar and check for the RAR
 * signature at the start of a file or stream. They also list price files under the system price
 * folder by extension and area, and map action kinds and specialty codes to other values. Each
 * listing method builds one InfoPrice per file from the file name without extension and its full
 * path, and returns an empty list when the folder it searches is missing.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.DataCenter.DataCache;
using System.IO;
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
namespace RaldaZa.QD2013.QDCommon
{
    public static class JjUtils
    {
        public static IJjDataCache JjData { get; set; }
        public static IJjDataCache Jj17Data { get; set; }
        /// <summary>
        /// Null arguments throw ArgumentNullException before any unpacking. The method returns true
        /// only when Unrar.DecompressSingleRar reports success, and false when it returns false.
        /// </summary>
        public static bool DecompressInfoPrice(string fileName, string dest)
        {
            bool flag = false;
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }
            if (dest == null)
            {
                throw new ArgumentNullException("dest");
            }

            try
            {
                if (Unrar.DecompressSingleRar(fileName, dest))
                {
                    flag = true;
                }
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                // The caught exception is logged first because the replacement exception does not
                // keep it as an inner exception. The new message tells the user the file may be
                // invalid, corrupt or locked by another process, and asks them to retry.
                throw new Exception("解压缩文件异常，可能是文件无效或损坏，或被延迟写入文件的进程打开锁定，请重试！");
            }
            return flag;
        }

        /// <summary>
        /// Add and Repalce map one-to-one. Every other kind, including values outside the enum,
        /// falls to Auto.
        /// </summary>
        public static XmNewKind ToXmNewKind(this InvokeDataActionKind kind)
        {
            switch (kind)
            {
                case InvokeDataActionKind.Add:
                    return XmNewKind.Add;
                case InvokeDataActionKind.Repalce:
                    return XmNewKind.Repalce;
                default:
                    return XmNewKind.Auto;
            }
        }
        //判断是否是真正的RAR文件  
        public static bool IsFileRar(string fileName)
        {
            FileStream fs = null;
            // An empty path or a missing file gives false instead of an exception.
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            if (!File.Exists(fileName))
            {
                return false;
            }

            // The file is opened read-only and disposed as soon as the check returns.
            using (fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return IsFileRar(fs);
            }
        }

        /// <summary>
        /// The stream must be seekable, because its position is read here and restored afterwards.
        /// </summary>
        public static bool IsFileRar(Stream fs)
        {
            bool flag = false;
              long pos = fs.Position;  
            try  
            {
                byte[] rarHeader = new byte[4];
                // If fewer than four bytes are read, the rest of the buffer stays zero, so the
                // text cannot equal "Rar!" and the result is false.
                fs.Read(rarHeader, 0, 4);
                if (Encoding.ASCII.GetString(rarHeader) == "Rar!")
                {
                    flag = true;
                }
            }
            finally  
            {
                // The position is restored even when the read throws, so the caller can hand the
                // same stream on for unpacking.
                fs.Position = pos;  
            }
            return flag;  
        }

        public static List<InfoPrice> GetJxtb()
        {
            var data = new List<InfoPrice>();
            var path = System.IO.Path.Combine(QdPath.GetSystemInfoPricePath(), "交易要素数据");
            if (!Directory.Exists(path))
            {
                return data;
            }
            // Only .gclx files are listed, and the search covers every folder nested under the
            // 交易要素数据 subfolder.
            var result = Directory.GetFiles(path, "*.gclx",SearchOption.AllDirectories);
            data.AddRange(result.Select(t => new {t, fileName = System.IO.Path.GetFileNameWithoutExtension(t)}).Select(a => new InfoPrice {Name = a.fileName,Path = a.t}));
                return data;
        }


        public static List<InfoPrice> GetYlmm()
        {
            var data = new List<InfoPrice>();
            var path = QdPath.GetSystemInfoPricePath();
            if (!Directory.Exists(path))
            {
                return data;
            }
            // The search is recursive over the whole price folder, so .ylmm files inside any area
            // subfolder are included too.
            var result = Directory.GetFiles(path, "*.ylmm", SearchOption.AllDirectories);
            data.AddRange(result.Select(t => new { t, fileName = System.IO.Path.GetFileNameWithoutExtension(t) }).Select(a => new InfoPrice { Name = a.fileName, Path = a.t }));
            return data;
        }

        public static List<InfoPrice> GetInfoPrices(string area)
        {
            var data = new List<InfoPrice>();
            
            // An empty area, 默认 or 全国 means all areas. Each immediate subfolder name becomes Dq,
            // and only .gcz files lying directly in that subfolder are listed. Files at the root
            // or deeper down are skipped.
            if (string.IsNullOrEmpty(area) || area=="默认" || area=="全国")
            {
                // A missing price folder yields an empty list, like the other listing methods.
                if (!Directory.Exists(QdPath.GetSystemInfoPricePath()))
                {
                    return data;
                }
                var directories = Directory.GetDirectories(QdPath.GetSystemInfoPricePath());
                foreach (var directory in directories)
                {
                    var dq = System.IO.Path.GetFileName(directory);
                    var result = Directory.GetFiles(directory, "*.gcz");
                    data.AddRange(result.Select(t => new {t, fileName = System.IO.Path.GetFileNameWithoutExtension(t)})
                        .Select(a => new InfoPrice {Name = a.fileName,Path = a.t,Dq=dq}));
                }
            }
            else
            {
                var path = System.IO.Path.Combine(QdPath.GetSystemInfoPricePath(), area);
                    if (Directory.Exists(path))
                    {
                        // For a named area the search is recursive, and Dq is the area string as
                        // given. For example, area X with the file X/2020/a.gcz gives Name a and
                        // Dq X, not 2020.
                        var result = Directory.GetFiles(path, "*.gcz",
                            SearchOption.AllDirectories);
                        data.AddRange(result.Select(t => new {t, fileName = System.IO.Path.GetFileNameWithoutExtension(t)})
                            .Select(a => new InfoPrice {Name = a.fileName,Path = a.t,Dq=area}));
                    }
            }
            return data;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, and null or an empty string gives an empty string.
        /// An unmatched code gets 工程 appended unless addGcTag is false: B gives B工程, or just B with
        /// false. Only Z returns text with a 专业: prefix.
        /// </summary>
        public static string Ration2Zylb(string ration, bool addGcTag = true)
        {
            switch (ration)
            {
                case "Z":
                    return "专业:装饰装修工程";
                case "111":
                    return "土建工程";
                case "222":
                    return "给排水";
                case "333":
                    return "电气";
                case "444":
                    return "通风空调工程";
                case "555":
                    return "消防工程";
                case "GN":
                    return "规则模板";
                case "555O":
                    return "光纤工程";
                case "555G":
                    return "古建工程";
                case "A":
                    return "安装";
                case "X":
                    return "小型专业工程";
                case "555RP":
                    return "人防工程";
                case "F":
                    return "环保工程";
                case "":
                    return "";
                case null:
                    return "";
                case "Y":
                    return "隧道工程";
                case "555JC":
                    return "加层工程";
                case "555Q":
                    return "抢修管线";
                case "L":
                    return "路灯专业工程";
                case "555DG":
                    return "静电地板工程";
                case "555P":
                    return "桥梁工程";
                case "S":
                    return "水利工程";
                case "J":
                    return "绿化工程";
                case "D":
                    return "地铁工程";
                case "G":
                    return "公路工程";
            }
            if (addGcTag)
            {
                return ration + "工程";
            }
            return ration; 
        }
    }
}
