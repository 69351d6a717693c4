namespace RaldaZa.UIControl
{
    /// <summary>Where MoveNodeTo moves a node among its siblings.</summary>
    public enum SiblingNodeMoveMode
    {
        snmmPrev,
        snmmNext,
        snmmFirst,
        snmmLast
    }

    /// <summary>ChangeNodeLevel: one level up (Dec) or down (Inc).</summary>
    public enum ChangeNodeLevelMode
    {
        cnlmDec,
        cnlmInc
    }

    /// <summary>Where InsertObject puts a node beside its sibling.</summary>
    public enum InsertNodePosition
    {
        inpBefore,
        inpAfter,
        inpFirst,
        inpLast
    }

    public enum FindDirection
    {
        Up,
        Down
    }

    /// <summary>How FindForm matches a cell: contains, starts with or equals the text.</summary>
    public enum FindMode
    {
        Like,
        Left,
        Whole
    }
}
