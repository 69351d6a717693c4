namespace 总承包服务费
{
    partial class 总承包服务费窗体
    {
        #region 修正-优化-负责人-20170918-[提示：修正-描述-负责人-YYYYMMDD]
        /// <summary>
        /// 资源管理是系统自动实现的“资源文件”，该文件用于存储不可执行资源或其他依赖项，当程序运行时该资源将被自动加载，而不使用null。
        /// </summary>
        private System.Resources.ResourceManager resources = new System.Resources.ResourceManager(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ".总承包服务费" + "." + Base.Common.PubDefine.Resource_CultureInfo, typeof(总承包服务费.总承包服务费窗体).Assembly);
        #endregion
    }
}
