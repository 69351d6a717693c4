using System.IO;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 初始化路径
    /// </summary>
    public class InitPath
    {
        /// <summary>
        /// Makes sure the project data folder, under which each specialty keeps its files, exists.
        /// </summary>
        public void CreateStudio2012Path(object item)
        {
            Directory.CreateDirectory(QdPath.GetProjectFilePath(""));
        }
    }
}
