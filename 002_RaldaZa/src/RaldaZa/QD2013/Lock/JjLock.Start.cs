namespace RaldaZa.QD2013.Lock
{
    public partial class JjLock
    {
        // 构造函数开头对基类构造的调用（同其他类的 InitializeInstance(this)），无事可做
        static void JTpTLUB03KvtcWEaGjgJ(object o)
        {
        }
    }
}
