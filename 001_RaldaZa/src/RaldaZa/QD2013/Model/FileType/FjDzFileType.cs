using System.IO;
using System.Xml.Linq;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.Model.FileType
{
    /// <summary>
    /// 电子标书交换文件（导出的导则投标文件）：打开时按文件的内容交给对应的导入，生成工程文档
    /// </summary>
    public sealed class FjDzFileType : RaldaZa.Framework.Common.FileType
    {
        // 导则文件的命令以 .txt 为默认的文件名（重庆投标.txt、重庆全国导则.txt）
        public FjDzFileType()
            : base("电子标书交换文件", FileTypeFlags.SupportsLoading, new[] { ".txt" }, null)
        {
        }

        protected override object OnLoad(Stream input, OpenFileParams param)
        {
            XElement root = XDocument.Load(input).Root;
            // 全国导则：根下有工程项目所在的节点；造价信息文件：根下的 QTXX；其余为电子标书数据交换文件
            if (root.Element(EncodedStrings.Get(270930)) != null)
                return new DZ.IO.Export.FjDzXmlTranf().GenerateDocument(root);
            if (root.Element("QTXX") != null)
                return new DocumentImport.GcDocumentImporter().GenerateDocument(root);
            return new DZ.IO.Import.FjDzDocumentTranf().GenerateDocument(root);
        }
    }

    /// <summary>工程能打开的文件类型（FileTypeUtils 由此列出打开对话框的文件类型）</summary>
    public sealed class FjDzFileTypes : IExpansionFactory<RaldaZa.Framework.Common.FileType>
    {
        public RaldaZa.Framework.Common.FileType[] GetExpansionInstances()
        {
            return new RaldaZa.Framework.Common.FileType[] { new FjDzFileType() };
        }
    }
}
