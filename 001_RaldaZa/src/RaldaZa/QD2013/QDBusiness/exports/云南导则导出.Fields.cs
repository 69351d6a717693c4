namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 云南导则导出
    {
        private System.Collections.Generic.Dictionary<string, RaldaZa.QD2013.Model.GcgkItem> r5crNNIhTr7;
    }
}
