namespace RaldaZa.UIControl
{
    // Other names the handlers use for the cell value.
    public partial class GetNodeValueEventArgs
    {
        public object Value { get => Val; set => Val = value; }

        public object CellValue { get => Val; set => Val = value; }

        public object NodeValue { get => Val; set => Val = value; }

        public void SetValue(object value) => Val = value;
    }

    public partial class SetNodeValueEventArgs
    {
        public object Value { get => Val; set => Val = value; }

        public object NewValue { get => Val; set => Val = value; }

        public object NodeValue { get => Val; set => Val = value; }
    }
}
