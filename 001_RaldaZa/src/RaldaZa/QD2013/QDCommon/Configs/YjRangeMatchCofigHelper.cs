/*
 * Builds, once in the static constructor, a table from type names to lists of codes or "min~max"
 * ranges, read from the current province's conflict-matching XML file. IsMatch looks up a type in
 * that table and checks a numeric code against it. If the file is missing, the table stays empty.
 * A load error is logged and keeps whatever entries were added before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Extension;
using System.IO;
using System.Xml.Linq;
using RaldaZa.Framework.Core;


namespace RaldaZa.QD2013.QDCommon.Configs
{
    public static class YjRangeMatchCofigHelper
    {
        private static Dictionary<string, List<string>> matchs { get; set; }

        static YjRangeMatchCofigHelper()
        {
            try{             
                matchs = new Dictionary<string, List<string>>();
                var configFilePath = QdPath.GetCurProvinceConfigFile(@"渊博\冲突匹配.xml");
                if (!File.Exists(configFilePath))
                    return;
                var xelement = XElement.Load(configFilePath);
                foreach (var rows in xelement.Elements("类型"))
                {
                    
                    // A type element without this attribute throws here, and the catch stops
                    // loading at that element.
                    var type = rows.Attribute("名称").Value;
                    if (string.IsNullOrEmpty(type))
                        continue;
                    // When a type name repeats, the first element wins.
                    if (matchs.ContainsKey(type))
                        continue;
                    // Line breaks are removed and the ends trimmed, but spaces around each
                    // comma-separated item remain. The exact-match test trims them, and
                    // int.TryParse accepts them.
                    var matchRang = rows.Value.Replace("\r\n", "").Trim().Split(',').ToList();
                    matchs.Add(type, matchRang);

                }   
            }
            catch (Exception ex)
            {

                LogHelper.LogInfo(string.Format("《冲突匹配.xml》{0}", ex.Message));
            }
        }

           

        /// <summary> 
        /// 判断编号是否符合指定类别的冲突匹配设置
        /// </summary>
        /// <param name="bhbm">流程部位匹配的编号</param>
        /// <param name="type">类别，如基础分部\措施分部等</param>
        public static bool IsMatch(string bhbm, string type)
        {
            if (string.IsNullOrEmpty(bhbm))
                return false;
            var succeed = true;           
            // An empty type, or one not in the table, counts as a match.
            if (string.IsNullOrEmpty(type))
                return succeed;
            if (matchs.TryGetValue(type, out List<string> values))
            {
                var func = new Func<string, bool>(bhbmRang => {
                  
                    var bhbms = bhbmRang.Split('~');
                    var minBhbm = 0;
                    var maxBhbm = 0;
                    if (!int.TryParse(bhbms[0], out minBhbm))
                        return false;
                    if (!int.TryParse(bhbms[1], out maxBhbm))
                        return false;

                    if (!int.TryParse(bhbm, out int bhbm1))
                        return false;
                    
                    // The result is written to the captured succeed, so the caller below reads it
                    // there instead of using the return value.
                    succeed = minBhbm <= bhbm1 && maxBhbm >= bhbm1;

                    return succeed;
                });
                


                //如果匹配的编号中有包含~的,转成区间进一步过滤
                var ranges = values.Where(i=>i.Contains("~"));

                //成功的情况，如果包含指定的编码或者在范围之内就成功
                succeed = values.Where(i => i.Trim() == bhbm).Any();

                // Ranges are tried in order until one sets succeed. For example, with the list
                // "101,200~299" and code "250", the exact test fails, then 200 <= 250 <= 299
                // matches.
                if (!succeed)
                {
                    if(ranges.Any())
                        ranges.ForEach(i => { if (!succeed) func(i); });
                }

               
            }

            return succeed;
        }
    }

  
}
