namespace RaldaZa.QD2013.Data.Core
{
    /// <summary>
    /// 系统配置信息（单例）
    /// </summary>
    public class SystemConfigInfo
    {
        private static readonly SystemConfigInfo instance = new SystemConfigInfo();

        public static SystemConfigInfo GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 当前课程（工程）的Id
        /// </summary>
        public int CurrentCourseId { get; set; }
    }
}
