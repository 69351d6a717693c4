namespace RaldaZa.QD2013.Data.Core.Template
{
    partial class DirTemplateBll
    {
        private System.Xml.Linq.XElement lN9sDYboeX8;
    }
}
