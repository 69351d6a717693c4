/*
 * Maps material BH codes to ZLB values read from a per-province XML file. GetJxZlbDic builds the
 * static dictionary on first use, and SetClZlb uses it to fill an HLItem's ZLB.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Model.Utils
{
    public class JxzlbHelper
    {
        /// <summary>
        /// The dictionary stays null when the file is missing, has no root or has no R elements. It
        /// is empty when every R element lacks an attribute, and in both cases GetJxZlbDic retries
        /// the load on each call.
        /// </summary>
        private static Dictionary<string, string> _JxZlbDic;

        private static void LoadXml()
        {
            try
            {
                var jxfx_path = QdPath.GetCurProvinceConfigFile("材料JXZL配置.xml");
                if (!File.Exists(jxfx_path))
                    return;
                var root = XElementEx.Load(jxfx_path);

                if (root == null) return;

                var cls = root.Elements("R").ToList();
                if (cls.Count <= 0) return;

                _JxZlbDic = new Dictionary<string, string>();
                cls.ForEach(p =>
                {
                    var bh = p.Attribute("BH");
                    var zlb = p.Attribute("ZLB");
                    if (bh == null || zlb == null)
                    {
                        return;
                    }
                    // Only the first ZLB seen for a BH is kept, and R elements missing either
                    // attribute are skipped.
                    if (_JxZlbDic.ContainsKey(bh.Value) == false)
                        _JxZlbDic.Add(bh.Value, zlb.Value);
                });
            }
            catch (Exception e)
            {
                // Exceptions are shown as a message instead of being thrown, and any entries added
                // before the failure stay in the dictionary.
                SysUtils.ShowCxMsg(e.Message, "");
            }
        }


        public static Dictionary<string,string> GetJxZlbDic()
        {
            if (_JxZlbDic == null || _JxZlbDic.Count <= 0)
                LoadXml();
            return _JxZlbDic;
        }
        public static void SetClZlb(HLItem cl)
        {
            var dic = GetJxZlbDic();
            // Leaves cl.ZLB unchanged when nothing is loaded or when its BH has no mapping.
            if (dic == null ) return;
            if ( dic.ContainsKey(cl.BH)==false) return;
            
            cl.ZLB = dic[cl.BH];
        }

    }
}
