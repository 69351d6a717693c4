namespace RaldaZa.QD2013.Model
{
    public static partial class FyTableTypeUitls
    {
        /// <summary>
        /// 费用表的小计编码：表编码加“小计”
        /// </summary>
        public static string GetXiaoji(string fyId)
        {
            return fyId + "小计";
        }
    }
}
