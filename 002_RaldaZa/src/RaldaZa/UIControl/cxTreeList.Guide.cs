namespace RaldaZa.UIControl
{
    public partial class cxTreeList
    {
        // 新建工程向导的设计器对单元格状态的另一名称
        public TreeCellState TreeState { get => CellState; set => CellState = value; }
    }
}
