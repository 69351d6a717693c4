namespace RaldaZa.QD2013.Model
{
    public static class QdBmExtension
    {
        /// <summary>编码的原编码（去掉顺序码），同 QdBmUtils.GetYbh</summary>
        public static string GetYbh(this string bm)
        {
            return QdBmUtils.GetYbh(bm);
        }
    }
}
