namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 费用模板中各表的基础节点编码（各取其名）
    /// </summary>
    public static class QDFeeTemplates
    {
        public static class TmplateFxgc
        {
            public static class FJGCFY
            {
                public const string BaseNodeCode = "TmplateFxgc.FJGCFY.BaseNodeCode";
            }

            public static class JGFY
            {
                public const string BaseNodeCode = "TmplateFxgc.JGFY.BaseNodeCode";
            }
        }

        public static class OneProject
        {
            public static class FJGCFY
            {
                public const string BaseNodeCode = "OneProject.FJGCFY.BaseNodeCode";
            }

            public static class JGFY
            {
                public const string BaseNodeCode = "OneProject.JGFY.BaseNodeCode";
            }
        }
    }
}
