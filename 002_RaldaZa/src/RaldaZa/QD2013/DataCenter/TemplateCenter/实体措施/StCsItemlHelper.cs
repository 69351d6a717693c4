/*
 * Gives cached access to the current province's 实体措施.xml items. The first call builds a StCsHelper
 * and loads the file through its path overload, and later calls return that same Items list.
 */
using RaldaZa.QD2013.Model.实体措施;
using RaldaZa.QD2013.QDCommon;
using System.Collections.Generic;

namespace RaldaZa.QD2013.DataCenter.TemplateCenter.实体措施
{
    public class StCsItemlHelper
    {
        private static StCsHelper helper;
        private static bool isLoad;
        public static List<StCsItem> GetStCsItem()
        {
            if (!isLoad)
            {
                helper = new StCsHelper();
                string fpath = QdPath.GetCurProvinceConfigFile("实体措施.xml");
                helper.Load(fpath);
                isLoad = true;
            }

            return helper.Items;
        }
    }

}
