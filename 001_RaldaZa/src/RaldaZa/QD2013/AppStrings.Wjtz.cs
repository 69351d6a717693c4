// Hidden-string accessors (resource texts and keys the code names but does not carry): each returns string.Empty; no decoder.
namespace RaldaZa.QD2013
{
    public static class AppString
    {
        public static string Str5302 => string.Empty;
        public static string Str7588 => string.Empty;
        public static string Str14371 => string.Empty;
        public static string Str14879 => string.Empty;
    }

    public static class QDStrings
    {
        public static string Aciton_PasteFyItem => string.Empty;
        public static string ExportSucceeded => string.Empty;
        public static string FilterFy => string.Empty;
        public static string PromptSucceeded => string.Empty;
    }

    public static class AppConfig
    {
        public static string Select_Paste => string.Empty;
    }

    public static class AppConst
    {
        public static string AppName => string.Empty;
        public static string CtlBjCheckKey => string.Empty;
        public static string NotAllowedTzdm => string.Empty;
        public static string NotAllowedModifyInnerProj2 => string.Empty;
    }
}
