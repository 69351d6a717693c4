using System.IO;

namespace KTDictSeg.General
{
    public static class CFile
    {
        public static string GetPath(string fileName)
        {
            return Path.GetDirectoryName(fileName);
        }

        public static void WriteStream(string path, MemoryStream stream)
        {
            File.WriteAllBytes(path, stream.ToArray());
        }

        public static Stream ReadFileToStream(string path)
        {
            return new MemoryStream(File.ReadAllBytes(path));
        }
    }
}
