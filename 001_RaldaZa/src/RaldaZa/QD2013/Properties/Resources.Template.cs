namespace RaldaZa.QD2013.Properties
{
    internal static partial class Resources
    {
        //工程模板的类别：DocTempleteHelper.cs 取子模板时写明的同一名称
        internal static string ProjectTemplateClassName => "ProjectTemplateData";

        //消息：资源中没有其文字，各答其名
        internal static string ErrorNotExistTemp => nameof(ErrorNotExistTemp);

        internal static string ErrorNotExistTempFile => nameof(ErrorNotExistTempFile);

        internal static string ErrorCatalogIsNull => nameof(ErrorCatalogIsNull);

        //各费用表的模板名（各取其名）
        internal static string ResTempleteGcgc => "ResTempleteGcgc";

        internal static string ResTempleteGcik => "ResTempleteGcik";

        internal static string ResTempleteGcce => "ResTempleteGcce";

        internal static string ResTempleteGcfy => "ResTempleteGcfy";

        internal static string ResTempleteGcqt => "ResTempleteGcqt";
    }
}
