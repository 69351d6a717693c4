using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量
{
    /// <summary>清单界面命令的提示文字</summary>
    public static class MessageBoxText
    {
        public const string 送审转审定数据选择失败 = "送审转审定数据选择失败";
        public const string 确定送审转审定是否继续 = "确定送审转审定是否继续";
    }

    /// <summary>清单界面命令的提示标题</summary>
    public static class MessageBoxCaption
    {
        public const string 送审转审定 = "送审转审定";
    }

    /// <summary>清单界面命令的撤消记录名称</summary>
    public static class ActionNames
    {
        public const string NewFbfxFile = "NewFbfxFile";
    }

    public static class Utils
    {
        /// <summary>计价类型是 2013 清单标准</summary>
        public static bool IsQd2013(string jjlx)
        {
            return jjlx == "清单标准";
        }
    }
}
