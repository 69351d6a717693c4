namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 重庆导则导出
    {
        private System.Collections.Generic.Dictionary<string, RaldaZa.QD2013.Model.GcgkItem> t5trUlq8i0k;
    }
}
