namespace RaldaZa.UIControl
{
    // Other names the handlers use for the cell value.
    public partial class GetNodeValueEventArgs
    {
        public object Value { get => Val; set => Val = value; }

        public object CellValue { get => Val; set => Val = value; }

        public void SetValue(object value) => Val = value;

        public void SetCellValue(object value) => Val = value;

        public void SetNodeNewValue(object value) => Val = value;

        public string DisplayText { get => Val as string; set => Val = value; }

        public DevExpress.XtraTreeList.Nodes.TreeListNode TreeListNode => Node;

        /// <summary>The value as a T; with no value yet, the column's field name.</summary>
        public T NodeValueAs<T>() => (Val ?? Column?.FieldName) is T v ? v : default(T);
    }

    public partial class SetNodeValueEventArgs
    {
        public object Value { get => Val; set => Val = value; }

        public object NodeNewValue => Val;

        // The column being set, by its field name.
        public T NodeValueAs<T>() => Column?.FieldName is T v ? v : default(T);
    }
}
