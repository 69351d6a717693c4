/*
 * Loads the current province's 选择措施费.conf into a static ChooseCsHelper on the first call and
 * returns its Items. Later calls reuse that cached helper without reading the file again.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model.选择措施项;
namespace RaldaZa.QD2013.DataCenter.TemplateCenter.选择措施
{
    public class ChooseCsItemlHelper
    {
        private static ChooseCsHelper _stCsItemHelper;
        private static bool _isStCsItemLoaded;
        public static List<ChooseCsItem> GetStCsItem()
        {
            if (!_isStCsItemLoaded)
            {

                _stCsItemHelper = new ChooseCsHelper();
                var filePath = QdPath.GetCurProvinceConfigFile("选择措施费.conf");
                _stCsItemHelper.Load(filePath);
                // The flag is set only after Load returns, so if Load throws, the next call tries
                // again.
                _isStCsItemLoaded = true;

            }
            return _stCsItemHelper.Items;
        }
    }
}
