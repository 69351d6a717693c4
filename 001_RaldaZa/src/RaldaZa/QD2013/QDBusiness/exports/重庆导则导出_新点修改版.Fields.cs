namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 重庆导则导出_新点修改版
    {
        private System.Collections.Generic.Dictionary<string, RaldaZa.QD2013.Model.GcgkItem> fT0rRyGA316;
    }
}
