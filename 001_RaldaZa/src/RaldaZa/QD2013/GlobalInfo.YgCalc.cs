using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013
{
    /// <summary>程序的全局状态（验工计算用到的部分）</summary>
    public static partial class GlobalInfo
    {
        /// <summary>验工计算：当前为验工（进度）文档</summary>
        public static bool IsYgCalc => AppSetting.IsYanGongDoc();

        /// <summary>地区编码</summary>
        public static string AreaCode { get; set; }

        /// <summary>含量行不取舍、按逐项精度取舍</summary>
        public static bool IsHlNotRound => AppSetting.IgnoreRound;

        public static bool IsUseItemWs => AppSetting.使用新精度保留;
    }
}
