/*
 * Reads material category settings from two XML files in the current province folder and serves
 * them through static lookups. Category names with their two order values come from the "first"
 * and "second" elements of firstType.xml. Material kind names come from the "first" elements of
 * clType.xml. Both loads happen lazily on first request and are cached in static fields. The
 * public methods fall back to an empty list or the order 99 when nothing usable is loaded. A load
 * flag is set only after its file is parsed without error, so a missing file is looked for again
 * on every call.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013.QDCommon;
using System.Xml.Linq;

namespace RaldaZa.WELRILIN.Model
{
    /// <summary>
    /// 材料类别帮助类
    /// </summary>
    public class CLLBHelper
    {
               
        /// <summary>
        /// Shared by the three category methods, which call LoadTypeConfig while it is false; once
        /// true, the lists are never reread.
        /// </summary>
        static bool isConfigLoaded = false;
        /// <summary>
        /// Name and value pairs from "first" elements in file order; the value is what
        /// GetMatTypeOrder returns.
        /// </summary>
        static List<KeyValuePair<string,int>> FirstTypeList;
        /// <summary>
        /// Pairs from "second" elements, giving each category's position on the material summary
        /// table.
        /// </summary>
        static List<KeyValuePair<string, int>> SecondTypeList;
        static bool _isSubTypeLoaded = false;
        static List<string> SubTypeList;
        

        /// <summary>
        /// 获取材料类别列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetMatTypeList()
        {
            // Receives only the names, so it stays empty if the file is missing or loading throws.
            List<string> aa = new List<string>();
            try
            {
                if (!isConfigLoaded)
                {
                    LoadTypeConfig();
                }
                // Checked again because LoadTypeConfig can return without setting the flag.
                if (isConfigLoaded)
                {
                    if (FirstTypeList != null)
                    {
                        foreach (KeyValuePair<string, int> item in FirstTypeList)
                        {
                            aa.Add(item.Key);
                        }
                    }           
                }             
            }
            catch { }
            return aa;
        }

        /// <summary>
        /// 获取材料种类列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetMatSubTypeList()
        {
            if (!_isSubTypeLoaded)
            {
                LoadSubTypeConfig();
            }
            // Guarantees a non-null result; callers get the cached list itself, so changes they
            // make show up in later calls.
            if (SubTypeList == null)
            {
                SubTypeList = new List<string>();
            }
            return SubTypeList;
        }

        /// <summary>
        /// 从材料类别配置文件中获取指定材料类别的序号
        /// 可用于材料表的排序
        /// </summary>
        /// <param name="aLb"></param>
        /// <returns></returns>
        public static int GetMatTypeOrder(string aLb)
        {
            try
            {
                if (!isConfigLoaded)
                {
                    LoadTypeConfig();
                }
                if (isConfigLoaded && FirstTypeList != null)
                {
                    // Matching is exact and case-sensitive, and with duplicate names the first one
                    // wins.
                    int index = FirstTypeList.FindIndex(p => p.Key == aLb);//当前类别在列表里的位置
                    if (index != -1)
                    {
                            KeyValuePair<string, int> item = FirstTypeList[index];                         
                            return item.Value;                                           
                    }
                }
            }
            catch 
            {
            }
            // Fallback for an unknown name, an unloaded configuration or any exception; with
            // entries A=1 and B=2, "A" gives 1 and "C" gives 99.
            return 99;
        }
        /// <summary>
        /// 获取材料类别在材料汇总表上的显示位置
        /// </summary>
        /// <param name="aLb"></param>
        /// <returns></returns>
        public static int GetMatTypeOrderForClhz(string aLb)
        {
            try
            {
                if (!isConfigLoaded)
                {
                    LoadTypeConfig();
                }
                if (isConfigLoaded && SecondTypeList != null)
                {
                    int index = SecondTypeList.FindIndex(p => p.Key == aLb);//当前类别在列表里的位置
                    if (index != -1)
                    {

                        KeyValuePair<string, int> item = SecondTypeList[index];
                        return item.Value;
                    }
                }
            }
            catch
            {
            }
            // Same fallback as GetMatTypeOrder, but looked up in the "second" list.
            return 99;
        }

        /// <summary>
        /// 加载材料种类配置文件
        /// </summary>
        private static void LoadSubTypeConfig()
        {
            try
            {
                string filepath = CLTypePath;              
                // Recreated before the file check, so an entry read by an earlier failed attempt
                // is not added twice.
                SubTypeList = new List<string>();
                if (System.IO.File.Exists(filepath))
                {
                    XDocument CLTypeXML = XDocument.Load(filepath);
                    if (CLTypeXML.Root != null)
                    {

                       foreach(XElement element in CLTypeXML.Root.Elements(XName.Get("first")))
                       {
                           // An element without a "name" attribute throws here; the catch keeps
                           // the names read so far and leaves the flag false.
                           SubTypeList.Add(element.Attribute(XName.Get("name")).Value);
                       }

                        _isSubTypeLoaded = true;
                    } 
                }
            }
            catch { }
        }

        /// <summary>
        /// 从本地配置文件中读取材料类别配置
        /// <Types> 
        ///  <first name="A.土石方工程" value="1"/>
        ///  <first name="B.装修" value="2" />
        /// </Types>
        /// </summary>
        static void LoadTypeConfig()
        {
            try
            {
                string filepath = FirstTypePath;
                 // Both lists are reset on every attempt, so a retry after a partial load starts
                 // from scratch.
                 FirstTypeList = new List<KeyValuePair<string, int>>();
                 SecondTypeList = new List<KeyValuePair<string, int>>();
                if (System.IO.File.Exists(filepath))
                {
                    XDocument CLTypeXML = XDocument.Load(filepath);
                    if (CLTypeXML.Root != null)
                    {

                        AddTypeItem(FirstTypeList, CLTypeXML.Root.Elements(XName.Get("first")));                        
                        AddTypeItem(SecondTypeList, CLTypeXML.Root.Elements(XName.Get("second")));
                        // Reached only after both lists are filled, because an unparsable value
                        // throws first.
                        isConfigLoaded = true;
                    }
                    
                }
            }
            catch { }
        }
        static void AddTypeItem(List<KeyValuePair<string, int>> aList, IEnumerable<XElement> elements)
        {
            if (aList != null && elements != null)
            {
                foreach (XElement element in elements)
                {
                    // Elements without a name are skipped, but a missing or non-integer "value"
                    // throws and aborts the whole load.
                    if (element.Attribute(XName.Get("name")) != null)
                    {
                        aList.Add(new KeyValuePair<string, int>(element.Attribute(XName.Get("name")).Value,
                            int.Parse(element.Attribute(XName.Get("value")).Value)));
                    }
                }
            }
        }

        /// <summary>
        /// 材料分类配置文件
        /// </summary>
        static string FirstTypePath { get { 
            // Resolved on each load attempt, but once a load succeeds the cached lists stay in use
            // even if this path changes.
            return System.IO.Path.Combine(QdPath.GetCurrentProvincePath(), "firstType.xml");
        } }
        /// <summary>
        /// 材料种类配置文件
        /// </summary>
        static string CLTypePath
        {
            get
            {
                return System.IO.Path.Combine(QdPath.GetCurrentProvincePath(), "clType.xml");
            }
        }
       
    }
}
