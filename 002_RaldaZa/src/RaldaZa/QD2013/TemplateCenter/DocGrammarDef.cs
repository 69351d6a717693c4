namespace RaldaZa.QD2013.TemplateCenter
{
    /// <summary>
    /// 工程模板文件中取费条件（Fyplane）的属性名与适用范围（各取其名）
    /// </summary>
    public static class DocGrammarDef
    {
        public const string STRING_FYCATEGORY = "STRING_FYCATEGORY";
        public const string STRING_FYDEFAULT = "STRING_FYDEFAULT";
        public const string STRING_FYMC = "STRING_FYMC";
        public const string STRING_FYNAME = "STRING_FYNAME";
        public const string STRING_FYREMARK = "STRING_FYREMARK";
        public const string STRING_FYSCOPE = "STRING_FYSCOPE";
        public const string STRING_FYUNIT = "STRING_FYUNIT";
        public const string STRING_FYVALUE = "STRING_FYVALUE";
        public const string STRING_FYVISIBLE = "STRING_FYVISIBLE";
        public const string STRING_SCOPE_DWGC = "STRING_SCOPE_DWGC";
        public const string STRING_SCOPE_FXGC = "STRING_SCOPE_FXGC";
    }
}
