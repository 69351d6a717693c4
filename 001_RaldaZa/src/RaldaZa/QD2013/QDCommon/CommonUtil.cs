namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>共用的命令名（也作撤消记录的名称）</summary>
    public static partial class CommonUtil
    {
        public const string RsRepeatCode = "RsRepeatCode";
        public const string ImageModifyCode = "ImageModifyCode";
        public const string IncirleExpCode = "IncirleExpCode";
    }
}
