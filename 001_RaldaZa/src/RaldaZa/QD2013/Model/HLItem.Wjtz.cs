namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        //在消耗量界面插入的工料机
        public bool IsInsert { get; set; }

        //组合机械：由下级工料机组成的机械台班
        public bool IsZhJx()
        {
            return IsJxtb() && BcpItems.Count > 0;
        }
    }

    public partial class HLList
    {
        public new Element GetOwner()
        {
            return OwnerAs<Element>();
        }
    }
}
