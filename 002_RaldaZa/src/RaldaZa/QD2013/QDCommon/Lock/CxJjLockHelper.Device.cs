namespace RaldaZa.QD2013.QDCommon.Lock
{
    public partial class CxJjLockHelper
    {
        public static string GetAreaLockId(string province) => JjLockDevice.LockDevice.GetAreaLockId(province);
    }
}
