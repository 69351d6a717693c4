namespace RaldaZa.QD2013.QdViewShare.Business
{
    public static class GcConstant
    {
        public const string Key_环保安全文明施工 = "Key_环保安全文明施工";
    }
}
