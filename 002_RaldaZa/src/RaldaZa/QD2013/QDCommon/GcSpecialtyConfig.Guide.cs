using System.IO;

namespace RaldaZa.QD2013.QDCommon
{
    public static partial class GcSpecialtyConfig
    {
        // 向导中默认选中的专业（未设时选第一个）
        public static string DefaultSpecialty { get; set; }

        // 专业图片放在专业设置文件旁
        public static string GetImagePath(string imageName)
        {
            return Path.Combine(Path.GetDirectoryName(QdPath.GetSpecialtySettingFile()) ?? "", imageName ?? "");
        }

        public static string GetExtendedImagePath(string imageName)
        {
            return GetImagePath(imageName);
        }

        // 定额库的工程文件存放目录
        public static string GetStoredPath(string ration)
        {
            return GetStoredDirByRation(ration);
        }
    }

    public partial class GcSpecialty
    {
        public string ImageName => ImageSrc;
    }

    // 日志
    public static class MyLog
    {
        public static void LogMsg(string msg)
        {
            RaldaZa.Framework.Core.LogHelper.LogInfo(msg);
        }
    }

    public static class SystemHelper
    {
        // 路径的最后一段（文件夹名）
        public static string GetLastName(string path)
        {
            return Path.GetFileName((path ?? "").TrimEnd('\\', '/'));
        }
    }

    public partial class InfoPrice
    {
        public InfoPrice()
        {
        }

        public InfoPrice(string fullName, string name)
        {
            Path = fullName;
            Name = name;
        }

        // 以完整路径为值；其下还有文件夹时为有下级
        public string Value => Path;

        public bool HasChild => !string.IsNullOrEmpty(Path) && Directory.Exists(Path) && Directory.GetDirectories(Path).Length > 0;
    }
}
