namespace RaldaZa.QD2013.QDBusiness.exports
{
    partial class 云南导则导出202007
    {
        private System.Collections.Hashtable KaYrVyoCGsZ;
        private System.Collections.Generic.Dictionary<string, RaldaZa.QD2013.Model.GcgkItem> LOerVtGYkuJ;
        private System.Collections.Generic.Dictionary<string, string> BtLrVhZV965;
    }
}
