using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    //程序环境：本机数据目录
    public static class AppcontextHelper
    {
        public static string LocalDataDir => QdPath.GetSystemDataPath();
    }
}
