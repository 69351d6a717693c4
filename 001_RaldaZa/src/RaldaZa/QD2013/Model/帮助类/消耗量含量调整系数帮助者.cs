/*
 * Looks up a pair of adjustment coefficients by code bh, reading them once from an XML file under
 * the current province path into a static dictionary. The Items getter runs Init on first access,
 * and Contain and GetTzXs both read through it, so callers need no setup step.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.QDCommon;
using System.IO;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Model.帮助类
{
    /// <summary>      
    ///  消耗量含量调整系数帮助者。定额使用单价表时，消耗量含量调整系数也要跟着变动。  
    ///  系数从文件载入后缓存在内存中，避免每一次查询都重新读取。  
    /// </summary> 
    public class 消耗量含量调整系数帮助者
    {

        /// <summary>
        /// 缓存
        /// </summary>
        static Dictionary<string, 消耗量含量调整系数项> items;

        /// <summary>
        /// 项目
        /// </summary>
        private static Dictionary<string, 消耗量含量调整系数项> Items
        {
            // Init runs here, so the first reader of Items pays the cost of loading the file.
            get { if(!inited) { Init(); } return items; }
            set
            {
                items = value;
            }
        }

        /// <summary>
        /// 开关
        /// </summary>
        static bool inited;


        /// <summary>
        /// 初始化 
        /// </summary>
        static void Init()
        { 
                // Init fills the field directly below. inited is set even when loading throws, so
                // a failed read leaves an empty dictionary and is not retried.
                Items = new Dictionary<string, 消耗量含量调整系数项>();
                try
                {
                   {
                        foreach(var element in XDocument.Load(Path.Combine(QdPath.GetCurrentProvincePath(), "消耗量含量调整系数.xml")).Root.Elements("Item"))
                        {
                            var newItem = new 消耗量含量调整系数项(element);
                            if(string.IsNullOrEmpty(newItem.Bh)) { continue; }
                            // Items with an empty Bh are skipped, and for a repeated Bh the first
                            // one read is kept.
                            if(items.ContainsKey(newItem.Bh)) { continue; }

                            items.Add(newItem.Bh, newItem);
                        }
                    }
                }
                catch
                {
                }
                inited = true;
            
        }

        /// <summary>
        /// 项目中是否包含该变量
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public static bool Contain(string bh)
        {
            if(string.IsNullOrEmpty(bh)) { return false; }
            if(Items.ContainsKey(bh))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取调整系数
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double GetTzXs(string bh, GcPayTaxMode mode)
        {
            if(string.IsNullOrEmpty(bh))
            {
                return 0;
            }
            if(!Items.ContainsKey(bh))
            {
                return 0;
            }
            // jz selects YbJsXs and jy selects JyJsXs. Any other mode, an empty bh or an unknown
            // bh yields 0.
            var xs= Items[bh];
            if(mode == GcPayTaxMode.jz)
            {
                return xs.YbJsXs;
            }
            else if(mode == GcPayTaxMode.jy)
            {
                return xs.JyJsXs;
            }
            return 0;
        }
    }
}
