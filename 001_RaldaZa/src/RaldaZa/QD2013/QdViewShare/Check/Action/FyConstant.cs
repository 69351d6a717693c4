namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    public static class FyConstant
    {
        public const string 税金 = "税金";
    }
}
