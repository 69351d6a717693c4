/*
 * Loads key/value pairs from the current province's CsDzType.xml into two lists, choosing the list
 * by each Zj_Cs_XmType element's ID, and then finds keys by matching text in the values. All
 * reading happens once in the constructor, and GetTypeID only searches the lists already filled.
 * If the file is missing or loads as null, both lists stay empty and every lookup returns an empty
 * string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RaldaZa.QD2013.QDCommon;
using System.Xml.Linq;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public class CsXmType
    {
        private string m_Key;
        private string m_Value;

        public string Key
        {
            get { return m_Key; }
            set { m_Key = value; }
        }

        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
    }

    public class CsDzTypeHelper
    {
        /// <summary>
        /// Filled from elements whose ID is QD, and searched by GetTypeID when type is QD.
        /// </summary>
        public List<CsXmType> DjCsTypeList = new List<CsXmType>();

        public List<CsXmType> ZjCsTypeList = new List<CsXmType>();
        /// <summary>
        /// 构造函数
        /// </summary>
        public CsDzTypeHelper()
        {
            string file = QdPath.GetProvinceConfigFile(AppSetting.CurProvince, "CsDzType.xml");
            if (File.Exists(file))
            {
                XElement xDoc = XElementEx.Load(file);
                if (xDoc == null)
                {
                    return;
                }
                // Elements whose ID is neither QD nor ZJ are skipped. Elements sharing an ID
                // append to the same list in file order. The ID, Key and Value attributes must be
                // present, because reading Value from a missing attribute throws.
                foreach (XElement xtype in xDoc.Elements(XName.Get("Zj_Cs_XmType")).ToList())
                {
                    if (xtype.Attribute(XName.Get("ID")).Value == "QD")
                    {
                        foreach (XElement item in xtype.Elements(XName.Get("Item")).ToList())
                        {
                            CsXmType xmtype = new CsXmType();
                            xmtype.Key = item.Attribute(XName.Get("Key")).Value;
                            xmtype.Value = item.Attribute(XName.Get("Value")).Value;
                            DjCsTypeList.Add(xmtype);
                        }
                        continue;
                    }
                    if (xtype.Attribute(XName.Get("ID")).Value == "ZJ")
                    {
                        foreach (XElement item in xtype.Elements(XName.Get("Item")).ToList())
                        {
                            CsXmType xmtype = new CsXmType();
                            xmtype.Key = item.Attribute(XName.Get("Key")).Value;
                            xmtype.Value = item.Attribute(XName.Get("Value")).Value;
                            ZjCsTypeList.Add(xmtype);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 通过工程类型找到指定的type
        /// </summary>
        public string GetTypeID(string type, string key)
        {
            string id = string.Empty;
            if (type == "QD")
            {
                // This is a substring match: with key X, the first entry whose Value contains X项目
                // wins, so file order decides between overlapping names. A null key concatenates
                // to 项目 alone.
                var t = DjCsTypeList.FirstOrDefault(p => p.Value.Contains(key + "项目"));
                id = t != null ? t.Key : "";
            }
            else if (type == "ZJ")
            {
                var t = ZjCsTypeList.FirstOrDefault(p => p.Value.Contains(key + "项目"));
                id = t != null ? t.Key : "";
            }
            // A type other than QD or ZJ also returns an empty string.
            return id;
        }
    }
}
