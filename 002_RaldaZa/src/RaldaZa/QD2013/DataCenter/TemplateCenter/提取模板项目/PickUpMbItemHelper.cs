/*
 * Lazily loads and caches the current province's 提取模板项目.xml items through PickUpMbHepler.
 */
using RaldaZa.QD2013.Model.提取模板项目;
using RaldaZa.QD2013.QDCommon;
using System.Collections.Generic;

namespace RaldaZa.QD2013.DataCenter.TemplateCenter.提取模板项目
{
    public class PickUpMbItemHelper
    {
        private static PickUpMbHepler _pickUpXelper;
        private static bool _isLoad;

        /// <summary>
        /// 拿到提取模板项目
        /// </summary>
        /// <returns></returns>
        public static List<PickUpMbItem> GetPickUpMbItem()
        {
            if (!_isLoad)
            {
                _pickUpXelper = new PickUpMbHepler();
                //目前只处理单个省份
                var fpath = QdPath.GetCurProvinceConfigFile("提取模板项目.xml");
                _pickUpXelper.Load(fpath);

                // The flag is set only after Load returns, so if Load throws, the next call
                // retries with a new helper. Otherwise every later call reuses the same list
                // instance.
                _isLoad = true;
            }

            return _pickUpXelper.Items;
        }

    }

}
