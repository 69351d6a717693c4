namespace GroupingModel
{
    /// <summary>
    /// 带键的一组行（GroupedRows 实现）
    /// </summary>
    internal interface IKeyedSequence
    {
    }
}
