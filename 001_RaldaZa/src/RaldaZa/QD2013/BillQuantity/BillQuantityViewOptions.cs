namespace RaldaZa.QD2013.BillQuantity
{
    /// <summary>清单视图工具栏勾选的显示选项</summary>
    public class BillQuantityViewOptions
    {
        public static readonly BillQuantityViewOptions Current = new BillQuantityViewOptions();

        public bool ShowSubtotal { get; set; }
        public bool ShowZero { get; set; }
        public bool ShowHidden { get; set; }
        public bool AutoCalc { get; set; }
        public bool HideEmpty { get; set; }
        public bool ShowTotal { get; set; }
        public bool ShowParentIndex { get; set; }
    }
}
