namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    public partial class XmList2
    {
        // 构造函数开头对基类构造的调用，无事可做
        private static void CallBaseConstructor(object self)
        {
        }
    }
}
