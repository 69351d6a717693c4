namespace RaldaZa.UIControl
{
    public partial class GetNodeValueEventArgs
    {
        public object NodeValue { get => Val; set => Val = value; }
    }
}
