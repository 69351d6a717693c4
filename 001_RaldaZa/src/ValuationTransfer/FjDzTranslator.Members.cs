namespace ValuationTransfer
{
    partial class FjDzTranslator
    {
        internal static void YdfBTu6uJphrj9bcMqHB(object a)
        {
            // 构造函数开头对基类构造的调用，无事可做
        }
    }
}
