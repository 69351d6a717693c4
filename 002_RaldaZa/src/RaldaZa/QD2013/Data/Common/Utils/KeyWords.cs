namespace RaldaZa.QD2013.Data.Common.Utils
{
    /// <summary>
    /// 工程汇总模板文件中的节点名与属性名（各取其名）
    /// </summary>
    public static class KeyWords
    {
        public const string NodeName = "NodeName";
        public const string NodeName1 = "NodeName1";
        public const string NodeName1_Attr0 = "NodeName1_Attr0";
        public const string NodeName1_Attr1 = "NodeName1_Attr1";
        public const string NodeName1_Attr2 = "NodeName1_Attr2";
        public const string NodeName1_Attr3 = "NodeName1_Attr3";
        public const string NodeName1_Attr4 = "NodeName1_Attr4";
        public const string NodeName1_Attr5 = "NodeName1_Attr5";
        public const string NodeName1_Attr6 = "NodeName1_Attr6";
        public const string NodeName1_Attr7 = "NodeName1_Attr7";
        public const string NodeName_AttrCode = "NodeName_AttrCode";
        public const string NodeName_AttrDid = "NodeName_AttrDid";
        public const string NodeName_AttrID = "NodeName_AttrID";
        public const string NodeName_AttrName = "NodeName_AttrName";
        public const string NodeName_AttrOrder = "NodeName_AttrOrder";
        public const string NodeName_AttrPid = "NodeName_AttrPid";
        public const string NodeName_AttrType = "NodeName_AttrType";
        public const string NodeName_AttrUID = "NodeName_AttrUID";
        public const string TemplateNodeName = "TemplateNodeName";
        public const string TemplateNodeName_Did = "TemplateNodeName_Did";
    }
}
