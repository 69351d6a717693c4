namespace RaldaZa.QD2013.Model.DataCenter
{
    /// <summary>定额库名称，新建工程时选定，独立定额查询时读取</summary>
    public static class FzdexzItemDelib
    {
        public static string DeLib { get; set; }
    }
}
