using System.IO;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Data.Common
{
    public static class FileHelper
    {
        /// <summary>
        /// Opens the file for reading; null when it does not exist.
        /// </summary>
        public static Stream OpenStream(string fileName)
        {
            return Cx2016File.TryGetReadStream(fileName);
        }
    }
}
