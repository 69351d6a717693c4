namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 精度分组（精度树上的分组节点）
    /// </summary>
    public class AccuracyGroup
    {
        public string Name { get; set; }
    }
}
