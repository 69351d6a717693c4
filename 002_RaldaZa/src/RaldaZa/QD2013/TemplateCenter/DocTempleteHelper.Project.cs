using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.TemplateCenter
{
    public static partial class DocTempleteHelper
    {
        //新工程用这一模板，同时设置取费依据（模板的定额），目录载入时各级目录随之取到
        internal static void InitProjectTemplate(Document document, string templateId)
        {
            TemplateInfoItem item = TemplateManager.GetTemplateById(templateId);
            document.Info.MBID = templateId;
            document.Info.MBMC = item == null ? null : item.Name;
            document.Info.Ration = item == null ? null : item.SpecialtyName;
        }

        //新工程的目录：模板中为新建工程定下的各级目录
        internal static void InitProjectCatalog(Document document)
        {
            foreach (GcCatalog catalog in GenerateGcCatalog(document, "新工程创建", true))
                document.Add(catalog);
        }

        //综合单价分析表：各分部分项按模板重设表格
        private static void ResetZfTable(Document document, string templateId)
        {
            document.ForEachCatalogs<Fxgc>(fx => ResetCatalogFyTable(fx, templateId));
        }

        //清单报表：报表方案随模板
        private static void ResetListReport(Document document, string templateId)
        {
            document.ReportScheme = templateId;
        }
    }
}
