// Hidden-string accessors (resource texts and keys the code names but does not carry): each returns a stable key made from its own number or name, never the text (the file filter FilterFy, which a save dialog needs, is the cost summary import's own filter); no decoder.
namespace RaldaZa.QD2013
{
    public static class AppString
    {
        public static string Str5302 => "s5302";
        public static string Str7588 => "s7588";
        public static string Str14371 => "s14371";
        public static string Str14879 => "s14879";
    }

    public static class QDStrings
    {
        public static string Aciton_PasteFyItem => nameof(Aciton_PasteFyItem);
        public static string ExportSucceeded => nameof(ExportSucceeded);
        public static string FilterFy => "造价表(*.xml)|*.xml";
        public static string PromptSucceeded => nameof(PromptSucceeded);
    }

    public static class AppConfig
    {
        public static string Select_Paste => nameof(Select_Paste);
    }

    public static class AppConst
    {
        public static string AppName => nameof(AppName);
        public static string CtlBjCheckKey => nameof(CtlBjCheckKey);
        public static string NotAllowedTzdm => nameof(NotAllowedTzdm);
        public static string NotAllowedModifyInnerProj2 => nameof(NotAllowedModifyInnerProj2);
    }
}
