/*
 * Maps a memento kind to the kind that undoes it: Add and Delete swap, and every other kind comes
 * back unchanged.
 */
namespace RaldaZa.QD2013.Model;

public static class MementoKindUtils
{
    /// <summary>
    ///     返回反向操作的枚举值
    ///     只限于增删，删增，其它的操作返回原值
    /// </summary>
    public static MementoKind UnDoKind(MementoKind kind)
    {
        switch (kind)
        {
            case MementoKind.Add:
                return MementoKind.Delete;
            case MementoKind.Delete:
                return MementoKind.Add;
            case MementoKind.ChangedPostion:
                return MementoKind.ChangedPostion;
            case MementoKind.ChangedPropValue:
                return MementoKind.ChangedPropValue;
            case MementoKind.Stream:
                return MementoKind.Stream;
            // Reached by Inspect and by any undefined integer cast to MementoKind, such as 7,
            // which is returned as given.
            default:
                return kind;
        }
    }
}
