namespace RaldaZa.QD2013.Model
{
    /// <summary>项目选择范围</summary>
    public enum XmSelectionType
    {
        /// <summary>当前选中的项目</summary>
        CurXm,
        /// <summary>当前选中的清单</summary>
        CurQd,
        /// <summary>当前分项工程</summary>
        CurFx,
        /// <summary>当前单位工程</summary>
        CurDw,
        /// <summary>当前单项工程</summary>
        CurDx,
        /// <summary>整个工程</summary>
        Gc
    }
}
