using System.Collections.Generic;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.WorkSpace.Units
{
    public partial class ProjectOverviewDataManager
    {
        //当前省份的工程概况设置（ProjectOverview_ALL）
        private static XElement GY7ZUT0mIwW;

        //各扩展省份的工程概况设置，按省份名
        private static Dictionary<string, XElement> KrpZUZlBWa9;

        private static bool IsRootXElementExtendsInited;

        //读入各扩展省份的工程概况设置；没有设置文件的省份不列入
        private static void InitRootXElementExtends()
        {
            foreach (string province in AppSetting.ExtendedProvinces.Keys)
            {
                if (KrpZUZlBWa9.ContainsKey(province))
                    continue;
                XElement root = XElementEx.Load(QdPath.GetProvinceConfigFile(province, "ProjectOverview_ALL"));
                if (root != null)
                    KrpZUZlBWa9.Add(province, root);
            }
            IsRootXElementExtendsInited = true;
        }
    }
}
