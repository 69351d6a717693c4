namespace RaldaZa.QD2013.Properties
{
    internal static partial class Resources
    {
        //工程模板的类别（DocTempleteHelper 取子模板时用同一名称）
        internal static string ProjectTemplateClassName => "ProjectTemplateData";

        internal static string ErrorNotExistTemp => "模板不存在：{0}";

        internal static string ErrorNotExistTempFile => "模板文件不存在：{0}";

        internal static string ErrorCatalogIsNull => "目录为空";

        //各费用表的模板名（各取其名）
        internal static string ResTempleteGcgc => "ResTempleteGcgc";

        internal static string ResTempleteGcik => "ResTempleteGcik";

        internal static string ResTempleteGcce => "ResTempleteGcce";

        internal static string ResTempleteGcfy => "ResTempleteGcfy";

        internal static string ResTempleteGcqt => "ResTempleteGcqt";
    }
}
