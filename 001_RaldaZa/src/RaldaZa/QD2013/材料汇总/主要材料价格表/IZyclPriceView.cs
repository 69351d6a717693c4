namespace RaldaZa.QD2013.材料汇总.主要材料价格表
{
    /// <summary>主要材料价格表视图</summary>
    public interface IZyclPriceView
    {
        /// <summary>是否允许忽略同名合并</summary>
        bool AllowIgnoraNamesakeMerger { get; set; }
    }
}
