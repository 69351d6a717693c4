namespace RaldaZa.QD2013.TemplateCenter
{
    public static partial class TemplateManager
    {
        // 单位工程“管理费类别”属性的名称（缺失的常量：取其自身的名称）
        public const string yn_glf = "yn_glf";
    }
}
