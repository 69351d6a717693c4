namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 重庆指标导则导出
    {
        private System.Collections.Generic.Dictionary<string, RaldaZa.QD2013.Model.GcgkItem> FYJriJamKmt;
    }
}
