/*
 * Resolves the area lock id from the current province setting in AppSetting.
 */
namespace RaldaZa.QD2013.QDCommon.Lock
{
    public partial class CxJjLockHelper
    {
        public static string GetAreaLockId()
        {
            return GetAreaLockId((string)AppSetting.CurProvince);
        }
    }
}
