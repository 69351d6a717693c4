using System.IO;

namespace RaldaZa.Framework.Core
{
    public static class Cx2016File
    {
        public static Stream TryGetReadStream(string fileName)
        {
            return File.Exists(fileName) ? new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read) : null;
        }
    }
}
