namespace RaldaZa.QD2013.Model
{
    public static partial class DataConvertUtils
    {
        //定额数据写入项目；replace 时先清掉原有工料机和子目
        public static void Data2RationData(RationData data, XmItem xm, bool replace)
        {
            if (replace)
                Data2DeItem2(data, xm);
            else
                Data2DeItem(data, xm);
        }
    }
}
