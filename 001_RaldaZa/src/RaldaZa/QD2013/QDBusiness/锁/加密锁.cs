using RaldaZa.QD2013.Lock;

namespace RaldaZa.QD2013.QDBusiness.锁
{
    /// <summary>
    /// 加密锁检查：命令执行前要求主锁存在
    /// </summary>
    public static class 加密锁
    {
        public static bool CheckMainId()
        {
            return SafeJjLock.MySafeJjLock.ExistMainId();
        }
    }
}
