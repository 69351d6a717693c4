/*
 * Wraps share-library calls to the enterprise data service: each method appends a /dbapi/ route
 * and the given id or code to GetHostUrl and sends a GET through BaseAPI. The download streams the
 * latest shared file version to a local path; the other calls look up the latest version's id,
 * whether an item is released, and the release id behind a share code. Calls without a token
 * parameter pass EnterpriseDataAPI's service code instead.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013.QDBusiness.Service;
using RaldaZa.Framework.Extension;
using System.IO;
using System.Diagnostics;

namespace RaldaZa.QD2013.QDBusiness.企业数据.分享库
{
    public class ShareAPI : EnterpriseDataAPI
    {

        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="FilePath">本地文件路径</param>
        /// <param name="releaseid"></param>
        /// <returns></returns>
        public static bool DownloadShareFileToLocal(string FilePath, string releaseid)
        {
            // The parent folder is created first so that File.Create below does not fail on a
            // missing directory.
            string path = Path.GetDirectoryName(FilePath);
            Stream stream = null;
            bool blResult = false;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            try
            {
                stream = RaldaZa.QD2013.QDBusiness.Service.BaseAPI.RequestGetStream(EnterpriseDataAPI.GetHostUrl() + "/dbapi/DownloadShareLastVersionFile/" + releaseid,
           "", 10, "GET", EnterpriseDataAPI.GetServiceCode(), true, false, true);
                // A null stream means the request gave nothing back, so no local file is created
                // and false is returned.
                if (stream != null)
                {
                    FileStream spath = File.Create(FilePath);
                    try
                    {
                        stream.CopyTo(spath);
                        // This is set only after the whole copy finishes; an exception from the
                        // copy propagates after both streams are disposed.
                        blResult = true;
                    }
                    finally
                    {
                        if (spath != null)
                            spath.Dispose();
                    }
                }
                else
                {
                    Trace.WriteLine("发送请求报错");
                }
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }
            return blResult;
        }

        /// <summary>
        /// 获取最新版本的id
        /// </summary>
        /// <param name="releaseid"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static ResultMessage GetLastFileRid(string releaseid,string token)
        {
            // The service's ResultMessage is returned as is, leaving any success check to the
            // caller.
            return BaseAPI.RequestGetResultMessage(GetHostUrl() + "/dbapi/GetShareLastVersionFileRid/" + releaseid, "", 5, "GET", token, true, false);

        }

        /// <summary>
        /// 是否已发布
        /// </summary>
        /// <param name="id"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static bool IsRelease(string id, string token)
        {
            string str = BaseAPI.RequestGet(GetHostUrl() + "/dbapi/IsShareRelease/" + id, "", 5, "GET", token, true,false,true);
            // An empty or null reply counts as not released; any other text must read as true or
            // false, or Convert.ToBoolean throws a FormatException.
            if (string.IsNullOrEmpty(str))
                return false;
            return Convert.ToBoolean(str);
        }

        /// <summary>
        /// 通过分享码获取Releaseid
        /// </summary>
        /// <param name="sharecode"></param>
        /// <returns></returns>
        public static string GetReleaseIdByShareCode(string sharecode)
        {
            return BaseAPI.RequestGet(GetHostUrl() + "/dbapi/GetReleaseIdByShareCode/" + sharecode, "", 5, "GET", EnterpriseDataAPI.GetServiceCode(), true, false, true).ToStr();
        }
    }
}
