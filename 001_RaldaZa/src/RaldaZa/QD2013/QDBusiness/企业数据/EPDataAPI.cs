/*
 * Fetches lists of public enterprise data and personal data as JSON from the publicdatainterface
 * endpoints. It also downloads a project's enterprise data as a zip archive and unpacks it beside
 * the given path. Each call first needs a non-empty value from GetServiceCode and passes it with
 * the request. Without one, the list methods return null and the download returns false. The list
 * methods catch every exception and return null, while the download has no catch, so errors from
 * writing or unpacking the file reach the caller.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013.Model;
using System.IO;
using System.Diagnostics;
using RaldaZa.QD2013.QDBusiness.Service;
using Newtonsoft.Json;

namespace RaldaZa.QD2013.QDBusiness.企业数据
{
    /// <summary>
    /// 企业公共数据API
    /// </summary>
    public class EPDataAPI : EnterpriseDataAPI
    {
        #region 接口请求
       
        /// <summary>
        /// Built once, when the class is first used, so a later change to what GetHostUrl returns
        /// does not reach these requests.
        /// </summary>
        static string HostUrl = GetHostUrl() + "publicdatainterface/";
        
        /// <summary>
        /// 获取企业数据
        /// </summary>
        /// <returns></returns>
        public static List<EPPublicDataModel> GetEPDatas()
        {
            try
            {
                if (string.IsNullOrEmpty(GetServiceCode())) return null;

                var tempUrl = new Uri(HostUrl + "getepdatas").ToString();

                // A null response falls through to the final return null. A body that is not a
                // JSON list throws inside the try, so it also ends as null.
                var data = BaseAPI.RequestGet(tempUrl, "", 20, "李明做的企业数据接口请求", GetServiceCode(), true, false, true);

                if (data != null)
                    return JsonConvert.DeserializeObject<List<EPPublicDataModel>>(data);

            }catch
            {
            }
            
            return null;
            
        }
        
        /// <summary>
        /// 获取个人数据
        /// </summary>
        /// <returns></returns>
        public static List<EPPublicDataModel> GetPersonDatas()
        {
            try
            {
                if (string.IsNullOrEmpty(GetServiceCode())) return null;
                
                var tempUrl = new Uri(HostUrl + "getpersondatas").ToString();

                var data = BaseAPI.RequestGet(tempUrl, "", 20, "李明做的企业数据接口请求", GetServiceCode(), true, false, true);

                if (data != null)
                    return JsonConvert.DeserializeObject<List<EPPublicDataModel>>(data);
            }
            catch
            {
            }

            return null;
        }

        
        /// <summary>
        /// 下载企业数据
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public static bool DownLoadEPData(string projectId,string FilePath)
        {
            if (string.IsNullOrEmpty(GetServiceCode())) return false;

            bool isSuccess = false;

            var tempUrl = new Uri(HostUrl + string.Format("downloadepdata?projectId={0}", projectId));

            var srteam = BaseAPI.RequestGetStream(tempUrl.ToString(), "", 20, "获取企业数据文件", GetServiceCode(), true, false, true);

            #region aaa

            try
            {

                if (srteam != null)
                {
                    // Path.Combine with a single argument returns that argument unchanged, so the
                    // archive path is FilePath plus ".zip", for example C:\data\p1 becomes
                    // C:\data\p1.zip.
                    var filename = Path.Combine(FilePath + ".zip");
                    using (var localStream = File.Create(filename))
                    {
                        srteam.CopyTo(localStream);

                        // Set only after the whole stream has been copied, so if the copy throws,
                        // the method never returns true.
                        isSuccess = true;
                    }

                    if (isSuccess && File.Exists(filename))
                    {
                        // Stripping ".zip" turns C:\data\p1.zip back into C:\data\p1, which is the
                        // target that Decompress extracts into.
                        string filenameCopy = filename.Replace(".zip","");
                        
                        ZipHeler.Decompress(filename, filenameCopy);
                        // The archive is deleted only after Decompress returns, so only the
                        // extracted copy remains.
                        File.Delete(filename);
                    }
                }
                else
                {
                    Trace.WriteLine("获取远程数据失败!");
                }
            }
            finally
            {
                if (srteam != null)
                    srteam.Dispose();
            }

            #endregion

            // The result reports only whether the file was written, because a failed decompression
            // throws instead of returning.
            return isSuccess;

        }

        #endregion
    }
}
