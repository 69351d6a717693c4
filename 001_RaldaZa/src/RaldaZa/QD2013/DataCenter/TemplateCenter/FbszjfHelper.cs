/*
 * Reads a per-province XML config file into a list of FbszjfItem records, one per child element of
 * the root, copying the BhBm and Xs attributes as strings. FbsczyszjfHelper keeps one FbszjfHelper
 * in static fields, loads it on the first GetFbsczyszjfItem call, and then returns that same Items
 * list on later calls.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model.非泵送垂直运输增加费;
using RaldaZa.QD2013.Model.工程量.Helps;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.DataCenter.TemplateCenter
{
    public class FbszjfHelper : XmlConfigHelper<FbszjfItem> 
    {
        public override void Load(XElement element)
        {
            FbszjfItem ly_item = null;
            foreach (var xElement in element.Elements())
            {
                if (true)
                {
                    var it = new FbszjfItem();
                    it.BhBm = xElement.AttribAsString("BhBm");
                    it.Xs = xElement.AttribAsString("Xs");
                    ly_item = it;
                }
                Items.Add(ly_item);
            }
        }
    }


    public class FbsczyszjfHelper
    {
        private static FbszjfHelper _FbszjfHelper;
        /// <summary>
        /// The flag is set only after Load returns, so if Load throws, the next call builds and
        /// loads a new helper.
        /// </summary>
        private static bool _Init = false;
        public static List<FbszjfItem> GetFbsczyszjfItem()
        {
            if (!_Init)
            {
                _FbszjfHelper = new FbszjfHelper();
                var path = QdPath.GetCurProvinceConfigFile("非泵送垂直运输系数.xml");
                _FbszjfHelper.Load(path);
                _Init = true;
            }
            return _FbszjfHelper.Items;
        }
         
    }
}
