using System.Collections.Generic;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.Report.GenerateData
{
    public partial class PrintSetup
    {
        /// <summary>打印设置面板可选的取数范围：文档本身及其下各级目录</summary>
        public List<GcCatalog> GetCatalogScopeData(GcCatalog document)
        {
            var result = new List<GcCatalog>();
            if (document == null)
                return result;
            document.ForEachCatalogs<GcCatalog>(c => result.Add(c));
            return result;
        }
    }
}
