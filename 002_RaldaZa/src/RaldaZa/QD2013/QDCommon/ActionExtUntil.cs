/*
 * Keeps one process-wide ActionExtConifg, built once by the static constructor from the current
 * province's MyRGBGJBX.xml before first use; the public setter lets callers replace it later.
 */
namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 该类为扩展功能工具类
    /// </summary>
    public static class ActionExtUntil
    {
        /// <summary>
        /// If the static constructor throws, every later access to this type raises
        /// TypeInitializationException.
        /// </summary>
        private static ActionExtConifg _ActionExtUntil;
        /// <summary>
        /// 全局唯一ActionExtConifg对象，该类包含了从扩展功能配置方法
        /// </summary>
        public static ActionExtConifg GclActionExtConifg
        {
            get { return _ActionExtUntil; }
            set { _ActionExtUntil = value; }
        }
        /// <summary>
        /// 静态构造函数
        /// </summary>
        static ActionExtUntil()
        {
            //得到扩展功能配置文件中的参数
            GclActionExtConifg = new ActionExtConifg(QdPath.GetCurProvinceConfigFile("MyRGBGJBX.xml"));
        }
    }
}
