namespace RaldaZa.QD2013.费用编辑.Forms.措施费
{
    partial class ImportTemPlateFrm
    {
        private System.Xml.Linq.XDocument importedTemplateXml;
    }
}
