/*
 * Loads a region dictionary XML file from the path given at construction and answers lookups over
 * its City elements and their Area children: city Ids, the area Ids under a city, and one area's
 * AreaCode. Every call reloads the file from disk and nothing is cached. The List and string
 * methods catch all exceptions and return an empty result, while the ArrayList methods have no try
 * block, so load errors reach the caller.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Core;
namespace RaldaZa.QD2013.QDCommon
{
    public class AreaInfo
    {
        /// <summary>
        /// Only the path is kept, and existence is checked on every call, so a file created or
        /// replaced after construction is still read.
        /// </summary>
        private string currentXmlPath;
        /// <summary>
        /// 读地区字典文件
        /// </summary>
        /// <param name="path"></param>
        public AreaInfo(string path)
        {
            this.currentXmlPath = path;

        }

        #region [公共使用方法]
        /// <summary>
        /// 获取城市列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetCities()
        {
            List<string> citysHead = new List<string>();
            // A missing file gives an empty list rather than an exception.
            if (File.Exists(currentXmlPath))
            {
                try
                {
                    XElement ele = XElementEx.Load(currentXmlPath);
                    if (ele != null)
                        citysHead.AddRange(ele.Elements("City").Select(e => (string) e.AttribAsString("Id")));
                }
                catch
                {
                }
            }
            return citysHead;
        }
    
        public ArrayList GetCityList()
        {
            string path = currentXmlPath;
            ArrayList list = new ArrayList();
            if (File.Exists(path))
            {
                // Unlike GetCities, there is no null check or catch here, so a failed load
                // surfaces as an exception.
                foreach (XElement item in XElementEx.Load(path).Elements("City").ToList())
                {
                  list.Add(item.AttribAsString("Id"));  
                }
            }
            return list;
        }

        /// <summary>
        /// 根据城市名获取该城市下所有分区信息
        /// </summary>
        /// <param name="city"></param>
        /// <returns></returns>
        public List<string> GetCounties(string city)
        {
            List<string> countys = new List<string>();
            if (File.Exists(currentXmlPath))
            {
                try
                {
                    XElement ele = XElementEx.Load(currentXmlPath);
                    if (ele != null)
                    {
                        // Where keeps every City with a matching Id, so if two City elements share
                        // an Id their Area Ids are concatenated. An unknown city yields an empty
                        // list.
                        var countytemp= ele.Elements("City").Where(p => (string)p.AttribAsString("Id") == city).Elements("Area");
                        countys.AddRange(countytemp.Select(e => (string)e.AttribAsString("Id")));
                    }
                }
                catch
                {
                }
            }
            return countys;

        }

        /// <summary>
        /// 根据县名获取县特征值
        /// </summary>
        /// <param name="county"></param>
        /// <returns></returns>
        public string GetCountyKeyValue(string city, string county)
        {
            // Stays empty when the file, city or area is missing, or when loading throws.
            string  countyId=string.Empty;          
            if (File.Exists(currentXmlPath))
            {
                try
                {
                    XElement ele = XElementEx.Load(currentXmlPath);
                    if (ele != null)
                    {
                        // FirstOrDefault searches only the first City with this Id, unlike
                        // GetCounties, which merges all matches.
                        XElement cityEleTemp = ele.Elements("City").FirstOrDefault(p => (string)p.AttribAsString("Id") == city);
                        if (cityEleTemp != null)
                        {
                            XElement countyEleTemp = cityEleTemp.Elements("Area").FirstOrDefault(p => (string)p.AttribAsString("Id") == county);
                            if (countyEleTemp != null)
                                countyId =(string)countyEleTemp.AttribAsString("AreaCode");
                        }
                    }
                }
                catch
                {
                }
            }
            return countyId;
        }
        #endregion
        #region  [工程文件界面地区初始化方法]

        /// <summary>
        /// 获取城市下包含的县区列表
        /// </summary>
        /// <param name="cityName"></param>
        /// <returns></returns>

        public ArrayList GetContryList(string cityName)
        {
            string  path = currentXmlPath; 
            ArrayList list = new ArrayList();
            if (File.Exists(path))
            {
                // The literal "全部地区" matches every City, so passing it returns all Area Ids from
                // every city in document order. Any other value filters by city Id, as in
                // GetCounties.
                foreach (XElement item in XElementEx.Load(path).Elements("City").Where(p => cityName == "全部地区" || (string)p.AttribAsString("Id") == cityName).Elements("Area").ToList())
                {
                    list.Add(item.AttribAsString("Id"));
                }
            }
            return list;
        }

        #endregion
    }
}
