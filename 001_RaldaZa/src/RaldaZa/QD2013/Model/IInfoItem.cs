namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 计算结果中的一项（ICalcedInfo.GetInfoItems 的项）
    /// </summary>
    public interface IInfoBase
    {
        string Name { get; }
    }

    public interface IInfoItem : IInfoBase
    {
        double Value { get; }
        T GetValue<T>();
    }
}
