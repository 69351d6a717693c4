namespace RaldaZa.UIControl
{
    /// <summary>树单元格的状态：浏览、编辑、多选、合计行、焦点</summary>
    public enum TreeCellState
    {
        Unset,
        tcsBrowse,
        tcsEdit,
        CellMultiSelect,
        CellTotal,
        Focused
    }
}
