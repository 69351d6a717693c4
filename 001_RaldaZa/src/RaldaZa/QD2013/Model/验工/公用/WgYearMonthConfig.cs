using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Model.验工.公用
{
    /// <summary>
    /// 验工计价的期次：是否验工计价文档、当前期
    /// </summary>
    public static class WgYearMonthConfig
    {
        public static bool IsYgProject()
        {
            return AppSetting.IsYanGongDoc();
        }

        /// <summary>当前期的序号（从 0 起）</summary>
        public static int GetDyCount()
        {
            return AppSetting.CurPeriodNo;
        }
    }
}
