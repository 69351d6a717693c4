/*
 * Builds a list of DBInfo package descriptions by scanning the Resources folder under the
 * application base directory, including every subfolder. AllDbs fixes that root and passes it to
 * LoadResInfos. LoadResInfos sends each .xml file to DBInfoUtils.GetInfoFromXml and each listed
 * database extension to DBInfoUtils.GetInfoFromDatabase. LoadResInfos never throws and returns
 * whatever it gathered. GetTemplateKind and GetPriceModel just return a file's full text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Data.Common;
using RaldaZa.QD2013.Data.Common.Utils;
using System.IO;
using System.Data.OleDb;


namespace RaldaZa.QD2013.Data.Resources.ComposeResource
{
    /// <summary>
    /// 资源包信息
    /// </summary>
    public class ResourceInfo
    {
        public static List<DBInfo> Resources;

        public static string ResourceStr;

        public static string TemplateKindStr;

        public static string PriceModelStr;

        public ResourceInfo()
        { }

        /// <summary>
        /// 获取子资源包说明为特殊资源库
        /// </summary>
        /// <param name="fileDir"></param>
        /// <returns></returns>
        public static string GetTemplateKind(string fileDir)
        {
            // The argument is a file path, and File.ReadAllText throws if the file is missing.
            return File.ReadAllText(fileDir);            
        }

        public static string GetPriceModel(string fileDir)
        {
            return File.ReadAllText(fileDir);
        }

        /// <summary>
        /// 获取所有资源包信息
        /// </summary>
        /// <returns></returns>
        public static List<DBInfo> AllDbs()
        {
            // The path is anchored to the AppDomain base directory, so the result does not depend
            // on the current working directory.
            List<DBInfo> resultDbInfo = LoadResInfos(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Resources"));
            return resultDbInfo;

        }

        /// <summary>
        /// 递归读取所有资源包信息
        /// </summary>
        /// <returns></returns>
        public static List<DBInfo> LoadResInfos(string path)
        {
            List<DBInfo> resultDbInfo = new List<DBInfo>();
            try
            {
                // GetFiles builds the full recursive list before the loop starts. If the root is
                // missing or unreadable, the outer catch returns an empty list.
                foreach (var item in Directory.GetFiles(path, "*", System.IO.SearchOption.AllDirectories))
                {
                    FileInfo tirectoryInfo = new FileInfo(item);
                    // A per-file try means one unreadable file is skipped while the rest are still
                    // processed.
                    try
                    {
                        // Files without an extension are ignored.
                        if (!string.IsNullOrEmpty(tirectoryInfo.Extension))
                        {
                            if (tirectoryInfo.Extension.ToLower() == ".xml")
                            {
                                DBInfo dbInfo = DBInfoUtils.GetInfoFromXml(tirectoryInfo.FullName);
                                // Null results are dropped, so the list holds only packages that
                                // parsed.
                                if (dbInfo != null)
                                {
                                    resultDbInfo.Add(dbInfo);
                                }
                            }
                            else if (",.x2k,.x,.x13,.x11,.mdb,".Contains(tirectoryInfo.Extension.ToLower()))
                            {
                                // This line is reached when the lowercased extension, for example
                                // .mdb or .x13, appears in the comma-separated string above.
                                DBInfo dbInfoType = DBInfoUtils.GetInfoFromDatabase(tirectoryInfo.FullName);                                
                                if (dbInfoType != null)
                                {
                                    resultDbInfo.Add(dbInfoType);
                                }                                
                            }                            
                        }
                    }
                    catch (Exception)
                    { }
                }
                return resultDbInfo;
            }
            catch
            {
                // This is reached only by failures outside the per-file try, and it returns the
                // entries gathered so far.
                return resultDbInfo;
            }
        }
    }
}
