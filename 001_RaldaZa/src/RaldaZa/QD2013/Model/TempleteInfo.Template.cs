namespace RaldaZa.QD2013.Model
{
    public partial class TempleteInfo
    {
        //模板的版本、关联模板名、模板类型
        public string Version { get; set; }

        public string GlMbName { get; set; }

        public string TemplateType { get; set; }
    }

    /// <summary>
    /// 目录所用的模板：编号、名称即目录 Info 的 MBID、MBMC
    /// </summary>
    public class CatalogMb
    {
        private readonly TempleteInfo info;

        public CatalogMb(TempleteInfo info)
        {
            this.info = info;
        }

        public string Id { get => info.MBID; set => info.MBID = value; }

        public string Name { get => info.MBMC; set => info.MBMC = value; }

        public string Version { get => info.Version; set => info.Version = value; }

        public string GlMbName { get => info.GlMbName; set => info.GlMbName = value; }

        public string TemplateType { get => info.TemplateType; set => info.TemplateType = value; }
    }
}
