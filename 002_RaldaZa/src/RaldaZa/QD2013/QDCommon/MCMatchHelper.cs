/*
 * Loads material rules from XML child elements and answers lookups in both directions. Load
 * appends each element's JSS, MC and BL attributes to the inherited Items list in document order,
 * and indexes items by lower-cased alias. Name lookups scan Items for the first item whose Mc
 * pattern matches. Alias lookups read the index. GetCnJss uses the alias lookup to rewrite
 * $-delimited tokens in an expression, so lookups see only items already loaded.
 */
using System.Collections.Generic;
using System.Xml.Linq;

using RaldaZa.Framework.Extension;
using System.Text.RegularExpressions;

namespace RaldaZa.QD2013.QDCommon
{
    public class McMatchHelper:XmlConfigHelper<McMatchItem>
    {
        /// <summary>
        /// Alias index with lower-cased keys; only the first item seen for each alias is kept here.
        /// </summary>
        private Dictionary<string, McMatchItem> keyToObj;
        public McMatchHelper()
        {
            if (keyToObj == null)
            {
                keyToObj = new Dictionary<string, McMatchItem>();
            }
        }
        public McMatchHelper(string path)
            : base(path)
        {
            if (keyToObj == null)
            {
                keyToObj = new Dictionary<string, McMatchItem>();
            }
        }
        public override void Load(XElement element)
        {
            foreach (XElement item in element.Elements())
            {
                McMatchItem matchitem = new McMatchItem()
                {
                    Jss = item.AttribAsString("JSS"),
                    Mc = item.AttribAsString("MC"),
                    Bl = item.AttribAsString("BL")
                };
                Items.Add(matchitem);
                // Aliases "ABC" then "abc" collide, so the later item stays only in Items.
                if (!string.IsNullOrEmpty(matchitem.Bl)&&keyToObj!=null&&!keyToObj.ContainsKey(matchitem.Bl.ToLower()))//排除重复别名
                    keyToObj.Add(matchitem.Bl.ToLower(), matchitem);
            }
        }
        //获取材料对象
        public McMatchItem GetMatched(string mc)
        {
            // Returns the first match in load order, or null; with overlapping patterns, earlier
            // items win.
            return  Items.Find(p => p.IsMatched(mc));
        }
        //通过材料名称获取材料别名
        public string GetBlByMc(string mc, string bl = "")
        {
            McMatchItem item = GetMatched(mc);
            if (item == null)
                return bl;
            return item.Bl;
        }
        //通过材料名称获取计算式
        public string GetJssByMc(string mc, string jss = "")
        {
            McMatchItem item = GetMatched(mc);
            if (item == null)
                return jss;
            return item.Jss;
        }
        //通过材料别名获取材料名称
        public string GetMcByBl(string bl, string defmc)
        {
            McMatchItem matcheditem = null;
            // The alias is looked up in lower case, matching how the keys were stored.
            if (!string.IsNullOrEmpty(bl) && (keyToObj!=null&&keyToObj.ContainsKey(bl.ToLower())))
                matcheditem = keyToObj[bl.ToLower()];
            // Falls back to defmc when the alias is unknown or its item has an empty Mc.
            if (matcheditem == null || string.IsNullOrEmpty(matcheditem.Mc))
                return defmc;
            return matcheditem.Mc;
        }
        public string GetCnJss(string enJss)
        {
            string cnJss = "";
            //将关键字和别名替换为名称
            cnJss = enJss;
            if (string.IsNullOrEmpty(cnJss))
                return cnJss;
            // Each token keeps its dollar signs, so an alias is found only if stored as "$ab$".
            // With that alias mapped to Mc "X", "$ab$+1" becomes "X+1"; an unknown token is left
            // unchanged.
            Match m = new Regex(@"(\$[A-Za-z0-9_/　]*?\$)").Match(cnJss);
            while (m.Success)
            {
                try
                {
                    // The escaped token is replaced literally at every occurrence in cnJss.
                    cnJss = new Regex(string.Format(@"({0})", Regex.Escape(m.Value))).Replace(cnJss, GetMcByBl(m.Value, m.Value));
                }
                catch
                {

                }
                // Matches come from the original text, so a repeated token is looked up again but
                // finds nothing left to replace.
                m = m.NextMatch();
            }
            return cnJss;
        }

    }
    public class McMatchItem
    {
        public string Jss { get; set; }
        public string Mc { get; set; }
        public string Bl { get; set; }
        public bool IsMatched(string sourMc)
        {
            // Mc is used as the regex pattern, so an unanchored Mc matches anywhere inside sourMc.
            return System.Text.RegularExpressions.Regex.IsMatch(sourMc, Mc);
        }
    }
}
