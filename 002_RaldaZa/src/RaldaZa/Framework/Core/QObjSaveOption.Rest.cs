namespace RaldaZa.Framework.Core
{
    public partial class QObjSaveOption
    {
        /// <summary>保存内容：压缩的工程文件内容</summary>
        public static QObjSaveOption SaveContent => new QObjSaveOption { Compress = true };

        /// <summary>新建版本：写入文件头信息</summary>
        public static QObjSaveOption CreateNewRowVersion => new QObjSaveOption { HeadInfo = true };

        /// <summary>两个保存选项合并：任一方打开的选项都打开</summary>
        public static QObjSaveOption operator |(QObjSaveOption a, QObjSaveOption b)
        {
            return new QObjSaveOption { Compress = a.Compress || b.Compress, HeadInfo = a.HeadInfo || b.HeadInfo };
        }
    }
}
