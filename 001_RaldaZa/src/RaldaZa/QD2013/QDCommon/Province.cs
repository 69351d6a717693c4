namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>省份；名称即 AppSetting.CurProvince 的取值</summary>
    public enum Province
    {
        XJ
    }
}
