namespace RaldaZa.QD2013.Model.验工.费用
{
    //验工计价：期的类型
    public static class YGModelConst
    {
        public const string 期的类型_上报 = "上报";
        public const string 期的类型_送达 = "送达";
    }
}
