namespace RaldaZa.QD2013.Model
{
    public partial class XmTzItem
    {
        /// <summary>取另一特征项的各值（清单指引的特征复制到新清单）</summary>
        public void CloneWith(XmTzItem item)
        {
            Name = item.Name;
            Code = item.Code;
            Value = item.Value;
            ValueList = item.ValueList;
            Content = item.Content;
            Shown = item.Shown;
        }
    }
}
