namespace RaldaZa.QD2013.Model;

/// <summary>
///     备忘操作方式
/// </summary>
public enum MementoKind
{
    /// <summary>
    ///     任何对指定结点的检查
    /// </summary>
    Inspect = 0,

    /// <summary>
    ///     添加一个结点
    /// </summary>
    Add = 1,

    /// <summary>
    ///     删除一个结点
    /// </summary>
    Delete = 2,

    /// <summary>
    ///     改变结点的位置，位置包括：父结点，或同父结点下的前后顺序
    /// </summary>
    ChangedPostion = 3,

    /// <summary>
    ///     改变结点的某个属性值
    /// </summary>
    ChangedPropValue = 4,

    /// <summary>
    ///     对结点流的操作
    ///     该操作将结点列表视为一个流，能完成插入，删除，等操作
    /// </summary>
    Stream = 10
}
