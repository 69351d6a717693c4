/*
 * Reads a per-province XML config into FbszjfItem entries, each holding the 编码 and 系数 attributes
 * of one element. FbsczyszjfHelper loads the file through the base class on its first call and
 * caches the helper, so later calls return the same Items list.
 */
using System.Collections.Generic;
using RaldaZa.Framework.Extension;
using System.Xml.Linq;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model.非泵送垂直运输增加费;

namespace RaldaZa.QD2013.DataCenter.TemplateCenter
{
    public class FbszjfHelper : XmlConfigHelper<FbszjfItem>
    {
        /// <summary>
        /// Takes every direct child element whatever its name, so each child becomes one item.
        /// </summary>
        public override void Load(XElement element)
        {
            FbszjfItem item = null;
            foreach (XElement element2 in element.Elements())
            {
                item = new FbszjfItem
                {
                    BhBm = element2.AttribAsString("编码"),
                    Xs = element2.AttribAsString("系数")
                };
                base.Items.Add(item);
            }
        }
    }

    public class FbsczyszjfHelper
    {
        private static FbszjfHelper _FbsczyszjfHelper;
        private static bool isLoad = false;
        public static List<FbszjfItem> GetFbsczyszjfItem()
        {
            // isLoad is set only after Load returns, so a load that throws is attempted again on
            // the next call.
            if (!isLoad)
            {
                _FbsczyszjfHelper = new FbszjfHelper();
                string filename = QdPath.GetCurProvinceConfigFile("非泵送垂直运输费调整.xml");
                _FbsczyszjfHelper.Load(filename);
                isLoad = true;
            }
            return _FbsczyszjfHelper.Items;
        }
    }
}
