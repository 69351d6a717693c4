using System.Linq;

namespace RaldaZa.QD2013.TemplateCenter
{
    public static partial class TemplateManager
    {
        /// <summary>
        /// 按模板类型取第一个模板；没有时为 null
        /// </summary>
        public static TemplateInfoItem GetTemplateByType(string templateKind)
        {
            return TemplateDataUtils.AllTemplate.FirstOrDefault(p => p.TemplateKind == templateKind);
        }
    }
}
