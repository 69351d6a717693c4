using System.IO;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.Framework.Common
{
    /// <summary>工程文件：打包文件先解包，再按版本读出文档</summary>
    public sealed class ZjgcFileType : SyneroFileType
    {
        public T Load<T>(string file, OpenFileParams param) where T : QObject, new()
        {
            if (ZlibUtils.IsMyPackFile(file))
            {
                string tF = Path.GetTempFileName();
                try
                {
                    string tMainFile = ZlibUtils.UnPackMyPackFile(file, tF);
                    if (!string.IsNullOrEmpty(tMainFile) && File.Exists(tMainFile))
                    {
                        using (FileStream tFs = new FileStream(tMainFile, FileMode.Open))
                        {
                            return Load<T>(tFs, param);
                        }
                    }
                }
                finally
                {
                    File.Delete(tF);
                }
            }
            using (FileStream fs = new FileStream(file, FileMode.Open))
            {
                return Load<T>(fs, param);
            }
        }

        public T Load<T>(Stream stream, OpenFileParams param) where T : QObject, new()
        {
            if (param.SkipVer == false)
            {
                QPackInfo aInfo = QPackageUtils.GetPackInfo(stream);
                if (aInfo != null && aInfo.GetInfoValue("Version").ToFloat() > "1.0.0".ToFloat())
                {
                    throw new FileVerIsHighException("软件版本过低，请更新后再打开！");
                }
            }
            return QObject.FromStream<T>(stream, "");
        }
    }
}
