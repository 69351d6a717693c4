using System.Collections.Generic;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>
    /// 按选项导出工程文件的基类
    /// </summary>
    public abstract class BaseTypeExport<TOption> : exports.DzExportBase
    {
        public TOption Option { get; set; }

        /// <summary>导出所用的资源文本（模板、过滤表等），按名称取</summary>
        public Dictionary<string, string> Resources { get; } = new Dictionary<string, string>();

        public abstract void ExportToFile(IDocumentWorkspace workspace, string filename);
    }
}
