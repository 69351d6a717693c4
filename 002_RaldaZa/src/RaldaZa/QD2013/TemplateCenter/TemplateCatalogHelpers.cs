using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;

namespace RaldaZa.QD2013.TemplateCenter
{
    /// <summary>
    /// 目录的模板名
    /// </summary>
    public static class ModelSetHelper
    {
        public static string GetMbName(GcCatalog catalog)
        {
            return catalog.Mb.Name;
        }

        //目录按此模板名生成了表格后记下模板名
        public static void SetGcName(GcCatalog catalog, string mbName)
        {
            catalog.Mb.Name = mbName;
        }
    }

    public static class TemplateTypeHelper
    {
        //当前的工程汇总方式
        public static 工程汇总方式 Get工程汇总方式()
        {
            return AppSetting.CurCalcHzFs;
        }
    }

    public static class TemplateControlManager
    {
        /// <summary>
        /// 重设目录工程信息（工程属性）的显示：inVisible 为 false 时全部显示
        /// </summary>
        public static void ResetGcInfoShow(GcCatalog catalog, bool inVisible)
        {
            foreach (GcProp prop in catalog.PropItems)
                prop.InVisible = inVisible;
        }
    }
}
