/*
 * Loads the province config.xml once into a cached element on the first RDoc access.
 * GetYgkdItemList returns the Ygkd elements whose Sjdssbb and Ygkdlx attributes equal the given
 * ratio and project type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 预估工程建设静态投资（地市）辅助类
    /// </summary>
    public class YgkdHelper
    {
        private static bool IsExecute = false;
        private static XElement _rDoc;

        private static XElement RDoc
        {
            get
            {
                if (!IsExecute)
                {
                    try
                    {
                        // The flag is set before loading, so a failed load is not retried and RDoc
                        // stays null from then on.
                        IsExecute = true;
                        _rDoc = XElementEx.Load(QdPath.GetCurProvinceConfigFile("config.xml"));
                    }
                    catch
                    {
                    }
                }

                return _rDoc;
            }
        }

        public static List<XElement> GetYgkdItemList(string reversalRation,string xmlb)
        {


            List<XElement> list = new List<XElement>();
            XElement rdoc = RDoc;
            // With no document loaded, the empty list is returned.
            if (rdoc != null)
                list = rdoc.Elements("Ygkd").ToList().FindAll(p =>//取用户指定比例的预估投资
                {
                    // Elements missing either attribute never match. Comparison is exact and
                    // case-sensitive, so a Sjdssbb of "0.5" does not match a requested "0.50".
                    if (p.Attribute("Sjdssbb") == null || p.Attribute("Ygkdlx") == null)
                        return false;
                    if (p.Attribute("Sjdssbb").Value.ToString() != reversalRation) return false;
                    //预估类型判断
                    if (p.Attribute("Ygkdlx").Value.ToString() != xmlb) return false;
                    return true;
                });
            return list;
        }
    }
}
