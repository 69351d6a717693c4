/*
 * Keeps process-wide static settings and fills some of them from an XML file in the current
 * province folder. Init reads two address strings and a list of search keys. The token,
 * refresh-token and user-id properties are not assigned here. Init has to run before SearchKeys or
 * the addresses are read, or they stay null.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.Common;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon.Web
{
    /// <summary>
    /// 陕西省材料价信息登录时赋值对象
    /// </summary>
    public class XXJLoginedInfos
    {
        public static string ExchangeToken_Address { get; set; }
        public static string ObtainData_Address { get; set; }
        public static string Xxj_Token { get; set; }
        public static string Xxj_RefreshToken { get; set; }
        public static string User_id { get; set; }

        //搜索关键词列表
        public static List<string> SearchKeys { get; set; }
        #region 获取
        /// <summary>
        /// 初始化陕西省材料价
        /// </summary>
        public static void Init()
        {
            // Any exception, such as malformed XML or a document with no root, is swallowed, so
            // Init never throws but can leave properties only partly set.
            try
            {
                string pathXmlFile = Path.Combine(QdPath.GetCurrentProvincePath(), Resources.材料价XMLConfig);
                // A missing file returns at once and leaves every property, SearchKeys included,
                // unchanged.
                if (!File.Exists(pathXmlFile))
                {
                    return;
                }
                var doc = XDocument.Load(pathXmlFile);
                if (doc == null)
                {
                    return;
                }
                var ele = doc.Root.Element(Resources.网络地址);
                if (ele != null)
                {
                    var addre = ele.Element(Resources.兑换备案凭证地址);
                    if (addre != null)
                    {
                        ExchangeToken_Address = addre.Value;
                    }
                }
                // Both addresses are read from a child with the same element name, just under
                // different parent elements.
                var ele1 = doc.Root.Element(Resources.获取数据网络地址);
                if (ele1 != null)
                {
                    var addre1 = ele1.Element(Resources.兑换备案凭证地址);
                    if (addre1 != null)
                    {
                        ObtainData_Address = addre1.Value;
                    }
                }
                // SearchKeys becomes a new empty list only once the file has loaded, so a missing
                // SearchKeys element leaves it empty rather than null.
                SearchKeys = new List<string>();
                var ele2 = doc.Root.Element("SearchKeys");
                if (ele2 == null)
                {
                    return;
                }
                // Each Key child adds its text in document order, and duplicates are kept.
                foreach (var item in ele2.Elements("Key"))
                {
                    SearchKeys.Add(item.Value);
                }
            }
            catch
            {

            }
        }
        #endregion
    }
}
