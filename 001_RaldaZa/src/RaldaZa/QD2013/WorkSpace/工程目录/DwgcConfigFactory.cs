/*
 * Builds the IDwgcConfig form for a GcCatalog, choosing between two form types from a project
 * check in AppSetting and passing both arguments through unchanged.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.WorkSpace.工程目录
{
    public static class DwgcConfigFactory
    {
        public static IDwgcConfig CreateDwgcConfigFrm(GcCatalog gcCatalog, string action="查看")
        {
            // The check runs on every call, so each new form follows the current setting.
            if (AppSetting.IsYunNanSheng20Project())
            {
                return new DWGCConfigForm_yn(gcCatalog, action);
            }
            else
            {
                return new DWGCConfigForm_cq(gcCatalog, action);
            }
        }
    }
}
